/*
 * Edits the network mode of the screen selected in treeview_ScreenList, covering dynamic DNS (mode
 * 2) and mode 3, whose panel is gbox_Van_Mode. Each handler takes the YBScreen object from a tree
 * node's Tag, updates its fields, mirrors them as attributes on m_selScreen and rewrites the group
 * XML file at g_yb_project_group_screen_xml_path, so each edit is saved at once. Choosing a mode
 * shows its group box and hides the other three. The two configuration buttons open Fm_NetParams
 * modally, then load the screen's values back into the form, detaching value-changed handlers so
 * the reload does not save again.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ValneFen
{
	public partial class Fm_ScreenParams : Form
	{
		private struct QuickScan_Info
		{
			public string scan_name;

			public string scan_memo;

			public int scan;

			public int conf_num;
		}

		private void radbtn_DDNS_CheckedChanged(object sender, EventArgs e)
		{
			// Checking and unchecking both raise this event; returning on uncheck means the work
			// runs only once per switch, when DDNS becomes the chosen mode.
			if (!radbtn_DDNS.Checked)
			{
				return;
			}
			grpbox_NetStaticIP.Visible = false;
			grpbox_NetServer.Visible = false;
			grpbox_DDNS.Visible = true;
			gbox_Van_Mode.Visible = false;
			// The codes are 0 static IP, 1 network server, 2 DDNS and 3 for gbox_Van_Mode, as the
			// reload branches in the config button handlers show.
			int num = 2;
			TreeNode selectedNode = treeview_ScreenList.SelectedNode;
			// The selected node is assumed to be a screen node whose Tag holds a YBScreen; it is
			// not looked up through GetScreenNode here.
			ValneFen.YBProgram.YBScreen yBScreen = (ValneFen.YBProgram.YBScreen)selectedNode.Tag;
			yBScreen.network_mode = num;
			// In DDNS mode the FTP target becomes the DDNS host itself on port 21, replacing any
			// earlier FTP address and port. Only the mode, DDNS and FTP port attributes are
			// written here; FtpIP is written when the DDNS text box is left.
			yBScreen.ftp_ip = yBScreen.ddns;
			yBScreen.ftp_port = 21;
			m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Network_Mode, yBScreen.network_mode.ToString());
			m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_DDNS, yBScreen.ddns);
			m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, yBScreen.ftp_port.ToString());
			YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
			string @string = GobalData.allcatalog.GetString("Dynamic DNS mode with BX-3G industrial wireless router(CDMA2000) used together!");
			// An m_nAdvance of 1 adds a hint about the controller IP configuration button; any
			// other value adds a hint about newly installed software.
			if (m_nAdvance == 1)
			{
				lbl_Info.Text = @string + "\r\n" + GobalData.allcatalog.GetString("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.");
			}
			else
			{
				lbl_Info.Text = @string + "\r\n" + GobalData.allcatalog.GetString("The current window <Dynamic DNS>, <port> parameters will be used for corresponding new installed software which have set net ID infos.");
			}
		}

		private void txtbox_DDNS_Leave(object sender, EventArgs e)
		{
			string text = txtbox_DDNS.Text.Trim();
			TreeNode selectedNode = treeview_ScreenList.SelectedNode;
			ValneFen.YBProgram.YBScreen yBScreen = (ValneFen.YBProgram.YBScreen)selectedNode.Tag;
			// Determine_IPInfo_NoConflict gets the screen, its mode as a byte, the trimmed text,
			// the tree and the text box; only when it returns true are ddns and ftp_ip both set to
			// the text and the file saved, otherwise nothing is stored.
			if (GobalData.Determine_IPInfo_NoConflict(yBScreen, (byte)yBScreen.network_mode, text, treeview_ScreenList, txtbox_DDNS))
			{
				yBScreen.ddns = text;
				yBScreen.ftp_ip = text;
				m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_DDNS, yBScreen.ddns);
				m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, yBScreen.ftp_ip);
				YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
			}
		}

		private void num_DDNSPort_ValueChanged(object sender, EventArgs e)
		{
			// The value is read from num_NetPort and stored as tcp_port.
			int tCPPort = (int)num_NetPort.Value;
			TreeNode selectedNode = treeview_ScreenList.SelectedNode;
			ValneFen.YBProgram.YBScreen yBScreen = (ValneFen.YBProgram.YBScreen)selectedNode.Tag;
			yBScreen.tcp_port = tCPPort;
			m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, yBScreen.tcp_port.ToString());
			YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
			// Writing num_NetPort.Value back could raise num_NetPort_ValueChanged; detaching it
			// first keeps that handler from handling the same change again.
			num_NetPort.ValueChanged -= num_NetPort_ValueChanged;
			num_NetPort.Value = yBScreen.tcp_port;
			num_NetPort.ValueChanged += num_NetPort_ValueChanged;
		}

		private void btn_DDNSIPConfig_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = treeview_ScreenList.SelectedNode;
			// Nothing happens when GetScreenNode returns null.
			TreeNode screenNode = GobalData.GetScreenNode(selectedNode);
			if (screenNode != null)
			{
				ValneFen.YBProgram.YBScreen yBScreen = (ValneFen.YBProgram.YBScreen)screenNode.Tag;
				Fm_NetParams fm_NetParams = new Fm_NetParams(yBScreen, treeview_ScreenList, m_group_screen_xml, g_yb_project_group_screen_xml_path);
				fm_NetParams.Icon = base.Icon;
				fm_NetParams.m_bModeLocked = false;
				// ShowDialog blocks until Fm_NetParams closes; the dialog gets the same YBScreen,
				// tree, XML document and path, and whatever mode yBScreen holds afterwards picks
				// the branch below.
				fm_NetParams.ShowDialog();
				if (yBScreen.network_mode == 0)
				{
					// Handlers are detached while fields are filled so the reload triggers no
					// save; checking the radio button last raises its CheckedChanged only if it
					// was not already checked, which switches the visible group box.
					num_NetPort.ValueChanged -= num_NetPort_ValueChanged;
					txtbox_NetIPAddress.Text = yBScreen.ip;
					num_NetPort.Value = yBScreen.tcp_port;
					num_NetPort.ValueChanged += num_NetPort_ValueChanged;
					radbtn_NetStaticIP.Checked = true;
				}
				else if (yBScreen.network_mode == 1)
				{
					num_FTPPort.ValueChanged -= num_FTPPort_ValueChanged;
					txtbox_NetServerID.Text = yBScreen.network_id;
					txtbox_FTPIP.Text = yBScreen.ftp_ip;
					num_FTPPort.Value = yBScreen.ftp_port;
					num_FTPPort.ValueChanged += num_FTPPort_ValueChanged;
					radbtn_NetServer.Checked = true;
				}
				else if (yBScreen.network_mode == 2)
				{
					num_NetPort.ValueChanged -= num_NetPort_ValueChanged;
					txtbox_DDNS.Text = yBScreen.ddns;
					num_NetPort.Value = yBScreen.tcp_port;
					num_NetPort.ValueChanged += num_NetPort_ValueChanged;
					radbtn_DDNS.Checked = true;
				}
				else if (yBScreen.network_mode == 3)
				{
					// Mode 3 only checks its radio button; no field values are copied into the
					// form.
					rdoBtn_van_mode.Checked = true;
				}
			}
		}

		private void rdoBtn_van_mode_CheckedChanged(object sender, EventArgs e)
		{
			// No Checked test precedes these steps, so the group switch and the save run every
			// time this event fires.
			grpbox_NetStaticIP.Visible = false;
			grpbox_NetServer.Visible = false;
			grpbox_DDNS.Visible = false;
			gbox_Van_Mode.Visible = true;
			int num = 3;
			TreeNode selectedNode = treeview_ScreenList.SelectedNode;
			ValneFen.YBProgram.YBScreen yBScreen = (ValneFen.YBProgram.YBScreen)selectedNode.Tag;
			// The mode is stored and written to the XML file at once, as in the other modes.
			yBScreen.network_mode = num;
			m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Network_Mode, yBScreen.network_mode.ToString());
			YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
		}

		private void btn_VAN_svr_config_Click(object sender, EventArgs e)
		{
			// The dialog is given neither the screen nor the XML path, and nothing on this form is
			// refreshed after it closes.
			Fm_VanServerConfig fm_VanServerConfig = new Fm_VanServerConfig();
			fm_VanServerConfig.Icon = base.Icon;
			fm_VanServerConfig.ShowDialog();
		}

		private void btn_VAN_Controller_config_Click(object sender, EventArgs e)
		{
			// Same steps as btn_DDNSIPConfig_Click: open Fm_NetParams for the screen node, then
			// reload the controls of whichever mode it holds afterwards.
			TreeNode selectedNode = treeview_ScreenList.SelectedNode;
			TreeNode screenNode = GobalData.GetScreenNode(selectedNode);
			if (screenNode != null)
			{
				ValneFen.YBProgram.YBScreen yBScreen = (ValneFen.YBProgram.YBScreen)screenNode.Tag;
				Fm_NetParams fm_NetParams = new Fm_NetParams(yBScreen, treeview_ScreenList, m_group_screen_xml, g_yb_project_group_screen_xml_path);
				fm_NetParams.Icon = base.Icon;
				fm_NetParams.m_bModeLocked = false;
				fm_NetParams.ShowDialog();
				if (yBScreen.network_mode == 0)
				{
					num_NetPort.ValueChanged -= num_NetPort_ValueChanged;
					txtbox_NetIPAddress.Text = yBScreen.ip;
					num_NetPort.Value = yBScreen.tcp_port;
					num_NetPort.ValueChanged += num_NetPort_ValueChanged;
					radbtn_NetStaticIP.Checked = true;
				}
				else if (yBScreen.network_mode == 1)
				{
					num_FTPPort.ValueChanged -= num_FTPPort_ValueChanged;
					txtbox_NetServerID.Text = yBScreen.network_id;
					txtbox_FTPIP.Text = yBScreen.ftp_ip;
					num_FTPPort.Value = yBScreen.ftp_port;
					num_FTPPort.ValueChanged += num_FTPPort_ValueChanged;
					radbtn_NetServer.Checked = true;
				}
				else if (yBScreen.network_mode == 2)
				{
					num_NetPort.ValueChanged -= num_NetPort_ValueChanged;
					txtbox_DDNS.Text = yBScreen.ddns;
					num_NetPort.Value = yBScreen.tcp_port;
					num_NetPort.ValueChanged += num_NetPort_ValueChanged;
					radbtn_DDNS.Checked = true;
				}
				else if (yBScreen.network_mode == 3)
				{
					rdoBtn_van_mode.Checked = true;
				}
			}
		}

		private void tb_VAN_SvrIp_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void tb_VAN_SvrIp_Leave(object sender, EventArgs e)
		{
		}

		private void numUpDown_VAN_SvrPort_ValueChanged(object sender, EventArgs e)
		{
		}

		private void tb_van_username_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void tb_van_username_Leave(object sender, EventArgs e)
		{
		}

		private void tb_van_password_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void tb_van_password_Leave(object sender, EventArgs e)
		{
		}
	}
}
