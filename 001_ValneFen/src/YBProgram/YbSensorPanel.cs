/*
 * Serializable record of one sensor panel. It holds layout and stacking order, font and
 * custom-text settings, board and sensor addressing, update frequency, device type and protocol,
 * unit and significant-digit choices, correction, threshold mode and colours, background and
 * dot-matrix files, and its tree node. Clone follows the same pattern as the other panel records.
 */
using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
	/// <summary>
	/// Description of YbSensorPanel.
	/// </summary>
    [Serializable()]
    public class YBSensorPanel:ICloneable
    {
        public string name;
        public string csGuid;
        public int x;
        public int y;
        public int w;
        public int h;
        public int z_order;

        public string font_name;
        public int font_name_index;
        public int font_size;
        public string font_bold;
        public string font_italic;
        public string font_underline;

        public string custext_enable;
        public uint custext_x;
        public uint custext_y;
        public string custext_color;
        public string custext_context;

        public string boardAddr;
        public int boardAddrIndex;
        public string sensorAddrType;
        public int sensorAddrIndex;
        public int sensorTypeIndex;
        public int updateFrequency;
        public string deviceType;
        public string protocolVer;

        public int unitType;
        public int showUnit;
        public int significantDigits;

        public int value_width;
        public float correction;
        public int thresh_mode;
        public int thresh;
        public int physicalType;
        public string bg_pic;
        public string matrix_path;
        public int transparency;
        public SensorPanelType sensorPanelType;

        public int unit_index;
        public int unit_scale;

        public string normalcolor;
        public string thresholdcolor;
        public TreeNode soft_sensorpanel_node;

        public YBSensorPanel()
        {
            
        }

        public object Clone()
        {
            // A shallow copy is enough for the value and string fields. Only the tree node needs
            // replacing, and a null node stays null in the copy.
            YBSensorPanel copy = (YBSensorPanel)this.MemberwiseClone();
            if (soft_sensorpanel_node != null)
            {
                copy.soft_sensorpanel_node = (TreeNode)soft_sensorpanel_node.Clone();
            }
            return copy;
        }
    }
}
