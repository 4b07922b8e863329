/*
 * Builds the screen parameter dialog: a screen tree on the left, then tabs for basic and network
 * settings, scan mode, and two per-port receiver-card grids.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using YBUIDesignControl_v2;
using DynamicTypeDescriptor;

using YQLedNetServerLib;
using YBLog;

namespace ValneFen
{
    public partial class Fm_ScreenParams: System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout stays suspended while properties are set and resumes at the end. On each port,
        /// all nine sort buttons share one click handler, and the column and row counts share one
        /// change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_ScreenParams));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnl_Status = new System.Windows.Forms.Panel();
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_Import = new System.Windows.Forms.Button();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_Setup_Parameters = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.pnl_ScreenList = new System.Windows.Forms.Panel();
            this.btn_DeleteScreen = new System.Windows.Forms.Button();
            this.imageList_lockico = new System.Windows.Forms.ImageList(this.components);
            this.btn_ModiScreen = new System.Windows.Forms.Button();
            this.btn_AddScreen = new System.Windows.Forms.Button();
            this.treeview_ScreenList = new System.Windows.Forms.TreeView();
            this.lbl_ScreenList = new System.Windows.Forms.Label();
            this.tabcon_ScreenParameters = new System.Windows.Forms.TabControl();
            this.tabpg_BasicParameters = new System.Windows.Forms.TabPage();
            this.pnl_Info = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.gbox_Van_Mode = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.comboBox_VAN_Alias = new System.Windows.Forms.ComboBox();
            this.comboBox_VAN_BarCode = new System.Windows.Forms.ComboBox();
            this.lbl_van_alias = new System.Windows.Forms.Label();
            this.lbl_van_barcode = new System.Windows.Forms.Label();
            this.btn_VAN_Controller_config = new System.Windows.Forms.Button();
            this.btn_VAN_svr_config = new System.Windows.Forms.Button();
            this.grpbox_DDNS = new System.Windows.Forms.GroupBox();
            this.btn_DDNSIPConfig = new System.Windows.Forms.Button();
            this.txtbox_DDNS = new System.Windows.Forms.TextBox();
            this.lbl_DDNSPort = new System.Windows.Forms.Label();
            this.num_DDNSPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_DDNS = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_Performance = new System.Windows.Forms.Label();
            this.lbl_ControllerType_Info = new System.Windows.Forms.Label();
            this.grpbox_NetServer = new System.Windows.Forms.GroupBox();
            this.txtbox_FTPIP = new System.Windows.Forms.TextBox();
            this.lbl_FTPPort = new System.Windows.Forms.Label();
            this.num_FTPPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_FTPIP = new System.Windows.Forms.Label();
            this.txtbox_NetServerID = new System.Windows.Forms.TextBox();
            this.lbl_NetServerID = new System.Windows.Forms.Label();
            this.btn_NetServerIPConfig = new System.Windows.Forms.Button();
            this.btn_NetServerConifg = new System.Windows.Forms.Button();
            this.grpbox_NetStaticIP = new System.Windows.Forms.GroupBox();
            this.txtbox_NetIPAddress = new System.Windows.Forms.TextBox();
            this.btn_NetStaticIPConfig = new System.Windows.Forms.Button();
            this.lbl_NetPort = new System.Windows.Forms.Label();
            this.lbl_NetIPAddress = new System.Windows.Forms.Label();
            this.num_NetPort = new System.Windows.Forms.NumericUpDown();
            this.grpbox_NetConnect = new System.Windows.Forms.GroupBox();
            this.radbtn_DDNS = new System.Windows.Forms.RadioButton();
            this.rdoBtn_van_mode = new System.Windows.Forms.RadioButton();
            this.radbtn_NetServer = new System.Windows.Forms.RadioButton();
            this.radbtn_NetStaticIP = new System.Windows.Forms.RadioButton();
            this.grpbox_BasicParameters = new System.Windows.Forms.GroupBox();
            this.lbl_Over = new System.Windows.Forms.Label();
            this.lbl_Info2 = new System.Windows.Forms.Label();
            this.lbl_Info1 = new System.Windows.Forms.Label();
            this.numUpDown_Screen_H = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_Screen_W = new System.Windows.Forms.NumericUpDown();
            this.cbb_DeviceType = new System.Windows.Forms.ComboBox();
            this.lbl_ControllerType = new System.Windows.Forms.Label();
            this.txtbox_Place = new System.Windows.Forms.TextBox();
            this.lbl_Place = new System.Windows.Forms.Label();
            this.txtbox_Name = new System.Windows.Forms.TextBox();
            this.lbl_Screen_H = new System.Windows.Forms.Label();
            this.lbl_Screen_W = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_Storage = new System.Windows.Forms.Label();
            this.cbb_Storage = new System.Windows.Forms.ComboBox();
            this.tabpg_ScanConfig = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_ManualScan = new System.Windows.Forms.Button();
            this.btn_SmartScan = new System.Windows.Forms.Button();
            this.lstbox_ScanList = new System.Windows.Forms.ListBox();
            this.grpbox_ScanMode = new System.Windows.Forms.GroupBox();
            this.radbtn_ScanQuick = new System.Windows.Forms.RadioButton();
            this.radbtn_ScanOther = new System.Windows.Forms.RadioButton();
            this.radbtn_ScanStatic = new System.Windows.Forms.RadioButton();
            this.radbtn_ScanTwo = new System.Windows.Forms.RadioButton();
            this.radbtn_ScanFour = new System.Windows.Forms.RadioButton();
            this.radbtn_ScanEight = new System.Windows.Forms.RadioButton();
            this.radbtn_ScanSixteen = new System.Windows.Forms.RadioButton();
            this.tabpg_ConnectConfig = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_SendConnection = new System.Windows.Forms.Button();
            this.tabcon_Connection = new System.Windows.Forms.TabControl();
            this.tabpg_Port1 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.chk_Port1_EmptyCard = new System.Windows.Forms.CheckBox();
            this.btn_Port1_SameHeight = new System.Windows.Forms.Button();
            this.numUpDown_Port1_RecHeight = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Port1_SameWidth = new System.Windows.Forms.Button();
            this.numUpDown_Port1_RecWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numUpDown_Port1_Number = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGrid_Port1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_port1_1 = new System.Windows.Forms.Panel();
            this.btn_Port1_Sort_Custom = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_B_L_N = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_T_L_N = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_B_R_N = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_T_R_N = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_T_L_Z = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_T_R__Z = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_B_L_Z = new System.Windows.Forms.Button();
            this.btn_Port1_Sort_B_R_Z = new System.Windows.Forms.Button();
            this.numUpDown_Port1_RowCount = new System.Windows.Forms.NumericUpDown();
            this.lbl_port1_Rowcount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numUpDown_Port1_ColCount = new System.Windows.Forms.NumericUpDown();
            this.tabpg_Port2 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.chk_Port2_EmptyCard = new System.Windows.Forms.CheckBox();
            this.btn_Port2_SameHeight = new System.Windows.Forms.Button();
            this.numUpDown_Port2_RecHeight = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_Port2_SameWidth = new System.Windows.Forms.Button();
            this.numUpDown_Port2_RecWidth = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numUpDown_Port2_Number = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGrid_Port2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_Port2_Sort_Custom = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_B_L_N = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_T_L_N = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_B_R_N = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_T_R_N = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_T_L_Z = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_T_R__Z = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_B_L_Z = new System.Windows.Forms.Button();
            this.btn_Port2_Sort_B_R_Z = new System.Windows.Forms.Button();
            this.numUpDown_Port2_ColCount = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_Port2_RowCount = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_ConnectSetup = new System.Windows.Forms.Button();
            this.toolTip_Hint = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_Status.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.pnl_ScreenList.SuspendLayout();
            this.tabcon_ScreenParameters.SuspendLayout();
            this.tabpg_BasicParameters.SuspendLayout();
            this.pnl_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbox_Van_Mode.SuspendLayout();
            this.grpbox_DDNS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_DDNSPort)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grpbox_NetServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_FTPPort)).BeginInit();
            this.grpbox_NetStaticIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_NetPort)).BeginInit();
            this.grpbox_NetConnect.SuspendLayout();
            this.grpbox_BasicParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Screen_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Screen_W)).BeginInit();
            this.tabpg_ScanConfig.SuspendLayout();
            this.grpbox_ScanMode.SuspendLayout();
            this.tabpg_ConnectConfig.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabcon_Connection.SuspendLayout();
            this.tabpg_Port1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_RecHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_RecWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Port1)).BeginInit();
            this.pnl_port1_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_RowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_ColCount)).BeginInit();
            this.tabpg_Port2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_RecHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_RecWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Port2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_ColCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_RowCount)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Status
            // 
            this.pnl_Status.Controls.Add(this.btn_Export);
            this.pnl_Status.Controls.Add(this.btn_Import);
            this.pnl_Status.Controls.Add(this.statusStrip2);
            this.pnl_Status.Controls.Add(this.btn_Setup_Parameters);
            this.pnl_Status.Controls.Add(this.btn_Close);
            this.pnl_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Status.Location = new System.Drawing.Point(0, 382);
            this.pnl_Status.Name = "pnl_Status";
            this.pnl_Status.Size = new System.Drawing.Size(639, 65);
            this.pnl_Status.TabIndex = 0;
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(266, 12);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(97, 23);
            this.btn_Export.TabIndex = 4;
            this.btn_Export.Text = "Export";
            this.toolTip_Hint.SetToolTip(this.btn_Export, "Export screen parameter function, the only export screen parameters, commonly use" +
                    "d software configuration information.");
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Visible = false;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new System.Drawing.Point(150, 12);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(97, 23);
            this.btn_Import.TabIndex = 3;
            this.btn_Import.Text = "Import";
            this.toolTip_Hint.SetToolTip(this.btn_Import, "Import screen parameter function, the only import screen parameters, commonly us" +
                    "ed software configuration information.");
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Visible = false;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Status});
            this.statusStrip2.Location = new System.Drawing.Point(0, 43);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(639, 22);
            this.statusStrip2.TabIndex = 2;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel_Status
            // 
            this.toolStripStatusLabel_Status.AutoSize = false;
            this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
            this.toolStripStatusLabel_Status.Size = new System.Drawing.Size(600, 17);
            this.toolStripStatusLabel_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Setup_Parameters
            // 
            this.btn_Setup_Parameters.Location = new System.Drawing.Point(382, 12);
            this.btn_Setup_Parameters.Name = "btn_Setup_Parameters";
            this.btn_Setup_Parameters.Size = new System.Drawing.Size(97, 23);
            this.btn_Setup_Parameters.TabIndex = 1;
            this.btn_Setup_Parameters.Text = "Set parameters";
            this.btn_Setup_Parameters.UseVisualStyleBackColor = true;
            this.btn_Setup_Parameters.Click += new System.EventHandler(this.btn_Setup_Parameters_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(498, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(97, 23);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // pnl_ScreenList
            // 
            this.pnl_ScreenList.Controls.Add(this.btn_DeleteScreen);
            this.pnl_ScreenList.Controls.Add(this.btn_ModiScreen);
            this.pnl_ScreenList.Controls.Add(this.btn_AddScreen);
            this.pnl_ScreenList.Controls.Add(this.treeview_ScreenList);
            this.pnl_ScreenList.Controls.Add(this.lbl_ScreenList);
            this.pnl_ScreenList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_ScreenList.Location = new System.Drawing.Point(0, 0);
            this.pnl_ScreenList.Name = "pnl_ScreenList";
            this.pnl_ScreenList.Size = new System.Drawing.Size(143, 382);
            this.pnl_ScreenList.TabIndex = 1;
            // 
            // btn_DeleteScreen
            // 
            this.btn_DeleteScreen.BackColor = System.Drawing.Color.Transparent;
            this.btn_DeleteScreen.ImageIndex = 2;
            this.btn_DeleteScreen.ImageList = this.imageList_lockico;
            this.btn_DeleteScreen.Location = new System.Drawing.Point(116, 354);
            this.btn_DeleteScreen.Name = "btn_DeleteScreen";
            this.btn_DeleteScreen.Size = new System.Drawing.Size(25, 25);
            this.btn_DeleteScreen.TabIndex = 5;
            this.btn_DeleteScreen.UseVisualStyleBackColor = false;
            this.btn_DeleteScreen.Click += new System.EventHandler(this.btn_DeleteScreen_Click);
            // 
            // imageList_lockico
            // 
            this.imageList_lockico.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_lockico.ImageStream")));
            // The .resx carries no ImageStream (Mono cannot write one): blank icons stand in.
            for (int i = 0; i < 14; i++) this.imageList_lockico.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList_lockico.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList_lockico.Images.SetKeyName(0, "Group.bmp");
            this.imageList_lockico.Images.SetKeyName(1, "Screen.bmp");
            this.imageList_lockico.Images.SetKeyName(2, "Delete.bmp");
            this.imageList_lockico.Images.SetKeyName(3, "1.bmp");
            this.imageList_lockico.Images.SetKeyName(4, "2.bmp");
            this.imageList_lockico.Images.SetKeyName(5, "3.bmp");
            this.imageList_lockico.Images.SetKeyName(6, "4.bmp");
            this.imageList_lockico.Images.SetKeyName(7, "5.bmp");
            this.imageList_lockico.Images.SetKeyName(8, "6.bmp");
            this.imageList_lockico.Images.SetKeyName(9, "7.bmp");
            this.imageList_lockico.Images.SetKeyName(10, "8.bmp");
            this.imageList_lockico.Images.SetKeyName(11, "9.bmp");
            this.imageList_lockico.Images.SetKeyName(12, "Same_Width.bmp");
            this.imageList_lockico.Images.SetKeyName(13, "Same_Height.bmp");
            // 
            // btn_ModiScreen
            // 
            this.btn_ModiScreen.BackColor = System.Drawing.Color.Transparent;
            this.btn_ModiScreen.ImageIndex = 1;
            this.btn_ModiScreen.ImageList = this.imageList_lockico;
            this.btn_ModiScreen.Location = new System.Drawing.Point(90, 354);
            this.btn_ModiScreen.Name = "btn_ModiScreen";
            this.btn_ModiScreen.Size = new System.Drawing.Size(25, 25);
            this.btn_ModiScreen.TabIndex = 4;
            this.btn_ModiScreen.UseVisualStyleBackColor = false;
            this.btn_ModiScreen.Click += new System.EventHandler(this.btn_ModiScreen_Click);
            // 
            // btn_AddScreen
            // 
            this.btn_AddScreen.BackColor = System.Drawing.Color.Transparent;
            this.btn_AddScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AddScreen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddScreen.ImageIndex = 0;
            this.btn_AddScreen.ImageList = this.imageList_lockico;
            this.btn_AddScreen.Location = new System.Drawing.Point(64, 354);
            this.btn_AddScreen.Name = "btn_AddScreen";
            this.btn_AddScreen.Size = new System.Drawing.Size(25, 25);
            this.btn_AddScreen.TabIndex = 3;
            this.btn_AddScreen.UseVisualStyleBackColor = false;
            this.btn_AddScreen.Click += new System.EventHandler(this.btn_AddScreen_Click);
            // 
            // treeview_ScreenList
            // 
            this.treeview_ScreenList.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeview_ScreenList.HideSelection = false;
            this.treeview_ScreenList.ImageIndex = 0;
            this.treeview_ScreenList.ImageList = this.imageList_lockico;
            this.treeview_ScreenList.Location = new System.Drawing.Point(0, 21);
            this.treeview_ScreenList.Name = "treeview_ScreenList";
            this.treeview_ScreenList.SelectedImageIndex = 0;
            this.treeview_ScreenList.Size = new System.Drawing.Size(143, 331);
            this.treeview_ScreenList.StateImageList = this.imageList_lockico;
            this.treeview_ScreenList.TabIndex = 2;
            this.treeview_ScreenList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeview_ScreenList_AfterSelect);
            // 
            // lbl_ScreenList
            // 
            this.lbl_ScreenList.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_ScreenList.Location = new System.Drawing.Point(0, 0);
            this.lbl_ScreenList.Name = "lbl_ScreenList";
            this.lbl_ScreenList.Size = new System.Drawing.Size(143, 21);
            this.lbl_ScreenList.TabIndex = 1;
            this.lbl_ScreenList.Text = "Screen List";
            this.lbl_ScreenList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabcon_ScreenParameters
            // 
            this.tabcon_ScreenParameters.Controls.Add(this.tabpg_BasicParameters);
            this.tabcon_ScreenParameters.Controls.Add(this.tabpg_ScanConfig);
            this.tabcon_ScreenParameters.Controls.Add(this.tabpg_ConnectConfig);
            this.tabcon_ScreenParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcon_ScreenParameters.Location = new System.Drawing.Point(143, 0);
            this.tabcon_ScreenParameters.Name = "tabcon_ScreenParameters";
            this.tabcon_ScreenParameters.SelectedIndex = 0;
            this.tabcon_ScreenParameters.Size = new System.Drawing.Size(496, 382);
            this.tabcon_ScreenParameters.TabIndex = 2;
            // 
            // tabpg_BasicParameters
            // 
            this.tabpg_BasicParameters.Controls.Add(this.pnl_Info);
            this.tabpg_BasicParameters.Controls.Add(this.gbox_Van_Mode);
            this.tabpg_BasicParameters.Controls.Add(this.grpbox_DDNS);
            this.tabpg_BasicParameters.Controls.Add(this.groupBox1);
            this.tabpg_BasicParameters.Controls.Add(this.grpbox_NetServer);
            this.tabpg_BasicParameters.Controls.Add(this.grpbox_NetStaticIP);
            this.tabpg_BasicParameters.Controls.Add(this.grpbox_NetConnect);
            this.tabpg_BasicParameters.Controls.Add(this.grpbox_BasicParameters);
            this.tabpg_BasicParameters.Location = new System.Drawing.Point(4, 22);
            this.tabpg_BasicParameters.Name = "tabpg_BasicParameters";
            this.tabpg_BasicParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_BasicParameters.Size = new System.Drawing.Size(488, 356);
            this.tabpg_BasicParameters.TabIndex = 0;
            this.tabpg_BasicParameters.Text = "Screen Parameters";
            this.tabpg_BasicParameters.UseVisualStyleBackColor = true;
            // 
            // pnl_Info
            // 
            this.pnl_Info.Controls.Add(this.pictureBox1);
            this.pnl_Info.Controls.Add(this.lbl_Info);
            this.pnl_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Info.Location = new System.Drawing.Point(3, 524);
            this.pnl_Info.Name = "pnl_Info";
            this.pnl_Info.Size = new System.Drawing.Size(482, 50);
            this.pnl_Info.TabIndex = 25;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_Info
            // 
            this.lbl_Info.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Info.Location = new System.Drawing.Point(39, 0);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(443, 50);
            this.lbl_Info.TabIndex = 18;
            this.lbl_Info.Text = "1\r\n2\r\n3\r\n4";
            this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbox_Van_Mode
            // 
            this.gbox_Van_Mode.Controls.Add(this.button3);
            this.gbox_Van_Mode.Controls.Add(this.comboBox_VAN_Alias);
            this.gbox_Van_Mode.Controls.Add(this.comboBox_VAN_BarCode);
            this.gbox_Van_Mode.Controls.Add(this.lbl_van_alias);
            this.gbox_Van_Mode.Controls.Add(this.lbl_van_barcode);
            this.gbox_Van_Mode.Controls.Add(this.btn_VAN_Controller_config);
            this.gbox_Van_Mode.Controls.Add(this.btn_VAN_svr_config);
            this.gbox_Van_Mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbox_Van_Mode.Location = new System.Drawing.Point(3, 438);
            this.gbox_Van_Mode.Name = "gbox_Van_Mode";
            this.gbox_Van_Mode.Size = new System.Drawing.Size(482, 86);
            this.gbox_Van_Mode.TabIndex = 24;
            this.gbox_Van_Mode.TabStop = false;
            this.gbox_Van_Mode.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(363, 29);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 23);
            this.button3.TabIndex = 17;
            this.button3.Text = "Search";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // comboBox_VAN_Alias
            // 
            this.comboBox_VAN_Alias.FormattingEnabled = true;
            this.comboBox_VAN_Alias.Location = new System.Drawing.Point(193, 31);
            this.comboBox_VAN_Alias.Name = "comboBox_VAN_Alias";
            this.comboBox_VAN_Alias.Size = new System.Drawing.Size(150, 20);
            this.comboBox_VAN_Alias.TabIndex = 16;
            // 
            // comboBox_VAN_BarCode
            // 
            this.comboBox_VAN_BarCode.FormattingEnabled = true;
            this.comboBox_VAN_BarCode.Location = new System.Drawing.Point(23, 31);
            this.comboBox_VAN_BarCode.Name = "comboBox_VAN_BarCode";
            this.comboBox_VAN_BarCode.Size = new System.Drawing.Size(150, 20);
            this.comboBox_VAN_BarCode.TabIndex = 15;
            // 
            // lbl_van_alias
            // 
            this.lbl_van_alias.AutoSize = true;
            this.lbl_van_alias.Location = new System.Drawing.Point(190, 15);
            this.lbl_van_alias.Name = "lbl_van_alias";
            this.lbl_van_alias.Size = new System.Drawing.Size(35, 12);
            this.lbl_van_alias.TabIndex = 13;
            this.lbl_van_alias.Text = "Alias";
            // 
            // lbl_van_barcode
            // 
            this.lbl_van_barcode.AutoSize = true;
            this.lbl_van_barcode.Location = new System.Drawing.Point(20, 15);
            this.lbl_van_barcode.Name = "lbl_van_barcode";
            this.lbl_van_barcode.Size = new System.Drawing.Size(47, 12);
            this.lbl_van_barcode.TabIndex = 11;
            this.lbl_van_barcode.Text = "Barcode";
            // 
            // btn_VAN_Controller_config
            // 
            this.btn_VAN_Controller_config.Location = new System.Drawing.Point(321, 60);
            this.btn_VAN_Controller_config.Name = "btn_VAN_Controller_config";
            this.btn_VAN_Controller_config.Size = new System.Drawing.Size(133, 23);
            this.btn_VAN_Controller_config.TabIndex = 5;
            this.btn_VAN_Controller_config.Text = "IP configuration";
            this.btn_VAN_Controller_config.UseVisualStyleBackColor = true;
            this.btn_VAN_Controller_config.Click += new System.EventHandler(this.btn_VAN_Controller_config_Click);
            // 
            // btn_VAN_svr_config
            // 
            this.btn_VAN_svr_config.Location = new System.Drawing.Point(172, 60);
            this.btn_VAN_svr_config.Name = "btn_VAN_svr_config";
            this.btn_VAN_svr_config.Size = new System.Drawing.Size(133, 23);
            this.btn_VAN_svr_config.TabIndex = 9;
            this.btn_VAN_svr_config.Text = "Server configuration";
            this.btn_VAN_svr_config.UseVisualStyleBackColor = true;
            this.btn_VAN_svr_config.Click += new System.EventHandler(this.btn_VAN_svr_config_Click);
            // 
            // grpbox_DDNS
            // 
            this.grpbox_DDNS.Controls.Add(this.btn_DDNSIPConfig);
            this.grpbox_DDNS.Controls.Add(this.txtbox_DDNS);
            this.grpbox_DDNS.Controls.Add(this.lbl_DDNSPort);
            this.grpbox_DDNS.Controls.Add(this.num_DDNSPort);
            this.grpbox_DDNS.Controls.Add(this.lbl_DDNS);
            this.grpbox_DDNS.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_DDNS.Location = new System.Drawing.Point(3, 352);
            this.grpbox_DDNS.Name = "grpbox_DDNS";
            this.grpbox_DDNS.Size = new System.Drawing.Size(482, 86);
            this.grpbox_DDNS.TabIndex = 22;
            this.grpbox_DDNS.TabStop = false;
            // 
            // btn_DDNSIPConfig
            // 
            this.btn_DDNSIPConfig.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_DDNSIPConfig.Location = new System.Drawing.Point(321, 60);
            this.btn_DDNSIPConfig.Name = "btn_DDNSIPConfig";
            this.btn_DDNSIPConfig.Size = new System.Drawing.Size(133, 23);
            this.btn_DDNSIPConfig.TabIndex = 15;
            this.btn_DDNSIPConfig.Text = "IP configuration";
            this.btn_DDNSIPConfig.UseVisualStyleBackColor = true;
            this.btn_DDNSIPConfig.Click += new System.EventHandler(this.btn_DDNSIPConfig_Click);
            // 
            // txtbox_DDNS
            // 
            this.txtbox_DDNS.Location = new System.Drawing.Point(23, 31);
            this.txtbox_DDNS.MaxLength = 255;
            this.txtbox_DDNS.Name = "txtbox_DDNS";
            this.txtbox_DDNS.Size = new System.Drawing.Size(254, 21);
            this.txtbox_DDNS.TabIndex = 10;
            this.txtbox_DDNS.Leave += new System.EventHandler(this.txtbox_DDNS_Leave);
            // 
            // lbl_DDNSPort
            // 
            this.lbl_DDNSPort.AutoSize = true;
            this.lbl_DDNSPort.Location = new System.Drawing.Point(319, 15);
            this.lbl_DDNSPort.Name = "lbl_DDNSPort";
            this.lbl_DDNSPort.Size = new System.Drawing.Size(29, 12);
            this.lbl_DDNSPort.TabIndex = 9;
            this.lbl_DDNSPort.Text = "Port";
            // 
            // num_DDNSPort
            // 
            this.num_DDNSPort.Location = new System.Drawing.Point(321, 31);
            this.num_DDNSPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_DDNSPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_DDNSPort.Name = "num_DDNSPort";
            this.num_DDNSPort.Size = new System.Drawing.Size(105, 21);
            this.num_DDNSPort.TabIndex = 8;
            this.num_DDNSPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.num_DDNSPort.ValueChanged += new System.EventHandler(this.num_DDNSPort_ValueChanged);
            // 
            // lbl_DDNS
            // 
            this.lbl_DDNS.AutoSize = true;
            this.lbl_DDNS.Location = new System.Drawing.Point(20, 15);
            this.lbl_DDNS.Name = "lbl_DDNS";
            this.lbl_DDNS.Size = new System.Drawing.Size(71, 12);
            this.lbl_DDNS.TabIndex = 2;
            this.lbl_DDNS.Text = "Dynamic DNS";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_Performance);
            this.groupBox1.Controls.Add(this.lbl_ControllerType_Info);
            this.groupBox1.Location = new System.Drawing.Point(483, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 382);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Main Performance";
            // 
            // lbl_Performance
            // 
            this.lbl_Performance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Performance.Location = new System.Drawing.Point(3, 47);
            this.lbl_Performance.Name = "lbl_Performance";
            this.lbl_Performance.Size = new System.Drawing.Size(130, 332);
            this.lbl_Performance.TabIndex = 1;
            this.lbl_Performance.Text = "指标";
            // 
            // lbl_ControllerType_Info
            // 
            this.lbl_ControllerType_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_ControllerType_Info.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ControllerType_Info.Location = new System.Drawing.Point(3, 17);
            this.lbl_ControllerType_Info.Name = "lbl_ControllerType_Info";
            this.lbl_ControllerType_Info.Size = new System.Drawing.Size(130, 30);
            this.lbl_ControllerType_Info.TabIndex = 0;
            this.lbl_ControllerType_Info.Text = "控制器型号";
            this.lbl_ControllerType_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpbox_NetServer
            // 
            this.grpbox_NetServer.Controls.Add(this.txtbox_FTPIP);
            this.grpbox_NetServer.Controls.Add(this.lbl_FTPPort);
            this.grpbox_NetServer.Controls.Add(this.num_FTPPort);
            this.grpbox_NetServer.Controls.Add(this.lbl_FTPIP);
            this.grpbox_NetServer.Controls.Add(this.txtbox_NetServerID);
            this.grpbox_NetServer.Controls.Add(this.lbl_NetServerID);
            this.grpbox_NetServer.Controls.Add(this.btn_NetServerIPConfig);
            this.grpbox_NetServer.Controls.Add(this.btn_NetServerConifg);
            this.grpbox_NetServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_NetServer.Location = new System.Drawing.Point(3, 266);
            this.grpbox_NetServer.Name = "grpbox_NetServer";
            this.grpbox_NetServer.Size = new System.Drawing.Size(482, 86);
            this.grpbox_NetServer.TabIndex = 10;
            this.grpbox_NetServer.TabStop = false;
            this.grpbox_NetServer.Visible = false;
            // 
            // txtbox_FTPIP
            // 
            this.txtbox_FTPIP.Location = new System.Drawing.Point(172, 31);
            this.txtbox_FTPIP.MaxLength = 15;
            this.txtbox_FTPIP.Name = "txtbox_FTPIP";
            this.txtbox_FTPIP.Size = new System.Drawing.Size(105, 21);
            this.txtbox_FTPIP.TabIndex = 14;
            this.txtbox_FTPIP.Text = "192.168.2.100";
            this.txtbox_FTPIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_NetIPAddress_KeyPress);
            this.txtbox_FTPIP.Leave += new System.EventHandler(this.txtbox_FTPIP_Leave);
            // 
            // lbl_FTPPort
            // 
            this.lbl_FTPPort.AutoSize = true;
            this.lbl_FTPPort.Location = new System.Drawing.Point(319, 15);
            this.lbl_FTPPort.Name = "lbl_FTPPort";
            this.lbl_FTPPort.Size = new System.Drawing.Size(95, 12);
            this.lbl_FTPPort.TabIndex = 13;
            this.lbl_FTPPort.Text = "FTP server port";
            // 
            // num_FTPPort
            // 
            this.num_FTPPort.Location = new System.Drawing.Point(321, 31);
            this.num_FTPPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_FTPPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_FTPPort.Name = "num_FTPPort";
            this.num_FTPPort.Size = new System.Drawing.Size(105, 21);
            this.num_FTPPort.TabIndex = 12;
            this.num_FTPPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.num_FTPPort.ValueChanged += new System.EventHandler(this.num_FTPPort_ValueChanged);
            // 
            // lbl_FTPIP
            // 
            this.lbl_FTPIP.AutoSize = true;
            this.lbl_FTPIP.Location = new System.Drawing.Point(170, 15);
            this.lbl_FTPIP.Name = "lbl_FTPIP";
            this.lbl_FTPIP.Size = new System.Drawing.Size(131, 12);
            this.lbl_FTPIP.TabIndex = 11;
            this.lbl_FTPIP.Text = "FTP server IP address";
            // 
            // txtbox_NetServerID
            // 
            this.txtbox_NetServerID.Location = new System.Drawing.Point(23, 31);
            this.txtbox_NetServerID.MaxLength = 12;
            this.txtbox_NetServerID.Name = "txtbox_NetServerID";
            this.txtbox_NetServerID.Size = new System.Drawing.Size(105, 21);
            this.txtbox_NetServerID.TabIndex = 8;
            this.toolTip_Hint.SetToolTip(this.txtbox_NetServerID, "Network ID can use letters, numbers, Underscore, Hyphen");
            this.txtbox_NetServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_NetServerID_KeyPress);
            this.txtbox_NetServerID.Leave += new System.EventHandler(this.txtbox_NetServerID_Leave);
            // 
            // lbl_NetServerID
            // 
            this.lbl_NetServerID.AutoSize = true;
            this.lbl_NetServerID.Location = new System.Drawing.Point(20, 15);
            this.lbl_NetServerID.Name = "lbl_NetServerID";
            this.lbl_NetServerID.Size = new System.Drawing.Size(125, 12);
            this.lbl_NetServerID.TabIndex = 6;
            this.lbl_NetServerID.Text = "Network ID(12 bytes)";
            // 
            // btn_NetServerIPConfig
            // 
            this.btn_NetServerIPConfig.Location = new System.Drawing.Point(321, 60);
            this.btn_NetServerIPConfig.Name = "btn_NetServerIPConfig";
            this.btn_NetServerIPConfig.Size = new System.Drawing.Size(133, 23);
            this.btn_NetServerIPConfig.TabIndex = 5;
            this.btn_NetServerIPConfig.Text = "IP configuration";
            this.btn_NetServerIPConfig.UseVisualStyleBackColor = true;
            this.btn_NetServerIPConfig.Click += new System.EventHandler(this.btn_NetServerIPConfig_Click);
            // 
            // btn_NetServerConifg
            // 
            this.btn_NetServerConifg.Location = new System.Drawing.Point(172, 60);
            this.btn_NetServerConifg.Name = "btn_NetServerConifg";
            this.btn_NetServerConifg.Size = new System.Drawing.Size(133, 23);
            this.btn_NetServerConifg.TabIndex = 9;
            this.btn_NetServerConifg.Text = "Server configuration";
            this.btn_NetServerConifg.UseVisualStyleBackColor = true;
            this.btn_NetServerConifg.Click += new System.EventHandler(this.btn_NetServerConifg_Click);
            // 
            // grpbox_NetStaticIP
            // 
            this.grpbox_NetStaticIP.Controls.Add(this.txtbox_NetIPAddress);
            this.grpbox_NetStaticIP.Controls.Add(this.btn_NetStaticIPConfig);
            this.grpbox_NetStaticIP.Controls.Add(this.lbl_NetPort);
            this.grpbox_NetStaticIP.Controls.Add(this.lbl_NetIPAddress);
            this.grpbox_NetStaticIP.Controls.Add(this.num_NetPort);
            this.grpbox_NetStaticIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_NetStaticIP.Location = new System.Drawing.Point(3, 205);
            this.grpbox_NetStaticIP.Name = "grpbox_NetStaticIP";
            this.grpbox_NetStaticIP.Size = new System.Drawing.Size(482, 61);
            this.grpbox_NetStaticIP.TabIndex = 9;
            this.grpbox_NetStaticIP.TabStop = false;
            this.grpbox_NetStaticIP.Visible = false;
            // 
            // txtbox_NetIPAddress
            // 
            this.txtbox_NetIPAddress.Location = new System.Drawing.Point(23, 31);
            this.txtbox_NetIPAddress.MaxLength = 15;
            this.txtbox_NetIPAddress.Name = "txtbox_NetIPAddress";
            this.txtbox_NetIPAddress.Size = new System.Drawing.Size(105, 21);
            this.txtbox_NetIPAddress.TabIndex = 9;
            this.txtbox_NetIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_NetIPAddress_KeyPress);
            this.txtbox_NetIPAddress.Leave += new System.EventHandler(this.txtbox_NetIPAddress_Leave);
            // 
            // btn_NetStaticIPConfig
            // 
            this.btn_NetStaticIPConfig.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_NetStaticIPConfig.Location = new System.Drawing.Point(321, 30);
            this.btn_NetStaticIPConfig.Name = "btn_NetStaticIPConfig";
            this.btn_NetStaticIPConfig.Size = new System.Drawing.Size(133, 23);
            this.btn_NetStaticIPConfig.TabIndex = 5;
            this.btn_NetStaticIPConfig.Text = "IP configuration";
            this.btn_NetStaticIPConfig.UseVisualStyleBackColor = true;
            this.btn_NetStaticIPConfig.Click += new System.EventHandler(this.btn_NetStaticIPConfig_Click);
            // 
            // lbl_NetPort
            // 
            this.lbl_NetPort.AutoSize = true;
            this.lbl_NetPort.Location = new System.Drawing.Point(170, 15);
            this.lbl_NetPort.Name = "lbl_NetPort";
            this.lbl_NetPort.Size = new System.Drawing.Size(29, 12);
            this.lbl_NetPort.TabIndex = 3;
            this.lbl_NetPort.Text = "Port";
            // 
            // lbl_NetIPAddress
            // 
            this.lbl_NetIPAddress.AutoSize = true;
            this.lbl_NetIPAddress.Location = new System.Drawing.Point(20, 15);
            this.lbl_NetIPAddress.Name = "lbl_NetIPAddress";
            this.lbl_NetIPAddress.Size = new System.Drawing.Size(107, 12);
            this.lbl_NetIPAddress.TabIndex = 2;
            this.lbl_NetIPAddress.Text = "Device IP Address";
            // 
            // num_NetPort
            // 
            this.num_NetPort.Location = new System.Drawing.Point(172, 31);
            this.num_NetPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_NetPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_NetPort.Name = "num_NetPort";
            this.num_NetPort.Size = new System.Drawing.Size(105, 21);
            this.num_NetPort.TabIndex = 1;
            this.num_NetPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_NetPort.ValueChanged += new System.EventHandler(this.num_NetPort_ValueChanged);
            // 
            // grpbox_NetConnect
            // 
            this.grpbox_NetConnect.Controls.Add(this.radbtn_DDNS);
            this.grpbox_NetConnect.Controls.Add(this.rdoBtn_van_mode);
            this.grpbox_NetConnect.Controls.Add(this.radbtn_NetServer);
            this.grpbox_NetConnect.Controls.Add(this.radbtn_NetStaticIP);
            this.grpbox_NetConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_NetConnect.Location = new System.Drawing.Point(3, 161);
            this.grpbox_NetConnect.Name = "grpbox_NetConnect";
            this.grpbox_NetConnect.Size = new System.Drawing.Size(482, 44);
            this.grpbox_NetConnect.TabIndex = 8;
            this.grpbox_NetConnect.TabStop = false;
            this.grpbox_NetConnect.Text = "Net Connect Mode";
            // 
            // radbtn_DDNS
            // 
            this.radbtn_DDNS.AutoSize = true;
            this.radbtn_DDNS.Location = new System.Drawing.Point(139, 22);
            this.radbtn_DDNS.Name = "radbtn_DDNS";
            this.radbtn_DDNS.Size = new System.Drawing.Size(119, 16);
            this.radbtn_DDNS.TabIndex = 3;
            this.radbtn_DDNS.Text = "Dynamic DNS mode";
            this.radbtn_DDNS.UseVisualStyleBackColor = true;
            this.radbtn_DDNS.CheckedChanged += new System.EventHandler(this.radbtn_DDNS_CheckedChanged);
            // 
            // rdoBtn_van_mode
            // 
            this.rdoBtn_van_mode.AutoSize = true;
            this.rdoBtn_van_mode.Location = new System.Drawing.Point(381, 22);
            this.rdoBtn_van_mode.Name = "rdoBtn_van_mode";
            this.rdoBtn_van_mode.Size = new System.Drawing.Size(71, 16);
            this.rdoBtn_van_mode.TabIndex = 2;
            this.rdoBtn_van_mode.Text = "VAN mode";
            this.rdoBtn_van_mode.UseVisualStyleBackColor = true;
            this.rdoBtn_van_mode.Visible = false;
            this.rdoBtn_van_mode.CheckedChanged += new System.EventHandler(this.rdoBtn_van_mode_CheckedChanged);
            // 
            // radbtn_NetServer
            // 
            this.radbtn_NetServer.AutoSize = true;
            this.radbtn_NetServer.Location = new System.Drawing.Point(274, 22);
            this.radbtn_NetServer.Name = "radbtn_NetServer";
            this.radbtn_NetServer.Size = new System.Drawing.Size(89, 16);
            this.radbtn_NetServer.TabIndex = 2;
            this.radbtn_NetServer.Text = "Server mode";
            this.radbtn_NetServer.UseVisualStyleBackColor = true;
            this.radbtn_NetServer.CheckedChanged += new System.EventHandler(this.radbtn_NetServer_CheckedChanged);
            // 
            // radbtn_NetStaticIP
            // 
            this.radbtn_NetStaticIP.AutoSize = true;
            this.radbtn_NetStaticIP.Checked = true;
            this.radbtn_NetStaticIP.Location = new System.Drawing.Point(22, 22);
            this.radbtn_NetStaticIP.Name = "radbtn_NetStaticIP";
            this.radbtn_NetStaticIP.Size = new System.Drawing.Size(101, 16);
            this.radbtn_NetStaticIP.TabIndex = 1;
            this.radbtn_NetStaticIP.TabStop = true;
            this.radbtn_NetStaticIP.Text = "Fixed IP mode";
            this.radbtn_NetStaticIP.UseVisualStyleBackColor = true;
            this.radbtn_NetStaticIP.CheckedChanged += new System.EventHandler(this.radbtn_NetStaticIP_CheckedChanged);
            // 
            // grpbox_BasicParameters
            // 
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Over);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Info2);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Info1);
            this.grpbox_BasicParameters.Controls.Add(this.numUpDown_Screen_H);
            this.grpbox_BasicParameters.Controls.Add(this.numUpDown_Screen_W);
            this.grpbox_BasicParameters.Controls.Add(this.cbb_DeviceType);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_ControllerType);
            this.grpbox_BasicParameters.Controls.Add(this.txtbox_Place);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Place);
            this.grpbox_BasicParameters.Controls.Add(this.txtbox_Name);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Screen_H);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Screen_W);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Name);
            this.grpbox_BasicParameters.Controls.Add(this.lbl_Storage);
            this.grpbox_BasicParameters.Controls.Add(this.cbb_Storage);
            this.grpbox_BasicParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_BasicParameters.Location = new System.Drawing.Point(3, 3);
            this.grpbox_BasicParameters.Name = "grpbox_BasicParameters";
            this.grpbox_BasicParameters.Size = new System.Drawing.Size(482, 158);
            this.grpbox_BasicParameters.TabIndex = 6;
            this.grpbox_BasicParameters.TabStop = false;
            // 
            // lbl_Over
            // 
            this.lbl_Over.ForeColor = System.Drawing.Color.Red;
            this.lbl_Over.Location = new System.Drawing.Point(21, 109);
            this.lbl_Over.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_Over.Name = "lbl_Over";
            this.lbl_Over.Padding = new System.Windows.Forms.Padding(2);
            this.lbl_Over.Size = new System.Drawing.Size(423, 41);
            this.lbl_Over.TabIndex = 17;
            this.lbl_Over.Text = "When the screen width / height less than a single receiver card, will cause not d" +
                "isplay or abnormal. At the same time we must increase the screen width / height," +
                " or reconfigured receiver card!";
            this.lbl_Over.Visible = false;
            // 
            // lbl_Info2
            // 
            this.lbl_Info2.Location = new System.Drawing.Point(21, 134);
            this.lbl_Info2.Name = "lbl_Info2";
            this.lbl_Info2.Size = new System.Drawing.Size(410, 17);
            this.lbl_Info2.TabIndex = 16;
            // 
            // lbl_Info1
            // 
            this.lbl_Info1.Location = new System.Drawing.Point(21, 114);
            this.lbl_Info1.Name = "lbl_Info1";
            this.lbl_Info1.Size = new System.Drawing.Size(410, 17);
            this.lbl_Info1.TabIndex = 15;
            // 
            // numUpDown_Screen_H
            // 
            this.numUpDown_Screen_H.Location = new System.Drawing.Point(325, 77);
            this.numUpDown_Screen_H.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numUpDown_Screen_H.Name = "numUpDown_Screen_H";
            this.numUpDown_Screen_H.Size = new System.Drawing.Size(105, 21);
            this.numUpDown_Screen_H.TabIndex = 12;
            this.numUpDown_Screen_H.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numUpDown_Screen_H.ValueChanged += new System.EventHandler(this.numUpDown_Screen_H_ValueChanged);
            // 
            // numUpDown_Screen_W
            // 
            this.numUpDown_Screen_W.Location = new System.Drawing.Point(174, 77);
            this.numUpDown_Screen_W.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numUpDown_Screen_W.Name = "numUpDown_Screen_W";
            this.numUpDown_Screen_W.Size = new System.Drawing.Size(105, 21);
            this.numUpDown_Screen_W.TabIndex = 12;
            this.numUpDown_Screen_W.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUpDown_Screen_W.ValueChanged += new System.EventHandler(this.numUpDown_Screen_W_ValueChanged);
            // 
            // cbb_DeviceType
            // 
            this.cbb_DeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_DeviceType.FormattingEnabled = true;
            this.cbb_DeviceType.Items.AddRange(new object[] {
            "BX-YQ1",
            "BX-YQ2"});
            this.cbb_DeviceType.Location = new System.Drawing.Point(23, 77);
            this.cbb_DeviceType.Name = "cbb_DeviceType";
            this.cbb_DeviceType.Size = new System.Drawing.Size(105, 20);
            this.cbb_DeviceType.TabIndex = 11;
            this.cbb_DeviceType.SelectedIndexChanged += new System.EventHandler(this.cbb_DeviceType_SelectedIndexChanged);
            // 
            // lbl_ControllerType
            // 
            this.lbl_ControllerType.AutoSize = true;
            this.lbl_ControllerType.Location = new System.Drawing.Point(20, 60);
            this.lbl_ControllerType.Name = "lbl_ControllerType";
            this.lbl_ControllerType.Size = new System.Drawing.Size(95, 12);
            this.lbl_ControllerType.TabIndex = 10;
            this.lbl_ControllerType.Text = "Controller Type";
            // 
            // txtbox_Place
            // 
            this.txtbox_Place.Location = new System.Drawing.Point(174, 31);
            this.txtbox_Place.Name = "txtbox_Place";
            this.txtbox_Place.Size = new System.Drawing.Size(256, 21);
            this.txtbox_Place.TabIndex = 9;
            this.txtbox_Place.TextChanged += new System.EventHandler(this.txtbox_Place_TextChanged);
            // 
            // lbl_Place
            // 
            this.lbl_Place.AutoSize = true;
            this.lbl_Place.Location = new System.Drawing.Point(172, 15);
            this.lbl_Place.Name = "lbl_Place";
            this.lbl_Place.Size = new System.Drawing.Size(95, 12);
            this.lbl_Place.TabIndex = 8;
            this.lbl_Place.Text = "Install Address";
            // 
            // txtbox_Name
            // 
            this.txtbox_Name.Location = new System.Drawing.Point(23, 31);
            this.txtbox_Name.Name = "txtbox_Name";
            this.txtbox_Name.Size = new System.Drawing.Size(105, 21);
            this.txtbox_Name.TabIndex = 7;
            this.txtbox_Name.TextChanged += new System.EventHandler(this.txtbox_Name_TextChanged);
            // 
            // lbl_Screen_H
            // 
            this.lbl_Screen_H.AutoSize = true;
            this.lbl_Screen_H.Location = new System.Drawing.Point(323, 60);
            this.lbl_Screen_H.Name = "lbl_Screen_H";
            this.lbl_Screen_H.Size = new System.Drawing.Size(41, 12);
            this.lbl_Screen_H.TabIndex = 6;
            this.lbl_Screen_H.Text = "Height";
            // 
            // lbl_Screen_W
            // 
            this.lbl_Screen_W.AutoSize = true;
            this.lbl_Screen_W.Location = new System.Drawing.Point(172, 60);
            this.lbl_Screen_W.Name = "lbl_Screen_W";
            this.lbl_Screen_W.Size = new System.Drawing.Size(35, 12);
            this.lbl_Screen_W.TabIndex = 6;
            this.lbl_Screen_W.Text = "Width";
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(20, 15);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(71, 12);
            this.lbl_Name.TabIndex = 6;
            this.lbl_Name.Text = "Screen Name";
            // 
            // lbl_Storage
            // 
            this.lbl_Storage.AutoSize = true;
            this.lbl_Storage.Location = new System.Drawing.Point(138, 54);
            this.lbl_Storage.Name = "lbl_Storage";
            this.lbl_Storage.Size = new System.Drawing.Size(101, 12);
            this.lbl_Storage.TabIndex = 13;
            this.lbl_Storage.Text = "Storage location";
            this.lbl_Storage.Visible = false;
            // 
            // cbb_Storage
            // 
            this.cbb_Storage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Storage.FormattingEnabled = true;
            this.cbb_Storage.Items.AddRange(new object[] {
            "BX-YQ1",
            "BX-YQ2"});
            this.cbb_Storage.Location = new System.Drawing.Point(166, 77);
            this.cbb_Storage.Name = "cbb_Storage";
            this.cbb_Storage.Size = new System.Drawing.Size(86, 20);
            this.cbb_Storage.TabIndex = 14;
            this.cbb_Storage.Visible = false;
            this.cbb_Storage.SelectedIndexChanged += new System.EventHandler(this.cbb_Storage_SelectedIndexChanged);
            // 
            // tabpg_ScanConfig
            // 
            this.tabpg_ScanConfig.Controls.Add(this.label10);
            this.tabpg_ScanConfig.Controls.Add(this.btn_ManualScan);
            this.tabpg_ScanConfig.Controls.Add(this.btn_SmartScan);
            this.tabpg_ScanConfig.Controls.Add(this.lstbox_ScanList);
            this.tabpg_ScanConfig.Controls.Add(this.grpbox_ScanMode);
            this.tabpg_ScanConfig.Location = new System.Drawing.Point(4, 22);
            this.tabpg_ScanConfig.Name = "tabpg_ScanConfig";
            this.tabpg_ScanConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_ScanConfig.Size = new System.Drawing.Size(488, 356);
            this.tabpg_ScanConfig.TabIndex = 1;
            this.tabpg_ScanConfig.Text = "Scan Configuration";
            this.tabpg_ScanConfig.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(3, 297);
            this.label10.Margin = new System.Windows.Forms.Padding(2);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(2);
            this.label10.Size = new System.Drawing.Size(482, 28);
            this.label10.TabIndex = 5;
            this.label10.Text = "DA default polarity is positive polarity, OE polarity is active low, 138, red, gr" +
                "een and blue color in the order of Red 1 Green 2 Blue 3.";
            // 
            // btn_ManualScan
            // 
            this.btn_ManualScan.Location = new System.Drawing.Point(177, 327);
            this.btn_ManualScan.Name = "btn_ManualScan";
            this.btn_ManualScan.Size = new System.Drawing.Size(109, 23);
            this.btn_ManualScan.TabIndex = 0;
            this.btn_ManualScan.Text = "Set Scan";
            this.btn_ManualScan.UseVisualStyleBackColor = true;
            this.btn_ManualScan.Click += new System.EventHandler(this.btn_ManualScan_Click);
            // 
            // btn_SmartScan
            // 
            this.btn_SmartScan.Location = new System.Drawing.Point(324, 327);
            this.btn_SmartScan.Name = "btn_SmartScan";
            this.btn_SmartScan.Size = new System.Drawing.Size(109, 23);
            this.btn_SmartScan.TabIndex = 4;
            this.btn_SmartScan.Text = "Smart scan";
            this.btn_SmartScan.UseVisualStyleBackColor = true;
            this.btn_SmartScan.Click += new System.EventHandler(this.btn_SmartScan_Click);
            // 
            // lstbox_ScanList
            // 
            this.lstbox_ScanList.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstbox_ScanList.FormattingEnabled = true;
            this.lstbox_ScanList.ItemHeight = 12;
            this.lstbox_ScanList.Location = new System.Drawing.Point(3, 53);
            this.lstbox_ScanList.Name = "lstbox_ScanList";
            this.lstbox_ScanList.Size = new System.Drawing.Size(482, 244);
            this.lstbox_ScanList.TabIndex = 1;
            // 
            // grpbox_ScanMode
            // 
            this.grpbox_ScanMode.Controls.Add(this.radbtn_ScanQuick);
            this.grpbox_ScanMode.Controls.Add(this.radbtn_ScanOther);
            this.grpbox_ScanMode.Controls.Add(this.radbtn_ScanStatic);
            this.grpbox_ScanMode.Controls.Add(this.radbtn_ScanTwo);
            this.grpbox_ScanMode.Controls.Add(this.radbtn_ScanFour);
            this.grpbox_ScanMode.Controls.Add(this.radbtn_ScanEight);
            this.grpbox_ScanMode.Controls.Add(this.radbtn_ScanSixteen);
            this.grpbox_ScanMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_ScanMode.Location = new System.Drawing.Point(3, 3);
            this.grpbox_ScanMode.Name = "grpbox_ScanMode";
            this.grpbox_ScanMode.Size = new System.Drawing.Size(482, 50);
            this.grpbox_ScanMode.TabIndex = 0;
            this.grpbox_ScanMode.TabStop = false;
            this.grpbox_ScanMode.Text = "Scanning Mode";
            // 
            // radbtn_ScanQuick
            // 
            this.radbtn_ScanQuick.Location = new System.Drawing.Point(12, 20);
            this.radbtn_ScanQuick.Name = "radbtn_ScanQuick";
            this.radbtn_ScanQuick.Size = new System.Drawing.Size(60, 16);
            this.radbtn_ScanQuick.TabIndex = 6;
            this.radbtn_ScanQuick.Text = "Quick";
            this.radbtn_ScanQuick.UseVisualStyleBackColor = true;
            this.radbtn_ScanQuick.CheckedChanged += new System.EventHandler(this.radbtn_ScanQuick_CheckedChanged);
            // 
            // radbtn_ScanOther
            // 
            this.radbtn_ScanOther.Location = new System.Drawing.Point(396, 20);
            this.radbtn_ScanOther.Name = "radbtn_ScanOther";
            this.radbtn_ScanOther.Size = new System.Drawing.Size(60, 16);
            this.radbtn_ScanOther.TabIndex = 5;
            this.radbtn_ScanOther.Text = "Other";
            this.radbtn_ScanOther.UseVisualStyleBackColor = true;
            this.radbtn_ScanOther.CheckedChanged += new System.EventHandler(this.radbtn_ScanOther_CheckedChanged);
            // 
            // radbtn_ScanStatic
            // 
            this.radbtn_ScanStatic.Location = new System.Drawing.Point(332, 20);
            this.radbtn_ScanStatic.Name = "radbtn_ScanStatic";
            this.radbtn_ScanStatic.Size = new System.Drawing.Size(60, 16);
            this.radbtn_ScanStatic.TabIndex = 4;
            this.radbtn_ScanStatic.Text = "Static";
            this.radbtn_ScanStatic.UseVisualStyleBackColor = true;
            this.radbtn_ScanStatic.CheckedChanged += new System.EventHandler(this.radbtn_ScanStatic_CheckedChanged);
            // 
            // radbtn_ScanTwo
            // 
            this.radbtn_ScanTwo.Location = new System.Drawing.Point(268, 20);
            this.radbtn_ScanTwo.Name = "radbtn_ScanTwo";
            this.radbtn_ScanTwo.Size = new System.Drawing.Size(60, 16);
            this.radbtn_ScanTwo.TabIndex = 3;
            this.radbtn_ScanTwo.Text = "1/2";
            this.radbtn_ScanTwo.UseVisualStyleBackColor = true;
            this.radbtn_ScanTwo.CheckedChanged += new System.EventHandler(this.radbtn_ScanTwo_CheckedChanged);
            // 
            // radbtn_ScanFour
            // 
            this.radbtn_ScanFour.Location = new System.Drawing.Point(204, 20);
            this.radbtn_ScanFour.Name = "radbtn_ScanFour";
            this.radbtn_ScanFour.Size = new System.Drawing.Size(60, 16);
            this.radbtn_ScanFour.TabIndex = 2;
            this.radbtn_ScanFour.Text = "1/4";
            this.radbtn_ScanFour.UseVisualStyleBackColor = true;
            this.radbtn_ScanFour.CheckedChanged += new System.EventHandler(this.radbtn_ScanFour_CheckedChanged);
            // 
            // radbtn_ScanEight
            // 
            this.radbtn_ScanEight.Location = new System.Drawing.Point(140, 20);
            this.radbtn_ScanEight.Name = "radbtn_ScanEight";
            this.radbtn_ScanEight.Size = new System.Drawing.Size(60, 16);
            this.radbtn_ScanEight.TabIndex = 1;
            this.radbtn_ScanEight.Text = "1/8";
            this.radbtn_ScanEight.UseVisualStyleBackColor = true;
            this.radbtn_ScanEight.CheckedChanged += new System.EventHandler(this.radbtn_ScanEight_CheckedChanged);
            // 
            // radbtn_ScanSixteen
            // 
            this.radbtn_ScanSixteen.Checked = true;
            this.radbtn_ScanSixteen.Location = new System.Drawing.Point(76, 20);
            this.radbtn_ScanSixteen.Name = "radbtn_ScanSixteen";
            this.radbtn_ScanSixteen.Size = new System.Drawing.Size(60, 16);
            this.radbtn_ScanSixteen.TabIndex = 0;
            this.radbtn_ScanSixteen.TabStop = true;
            this.radbtn_ScanSixteen.Text = "1/16";
            this.radbtn_ScanSixteen.UseVisualStyleBackColor = true;
            this.radbtn_ScanSixteen.CheckedChanged += new System.EventHandler(this.radbtn_ScanSixteen_CheckedChanged);
            // 
            // tabpg_ConnectConfig
            // 
            this.tabpg_ConnectConfig.Controls.Add(this.panel2);
            this.tabpg_ConnectConfig.Controls.Add(this.tabcon_Connection);
            this.tabpg_ConnectConfig.Controls.Add(this.btn_ConnectSetup);
            this.tabpg_ConnectConfig.Location = new System.Drawing.Point(4, 22);
            this.tabpg_ConnectConfig.Name = "tabpg_ConnectConfig";
            this.tabpg_ConnectConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_ConnectConfig.Size = new System.Drawing.Size(488, 356);
            this.tabpg_ConnectConfig.TabIndex = 2;
            this.tabpg_ConnectConfig.Text = "Connect Configuration";
            this.tabpg_ConnectConfig.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_SendConnection);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 324);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(482, 29);
            this.panel2.TabIndex = 10;
            // 
            // btn_SendConnection
            // 
            this.btn_SendConnection.Location = new System.Drawing.Point(336, 5);
            this.btn_SendConnection.Name = "btn_SendConnection";
            this.btn_SendConnection.Size = new System.Drawing.Size(139, 23);
            this.btn_SendConnection.TabIndex = 11;
            this.btn_SendConnection.Text = "Send to receiver card";
            this.btn_SendConnection.UseVisualStyleBackColor = true;
            this.btn_SendConnection.Click += new System.EventHandler(this.btn_SendConnection_Click);
            // 
            // tabcon_Connection
            // 
            this.tabcon_Connection.Controls.Add(this.tabpg_Port1);
            this.tabcon_Connection.Controls.Add(this.tabpg_Port2);
            this.tabcon_Connection.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabcon_Connection.Location = new System.Drawing.Point(3, 3);
            this.tabcon_Connection.Name = "tabcon_Connection";
            this.tabcon_Connection.SelectedIndex = 0;
            this.tabcon_Connection.Size = new System.Drawing.Size(482, 322);
            this.tabcon_Connection.TabIndex = 6;
            // 
            // tabpg_Port1
            // 
            this.tabpg_Port1.Controls.Add(this.button2);
            this.tabpg_Port1.Controls.Add(this.chk_Port1_EmptyCard);
            this.tabpg_Port1.Controls.Add(this.btn_Port1_SameHeight);
            this.tabpg_Port1.Controls.Add(this.numUpDown_Port1_RecHeight);
            this.tabpg_Port1.Controls.Add(this.label2);
            this.tabpg_Port1.Controls.Add(this.btn_Port1_SameWidth);
            this.tabpg_Port1.Controls.Add(this.numUpDown_Port1_RecWidth);
            this.tabpg_Port1.Controls.Add(this.label3);
            this.tabpg_Port1.Controls.Add(this.numUpDown_Port1_Number);
            this.tabpg_Port1.Controls.Add(this.label4);
            this.tabpg_Port1.Controls.Add(this.dataGrid_Port1);
            this.tabpg_Port1.Controls.Add(this.pnl_port1_1);
            this.tabpg_Port1.Location = new System.Drawing.Point(4, 22);
            this.tabpg_Port1.Name = "tabpg_Port1";
            this.tabpg_Port1.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_Port1.Size = new System.Drawing.Size(474, 296);
            this.tabpg_Port1.TabIndex = 0;
            this.tabpg_Port1.Text = "Network port 1";
            this.tabpg_Port1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(382, 236);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 23);
            this.button2.TabIndex = 23;
            this.button2.Text = "Output offset";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // chk_Port1_EmptyCard
            // 
            this.chk_Port1_EmptyCard.AutoSize = true;
            this.chk_Port1_EmptyCard.Location = new System.Drawing.Point(387, 207);
            this.chk_Port1_EmptyCard.Name = "chk_Port1_EmptyCard";
            this.chk_Port1_EmptyCard.Size = new System.Drawing.Size(84, 16);
            this.chk_Port1_EmptyCard.TabIndex = 17;
            this.chk_Port1_EmptyCard.Text = "Empty card";
            this.chk_Port1_EmptyCard.UseVisualStyleBackColor = true;
            this.chk_Port1_EmptyCard.CheckedChanged += new System.EventHandler(this.chk_Port1_EmptyCard_CheckedChanged);
            // 
            // btn_Port1_SameHeight
            // 
            this.btn_Port1_SameHeight.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_SameHeight.ImageIndex = 13;
            this.btn_Port1_SameHeight.ImageList = this.imageList_lockico;
            this.btn_Port1_SameHeight.Location = new System.Drawing.Point(438, 168);
            this.btn_Port1_SameHeight.Name = "btn_Port1_SameHeight";
            this.btn_Port1_SameHeight.Size = new System.Drawing.Size(22, 22);
            this.btn_Port1_SameHeight.TabIndex = 16;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_SameHeight, "Set to same height for current row receving cards.");
            this.btn_Port1_SameHeight.UseVisualStyleBackColor = false;
            this.btn_Port1_SameHeight.Click += new System.EventHandler(this.btn_Port1_SameHeight_Click);
            // 
            // numUpDown_Port1_RecHeight
            // 
            this.numUpDown_Port1_RecHeight.Location = new System.Drawing.Point(387, 169);
            this.numUpDown_Port1_RecHeight.Maximum = new decimal(new int[] {
            384,
            0,
            0,
            0});
            this.numUpDown_Port1_RecHeight.Name = "numUpDown_Port1_RecHeight";
            this.numUpDown_Port1_RecHeight.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port1_RecHeight.TabIndex = 15;
            this.numUpDown_Port1_RecHeight.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numUpDown_Port1_RecHeight.ValueChanged += new System.EventHandler(this.numUpDown_Port1_RecHeight_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(387, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "Height";
            // 
            // btn_Port1_SameWidth
            // 
            this.btn_Port1_SameWidth.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_SameWidth.ImageIndex = 12;
            this.btn_Port1_SameWidth.ImageList = this.imageList_lockico;
            this.btn_Port1_SameWidth.Location = new System.Drawing.Point(438, 121);
            this.btn_Port1_SameWidth.Name = "btn_Port1_SameWidth";
            this.btn_Port1_SameWidth.Size = new System.Drawing.Size(22, 22);
            this.btn_Port1_SameWidth.TabIndex = 13;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_SameWidth, "Set to same width for current row receving cards.");
            this.btn_Port1_SameWidth.UseVisualStyleBackColor = false;
            this.btn_Port1_SameWidth.Click += new System.EventHandler(this.btn_Port1_SameWidth_Click);
            // 
            // numUpDown_Port1_RecWidth
            // 
            this.numUpDown_Port1_RecWidth.Location = new System.Drawing.Point(387, 122);
            this.numUpDown_Port1_RecWidth.Maximum = new decimal(new int[] {
            384,
            0,
            0,
            0});
            this.numUpDown_Port1_RecWidth.Name = "numUpDown_Port1_RecWidth";
            this.numUpDown_Port1_RecWidth.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port1_RecWidth.TabIndex = 10;
            this.numUpDown_Port1_RecWidth.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numUpDown_Port1_RecWidth.ValueChanged += new System.EventHandler(this.numUpDown_Port1_RecWidth_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(387, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "Width";
            // 
            // numUpDown_Port1_Number
            // 
            this.numUpDown_Port1_Number.Location = new System.Drawing.Point(387, 75);
            this.numUpDown_Port1_Number.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numUpDown_Port1_Number.Name = "numUpDown_Port1_Number";
            this.numUpDown_Port1_Number.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port1_Number.TabIndex = 8;
            this.numUpDown_Port1_Number.ValueChanged += new System.EventHandler(this.numUpDown_Port1_Number_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(387, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "NO.";
            // 
            // dataGrid_Port1
            // 
            this.dataGrid_Port1.AllowUserToAddRows = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Port1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGrid_Port1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid_Port1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGrid_Port1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_Port1.Location = new System.Drawing.Point(3, 51);
            this.dataGrid_Port1.MultiSelect = false;
            this.dataGrid_Port1.Name = "dataGrid_Port1";
            this.dataGrid_Port1.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Port1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGrid_Port1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Port1.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid_Port1.RowTemplate.Height = 23;
            this.dataGrid_Port1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGrid_Port1.Size = new System.Drawing.Size(377, 242);
            this.dataGrid_Port1.TabIndex = 6;
            this.dataGrid_Port1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGrid_Port1_RowPostPaint);
            this.dataGrid_Port1.SelectionChanged += new System.EventHandler(this.dataGrid_Port1_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnl_port1_1
            // 
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_Custom);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_B_L_N);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_T_L_N);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_B_R_N);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_T_R_N);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_T_L_Z);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_T_R__Z);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_B_L_Z);
            this.pnl_port1_1.Controls.Add(this.btn_Port1_Sort_B_R_Z);
            this.pnl_port1_1.Controls.Add(this.numUpDown_Port1_RowCount);
            this.pnl_port1_1.Controls.Add(this.lbl_port1_Rowcount);
            this.pnl_port1_1.Controls.Add(this.label1);
            this.pnl_port1_1.Controls.Add(this.numUpDown_Port1_ColCount);
            this.pnl_port1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_port1_1.Location = new System.Drawing.Point(3, 3);
            this.pnl_port1_1.Name = "pnl_port1_1";
            this.pnl_port1_1.Size = new System.Drawing.Size(468, 48);
            this.pnl_port1_1.TabIndex = 0;
            // 
            // btn_Port1_Sort_Custom
            // 
            this.btn_Port1_Sort_Custom.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_Custom.ImageIndex = 11;
            this.btn_Port1_Sort_Custom.Location = new System.Drawing.Point(132, 19);
            this.btn_Port1_Sort_Custom.Name = "btn_Port1_Sort_Custom";
            this.btn_Port1_Sort_Custom.Size = new System.Drawing.Size(48, 25);
            this.btn_Port1_Sort_Custom.TabIndex = 14;
            this.btn_Port1_Sort_Custom.Text = "Reset";
            this.btn_Port1_Sort_Custom.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_Custom.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_B_L_N
            // 
            this.btn_Port1_Sort_B_L_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_B_L_N.ImageIndex = 8;
            this.btn_Port1_Sort_B_L_N.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_B_L_N.Location = new System.Drawing.Point(327, 19);
            this.btn_Port1_Sort_B_L_N.Name = "btn_Port1_Sort_B_L_N";
            this.btn_Port1_Sort_B_L_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_B_L_N.TabIndex = 13;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_B_L_N, "Bottom left corner into <N> type serial number");
            this.btn_Port1_Sort_B_L_N.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_B_L_N.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_T_L_N
            // 
            this.btn_Port1_Sort_T_L_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_T_L_N.ImageIndex = 7;
            this.btn_Port1_Sort_T_L_N.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_T_L_N.Location = new System.Drawing.Point(351, 19);
            this.btn_Port1_Sort_T_L_N.Name = "btn_Port1_Sort_T_L_N";
            this.btn_Port1_Sort_T_L_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_T_L_N.TabIndex = 12;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_T_L_N, "Upper left corner into <N> type serial number");
            this.btn_Port1_Sort_T_L_N.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_T_L_N.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_B_R_N
            // 
            this.btn_Port1_Sort_B_R_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_B_R_N.ImageIndex = 10;
            this.btn_Port1_Sort_B_R_N.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_B_R_N.Location = new System.Drawing.Point(279, 19);
            this.btn_Port1_Sort_B_R_N.Name = "btn_Port1_Sort_B_R_N";
            this.btn_Port1_Sort_B_R_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_B_R_N.TabIndex = 11;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_B_R_N, "Bottom right corner into <N> type serial number");
            this.btn_Port1_Sort_B_R_N.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_B_R_N.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_T_R_N
            // 
            this.btn_Port1_Sort_T_R_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_T_R_N.ImageIndex = 9;
            this.btn_Port1_Sort_T_R_N.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_T_R_N.Location = new System.Drawing.Point(303, 19);
            this.btn_Port1_Sort_T_R_N.Name = "btn_Port1_Sort_T_R_N";
            this.btn_Port1_Sort_T_R_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_T_R_N.TabIndex = 10;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_T_R_N, "Upper right corner into <N> type serial number");
            this.btn_Port1_Sort_T_R_N.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_T_R_N.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_T_L_Z
            // 
            this.btn_Port1_Sort_T_L_Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_T_L_Z.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Port1_Sort_T_L_Z.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Port1_Sort_T_L_Z.ImageIndex = 3;
            this.btn_Port1_Sort_T_L_Z.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_T_L_Z.Location = new System.Drawing.Point(255, 19);
            this.btn_Port1_Sort_T_L_Z.Name = "btn_Port1_Sort_T_L_Z";
            this.btn_Port1_Sort_T_L_Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_T_L_Z.TabIndex = 9;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_T_L_Z, "Upper left corner into <Z> type serial number");
            this.btn_Port1_Sort_T_L_Z.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_T_L_Z.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_T_R__Z
            // 
            this.btn_Port1_Sort_T_R__Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_T_R__Z.ImageIndex = 4;
            this.btn_Port1_Sort_T_R__Z.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_T_R__Z.Location = new System.Drawing.Point(231, 19);
            this.btn_Port1_Sort_T_R__Z.Name = "btn_Port1_Sort_T_R__Z";
            this.btn_Port1_Sort_T_R__Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_T_R__Z.TabIndex = 8;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_T_R__Z, "Upper right corner into <Z> type serial number");
            this.btn_Port1_Sort_T_R__Z.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_T_R__Z.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_B_L_Z
            // 
            this.btn_Port1_Sort_B_L_Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_B_L_Z.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Port1_Sort_B_L_Z.ImageIndex = 5;
            this.btn_Port1_Sort_B_L_Z.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_B_L_Z.Location = new System.Drawing.Point(207, 19);
            this.btn_Port1_Sort_B_L_Z.Name = "btn_Port1_Sort_B_L_Z";
            this.btn_Port1_Sort_B_L_Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_B_L_Z.TabIndex = 7;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_B_L_Z, "Bottom left corner into <Z> type serial number");
            this.btn_Port1_Sort_B_L_Z.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_B_L_Z.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // btn_Port1_Sort_B_R_Z
            // 
            this.btn_Port1_Sort_B_R_Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port1_Sort_B_R_Z.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Port1_Sort_B_R_Z.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Port1_Sort_B_R_Z.ImageIndex = 6;
            this.btn_Port1_Sort_B_R_Z.ImageList = this.imageList_lockico;
            this.btn_Port1_Sort_B_R_Z.Location = new System.Drawing.Point(183, 19);
            this.btn_Port1_Sort_B_R_Z.Name = "btn_Port1_Sort_B_R_Z";
            this.btn_Port1_Sort_B_R_Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port1_Sort_B_R_Z.TabIndex = 6;
            this.toolTip_Hint.SetToolTip(this.btn_Port1_Sort_B_R_Z, "Bottom right corner into <Z> type serial number");
            this.btn_Port1_Sort_B_R_Z.UseVisualStyleBackColor = false;
            this.btn_Port1_Sort_B_R_Z.Click += new System.EventHandler(this.btn_Port1_Sort_B_R_Z_Click);
            // 
            // numUpDown_Port1_RowCount
            // 
            this.numUpDown_Port1_RowCount.Location = new System.Drawing.Point(68, 22);
            this.numUpDown_Port1_RowCount.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numUpDown_Port1_RowCount.Name = "numUpDown_Port1_RowCount";
            this.numUpDown_Port1_RowCount.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port1_RowCount.TabIndex = 2;
            this.numUpDown_Port1_RowCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_Port1_RowCount.ValueChanged += new System.EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
            // 
            // lbl_port1_Rowcount
            // 
            this.lbl_port1_Rowcount.AutoSize = true;
            this.lbl_port1_Rowcount.Location = new System.Drawing.Point(66, 6);
            this.lbl_port1_Rowcount.Name = "lbl_port1_Rowcount";
            this.lbl_port1_Rowcount.Size = new System.Drawing.Size(59, 12);
            this.lbl_port1_Rowcount.TabIndex = 0;
            this.lbl_port1_Rowcount.Text = "Row count";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Col count";
            // 
            // numUpDown_Port1_ColCount
            // 
            this.numUpDown_Port1_ColCount.Location = new System.Drawing.Point(5, 22);
            this.numUpDown_Port1_ColCount.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numUpDown_Port1_ColCount.Name = "numUpDown_Port1_ColCount";
            this.numUpDown_Port1_ColCount.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port1_ColCount.TabIndex = 3;
            this.numUpDown_Port1_ColCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_Port1_ColCount.ValueChanged += new System.EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
            // 
            // tabpg_Port2
            // 
            this.tabpg_Port2.Controls.Add(this.button1);
            this.tabpg_Port2.Controls.Add(this.chk_Port2_EmptyCard);
            this.tabpg_Port2.Controls.Add(this.btn_Port2_SameHeight);
            this.tabpg_Port2.Controls.Add(this.numUpDown_Port2_RecHeight);
            this.tabpg_Port2.Controls.Add(this.label6);
            this.tabpg_Port2.Controls.Add(this.btn_Port2_SameWidth);
            this.tabpg_Port2.Controls.Add(this.numUpDown_Port2_RecWidth);
            this.tabpg_Port2.Controls.Add(this.label7);
            this.tabpg_Port2.Controls.Add(this.numUpDown_Port2_Number);
            this.tabpg_Port2.Controls.Add(this.label5);
            this.tabpg_Port2.Controls.Add(this.dataGrid_Port2);
            this.tabpg_Port2.Controls.Add(this.panel3);
            this.tabpg_Port2.Location = new System.Drawing.Point(4, 22);
            this.tabpg_Port2.Name = "tabpg_Port2";
            this.tabpg_Port2.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_Port2.Size = new System.Drawing.Size(474, 296);
            this.tabpg_Port2.TabIndex = 1;
            this.tabpg_Port2.Text = "Network port 2";
            this.tabpg_Port2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(382, 236);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "Output offset";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // chk_Port2_EmptyCard
            // 
            this.chk_Port2_EmptyCard.AutoSize = true;
            this.chk_Port2_EmptyCard.Location = new System.Drawing.Point(387, 207);
            this.chk_Port2_EmptyCard.Name = "chk_Port2_EmptyCard";
            this.chk_Port2_EmptyCard.Size = new System.Drawing.Size(84, 16);
            this.chk_Port2_EmptyCard.TabIndex = 21;
            this.chk_Port2_EmptyCard.Text = "Empty card";
            this.chk_Port2_EmptyCard.UseVisualStyleBackColor = true;
            this.chk_Port2_EmptyCard.CheckedChanged += new System.EventHandler(this.chk_Port2_EmptyCard_CheckedChanged);
            // 
            // btn_Port2_SameHeight
            // 
            this.btn_Port2_SameHeight.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_SameHeight.ImageIndex = 13;
            this.btn_Port2_SameHeight.ImageList = this.imageList_lockico;
            this.btn_Port2_SameHeight.Location = new System.Drawing.Point(438, 168);
            this.btn_Port2_SameHeight.Name = "btn_Port2_SameHeight";
            this.btn_Port2_SameHeight.Size = new System.Drawing.Size(22, 22);
            this.btn_Port2_SameHeight.TabIndex = 20;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_SameHeight, "Set to same height for current row receving cards.");
            this.btn_Port2_SameHeight.UseVisualStyleBackColor = false;
            this.btn_Port2_SameHeight.Click += new System.EventHandler(this.btn_Port2_SameHeight_Click);
            // 
            // numUpDown_Port2_RecHeight
            // 
            this.numUpDown_Port2_RecHeight.Location = new System.Drawing.Point(387, 169);
            this.numUpDown_Port2_RecHeight.Maximum = new decimal(new int[] {
            384,
            0,
            0,
            0});
            this.numUpDown_Port2_RecHeight.Name = "numUpDown_Port2_RecHeight";
            this.numUpDown_Port2_RecHeight.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port2_RecHeight.TabIndex = 19;
            this.numUpDown_Port2_RecHeight.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numUpDown_Port2_RecHeight.ValueChanged += new System.EventHandler(this.numUpDown_Port2_RecHeight_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(387, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "Height";
            // 
            // btn_Port2_SameWidth
            // 
            this.btn_Port2_SameWidth.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_SameWidth.ImageIndex = 12;
            this.btn_Port2_SameWidth.ImageList = this.imageList_lockico;
            this.btn_Port2_SameWidth.Location = new System.Drawing.Point(438, 121);
            this.btn_Port2_SameWidth.Name = "btn_Port2_SameWidth";
            this.btn_Port2_SameWidth.Size = new System.Drawing.Size(22, 22);
            this.btn_Port2_SameWidth.TabIndex = 17;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_SameWidth, "Set to same width for current row receving cards.");
            this.btn_Port2_SameWidth.UseVisualStyleBackColor = false;
            this.btn_Port2_SameWidth.Click += new System.EventHandler(this.btn_Port2_SameWidth_Click);
            // 
            // numUpDown_Port2_RecWidth
            // 
            this.numUpDown_Port2_RecWidth.Location = new System.Drawing.Point(387, 122);
            this.numUpDown_Port2_RecWidth.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUpDown_Port2_RecWidth.Name = "numUpDown_Port2_RecWidth";
            this.numUpDown_Port2_RecWidth.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port2_RecWidth.TabIndex = 16;
            this.numUpDown_Port2_RecWidth.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numUpDown_Port2_RecWidth.ValueChanged += new System.EventHandler(this.numUpDown_Port2_RecWidth_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(387, 106);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "Width";
            // 
            // numUpDown_Port2_Number
            // 
            this.numUpDown_Port2_Number.Location = new System.Drawing.Point(387, 75);
            this.numUpDown_Port2_Number.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numUpDown_Port2_Number.Name = "numUpDown_Port2_Number";
            this.numUpDown_Port2_Number.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port2_Number.TabIndex = 11;
            this.numUpDown_Port2_Number.ValueChanged += new System.EventHandler(this.numUpDown_Port2_Number_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(387, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "NO.";
            // 
            // dataGrid_Port2
            // 
            this.dataGrid_Port2.AllowUserToAddRows = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Port2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGrid_Port2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid_Port2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGrid_Port2.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_Port2.Location = new System.Drawing.Point(3, 51);
            this.dataGrid_Port2.MultiSelect = false;
            this.dataGrid_Port2.Name = "dataGrid_Port2";
            this.dataGrid_Port2.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Port2.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGrid_Port2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Port2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid_Port2.RowTemplate.Height = 23;
            this.dataGrid_Port2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGrid_Port2.Size = new System.Drawing.Size(377, 242);
            this.dataGrid_Port2.TabIndex = 9;
            this.dataGrid_Port2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGrid_Port2_RowPostPaint);
            this.dataGrid_Port2.SelectionChanged += new System.EventHandler(this.dataGrid_Port2_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_Port2_Sort_Custom);
            this.panel3.Controls.Add(this.btn_Port2_Sort_B_L_N);
            this.panel3.Controls.Add(this.btn_Port2_Sort_T_L_N);
            this.panel3.Controls.Add(this.btn_Port2_Sort_B_R_N);
            this.panel3.Controls.Add(this.btn_Port2_Sort_T_R_N);
            this.panel3.Controls.Add(this.btn_Port2_Sort_T_L_Z);
            this.panel3.Controls.Add(this.btn_Port2_Sort_T_R__Z);
            this.panel3.Controls.Add(this.btn_Port2_Sort_B_L_Z);
            this.panel3.Controls.Add(this.btn_Port2_Sort_B_R_Z);
            this.panel3.Controls.Add(this.numUpDown_Port2_ColCount);
            this.panel3.Controls.Add(this.numUpDown_Port2_RowCount);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(468, 48);
            this.panel3.TabIndex = 3;
            // 
            // btn_Port2_Sort_Custom
            // 
            this.btn_Port2_Sort_Custom.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_Custom.ImageIndex = 11;
            this.btn_Port2_Sort_Custom.Location = new System.Drawing.Point(132, 19);
            this.btn_Port2_Sort_Custom.Name = "btn_Port2_Sort_Custom";
            this.btn_Port2_Sort_Custom.Size = new System.Drawing.Size(48, 25);
            this.btn_Port2_Sort_Custom.TabIndex = 23;
            this.btn_Port2_Sort_Custom.Text = "Reset";
            this.btn_Port2_Sort_Custom.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_Custom.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_B_L_N
            // 
            this.btn_Port2_Sort_B_L_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_B_L_N.ImageIndex = 8;
            this.btn_Port2_Sort_B_L_N.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_B_L_N.Location = new System.Drawing.Point(327, 19);
            this.btn_Port2_Sort_B_L_N.Name = "btn_Port2_Sort_B_L_N";
            this.btn_Port2_Sort_B_L_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_B_L_N.TabIndex = 22;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_B_L_N, "Bottom left corner into <N> type serial number");
            this.btn_Port2_Sort_B_L_N.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_B_L_N.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_T_L_N
            // 
            this.btn_Port2_Sort_T_L_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_T_L_N.ImageIndex = 7;
            this.btn_Port2_Sort_T_L_N.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_T_L_N.Location = new System.Drawing.Point(351, 19);
            this.btn_Port2_Sort_T_L_N.Name = "btn_Port2_Sort_T_L_N";
            this.btn_Port2_Sort_T_L_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_T_L_N.TabIndex = 21;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_T_L_N, "Upper left corner into <N> type serial number");
            this.btn_Port2_Sort_T_L_N.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_T_L_N.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_B_R_N
            // 
            this.btn_Port2_Sort_B_R_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_B_R_N.ImageIndex = 10;
            this.btn_Port2_Sort_B_R_N.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_B_R_N.Location = new System.Drawing.Point(279, 19);
            this.btn_Port2_Sort_B_R_N.Name = "btn_Port2_Sort_B_R_N";
            this.btn_Port2_Sort_B_R_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_B_R_N.TabIndex = 20;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_B_R_N, "Bottom right corner into <N> type serial number");
            this.btn_Port2_Sort_B_R_N.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_B_R_N.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_T_R_N
            // 
            this.btn_Port2_Sort_T_R_N.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_T_R_N.ImageIndex = 9;
            this.btn_Port2_Sort_T_R_N.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_T_R_N.Location = new System.Drawing.Point(303, 19);
            this.btn_Port2_Sort_T_R_N.Name = "btn_Port2_Sort_T_R_N";
            this.btn_Port2_Sort_T_R_N.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_T_R_N.TabIndex = 19;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_T_R_N, "Upper right corner into <N> type serial number");
            this.btn_Port2_Sort_T_R_N.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_T_R_N.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_T_L_Z
            // 
            this.btn_Port2_Sort_T_L_Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_T_L_Z.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Port2_Sort_T_L_Z.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Port2_Sort_T_L_Z.ImageIndex = 3;
            this.btn_Port2_Sort_T_L_Z.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_T_L_Z.Location = new System.Drawing.Point(255, 19);
            this.btn_Port2_Sort_T_L_Z.Name = "btn_Port2_Sort_T_L_Z";
            this.btn_Port2_Sort_T_L_Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_T_L_Z.TabIndex = 18;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_T_L_Z, "Upper left corner into <Z> type serial number");
            this.btn_Port2_Sort_T_L_Z.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_T_L_Z.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_T_R__Z
            // 
            this.btn_Port2_Sort_T_R__Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_T_R__Z.ImageIndex = 4;
            this.btn_Port2_Sort_T_R__Z.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_T_R__Z.Location = new System.Drawing.Point(231, 19);
            this.btn_Port2_Sort_T_R__Z.Name = "btn_Port2_Sort_T_R__Z";
            this.btn_Port2_Sort_T_R__Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_T_R__Z.TabIndex = 17;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_T_R__Z, "Upper right corner into <Z> type serial number");
            this.btn_Port2_Sort_T_R__Z.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_T_R__Z.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_B_L_Z
            // 
            this.btn_Port2_Sort_B_L_Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_B_L_Z.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Port2_Sort_B_L_Z.ImageIndex = 5;
            this.btn_Port2_Sort_B_L_Z.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_B_L_Z.Location = new System.Drawing.Point(207, 19);
            this.btn_Port2_Sort_B_L_Z.Name = "btn_Port2_Sort_B_L_Z";
            this.btn_Port2_Sort_B_L_Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_B_L_Z.TabIndex = 16;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_B_L_Z, "Bottom left corner into <Z> type serial number");
            this.btn_Port2_Sort_B_L_Z.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_B_L_Z.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // btn_Port2_Sort_B_R_Z
            // 
            this.btn_Port2_Sort_B_R_Z.BackColor = System.Drawing.Color.Transparent;
            this.btn_Port2_Sort_B_R_Z.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Port2_Sort_B_R_Z.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Port2_Sort_B_R_Z.ImageIndex = 6;
            this.btn_Port2_Sort_B_R_Z.ImageList = this.imageList_lockico;
            this.btn_Port2_Sort_B_R_Z.Location = new System.Drawing.Point(183, 19);
            this.btn_Port2_Sort_B_R_Z.Name = "btn_Port2_Sort_B_R_Z";
            this.btn_Port2_Sort_B_R_Z.Size = new System.Drawing.Size(25, 25);
            this.btn_Port2_Sort_B_R_Z.TabIndex = 15;
            this.toolTip_Hint.SetToolTip(this.btn_Port2_Sort_B_R_Z, "Bottom right corner into <Z> type serial number");
            this.btn_Port2_Sort_B_R_Z.UseVisualStyleBackColor = false;
            this.btn_Port2_Sort_B_R_Z.Click += new System.EventHandler(this.btn_Port2_Sort_B_R_Z_Click);
            // 
            // numUpDown_Port2_ColCount
            // 
            this.numUpDown_Port2_ColCount.Location = new System.Drawing.Point(5, 22);
            this.numUpDown_Port2_ColCount.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numUpDown_Port2_ColCount.Name = "numUpDown_Port2_ColCount";
            this.numUpDown_Port2_ColCount.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port2_ColCount.TabIndex = 3;
            this.numUpDown_Port2_ColCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_Port2_ColCount.ValueChanged += new System.EventHandler(this.numUpDown_Port2_RowCount_ValueChanged);
            // 
            // numUpDown_Port2_RowCount
            // 
            this.numUpDown_Port2_RowCount.Location = new System.Drawing.Point(68, 22);
            this.numUpDown_Port2_RowCount.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numUpDown_Port2_RowCount.Name = "numUpDown_Port2_RowCount";
            this.numUpDown_Port2_RowCount.Size = new System.Drawing.Size(51, 21);
            this.numUpDown_Port2_RowCount.TabIndex = 2;
            this.numUpDown_Port2_RowCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_Port2_RowCount.ValueChanged += new System.EventHandler(this.numUpDown_Port2_RowCount_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "Col count";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(66, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "Row count";
            // 
            // btn_ConnectSetup
            // 
            this.btn_ConnectSetup.Location = new System.Drawing.Point(351, 403);
            this.btn_ConnectSetup.Name = "btn_ConnectSetup";
            this.btn_ConnectSetup.Size = new System.Drawing.Size(75, 23);
            this.btn_ConnectSetup.TabIndex = 5;
            this.btn_ConnectSetup.Text = "Setup";
            this.btn_ConnectSetup.UseVisualStyleBackColor = true;
            this.btn_ConnectSetup.Click += new System.EventHandler(this.btn_ConnectSetup_Click);
            // 
            // Fm_ScreenParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 447);
            this.Controls.Add(this.tabcon_ScreenParameters);
            this.Controls.Add(this.pnl_ScreenList);
            this.Controls.Add(this.pnl_Status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_ScreenParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameters Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_ScreenParams_FormClosing);
            this.Load += new System.EventHandler(this.Fm_ScreenParams_Load);
            this.pnl_Status.ResumeLayout(false);
            this.pnl_Status.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.pnl_ScreenList.ResumeLayout(false);
            this.tabcon_ScreenParameters.ResumeLayout(false);
            this.tabpg_BasicParameters.ResumeLayout(false);
            this.pnl_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbox_Van_Mode.ResumeLayout(false);
            this.gbox_Van_Mode.PerformLayout();
            this.grpbox_DDNS.ResumeLayout(false);
            this.grpbox_DDNS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_DDNSPort)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.grpbox_NetServer.ResumeLayout(false);
            this.grpbox_NetServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_FTPPort)).EndInit();
            this.grpbox_NetStaticIP.ResumeLayout(false);
            this.grpbox_NetStaticIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_NetPort)).EndInit();
            this.grpbox_NetConnect.ResumeLayout(false);
            this.grpbox_NetConnect.PerformLayout();
            this.grpbox_BasicParameters.ResumeLayout(false);
            this.grpbox_BasicParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Screen_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Screen_W)).EndInit();
            this.tabpg_ScanConfig.ResumeLayout(false);
            this.grpbox_ScanMode.ResumeLayout(false);
            this.tabpg_ConnectConfig.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabcon_Connection.ResumeLayout(false);
            this.tabpg_Port1.ResumeLayout(false);
            this.tabpg_Port1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_RecHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_RecWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Port1)).EndInit();
            this.pnl_port1_1.ResumeLayout(false);
            this.pnl_port1_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_RowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port1_ColCount)).EndInit();
            this.tabpg_Port2.ResumeLayout(false);
            this.tabpg_Port2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_RecHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_RecWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Port2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_ColCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Port2_RowCount)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
