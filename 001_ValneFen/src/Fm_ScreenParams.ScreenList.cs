/*
 * Edits a two-level tree of LED display groups (level 0, image index 0) and screens (level 1,
 * image index 1). It keeps the tree and the in-memory group/screen XmlDocument m_group_screen_xml
 * in step, and every add or delete writes that document to g_yb_project_group_screen_xml_path at
 * once. The constructor stores the project paths and unlocks or locks the network fields according
 * to nAdvance. It also fills the device and storage lists from the device list XML and global
 * data. The Load event then builds the tree from the group/screen XML, and closing the form
 * rewrites the group info XML from whatever the tree holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ValneFen.YBProgram;
using System.Xml;
using GNU.Gettext.WinForms;
using YQLedNetServerLib;

namespace ValneFen{
    public partial class Fm_ScreenParams : Form{
        /// <summary>
        /// Passed to Localizer.Localize in the constructor together with the global catalog.
        /// </summary>
        ObjectPropertiesStore store = new ObjectPropertiesStore(); //界面语言翻译。
        /// <summary>
        /// Project root folder as given by the caller; kept for the lifetime of the form.
        /// </summary>
        private string g_yb_project_path = "";
        /// <summary>
        /// Group/screen XML file that every add and delete saves to immediately, and that the Load
        /// event reads to build the tree.
        /// </summary>
        private string g_yb_project_group_screen_xml_path = "";
        private string g_yb_project_program_xml_path = "";
        /// <summary>
        /// Derived in the constructor as the folder of the group/screen XML plus
        /// "temp_group_screen.xml".
        /// </summary>
        private string g_yb_temp_group_screen_xml_path = "";
        /// <summary>
        /// Folder that receives each new screen's "&lt;guid&gt;_scan.xml" and
        /// "&lt;guid&gt;_receivecard.xml" paths.
        /// </summary>
        private string g_yb_project_scan_xml_path = "";
        private string g_yb_import_project_path = "";
        private string g_yb_export_project_path = "";
        /// <summary>
        /// Window handle of the main form, stored from the constructor argument.
        /// </summary>
        private IntPtr m_mainfm_handler = IntPtr.Zero;

        /// <summary>
        /// Order matters here: InitializeComponent must run before Localize and before any control
        /// is touched, and the paths must be stored before the device lists are filled.
        /// </summary>
        public Fm_ScreenParams(FmMain_v2 tmp_fm_main, string project_path, string screen_xml_path, string program_xml_path,string project_scan_path, int nAdvance, YBScreen ybscreen, IntPtr mainfm_handler){
            InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, store);


            m_mainfm_handler = mainfm_handler;
            fm_main = tmp_fm_main;
            g_yb_project_path = project_path;
            g_yb_project_group_screen_xml_path = screen_xml_path;
            g_yb_project_program_xml_path = program_xml_path;
            g_yb_project_scan_xml_path = project_scan_path;
            m_nAdvance = nAdvance;
            m_curSel_ybcreen = ybscreen;

			// In mode 1 the address, server id, FTP and DDNS fields are read-only and the dialog
			// buttons next to them are shown, so values can only change through those dialogs; any
			// other value of nAdvance makes the fields directly editable and hides the buttons.
			if (m_nAdvance == 1)
			{
				txtbox_NetIPAddress.Enabled = false;
				num_NetPort.Enabled = false;
				btn_NetStaticIPConfig.Visible = true;
				txtbox_NetServerID.Enabled = false;
                // The FTP address and port follow the server id box, so all three are locked or
                // unlocked together.
                txtbox_FTPIP.Enabled = txtbox_NetServerID.Enabled;
                num_FTPPort.Enabled = txtbox_NetServerID.Enabled;
				btn_NetServerIPConfig.Visible = true;
				btn_NetServerConifg.Visible = true;
				txtbox_DDNS.Enabled = false;
				// num_NetPort ends up with the same Enabled value as the DDNS box; in both
				// branches that equals what was set two lines earlier.
				num_NetPort.Enabled = txtbox_DDNS.Enabled;
				btn_DDNSIPConfig.Visible = !txtbox_DDNS.Enabled;
                btn_VAN_Controller_config.Visible = true;
                btn_VAN_svr_config.Visible = true;
			}
			else
			{
				txtbox_NetIPAddress.Enabled = true;
				num_NetPort.Enabled = true;
				btn_NetStaticIPConfig.Visible = false;
				txtbox_NetServerID.Enabled = true;
                txtbox_FTPIP.Enabled = txtbox_NetServerID.Enabled;
                num_FTPPort.Enabled = txtbox_NetServerID.Enabled;
				btn_NetServerIPConfig.Visible = false;
				btn_NetServerConifg.Visible = false;
				txtbox_DDNS.Enabled = true;
				num_NetPort.Enabled = txtbox_DDNS.Enabled;
				btn_DDNSIPConfig.Visible = !txtbox_DDNS.Enabled;
                btn_VAN_Controller_config.Visible = false;
                btn_VAN_svr_config.Visible = false;
			}

            //临时分组界面xml文件
            int i = 0;
            // Finds the last backslash so the temp file lands beside the group/screen XML:
            // "C:\p\group.xml" gives i = 4 and "C:\p\temp_group_screen.xml". With no backslash, i
            // is -1, Substring(0, 0) is empty, and only the bare file name remains.
            i = screen_xml_path.LastIndexOf('\\');
            g_yb_temp_group_screen_xml_path = screen_xml_path.Substring(0, i + 1) + "temp_group_screen.xml";

            //打开软件设备列表xml文件
            m_device_list_xml = YBDeviceListXmlTools.Open_Device_List_XML(GobalData.gdata_yb_appsoft_device_list_xml_path);
            // Handlers are detached while both lists are cleared and refilled, so a selection
            // change caused by Clear cannot run the device or storage logic on half-filled lists;
            // they are attached again once both lists are complete.
            cbb_DeviceType.SelectedIndexChanged -= new System.EventHandler(cbb_DeviceType_SelectedIndexChanged);
            cbb_Storage.SelectedIndexChanged -= new System.EventHandler(cbb_Storage_SelectedIndexChanged);
            cbb_DeviceType.Items.Clear();
            XmlNodeList device_list_DeviceList = YBDeviceListXmlTools.Get_device_list_DeviceList(m_device_list_xml, 0);
            foreach (XmlNode x_device_list_DeviceList in device_list_DeviceList)
            {
                XmlElement device_list_element = (XmlElement)x_device_list_DeviceList;
                if (device_list_element != null)
                {
                    // Only the name text of each device entry goes into the list, in the order the
                    // device list XML returns them.
                    string device_name = device_list_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_name).InnerText;
                    cbb_DeviceType.Items.Add(device_name);
                }
            }
            cbb_Storage.Items.Clear();
            // Loop is 1-based, hence the j-1 index; each storage entry is translated through the
            // catalog before it is shown.
            for(int j=1;j<=GobalData.Storage_ary.Length;j++)
            {
                cbb_Storage.Items.Add(GobalData.allcatalog.GetString(GobalData.Storage_ary[j-1]));
            }
            cbb_DeviceType.SelectedIndexChanged += new System.EventHandler(cbb_DeviceType_SelectedIndexChanged);
            cbb_Storage.SelectedIndexChanged += new System.EventHandler(cbb_Storage_SelectedIndexChanged);
            // The language enum is passed on as its integer value to choose the quick scan list
            // for that language.
            int language_type = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);

            OpenQuickScanList(language_type, GobalData.gdata_yb_appsoft_quick_scan_xml_path);
        }

        /// <summary>
        /// Copies the global error log and design-form settings into fields first, because the tree
        /// loader's error path and Add_Screen_Node both read them.
        /// </summary>
        private void Fm_ScreenParams_Load(object sender, EventArgs e){
            g_YB_ErrorLog = GobalData.gdata_YB_ErrorLog;
            g_YB_AppSoft_DesignForm_Param_Settins = GobalData.gdata_YB_AppSoft_DesignForm_Param_Settins;

            // Fills the tree and, through the ref argument, replaces m_group_screen_xml with the
            // document parsed from the file, which every later edit modifies and saves.
            YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML(g_yb_project_group_screen_xml_path, ref m_group_screen_xml);
            treeview_ScreenList.ExpandAll();
        }

        /************************参数配置，网络参数配置**********************************/
        /***************************************************
         * 网络参数设置，静态IP设置
         * *************************************************/
        private void btn_NetStaticIPConfig_Click(object sender, EventArgs e){
            // GobalData.GetScreenNode resolves the current selection to a screen node; when it
            // yields null the click does nothing.
            TreeNode node = treeview_ScreenList.SelectedNode;
            TreeNode screen_node = GobalData.GetScreenNode(node);
            if (screen_node == null){
                return;
            }
            YBScreen ybScreen = (YBScreen)screen_node.Tag;

            Fm_NetParams dlg = new Fm_NetParams(ybScreen, treeview_ScreenList, m_group_screen_xml, g_yb_project_group_screen_xml_path);
            dlg.Icon = this.Icon;
			//显示网络操作窗口
			dlg.m_bModeLocked = false;
            // Modal; the code below runs only after the dialog closes and reads the values back
            // from the same YBScreen object that was handed to it.
            dlg.ShowDialog();
            // network_mode selects which fields to refresh: 0 shows IP and TCP port (static IP
            // radio), 1 shows server id, FTP IP and FTP port, 2 shows DDNS and TCP port, and 3
            // only checks the VAN radio button; any other value leaves the fields unchanged.
            if (ybScreen.network_mode == 0){
                // ValueChanged is unhooked while the port is set from code, so the change handler
                // does not run for a value that came from the screen itself.
                num_NetPort.ValueChanged -= new System.EventHandler(num_NetPort_ValueChanged);
                txtbox_NetIPAddress.Text = ybScreen.ip;
                num_NetPort.Value = ybScreen.tcp_port;
                num_NetPort.ValueChanged += new System.EventHandler(num_NetPort_ValueChanged);
                radbtn_NetStaticIP.Checked = true;
            } else if (ybScreen.network_mode == 1){
                // Same guard for the FTP port while the server-mode values are copied in.
                num_FTPPort.ValueChanged -= new System.EventHandler(num_FTPPort_ValueChanged);
                txtbox_NetServerID.Text = ybScreen.network_id;
                txtbox_FTPIP.Text = ybScreen.ftp_ip;
                num_FTPPort.Value = ybScreen.ftp_port;
                num_FTPPort.ValueChanged += new System.EventHandler(num_FTPPort_ValueChanged);
                radbtn_NetServer.Checked = true;
            } else if (ybScreen.network_mode == 2){
                num_NetPort.ValueChanged -= new System.EventHandler(num_NetPort_ValueChanged);
                txtbox_DDNS.Text = ybScreen.ddns;
                num_NetPort.Value = ybScreen.tcp_port;
                num_NetPort.ValueChanged += new System.EventHandler(num_NetPort_ValueChanged);
                radbtn_DDNS.Checked = true;
            } else if (ybScreen.network_mode == 3){
                rdoBtn_van_mode.Checked = true;
            }
         }


        /***************************************************
         * 网络参数设置，通过服务器获取服务
         * *************************************************/
        private void btn_NetServerIPConfig_Click(object sender, EventArgs e){
            // Same flow as the static IP button: resolve the selected screen, edit it in
            // Fm_NetParams, then copy the result for its network_mode back into the fields.
            TreeNode node = treeview_ScreenList.SelectedNode;
            TreeNode screen_node = GobalData.GetScreenNode(node);
            if (screen_node == null)
            {
                return;
            }
            YBScreen ybScreen = (YBScreen)screen_node.Tag;

            Fm_NetParams dlg = new Fm_NetParams(ybScreen, treeview_ScreenList, m_group_screen_xml, g_yb_project_group_screen_xml_path);
            dlg.Icon = this.Icon;
            //显示网络操作窗口
			dlg.m_bModeLocked = false;
            dlg.ShowDialog();
            if (ybScreen.network_mode == 0){
                num_NetPort.ValueChanged -= new System.EventHandler(num_NetPort_ValueChanged);
                txtbox_NetIPAddress.Text = ybScreen.ip;
                num_NetPort.Value = ybScreen.tcp_port;
                num_NetPort.ValueChanged += new System.EventHandler(num_NetPort_ValueChanged);
                radbtn_NetStaticIP.Checked = true;
            } else if (ybScreen.network_mode == 1)	{
                num_FTPPort.ValueChanged -= new System.EventHandler(num_FTPPort_ValueChanged);
                txtbox_NetServerID.Text = ybScreen.network_id;
                txtbox_FTPIP.Text = ybScreen.ftp_ip;
                num_FTPPort.Value = ybScreen.ftp_port;
                num_FTPPort.ValueChanged += new System.EventHandler(num_FTPPort_ValueChanged);
                radbtn_NetServer.Checked = true;
            } else if (ybScreen.network_mode == 2){
                num_NetPort.ValueChanged -= new System.EventHandler(num_NetPort_ValueChanged);
                txtbox_DDNS.Text = ybScreen.ddns;
                num_NetPort.Value = ybScreen.tcp_port;
                num_NetPort.ValueChanged += new System.EventHandler(num_NetPort_ValueChanged);
                radbtn_DDNS.Checked = true;
            } else if (ybScreen.network_mode == 3){
                rdoBtn_van_mode.Checked = true;
            }
        }



        /***************************************************
         * 服务器 设置
         * *************************************************/
        private void btn_NetServerConifg_Click(object sender, EventArgs e){
            // Opens the server settings dialog over the whole tree and the shared XML document; no
            // field on this form is refreshed afterwards.
            Fm_NetServerConfig dlg = new Fm_NetServerConfig(treeview_ScreenList, m_group_screen_xml, g_yb_project_group_screen_xml_path);
            dlg.Icon = this.Icon;
            dlg.ShowDialog();
        }

        /***********************分组与显示屏树型菜单********************************/
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        //新建分组
        private void btn_AddScreen_Click(object sender, System.EventArgs e){
            // If a screen is selected, the selection moves to its parent first; Add_Group_Node
            // then appends a new top-level group and selects it. The call to btn_ModiScreen_Click
            // therefore adds a screen to the new group, so each new group starts with one screen.
            TreeNode tmp_node = treeview_ScreenList.SelectedNode;
            if (tmp_node.Level == 0){
                Add_Group_Node();
            } else if (tmp_node.Level == 1) {
                treeview_ScreenList.SelectedNode = tmp_node.Parent;
                Add_Group_Node();
            }
            btn_ModiScreen_Click(null, null);
        }

        //新建显示屏
        private void btn_ModiScreen_Click(object sender, System.EventArgs e){
            // Add_Screen_Node uses the selected node as the parent group, so a selected screen is
            // first replaced by its group.
            TreeNode tmp_node = treeview_ScreenList.SelectedNode;
            if (tmp_node.Level == 0){
                Add_Screen_Node();
            } else if (tmp_node.Level == 1){
                treeview_ScreenList.SelectedNode = tmp_node.Parent;
                Add_Screen_Node();
            }
        }

        /// <summary>
        /// Sums GetNodeCount(true) over the top-level nodes, which counts every descendant and not
        /// only direct children; groups holding 2 and 3 screens give 5.
        /// </summary>
        private int GetScreenCount(TreeView treeview)
        {
            int screen_node_count = 0;
            int group_node_count = treeview.Nodes.Count;
            System.Windows.Forms.TreeNode[] gnode = new System.Windows.Forms.TreeNode[group_node_count];

            for (int i = 0; i < group_node_count; i++)
            {
                gnode[i] = treeview.Nodes[i];
                screen_node_count += gnode[i].GetNodeCount(true);
            }
            return screen_node_count;
        }

        /// <summary>
        /// Each flag enables one deletion: the scan XML and the receive card XML named in the
        /// screen. A path is skipped when it is empty or the file does not exist; an exception from
        /// Delete is not caught here. The return value is true on every path that returns.
        /// </summary>
        private bool DeleteScreenProgramInfo(YBScreen ybscreen, bool bDeleteScanFile, bool bDeleteReceiveCardFile)
        {
            bool bReturn = true;
            if (bDeleteScanFile == true)
            {
                if (ybscreen.scan_path != "")
                {
                    System.IO.FileInfo delete_file = new System.IO.FileInfo(ybscreen.scan_path);
                    if (delete_file.Exists)
                    {
                        delete_file.Delete();
                    }
                }
            }

            if (bDeleteReceiveCardFile == true)
            {
                if (ybscreen.receivecard_path != "")
                {
                    System.IO.FileInfo delete_file = new System.IO.FileInfo(ybscreen.receivecard_path);
                    if (delete_file.Exists)
                    {
                        delete_file.Delete();
                    }
                }
            }


            return bReturn;
        }

        /// <summary>
        /// Removes the scan and receive card files of every child of a group. An empty group
        /// returns true at once, and the loop stops at the first screen whose cleanup returns
        /// false.
        /// </summary>
        private bool DeletecurGroupScreens(TreeNode group_node)
        {
            bool bReturn = true;
            YBScreen ybScreen = null;
            int screen_node_count = group_node.GetNodeCount(true);
            if (screen_node_count == 0)
            {
                return true;
            }

            // Loop is 1-based; each child's Tag must be a YBScreen for the cast to succeed.
            for (int i = 1; i <= screen_node_count; i++)
            {
                ybScreen = (YBScreen)group_node.Nodes[i - 1].Tag;
                bReturn = DeleteScreenProgramInfo(ybScreen, true, true);
                if (bReturn == false)
                {

                    break;
                }
            }
            return bReturn;
        }



        //删除显示屏
        private void btn_DeleteScreen_Click(object sender, System.EventArgs e){
            // Deletes the selected group or screen only if at least one screen would still remain
            // in the tree. Files are removed first, then the XML element, then the XML is saved,
            // and only after that does the tree node go.
            TreeNode tmp_node = treeview_ScreenList.SelectedNode;
            if (tmp_node != null){
                int screen_node_count_temp = 0;
                int group_node_count = treeview_ScreenList.Nodes.Count;
                TreeNode[] gnode = new TreeNode[group_node_count];
                if (tmp_node.Level == 0){
                    // For a group, only screens in the other groups are counted, because those are
                    // the screens left after the deletion.
                    for (int i = 0; i < group_node_count; i++){
                        gnode[i] = treeview_ScreenList.Nodes[i];
                        if (gnode[i] != tmp_node)
                        {
                            screen_node_count_temp += gnode[i].GetNodeCount(true);
                        }
                    }
                    // Example: two groups, and the other group has 0 screens; the count is 0, so
                    // the group is refused and the message is shown.
                    if ((group_node_count > 1 )&& (screen_node_count_temp > 0))
                    {
                        string group_csguid = ((YBGroup)tmp_node.Tag).csGuid;
                        string caption = GobalData.allcatalog.GetString("Prompt");
                        string text = GobalData.allcatalog.GetString("Continue to delete the group and all the screens in this group?");
                        if (MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK){
                            DeletecurGroupScreens(tmp_node);
                            YBGroup g_ybGroup = (YBGroup)tmp_node.Tag;
                            YBScreenXmlTools.Delete_XmlElement_Group(ref m_group_screen_xml, g_ybGroup);
                            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml,g_yb_project_group_screen_xml_path);
                            treeview_ScreenList.Nodes.Remove(tmp_node);
                        }
                    }
                    else{
						MessageBox.Show(GobalData.allcatalog.GetString("This group contains the last display screen, you can not delete the group!"));
                    }
                }
                else if (tmp_node.Level == 1){
                    // For a screen, every screen in the tree is counted, including the selected
                    // one.
                    for (int i = 0; i < group_node_count; i++){
                        gnode[i] = treeview_ScreenList.Nodes[i];
                        screen_node_count_temp += gnode[i].GetNodeCount(true);
                    }
                    // A count of 1 means the selected screen is the last one, so it is kept.
                    if (screen_node_count_temp > 1){
                        string screen_csguid = ((YBScreen)tmp_node.Tag).csGuid;
                        string caption = GobalData.allcatalog.GetString("Prompt");
                        string text = GobalData.allcatalog.GetString("Continue to delete the screen?");
                        if (MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK){
                            YBScreen g_ybScreen = (YBScreen)tmp_node.Tag;
                            DeleteScreenProgramInfo(g_ybScreen, true, true);
                            YBScreenXmlTools.Delete_XmlElement_Screen(ref m_group_screen_xml, g_ybScreen);
                            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
                            // Removed from its group: Mono's top-level collection removes only its own nodes.
                            tmp_node.Remove();
                        }
                    }
                    else
                    {
						MessageBox.Show(GobalData.allcatalog.GetString("This group contains the last display screen, you can not delete the group!"));
                    }

                }
            }
            else
            {
				MessageBox.Show(GobalData.allcatalog.GetString("Please select the node to be removed!"));
            }
        }

        /// <summary>
        /// Builds a fresh set of tree nodes from the group/screen XML file on disk, not from the
        /// tree on the form. It returns true when the group with this csGuid has at least one
        /// child. An unknown guid gives false, and any exception is logged and also gives false.
        /// </summary>
        private bool YB_Fm_ScreenParams_Check_Group_IsExists_Screen(string group_csguid){
            bool b_group_exit_screen = false;
            try{
                YBProgramXmlTools pro_tools = new YBProgramXmlTools();
                YBScreen temp_selectNode = null;
                XmlDocument temp_xml_doc = new XmlDocument();
                TreeNode group_node = null;


                // temp_selectNode is null and temp_xml_doc is a new document, so this call does
                // not touch the form's tree or m_group_screen_xml.
                TreeNode[] tvnodes = pro_tools.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(g_yb_project_group_screen_xml_path, false, temp_selectNode, ref group_node, ref temp_xml_doc);
                if (tvnodes != null){
                    for (int i = 0; i < tvnodes.Length; i++)
                    {
                        group_node = tvnodes[i];
                        YBGroup ybGroup = (YBGroup)group_node.Tag;
                        if (ybGroup.csGuid == group_csguid)
                        {
                            int mynodeCount = group_node.Nodes.Count;
                            if (mynodeCount > 0)
                            {
                                b_group_exit_screen = true;
                                break;
                            }
                            else
                            {
                                b_group_exit_screen=false;
                                break;
                            }
                        }



                    }
                }


            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("Fm_ScreenParams", "YB_Fm_ScreenParams_Check_Group_IsExists_Screen", e.Message.ToString());

            }
            return b_group_exit_screen;
        }

        /// <summary>
        /// Same disk-based scan as the group check, but it finds the screen with this csGuid in any
        /// group and reports whether that screen node has children of its own. The break only
        /// leaves the inner loop, and later groups leave the result unchanged unless they contain
        /// the same guid.
        /// </summary>
        private bool YB_Fm_ScreenParams_Check_Screen_IsExists_Program(string screen_csguid){
            bool b_screen_exit_program = false;
            TreeNode group_node = null;
            TreeNode screen_node = null;
            int mynodeCount = 0;
            try
            {
                YBProgramXmlTools pro_tools = new YBProgramXmlTools();
                YBScreen temp_selectNode = null;
                XmlDocument temp_xml_doc = new XmlDocument();
                TreeNode selectedNode = null;


                TreeNode[] tvnodes = pro_tools.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(g_yb_project_group_screen_xml_path, false, temp_selectNode, ref selectedNode, ref temp_xml_doc);
                if (tvnodes != null)
                {
                    for (int i = 0; i < tvnodes.Length; i++)
                    {
                        group_node = tvnodes[i];
                        mynodeCount = group_node.Nodes.Count;
                        if (mynodeCount > 0)
                        {

                            for (int j = 0; j < mynodeCount; j++)
                            {
                                screen_node = group_node.Nodes[j];
                                YBScreen ybScreen = (YBScreen)screen_node.Tag;
                                if (ybScreen.csGuid == screen_csguid)
                                {
                                    // mynodeCount is reused here for the screen's own child count;
                                    // after the break the outer loop reads a fresh group count.
                                    mynodeCount = screen_node.Nodes.Count;
                                    if (mynodeCount > 0)
                                    {
                                        b_screen_exit_program = true;
                                        break;
                                        
                                    }
                                    else
                                    {
                                        b_screen_exit_program = false;
                                        break;
                                    }
                                }

                            }
                        }

                    }
                }


            }
            catch (Exception e)
            {
                g_YB_ErrorLog.YB_WriterLog("Fm_ScreenParams", "YB_Fm_ScreenParams_Check_Screen_IsExists_Program", e.Message.ToString());

            }
            return b_screen_exit_program;
        }


        /// <summary>
        /// Rebuilds the form's tree from the XML file. The parsed document is returned to the
        /// caller through temp_xml_doc. The node matching m_curSel_ybcreen is selected when the
        /// loader reports one with non-empty text; otherwise the first group is selected. Any
        /// exception is logged and null is returned.
        /// </summary>
        private TreeNode[] YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML(String yb_xml_file, ref XmlDocument temp_xml_doc)
        {
            try
            {
                // The tree is cleared first, so reloading never duplicates groups.
                this.treeview_ScreenList.Nodes.Clear();
                YBProgramXmlTools pro_tools = new YBProgramXmlTools();
                TreeNode selectedNode = null;
                TreeNode[] tvnodes = pro_tools.YB_Get_Group_Screen_By_GroupInfo_Soft_XML(yb_xml_file, false, this.m_curSel_ybcreen, out selectedNode, ref temp_xml_doc);
                  if (tvnodes != null)
                  {
                      for (int i = 0; i < tvnodes.Length; i++)
                      {
                          treeview_ScreenList.Nodes.Add(tvnodes[i]);
                      }
                  }
                  // selectedNode comes from the loader's out argument; if it is null, the Text
                  // access throws and the catch below handles it.
                  if (selectedNode.Text != "")
                  {
                      this.treeview_ScreenList.SelectedNode = selectedNode;
                  }
                  else
                  {
                      if (this.treeview_ScreenList.Nodes.Count > 0)
                      {
                          this.treeview_ScreenList.SelectedNode = this.treeview_ScreenList.Nodes[0];
                      }
                  }
                    return tvnodes;
            }
            catch (Exception e_group)
             {
                 g_YB_ErrorLog.YB_WriterLog("Fm_ScreenParams", "YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML", e_group.Message.ToString());
                 return null;
             }
        }

        /// <summary>
        /// Image index 0 marks the node as a group; SetScreenEnabled relies on this to tell groups
        /// from screens. A new GUID identifies the group in the XML, and the element is added with
        /// no reference node, saved, and only then shown and selected.
        /// </summary>
        private void Add_Group_Node()
        {
            TreeNode tvnode = new TreeNode();
            tvnode.Text = YB_FmMain_Get_Group_Name();
            tvnode.ImageIndex = 0;
            tvnode.SelectedImageIndex = 0;
            YBGroup ybgroup = new YBGroup();
            ybgroup.soft_name = tvnode.Text;
            ybgroup.soft_checked = 1;
            ybgroup.soft_locked = 0;
            ybgroup.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
            tvnode.Tag = ybgroup;
            YBScreenXmlTools.Add_XmlElement_Group(ref m_group_screen_xml, null, ybgroup);
            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
            this.treeview_ScreenList.Nodes.Add(tvnode);
            this.treeview_ScreenList.SelectedNode = tvnode;
        }

        /// <summary>
        /// Returns "Group-n", where n is the lowest number from 1 to the group count not already
        /// used after the '-' in an existing group name, or count+1 if all are used. Example:
        /// Group-1 and Group-3 give Group-2, while Group-1 and Group-2 give Group-3.
        /// </summary>
        private string YB_FmMain_Get_Group_Name()
        {
            string return_group_name = "";
            // With no tree there is nothing to compare against, so the first name is returned.
            if (treeview_ScreenList == null){
                return GobalData.allcatalog.GetString("Group") + "-" + Convert.ToString(1);
            }
            //求出组个数；
            int group_count = 0;
            group_count = treeview_ScreenList.Nodes.Count;


            string str_group_ord = "";
            System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
            for (int i = 0; i < group_count; i++)
            {
                str_group_ord = treeview_ScreenList.Nodes[i].Text;
                // Takes the text between the first and second '-'; a group text without '-' makes
                // index 1 throw, and "Group-2-x" yields "2".
                str_group_ord = str_group_ord.Split('-')[1];
                hashTable.Add(i, str_group_ord);
            }
            for (int i = 0; i < group_count; i++)
            {
                // Numbers are compared as strings, so "02" in a name does not count as 2.
                if (!hashTable.ContainsValue(((Int32)(i + 1)).ToString()))
                {
                    return_group_name = GobalData.allcatalog.GetString("Group") + "-" + (i + 1).ToString();
                    return return_group_name;
                }
            }

            return_group_name = GobalData.allcatalog.GetString("Group") + "-" + ((Int32)(group_count + 1)).ToString();
            return return_group_name;
        }

        /// <summary>
        /// The selected node must be a group whose Tag is a YBGroup; both callers move the
        /// selection to a group first. The screen gets a name and number from
        /// YB_FmMain_Get_Screen_Name, an IP address derived from that number, and defaults from the
        /// device list and design settings. It is written to the XML before it is added to the tree
        /// and to the group's screens array.
        /// </summary>
        private void Add_Screen_Node(){
            try{
                TreeNode tv_subnode = new TreeNode();
                //先产生新加入节点的下标
                TreeNode tv_parent = this.treeview_ScreenList.SelectedNode;
                int screen_ord = 0;
                string screen_name = YB_FmMain_Get_Screen_Name(treeview_ScreenList, ref screen_ord);
                byte[] temp_ip_d = new byte[4];
                byte ybtemp1 = 0;
                byte ybtemp2 = 0;
                // Maps the screen number to the last two octets of 192.168.x.y. Numbers below 199
                // are used as-is, for example 5 gives 192.168.0.5. From 199 to 253 one is added,
                // so 199 gives 192.168.0.200. From 254 the third octet is 1 and the last is
                // ord-252, so 254 gives 192.168.1.2.
                if (screen_ord < 199)
                {
                    ybtemp1 = (byte)screen_ord;
                    ybtemp2 = 0;
                }
                else if (screen_ord > 198 && screen_ord < 254)
                {
                    ybtemp1 = (byte)(screen_ord + 1);
                    ybtemp2 = 0;
                }
                else
                {
                    // The byte cast wraps above 255: 600 gives (byte)348, which is 92.
                    ybtemp1 = (byte)(screen_ord - 252);
                    ybtemp2 = 1;
                }
                temp_ip_d[0] = 192;
                temp_ip_d[1] = 168;
                temp_ip_d[2] = ybtemp2;
                temp_ip_d[3] = ybtemp1;
                string ip_value = temp_ip_d[0].ToString()+"."+temp_ip_d[1].ToString()+"."+temp_ip_d[2].ToString()+"."+temp_ip_d[3].ToString();

                int device_width = 0;//显示的宽
                int device_height = 0;//显示的高s
                // The default device element supplies the type, name, size, receiver support, scan
                // value and send port count read below.
                XmlElement Soft_Device_List_Element_Def_Device = YBDeviceListXmlTools.Get_device_list_Def_Device(m_device_list_xml, ref device_width, ref device_height);


                YBScreen ybScreen = new YBScreen();
                ybScreen.group_csGuid = ((YBGroup)tv_parent.Tag).csGuid;
                ybScreen.group_name = ((YBGroup)tv_parent.Tag).soft_name;
                ybScreen.soft_name = screen_name;
                ybScreen.ip = ip_value;
                ybScreen.ftp_ip = ip_value;
                // An eight-digit zero-padded id, so screen 4 gets NET_00000004; the remote FTP
                // folder uses the same string.
                ybScreen.network_id = "NET_" + screen_ord.ToString("D8");
                ybScreen.remote_ftp_dir = ybScreen.network_id;
                ybScreen.server_ip = GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP;
                ybScreen.server_port = GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port;
                ybScreen.ddns = GobalData.Get_Default_DDNS(treeview_ScreenList);
                ybScreen.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                ybScreen.soft_checked = 1;
                ybScreen.soft_locked = 0;
                // The configured background color name is resolved with Color.FromName and stored
                // as a hex string.
                ybScreen.soft_backcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(Color.FromName(g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackColor));
                ybScreen.soft_backimage_visable = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_BackgroudImage_Visible;
                ybScreen.soft_grid_color = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Color;
                ybScreen.soft_grid_visable = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Grid_Visable;
                ybScreen.soft_Left = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Left;
                ybScreen.soft_top = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Top;
                ybScreen.device_type = Convert.ToInt32(Soft_Device_List_Element_Def_Device.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_type).InnerText);
                ybScreen.device_name = Soft_Device_List_Element_Def_Device.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_name).InnerText;
                ybScreen.soft_width = Convert.ToInt32(Soft_Device_List_Element_Def_Device.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_def_width).InnerText);
                ybScreen.soft_height = Convert.ToInt32(Soft_Device_List_Element_Def_Device.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_def_height).InnerText);
                // The old_* copies let Save_Group_Node_Info detect a later change of device type
                // or size.
                ybScreen.old_device_type = ybScreen.device_type;
                ybScreen.old_soft_width = ybScreen.soft_width;
                ybScreen.old_soft_height = ybScreen.soft_height;
                ybScreen.soft_fix_to_window = g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_AutoSize;

                // The scan and receive card files are named by the screen GUID, so two screens
                // with the same name cannot collide.
                string curfilePath = g_yb_project_scan_xml_path + "\\" + ybScreen.csGuid + "_scan.xml";
                ybScreen.scan_path = curfilePath;
                int intbuff = Convert.ToInt32(Soft_Device_List_Element_Def_Device.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText);
                // Only the value 1 enables receive card support; any other number disables it.
                if (intbuff == 1){
                    ybScreen.breceivecard = true;
                } else{
                    ybScreen.breceivecard = false;
                }

                ybScreen.scan_yq = Convert.ToInt32(Soft_Device_List_Element_Def_Device.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
                ybScreen.send_port_count = Convert.ToInt32(Soft_Device_List_Element_Def_Device.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);
                string curReceiveFilePath = g_yb_project_scan_xml_path + "\\" + ybScreen.csGuid + "_receivecard.xml";
                ybScreen.receivecard_path = curReceiveFilePath;
                tv_subnode.Text = ybScreen.soft_name;
                tv_subnode.Tag = ybScreen;
                tv_subnode.ImageIndex = 1;
                tv_subnode.SelectedImageIndex = 1;

                // The XML is updated and saved before the node joins the tree; if this step
                // throws, the screen never appears in the tree.
                YBScreenXmlTools.Add_XmlElement_Screen(ref m_group_screen_xml, (YBGroup)tv_parent.Tag, ybScreen,  g_yb_project_scan_xml_path);
                YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);


                tv_parent.Nodes.Add(tv_subnode);
                // Back-reference from the screen data to its tree node, set after the node is
                // added so its Parent is valid below.
                ybScreen.soft_screen_node = tv_subnode;
                this.treeview_ScreenList.SelectedNode = tv_subnode;

                // The group's screens array grows by one, copying the old entries and appending
                // the new screen; a group with 2 screens ends with 3, the new one at index 2.
                YBGroup ybgroup = (YBGroup)tv_subnode.Parent.Tag;
                if (ybgroup.screens == null){
                    ybgroup.screens = new YBScreen[1];
                    ybgroup.screens[0] = ybScreen;
                } else{
                    int nOldLen = ybgroup.screens.Length;
                    YBScreen[] yboldscreens = ybgroup.screens;
                    ybgroup.screens = new YBScreen[nOldLen + 1];
                    for (int i = 0; i < nOldLen; i++){
                        ybgroup.screens[i] = yboldscreens[i];
                    }
                    ybgroup.screens[nOldLen] = ybScreen;
                }
            } catch (Exception e_screen){
                g_YB_ErrorLog.YB_WriterLog("Fm_ScreenParams", "Add_Screen_Node", e_screen.Message.ToString());
            }
        }

        /// <summary>
        /// Every YBScreen under every group is counted, then 1 is added, and more while that number
        /// is already used by a screen name or network id. Example: with 3 screens in
        /// total, this returns Screen-4 and screen_ord becomes 4.
        /// </summary>
        private string YB_FmMain_Get_Screen_Name(TreeView treeview, ref int screen_ord)
        {
            string return_screen_name = "";
            int screen_node_count_temp = 0;
            int group_node_count = treeview.Nodes.Count;
            int i;
            TreeNode group_node = null;
            List<string> used_names = new List<string>();


            // screen_ord is not reset here and keeps the caller's starting value, which is 0 at
            // the shown call.
            for (i = 1; i <= group_node_count; i++){
                group_node = treeview.Nodes[i - 1];
                screen_node_count_temp = group_node.Nodes.Count;
                for (int j = 1; j <= screen_node_count_temp; j++)
                {
                    // Only nodes tagged with a YBScreen count toward the number and the used
                    // names.
                    if (group_node.Nodes[j - 1].Tag is YBScreen){
                        YBScreen screen_data = (YBScreen)group_node.Nodes[j - 1].Tag;
                        screen_ord = screen_ord + 1;
                        used_names.Add(screen_data.soft_name);
                        used_names.Add(screen_data.network_id);
                    }
                }
            }
            screen_ord = screen_ord + 1;
            // The candidate is checked against both lists of names. Example: screens named
            // Screen-1 and Screen-3 give a count of 2, candidate 3, which is taken, so the result
            // is 4. The prefix is the translated "Screen", so names made under another language do
            // not block a number.
            while (used_names.Contains(GobalData.allcatalog.GetString("Screen") + "-" + screen_ord.ToString()) || used_names.Contains("NET_" + screen_ord.ToString("D8")))
            {
                screen_ord = screen_ord + 1;
            }
            return_screen_name = GobalData.allcatalog.GetString("Screen")+"-" + screen_ord.ToString();
            return return_screen_name;
        }

        //保存退出
        private void Save_Group_Node_Info(){
            YBProgramXmlTools pro_tools = new YBProgramXmlTools();
            int group_count = this.treeview_ScreenList.Nodes.Count;
            TreeNode[] temp_tree_node =new TreeNode[group_count];
            // Each group node is copied into temp_tree_node, the array the XML writer receives.
            for (int i = 1; i <= group_count; i++)
            {
                temp_tree_node[i-1] = this.treeview_ScreenList.Nodes[i-1];
                int screen_count = temp_tree_node[i-1].GetNodeCount(true);
              
                for (int j = 1; j <= screen_count; j++)
                {
                    YBScreen ybscreen = (YBScreen)temp_tree_node[i-1].Nodes[j-1].Tag;
                    if (ybscreen.device_type != ybscreen.old_device_type || ybscreen.soft_width != ybscreen.old_soft_width || ybscreen.soft_height != ybscreen.old_soft_height)
                    {
                        DeleteScreenProgramInfo(ybscreen, false, false);
                    }

                }

            }
            pro_tools.YB_Create_Soft_Group_GroupInfo_Xml(g_yb_project_group_screen_xml_path, g_yb_project_program_xml_path, g_yb_project_scan_xml_path,temp_tree_node);
        }

        /// <summary>
        /// Runs on every close, whichever way the form is closed, so the group info XML always
        /// reflects the tree as it stands then.
        /// </summary>
        private void Fm_ScreenParams_FormClosing(object sender, FormClosingEventArgs e)
        {
            Save_Group_Node_Info();
        }


        /// <summary>
        /// A selected screen (any SelectedImageIndex other than 0) enables the setup button and
        /// every direct child control of the basic, scan and connection tabs. A selected group or
        /// no selection disables them.
        /// </summary>
        private void SetScreenEnabled(TreeNode select_node)
        {
            bool bIsProgramGroup = false;
            if (select_node != null)
            {
                if (select_node.SelectedImageIndex == 0)//组
                {
                    bIsProgramGroup = false;
                }
                else
                {
                    bIsProgramGroup = true;
                }
            }
            else
            {
                bIsProgramGroup = false;
            }
            btn_Setup_Parameters.Enabled = bIsProgramGroup;
            // Only the tab pages' direct children are toggled; controls nested inside them follow
            // their container.
            for (int i = 0; i < this.tabpg_BasicParameters.Controls.Count; i++)
            {
                this.tabpg_BasicParameters.Controls[i].Enabled = bIsProgramGroup;
            }
            for (int i = 0; i < this.tabpg_ScanConfig.Controls.Count; i++)
            {
                this.tabpg_ScanConfig.Controls[i].Enabled = bIsProgramGroup;
            }
            for (int i = 0; i < this.tabpg_ConnectConfig.Controls.Count; i++)
            {
                this.tabpg_ConnectConfig.Controls[i].Enabled = bIsProgramGroup;
            }

        }
            /// <summary>
            /// Created when the form is constructed, before the constructor body runs.
            /// </summary>
            private YBScreenSendInfo m_screensendinfo = new YBScreenSendInfo();
    }
}
