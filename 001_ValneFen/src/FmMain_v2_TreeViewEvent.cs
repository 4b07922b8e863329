using System.Windows.Forms;
using YBUIDesignControl_v2;
using YBLedShowCommCSharp;
using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 树控件右键菜单

        /// <summary>
        /// Detaches any menu left from an earlier click, so a right-click only shows a menu that
        /// matches the node it selects, and a left-click shows none.
        /// </summary>
        private void g_YB_Program_TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            YB_FmMain_Close_SetVolume_Form();

            if (g_YB_Program_TreeView.ContextMenuStrip != null)
            {
                g_YB_Program_TreeView.ContextMenuStrip = null;
            }
            //鼠标左键
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                return;
            }
            //鼠标右键
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // While the configuration is locked, no context menu is attached at all.
                if (!g_YB_AppSoft_Config_Settings.LockState)
                {
                    int tree_node_count = g_YB_Program_TreeView.Nodes.Count;
                    if (tree_node_count == 0)
                    {
                        return;
                    }

                    // A right-click doesn't move the selection, so the node under the mouse is
                    // selected first: the menu and its actions are for that node.
                    TreeNode yb_clicked_node = g_YB_Program_TreeView.GetNodeAt(e.X, e.Y);
                    if (yb_clicked_node != null)
                    {
                        g_YB_Program_TreeView.SelectedNode = yb_clicked_node;
                    }
                    TreeNode yb_selected_node = g_YB_Program_TreeView.SelectedNode;
                    if (yb_selected_node == null)
                    {
                        return;
                    }

                    // Tree depth is the node kind: 0 solution, 1 screen, 2 playlist, 3 panel.
                    // A level-3 scene (added under a program) gets the scene menu.
                    if (yb_selected_node.Level == 0)//方案
                    {
                        YB_FmMain_TreeView_Set_Group_Right_Menu();
                    }
                    else if (yb_selected_node.Level == 1)//屏幕
                    {
                        YB_FmMain_TreeView_Set_Screen_Right_Menu();
                    }
                    else if (yb_selected_node.Level == 2)//节目单
                    {
                        // A level-2 Tag is assumed to always be a YBProgram; any other Tag throws
                        // on this cast.
                        ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_selected_node.Tag;
                        YB_FmMain_TreeView_Set_Program_Right_Menu_Ver2(yb_program.program_share);
                    }
                    else if (yb_selected_node.Level == 3) //节目
                    {
                        object yb_tree_node_tag = yb_selected_node.Tag;
                        if (yb_tree_node_tag is YBScene)
                        {
                            YB_FmMain_TreeView_Set_Scene_Right_Menu();
                        }
                        else
                        {
                            YB_FmMain_TreeView_Set_SelectedPanel_Right_Menu(yb_tree_node_tag);
                        }
                    }
                }
            }
            return;
        }

        #endregion
    }
}
