using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// A time area: date, time and week lines plus a custom text, shaped like YBLuarPanel. The
    /// units are the pieces the preview lays out (YBTimePanel_Unit). Serializable because
    /// YBProgram.Clone copies its panels through a BinaryFormatter.
    /// </summary>
    [Serializable()]
    public class YBTimePanel
    {
        public string csGuid;                  //GUID
        public int z_index;                    //叠加顺序
        public string name;                    //区域名称
        public string soft_name;               //软件中显示的名称
        public int x;                          //起始坐标
        public int y;                          //起始坐标
        public int w;                          //宽度
        public int h;                          //高度

        public string font_name;               //字体名称
        public int font_name_index;            //字体索引
        public int font_size;                  //字体大小
        public string font_bold;               //是否加粗
        public string font_italic;             //是否斜体
        public string font_underline;          //是否下划线

        public string date_enable;             //是否启用日期
        public uint date_x;
        public uint date_y;
        public string date_color;
        public string date_format;
        public int date_format_index;
        public string month_table;             //月名称表

        public string time_enable;             //是否启用时间
        public uint time_x;
        public uint time_y;
        public string time_color;
        public string time_format;
        public int time_format_index;
        public string halfday_table;           //半天显示名称

        public string week_enable;             //是否启用星期
        public uint week_x;
        public uint week_y;
        public string week_color;
        public string week_format;
        public int week_format_index;
        public string week_table;              //星期名称表

        public string custext_enable;          //自定义文本是否启用
        public uint custext_x;
        public uint custext_y;
        public string custext_color;
        public string custext_context;

        public string timediff_flag;           //时差+-标志位
        public int timediff_hour;
        public int timediff_min;

        public string bg_color;                //背景色
        public int transparency;               //背景色透明度
        public string font_align;              //对齐方式
        public string text_multiline;          //多行显示

        /// <summary>
        /// Each YBTimePanel_Unit must be serializable as well, or copying the panel throws
        /// SerializationException.
        /// </summary>
        public YBTimePanel_Unit[] time_units;  //预览得到的显示单元

        /// <summary>
        /// The field is not marked NonSerialized, so serializing the panel also serializes this
        /// node and what it references. A copy gets its own new node, not the one in the tree.
        /// </summary>
        public TreeNode soft_timepanel_node;   //触发该区域的节点

        public string matrix_file;             //区域绑定的子文件名
        /// <summary>
        /// The initializer runs only when a panel is made with new. A BinaryFormatter copy runs no
        /// constructor and takes the value stored in the source panel, so a copy of a panel whose
        /// field is null stays null.
        /// </summary>
        public string bgpng_file = "";         //背景贴图文件
    }
}
