/*
 * Plain data holders describing a design layout: one form record with position, size and zoom
 * factor, and an array of control records, each pairing a control with an id string, sequence
 * index, bounds and zoom.
 */
using System.Windows.Forms;

namespace ValneFen.Scene
{
    public class YBDesignScene
    {
        public YB_Design_Form_Info YB_Form_Info;
        public YB_Design_Ctrl_Info[] YB_Ctrl_Infos;
    }

    public class YB_Design_Form_Info
    {
        public YBUIDesignControl_v2.YBDesignForm YB_DesignForm_Info;
        public int YB_DesignForm_Left;
        public int YB_DesignForm_Top;
        public int YB_DesignForm_Width;
        public int YB_DesignForm_Height;
        public double YB_DesignForm_Zoom_Times;
    }

    public class YB_Design_Ctrl_Info
    {
        public string YB_CsGuid;
        public Control YB_Control;
        public int YB_Seq_Index;

        public int YB_Left;
        public int YB_Top;

        public int YB_Width;
        public int YB_Height;

        public double YB_Zoom_Times;
    }
}
