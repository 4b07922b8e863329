/*
 * Lets the user edit the listening IP and port, start and stop the LED network server through
 * GobalData.g_ledcomm, and push the saved port into every screen when the dialog closes. Whether
 * the server runs is kept in GobalData.g_bServerStatus, which YQ_StartServer and the Start and
 * Stop buttons all read or set. The native library reports connects and closes through two static
 * callbacks that forward them to the main form as posted window messages. On closing, each screen
 * object in the tree gets the saved port, the matching XML element is updated, and the file is
 * saved.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ValneFen.YBProgram;
using YQLedNetServerLib;
using System.Runtime.InteropServices;
using GNU.Gettext.WinForms;

namespace ValneFen
{
    public partial class Fm_NetServerConfig : Form
    {
        TreeView m_treeview;
        XmlDocument m_group_screen_xml;
        string m_xml_path;
        /// <summary>
        /// Holding both delegates in static fields keeps them reachable as long as the native
        /// library may call them, and every start call passes these same two instances.
        /// </summary>
        static LedNetServerLibAPI.CallBackLedConnect m_SvrConnect_Callback = new LedNetServerLibAPI.CallBackLedConnect(YQ_LedNet_Svr_Connect);
        static LedNetServerLibAPI.CallBackLedClose m_SvrClose_Callback = new LedNetServerLibAPI.CallBackLedClose(YQ_LedNet_Svr_Close);
        private static void YQ_LedNet_Svr_Connect(uint dwhand, IntPtr netid)
        {
            // PostMessage returns before the message is handled, so the text at netid is copied
            // into a new global ANSI allocation whose pointer is sent as the message's last
            // argument.
            string s = Marshal.PtrToStringAnsi(netid);
            IntPtr p = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
            Win32API.PostMessage(FmMain_v2.g_yb_formhand, 1126u, dwhand, p);
        }
        private static void YQ_LedNet_Svr_Close(uint dwhand, IntPtr netid, int err)
        {
            string s = Marshal.PtrToStringAnsi(netid);
            IntPtr p = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
            Win32API.PostMessage(FmMain_v2.g_yb_formhand, 1125u, dwhand, p);
        }

        //change form自动翻译所有界面语言
        private ObjectPropertiesStore store = new ObjectPropertiesStore();
        public Fm_NetServerConfig(TreeView treeview, XmlDocument group_screen_xml,string xml_path)
        {
            InitializeComponent();
            //设置国际化
            Localizer.Localize(this,GobalData.allcatalog,store);
            m_treeview = treeview;
            m_group_screen_xml = group_screen_xml;
            m_xml_path = xml_path;
        }
        //获取本机IP
        public static string GetLocalIP()
        {
            string localIP;
            string hostname = System.Net.Dns.GetHostName();
            // Only the first address of the host entry is returned; if the host has several
            // addresses, the others are ignored.
            System.Net.IPHostEntry localhost = System.Net.Dns.GetHostByName(hostname);
            localIP = localhost.AddressList[0].ToString();
            return localIP;
        }
        public static void YQ_StartServer()
        {
            // Starts only when no server is flagged as running, using the saved settings rather
            // than the dialog's controls; the library's result becomes the new running flag.
            if (GobalData.g_bServerStatus == false)
            {
                string ip = GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP;
                // The saved port is an int and is cast to uint for the library call.
                uint port = (uint)GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port;
                GobalData.g_bServerStatus = GobalData.g_ledcomm.YQ_YQ_StartServer(ip, port, m_SvrConnect_Callback, m_SvrClose_Callback);
            }
        }
        private void btn_LocalIP_Click(object sender, EventArgs e)
        {
            txtbox_ServerIP.Text = GetLocalIP();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing by the title-bar button skips these two writes, but FormClosing still runs
            // and stamps the saved port into every screen.
            GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP = txtbox_ServerIP.Text;
            GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port = (int)num_ServerPort.Value;
            this.Close();
        }

        private void Fm_NetServerConfig_Load(object sender, EventArgs e)
        {
            txtbox_ServerIP.Text = GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP;
            num_ServerPort.Value = GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port;
            // Enables exactly one of Start and Stop to match the current running flag, so the
            // click handlers can skip checking it themselves.
            if (GobalData.g_bServerStatus)
            {
                btn_StartServer.Enabled = false;
                btn_StopServer.Enabled = true;
            }
            else
            {
                btn_StartServer.Enabled = true;
                btn_StopServer.Enabled = false;
            }
        }

        private void btn_StartServer_Click(object sender, EventArgs e)
        {
            //开监听服务
            string yq_strip;
            yq_strip = txtbox_ServerIP.Text.Trim();
            // Surrounding spaces are removed first, so an IP field holding only spaces is rejected
            // here as well.
            if (yq_strip == "")
            {
                MessageBox.Show(GobalData.allcatalog.GetString("IP can't be null!"));//服务端监听IP错误
                return;
            }
            uint yq_port;
            // The control limits the value to 100 through 9999, so this cast from decimal cannot
            // overflow.
            yq_port = (uint)num_ServerPort.Value;
            bool yq_start_ok;
            yq_start_ok = GobalData.g_ledcomm.YQ_YQ_StartServer(yq_strip, yq_port, m_SvrConnect_Callback, m_SvrClose_Callback);
            if (yq_start_ok == false)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Start server failed!"));//开启服务出错，请检查IP地址和端口是否被占用
                return;
            }
            // The running flag and the buttons change only after a successful start; on failure
            // they stay as they were.
            GobalData.g_bServerStatus = true;
            btn_StartServer.Enabled = false;
            btn_StopServer.Enabled = true;
        }

        private void btn_StopServer_Click(object sender, EventArgs e)
        {
            GobalData.g_ledcomm.YQ_CloseServer();
            GobalData.g_bServerStatus = false;
            btn_StartServer.Enabled = true;
            btn_StopServer.Enabled = false;
        }

        private void Fm_NetServerConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            //更新
            for (int i = 1; i < m_treeview.Nodes.Count + 1; i++)
            {
                TreeNode group_node = m_treeview.Nodes[i - 1];
                for (int j = 1; j < group_node.Nodes.Count + 1; j++)
                {
                    // Only children whose Tag is a YBScreen are updated; other children and deeper
                    // nodes are skipped.
                    if (group_node.Nodes[j - 1].Tag is YBScreen)
                    {
                        YBScreen mscreen = (YBScreen)group_node.Nodes[j - 1].Tag;
                        // The port comes from the saved settings, not from num_ServerPort, so an
                        // edit made without pressing Close is not applied.
                        mscreen.server_port = GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port;
                        //查找对应的屏
                        XmlElement temp_element = YBScreenXmlTools.Get_XmlElement_Screen(m_group_screen_xml,mscreen);
                        temp_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port,
                            mscreen.server_port.ToString());
                    }
                }
            }
            // The screen XML is written first, and the server settings are saved after it.
            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, m_xml_path);//保存配置文件全屏
            YBScreenXmlTools.Save_Network_Server_Info(m_xml_path);//保存网络服务器参数
        }
    }
}
