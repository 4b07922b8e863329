using System.Windows.Forms;

namespace ValneFen.TreeNodeSet
{
    /// <summary>
    /// Node search of the program tree. The validator counts the matches it has seen and picks
    /// the first one past the previous find, so every search walks the whole tree from its first
    /// root in display order; the start node does not move the walk.
    /// </summary>
    class YBClsFindTreeNode
    {
        private TreeView g_yb_treeview;

        public YBClsFindTreeNode(TreeView yb_treeview)
        {
            g_yb_treeview = yb_treeview;
        }

        /// <summary>
        /// Offers each node to valid until it returns true; false when no node was taken.
        /// </summary>
        public bool FindNextNode(TreeNode start, YBValidTreeNodeDelegate valid)
        {
            return YB_Find_In_Nodes(g_yb_treeview.Nodes, valid);
        }

        private bool YB_Find_In_Nodes(TreeNodeCollection nodes, YBValidTreeNodeDelegate valid)
        {
            foreach (TreeNode node in nodes)
            {
                if (valid(node) || YB_Find_In_Nodes(node.Nodes, valid))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
