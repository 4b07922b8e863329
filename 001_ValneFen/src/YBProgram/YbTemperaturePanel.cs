/*
 * Serializable record of one temperature panel: layout, unit, display mode, correction, threshold
 * settings, background and dot-matrix files, and its tree node. Clone makes a memberwise copy and,
 * when a node is present, gives the copy its own clone of it.
 */
using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
	/// <summary>
	/// Description of YbTemperaturePanel.
	/// </summary>
    [Serializable()]
    public class YBTemperaturePanel:ICloneable
    {
        public string name;
        public int x;
        public int y;
        public int w;
        public int h;
        public int z_order;

        public int unit;
        public int display_mode;
        public float correction;
        public int thresh_mode;
        public int thresh;
        public string bg_pic;
        public string matrix_path;
        public int transparency;
        public TreeNode soft_temperaturepanel_node;

        public YBTemperaturePanel()
        {

        }

        public object Clone()
        {
            // Without the node clone, both panels would point at one TreeNode instance.
            YBTemperaturePanel copy = (YBTemperaturePanel)this.MemberwiseClone();
            if (soft_temperaturepanel_node != null)
            {
                copy.soft_temperaturepanel_node = (TreeNode)soft_temperaturepanel_node.Clone();
            }
            return copy;
        }
    }
}
