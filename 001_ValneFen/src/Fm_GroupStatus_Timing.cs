/*
 * Shows one table row per screen and sends each screen's program through a shared send queue,
 * reporting progress row by row. Load places the form, builds the table, then creates the comm
 * object and starts the queue. Every send path (the toolbar, a row's Send button, or resending
 * unfinished rows) builds a send record from a YBScreen and hands it to m_CommGroupSend. The comm
 * object's events report back by IP: the handlers log through m_OperateLog and post table edits to
 * the UI thread, finding the row whose IP cell matches. Closing stops the queue and detaches the
 * handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using ValneFen.YBProgram;
using YBLog;

namespace ValneFen
{
	public partial class Fm_GroupStatus_Timing : Form
	{
		/// <summary>
		/// Base folder for the screens' programs. It ends in a separator so a screen's csGuid can
		/// be appended directly, giving ...\temp\sdproject\&lt;csGuid&gt;\onbonbx.
		/// </summary>
		private string g_yb_project_temp_program_path = Application.StartupPath + "\\temp\\sdproject\\";

		/// <summary>
		/// Holds the screens in the order passed to the constructor; OnLoadTable builds the rows in
		/// that same order, and lookups match screens to rows by IP text.
		/// </summary>
		private ArrayList m_ScreenList = new ArrayList();

		private YBOperateLog m_OperateLog;

		/// <summary>
		/// Created at Load and placed in every send record, so its events drive the table for all
		/// queued sends; it is set to null on closing.
		/// </summary>
		private YBLedPubComm_Timing m_LedComm;

		/// <summary>
		/// Queue that carries out the sends; it is started at Load and stopped on closing, so the
		/// send buttons rely on Load having run.
		/// </summary>
		private YBCommGroupSend_Timing m_CommGroupSend;

		public Fm_GroupStatus_Timing(YBScreen[] screens)
		{
			this.InitializeComponent();
			this.m_OperateLog = new YBOperateLog();
			foreach (YBScreen value in screens)
			{
				this.m_ScreenList.Add(value);
			}
		}

		/// <summary>
		/// Centres the form horizontally on the primary screen and puts its bottom edge 50 pixels
		/// above the screen's bottom; e.g. a 770x361 form on a 1920x1080 screen gets Left 575 and
		/// Top 669.
		/// </summary>
		private void Init_Form_LocationPoint()
		{
			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			int width = bounds.Width;
			int height = Screen.PrimaryScreen.Bounds.Height;
			int left = (width - base.Width) / 2;
			int num = height - base.Height;
			base.Left = left;
			base.Top = num - 50;
		}

		/// <summary>
		/// The table is built before the comm object exists, and nothing can be queued until
		/// InitLedPubComm has run.
		/// </summary>
		private void Fm_GroupSend_Load(object sender, EventArgs e)
		{
			this.Init_Form_LocationPoint();
			this.OnLoadTable();
			this.InitLedPubComm();
		}

		private void InitLedPubComm()
		{
			this.m_LedComm = new YBLedPubComm_Timing();
			this.m_LedComm.YBLedCommShowNoticeMessage += new YBLedPubComm_Timing.YBLedCommShowNoticeMessageHandler(this.tmp_LedComm_YBLedCommShowNoticeMessage);
			this.m_LedComm.YBLedCommUploadProgressChanged += new YBLedPubComm_Timing.YBLedCommUpLoadProgressChangedHandler(this.tmp_LedComm_YBLedCommUploadProgressChanged);
			this.m_LedComm.YBLedCommShowExcuteResult += new YBLedPubComm_Timing.YBLedCommShowExcuteResultHandler(this.tmp_LedComm_YBLedCommShowExcuteResult);
			this.m_LedComm.YBLedCommTaskStart += new YBLedPubComm_Timing.YBLedCommTaskStartChangedHandler(this.m_LedComm_YBLedCommTaskStart);
			this.m_LedComm.YBLedCommTaskEnd += new YBLedPubComm_Timing.YBLedCommTaskEndChangedHandler(this.m_LedComm_YBLedCommTaskEnd);
			// The queue is started here with nothing in it; the send handlers add records to it
			// later.
			this.m_CommGroupSend = new YBCommGroupSend_Timing();
			this.m_CommGroupSend.Start();
		}

		/// <summary>
		/// Fires when a send finishes: shows the enum name in the Result cell and logs the numeric
		/// value of the same result.
		/// </summary>
		private void m_LedComm_YBLedCommTaskEnd(string ip, string hexcode, YBResult result, string remark)
		{
			int result2 = (int)result;
			this.UpdateSendProgramResult(ip, result.ToString());
			this.m_OperateLog.YB_WriterOperateLog(ip, hexcode, result2.ToString(), remark);
		}

		/// <summary>
		/// The start of a task is only logged; the table is left unchanged.
		/// </summary>
		private void m_LedComm_YBLedCommTaskStart(string ip, string hexcode, YBResult result, string remark)
		{
			int result2 = (int)result;
			this.m_OperateLog.YB_WriterOperateLog(ip, hexcode, result2.ToString(), remark);
		}

		/// <summary>
		/// Stops the queue before detaching the handlers. Each handler is removed with a delegate
		/// equal to the one added, so the events no longer reach this form.
		/// </summary>
		private void DeInitLedPubComm()
		{
			bool flag = this.m_CommGroupSend != null;
			if (flag)
			{
				this.m_CommGroupSend.Stop();
				this.m_CommGroupSend = null;
			}
			bool flag2 = this.m_LedComm != null;
			if (flag2)
			{
				this.m_LedComm.YBLedCommShowNoticeMessage -= new YBLedPubComm_Timing.YBLedCommShowNoticeMessageHandler(this.tmp_LedComm_YBLedCommShowNoticeMessage);
				this.m_LedComm.YBLedCommUploadProgressChanged -= new YBLedPubComm_Timing.YBLedCommUpLoadProgressChangedHandler(this.tmp_LedComm_YBLedCommUploadProgressChanged);
				this.m_LedComm.YBLedCommShowExcuteResult -= new YBLedPubComm_Timing.YBLedCommShowExcuteResultHandler(this.tmp_LedComm_YBLedCommShowExcuteResult);
				this.m_LedComm.YBLedCommTaskStart -= new YBLedPubComm_Timing.YBLedCommTaskStartChangedHandler(this.m_LedComm_YBLedCommTaskStart);
				this.m_LedComm.YBLedCommTaskEnd -= new YBLedPubComm_Timing.YBLedCommTaskEndChangedHandler(this.m_LedComm_YBLedCommTaskEnd);
				this.m_LedComm = null;
			}
		}

		/// <summary>
		/// Column order fixes the cell indices the other methods use: 1 is the IP used to find
		/// rows, 2 the status text, 3 the progress value, 4 the result text and 5 the Send button.
		/// </summary>
		private void OnLoadTable()
		{
			this.table1.BeginUpdate();
			TextColumn model = new TextColumn("ScreenName", 80);
			model.Editable = false;
			TextColumn model2 = new TextColumn("IP", 100);
			model2.Editable = false;
			TextColumn model3 = new TextColumn("Status", 200);
			model3.Editable = false;
			ProgressBarColumn model4 = new ProgressBarColumn("Progress", 200);
			model4.Editable = false;
			TextColumn model5 = new TextColumn("Result", 100);
			model5.Editable = false;
			ButtonColumn model6 = new ButtonColumn("Send", 60);
			ColumnModel columnModel = new ColumnModel(new Column[]
			{
				model,
				model2,
				model3,
				model4,
				model5,
				model6
			});
			this.table1.ColumnModel = columnModel;
			// One row per screen, each starting as waiting with progress 0 and an empty result;
			// with no screens the table is empty.
			int num = this.m_ScreenList.Count;
			Row[] array = new Row[num];
			for (int i = 0; i < num; i++)
			{
				YBScreen yBScreen = (YBScreen)this.m_ScreenList[i];
				array[i] = new Row();
				array[i].Cells.AddRange(new Cell[]
				{
					new Cell(yBScreen.soft_name),
					new Cell(yBScreen.ip),
					new Cell("Waiting for send"),
					new Cell(0),
					new Cell(""),
					new Cell("Send")
				});
			}
			TableModel tableModel = new TableModel(array);
			tableModel.RowHeight = 21;
			this.table1.TableModel = tableModel;
			this.table1.EndUpdate();
			// The button handler is attached only after the rows exist.
			this.table1.CellButtonClicked += new CellButtonEventHandler(this.table1_CellButtonClicked);
		}

		/// <summary>
		/// Takes the IP from the clicked row, resets only that row, then sends to the first screen
		/// whose ip equals it. If no screen matches, the row is reset but nothing is queued.
		/// </summary>
		private void table1_CellButtonClicked(object sender, CellButtonEventArgs e)
		{
			int index = e.Cell.Row.Index;
			string text = this.table1.TableModel.Rows[index].Cells[1].Text.Trim();
			YBScreen screen = null;
			this.ReSetTable(index);
			for (int i = 0; i < this.m_ScreenList.Count; i++)
			{
				screen = (YBScreen)this.m_ScreenList[i];
				bool flag = screen.ip == text;
				if (flag)
				{
					this.YB_SendProgram(screen);
					break;
				}
			}
		}

		/// <summary>
		/// Copies the screen's connection and protocol settings into a send record that points at
		/// the screen's own program folder and the remote root path, then queues it; a null screen
		/// queues nothing.
		/// </summary>
		private void YB_SendProgram(YBScreen yb_screen)
		{
			bool flag = yb_screen != null;
			if (flag)
			{
				YBProgramSendInfo_Timing data = default(YBProgramSendInfo_Timing);
				data.device_type = yb_screen.device_type;
				data.DstAddr = yb_screen.DstAddr;
				data.SrcAddr = yb_screen.SrcAddr;
				data.Secret = yb_screen.Secret;
				data.EncryptionType = yb_screen.EncryptionType;
				data.ProtocolType = yb_screen.ProtocolType;
				data.ProtocolVer = yb_screen.ProtocolVer;
				data.IpAddr = yb_screen.ip;
				data.Tcpport = yb_screen.tcp_port;
				data.Ftpport = yb_screen.ftp_port;
				data.Username = yb_screen.user;
				data.Password = yb_screen.pwd;
				data.SrcPath = this.g_yb_project_temp_program_path + yb_screen.csGuid + "\\onbonbx";
				data.DescPath = "/";
				data.YBComm = this.m_LedComm;
				this.m_CommGroupSend.AddSendData(data);
			}
		}

		/// <summary>
		/// Returns every row to its initial look: waiting status, progress 0 and an empty result.
		/// </summary>
		private void ReSetTable()
		{
			this.table1.BeginUpdate();
			int count = this.table1.TableModel.Rows.Count;
			for (int i = 0; i < count; i++)
			{
				this.table1.TableModel.Rows[i].Cells[2].Text = "Waiting for send";
				this.table1.TableModel.Rows[i].Cells[3].Data = 0;
				this.table1.TableModel.Rows[i].Cells[4].Text = "";
			}
			this.table1.EndUpdate();
		}

		/// <summary>
		/// The same reset for the single row at index; an index outside the table changes nothing.
		/// </summary>
		private void ReSetTable(int index)
		{
			this.table1.BeginUpdate();
			int count = this.table1.TableModel.Rows.Count;
			for (int i = 0; i < count; i++)
			{
				bool flag = i == index;
				if (flag)
				{
					this.table1.TableModel.Rows[i].Cells[2].Text = "Waiting for send";
					this.table1.TableModel.Rows[i].Cells[3].Data = 0;
					this.table1.TableModel.Rows[i].Cells[4].Text = "";
					break;
				}
			}
			this.table1.EndUpdate();
		}

		/// <summary>
		/// Resets all rows, then queues one record per screen in list order, refilling one record
		/// variable on each pass.
		/// </summary>
		private void toolStripButton_Send_Click(object sender, EventArgs e)
		{
			this.ReSetTable();
			int count = this.m_ScreenList.Count;
			YBScreen yb_screen = null;
			YBProgramSendInfo_Timing data = default(YBProgramSendInfo_Timing);
			for (int i = 0; i < count; i++)
			{
				yb_screen = (YBScreen)this.m_ScreenList[i];
				data.device_type = yb_screen.device_type;
				data.DstAddr = yb_screen.DstAddr;
				data.SrcAddr = yb_screen.SrcAddr;
				data.Secret = yb_screen.Secret;
				data.EncryptionType = yb_screen.EncryptionType;
				data.ProtocolType = yb_screen.ProtocolType;
				data.ProtocolVer = yb_screen.ProtocolVer;
				data.IpAddr = yb_screen.ip;
				data.Tcpport = yb_screen.tcp_port;
				data.Ftpport = yb_screen.ftp_port;
				data.Username = yb_screen.user;
				data.Password = yb_screen.pwd;
				data.SrcPath = this.g_yb_project_temp_program_path + yb_screen.csGuid + "\\onbonbx";
				data.DescPath = "/";
				data.YBComm = this.m_LedComm;
				this.m_CommGroupSend.AddSendData(data);
			}
		}

		/// <summary>
		/// Builds its own comm object with the same handlers and its own queue, which sends one
		/// shared onbonbx folder to the FTP server, ports and login taken from GobalData; the
		/// record is added before Start is called.
		/// </summary>
		private void GroupSendProgram()
		{
			string srcPath = Application.StartupPath + "\\temp\\sdproject\\onbonbx";
			YBLedPubComm_Timing yBLedPubComm_Timing = new YBLedPubComm_Timing();
			yBLedPubComm_Timing.YBLedCommShowNoticeMessage += new YBLedPubComm_Timing.YBLedCommShowNoticeMessageHandler(this.tmp_LedComm_YBLedCommShowNoticeMessage);
			yBLedPubComm_Timing.YBLedCommUploadProgressChanged += new YBLedPubComm_Timing.YBLedCommUpLoadProgressChangedHandler(this.tmp_LedComm_YBLedCommUploadProgressChanged);
			yBLedPubComm_Timing.YBLedCommShowExcuteResult += new YBLedPubComm_Timing.YBLedCommShowExcuteResultHandler(this.tmp_LedComm_YBLedCommShowExcuteResult);
			yBLedPubComm_Timing.YBLedCommTaskStart += new YBLedPubComm_Timing.YBLedCommTaskStartChangedHandler(this.m_LedComm_YBLedCommTaskStart);
			yBLedPubComm_Timing.YBLedCommTaskEnd += new YBLedPubComm_Timing.YBLedCommTaskEndChangedHandler(this.m_LedComm_YBLedCommTaskEnd);
			YBProgramSendInfo_Timing data = default(YBProgramSendInfo_Timing);
			data.IpAddr = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_svrIp;
			data.Tcpport = GobalData.gdata_YB_FTP_Default_Value_Settings.TCP_port;
			data.Ftpport = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_port;
			data.Username = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
			data.Password = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;
			data.SrcPath = srcPath;
			data.DescPath = "/";
			data.YBComm = yBLedPubComm_Timing;
			YBCommGroupSend_Timing yBCommGroupSend_Timing = new YBCommGroupSend_Timing();
			yBCommGroupSend_Timing.AddSendData(data);
			yBCommGroupSend_Timing.Start();
		}

		/// <summary>
		/// Handled the same way as task end: the Result cell gets the enum name and the log gets
		/// its numeric value.
		/// </summary>
		private void tmp_LedComm_YBLedCommShowExcuteResult(string ip, string hexcode, YBResult result, string remark)
		{
			int result2 = (int)result;
			this.UpdateSendProgramResult(ip, result.ToString());
			this.m_OperateLog.YB_WriterOperateLog(ip, hexcode, result2.ToString(), remark);
		}

		private void tmp_LedComm_YBLedCommUploadProgressChanged(string ip, int val)
		{
			this.UpdateSendProgramProcess(ip, val);
		}

		private void tmp_LedComm_YBLedCommShowNoticeMessage(string ip, string message)
		{
			this.UpdateSendProgramStatus(ip, message);
		}

		/// <summary>
		/// Posts the update through BeginInvoke, so it runs on the form's UI thread and the caller
		/// does not wait. For the first row with that IP, a value below 100 shows "sending ..." and
		/// moves the bar, exactly 100 shows "finished", and any larger value leaves the row as it
		/// is; e.g. 42 gives sending at 42, while 101 changes nothing.
		/// </summary>
		private void UpdateSendProgramProcess(string ip, int processval)
		{
			base.BeginInvoke(new MethodInvoker(delegate()
			{
				this.table1.BeginUpdate();
				int count = this.table1.TableModel.Rows.Count;
				string text = "";
				for (int i = 0; i < count; i++)
				{
					text = this.table1.TableModel.Rows[i].Cells[1].Text.Trim();
					bool flag = text == ip;
					if (flag)
					{
						bool flag2 = processval < 100;
						if (flag2)
						{
							this.table1.TableModel.Rows[i].Cells[2].Text = "sending ...";
							this.table1.TableModel.Rows[i].Cells[3].Data = processval;
							break;
						}
						bool flag3 = processval != 100;
						if (flag3)
						{
							break;
						}
						this.table1.TableModel.Rows[i].Cells[2].Text = "finished";
						this.table1.TableModel.Rows[i].Cells[3].Data = processval;
						break;
					}
				}
				this.table1.EndUpdate();
			}));
		}

		/// <summary>
		/// Writes the notice text into the status cell of the first row with that IP, on the UI
		/// thread; an unknown IP changes nothing.
		/// </summary>
		private void UpdateSendProgramStatus(string ip, string status)
		{
			base.BeginInvoke(new MethodInvoker(delegate()
			{
				this.table1.BeginUpdate();
				int count = this.table1.TableModel.Rows.Count;
				string text = "";
				for (int i = 0; i < count; i++)
				{
					text = this.table1.TableModel.Rows[i].Cells[1].Text.Trim();
					bool flag = text == ip;
					if (flag)
					{
						this.table1.TableModel.Rows[i].Cells[2].Text = status;
						break;
					}
				}
				this.table1.EndUpdate();
			}));
		}

		/// <summary>
		/// Writes the result text into the Result cell of the first matching row, on the UI thread;
		/// an unknown IP changes nothing.
		/// </summary>
		private void UpdateSendProgramResult(string ip, string result)
		{
			base.BeginInvoke(new MethodInvoker(delegate()
			{
				this.table1.BeginUpdate();
				int count = this.table1.TableModel.Rows.Count;
				string text = "";
				for (int i = 0; i < count; i++)
				{
					text = this.table1.TableModel.Rows[i].Cells[1].Text.Trim();
					bool flag = text == ip;
					if (flag)
					{
						this.table1.TableModel.Rows[i].Cells[4].Text = result;
						break;
					}
				}
				this.table1.EndUpdate();
			}));
		}

		private void Fm_GroupSend_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.DeInitLedPubComm();
		}

		/// <summary>
		/// Resends every row whose Result text is not the name of YBResult.Success. Rows never sent
		/// or still running have an empty result, so they are queued too. Each such row is reset
		/// and sent to the first screen with its IP.
		/// </summary>
		private void toolStripButton_Send_All_Faild_Click(object sender, EventArgs e)
		{
			string text = "";
			string text2 = "";
			YBScreen screen = null;
			int count = this.table1.TableModel.Rows.Count;
			for (int i = 0; i < count; i++)
			{
				text2 = this.table1.TableModel.Rows[i].Cells[1].Text.Trim();
				text = this.table1.TableModel.Rows[i].Cells[4].Text.Trim();
				bool flag = text != YBResult.Success.ToString();
				if (flag)
				{
					this.ReSetTable(i);
					for (int j = 0; j < this.m_ScreenList.Count; j++)
					{
						screen = (YBScreen)this.m_ScreenList[j];
						bool flag2 = screen.ip == text2;
						if (flag2)
						{
							this.YB_SendProgram(screen);
							break;
						}
					}
				}
			}
		}
	}
}
