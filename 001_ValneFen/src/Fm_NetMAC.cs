/*
 * Reads, edits and writes the six-byte MAC address of one screen's controller through a small
 * dialog. Six two-character hex boxes hold the address. Check and Setup each fill the shared
 * m_screensendinfo with this window's handle and a thread type, then start a worker on the
 * screen's sendthread that calls YBLedPubComm. Status comes back as SEND_STATUS_MSG window
 * messages in DefWndProc, which shows the text. When a final status for this screen's csGuid
 * arrives, it re-enables both buttons and, after a check, fills the boxes from the reply. A
 * successful set also stores the address on the screen and in the group XML file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GNU.Gettext.WinForms;
using XPTable.Win32;
using ValneFen.YBProgram;
using YBLog;

namespace ValneFen
{
	public class Fm_NetMAC : Form
	{
		private YBScreenSendInfo m_screensendinfo = new YBScreenSendInfo();

		/// <summary>
		/// Seconds left in the Auto refresh countdown, lowered by tmr_MAC_Tick.
		/// </summary>
		private uint m_ncurDelay;

		private string m_szAutoCreateCaption;

		private string m_szDelayUnit;

		/// <summary>
		/// Countdown length in seconds, set to 5 in the constructor; tmr_MAC ticks every 1000 ms.
		/// </summary>
		private uint m_nDelaySleep;

		private YBScreen m_ybscreen;

		private TreeView m_treeview;

		private XmlDocument m_group_screen_xml;

		private string m_xml_path;

		/// <summary>
		/// Bytes sent by Setup, one per box in order. A box left empty keeps the byte from an
		/// earlier Setup, or 0 on the first.
		/// </summary>
		private byte[] m_send_mac_info = new byte[6];

		private YBLedPubComm m_Led_Comm;

		private IContainer components;

		private TextBox txtbox_MAC_Num1;

		private TextBox txtbox_MAC_Num2;

		private TextBox txtbox_MAC_Num3;

		private TextBox txtbox_MAC_Num4;

		private TextBox txtbox_MAC_Num5;

		private TextBox txtbox_MAC_Num6;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Button btn_Read;

		private Button btn_AutoCreate;

		private Button btn_Setup;

		private System.Windows.Forms.Timer tmr_MAC;

		private ToolTip toolTip_Hint;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel toolStripStatusLabel_Status;

		public Fm_NetMAC(YBScreen tmp_screen, TreeView treeview, XmlDocument group_screen_xml, string xml_path)
		{
			InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			m_ybscreen = tmp_screen;
			m_screensendinfo.yb_screen = m_ybscreen;
			m_treeview = treeview;
			m_group_screen_xml = group_screen_xml;
			m_xml_path = xml_path;
			// Read after Localize, so this is the translated caption; tmr_MAC_Tick restores it
			// when the countdown ends.
			m_szAutoCreateCaption = btn_AutoCreate.Text;
			m_nDelaySleep = 5u;
			m_szDelayUnit = GobalData.allcatalog.GetString("s");
		}

		private void Fm_NetMAC_Load(object sender, EventArgs e)
		{
			ShowMacInfoTextEdtInfo(m_ybscreen.mac);
		}

		private void btn_Setup_Click(object sender, EventArgs e)
		{
			string text = GobalData.allcatalog.GetString("Prompt");
			string text2 = GobalData.allcatalog.GetString("Be sure to use this feature, the LAN is only one controller! Otherwise, it will put all of the LAN controller is set to the current MAC address.");
			if (MessageBox.Show(text2, text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
			{
				return;
			}
			// Created on first use and shared by Setup and Check.
			if (m_Led_Comm == null)
			{
				m_Led_Comm = new YBLedPubComm();
			}
			// Both stay disabled until DefWndProc sees a final status for this screen.
			btn_Read.Enabled = false;
			btn_Setup.Enabled = false;
			if (txtbox_MAC_Num1.Text.Length > 0)
			{
				// Each box is parsed as base 16, e.g. "1A" gives 26; MaxLength 2 and the KeyPress
				// filter limit typed values to 0..255.
				m_send_mac_info[0] = Convert.ToByte(txtbox_MAC_Num1.Text, 16);
			}
			if (txtbox_MAC_Num2.Text.Length > 0)
			{
				m_send_mac_info[1] = Convert.ToByte(txtbox_MAC_Num2.Text, 16);
			}
			if (txtbox_MAC_Num3.Text.Length > 0)
			{
				m_send_mac_info[2] = Convert.ToByte(txtbox_MAC_Num3.Text, 16);
			}
			if (txtbox_MAC_Num4.Text.Length > 0)
			{
				m_send_mac_info[3] = Convert.ToByte(txtbox_MAC_Num4.Text, 16);
			}
			if (txtbox_MAC_Num5.Text.Length > 0)
			{
				m_send_mac_info[4] = Convert.ToByte(txtbox_MAC_Num5.Text, 16);
			}
			if (txtbox_MAC_Num6.Text.Length > 0)
			{
				m_send_mac_info[5] = Convert.ToByte(txtbox_MAC_Num6.Text, 16);
			}
			m_screensendinfo.yb_screen = m_ybscreen;
			// The handle and thread type go to the worker with the screen; replies for this form
			// arrive as SEND_STATUS_MSG in DefWndProc.
			m_screensendinfo.hwnd = base.Handle;
			m_screensendinfo.ledcomm_threadtype = LedCommThreadType.SetMAC;
			m_screensendinfo.yb_screen.sendthread = new Thread(Thread_Send_SetMAC);
			m_screensendinfo.yb_screen.sendthread.Start();
		}

		private void Thread_Send_SetMAC()
		{
			// CultureInfo names use hyphens, so a language code such as "zh_CN" becomes "zh-CN"
			// for this worker thread.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
			// The address is stored only on success: box texts joined with '-', e.g.
			// "00-FF-FE-12-34-56", go into the screen's MAC attribute, and the XML is saved to
			// m_xml_path.
			if (m_Led_Comm.YB_Comm_Send_ScreenMAC(m_screensendinfo, m_send_mac_info))
			{
				m_screensendinfo.yb_screen.mac = txtbox_MAC_Num1.Text.Trim() + '-' + txtbox_MAC_Num2.Text.Trim() + '-' + txtbox_MAC_Num3.Text.Trim() + '-' + txtbox_MAC_Num4.Text.Trim() + '-' + txtbox_MAC_Num5.Text.Trim() + '-' + txtbox_MAC_Num6.Text.Trim();
				XmlElement xmlElement = YBScreenXmlTools.Get_XmlElement_Screen(m_group_screen_xml, m_screensendinfo.yb_screen);
				xmlElement.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_MAC, m_screensendinfo.yb_screen.mac);
				YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, m_xml_path);
			}
		}

		private void Thread_Send_CheckMAC()
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
			m_Led_Comm.YB_Comm_Check_ScreenMACInfo(m_screensendinfo);
		}

		private void txtbox__MAC_Num1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only the hex digits 0-9, a-f and A-F, plus Backspace and Enter, get through; any
			// other key is marked handled and dropped.
			if ((e.KeyChar < AsciiChars.Zero || e.KeyChar > AsciiChars.Nine) && (e.KeyChar < AsciiChars.LowercaseA || e.KeyChar > AsciiChars.LowercaseF) && (e.KeyChar < AsciiChars.UppercaseA || e.KeyChar > AsciiChars.UppercaseF) && e.KeyChar != AsciiChars.Backspace && e.KeyChar != AsciiChars.CarriageReturn)
			{
				e.Handled = true;
			}
		}

		private void btn_AutoCreate_Click(object sender, EventArgs e)
		{
			btn_AutoCreate.Enabled = false;
			// The prefix "00-FF-FE" is followed by the result of AutoGetUserMAC.
			// ShowMacInfoTextEdtInfo splits on '-', so only the first six parts reach the boxes.
			string mac_info = "00-FF-FE" + GobalData.AutoGetUserMAC();
			ShowMacInfoTextEdtInfo(mac_info);
			// While disabled, the button shows the seconds left, e.g. "5s", if the unit text is
			// "s".
			btn_AutoCreate.Text = m_nDelaySleep.ToString() + m_szDelayUnit;
			m_ncurDelay = m_nDelaySleep;
			tmr_MAC.Enabled = true;
		}

		private void txtbox__MAC_Num1_Leave(object sender, EventArgs e)
		{
			// Only an empty box is rejected, with an error and focus returned to it. A one-digit
			// value such as "A" passes.
			if (((TextBox)sender).Text.Length < 1)
			{
				string text = GobalData.allcatalog.GetString("Enter the MAC address information is invalid, please re-enter!");
				string text2 = GobalData.allcatalog.GetString("Prompt");
				MessageBox.Show(text, text2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				((TextBox)sender).Focus();
				((TextBox)sender).SelectAll();
			}
		}

		private void ShowMacInfoTextEdtInfo(string mac_info)
		{
			// Parts fill the boxes in order. With fewer than six parts, the later boxes keep their
			// text; parts past the sixth are ignored.
			string[] array = mac_info.Split('-');
			if (array.Length > 0)
			{
				txtbox_MAC_Num1.Text = array[0];
			}
			if (array.Length > 1)
			{
				txtbox_MAC_Num2.Text = array[1];
			}
			if (array.Length > 2)
			{
				txtbox_MAC_Num3.Text = array[2];
			}
			if (array.Length > 3)
			{
				txtbox_MAC_Num4.Text = array[3];
			}
			if (array.Length > 4)
			{
				txtbox_MAC_Num5.Text = array[4];
			}
			if (array.Length > 5)
			{
				txtbox_MAC_Num6.Text = array[5];
			}
		}

		private void tmr_MAC_Tick(object sender, EventArgs e)
		{
			// Each tick lowers the count by one and shows it, e.g. 5, 4, and so on down to 0. At 0
			// the caption comes back and the button is enabled again.
			if (m_ncurDelay != 0)
			{
				m_ncurDelay--;
				btn_AutoCreate.Text = m_ncurDelay.ToString() + m_szDelayUnit;
			}
			if (m_ncurDelay == 0)
			{
				btn_AutoCreate.Text = m_szAutoCreateCaption;
				tmr_MAC.Enabled = true;
				btn_AutoCreate.Enabled = true;
			}
		}

		protected override void DefWndProc(ref Message m)
		{
			// SEND_STATUS_MSG carries an ANSI string in WParam, compared with this screen's csGuid,
			// and a GobalData.My_lParam struct in LParam. Any other message goes to the default
			// handler.
			if (m.Msg == GobalData.SEND_STATUS_MSG)
			{
				// WParam points to an ANSI GUID string that is matched against this screen's
				// csGuid below.
				string stringAnsi = Marshal.PtrToStringAnsi(m.WParam);
				GobalData.My_lParam myStrutLParam = default(GobalData.My_lParam);
				Type parameterType = ((object)myStrutLParam).GetType();
				myStrutLParam = (GobalData.My_lParam)m.GetLParam(parameterType);
				toolStripStatusLabel_Status.Text = myStrutLParam.szShowInfo;
				// Only these end states, for this screen's GUID, finish the operation; any other
				// status only updates the status label.
				if ((myStrutLParam.enum_SendStatus == GobalData.SendStatus.Send_Failed || myStrutLParam.enum_SendStatus == GobalData.SendStatus.Send_Paras_Disaccord || myStrutLParam.enum_SendStatus == GobalData.SendStatus.Send_UnCompatible || myStrutLParam.enum_SendStatus == GobalData.SendStatus.Send_Failed || myStrutLParam.enum_SendStatus == GobalData.SendStatus.Send_Sucessed) && m_ybscreen.csGuid == stringAnsi)
				{
					// Marks the screen idle and drops its worker reference so a new Check or Setup
					// can start one.
					m_ybscreen.sendstatus = GobalData.SendStatus.Send_No_Send;
					m_ybscreen.sendthread = null;
					btn_Read.Enabled = true;
					btn_Setup.Enabled = true;
					if (myStrutLParam.CommThreadType == LedCommThreadType.CheckMAC && myStrutLParam.ReadInfo != null && myStrutLParam.ReadInfo is string)
					{
						// Read replies separate bytes with ':' rather than '-'. Parts fill the
						// boxes in order, as in ShowMacInfoTextEdtInfo.
						string[] array = ((string)myStrutLParam.ReadInfo).Split(':');
						if (array.Length > 0)
						{
							txtbox_MAC_Num1.Text = array[0];
						}
						if (array.Length > 1)
						{
							txtbox_MAC_Num2.Text = array[1];
						}
						if (array.Length > 2)
						{
							txtbox_MAC_Num3.Text = array[2];
						}
						if (array.Length > 3)
						{
							txtbox_MAC_Num4.Text = array[3];
						}
						if (array.Length > 4)
						{
							txtbox_MAC_Num5.Text = array[4];
						}
						if (array.Length > 5)
						{
							txtbox_MAC_Num6.Text = array[5];
						}
					}
				}
			}
			else
			{
				base.DefWndProc(ref m);
			}
		}

		private void btn_Read_Click(object sender, EventArgs e)
		{
			if (m_Led_Comm == null)
			{
				m_Led_Comm = new YBLedPubComm();
			}
			btn_Read.Enabled = false;
			btn_Setup.Enabled = false;
			// Same setup as Setup but with CheckMAC; the address read back returns as ReadInfo in
			// DefWndProc.
			m_screensendinfo.yb_screen = m_ybscreen;
			m_screensendinfo.hwnd = base.Handle;
			m_screensendinfo.ledcomm_threadtype = LedCommThreadType.CheckMAC;
			m_screensendinfo.yb_screen.sendthread = new Thread(Thread_Send_CheckMAC);
			m_screensendinfo.yb_screen.sendthread.Start();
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
			this.txtbox_MAC_Num1 = new System.Windows.Forms.TextBox();
			this.txtbox_MAC_Num2 = new System.Windows.Forms.TextBox();
			this.txtbox_MAC_Num3 = new System.Windows.Forms.TextBox();
			this.txtbox_MAC_Num4 = new System.Windows.Forms.TextBox();
			this.txtbox_MAC_Num5 = new System.Windows.Forms.TextBox();
			this.txtbox_MAC_Num6 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btn_Read = new System.Windows.Forms.Button();
			this.btn_AutoCreate = new System.Windows.Forms.Button();
			this.btn_Setup = new System.Windows.Forms.Button();
			this.tmr_MAC = new System.Windows.Forms.Timer(this.components);
			this.toolTip_Hint = new System.Windows.Forms.ToolTip(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtbox_MAC_Num1
			// 
			this.txtbox_MAC_Num1.Location = new System.Drawing.Point(21, 39);
			this.txtbox_MAC_Num1.MaxLength = 2;
			this.txtbox_MAC_Num1.Name = "txtbox_MAC_Num1";
			this.txtbox_MAC_Num1.Size = new System.Drawing.Size(23, 21);
			this.txtbox_MAC_Num1.TabIndex = 0;
			this.txtbox_MAC_Num1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox__MAC_Num1_KeyPress);
			this.txtbox_MAC_Num1.Leave += new System.EventHandler(this.txtbox__MAC_Num1_Leave);
			// 
			// txtbox_MAC_Num2
			// 
			this.txtbox_MAC_Num2.Location = new System.Drawing.Point(67, 39);
			this.txtbox_MAC_Num2.MaxLength = 2;
			this.txtbox_MAC_Num2.Name = "txtbox_MAC_Num2";
			this.txtbox_MAC_Num2.Size = new System.Drawing.Size(23, 21);
			this.txtbox_MAC_Num2.TabIndex = 1;
			this.txtbox_MAC_Num2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox__MAC_Num1_KeyPress);
			this.txtbox_MAC_Num2.Leave += new System.EventHandler(this.txtbox__MAC_Num1_Leave);
			// 
			// txtbox_MAC_Num3
			// 
			this.txtbox_MAC_Num3.Location = new System.Drawing.Point(113, 39);
			this.txtbox_MAC_Num3.MaxLength = 2;
			this.txtbox_MAC_Num3.Name = "txtbox_MAC_Num3";
			this.txtbox_MAC_Num3.Size = new System.Drawing.Size(23, 21);
			this.txtbox_MAC_Num3.TabIndex = 2;
			this.txtbox_MAC_Num3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox__MAC_Num1_KeyPress);
			this.txtbox_MAC_Num3.Leave += new System.EventHandler(this.txtbox__MAC_Num1_Leave);
			// 
			// txtbox_MAC_Num4
			// 
			this.txtbox_MAC_Num4.Location = new System.Drawing.Point(159, 39);
			this.txtbox_MAC_Num4.MaxLength = 2;
			this.txtbox_MAC_Num4.Name = "txtbox_MAC_Num4";
			this.txtbox_MAC_Num4.Size = new System.Drawing.Size(23, 21);
			this.txtbox_MAC_Num4.TabIndex = 3;
			this.txtbox_MAC_Num4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox__MAC_Num1_KeyPress);
			this.txtbox_MAC_Num4.Leave += new System.EventHandler(this.txtbox__MAC_Num1_Leave);
			// 
			// txtbox_MAC_Num5
			// 
			this.txtbox_MAC_Num5.Location = new System.Drawing.Point(205, 39);
			this.txtbox_MAC_Num5.MaxLength = 2;
			this.txtbox_MAC_Num5.Name = "txtbox_MAC_Num5";
			this.txtbox_MAC_Num5.Size = new System.Drawing.Size(23, 21);
			this.txtbox_MAC_Num5.TabIndex = 4;
			this.txtbox_MAC_Num5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox__MAC_Num1_KeyPress);
			this.txtbox_MAC_Num5.Leave += new System.EventHandler(this.txtbox__MAC_Num1_Leave);
			// 
			// txtbox_MAC_Num6
			// 
			this.txtbox_MAC_Num6.Location = new System.Drawing.Point(251, 39);
			this.txtbox_MAC_Num6.MaxLength = 2;
			this.txtbox_MAC_Num6.Name = "txtbox_MAC_Num6";
			this.txtbox_MAC_Num6.Size = new System.Drawing.Size(23, 21);
			this.txtbox_MAC_Num6.TabIndex = 5;
			this.txtbox_MAC_Num6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox__MAC_Num1_KeyPress);
			this.txtbox_MAC_Num6.Leave += new System.EventHandler(this.txtbox__MAC_Num1_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(50, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(11, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "-";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(96, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(11, 12);
			this.label2.TabIndex = 7;
			this.label2.Text = "-";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(142, 43);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(11, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = "-";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(188, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(11, 12);
			this.label4.TabIndex = 9;
			this.label4.Text = "-";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(234, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(11, 12);
			this.label5.TabIndex = 10;
			this.label5.Text = "-";
			// 
			// label6
			// 
			this.label6.ForeColor = System.Drawing.Color.Blue;
			this.label6.Location = new System.Drawing.Point(7, 76);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(290, 54);
			this.label6.TabIndex = 11;
			this.label6.Text = "Be sure to use this feature, the LAN is only one controller! Otherwise, it will put all of the LAN controller is set to the current IP address.";
			// 
			// btn_Read
			// 
			this.btn_Read.Location = new System.Drawing.Point(28, 154);
			this.btn_Read.Name = "btn_Read";
			this.btn_Read.Size = new System.Drawing.Size(85, 23);
			this.btn_Read.TabIndex = 12;
			this.btn_Read.Text = "Check";
			this.btn_Read.UseVisualStyleBackColor = true;
			this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
			// 
			// btn_AutoCreate
			// 
			this.btn_AutoCreate.Location = new System.Drawing.Point(120, 154);
			this.btn_AutoCreate.Name = "btn_AutoCreate";
			this.btn_AutoCreate.Size = new System.Drawing.Size(85, 23);
			this.btn_AutoCreate.TabIndex = 13;
			this.btn_AutoCreate.Text = "Auto refresh";
			this.toolTip_Hint.SetToolTip(this.btn_AutoCreate, "Click button, the program automatically generates a new MAC address");
			this.btn_AutoCreate.UseVisualStyleBackColor = true;
			this.btn_AutoCreate.Click += new System.EventHandler(this.btn_AutoCreate_Click);
			// 
			// btn_Setup
			// 
			this.btn_Setup.Location = new System.Drawing.Point(212, 154);
			this.btn_Setup.Name = "btn_Setup";
			this.btn_Setup.Size = new System.Drawing.Size(85, 23);
			this.btn_Setup.TabIndex = 14;
			this.btn_Setup.Text = "Setup";
			this.btn_Setup.UseVisualStyleBackColor = true;
			this.btn_Setup.Click += new System.EventHandler(this.btn_Setup_Click);
			// 
			// tmr_MAC
			// 
			this.tmr_MAC.Interval = 1000;
			this.tmr_MAC.Tick += new System.EventHandler(this.tmr_MAC_Tick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Status});
			this.statusStrip1.Location = new System.Drawing.Point(0, 188);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(302, 22);
			this.statusStrip1.TabIndex = 15;
			this.statusStrip1.Text = "statusStrip_SendStatus";
			// 
			// toolStripStatusLabel_Status
			// 
			this.toolStripStatusLabel_Status.AutoSize = false;
			this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
			this.toolStripStatusLabel_Status.Size = new System.Drawing.Size(280, 17);
			this.toolStripStatusLabel_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Fm_NetMAC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 210);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btn_Setup);
			this.Controls.Add(this.btn_AutoCreate);
			this.Controls.Add(this.btn_Read);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtbox_MAC_Num6);
			this.Controls.Add(this.txtbox_MAC_Num5);
			this.Controls.Add(this.txtbox_MAC_Num4);
			this.Controls.Add(this.txtbox_MAC_Num3);
			this.Controls.Add(this.txtbox_MAC_Num2);
			this.Controls.Add(this.txtbox_MAC_Num1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Fm_NetMAC";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MAC address configuration";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Fm_NetMAC_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
