/*
 * Edits one screen's network settings and sends them to its controller. YB_Init copies the screen
 * object into the controls; the Load handler then picks the mode radio button, and each mode
 * handler shows or hides the matching panels. Setup starts a worker thread that reads the controls
 * on the UI thread through Invoke, sends the values with YBLedPubComm and, when the send succeeds,
 * writes them back to the screen object and to its element in the group XML before saving the
 * file. Progress comes back as SEND_STATUS_MSG window messages, handled in DefWndProc, which
 * re-enable Setup when a send finishes for this screen. The Leave and KeyPress handlers filter and
 * check what is typed into the address and ID boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Net;
using System.Resources;
using System.Xml;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using ValneFen.YBProgram;
using ValneFen.Settings;
using YBLog;

namespace ValneFen
{
    public partial class Fm_NetParams : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard form disposal: releases the designer's component container, which owns the
        /// tooltip, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the original control properties that the gettext localizer replaces when the
        /// constructor translates the form.
        /// </summary>
        GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

        private YBLedPubComm m_LedComm;

        /// <summary>
        /// Network mode as a YBNetMode byte. It is loaded from the screen in YB_Init and
        /// overwritten by the send thread from the checked radio button, so after a send it holds
        /// the mode that was sent.
        /// </summary>
        public byte m_nNetMode = 0;
        /// <summary>
        /// When true, the Load handler disables the mode buttons that are not checked. Load runs on
        /// first show, so a caller has to set this before showing the form.
        /// </summary>
        public bool m_bModeLocked = false;

        YBAppSoftXmlDateLayer g_YB_AppSoft_Xml_DataLayer;
        YBLog.YBErrorLog g_YB_ErrorLog;

        String g_yb_appsoft_ftp_settings_xml_path = "";

        #region YBLed Comm Functions

        YBProgram.YBScreen m_screen;
        /// <summary>
        /// Shared with the comm layer: the constructor points it at the screen, and Setup fills in
        /// the window handle, the thread type and the send thread before starting it.
        /// </summary>
        YBProgram.YBScreenSendInfo m_screensendinfo = new YBScreenSendInfo();

        TreeView m_treeview;
        XmlDocument m_group_screen_xml = null;
        String m_xml_path;

        /// <summary>
        /// Created lazily by the first Setup click and reused for later sends.
        /// </summary>
        YBLedPubComm m_Led_Comm;

        /// <summary>
        /// The fields from here down are a snapshot of the form that the send thread fills before
        /// sending; the same values are later copied into the screen and its XML element.
        /// </summary>
        byte m_ip_mode;
        String m_static_ip;
        String m_subnet_mask;
        String m_net_gate;
        int m_tcp_port;

        String m_server_ip;
        int m_server_port;
        String m_server_password;
        int m_heartbeatinterval;
        String m_net_id;

        String m_ftp_ip;
        int m_ftp_port;
        String m_ftp_dir;
        String m_ftp_user;
        String m_ftp_pwd;

        String m_ddns;

        #endregion

        #region Fm_YBNetParameters Construct, Init Function

        /// <summary>
        /// The screen object, tree view, group XML document and its file path all come from the
        /// caller; on a successful send the form changes the screen and the document and saves the
        /// document to xml_path.
        /// </summary>
        public Fm_NetParams(YBProgram.YBScreen tmp_screen, TreeView treeview, XmlDocument group_screen_xml, String xml_path)
        {
            InitializeComponent();
            // Translates the control texts in place once the designer has created them, so it has
            // to follow InitializeComponent.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);

            m_screen = tmp_screen;
            m_screensendinfo.yb_screen = m_screen;
            m_treeview = treeview;
            m_group_screen_xml = group_screen_xml;
            m_xml_path = xml_path;
        }

        /// <summary>
        /// Loads the screen's stored settings into the controls. NumericUpDown.Value throws
        /// ArgumentOutOfRangeException for a value outside the designer's limits, for example a
        /// tcp_port below 100 or above 9999, or a heartbeat interval outside 10 to 999.
        /// </summary>
        private void YB_Init()
        {
            if (g_YB_ErrorLog == null)
            {
                g_YB_ErrorLog = new YBLog.YBErrorLog();
            }

            this.txtbox_StaticIP.Text = m_screen.ip;
            this.txtbox_SubMark.Text = m_screen.subnetmask;
            this.txtbox_GateWay.Text = m_screen.gateway;
            this.num_NetPort.Value = m_screen.tcp_port;

            this.txtbox_ServerIP.Text = m_screen.server_ip;
            this.num_ServerPort.Value = m_screen.server_port;
            this.num_HeartInterval.Value = m_screen.heartbeat_interval;
            this.txtbox_ServerID.Text = m_screen.network_id;

            this.txtbox_FTPIP.Text = m_screen.ftp_ip;
            this.num_FTPPort.Value = m_screen.ftp_port;
            this.txtbox_FTPDir.Text = m_screen.remote_ftp_dir;

            this.txtbox_DDNS.Text = m_screen.ddns;

            // The radio buttons are not set here; the Load handler reads this value to choose one.
            m_nNetMode = (byte)m_screen.network_mode;
        }

        #endregion

        /// <summary>
        /// Server mode layout: hides the listen port, shows only the server panel and enables its
        /// three groups. The handler does not look at Checked, so it reconfigures the layout on
        /// every CheckedChanged of this button.
        /// </summary>
        private void radbtn_NetServer_CheckedChanged(object sender, EventArgs e)
        {
            lbl_NetPort.Visible = false; 
            num_NetPort.Visible = false;
            pnl_ServerMode.Visible = true;
            pnl_DDNS.Visible = false;
            pnl_VAN_Mode.Visible = false;

            string tstr = txtbox_FTPIP.Text;
            IPAddress tmp_addr;
            // TryParse also accepts short forms such as "10.1", so the split requires four dotted
            // parts. "10.1" parses but has two parts, so the FTP address is replaced with the
            // server address.
            if ((!IPAddress.TryParse(tstr, out tmp_addr)) || (tstr.Split('.').Length != 4))
            {
                txtbox_FTPIP.Text = this.txtbox_ServerIP.Text;
            }

            this.grpbox_ServerIPConfig.Enabled = true;
            for (int i = 1; i <= grpbox_ServerIPConfig.Controls.Count; i++)
            {
                grpbox_ServerIPConfig.Controls[i - 1].Enabled = this.grpbox_ServerIPConfig.Enabled;
            }

            // The server port stays disabled even though its group is enabled, so it keeps the
            // value loaded from the screen.
            this.lbl_ServerPort.Enabled = false;
            this.num_ServerPort.Enabled = false;

            grpbox_HeartConfig.Enabled = true;
            for (int i = 1; i <= grpbox_HeartConfig.Controls.Count; i++)
            {
                grpbox_HeartConfig.Controls[i - 1].Enabled = this.grpbox_ServerIPConfig.Enabled;
            }

            this.grpbox_ServerFTPConfig.Enabled = true;
            for (int i = 1; i <= grpbox_ServerFTPConfig.Controls.Count; i++)
            {
                grpbox_ServerFTPConfig.Controls[i - 1].Enabled = this.grpbox_ServerFTPConfig.Enabled;
            }
        }

        /// <summary>
        /// Fixed IP layout: shows the listen port, hides the server, DDNS and VAN panels, and
        /// disables the server groups and every control inside them.
        /// </summary>
        private void radbtn_NetStaticIP_CheckedChanged(object sender, EventArgs e)
        {
            this.lbl_NetPort.Visible = true;
            this.num_NetPort.Visible = true;
            pnl_ServerMode.Visible = false;
            pnl_DDNS.Visible = false;
            pnl_VAN_Mode.Visible = false;
            this.grpbox_ServerIPConfig.Enabled = false;
            for (int i = 1; i <= grpbox_ServerIPConfig.Controls.Count; i++)
            {
                grpbox_ServerIPConfig.Controls[i - 1].Enabled = this.grpbox_ServerIPConfig.Enabled;
            }

            this.grpbox_HeartConfig.Enabled = false;
            for (int i = 1; i <= grpbox_HeartConfig.Controls.Count; i++)
            {
                grpbox_HeartConfig.Controls[i - 1].Enabled = this.grpbox_ServerIPConfig.Enabled;
            }

            this.grpbox_ServerFTPConfig.Enabled = false;
            for (int i = 1; i <= grpbox_ServerFTPConfig.Controls.Count; i++)
            {
                grpbox_ServerFTPConfig.Controls[i - 1].Enabled = this.grpbox_ServerFTPConfig.Enabled;
            }
        }

        /// <summary>
        /// DDNS layout: the same as fixed IP except that the DDNS panel is shown, so the listen
        /// port stays editable next to the DDNS host.
        /// </summary>
        private void radbtn_DDNS_CheckedChanged(object sender, EventArgs e)
        {
            lbl_NetPort.Visible = true;
            num_NetPort.Visible = true;
            pnl_ServerMode.Visible = false;
            pnl_DDNS.Visible = true;
            pnl_VAN_Mode.Visible = false;
            this.grpbox_ServerIPConfig.Enabled = false;
            for (int i = 1; i <= grpbox_ServerIPConfig.Controls.Count; i++)
            {
                grpbox_ServerIPConfig.Controls[i - 1].Enabled = this.grpbox_ServerIPConfig.Enabled;
            }

            this.grpbox_HeartConfig.Enabled = false;
            for (int i = 1; i <= grpbox_HeartConfig.Controls.Count; i++)
            {
                grpbox_HeartConfig.Controls[i - 1].Enabled = this.grpbox_ServerIPConfig.Enabled;
            }

            this.grpbox_ServerFTPConfig.Enabled = false;
            for (int i = 1; i <= grpbox_ServerFTPConfig.Controls.Count; i++)
            {
                grpbox_ServerFTPConfig.Controls[i - 1].Enabled = this.grpbox_ServerFTPConfig.Enabled;
            }
        }

        /// <summary>
        /// Runs on first show, after the constructor and after any caller changes to m_bModeLocked.
        /// </summary>
        private void frm_NetParameters_Load(object sender, EventArgs e)
        {
            YB_Init();

            // The handler is called directly because radbtn_NetStaticIP is already checked in the
            // designer; setting Checked to true again raises no CheckedChanged, so without the
            // call the panels would keep their designer visibility. A mode value that matches none
            // of the three branches leaves the designer state as it is.
            if (m_nNetMode == (byte)YBNetMode.MODE_STATIC_IP)
            {
                this.radbtn_NetStaticIP.Checked = true;
                radbtn_NetStaticIP_CheckedChanged(sender, e);
            }
            else if (m_nNetMode == (byte)YBNetMode.MODE_SERVER)
            {
                this.radbtn_NetServer.Checked = true;
                radbtn_NetServer_CheckedChanged(sender, e);
            }
            else if (m_nNetMode == (byte)YBNetMode.MODE_DDNS)
            {
                this.radbtn_DDNS.Checked = true;
                radbtn_DDNS_CheckedChanged(sender, e);
            }

            // Locking disables the other two buttons and leaves only the current mode selectable;
            // the hidden VAN button is not touched.
            if (m_bModeLocked)
            {
                if (this.radbtn_NetStaticIP.Checked)
                {
                    this.radbtn_NetServer.Enabled = false;
                    this.radbtn_DDNS.Enabled = false;
                }
                else if (this.radbtn_NetServer.Checked)
                {
                    this.radbtn_NetStaticIP.Enabled = false;
                    this.radbtn_DDNS.Enabled = false;
                }
                else if (this.radbtn_DDNS.Checked)
                {
                    this.radbtn_NetStaticIP.Enabled = false;
                    this.radbtn_NetServer.Enabled = false;
                }
            }
        }

        #region 控制设置IP执行函数

        /// <summary>
        /// Runs on the thread started by btn_Setup_Click. It reads the form, checks the three fixed
        /// IP fields, sends, and persists on success. Each early return re-enables Setup itself,
        /// because no send has been started that could report back.
        /// </summary>
        void Thread_Send_Screen_IPInfo()
        {
            #region 设置线程语言环境

            // Turns the stored language name into a culture name, for example "en_US" into
            // "en-US", so that resources loaded on this thread follow the application language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));

            #endregion

            // The IP mode is always 1 and is passed to the send call unchanged.
            m_ip_mode = 1;
            // Default mode, used if the Invoke block finds no checked mode button.
            m_nNetMode = (byte)YBNetMode.MODE_STATIC_IP;

            // Invoke blocks until the UI thread has run this block, so every field it sets is
            // filled before the checks below read them.
            this.Invoke((MethodInvoker)delegate
            {

            if (this.radbtn_NetServer.Checked)
            {
                m_nNetMode = (byte)YBNetMode.MODE_SERVER;
            }
            else if (this.radbtn_NetStaticIP.Checked)
            {
                m_nNetMode = (byte)YBNetMode.MODE_STATIC_IP;
            }
            else if (this.radbtn_DDNS.Checked)
            {
                m_nNetMode = (byte)YBNetMode.MODE_DDNS;
            }

            m_static_ip = txtbox_StaticIP.Text.Trim();
            m_subnet_mask = txtbox_SubMark.Text.Trim();
            m_net_gate = txtbox_GateWay.Text.Trim();
            m_tcp_port = (int)num_NetPort.Value;

            m_server_ip = txtbox_ServerIP.Text.Trim();
            m_server_port = (int)num_ServerPort.Value;
            // The server password is a constant here, not a value read from the form.
            m_server_password = "12345678";
            m_heartbeatinterval = (int)num_HeartInterval.Value;
            m_net_id = txtbox_ServerID.Text.Trim();

            m_ftp_ip = txtbox_FTPIP.Text.Trim();
            m_ftp_port = (int)num_FTPPort.Value;
            // The FTP directory is taken from the network ID box, not from txtbox_FTPDir.
            m_ftp_dir = txtbox_ServerID.Text.Trim();

            m_ddns = txtbox_DDNS.Text.Trim();
            });
            // FTP credentials are not on this form; they come from the screen object.
            m_ftp_user = m_screen.user;
            m_ftp_pwd = m_screen.pwd;

            // Only the fixed IP fields are required, whichever mode is selected; server, FTP and
            // DDNS values are sent as they are.
            if (m_static_ip == "")
            {
                MessageBox.Show("IP不能为空！");
                this.Invoke((MethodInvoker)delegate { this.btn_Setup.Enabled = true; });
                return;
            }

            if (m_subnet_mask == "")
            {
                MessageBox.Show("子网掩码不能为空！");
                this.Invoke((MethodInvoker)delegate { this.btn_Setup.Enabled = true; });
                return;
            }
            if (m_net_gate == "")
            {
                MessageBox.Show("网关不能为空！");
                this.Invoke((MethodInvoker)delegate { this.btn_Setup.Enabled = true; });
                return;
            }

            // Sends every field for every mode; the mode byte tells the controller which of them
            // apply. Nothing is written back unless this returns true.
            bool bRet = m_Led_Comm.YB_Comm_Send_ScreenIP(m_screensendinfo,
                                                                                                                m_ip_mode, m_nNetMode, 
                                                                                                                m_static_ip, m_subnet_mask, m_net_gate, m_tcp_port,
                                                                                                                m_server_ip, m_server_port, m_server_password, m_heartbeatinterval, m_net_id,
                                                                                                                m_ftp_ip, m_ftp_port, m_ftp_dir, m_ftp_user, m_ftp_pwd);

            // Fixed IP success: the screen and its XML element get the new addresses, port, server
            // fields and ID, and the remote FTP directory is set to the network ID. FTP address,
            // FTP port and DDNS keep their old values but are still written to the XML.
            if (bRet && (m_nNetMode == (byte)YBNetMode.MODE_STATIC_IP))
            {
                XmlElement tmp_screen_element = YBScreenXmlTools.Get_XmlElement_Screen(m_group_screen_xml, m_screen);

                m_screen.network_mode = m_nNetMode;
                m_screen.ip = m_static_ip;
                m_screen.subnetmask = m_subnet_mask;
                m_screen.gateway = m_net_gate;
                m_screen.tcp_port = m_tcp_port;
                m_screen.server_ip = m_server_ip;
                m_screen.server_port = m_server_port;
                m_screen.heartbeat_interval = m_heartbeatinterval;
                m_screen.network_id = m_net_id;
                m_screen.remote_ftp_dir = m_screen.network_id;
                // Each attribute is set from the updated screen object, so the object and the
                // saved XML hold the same values.
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, m_screen.network_mode.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_IP, m_screen.ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask, m_screen.subnetmask);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_GateWay, m_screen.gateway);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, m_screen.tcp_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, m_screen.server_ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, m_screen.server_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval, m_screen.heartbeat_interval.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, m_screen.network_id);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, m_screen.ftp_ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, m_screen.ftp_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, m_screen.remote_ftp_dir);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DDNS, m_screen.ddns);
                // Writes the whole group document to m_xml_path, not just this screen's element.
                YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, m_xml_path);
            }
            else if (bRet && (m_nNetMode == (byte)YBNetMode.MODE_SERVER))
            {
                XmlElement tmp_screen_element = YBScreenXmlTools.Get_XmlElement_Screen(m_group_screen_xml, m_screen);

                m_screen.network_mode = m_nNetMode;
                m_screen.ip = m_static_ip;
                m_screen.subnetmask = m_subnet_mask;
                m_screen.gateway = m_net_gate;
                m_screen.tcp_port = m_tcp_port;
                m_screen.server_ip = m_server_ip;
                m_screen.server_port = m_server_port;
                m_screen.heartbeat_interval = m_heartbeatinterval;
                m_screen.network_id = m_net_id;
                m_screen.ftp_ip = m_ftp_ip;
                m_screen.ftp_port = this.m_ftp_port;
                m_screen.remote_ftp_dir = m_ftp_dir;

                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, m_screen.network_mode.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_IP, m_screen.ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask, m_screen.subnetmask);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_GateWay, m_screen.gateway);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, m_screen.tcp_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, m_screen.server_ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, m_screen.server_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval, m_screen.heartbeat_interval.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, m_screen.network_id);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, m_screen.ftp_ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, m_screen.ftp_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, m_screen.remote_ftp_dir);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DDNS, m_screen.ddns);
                YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, m_xml_path);
            }
            else if (bRet && (m_nNetMode == (byte)YBNetMode.MODE_DDNS))
            {
                XmlElement tmp_screen_element = YBScreenXmlTools.Get_XmlElement_Screen(m_group_screen_xml, m_screen);

                m_screen.network_mode = m_nNetMode;
                m_screen.ip = m_static_ip;
                m_screen.subnetmask = m_subnet_mask;
                m_screen.gateway = m_net_gate;
                m_screen.tcp_port = m_tcp_port;
                m_screen.server_ip = m_server_ip;
                m_screen.server_port = m_server_port;
                m_screen.heartbeat_interval = m_heartbeatinterval;
                m_screen.network_id = m_net_id;
                m_screen.ftp_ip = m_ddns;
                m_screen.remote_ftp_dir = m_screen.network_id;
                m_screen.ddns = m_ddns;

                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, m_screen.network_mode.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_IP, m_screen.ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask, m_screen.subnetmask);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_GateWay, m_screen.gateway);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, m_screen.tcp_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, m_screen.server_ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, m_screen.server_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval, m_screen.heartbeat_interval.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, m_screen.network_id);

                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, m_screen.ftp_ip);
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, m_screen.ftp_port.ToString());
                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, m_screen.remote_ftp_dir);

                tmp_screen_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DDNS, m_screen.ddns);
                YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, m_xml_path);
            }
        }
        #endregion

        #region 控制设置IP执行函数

        /// <summary>
        /// Asks for confirmation, then runs the send on a new thread so that the UI stays
        /// responsive while the controller is contacted.
        /// </summary>
        private void btn_Setup_Click(object sender, EventArgs e)
        {
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }

            String titlestr = GobalData.allcatalog.GetString("Prompt");
            String msgstr = GobalData.allcatalog.GetString("Be sure to use this feature, the LAN is only one controller! Otherwise, it will put all of the LAN controller is set to the current IP address.");

            DialogResult dlgRet = MessageBox.Show(msgstr, titlestr, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

            if (dlgRet == DialogResult.OK)
            {
                // Setup stays disabled until the send thread returns early or DefWndProc receives
                // a finished status for this screen, which keeps a second send from starting on
                // the same screen.
                this.btn_Setup.Enabled = false;

                // DefWndProc is where SEND_STATUS_MSG status messages for this window are handled.
                m_screensendinfo.hwnd = this.Handle;
                m_screensendinfo.ledcomm_threadtype = LedCommThreadType.Set_IP_INFO;
                // The thread is stored on the screen object; DefWndProc clears it again when the
                // send finishes.
                m_screensendinfo.yb_screen.sendthread = new Thread(Thread_Send_Screen_IPInfo);
                m_screensendinfo.yb_screen.sendthread.Start();
            }
        }
        #endregion

        #region "IP Input Validate & Format"

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stops at format validation when GobalData.IsIP rejects the text; otherwise the trimmed
        /// address, the current mode and the tree view are passed on to the conflict check.
        /// </summary>
        private void txtbox_StaticIP_Leave(object sender, EventArgs e)
        {
            String static_ip = txtbox_StaticIP.Text.Trim();

            if(!GobalData.IsIP(txtbox_StaticIP.Text, txtbox_StaticIP))
            {
                return;
            }

            // Resolves the mode from the radio buttons rather than m_nNetMode, because the user
            // may have switched modes since loading. Fixed IP is the default when none is checked.
            byte nNetMode = (byte)YBNetMode.MODE_STATIC_IP;
            if (radbtn_NetServer.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_SERVER;
            }
            else if (radbtn_NetStaticIP.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_STATIC_IP;
            }
            else if (radbtn_DDNS.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_DDNS;
            }

            GobalData.Determine_IPInfo_NoConflict(m_screen, nNetMode, static_ip, m_treeview, txtbox_StaticIP);
        }

        /// <summary>
        /// Only the format is checked here; a mask or gateway is not compared against other
        /// screens.
        /// </summary>
        private void txtbox_SubMark_Leave(object sender, EventArgs e)
        {
            GobalData.IsIP(txtbox_SubMark.Text, txtbox_SubMark);
        }

        private void txtbox_GateWay_Leave(object sender, EventArgs e)
        {
            GobalData.IsIP(txtbox_GateWay.Text, txtbox_GateWay);
        }

        private void txtbox_ServerIP_Leave(object sender, EventArgs e)
        {
            GobalData.IsIP(txtbox_ServerIP.Text, txtbox_ServerIP);
        }

        /// <summary>
        /// Requires a full network ID and then checks it for conflicts; when the check returns true
        /// the ID is also copied into the FTP directory box.
        /// </summary>
        private void txtbox_ServerID_Leave(object sender, EventArgs e)
        {
            String server_id = txtbox_ServerID.Text.Trim();
            byte nNetMode = (byte)YBNetMode.MODE_STATIC_IP;
            if (radbtn_NetServer.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_SERVER;
            }
            else if (radbtn_NetStaticIP.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_STATIC_IP;
            }
            else if (radbtn_DDNS.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_DDNS;
            }

            // MaxLength is 12 and caps what can be typed, so this accepts only exactly 12
            // characters after trimming. "BX-LED00001" has 11 and is rejected, and focus returns
            // to the box with its text selected.
            if (server_id.Length < txtbox_ServerID.MaxLength)
            {
                String msgStr = GobalData.allcatalog.GetString("Please enter a 12 byte length of network ID name.");
                String titleStr = GobalData.allcatalog.GetString("Prompt");
                MessageBox.Show(msgStr, titleStr, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtbox_ServerID.Focus();
                txtbox_ServerID.SelectAll();
                return;
            }

            if (GobalData.Determine_IPInfo_NoConflict(m_screen, nNetMode, server_id, m_treeview, txtbox_ServerID))
            {
                this.txtbox_FTPDir.Text = server_id;
            }
        }

        /// <summary>
        /// Lets through letters, digits, '_', '-', '.', backspace (8) and Enter (13); setting
        /// Handled to true drops any other character before it reaches the box.
        /// </summary>
        private void txtbox_ServerID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                  (e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
                  (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                  (e.KeyChar == '_') || (e.KeyChar == '-') || (e.KeyChar == '.') || (e.KeyChar == (Char)(8)) || (e.KeyChar == (Char)(13)))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Used by the IP, mask and gateway boxes: only digits, dots, backspace and Enter get
        /// through, and Leave checks the full format.
        /// </summary>
        private void txtbox_StaticIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                  (e.KeyChar == '.') || (e.KeyChar == (Char)(8)) || (e.KeyChar == (Char)(13)))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region 重载窗口过程函数
        /// <summary>
        /// Handles the status messages sent during an IP send and hands every other message to the
        /// base form.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case GobalData.SEND_STATUS_MSG:
                    {
                        // The WParam points to an ANSI string holding the GUID of the screen that
                        // the status refers to.
                        String str_ScreenGuid = Marshal.PtrToStringAnsi(m.WParam);
                        GobalData.My_lParam lpm = new GobalData.My_lParam();
                        // The LParam is marshalled into a My_lParam structure that holds the
                        // status text and the status code.
                        lpm = (GobalData.My_lParam)m.GetLParam(lpm .GetType());
                        this.toolStripStatusLabel_Status.Text = lpm.szShowInfo;

                        // Only these final statuses end a send; progress statuses just update the
                        // status bar text.
                        if ((lpm.enum_SendStatus == GobalData.SendStatus.Send_Failed) ||
                            (lpm.enum_SendStatus == GobalData.SendStatus.Send_Paras_Disaccord) ||
                            (lpm.enum_SendStatus == GobalData.SendStatus.Send_UnCompatible) ||
                            (lpm.enum_SendStatus == GobalData.SendStatus.Send_Failed) ||
                            (lpm.enum_SendStatus == GobalData.SendStatus.Send_Sucessed))
                        {
                            // The GUID check ignores messages about other screens, so only this
                            // form's screen is reset and Setup is enabled again.
                            if (m_screen.csGuid == str_ScreenGuid)
                            {
                                m_screen.sendstatus = GobalData.SendStatus.Send_No_Send;
                                m_screen.sendthread = null;
                                this.btn_Setup.Enabled = true;
                            }
                        }
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Passes the trimmed DDNS host and the current mode to the same conflict check as the IP
        /// and ID boxes; there is no IP format check because the box takes a host name of up to 255
        /// characters.
        /// </summary>
        private void txtbox_DDNS_Leave(object sender, EventArgs e)
        {
            String server_ddns = txtbox_DDNS.Text.Trim();
            byte nNetMode = (byte)YBNetMode.MODE_STATIC_IP;

            if (radbtn_NetServer.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_SERVER;
            }
            else if (radbtn_NetStaticIP.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_STATIC_IP;
            }
            else if (radbtn_DDNS.Checked)
            {
                nNetMode = (byte)YBNetMode.MODE_DDNS;
            }

            GobalData.Determine_IPInfo_NoConflict(m_screen, nNetMode, server_ddns, m_treeview, txtbox_DDNS);
        }

        /// <summary>
        /// VAN layout: shows only the VAN panel. The button is hidden in the designer, and neither
        /// Load nor the send thread selects or reads VAN mode.
        /// </summary>
        private void rdoBtn_VAN_Mode_CheckedChanged(object sender, EventArgs e)
        {
            lbl_NetPort.Visible = false;
            num_NetPort.Visible = false;
            pnl_ServerMode.Visible = false;
            pnl_DDNS.Visible = false;
            pnl_VAN_Mode.Visible = true;
        }
    }
}
