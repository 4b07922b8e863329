/*
 * Shows a form where the user picks LED screens from a group tree loaded from a project XML file,
 * then pushes each picked screen's prepared program folder to it and tracks every transfer in a
 * table. The tree's level-one nodes carry YBScreen objects in their Tag, and a node counts as
 * picked when its state image index is 2. InitScreenList copies the picked screens into
 * m_ScreenList, and OnLoadTable builds one row per screen from that list. Send requests are packed
 * into YBPackSendInfo objects and handed to a YBCommGroupSend that is started on Load. Callbacks
 * from the shared YBLedPubComm find the matching row by the IP in column 2, update it through
 * BeginInvoke and write an operation log entry; the comm objects are released on FormClosing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public class Fm_GroupSend : Form
    {        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Receives one entry for each task start, task end and execution result, with the YBResult
        /// written as its integer value.
        /// </summary>
        private YBLog.YBOperateLog m_OperateLog;

        /// <summary>
        /// Shared by every pack sent from this form, so all progress, notice and result callbacks
        /// reach the handlers wired in InitLedPubComm; it is null before Load and after closing.
        /// </summary>
        YBLedPubComm m_LedComm;
        /// <summary>
        /// Created and started in InitLedPubComm, then stopped and cleared in DeInitLedPubComm; the
        /// send buttons call AddSendData on it, so they depend on Load having run first.
        /// </summary>
        YBCommGroupSend m_CommGroupSend;
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here; the comm objects are released
            // earlier, in FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_GroupSend));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Send = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Send_All_Faild = new System.Windows.Forms.ToolStripButton();
            this.panel_Left = new System.Windows.Forms.Panel();
            this.groupBox_group = new System.Windows.Forms.GroupBox();
            this.treeView_GroupScreen = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel_Body = new System.Windows.Forms.Panel();
            this.groupBox_Screen = new System.Windows.Forms.GroupBox();
            this.table1 = new XPTable.Models.Table();
            this.toolStrip1.SuspendLayout();
            this.panel_Left.SuspendLayout();
            this.groupBox_group.SuspendLayout();
            this.panel_Body.SuspendLayout();
            this.groupBox_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {            
            this.toolStripButton_Send,
            this.toolStripButton2,
            this.toolStripButton_Send_All_Faild});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(990, 40);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Send
            // 
            this.toolStripButton_Send.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Send.Image")));
            this.toolStripButton_Send.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Send.Name = "toolStripButton_Send";
            this.toolStripButton_Send.Size = new System.Drawing.Size(41, 37);
            this.toolStripButton_Send.Text = "Send";
            this.toolStripButton_Send.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Send.Click += new System.EventHandler(this.toolStripButton_Send_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(39, 37);
            this.toolStripButton2.Text = "Stop";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButton_Send_All_Faild
            // 
            this.toolStripButton_Send_All_Faild.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Send_All_Faild.Image")));
            this.toolStripButton_Send_All_Faild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Send_All_Faild.Name = "toolStripButton_Send_All_Faild";
            this.toolStripButton_Send_All_Faild.Size = new System.Drawing.Size(90, 37);
            this.toolStripButton_Send_All_Faild.Text = "Send All Faild";
            this.toolStripButton_Send_All_Faild.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Send_All_Faild.Click += new System.EventHandler(this.toolStripButton_Send_All_Faild_Click);
            // 
            // panel_Left
            // 
            this.panel_Left.Controls.Add(this.groupBox_group);
            this.panel_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Left.Location = new System.Drawing.Point(0, 40);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(200, 504);
            this.panel_Left.TabIndex = 1;
            // 
            // groupBox_group
            // 
            this.groupBox_group.Controls.Add(this.treeView_GroupScreen);
            this.groupBox_group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_group.Location = new System.Drawing.Point(0, 0);
            this.groupBox_group.Name = "groupBox_group";
            this.groupBox_group.Size = new System.Drawing.Size(200, 504);
            this.groupBox_group.TabIndex = 1;
            this.groupBox_group.TabStop = false;
            this.groupBox_group.Text = "群组";
            // 
            // treeView_GroupScreen
            // 
            this.treeView_GroupScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_GroupScreen.ImageIndex = 0;
            this.treeView_GroupScreen.ImageList = this.imageList1;
            this.treeView_GroupScreen.Location = new System.Drawing.Point(3, 17);
            this.treeView_GroupScreen.Name = "treeView_GroupScreen";
            this.treeView_GroupScreen.SelectedImageIndex = 0;
            this.treeView_GroupScreen.Size = new System.Drawing.Size(194, 484);
            this.treeView_GroupScreen.StateImageList = this.imageList1;
            this.treeView_GroupScreen.TabIndex = 0;
            this.treeView_GroupScreen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_GroupScreen_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            // The .resx carries no ImageStream (Mono cannot write one): blank icons stand in.
            for (int i = 0; i < 4; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "16.bmp");
            this.imageList1.Images.SetKeyName(1, "8.bmp");
            this.imageList1.Images.SetKeyName(2, "checked.bmp");
            this.imageList1.Images.SetKeyName(3, "unchecked.bmp");
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.groupBox_Screen);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(200, 40);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(790, 504);
            this.panel_Body.TabIndex = 2;
            // 
            // groupBox_Screen
            // 
            this.groupBox_Screen.Controls.Add(this.table1);
            this.groupBox_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Screen.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Screen.Name = "groupBox_Screen";
            this.groupBox_Screen.Size = new System.Drawing.Size(790, 504);
            this.groupBox_Screen.TabIndex = 0;
            this.groupBox_Screen.TabStop = false;
            this.groupBox_Screen.Text = "屏幕";
            // 
            // table1
            // 
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(3, 17);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(784, 484);
            this.table1.TabIndex = 0;
            this.table1.Text = "table1";
            // 
            // Fm_GroupSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 544);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.panel_Left);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Fm_GroupSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "群组管理";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_GroupSend_FormClosing);
            this.Load += new System.EventHandler(this.Fm_GroupSend_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel_Left.ResumeLayout(false);
            this.groupBox_group.ResumeLayout(false);
            this.panel_Body.ResumeLayout(false);
            this.groupBox_Screen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Start Up 

        ToolStrip toolStrip1;
        Panel panel_Left;
        GroupBox groupBox_group;
        TreeView treeView_GroupScreen;
        Panel panel_Body;
        GroupBox groupBox_Screen;
        ToolStripButton toolStripButton_Send;
        ToolStripButton toolStripButton2;
        XPTable.Models.Table table1;
        /// <summary>
        /// Set once by the constructor and read on Load to build the group tree.
        /// </summary>
        private string g_yb_project_group_screen_xml_path = "";
        /// <summary>
        /// Root folder for per-screen program files; a screen's source path is this root plus its
        /// IP plus "\\onbonbx", for example root + "&lt;ip&gt;\\onbonbx".
        /// </summary>
        private string g_yb_project_temp_program_path = Application.StartupPath + "\\temp\\sdproject\\";
        ImageList imageList1;
        ToolStripButton toolStripButton_Send_All_Faild;

        #endregion

        /// <summary>
        /// 程序开始
        /// </summary>
        /// <param name="screen_xml_path"></param>
        public Fm_GroupSend(string screen_xml_path)
        {
            InitializeComponent();
            g_yb_project_group_screen_xml_path = screen_xml_path;

            // The log exists before any comm callback can fire, because the comm is only wired up
            // on Load.
            m_OperateLog = new YBLog.YBOperateLog();
        }

        private void Fm_GroupSend_Load(object sender, EventArgs e)
        {
            // The order matters: this call fills the tree and m_ScreenList, which OnLoadTable then
            // turns into rows. The comm is created last, so no callback can target rows before the
            // table exists.
            YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML(g_yb_project_group_screen_xml_path);

            OnLoadTable();

            InitLedPubComm();
        }

        /*********************************************************************************************/
        void InitLedPubComm()
        {
            m_LedComm = new YBLedPubComm();
            // Each event goes to a handler that updates the table row for the reported IP;
            // DeInitLedPubComm removes these same five handlers.
            m_LedComm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(tmp_LedComm_YBLedCommShowNoticeMessage);
            m_LedComm.YBLedCommUploadProgressChanged += new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(tmp_LedComm_YBLedCommUploadProgressChanged);
            m_LedComm.YBLedCommShowExcuteResult += new YBLedPubComm.YBLedCommShowExcuteResultHandler(tmp_LedComm_YBLedCommShowExcuteResult);
            m_LedComm.YBLedCommTaskStart += new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
            m_LedComm.YBLedCommTaskEnd += new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);        

            m_CommGroupSend = new YBCommGroupSend();
            // The group sender is started once here and keeps running until the form closes; packs
            // added later by the send buttons go to this instance.
            m_CommGroupSend.Start();
        }

        /// <summary>
        /// Task-end callback: shows the result name in the Result column and logs the enum's
        /// integer value, so a result whose numeric value is 0 is logged as "0".
        /// </summary>
        void m_LedComm_YBLedCommTaskEnd(string ip, string hexcode, YBResult result, string remark)
        {
            int tmpResult = (int)result;
            UpdateSendProgramResult(ip, result.ToString()); 
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, tmpResult.ToString(), remark);
        }

        /// <summary>
        /// Task-start callback only logs; the table stays unchanged until progress, notice or
        /// result callbacks arrive.
        /// </summary>
        void m_LedComm_YBLedCommTaskStart(string ip, string hexcode, YBResult result, string remark)
        {
            int tmpResult = (int)result;           
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, tmpResult.ToString(), remark);
        }

        /// <summary>
        /// Stops the sender before detaching the handlers. Removing handlers with fresh delegate
        /// instances works because delegates compare equal by target and method. The fields are set
        /// to null, so a second call does nothing.
        /// </summary>
        void DeInitLedPubComm()
        {
            if (m_CommGroupSend != null)
            {
                m_CommGroupSend.Stop();
                m_CommGroupSend = null;
            }

            if (m_LedComm != null)
            {
                m_LedComm.YBLedCommShowNoticeMessage -= new YBLedPubComm.YBLedCommShowNoticeMessageHandler(tmp_LedComm_YBLedCommShowNoticeMessage);
                m_LedComm.YBLedCommUploadProgressChanged -= new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(tmp_LedComm_YBLedCommUploadProgressChanged);
                m_LedComm.YBLedCommShowExcuteResult -= new YBLedPubComm.YBLedCommShowExcuteResultHandler(tmp_LedComm_YBLedCommShowExcuteResult);
                m_LedComm.YBLedCommTaskStart -= new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
                m_LedComm.YBLedCommTaskEnd -= new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);
                m_LedComm = null;
            }
        }

        /*********************************************************************************************/
        ArrayList m_ScreenList = new ArrayList(); 
        /// <summary>
        /// 初始化列表 
        /// </summary>
        private void OnLoadTable()
        {
            // Rebuilds the columns and rows from scratch on every call, so every row goes back to
            // waiting with progress 0. The Result column starts empty, which Send All Faild treats
            // as not successful.
            table1.BeginUpdate();

            XPTable.Models.TextColumn columnDateTime = new XPTable.Models.TextColumn("DateTime", 150);
            columnDateTime.Editable = false;

            XPTable.Models.TextColumn ColumnSoftName = new XPTable.Models.TextColumn("ScreenName", 80);
            ColumnSoftName.Editable = false;

            XPTable.Models.TextColumn columnIp = new XPTable.Models.TextColumn("IP", 100);
            columnIp.Editable = false;

            XPTable.Models.TextColumn columnStatus = new XPTable.Models.TextColumn("Status", 200);
            columnStatus.Editable = false;

            XPTable.Models.ProgressBarColumn columnProcess = new XPTable.Models.ProgressBarColumn("Progress", 200);
            columnProcess.Editable = false;


            XPTable.Models.TextColumn columnResult = new XPTable.Models.TextColumn("Result", 100);
            columnResult.Editable = false;

            XPTable.Models.ButtonColumn columnButton = new XPTable.Models.ButtonColumn("Send", 60);

            // This column order fixes the cell indices used everywhere else: 0 time, 1 screen
            // name, 2 IP, 3 status, 4 progress, 5 result, 6 send button.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] { columnDateTime, ColumnSoftName, columnIp, columnStatus, columnProcess, columnResult, columnButton });


            // One row is made for each entry of m_ScreenList, in the same order; an empty list
            // gives a table with columns and no rows.
            int listcount = m_ScreenList.Count;
            XPTable.Models.Row[] rows = new XPTable.Models.Row[listcount];
            for (int i = 0; i < listcount; i++)
            {
                ValneFen.YBProgram.YBScreen screen = (ValneFen.YBProgram.YBScreen)m_ScreenList[i];
                rows[i] = new XPTable.Models.Row();
                XPTable.Models.Cell[] cells = new XPTable.Models.Cell[] {
                new XPTable.Models.Cell(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                new XPTable.Models.Cell(screen.soft_name),
                new XPTable.Models.Cell(screen.ip),               
                new XPTable.Models.Cell("Waiting for send"),
                new XPTable.Models.Cell(0), //这里不能直接赋值百分比，初始值为数字类型，后面直接赋值为数字类型
                new XPTable.Models.Cell(""),
                new XPTable.Models.Cell("Send")
                }; 
                rows[i].Cells.AddRange(cells);
            }

            XPTable.Models.TableModel tm = new XPTable.Models.TableModel(rows);
            tm.RowHeight = 21;
            table1.TableModel = tm;

            table1.EndUpdate();

            // Removing the handler before adding it keeps a single subscription, because this
            // method runs again whenever a tree checkbox is toggled.
            table1.CellButtonClicked -= new XPTable.Events.CellButtonEventHandler(table1_CellButtonClicked);
            table1.CellButtonClicked += new XPTable.Events.CellButtonEventHandler(table1_CellButtonClicked);
        }

        void table1_CellButtonClicked(object sender, XPTable.Events.CellButtonEventArgs e)
        {
            // The row's IP text, not its index, links it back to a screen, so if two screens share
            // an IP, the first one in m_ScreenList is sent.
            int rowindex = e.Cell.Row.Index;
            string ip_addr = table1.TableModel.Rows[rowindex].Cells[2].Text.Trim();

            ValneFen.YBProgram.YBScreen screen = null;

            // Only the clicked row is reset; other rows keep their last status.
            ReSetTable(rowindex);

            for (int i = 0; i < m_ScreenList.Count; i++)
            {
                screen = (ValneFen.YBProgram.YBScreen)m_ScreenList[i];
                if (screen.ip == ip_addr)
                {
                    YB_SendProgram(screen);
                    break;
                }
            }
        }

        //单卡发送
        void YB_SendProgram(ValneFen.YBProgram.YBScreen yb_screen)
        {
            // A null screen is ignored. The pack uses the form's m_LedComm, so progress for this
            // screen reaches the handlers wired on Load.
            if (yb_screen != null)
            {
                YBPackSendInfo pckinfo = new YBPackSendInfo();
                pckinfo.IpAddr = yb_screen.ip;
                pckinfo.Tcpport = yb_screen.tcp_port;
                pckinfo.Ftpport = yb_screen.ftp_port;
                pckinfo.Username = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
                pckinfo.Password = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;
                // The source is the per-IP folder under the temp project root, and the destination
                // path is "/".
                pckinfo.SrcPath = g_yb_project_temp_program_path + yb_screen.ip + "\\onbonbx";
                pckinfo.DescPath = "/";
                pckinfo.YBComm = m_LedComm;
                pckinfo.YBThreadType = LedCommThreadType.PlayProgram;

                m_CommGroupSend.AddSendData(pckinfo);
            }
        }

        //重置发送界面状态
        void ReSetTable()
        {
            // Resets every row to a new timestamp, a waiting status, progress 0 and an empty
            // result; the screen name and IP cells are kept.
            table1.BeginUpdate();
            int count = table1.TableModel.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                table1.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                table1.TableModel.Rows[i].Cells[3].Text = "Waiting for send";
                table1.TableModel.Rows[i].Cells[4].Data = 0;
                table1.TableModel.Rows[i].Cells[5].Text = "";
            }
            table1.EndUpdate(); 
        }

        /// <summary>
        /// Applies the same reset to one row; an index outside the row range matches nothing and
        /// leaves the table unchanged.
        /// </summary>
        private void ReSetTable(int index)
        {
            table1.BeginUpdate(); 
            int count = table1.TableModel.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                if (i == index)
                {
                    table1.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); 
                    table1.TableModel.Rows[i].Cells[3].Text = "Waiting for send";
                    table1.TableModel.Rows[i].Cells[4].Data = 0;
                    table1.TableModel.Rows[i].Cells[5].Text = "";
                    break;
                }
            }
            table1.EndUpdate(); 
        }

        /*********************************************************************************************/
        /// <summary>
        ///  从项目XML文件初始化群组屏幕树形结构
        /// </summary>
        /// <param name="yb_xml_file"></param>
        private void YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML(string yb_xml_file)
        {
            // Any exception while reading the XML or filling the tree is caught and dropped, so
            // the form still opens, possibly with an empty tree and table.
            try
            {
                ValneFen.YBProgram.YBProgramXmlTools xmltools = new ValneFen.YBProgram.YBProgramXmlTools();
                TreeNode[] tree_nodes = xmltools.YB_Get_Group_Screen_By_GroupInfo_Soft_XML(yb_xml_file, true);
                if (tree_nodes != null)
                {
                    for (int i = 0; i < tree_nodes.Length; i++)
                    {
                        treeView_GroupScreen.Nodes.Add(tree_nodes[i]);
                    }
                }

                // When the tree has nodes, the first root is selected and the whole tree is
                // expanded so every screen checkbox is visible.
                if (treeView_GroupScreen.Nodes.Count > 0)
                {
                    treeView_GroupScreen.SelectedNode = treeView_GroupScreen.Nodes[0];
                    treeView_GroupScreen.ExpandAll();

                } 

                // The screen list is rebuilt only after the nodes are in the tree, because it is
                // read from them.
                InitScreenList();
            }
            catch (Exception)
            {
                
            }
        }

        //初始化列表
        void InitScreenList()
        {
            // The list is cleared first, so it mirrors the current checkboxes instead of growing
            // on each call.
            m_ScreenList.Clear();

            int root_count = treeView_GroupScreen.Nodes.Count; //第一级节点
            int child_Count = 0; //第二级节点

            TreeNode[] root_node = new TreeNode[root_count];
            TreeNode[] child_node = new TreeNode[0];

            ValneFen.YBProgram.YBScreen yb_screen = null;

            // Only level-one nodes are read as screens, and deeper nodes are not visited. Index 2
            // is the image keyed "checked.bmp", so only checked screens are kept.
            for (int i = 0; i < root_count; i++)
            {
                root_node[i] = treeView_GroupScreen.Nodes[i];
                child_Count = root_node[i].Nodes.Count;
                child_node = new TreeNode[child_Count];

                for (int j = 0; j < child_Count; j++)
                {
                    child_node[j] = root_node[i].Nodes[j];

                    // The cast runs for every child, checked or not, so a Tag of another type
                    // throws here.
                    yb_screen = (ValneFen.YBProgram.YBScreen)child_node[j].Tag;

                    if (child_node[j].StateImageIndex == 2)
                    {
                        m_ScreenList.Add(yb_screen);
                    }
                }
            }
        }


        /*********************************************************************************************/
        /// <summary>
        ///  修改指定节点的图标状态
        /// </summary>
        /// <param name="yb_node"></param>
        /// <param name="yb_state_image_key"></param>
        private void YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(TreeNode yb_node, int yb_state_image_key)
        {
            // Sets the node's state image, then recurses into children whose Level is below 3.
            // Starting at a root (level 0), this changes levels 0, 1 and 2 and leaves level-3
            // nodes as they were.
            yb_node.StateImageIndex = yb_state_image_key;

            foreach (TreeNode yb_node_child in yb_node.Nodes)
            {
                if (yb_node_child.Level < 3)
                {
                    YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(yb_node_child, yb_state_image_key);
                }
            }
        }

        private void treeView_GroupScreen_MouseClick(object sender, MouseEventArgs e)
        {
            // Only hits on a state image do anything; clicks on the label or elsewhere change
            // nothing.
            TreeViewHitTestInfo hittest = treeView_GroupScreen.HitTest(e.Location);

            if (hittest != null)
            {
                //如果是状态图标被击中
                if (hittest.Location == TreeViewHitTestLocations.StateImage)
                {
                    TreeNode tmpNodeAtPoint = treeView_GroupScreen.GetNodeAt(e.X, e.Y);
                    // Indices 2 and 3 are the images keyed "checked.bmp" and "unchecked.bmp", so a
                    // click flips the node and its subtree, and any other index is left alone. For
                    // example, clicking a checked group unchecks all its screens, and the list and
                    // table are then rebuilt without those rows.
                    if (tmpNodeAtPoint.StateImageIndex == 2)
                    {
                        YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(tmpNodeAtPoint, 3);
                        InitScreenList();
                        OnLoadTable();
                    }
                    else if (tmpNodeAtPoint.StateImageIndex == 3)
                    {
                        YB_FmMain_TreeView_ChangeChild_Node_StateImageIndex(tmpNodeAtPoint, 2);
                        InitScreenList();
                        OnLoadTable();
                    }
                }
            }
        }

        /// <summary>
        /// 发送节目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Send_Click(object sender, EventArgs e)
        {
            // The table is not rebuilt here; every checkbox toggle already rebuilt it, so
            // resetting the existing rows matches the current selection.
            ReSetTable(); 
            InitScreenList();

            int root_count = treeView_GroupScreen.Nodes.Count; //第一级节点 
            int child_Count = 0;//第二级节点
             
            TreeNode[] root_node = new TreeNode[root_count]; 
            TreeNode[] child_node = new TreeNode[0];
             
            ValneFen.YBProgram.YBScreen yb_screen = null;

            YBPackSendInfo pckinfo = new YBPackSendInfo(); 

            // Same walk as InitScreenList: each checked level-one screen is packed with its own
            // IP, ports, the default FTP credentials and its per-IP source folder, then handed to
            // the running group sender.
            for (int i = 0; i < root_count; i++)
            {
                root_node[i] = treeView_GroupScreen.Nodes[i];
                child_Count = root_node[i].Nodes.Count; 
                child_node = new TreeNode[child_Count];

                for (int j = 0; j < child_Count; j++)
                {
                    child_node[j] = root_node[i].Nodes[j];

                    yb_screen = (ValneFen.YBProgram.YBScreen)child_node[j].Tag;

                    if (child_node[j].StateImageIndex == 2)
                    { 
                        pckinfo.IpAddr = yb_screen.ip;
                        pckinfo.Tcpport = yb_screen.tcp_port;
                        pckinfo.Ftpport = yb_screen.ftp_port;
                        pckinfo.Username = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
                        pckinfo.Password = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;
                        pckinfo.SrcPath = g_yb_project_temp_program_path + yb_screen.ip + "\\onbonbx";
                        pckinfo.DescPath = "/";
                        pckinfo.YBComm = m_LedComm;
                        pckinfo.YBThreadType = LedCommThreadType.PlayProgram;

                        m_CommGroupSend.AddSendData(pckinfo);
                    }
                }
            }
        }

        void GroupSendProgram()
        {
            // Sends a single pack to the default server IP from the settings, using the temp root
            // without a per-IP folder, through its own comm and group sender instead of the
            // form's. Here the pack is added before Start, the reverse of the order in
            // InitLedPubComm.
            string fileName = Application.StartupPath + "\\temp\\sdproject\\onbonbx"; ;

            YBLedPubComm ledcomm = new YBLedPubComm();
            ledcomm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(tmp_LedComm_YBLedCommShowNoticeMessage);
            ledcomm.YBLedCommUploadProgressChanged += new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(tmp_LedComm_YBLedCommUploadProgressChanged);
            ledcomm.YBLedCommShowExcuteResult += new YBLedPubComm.YBLedCommShowExcuteResultHandler(tmp_LedComm_YBLedCommShowExcuteResult);
            ledcomm.YBLedCommTaskStart += new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
            ledcomm.YBLedCommTaskEnd += new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);
             
            YBPackSendInfo pack_send_info = new YBPackSendInfo();
            pack_send_info.IpAddr = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_svrIp;
            pack_send_info.Tcpport =  GobalData.gdata_YB_FTP_Default_Value_Settings.TCP_port;
            pack_send_info.Ftpport = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_port;
            pack_send_info.Username = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
            pack_send_info.Password = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;
            pack_send_info.SrcPath = fileName;
            pack_send_info.DescPath = "/";
            pack_send_info.YBComm = ledcomm;
            pack_send_info.YBThreadType = LedCommThreadType.PlayProgram;

            YBCommGroupSend grp_send = new YBCommGroupSend();
            grp_send.AddSendData(pack_send_info);
            grp_send.Start();

        }

        /// <summary>
        /// Execution-result callback: makes the same table update and log entry as the task-end
        /// callback.
        /// </summary>
        void tmp_LedComm_YBLedCommShowExcuteResult(string ip, string hexcode, YBResult result, string remark)
        {
            int tmpResult = (int)result; 

            UpdateSendProgramResult(ip, result.ToString()); 
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, tmpResult.ToString(), remark);
             

        }

        void tmp_LedComm_YBLedCommUploadProgressChanged(string ip, int val)
        {
            // The progress value is passed on unchanged; UpdateSendProgramProcess decides how it
            // is shown.
            UpdateSendProgramProcess(ip, val);
        }

        void tmp_LedComm_YBLedCommShowNoticeMessage(string ip, string message)
        {
            // The notice text replaces the row's status as it is.
            UpdateSendProgramStatus(ip, message);
        }

        //更新发送进度条
        void UpdateSendProgramProcess(string ip, int processval)
        {
            // The row lookup compares the trimmed IP text in column 2 with the callback's IP and
            // stops at the first match; an IP with no row changes nothing.
            MethodInvoker method = delegate()
            {
                table1.BeginUpdate();
                string tmp_ip = ""; 
                int count = table1.TableModel.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    tmp_ip = table1.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (tmp_ip == ip)
                    {
                        // A value below 100 shows "sending ..." with the value, exactly 100 shows
                        // "finished", and a value above 100 matches the row but changes nothing.
                        // The cell takes a number, because the row was created with a numeric 0.
                        if (processval < 100)
                        {
                            table1.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            table1.TableModel.Rows[i].Cells[3].Text = "sending ...";
                            table1.TableModel.Rows[i].Cells[4].Data = processval;
                        }
                        else if (processval == 100)
                        {
                            table1.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            table1.TableModel.Rows[i].Cells[3].Text = "finished";
                            table1.TableModel.Rows[i].Cells[4].Data = processval;
                        }

                        break;
                    }
                }

                table1.EndUpdate(); 
            };

            // BeginInvoke posts the update to the form's UI thread and returns at once, so these
            // updaters can be called from any thread; it needs the form's handle to exist.
            this.BeginInvoke(method);
        }

        //更新发送状态
        void UpdateSendProgramStatus(string ip, string status)
        {
            MethodInvoker method = delegate()
            {
                table1.BeginUpdate();
                string tmp_ip = ""; 
                int count = table1.TableModel.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    tmp_ip = table1.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (tmp_ip == ip)
                    {
                        table1.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Only the time and status change; progress and result keep their values.
                        table1.TableModel.Rows[i].Cells[3].Text = status;
                        break;
                    }
                }
                table1.EndUpdate(); 
            };

            this.BeginInvoke(method);
        }

        //更新发送结果
        void UpdateSendProgramResult(string ip, string result)
        {
            MethodInvoker method = delegate()
            {
                table1.BeginUpdate();
                string tmp_ip = ""; 
                int count = table1.TableModel.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    tmp_ip = table1.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (tmp_ip == ip)
                    {
                        table1.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // The result is the enum name, which Send All Faild compares with
                        // YBResult.Success.ToString().
                        table1.TableModel.Rows[i].Cells[5].Text = result;
                        break;
                    }
                }
                table1.EndUpdate(); 
            };

            this.BeginInvoke(method);
        }

        private void Fm_GroupSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the group sender and detaches the comm handlers before the form's controls are
            // disposed.
            DeInitLedPubComm();
            
        }

        /// <summary>
        /// Resends every row whose trimmed Result text is not exactly the success name; rows never
        /// sent have an empty result and are included. For example, results "Success", "" and any
        /// other name resend only the second and third rows.
        /// </summary>
        private void toolStripButton_Send_All_Faild_Click(object sender, EventArgs e)
        {
            string tmp_Result = ""; 
            string tmp_ip = "";

            ValneFen.YBProgram.YBScreen screen = null;


            int count = table1.TableModel.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                tmp_ip = table1.TableModel.Rows[i].Cells[2].Text.Trim();
                tmp_Result = table1.TableModel.Rows[i].Cells[5].Text.Trim();
                if (tmp_Result != YBResult.Success.ToString())
                {
                    // Each matched row is reset on its own, so successful rows keep their status.
                    ReSetTable(i);

                    // The screen is found by IP, and the first match wins; if no screen in
                    // m_ScreenList has that IP, the row is reset but nothing is sent.
                    for (int j = 0; j < m_ScreenList.Count; j++)
                    {
                        screen = (ValneFen.YBProgram.YBScreen)m_ScreenList[j];
                        if (screen.ip == tmp_ip)
                        {
                            YB_SendProgram(screen);
                            break;
                        }
                    }

                }
            }
        }
    }
}
