/*
 * Shows a fixed-size dialog that lists screen groups and their screens from a program XML file,
 * lets the user tick screens, and returns the ticked ones through YBScreens. The constructor only
 * stores the XML path, and the tree is filled when the Load event fires. Clicking a node's state
 * image flips that node and its descendants between index 2 (checked.bmp) and index 3
 * (unchecked.bmp). The Enter button then reads those indices on the second tree level to build the
 * screen array.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneFen.YBProgram;
using YBLedShowCommCSharp;
using YBLog;

namespace ValneFen
{
    public class Fm_Screen : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private TreeView treeView_group_screen;
        private Button btn_Enter;
        private Button btn_Cancel;
        private ImageList imageList1;
        private YBErrorLog g_YBErrorLog;
        private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

        private string _group_screen_xml_path = "";
        private bool _shareprogram;
        /// <summary>
        /// btn_Enter_Click sets this to the ticked screens, in tree order.
        /// </summary>
        public YBScreen[] YBScreens
        {
            get
            {
                return _screens;
            }
            set
            {
                _screens = value;
            }
        }
        private YBScreen[] _screens;
        public Fm_Screen(string screen_xml_path, bool shareprogram)
        {
            InitializeComponent();
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);

            this._group_screen_xml_path = screen_xml_path;
            this._shareprogram = shareprogram;

            // The log is created here so that btn_Enter_Click can write failures to it.
            if (this.g_YBErrorLog == null)
            {
                this.g_YBErrorLog = new YBErrorLog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_Screen));
            this.groupBox1 = new GroupBox();
            this.treeView_group_screen = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.btn_Enter = new Button();
            this.btn_Cancel = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeView_group_screen);
            this.groupBox1.Location = new Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(215, 382);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Screens";
            // 
            // treeView_group_screen
            // 
            this.treeView_group_screen.Dock = DockStyle.Fill;
            this.treeView_group_screen.ImageIndex = 0;
            this.treeView_group_screen.ImageList = this.imageList1;
            this.treeView_group_screen.Location = new Point(3, 17);
            this.treeView_group_screen.Name = "treeView_group_screen";
            this.treeView_group_screen.SelectedImageIndex = 0;
            this.treeView_group_screen.Size = new Size(209, 362);
            this.treeView_group_screen.StateImageList = this.imageList1;
            this.treeView_group_screen.TabIndex = 0;
            this.treeView_group_screen.MouseClick += new MouseEventHandler(this.treeView_group_screen_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            // The .resx carries no ImageStream (Mono cannot write one): blank icons stand in.
            for (int i = 0; i < 4; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Group.png");
            this.imageList1.Images.SetKeyName(1, "Screen.bmp");
            this.imageList1.Images.SetKeyName(2, "checked.bmp");
            this.imageList1.Images.SetKeyName(3, "unchecked.bmp");
            // 
            // btn_Enter
            // 
            this.btn_Enter.DialogResult = DialogResult.OK;
            this.btn_Enter.Location = new Point(23, 390);
            this.btn_Enter.Name = "btn_Enter";
            this.btn_Enter.Size = new Size(75, 23);
            this.btn_Enter.TabIndex = 1;
            this.btn_Enter.Text = "Enter";
            this.btn_Enter.UseVisualStyleBackColor = true;
            this.btn_Enter.Click += new EventHandler(this.btn_Enter_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(122, 390);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Fm_Screen
            // 
            this.AcceptButton = this.btn_Enter;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(219, 420);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Enter);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Screen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Screens";
            this.Load += new EventHandler(this.Fm_Screen_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region YBColorControlCard程序配置文档的分析，主要分析下载要求的内容

        // 设置组树节点
        private void Fm_Screen_Load(object sender, EventArgs e)
        {
            // The path stored by the constructor is read here, so the tree is built when the form
            // is first shown.
            YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML(_group_screen_xml_path);
        }

        #endregion


        ///  <summary>
        ///  这个函数完成检查显示屏是否已经选中
        ///  </summary>
        private bool YB_Exists_Screens(YBScreen screen)
        {
            // Screens are matched by csGuid, not by reference. The loop returns true at the first
            // match and false when none match.
            bool tag = false;
            for (int i = 0; i < this._screens.Length; i++)
            {
                if (this._screens[i].csGuid == screen.csGuid)
                    return true;

            }
            return tag;
        }

        #region 加载组屏树控件

        ///  <summary>
        ///  这个函数完成解析YBColorControlCard程序配置文件
        ///  </summary>
        ///  <param name="yb_xml_file">YBColorControlCard程序配置文件路径</param>
        private void YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML(String yb_xml_file)
        {
            // Any failure while parsing or adding nodes is swallowed without logging, so the tree
            // may stay empty or partly filled.
            try
            {
                YBProgramXmlTools ybprogramXMLTools = new YBProgramXmlTools();
                TreeNode[] nodes = ybprogramXMLTools.YB_Get_Group_Screen_By_GroupInfo_Soft_XML(yb_xml_file,true);
                if (nodes != null)
                {
                    for (int i = 0; i < nodes.Length; i++)
                    {
                        this.treeView_group_screen.Nodes.Add(nodes[i]);
                    }
                }
                if (this.treeView_group_screen.Nodes.Count > 0)
                {
                    // Expanding the whole tree makes every screen's state image visible at once.
                    this.treeView_group_screen.SelectedNode = this.treeView_group_screen.Nodes[0];
                    this.treeView_group_screen.ExpandAll();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion 加载组屏树控件

        #region 更改子树节点的图像

        ///  <summary>
        ///  这个函数是迭代设置子树的stateImage属性
        ///  </summary>
        ///  <param name="yb_node">组树节点</param>
        ///  <param name="yb_state_image_key">图像索引</param>
        private void YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(TreeNode yb_node, Int32 yb_state_image_key)
        {
            // The node itself is always set. The recursion only enters children whose Level is
            // below 3. For a clicked group at level 0, its screens (level 1) and their children
            // (level 2) change, but nodes at level 3 or deeper keep their image.
            yb_node.StateImageIndex = yb_state_image_key;
            foreach (TreeNode var_node in yb_node.Nodes)
            {
                if (var_node.Level < 3)
                {
                    YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(var_node, yb_state_image_key);
                }
            }
        }

        #endregion 更改子树节点的图像

        ///  <summary>
        ///  这个函数完成选中组树节点
        ///  </summary>
        ///  <param name="sender">crl</param>
        ///  <param name="e">e</param>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the root nodes and their direct children are checked. A child counts as
                // chosen when its StateImageIndex is 2, and a group's own image is never read.
                Int32 iChildCount = this.treeView_group_screen.Nodes.Count;
                Int32 iSubTragetCount = 0;
                ArrayList arr_screen = new ArrayList();
                for (int i = 0; i < iChildCount; i++)
                {
                    iSubTragetCount = this.treeView_group_screen.Nodes[i].Nodes.Count;
                    for (int j = 0; j < iSubTragetCount; j++)
                    {
                        TreeNode tn = this.treeView_group_screen.Nodes[i].Nodes[j] as TreeNode;
                        if (tn.StateImageIndex == 2)
                        {
                            // Tag must hold a YBScreen, or the cast throws into the catch below.
                            YBScreen screen = (YBScreen)tn.Tag;
                            arr_screen.Add(screen);
                        }
                    }
                }
                // When nothing is ticked, this yields an empty array, not null.
                _screens = arr_screen.ToArray(typeof(YBScreen)) as YBScreen[];

            }
            catch (Exception ex)
            {
                // On failure the error is logged and _screens keeps its previous value.
                this.g_YBErrorLog.YB_WriterLog("Fm_Screen", "btn_Enter_Click", ex.Message);
            }
        }

        #region 设置组屏树控件

        private void treeView_group_screen_MouseClick(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo hittest = treeView_group_screen.HitTest(e.Location);
            // Only a click on the state image toggles the node. Nodes whose StateImageIndex is
            // neither 2 nor 3 stay as they are.
            if (hittest != null && hittest.Location == TreeViewHitTestLocations.StateImage)
            {
                TreeNode tn = this.treeView_group_screen.GetNodeAt(e.X, e.Y);
                if (tn.StateImageIndex == 2)
                {
                    YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(tn, 3);

                }
                else if (tn.StateImageIndex == 3)
                {
                    YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(tn, 2);
                }
            }
        }
        #endregion
    }
}
