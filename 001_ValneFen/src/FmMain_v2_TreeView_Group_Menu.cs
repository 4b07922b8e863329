/*
 * Keeps the main form's program tree (groups, screens and the nodes below them) in step with the
 * mouse, the checkbox-style state images, context menus, the clipboard and the project folders on
 * disk. A right mouse press selects the node under the cursor and builds a context menu for its
 * depth. Menu handlers create, delete, copy and paste group nodes and append screens, each
 * carrying a YBGroup or YBScreen object in Tag. A left click on a state image flips it for the
 * node and its descendants and then recomputes every ancestor. Any handler that edits the tree
 * sets g_yb_program_saved to false, and the rest of the form reads the path fields
 * FmMain_Set_Project_Path fills.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using XPTable.Models;
using YBLog;
using YBUIDesignControl_v2;
using ValneFen.YBProgram;
using ValneFen.Settings;
using ValneFen.UIDesignAttri;
using YQLedNetServerLib;
using System.Collections;
using System.Drawing;
using System.Xml;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        #region 树控件 树状图控件 事件 -- 2017/3/9 鼠标事件 ，拖拽事件 state Image状态转换 
        /// <summary>
        /// Right-button handler: after clearing the old menu, it picks a menu by the depth of the
        /// node under the mouse, and returns without a menu when the tree is empty, the app is
        /// locked, or no node is selected.
        /// </summary>
        private void g_YB_Program_TreeView_MouseDown_1(object sender, MouseEventArgs e)
        {
            //右键菜单判断 同时 判断是否出现拖拽动作
            if (g_YB_Program_TreeView.ContextMenuStrip != null)
            {
                // Each press starts with no menu, so a menu built for an earlier node never pops
                // up over a node whose level gets none (levels 0 and 2).
                g_YB_Program_TreeView.ContextMenuStrip = null;
            }
            //事件发生
            if (e.Button == MouseButtons.Left && e.Clicks == 1) //鼠标左键 进行拖动
            {
                // A single left press only clears the menu; it builds none, leaving the tree to
                // handle the press.
                return;
            }

            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                //右键菜单
                if (g_YB_AppSoft_Config_Settings.LockState) { return; }

                // With no nodes there is nothing to select, and GetNodeAt would return null
                // anyway.
                int nNodeCount = g_YB_Program_TreeView.Nodes.Count;

                if (nNodeCount == 0)
                {
                    return;
                }

                // A right-click doesn't move the selection, so the node under the mouse is selected
                // first: the menu and its actions are for that node.
                TreeNode clicked_node = g_YB_Program_TreeView.GetNodeAt(e.X, e.Y);
                if (clicked_node != null)
                {
                    g_YB_Program_TreeView.SelectedNode = clicked_node;
                }
                // If the press hit empty space, the menu falls back to whatever node was already
                // selected.
                TreeNode node = g_YB_Program_TreeView.SelectedNode;
                if (node == null)
                {
                    return;
                }

                // Levels 0 and 2 get no menu, so after the reset above a right-click on them shows
                // nothing.
                if (node.Level == 0)
                {
                    return;
                }

                // A level-1 node gets the screen menu built by
                // YB_FmMain_TreeView_Set_Screen_Right_Menu.
                if (node.Level == 1)
                {
                    YB_FmMain_TreeView_Set_Screen_Right_Menu();//右键菜单 显示 屏幕信息
                    return;
                }

                if (node.Level == 2)
                {
                    return;
                }
                // A level-3 node gets the scene menu built by
                // YB_FmMain_TreeView_Set_Scene_Right_Menu.
                if (node.Level == 3)
                {
                    YB_FmMain_TreeView_Set_Scene_Right_Menu();//右键菜单 显示 场景信息的 复制/删除  
                    return;
                }

                // A level-4 node passes its Tag on, so that menu is built from the object the node
                // carries; deeper levels get no menu.
                if (node.Level == 4)//选择的是节目的时候才弹出右键菜单
                {
                    object tag = node.Tag;
                    YB_FmMain_TreeView_Set_SelectedPanel_Right_Menu(tag);//右键菜单 显示 UI 界面元素的 复制/删除  
                }
            }
        }

        #region 勾选函数
        /// <summary>
        /// Swaps the node's state image between the two given indexes and pushes the result down
        /// its subtree; a node showing neither index keeps it, yet its children still receive that
        /// value.
        /// </summary>
        public void ToggleTreeViewCheckBoxes(TreeNode Node, int cUnChecked, int cChecked)
        {
            if (Node != null)
            {
                if (Node.StateImageIndex == cUnChecked)
                    Node.StateImageIndex = cChecked;
                else if (Node.StateImageIndex == cChecked)
                    Node.StateImageIndex = cUnChecked;

                // ReturnCheckNum also walks the next siblings of the node it is given, so it starts
                // at the first child: the children and their subtrees change, the node's siblings don't.
                if (Node.GetNodeCount(true) > 0)
                {
                    // Only children whose ImageIndex is below IMAGEINDEX_CHECK change their state
                    // image; others keep theirs, although ReturnCheckNum still walks through them.
                    if (Node.FirstNode.ImageIndex < IMAGEINDEX_CHECK)
                    {
                        Node.FirstNode.StateImageIndex = Node.StateImageIndex;
                    }
                    ReturnCheckNum(Node.FirstNode, Node.StateImageIndex); //递归处理所有当前所有节点的子节点
                }
            }
        }

        //递归处理所有当前所有节点的子节点
        private void ReturnCheckNum(TreeNode parent, int stateChecked)
        {
            // Depth-first walk that recurses into the first child and into the next sibling, so
            // one call reaches the whole subtree of parent plus every later sibling and their
            // subtrees. The recursion gets one level deeper for each sibling, so its depth grows
            // with the length of a sibling list.
            TreeNode firstnode, nextnode;
            if (parent != null)
            {
                if (parent.FirstNode != null)
                {
                    firstnode = parent.FirstNode;
                    // The same ImageIndex filter as in ToggleTreeViewCheckBoxes applies at every
                    // node reached.
                    if (firstnode.ImageIndex < IMAGEINDEX_CHECK)
                    {
                        firstnode.StateImageIndex = stateChecked;
                    }
                    ReturnCheckNum(firstnode, stateChecked);
                }
                if (parent.NextNode != null)
                {
                    nextnode = parent.NextNode;

                    if (nextnode.ImageIndex < IMAGEINDEX_CHECK)
                    {
                        nextnode.StateImageIndex = stateChecked;
                    }
                    ReturnCheckNum(nextnode, stateChecked);
                }
            }
        }
        #endregion

        #region GroupNode 拖拽事件

        /// <summary>
        /// Moves the dragged node under the node it is dropped on, or to the root level when
        /// dropped on empty space; it is appended as the last child in either case.
        /// </summary>
        private void g_YB_Program_TreeView_DragDrop(object sender, DragEventArgs e)
        {

            TreeNode rn = null;
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                rn = (TreeNode)e.Data.GetData(typeof(TreeNode));
            }
            else
            {
                YBLedFormPubMethod.YB_Message_Show("error", System.Windows.Forms.MessageBoxIcon.Error);
            }

            // DragEventArgs gives screen coordinates, so they are turned into tree client
            // coordinates before GetNodeAt.
            Point point = new Point();
            point.X = e.X; point.Y = e.Y;
            point = g_YB_Program_TreeView.PointToClient(point);
            TreeNode moveToNode;
            moveToNode = g_YB_Program_TreeView.GetNodeAt(point);
            // Dropping a node onto itself or onto one of its direct children does nothing.
            if (moveToNode != null && moveToNode.Parent != rn && moveToNode != rn)
            {
                TreeNode newNode = rn;
                // Remove detaches the node with its subtree, and the same object is then added at
                // the target.
                rn.Remove();
                moveToNode.Nodes.Add(newNode);
            }

            // A miss (moveToNode null) means the drop landed below the last node, so the node
            // becomes a root node.
            if (moveToNode == null)
            {
                TreeNode newNode = rn;
                rn.Remove();
                g_YB_Program_TreeView.Nodes.Add(newNode);
            }
        }

        private void g_YB_Program_TreeView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void g_YB_Program_TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {

        }

        /// <summary>
        /// Acts only when the click hits a node's state image, swapping state index 7 and 6 for
        /// that node and its descendants, then recomputing every ancestor from its children.
        /// </summary>
        private void g_YB_Program_TreeView_MouseClick(object sender, MouseEventArgs e)
        {
            //state 切换事件       
            TreeViewHitTestInfo p = g_YB_Program_TreeView.HitTest(e.Location);
            if (p != null && (p.Location == TreeViewHitTestLocations.StateImage))
            {
                TreeNode selectnode = g_YB_Program_TreeView.GetNodeAt(e.X, e.Y);
                // Indexes other than 6 and 7 are left as they are, and then nothing else changes
                // either.
                if (selectnode.StateImageIndex == 7)
                {
                    YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(selectnode, 6);
                    YB_FmMain_TreeView_ChangeParent_StateImageIndex(selectnode);
                }
                else if (selectnode.StateImageIndex == 6)
                {
                    YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(selectnode, 7);
                    YB_FmMain_TreeView_ChangeParent_StateImageIndex(selectnode);
                }
            }
        }

        //响应状态图片
        private void YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(TreeNode yb_node, int yb_state_image_key)
        {
            // The node itself always takes the new index; recursion continues only into children
            // whose Level is below 3, so levels 3 and deeper keep their state image.
            yb_node.StateImageIndex = yb_state_image_key;
            foreach (TreeNode tn in yb_node.Nodes)
            {
                if (tn.Level < 3) { YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(tn, yb_state_image_key); }
            }
        }

        /// <summary>
        /// Walks up to the root: a parent gets index 7 if at least one of its children with Level
        /// below 3 shows 7, else 6. Example: a group whose screens show 7 and 6, after the 7 turns
        /// to 6, has k = 0 and becomes 6.
        /// </summary>
        private void YB_FmMain_TreeView_ChangeParent_StateImageIndex(TreeNode yb_node)
        {
            if (yb_node.Parent != null)
            {
                int k = 0;
                foreach (TreeNode tn in yb_node.Parent.Nodes)
                {
                    // All children of one parent share one Level, so for a node at Level 3 or
                    // deeper k stays 0 and the parent is always set to 6.
                    if (tn.Level < 3)
                    {
                        if (tn.StateImageIndex == 7) { k++; }
                    }
                }
                // The two branches cover every value of k, so the climb always goes on until a
                // node with no parent is reached.
                if (k == 0)
                {
                    yb_node.Parent.StateImageIndex = 6;
                    YB_FmMain_TreeView_ChangeParent_StateImageIndex(yb_node.Parent);
                }
                if (k >= 1)
                {
                    yb_node.Parent.StateImageIndex = 7;
                    YB_FmMain_TreeView_ChangeParent_StateImageIndex(yb_node.Parent);
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 2017/1/14 加载节目 节点模式 初始化创建 headerNode- group - screen 
        /// </summary>
        private void YB_FmMain_OnLoad_Program_TreeView()
        {
            // Builds a fixed sample tree: one root, five screens, each with five children, 31
            // nodes in all, added after any nodes already in the tree.
            TreeNode HeadNode = new TreeNode(GobalData.allcatalog.GetString("Program"));
            HeadNode.ImageIndex = 13;
            HeadNode.Checked = true;

            // SceneNode is refilled for each screen with new nodes, so afterwards it holds only
            // the last screen's five children; every child stays in its own screen's Nodes.
            TreeNode[] ScreenNode = new TreeNode[5];         //默认五个屏幕 初始化
            TreeNode[] SceneNode = new TreeNode[5];

            for (int i = 0; i < 5/*默认五个屏幕*/; i++)
            {
                ScreenNode[i] = new TreeNode(GobalData.allcatalog.GetString("Scense") + "-" + i.ToString());
                ScreenNode[i].Checked = true;
                // Only the screens at index 1 and 3 get image 14 for both normal and selected
                // display; the rest keep the tree's default image.
                if (i == 1 || i == 3)
                {
                    ScreenNode[i].ImageIndex = 14;
                    ScreenNode[i].SelectedImageIndex = 14;
                }
                for (int j = 0; j < 5/*默认五个节目单*/; j++)
                {
                    SceneNode[j] = new TreeNode(GobalData.allcatalog.GetString("Picture") + "-" + j.ToString());
                    SceneNode[j].Checked = false;
                    ScreenNode[i].Nodes.Add(SceneNode[j]);
                }
                HeadNode.Nodes.Add(ScreenNode[i]);
            }
            g_YB_Program_TreeView.Nodes.Add(HeadNode);
        }

        // 2017/1/14 加载节目 节点模式 初始化创建 headerNode- group - screen 
        public TreeNode[] YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(string yb_xml_file,YBScreen selected_ybscreen, ref XmlDocument temp_xml_doc)
        {
            // Loads the tree from a program XML file and returns the root nodes it added, or null
            // after logging any exception. Nodes are only appended, so existing nodes stay unless
            // the caller clears the tree first.
            try
            {
                // The preview guids are cleared before parsing, so they are already empty even if
                // the load throws.
                g_yb_preview_screen_csguid = "";
                g_yb_preview_program_csguid = "";
                g_yb_preview_scene_csguid = "";

                YBProgramXmlTools yb_xml_tools = new YBProgramXmlTools();

                TreeNode selected_node=null;

                // The tool fills selected_node (a node it matches with selected_ybscreen) and may
                // replace temp_xml_doc through the ref parameters.
                TreeNode[] yb_treenodes = yb_xml_tools.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(yb_xml_file, 
                    false, selected_ybscreen,ref selected_node,ref temp_xml_doc);
                
                if (yb_treenodes != null)
                {
                    for (int i = 0; i < yb_treenodes.Length; i++)
                    {
                        g_YB_Program_TreeView.Nodes.Add(yb_treenodes[i]);
                    }
                }

                // Selection order: the node the tool reported, else the first child of the first
                // root, else the first root; an empty tree keeps no selection.
                if (selected_node == null)
                {
                    if (g_YB_Program_TreeView.Nodes.Count > 0)
                    {
                        if (g_YB_Program_TreeView.Nodes[0].Nodes.Count > 0)
                        {
                            g_YB_Program_TreeView.SelectedNode = g_YB_Program_TreeView.Nodes[0].Nodes[0];
                        }
                        else
                        {
                            g_YB_Program_TreeView.SelectedNode = g_YB_Program_TreeView.Nodes[0];
                        }

                    }
                }
                else
                {
                    g_YB_Program_TreeView.SelectedNode = selected_node;
                }
                
                // ExpandAll runs after selection, so the whole loaded tree is shown open.
                g_YB_Program_TreeView.ExpandAll();
                return yb_treenodes;
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML", ex.Message);
                return null;
            }
        }
        // 2017/1/14 加载节目 节点模式 初始化创建 headerNode- group - screen 
        public bool YB_FmMain_Check_Xml_By_Soft_Program_XML(string yb_xml_file)
        {
            // Parses the file with the same tool, but with no screen and a scratch XmlDocument, to
            // test it without touching the tree; the nodes built are thrown away.
            try
            {
                YBProgramXmlTools yb_xml_tools = new YBProgramXmlTools();

                TreeNode selected_node = null;

                XmlDocument temp_xml_doc = new XmlDocument();

                TreeNode[] yb_treenodes = yb_xml_tools.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(
                    yb_xml_file, false, null, ref selected_node, ref temp_xml_doc);

                // false comes from a null node array or from any exception; only a non-null array
                // yields true.
                if (yb_treenodes == null) { return false; }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Check_Xml_By_Soft_Program_XML", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets Checked on the node and all descendants at every depth, unlike the state-image
        /// version that stops at Level 3.
        /// </summary>
        private void YB_FmMain_TreeView_ChangeChild(TreeNode yb_node, bool yb_state)
        {
            yb_node.Checked = yb_state;
            foreach (TreeNode tn in yb_node.Nodes)
            {
                YB_FmMain_TreeView_ChangeChild(tn, yb_state);  //程序 会自动遍历整个结点 转化结点状态  
            }
        }

        /// <summary>
        /// Walks to the root setting each parent's Checked to whether any of its children is
        /// checked.
        /// </summary>
        private void YB_FmMain_TreeView_ChangeParent(TreeNode yb_node)
        {
            if (yb_node.Parent != null)
            {
                int k = 0;
                foreach (TreeNode tn in yb_node.Parent.Nodes)
                {
                    if (tn.Checked) { k++; }
                }
                if (k == 0)
                {
                    yb_node.Parent.Checked = false;
                    YB_FmMain_TreeView_ChangeParent(yb_node.Parent);
                }
                if (k >= 1)
                {
                    yb_node.Parent.Checked = true;
                    YB_FmMain_TreeView_ChangeParent(yb_node.Parent);
                }
            }
        }

        //上移动tree node 移动树结点 上移动
        private void YB_FmMain_TreeView_Move_TreeNode_Up()
        {
            /*树结点 上移动*/
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            // There must be a selected node, since tn is used without a null check; the first node
            // under its parent has no PrevNode and does not move.
            TreeNode ptn = tn.PrevNode;
            if (ptn != null)
            {
                // The clone goes in at the previous sibling's index, pushing that sibling down one
                // place, before the original is removed. Example: A, B, C with C selected: insert
                // at 1 gives A, C', B, C, then removing C leaves A, C', B.
                TreeNode node = (TreeNode)(tn.Clone());
                if (tn.Parent == null)
                {
                    g_YB_Program_TreeView.Nodes.Insert(ptn.Index, node);
                }
                else
                {
                    tn.Parent.Nodes.Insert(ptn.Index, node);
                }
                // The original is removed after the insert so ptn.Index still refers to the list
                // before the move.
                tn.Remove();

                // The selection moves to the clone, because the node that was selected is no
                // longer in the tree.
                g_YB_Program_TreeView.SelectedNode = node;

            }
        }

        //下移动tree node 移动树结点 下移动
        private void YB_FmMain_TreeView_Move_TreeNode_Down()
        {
            /*树结点 下移动*/
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            // Mirror of the move-up case: it needs a selected node and does nothing for the last
            // sibling.
            TreeNode ptn = tn.NextNode;
            if (ptn != null)
            {
                TreeNode node = (TreeNode)(tn.Clone());
                if (tn.Parent == null)
                {
                    // Inserting one place past the next sibling and then removing the original
                    // moves the node down one place. Example: A, B, C with A selected: insert at 2
                    // gives A, B, A', C, and removing A leaves B, A', C.
                    g_YB_Program_TreeView.Nodes.Insert(ptn.Index + 1, node);
                }
                else
                {
                    tn.Parent.Nodes.Insert(ptn.Index + 1, node); //比where 元素 往后移动了一个位置 
                }
                tn.Remove();
                g_YB_Program_TreeView.SelectedNode = node;
            }
        }

        //2017/1/14 右键菜单 非 group 或者screen 级别的节点 右键菜单的时候 进行处理
        private void YB_FmMain_TreeView_Set_TreeView_Right_Menu()
        {
            // Builds a one-item menu whose only action adds a new group; the next mouse press on
            // the tree clears it again.
            ToolStripButton menu_addgroup = new ToolStripButton();
            menu_addgroup.Width = 80; menu_addgroup.Text = "添加分组";
            menu_addgroup.Click += new System.EventHandler(FmMain_Add_Group_Click);
            //菜单项添加到右键菜单条中并为菜单条设置响应方法  
            ContextMenuStrip menu_strip = new ContextMenuStrip();
            menu_strip.Items.AddRange(new ToolStripItem[]{menu_addgroup});
            g_YB_Program_TreeView.ContextMenuStrip = menu_strip;
        }

        //2017/1/14 FmMain 创建组
        private void FmMain_Add_Group_Click(object sender, EventArgs e)
        {
            // Exceptions from building the group are logged, not shown, so a failed add leaves the
            // tree as it was at the point of failure.
            try
            {
                FmMain_Create_New_Group_Node();

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_Group_Click", (ex.Message));
            }
        }

        /// <summary>
        /// A new group is a root-level node carrying a new YBGroup with a new guid, unchecked and
        /// unlocked, using image 5 and state image 6; the name comes from YB_FmMain_Get_Group_Name
        /// so it is chosen before the node is added.
        /// </summary>
        private void FmMain_Create_New_Group_Node()
        {
            TreeNode new_group_Node = new TreeNode();
            new_group_Node.Text = YB_FmMain_Get_Group_Name();
            new_group_Node.ImageIndex = 5;
            new_group_Node.SelectedImageIndex = 5;
            new_group_Node.StateImageIndex = 6;
            YBGroup group_new = new YBGroup();
            group_new.soft_name = new_group_Node.Text;
            group_new.soft_checked = 0;
            group_new.soft_locked = 0;
            group_new.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();           
            new_group_Node.Tag = group_new;
            //左边节目树 栏目 添加TreeNode 对象               
            g_YB_Program_TreeView.Nodes.Add(new_group_Node);
            g_YB_Program_TreeView.SelectedNode = new_group_Node;
        }

        //2017/3/15 设置当前程序文件路径
        private void FmMain_Set_Project_Path(string yb_project_name)
        {
            // The project name is appended directly to g_yb_appsoft_project_path with no
            // separator, so that path must already end in one. Example: a root ending in a
            // separator plus "P1" gives the folder "P1" with subfolders programlist, scenepic,
            // preview_pic and resource.
            string yb_soft_program_guid =yb_project_name;
            string yb_soft_program_path = g_yb_appsoft_project_path + yb_soft_program_guid;

            string yb_soft_programlist_path = yb_soft_program_path + System.IO.Path.DirectorySeparatorChar + "programlist";
            string yb_soft_scenepic_path = yb_soft_program_path + System.IO.Path.DirectorySeparatorChar + "scenepic";
            string yb_soft_preview_pic_path = yb_soft_program_path + System.IO.Path.DirectorySeparatorChar + "preview_pic";
            string yb_soft_resource_path = yb_soft_program_path + System.IO.Path.DirectorySeparatorChar + "resource";
            string yb_soft_resource_pic_path = yb_soft_resource_path + System.IO.Path.DirectorySeparatorChar + "pics";
            string yb_soft_resource_video_path = yb_soft_resource_path + System.IO.Path.DirectorySeparatorChar + "videos";
            string yb_soft_resource_audio_path = yb_soft_resource_path + System.IO.Path.DirectorySeparatorChar + "audios";
            string yb_soft_resource_material_path = yb_soft_resource_path + System.IO.Path.DirectorySeparatorChar + "material";
            string yb_soft_resource_bulletin_path = yb_soft_resource_path + System.IO.Path.DirectorySeparatorChar + "bulletin";
            string yb_soft_resource_scan_path = yb_soft_resource_path + System.IO.Path.DirectorySeparatorChar + "scan";
            string yb_soft_resource_schedules_path = yb_soft_resource_path + System.IO.Path.DirectorySeparatorChar + "schedules";

            string yb_soft_program_xml_file = yb_soft_program_path + System.IO.Path.DirectorySeparatorChar + "soft_program.xml";

            // Each folder is created only if missing, so calling this again for an existing
            // project keeps its files.
            if (!System.IO.Directory.Exists(yb_soft_program_path)) { System.IO.Directory.CreateDirectory(yb_soft_program_path); }
            if (!System.IO.Directory.Exists(yb_soft_programlist_path)) { System.IO.Directory.CreateDirectory(yb_soft_programlist_path); }
            if (!System.IO.Directory.Exists(yb_soft_scenepic_path)) { System.IO.Directory.CreateDirectory(yb_soft_scenepic_path); }
            if (!System.IO.Directory.Exists(yb_soft_preview_pic_path)) { System.IO.Directory.CreateDirectory(yb_soft_preview_pic_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_pic_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_pic_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_video_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_video_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_audio_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_audio_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_material_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_material_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_bulletin_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_bulletin_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_scan_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_scan_path); }
            if (!System.IO.Directory.Exists(yb_soft_resource_schedules_path)) { System.IO.Directory.CreateDirectory(yb_soft_resource_schedules_path); }
            
            // The fields are set only after every folder exists; an exception from CreateDirectory
            // leaves all of them unchanged.
            g_yb_appsoft_project_program_path = yb_soft_program_path;
            g_yb_appsoft_project_program_soft_xml_file = yb_soft_program_xml_file;

            g_yb_appsoft_project_programlist_path = yb_soft_programlist_path;
            g_yb_appsoft_project_scenepic_path = yb_soft_scenepic_path;
            // Only the path of scenepic.xml is stored here; nothing in this method creates the
            // file.
            g_yb_appsoft_project_scenepic_xml_file = yb_soft_scenepic_path + System.IO.Path.DirectorySeparatorChar + "scenepic.xml";
            g_yb_appsoft_project_preview_pic_path = yb_soft_preview_pic_path;
            g_yb_appsoft_project_program_resource_path = yb_soft_resource_path;
            g_yb_appsoft_project_program_resource_pic_path = yb_soft_resource_pic_path;
            g_yb_appsoft_project_program_resource_video_path = yb_soft_resource_video_path;
            g_yb_appsoft_project_program_resource_audio_path = yb_soft_resource_audio_path;
            g_yb_appsoft_project_program_resource_material_path = yb_soft_resource_material_path;
            g_yb_appsoft_project_program_resource_bulletin_path = yb_soft_resource_bulletin_path;
            g_yb_appsoft_project_program_resource_schedules_path = yb_soft_resource_schedules_path;
            g_yb_appsoft_project_program_resource_scan_path = yb_soft_resource_scan_path;

            // The temp folder and its video subfolder are created whatever project is chosen, and
            // video_conv.txt is only given a path.
            if (!System.IO.Directory.Exists(g_yb_appsoft_temp_path)) { System.IO.Directory.CreateDirectory(g_yb_appsoft_temp_path); }
            g_yb_appsoft_temp_video_path = g_yb_appsoft_temp_path + System.IO.Path.DirectorySeparatorChar + "video";
            if (!System.IO.Directory.Exists(g_yb_appsoft_temp_video_path)) { System.IO.Directory.CreateDirectory(g_yb_appsoft_temp_video_path); }
            g_yb_appsoft_temp_video_conv_file = g_yb_appsoft_temp_video_path + System.IO.Path.DirectorySeparatorChar + "video_conv.txt";
        }

        /// <summary>
        /// Returns the last path segment of g_yb_appsoft_project_program_path, the name
        /// FmMain_Set_Project_Path appended, or an empty string when that path is empty.
        /// </summary>
        private string FmMain_Get_ProjectName_By_AppSoft_Project_Program_Path()
        {
            string yb_project_name = "";
            if (g_yb_appsoft_project_program_path != "")
            {
                // Both '\\' and the platform separator count as separators; with neither present
                // LastIndexOfAny gives -1 and Substring(0) returns the whole path.
                int yb_last = g_yb_appsoft_project_program_path.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                yb_project_name = g_yb_appsoft_project_program_path.Substring(yb_last + 1);
            }           
            return yb_project_name;
        }
        //2017/1/14 tool
        private string YB_FmMain_Get_Group_Name()
        {
            // Picks the lowest free number among the root nodes' names. Example: roots "Group-1"
            // and "Group-3" give suffixes "1" and "3"; i = 0 finds "1", i = 1 finds no "2", so the
            // name ends in "-2".
            string name = "";
            string group = GobalData.allcatalog.GetString("Group");
            // Without a tree control the name always ends in "-1".
            if (g_YB_Program_TreeView == null) { return group+"-" + Convert.ToString(1); }
            int count = g_YB_Program_TreeView.Nodes.Count;
            string suffix = "";
            Hashtable ht = new Hashtable();
            for (int i = 0; i < count; i++)
            {
                // Every root node's text must contain a '-', or the [1] index throws; only the
                // text between the first and second '-' is compared.
                suffix = g_YB_Program_TreeView.Nodes[i].Text.Split('-')[1];
                ht.Add(i, suffix);
            }
            // Only numbers 1 to count are tried; if all are taken the loop falls through and count
            // + 1 is used.
            for (int i = 0; i < count; i++)
            {
                if (!ht.ContainsValue((i + 1).ToString()))
                {
                    name = group + "-" + (i + 1).ToString();
                    return name;
                }
            }
            name = group + "-" + (count + 1).ToString();
            return name;
        }

        //2017/3/10 右键菜单 非 group 或者screen 级别的节点 右键菜单的时候 进行处理
        private void YB_FmMain_TreeView_Set_Group_Right_Menu()
        {


            // Builds the group menu from the selected node, whose Tag is cast to YBGroup when the
            // lock state is read, so the node must carry a YBGroup.
            ToolStripButton menu_addgroup = new ToolStripButton();
            menu_addgroup.Width = 80; menu_addgroup.Text = "添加分组";
            menu_addgroup.Click += new System.EventHandler(FmMain_Add_Group_Click);

            ToolStripButton menu_deletegroup = new ToolStripButton();
            menu_deletegroup.Width = 80; menu_deletegroup.Text = "删除分组";
            menu_deletegroup.Click += new System.EventHandler(FmMain_Delete_Group_Click);

            ToolStripButton menu_copygroup = new ToolStripButton();
            menu_copygroup.Text = "复制";
            menu_copygroup.Click += new System.EventHandler(FmMain_Copy_Group_Click);
            // Copy is always created disabled, whatever is on the clipboard.
            menu_copygroup.Enabled = false;
            ToolStripButton menu_pastergroup = new ToolStripButton();
            menu_pastergroup.Text = "粘贴";
            menu_pastergroup.Click += new System.EventHandler(FmMain_Paster_Group_Click);

            // Paste is enabled only when the clipboard currently yields a YBGroup, so the menu
            // reflects the clipboard at the moment it is opened.
            if (YB_FmMain_Get_YBGroup_From_Clipboard() == null)
            {
                menu_pastergroup.Enabled = false;
            }
            else
            {
                menu_pastergroup.Enabled = true;
            }

            ToolStripButton menu_lockgroup = new ToolStripButton();
            // The item gets its text and handler from lock state 0 or 1; any other value (such as
            // -1 with no selection) leaves it without either.
            if (FmMain_Get_Group_LockState() == 0)
            {
                menu_lockgroup.Width = 80; menu_lockgroup.Text = "锁定";
                menu_lockgroup.Click += new System.EventHandler(FmMain_Lock_Group_Click);
            }
            else if (FmMain_Get_Group_LockState() == 1)
            {
                menu_lockgroup.Width = 80; menu_lockgroup.Text = "解锁";
                menu_lockgroup.Click += new System.EventHandler(FmMain_Unlock_Group_Click);
            }
            // The lock item is disabled after being set up, so neither lock handler can run from
            // this menu.
            menu_lockgroup.Enabled = false;


            ToolStripButton menu_addscreen = new ToolStripButton();
            menu_addscreen.Text = "添加屏幕";
            menu_addscreen.Click += new System.EventHandler(FmMain_Add_Screen_Click);

            ToolStripSeparator seperator_1 = new ToolStripSeparator();
            ToolStripSeparator seperator_2 = new ToolStripSeparator();
            ToolStripSeparator seperator_3 = new ToolStripSeparator();
            //菜单项添加到右键菜单条中并为菜单条设置响应方法  
            ContextMenuStrip menu_strip = new ContextMenuStrip();
            // Items run top to bottom as lock, add/delete group, add screen, copy/paste, with
            // separators between the blocks.
            menu_strip.Items.AddRange(new ToolStripItem[] {
                menu_lockgroup,seperator_1,
                menu_addgroup,menu_deletegroup,seperator_2,             
                menu_addscreen,seperator_3,
                menu_copygroup,menu_pastergroup
            });

            g_YB_Program_TreeView.ContextMenuStrip = menu_strip;
        }

        #region  group节点 Right MenuStrip 右键菜单 锁定 解锁 添加 删除 分组
        //2017/3/10 控件响应方法 - group节点 Right MenuStrip 右键菜单 锁定 解锁 添加 删除 分组
        private void FmMain_Lock_Group_Click(object sender, EventArgs e)
        {
            // Locks the selected node's subtree through YB_FmMain_Lock_TreeView_Child, stores 1 in
            // the group's soft_locked and passes that value to YB_FmMain_Lock_UI.
            TreeNode selectnode = g_YB_Program_TreeView.SelectedNode;
            if (selectnode != null)
            {
                //程序 会自动遍历整个结点 转化结点状态
                YB_FmMain_Lock_TreeView_Child(selectnode, 1);
                YBGroup group = (YBGroup)selectnode.Tag;
                group.soft_locked = 1;
                YB_FmMain_Lock_UI(group.soft_locked);
            }
        }
        private void FmMain_Unlock_Group_Click(object sender, EventArgs e)
        {
            // Mirror of the lock handler with 0; it needs the same YBGroup in Tag.
            TreeNode selectnode = g_YB_Program_TreeView.SelectedNode;
            if (selectnode != null)
            {
                //程序 会自动遍历整个结点 转化结点状态
                YB_FmMain_Lock_TreeView_Child(selectnode, 0);
                YBGroup group = (YBGroup)selectnode.Tag;
                group.soft_locked = 0;
                YB_FmMain_Lock_UI(0);
            }
        }
        /// <summary>
        /// Returns the selected group's soft_locked, or -1 when nothing is selected; a selected
        /// node without a YBGroup Tag throws.
        /// </summary>
        private int FmMain_Get_Group_LockState()
        {
            TreeNode selectnode = g_YB_Program_TreeView.SelectedNode;
            if (selectnode != null)
            {
                YBGroup group = (YBGroup)selectnode.Tag;
                return group.soft_locked;
            }
            return -1;
        }


        //2017/3/10 控件响应方法 - group节点 Right MenuStrip 右键菜单 重命名
        private void FmMain_Rename_Group_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectnode = g_YB_Program_TreeView.SelectedNode;
                YBGroup group = (YBGroup)selectnode.Tag;
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_Group_Click", ex.Message);
            }
        }

        //2017/3/10 copy 粘贴 删除 复制 同一个文件下 分组
        private void FmMain_Copy_Group_Click(object sender, EventArgs e)
        {
            // Saves the selected node in soft_group_node before serializing, so the copied group
            // carries its tree node with it for the paste.
            try
            {
                TreeNode selectnode = g_YB_Program_TreeView.SelectedNode;
                YBGroup group = (YBGroup)selectnode.Tag;
                group.soft_group_node = selectnode;//纪录下 当前的结点
                YB_FmMain_Copy_YBGroup_To_Clipboard(group);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Group_Click", ex.Message);
            }
        }

        private void FmMain_Paster_Group_Click(object sender, EventArgs e)
        {
            // Builds the pasted group from the clipboard: it takes the node carried inside the
            // copied group, renames both to a free group name and adds that node at root level.
            try
            {
                //新group 树状节点
                string suffix = YB_FmMain_Get_Group_Name();
                // With nothing usable on the clipboard group is null, the next line throws, and
                // the catch only logs it, so the tree is unchanged.
                YBGroup group = YB_FmMain_Get_YBGroup_From_Clipboard();
                TreeNode selectnode = group.soft_group_node;
                group.soft_name = suffix;
                selectnode.Text = suffix;
                // The Tag is set again so the pasted node refers to the YBGroup read from the
                // clipboard, not to whatever object its Tag held before.
                selectnode.Tag = group;
                g_YB_Program_TreeView.Nodes.Add(selectnode);
                g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_Group_Click", ex.Message);
            }
        }

        /// <summary>
        /// Serializes the group with BinaryFormatter into a MemoryStream and keeps the bytes in
        /// g_yb_clipboard_bytes as well as on the clipboard.
        /// </summary>
        private void YB_FmMain_Copy_YBGroup_To_Clipboard(YBGroup yb_group)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, yb_group);
            g_yb_clipboard_bytes = stream.ToArray();
            Clipboard.Clear();
            // The same stream is put both under DataFormats.Serializable and as audio data;
            // YB_FmMain_Get_YBGroup_From_Clipboard reads only the audio stream back.
            Clipboard.SetData(DataFormats.Serializable, stream);
            Clipboard.SetAudio(stream);
        }
        /// <summary>
        /// Returns null unless the clipboard's audio data is a MemoryStream that
        /// YB_FmMain_Is_Own_Clipboard_Data accepts; only then is it deserialized.
        /// </summary>
        private YBGroup YB_FmMain_Get_YBGroup_From_Clipboard()
        {
            YBGroup yb_group = null;
            MemoryStream stream = Clipboard.GetAudioStream() as MemoryStream;//如果剪贴板中存放的不是 xptable7 中指定的has_table对象的话 则会出错
            if (stream != null && YB_FmMain_Is_Own_Clipboard_Data(stream))
            {
                stream.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter formatter = new BinaryFormatter();
                // The as cast gives null, not an exception, when the stream holds some other type.
                yb_group = formatter.Deserialize(stream) as YBGroup;
            }
            return yb_group;
        }

        private void FmMain_Delete_Group_Click(object sender, EventArgs e)
        {
            try
            {
                FmMain_Delete_Group_Node();
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_Group_Click", ex.Message);
            }
        }

        /// <summary>
        /// Removes the selected node and its subtree; removing the last root node also tears down
        /// the design form.
        /// </summary>
        private void FmMain_Delete_Group_Node()
        {
            TreeNode selectnode = g_YB_Program_TreeView.SelectedNode;
            if (selectnode != null)
            {
                selectnode.Remove();
                YBGroup group = (YBGroup)selectnode.Tag;

                // The count is read after Remove, so 0 means the deleted node was the last root
                // node.
                if (g_YB_Program_TreeView.Nodes.Count == 0) //判断 有没有group 没有的话 进行显示 
                {
                    YB_FmMain_Delete_Screen();
                }
                g_yb_program_saved = false;
            }
        }
        #endregion

        #region  Screen节点 Right MenuStrip 右键菜单 删除 分组 添加  I
        //2017/3/10 Screen节点 Right MenuStrip 右键菜单    
        private void FmMain_Add_Screen_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends a screen under the selected node, which must exist and carry a YBGroup
                // in Tag; the catch only logs, so steps done before a throw stay done.
                TreeNode newscreennode = new TreeNode();
                TreeNode selectnode = g_YB_Program_TreeView.SelectedNode;
                // The name is computed from the selected node's current children, before the new
                // node is added.
                string wordname = YB_FmMain_Get_Screen_Name(selectnode);//增加屏幕的名字

                YBScreen screen = new YBScreen();
                screen.soft_name = wordname;
                screen.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                screen.soft_checked = 0;
                screen.soft_locked = 0;

                // The screen's appearance and size come from the saved design form settings, so
                // every new screen starts with the same defaults.
                screen.soft_backcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(System.Drawing.Color.FromName(this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackColor));
                screen.soft_backimage_visable = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_Visible;
                screen.soft_grid_color = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Color;
                screen.soft_grid_visable = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Visable;
                screen.soft_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
                screen.soft_Left = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Left;
                screen.soft_top = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Top;
                screen.soft_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
                screen.soft_fix_to_window = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_AutoSize;  
                // The device type is the device list's default device, as for the screens that
                // Set Screen Parameters adds.
                int device_ver_index = 0, device_index = 0;
                // The lookup fills device_ver_index and device_index by ref; only the device_type
                // text of the returned node is used, converted with Convert.ToInt32, so
                // non-numeric text throws.
                screen.device_type = Convert.ToInt32(YBDeviceListXmlTools.Get_device_list_Def_Device(m_device_list_xml, ref device_ver_index, ref device_index).SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_type).InnerText);

                newscreennode.Text = screen.soft_name;
                newscreennode.Tag = screen;
                newscreennode.ImageIndex = 5;
                newscreennode.SelectedImageIndex = 5;
                newscreennode.StateImageIndex = 6;
                // The node goes under the selected node, and soft_screen_node links the screen
                // back to it.
                selectnode.Nodes.Add(newscreennode);
                screen.soft_screen_node = newscreennode;

                // The design form for the new screen is built before selection moves to its node.
                YB_FmMain_Add_Screen(screen);

                g_YB_Program_TreeView.SelectedNode = newscreennode;

                //添加到group对象中
                YBGroup group = (YBGroup)newscreennode.Parent.Tag;
                //screen 添加对象

                if (group.screens == null)
                {
                    // With no screens yet the group gets a one-element array holding the new
                    // screen.
                    group.screens = new YBScreen[1];
                    group.screens[0] = screen;
                }
                else
                {
                    // Otherwise the array is replaced by one a slot longer with the old screens
                    // copied in order and the new one last. Example: two screens give a three-slot
                    // array with the new screen at index 2.
                    int count = group.screens.Length;
                    YBScreen[] _yb_screen = group.screens;
                    group.screens = new YBScreen[count + 1];
                    for (int i = 0; i < count; i++)
                    {
                        group.screens[i] = _yb_screen[i];
                    }
                    group.screens[count] = screen;
                }
                g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_Screen_Click", ex.Message);
            }
        }

        /// <summary>
        /// Builds the design form for the screen, then fills in its property values. The second
        /// step runs after YB_FmMain_Init_DesignForm returns, so it reads g_YB_Current_DesignForm
        /// as that call left it.
        /// </summary>
        private void YB_FmMain_Add_Screen(YBScreen yb_screen)
        {                
            //1 按照屏幕结构 初始化 界面设计控件
            YB_FmMain_Init_DesignForm(yb_screen);

            //3 给 屏幕属性和 界面设计中的元素 进行赋值 
            YB_FmMain_Init_DesignForm_Porperty_Value(g_YB_Current_DesignForm);
        }

        //删除 屏幕对象
        private void YB_FmMain_Delete_Screen()
        {
            // Removes the current design form from the middle panel, disposes it and clears the
            // field; each step is skipped when there is nothing to clear.
            if (this.g_YB_Current_DesignForm != null)
            {
                panel_middle_middle.Controls.Remove(this.g_YB_Current_DesignForm);
                g_YB_Current_DesignForm.Dispose();
                g_YB_Current_DesignForm = null;
            }
            // The property grid drops its selected object so it no longer shows the disposed
            // screen's values.
            if(g_YB_PropertyGrid!=null)
            {
                g_YB_PropertyGrid.SelectedObject = null;
            }
        }
        private void YB_FmMain_Set_Screen(YBScreen yb_screen)
        {

        }
        /// <summary>
        /// Same numbering scheme as YB_FmMain_Get_Group_Name, but over the given node's children:
        /// the lowest number from 1 to count missing from their suffixes, else count + 1.
        /// </summary>
        private string YB_FmMain_Get_Screen_Name(TreeNode yb_screen_parent_node)
        {
            string name = "";
            int count = yb_screen_parent_node.Nodes.Count;
            string suffix = "";
            Hashtable ht = new Hashtable();
            for (int i = 0; i < count; i++)
            {
                // Each child's text must contain a '-', or indexing [1] throws and the caller logs
                // the exception.
                suffix = yb_screen_parent_node.Nodes[i].Text.Split('-')[1];
                ht.Add(i, suffix);
            }
            for (int i = 0; i < count; i++)
            {
                if (!ht.ContainsValue((i + 1).ToString()))
                {
                    name = GobalData.allcatalog.GetString("Screen") + "-" + (i + 1).ToString();
                    return name;
                }
            }
            // Example: children "Screen-1" and "Screen-2" leave no gap, so the new name ends in
            // "-3".
            name = GobalData.allcatalog.GetString("Screen") + "-" + (count + 1).ToString();
            return name;
        }    
        #endregion
    }
} 
