/*
 * Holds default parameters for the design page: form placement and size, background image and
 * colour, and grid display. Colours and the background image are kept as strings, and the grid and
 * image flags as bools. The outer class creates its parameter object in its constructor, so the
 * field is set on every new instance.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace ValneFen.Settings
{
    public class YBAppSoftDesignSettings
    {
        #region 设计页面

        public YB_DesignForm_Param_Setting YB_DesignForm_Param;

        #endregion

        public YBAppSoftDesignSettings()
        {
            #region 设计页面.
            YB_DesignForm_Param = new YB_DesignForm_Param_Setting();
            #endregion            
        }
    }


    public class YB_DesignForm_Param_Setting
    {
        public bool YB_DesignForm_AutoSize = false;
        public int YB_DesignForm_Left = 80;
        public int YB_DesignForm_Top = 120;
        public int YB_DesignForm_Width = 800;
        public int YB_DesignForm_Height = 200;
        public string YB_DesignForm_BackgroundImage = "";
        public string YB_DesignForm_BackColor = "Black";

        public int YB_DesignForm_BackgroudImage_DisplayStyle = 1;
        public bool YB_DesignForm_BackgroudImage_Visible = true;
        public bool YB_DesignForm_Grid_Visable = true;
        public string YB_DesignForm_Grid_Color = "Green";

    }
}
