/*
 * Handles part of the main form's toolbar and menu commands. The zone menu items forward to the
 * matching toolbar handlers, and the server configuration item opens the configuration dialog only
 * after a password dialog succeeds. The three display-mode items resolve the selected screen node
 * and build a send-info object whose scan and port counts come from the device list XML. Each then
 * writes a mode of 0, 1 or 2 into the form field m_nSetDisplayMode and starts a worker thread that
 * hands the info, the application path and that mode to m_Led_Comm. RefreshScreenDisplayMode makes
 * the check marks and split-button caption match the mode stored on a screen.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GNU.Gettext;
using XPTable.Models;
using ValneFen.YBProgram;
using ValneFen.Settings;

using System.Resources;

namespace ValneFen
{
	public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
	{
		#region 区域添加及服务器配置菜单项

        /// <summary>
        /// Tree level 2 is treated as a scene node, so the light is added directly. Level 3 first
        /// moves the selection up to its parent so FmMain_Add_Light_Click works from the scene. Any
        /// other level shows a prompt, and an empty selection does nothing.
        /// </summary>
        private void toolStpBtn_Light_Click(object sender, EventArgs e)
        {
            TreeNode lib_sel_ntd = this.g_YB_Program_TreeView.SelectedNode;

            if (lib_sel_ntd != null)
            {
                if (lib_sel_ntd.Level == 2)
                    FmMain_Add_Light_Click(null, null);
                else if (lib_sel_ntd.Level == 3)
                {
                    // FmMain_Add_Light_Click is called with null arguments, so it must find its
                    // target through the tree's current selection; changing the selection first is
                    // what passes the scene node along.
                    this.g_YB_Program_TreeView.SelectedNode = lib_sel_ntd.Parent;
                    FmMain_Add_Light_Click(null, null);
                }
                else
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));
            }
        }
        /// <summary>
        /// Menu entries reuse the toolbar handlers with null sender and arguments, so menu and
        /// toolbar share one code path.
        /// </summary>
        private void addTemperatureZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStpBtn_Temperature_Click(null, null);
        }

        private void addHumidityZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStpBtn_Humidity_Click(null, null);
        }

        private void AddNoisetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStpBtn_Noise_Click(null, null);
        }

        private void addLightZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStpBtn_Light_Click(null, null);
        }
		private void vANSvrConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The password dialog must be closed modally with success (m_bModalClose true),
			// otherwise the configuration dialog is never opened.
			Fm_Password fm_password = new Fm_Password();
			fm_password.Icon = this.Icon;
			fm_password.ShowDialog();
			
			if(!fm_password.m_bModalClose)
				return;			

			Fm_VanServerConfig fm_van_config = new Fm_VanServerConfig();
			fm_van_config.Icon = this.Icon;
			fm_van_config.ShowDialog();

			// Copies the global settings back into the form's field after the dialog closes, so
			// the form uses whatever GobalData holds at that point.
			g_YB_AppSoft_Config_Settings = GobalData.gdata_YB_AppSoft_Config_Settings;
		}

        #endregion

        /// <summary>
        /// Runs on the worker thread started by the display-mode handlers. The thread reads
        /// m_app_path and m_nSetDisplayMode from the form when it runs, not from the send info.
        /// </summary>
        private void Thread_Send_Screen_DPARAData(object sendinfo)
        {
            YBScreenSendInfo ledinfo = (YBScreenSendInfo)sendinfo;
            // The worker thread's UI culture is set from the chosen language, turning an
            // underscore form such as "zh_CN" into "zh-CN", which CultureInfo accepts.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));

            m_Led_Comm.YB_Comm_Send_Screen_DParaData(ledinfo, m_app_path, m_nSetDisplayMode);
        }

        #region  发送文件菜单项消息处理

        /// <summary>
        /// Sends display mode 0; the steps are the same as in the other two mode handlers, which
        /// differ only in the mode value.
        /// </summary>
        private void toolStpMenuItem_VedioMode_Click(object sender, System.EventArgs e)
        {
            this.YB_FmMain_StatusBar_Clear();
            TreeNode lib_sel_ntd = this.g_YB_Program_TreeView.SelectedNode;
            // GetScreenNode maps the current selection, which may be a child of the screen, to its
            // screen node; null means no screen applies.
            TreeNode sel_sc_node = GobalData.GetScreenNode(lib_sel_ntd);///屏幕节点

            if (sel_sc_node == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return;
            }

            YBScreen ybscreen = (YBScreen)sel_sc_node.Tag;

            // The time-correction button is disabled while the send is under way.
            this.toolStripButton_SysTime_Correct.Enabled = false;
            this.StatusLabel_StatusInfo.Text = "";

            YBScreenSendInfo ledinfo = new YBScreenSendInfo();
            ledinfo.yb_screen = ybscreen;
            ledinfo.hwnd = this.Handle;
            // dnouse and doutype are filled by the lookup but not used here.
            int dnouse = -1, doutype = -1;
            // The device entry is looked up by the screen's device type. If no entry is found, the
            // following SelectSingleNode calls fail, and non-numeric text makes Convert.ToInt32
            // throw.
            XmlElement xml_ele = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml,
                ybscreen.device_type, ref dnouse, ref doutype);

            // The scan and port counts are written onto the screen object itself, because
            // ledinfo.yb_screen refers to ybscreen.
            ledinfo.yb_screen.scan_yq = Convert.ToInt32(xml_ele.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
            ledinfo.yb_screen.send_port_count = Convert.ToInt32(xml_ele.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);

            ledinfo.ledcomm_threadtype = LedCommThreadType.ScreenDPARA;
            // Both fields are set before Start because the thread reads them only when it runs.
            this.m_nSetDisplayMode = 0;
            this.m_app_path = Application.StartupPath;

            // The thread is stored on the screen object, so each screen keeps a reference to its
            // latest send thread.
            ybscreen.sendthread = new Thread(new ParameterizedThreadStart(Thread_Send_Screen_DPARAData));
            ybscreen.sendthread.Priority = ThreadPriority.Normal;
            ybscreen.sendthread.Start(ledinfo);
        }

        /// <summary>
        /// Same sequence as video mode, with mode value 1.
        /// </summary>
        private void toolStpMenuItem_Recommend_Click(object sender, System.EventArgs e)
        {
            this.YB_FmMain_StatusBar_Clear();
            TreeNode lib_sel_ntd = this.g_YB_Program_TreeView.SelectedNode;
            TreeNode sel_sc_node = GobalData.GetScreenNode(lib_sel_ntd);///屏幕节点

            if (sel_sc_node == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return;
            }

            YBScreen ybscreen = (YBScreen)sel_sc_node.Tag;

            this.toolStripButton_SysTime_Correct.Enabled = false;
            this.StatusLabel_StatusInfo.Text = "";

            YBScreenSendInfo ledinfo = new YBScreenSendInfo();
            ledinfo.yb_screen = ybscreen;
            ledinfo.hwnd = this.Handle;
            int dnouse = -1, doutype = -1;
            XmlElement xml_ele = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml,
                ybscreen.device_type, ref dnouse, ref doutype);

            ledinfo.yb_screen.scan_yq = Convert.ToInt32(xml_ele.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
            ledinfo.yb_screen.send_port_count = Convert.ToInt32(xml_ele.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);

            ledinfo.ledcomm_threadtype = LedCommThreadType.ScreenDPARA;
            this.m_nSetDisplayMode = 1;
            this.m_app_path = Application.StartupPath;

            ybscreen.sendthread = new Thread(new ParameterizedThreadStart(Thread_Send_Screen_DPARAData));
            ybscreen.sendthread.Priority = ThreadPriority.Normal;
            ybscreen.sendthread.Start(ledinfo);
        }

        /// <summary>
        /// Same sequence as video mode, with mode value 2.
        /// </summary>
        private void toolStpMenuItem_TextMode_Click(object sender, System.EventArgs e)
        {
            this.YB_FmMain_StatusBar_Clear();
            TreeNode lib_sel_ntd = this.g_YB_Program_TreeView.SelectedNode;
            TreeNode sel_sc_node = GobalData.GetScreenNode(lib_sel_ntd);///屏幕节点

            if (sel_sc_node == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return;
            }

            YBScreen ybscreen = (YBScreen)sel_sc_node.Tag;

            this.toolStripButton_SysTime_Correct.Enabled = false;
            this.StatusLabel_StatusInfo.Text = "";

            YBScreenSendInfo ledinfo = new YBScreenSendInfo();
            ledinfo.yb_screen = ybscreen;
            ledinfo.hwnd = this.Handle;
            int dnouse = -1, doutype = -1;
            XmlElement xml_ele = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml,
                ybscreen.device_type, ref dnouse, ref doutype);

            ledinfo.yb_screen.scan_yq = Convert.ToInt32(xml_ele.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
            ledinfo.yb_screen.send_port_count = Convert.ToInt32(xml_ele.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);

            ledinfo.ledcomm_threadtype = LedCommThreadType.ScreenDPARA;
            this.m_nSetDisplayMode = 2;
            this.m_app_path = Application.StartupPath;

            ybscreen.sendthread = new Thread(new ParameterizedThreadStart(Thread_Send_Screen_DPARAData));
            ybscreen.sendthread.Priority = ThreadPriority.Normal;
            ybscreen.sendthread.Start(ledinfo);
        }

        #endregion
		
		/// <summary>
		/// Exactly one of the three menu items is checked, and the split button shows the matching
		/// caption. A null screen or any other mode value leaves the controls unchanged.
		/// </summary>
		private void RefreshScreenDisplayMode(YBScreen ybscreen)
		{
			if (ybscreen != null)
			{
                if (ybscreen.ybtx.DPARA.Display_Mode == TRxc_DisplayMode.Display_Video)
				{
					toolStpMenuItem_VedioMode.Checked = true;
					toolStpMenuItem_Recommend.Checked = false;
					toolStpMenuItem_TextMode.Checked = false;

                    toolStpSplitBtn_DisplayMode.Text = GobalData.allcatalog.GetString("Video Mode");
				}
                else if (ybscreen.ybtx.DPARA.Display_Mode == TRxc_DisplayMode.Display_Recommended)
				{
					toolStpMenuItem_VedioMode.Checked = false;
					toolStpMenuItem_Recommend.Checked = true;
					toolStpMenuItem_TextMode.Checked = false;

                    toolStpSplitBtn_DisplayMode.Text = GobalData.allcatalog.GetString("Recommend Mode");
				}
                else if (ybscreen.ybtx.DPARA.Display_Mode == TRxc_DisplayMode.Display_Text)
				{
					toolStpMenuItem_VedioMode.Checked = false;
					toolStpMenuItem_Recommend.Checked = false;
					toolStpMenuItem_TextMode.Checked = true;

                    toolStpSplitBtn_DisplayMode.Text = GobalData.allcatalog.GetString("Text Mode");
				}
			}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called through Dispose, not from a
			// finalizer; the base form then frees its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
