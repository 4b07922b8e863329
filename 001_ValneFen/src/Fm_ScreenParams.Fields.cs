using System.Collections.Generic;
using System.Xml;
using ValneFen.Settings;
using ValneFen.YBProgram;
using YBLog;

namespace ValneFen
{
    /// <summary>
    /// Working fields of the screen settings dialog; the code of its other pieces fills them.
    /// </summary>
    public partial class Fm_ScreenParams
    {
        // Cell size of the receiver-card grids: the row height is the grids' RowTemplate height
        // (23); the column width is this program's choice.
        private const int CONNECTION_GRID_WIDTH = 60;
        private const int CONNECTION_GRID_HEIHGT = 23;

        private FmMain_v2 fm_main;
        private YBLedPubComm m_Led_Comm;
        private YBErrorLog g_YB_ErrorLog;
        private YBAppSoftDesignSettings g_YB_AppSoft_DesignForm_Param_Settins;

        private XmlDocument m_group_screen_xml;    // 项目的分组/屏幕文件
        private XmlDocument m_device_list_xml;     // device_list.xml
        private XmlElement m_selGroup;
        private XmlElement m_selScreen;
        private XmlElement m_curDevice_element;
        public YBScreen m_curSel_ybcreen;          // 对话框关闭时选中的屏, 主窗口读取

        private List<QuickScan_Info> m_quickscan_list;
        private ushort m_nPort1_MaxSort_Ord;
        private ushort m_nPort2_MaxSort_Ord;
        private int m_nAdvance;
        private string m_sd_app_aim_path;
        private string m_app_path;
    }
}
