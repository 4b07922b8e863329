/*
 * Holds menu state that XmlSerializer writes and reads under a YBAppSoftMenuSettings root: a set
 * of view visibility flags plus an array of tool entries. The constructor fills both, so a new
 * object starts with every flag true and one default tool entry.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValneFen.Settings
{
    /// <summary>
    /// YBAppSoftMenuSettings设置类,主要来区分序列化保存后VIEW菜单下各子菜单的CheckState，
    /// </summary>
    [XmlRoot("YBAppSoftMenuSettings", IsNullable = false)]
    public class YBAppSoftMenuSettings            //主菜单对象
    {
        public YB_AppSoft_Menu_ViewSettings YB_Menu_ViewSettings;
        /// <summary>
        /// The array is written inside an element named YB_AppSoft_Menu_Tool_Item, with one child
        /// element per tool entry.
        /// </summary>
        [XmlArray("YB_AppSoft_Menu_Tool_Item")]
        public YB_AppSoft_Menu_ToolSettings[] YB_Menu_ToolSettings;

        public YBAppSoftMenuSettings()
        {
            YB_Menu_ViewSettings = new YB_AppSoft_Menu_ViewSettings();
            YB_Menu_ToolSettings = new YB_AppSoft_Menu_ToolSettings[1];
            YB_Menu_ToolSettings[0] = new YB_AppSoft_Menu_ToolSettings();
        }
    }

    public class YB_AppSoft_Menu_ViewSettings     						//菜单：视图
    {
        /// <summary>
        /// This attribute belongs to YB_View_Visible, the first field after it; the doc comments in
        /// between do not change which field it applies to.
        /// </summary>
        [XmlElement(IsNullable = false)]
        /// <summary>
        /// 储存ToolStrip的可视性
        /// </summary>
        public bool YB_View_Visible = true;
        /// <summary>
        /// 储存节节目列表的可视性
        /// </summary>
        public bool YB_Program_Visible = true;
        /// <summary>
        /// 储存节资源列表的可视性
        /// </summary>
        public bool YB_Resource_Visible = true;
        /// <summary>
        /// 储存节属性列表的可视性
        /// </summary>
        public bool YB_Attribute_Visible = true;
    }

    public class YB_AppSoft_Menu_ToolSettings                //菜单：工具
    {            //应用程序中的工具菜单项的基本属性
        /// <summary>
        /// 储存工具項名
        /// </summary>
        public string YB_Tool_Name = "Name";

        /// <summary>
        /// 储存软件打开的路径
        /// </summary>
        public string YB_Tool_Image_Path = "";

        /// <summary>
        /// 储存工具栏项可见性
        /// </summary>
        public bool YB_Tool_Visible = true;
    }
}
