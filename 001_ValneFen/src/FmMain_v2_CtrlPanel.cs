/*
 * Toggles the three side areas of the main form from the menu. Each handler flips its menu item's
 * check mark and shows or hides the matching panel, so the two stay in step. It then re-runs the
 * fit-to-window zoom so the design area is laid out again for the space gained or lost.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using ValneFen.YBProgram;
using YQLedNetServerLib;
namespace ValneFen
{
    public partial class FmMain_v2 : Form , IMessageFilter
    {

        private void programAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (programAreaToolStripMenuItem.Checked)
            {
                programAreaToolStripMenuItem.Checked = false;
                MainPanel_Left.Visible = false;

            }
            else
            {
                programAreaToolStripMenuItem.Checked = true;
                MainPanel_Left.Visible = true;
            }
            // The zoom handler is called directly with null sender and arguments, after the
            // visibility change, so it measures the new layout.
            toolStripButton_zoom_fix_window_Click(null, null);
        }

        private void resourceAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (resourceAreaToolStripMenuItem.Checked)
            {
                resourceAreaToolStripMenuItem.Checked = false;
                panel_resource.Visible = false;

            }
            else
            {
                resourceAreaToolStripMenuItem.Checked = true;
                panel_resource.Visible = true;
            }
            toolStripButton_zoom_fix_window_Click(null, null);
        }

        /// <summary>
        /// Drives MainPanel_right from the check state of propertyAreaToolStripMenuItem.
        /// </summary>
        private void propteryAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (propertyAreaToolStripMenuItem.Checked)
            {
                propertyAreaToolStripMenuItem.Checked = false;
                MainPanel_right.Visible = false;
            }
            else
            {
                propertyAreaToolStripMenuItem.Checked = true;
                MainPanel_right.Visible = true;
            }
            toolStripButton_zoom_fix_window_Click(null, null);
        }
    }
}
