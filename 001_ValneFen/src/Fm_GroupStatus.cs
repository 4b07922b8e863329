/*
 * A status window that runs one kind of LED controller operation against a group of screens and
 * shows each screen's progress in a table row. The operation kind is fixed at construction, and
 * any values it needs (brightness, volume, schedule path) are read from the properties when each
 * package is built. Load builds the table, creates the communication object, starts the group-send
 * worker and sends to every screen at once, so those properties must be set before the form is
 * shown. YB_SendProgram turns one screen into a YBPackSendInfo and queues it on the worker. The
 * communication object's events update rows through BeginInvoke, finding the row by the IP text in
 * column 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XPTable.Models;
using GNU.Gettext.WinForms;
using YBLedShowCommCSharp;
using YBLog;
using YQLedNetServerLib;
using ValneFen.YBProgram;
using System.Net.Sockets;

namespace ValneFen
{
    public partial class Fm_GroupStatus : Form
    {
        /// <summary>
        /// Brightness mode copied into each package only when the operation is Brightness. It must
        /// be set before the form loads, because Load sends at once.
        /// </summary>
        public int Light_Mode
        {
            set
            {
                _light_mode = value;
            }
            get
            {
                return _light_mode;
            }
        }
        /// <summary>
        /// The array reference is stored as given and placed into every screen's package, so all
        /// screens share the same array.
        /// </summary>
        public Byte[] Light_Value
        {
            get
            {
                return _light_val;
            }
            set
            {
                _light_val = value;
            }
        }

        /// <summary>
        /// Source path used only by ScreenSwitch. It defaults to an empty string.
        /// </summary>
        public string ScreenSwitch_Schedule_Path
        {
            set
            {
                _screenswitch_path = value;
            }
            get
            {
                return _screenswitch_path;
            }
        }

        /// <summary>
        /// Write-only. It is copied into the package only for SetVolume.
        /// </summary>
        public int Volume
        {
            set
            {
                _volume = value;
            }
        }
        
        /// <summary>
        /// Receives one entry for each task start, task end and execute-result event.
        /// </summary>
        private YBOperateLog m_OperateLog;
        
        /// <summary>
        /// PlayProgram source root: the package source becomes this plus the screen's csGuid plus
        /// "\onbonbx", for example StartupPath\temp\sdproject\{csGuid}\onbonbx.
        /// </summary>
        string g_yb_project_temp_program_path = System.Windows.Forms.Application.StartupPath + "\\temp\\sdproject\\";

        /// <summary>
        /// Copy of the screens passed to the constructor, in order. Lookups by IP scan it from the
        /// start and use the first match.
        /// </summary>
        System.Collections.ArrayList m_ScreenList = new System.Collections.ArrayList();

        /// <summary>
        /// Created in Load and set back to null on closing. It is placed in every package, and its
        /// events drive the table updates.
        /// </summary>
        YBLedPubComm m_LedComm = null;
        /// <summary>
        /// Cleared before sending to all, before resending and on stop.
        /// </summary>
        Hashtable m_SocketTable = new Hashtable();
        /// <summary>
        /// Fixed at construction. It selects the same branch of YB_SendProgram for every screen.
        /// </summary>
        LedCommThreadType _ledCommThreadType;
        private int _light_mode;
        private Byte[] _light_val;

        private int _volume;

        private string _screenswitch_path = "";

        //内部管理线程类。
        YBCommGroupSend m_CommGroupSend = null;
        /// <summary>
        /// GNU.Gettext 用于本地化
        /// </summary>
        ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();
        /// <summary>
        /// Localizes after InitializeComponent so that the controls already exist. A null screens
        /// array throws at Length. The screens are copied into m_ScreenList before the window is
        /// placed.
        /// </summary>
        public Fm_GroupStatus(YBScreen[] screens, LedCommThreadType ledCommTheadType)
        {
            InitializeComponent();
            // Localize strings (dynamic creation):
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog,store);
            m_OperateLog = new YBOperateLog();
            this._ledCommThreadType = ledCommTheadType;
            int len = screens.Length;
            for (int i = 0; i < len; i++)
            {
                m_ScreenList.Add(screens[i]);
            }
            this.Init_Form_LocationPoint();
        }

        /// <summary>
        /// Centres the window horizontally and places its bottom edge 50 px above the bottom of the
        /// primary screen. For a 1920x1080 screen and an 840x360 window: left = (1920-840)/2 = 540
        /// and top = 1080-360-50 = 670. These values hold because the designer sets StartPosition
        /// to Manual.
        /// </summary>
        private void Init_Form_LocationPoint()
        {
            int fullWidth, fullHeight, windowLeft, windowTop;
            Rectangle r;           // 记录底部位置的变量
            r = Screen.PrimaryScreen.Bounds;
            fullWidth = r.Width;
            fullHeight = Screen.PrimaryScreen.Bounds.Height;
            windowLeft = (fullWidth - this.Width) / 2;
            windowTop = fullHeight - this.Height;
            this.Left = windowLeft;
            this.Top = windowTop - 50;
        }
        /// <summary>
        /// The order matters. Rows must exist before result updates search them, and m_LedComm and
        /// m_CommGroupSend must exist before YB_SendProgram uses them. The last call sends to all
        /// screens immediately.
        /// </summary>
        private void Fm_GroupSend_Load(object sender, EventArgs e)
        {
            this.OnLoadTable();
            this.InitLedPubComm();
            this.toolStripButton_Send_Click(null, null);
        }


        /// <summary>
        /// Subscribes six handlers to the new communication object, then creates and starts the
        /// worker that processes queued packages.
        /// </summary>
        private void InitLedPubComm()
        {
            m_LedComm = new YBLedPubComm();
            m_LedComm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(tmp_LedComm_YBLedCommShowNoticeMessage);
            m_LedComm.YBLedCommUploadProgressChanged += new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(tmp_LedComm_YBLedCommUploadProgressChanged);
            m_LedComm.YBLedCommShowExcuteResult += new YBLedPubComm.YBLedCommShowExcuteResultHandler(tmp_LedComm_YBLedCommShowExcuteResult);
            m_LedComm.YBLedCommTaskStart += new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
            m_LedComm.YBLedCommTaskEnd += new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);
            m_LedComm.YBLedCommConnSocketInfo += new YBLedPubComm.YBLedCommConnSocketInfoChangedHandler(m_LedComm_YBLedCommConnSocketInfo);

            m_CommGroupSend = new YBCommGroupSend();
            m_CommGroupSend.Start();
        }
        void m_LedComm_YBLedCommConnSocketInfo(string ip, uint dwhand)
        {
        }
        /// <summary>
        /// Maps only Success to true. Any other result, including values other than Failed, leaves
        /// the row's Tag false, so resend treats that screen as not done. On success the bar is set
        /// to 100 before the localized result text is written. The log receives the result's name.
        /// </summary>
        void m_LedComm_YBLedCommTaskEnd(string ip, string hexcode, YBResult result, string remark)
        {
            bool blresult = false;
            if (result == YBResult.Success)
            {
                blresult = true;
            }
            else if (result == YBResult.Failed)
            {
                blresult = false;
            }
            string str_result = GobalData.allcatalog.GetString(result.ToString());
            if (result == YBResult.Success)
            {
                this.UpdateSendProgramProcess(ip, 100);
            }
            this.UpdateSendProgramResult(ip, str_result, blresult);
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, result.ToString(), remark);
        }
        /// <summary>
        /// Logs the numeric value of the result, whereas the task-end handler logs its name.
        /// </summary>
        void m_LedComm_YBLedCommTaskStart(string ip, string hexcode, YBResult result, string remark)
        {
            int ires = (int)result;
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, ires.ToString(), remark);
        }
        /// <summary>
        /// Stops the worker before detaching handlers, then nulls both fields. Calling it again
        /// does nothing.
        /// </summary>
        private void DeInitLedPubComm()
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
        /// <summary>
        /// Column positions are fixed: 2 is IP, 3 is status, 4 is progress, 5 is result and 6 is
        /// the send button. Every other method addresses cells by these indices, so reordering the
        /// columns breaks them. One row is created per screen, in list order.
        /// </summary>
        private void OnLoadTable()
        {
            this.table1.BeginUpdate();
            TextColumn column1 = new TextColumn(GobalData.allcatalog.GetString("GroupName"), 80);
            column1.Editable = false;
            TextColumn column2 = new TextColumn(GobalData.allcatalog.GetString("ScreenName"), 80);
            column2.Editable = false;
            TextColumn column3 = new TextColumn(GobalData.allcatalog.GetString("IP"), 100);
            column3.Editable = false;
            TextColumn column4 = new TextColumn(GobalData.allcatalog.GetString("Status"), 200);
            column4.Editable = false;
            ProgressBarColumn column5 = new ProgressBarColumn(GobalData.allcatalog.GetString("Progress"), 200);
            column5.Editable = false;
            TextColumn column6 = new TextColumn(GobalData.allcatalog.GetString("Result"), 100);
            column1.Editable = false;
            ButtonColumn column7 = new ButtonColumn(GobalData.allcatalog.GetString("Send"), 60);
            this.table1.ColumnModel = new ColumnModel(new Column[] { column1,column2, column3, column4, column5, column6, column7 });
            int len = this.m_ScreenList.Count;
            Row[] rows = new Row[len];
            for (int i = 0; i < len; i++)
            {
                YBScreen yb_screen = (YBScreen)this.m_ScreenList[i];
                rows[i] = new Row();
                // Each row starts with "Waiting for sending ...", progress 0 and an empty result.
                Cell[] cells ={ new Cell(yb_screen.group_name),
                                new Cell(yb_screen.soft_name),
                                new Cell(yb_screen.ip),
                                new Cell(GobalData.allcatalog.GetString("Waiting for sending ...")), 
                                new Cell(0),
                                new Cell(""),
                                new Cell(GobalData.allcatalog.GetString("Send"))
                            };
                rows[i].Cells.AddRange(cells);
            }
            TableModel tm = new TableModel(rows);
            tm.RowHeight = 21;
            this.table1.TableModel = tm;
            this.table1.EndUpdate();

            // Subscribed only once, because OnLoadTable runs only from Load.
            this.table1.CellButtonClicked += new XPTable.Events.CellButtonEventHandler(table1_CellButtonClicked);
        }

        

        /// <summary>
        /// Reads the IP from column 2 of the clicked row, resets that row and sends to the first
        /// screen in the list with that IP. If two screens share an IP, the first one is sent even
        /// when the second row was clicked.
        /// </summary>
        private void table1_CellButtonClicked(object sender, XPTable.Events.CellButtonEventArgs e)
        {
            int row_index =  e.Cell.Row.Index;
            string selected_ip = this.table1.TableModel.Rows[row_index].Cells[2].Text.Trim();
            YBScreen its_yb_screen = null;
            this.ReSetTable(row_index);
            for (int i = 0; i < this.m_ScreenList.Count; i++)
            {
                its_yb_screen = (YBScreen)this.m_ScreenList[i];
                if (its_yb_screen.ip == selected_ip)
                {
                    this.YB_SendProgram(its_yb_screen);
                    break;
                }
            }
        }
        /// <summary>
        /// For PlayProgram and ScreenSwitch, the card's storage is queried directly in this method
        /// before anything is queued. A failed query marks the row Failed and returns. An empty
        /// storage value returns with no row change, so the row stays "Waiting for sending ...". A
        /// null screen returns silently.
        /// </summary>
        private void YB_SendProgram(YBScreen ybscreen)
        {

            if (ybscreen == null)
            {
                return;
            }

            YBPackSendInfo obj = default(YBPackSendInfo);
            obj.IpAddr = ybscreen.ip;
            obj.Tcpport = ybscreen.tcp_port;
            obj.Ftpport = ybscreen.ftp_port;
            obj.Username = ybscreen.user;
            obj.Password = ybscreen.pwd;
            obj.YBComm = this.m_LedComm;
            obj.screensendinfo = new YBScreenSendInfo();
            obj.screensendinfo.yb_screen = ybscreen;
            string desPaht = "";
            // Overwritten by the storage query in the two branches that need a destination path.
            string stype = "sd";
            if (_ledCommThreadType == LedCommThreadType.PlayProgram)
            {
                //获取存储器
                string wokr_path_at = "work_path_at";
                YQ_LedNet_Property_Info info = new YQLedNetServerLib.YQ_LedNet_Property_Info();
                string[] doorInformationArray = new string[0];
                string bystr = "";
                bool bresult = m_LedComm.YB_Comm_Get_LedCard_Storage(obj.screensendinfo,
                    ybscreen.ip, ybscreen.tcp_port, ybscreen.user, ybscreen.pwd, wokr_path_at, out info, out doorInformationArray, out bystr);
                if (bresult == false)
                {
                    if (bystr != "")
                    {
                        string str_result = GobalData.allcatalog.GetString(YBResult.Failed.ToString());
                        this.UpdateSendProgramResult(ybscreen.ip, str_result, false);
                    }
                    else
                    {
                        string str_result = GobalData.allcatalog.GetString(YBResult.Failed.ToString());
                        this.UpdateSendProgramResult(ybscreen.ip, str_result, false);
                    }

                    return;
                }
                // An empty storage property leaves this screen unqueued, with no status message.
                if (info.propertyVal == "")
                {
                    return;
                }
                // A value of "sd" selects SD media, and any other non-empty value selects USB.
                stype = info.propertyVal;

                obj.storageMedia = YQ_LedNet_StorageMedia.SD;
                if (stype == "sd")
                {
                    obj.storageMedia = YQ_LedNet_StorageMedia.SD;
                }
                else
                {
                    obj.storageMedia = YQ_LedNet_StorageMedia.USB;
                }

                // Network mode 0 or 2 with storage "sd" gives "/sd/onbonbx/". Mode 1 uses
                // remote_ftp_dir instead, for example "/dir/onbonbx/". Any other mode leaves the
                // destination empty.
                if (ybscreen.network_mode == 0 || ybscreen.network_mode == 2)
                {
                    desPaht = "/" + stype + "/onbonbx/";
                }
                else if (ybscreen.network_mode == 1)
                {
                    desPaht = "/" + ybscreen.remote_ftp_dir + "/onbonbx/";
                }
                obj.SrcPath = this.g_yb_project_temp_program_path + ybscreen.csGuid + "\\onbonbx";
                obj.DescPath = desPaht;

                obj.YBThreadType = LedCommThreadType.PlayProgram;
                obj.screensendinfo.ledcomm_threadtype = LedCommThreadType.PlayProgram;
            }
            else if (this._ledCommThreadType == LedCommThreadType.Brightness)
            {
                // Mode and values come from Light_Mode and Light_Value as set before sending.
                obj.YBThreadType = LedCommThreadType.Brightness;
                obj.screensendinfo.ledcomm_threadtype = LedCommThreadType.Brightness;
                obj.BrightnessMode = this._light_mode;
                obj.BrightnessVal = this._light_val;
            }
            else if (this._ledCommThreadType == LedCommThreadType.CorrectSysTime)
            {
                // Time correction needs no fields beyond the connection details.
                obj.YBThreadType = LedCommThreadType.CorrectSysTime;
                obj.screensendinfo.ledcomm_threadtype = LedCommThreadType.CorrectSysTime;

            }
            else if (this._ledCommThreadType == LedCommThreadType.SetVolume)
            {
                obj.YBThreadType = LedCommThreadType.SetVolume;
                obj.screensendinfo.ledcomm_threadtype = LedCommThreadType.SetVolume;
                obj.Volume = this._volume;
            }
            else if (this._ledCommThreadType == LedCommThreadType.ScreenTurnOn)
            {
                obj.YBThreadType = LedCommThreadType.ScreenTurnOn;
                obj.screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenTurnOn;

            }
            else if (this._ledCommThreadType == LedCommThreadType.ScreenTurnOff)
            {
                obj.YBThreadType = LedCommThreadType.ScreenTurnOff;
                obj.screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenTurnOff;

            }
            else if (this._ledCommThreadType == LedCommThreadType.ScreenSwitch)
            {
                //获取存储器
                string wokr_path_at = "work_path_at";
                YQ_LedNet_Property_Info info = new YQLedNetServerLib.YQ_LedNet_Property_Info();
                string[] doorInformationArray = new string[0];
                string bystr = "";
                bool bresult = m_LedComm.YB_Comm_Get_LedCard_Storage(obj.screensendinfo, 
                    ybscreen.ip, ybscreen.tcp_port, ybscreen.user, ybscreen.pwd, wokr_path_at, out info, out doorInformationArray, out bystr);
                if (bresult == false)
                {
                    if (bystr != "")
                    {
                        string str_result = GobalData.allcatalog.GetString(YBResult.Failed.ToString());
                        this.UpdateSendProgramResult(ybscreen.ip, str_result, false);
                    }
                    else
                    {
                        string str_result = GobalData.allcatalog.GetString(YBResult.Failed.ToString());
                        this.UpdateSendProgramResult(ybscreen.ip, str_result, false);
                    }

                    return;
                }
                if (info.propertyVal == "")
                {
                    return;
                }
                stype = info.propertyVal;

                obj.storageMedia = YQ_LedNet_StorageMedia.SD;
                if (stype == "sd")
                {
                    obj.storageMedia = YQ_LedNet_StorageMedia.SD;
                }
                else
                {
                    obj.storageMedia = YQ_LedNet_StorageMedia.USB;
                }

                if (ybscreen.network_mode == 0 || ybscreen.network_mode == 2)
                {
                    desPaht = "/" + stype + "/onbonbx/";
                }
                else if (ybscreen.network_mode == 1)
                {
                    desPaht = "/" + ybscreen.remote_ftp_dir + "/onbonbx/";
                }
                desPaht = desPaht+"schedules";
                obj.YBThreadType = LedCommThreadType.ScreenSwitch;
                obj.screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenSwitch;
                
                
                obj.SrcPath = this._screenswitch_path;
                obj.DescPath = desPaht;

            }

            // A type that matches no branch is still queued, carrying only the connection fields
            // and the communication object.
            this.m_CommGroupSend.AddSendData(obj);
        }
        /// <summary>
        /// Resets the status, progress and result text of every row. The result cell's Tag keeps
        /// the value last written by UpdateSendProgramResult.
        /// </summary>
        private void ReSetTable()
        {
            this.table1.BeginUpdate();
            int count = this.table1.TableModel.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                this.table1.TableModel.Rows[i].Cells[3].Text = GobalData.allcatalog.GetString("Waiting for sending ...");
                this.table1.TableModel.Rows[i].Cells[4].Data = 0;
                this.table1.TableModel.Rows[i].Cells[5].Text = "";
            }
            this.table1.EndUpdate();
        }

        /// <summary>
        /// Resets only the row at index. An index out of range changes nothing.
        /// </summary>
        private void ReSetTable(int index)
        {
            this.table1.BeginUpdate();
            int count = this.table1.TableModel.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                if (i == index)
                {
                    this.table1.TableModel.Rows[i].Cells[3].Text = GobalData.allcatalog.GetString("Waiting for sending ...");
                    this.table1.TableModel.Rows[i].Cells[4].Data = 0;
                    this.table1.TableModel.Rows[i].Cells[5].Text = "";
                    break;
                }
            }
            this.table1.EndUpdate();
        }
        /// <summary>
        /// Also called from Load with null arguments. It resets all rows and queues each screen in
        /// list order.
        /// </summary>
        private void toolStripButton_Send_Click(object sender, EventArgs e)
        {
            this.m_SocketTable.Clear();
            this.ReSetTable();
            int len = this.m_ScreenList.Count;
            YBScreen yb_screen = null;
            for (int i = 0; i < len; i++)
            {
                yb_screen = (YBScreen)this.m_ScreenList[i];
                this.YB_SendProgram(yb_screen);
            }
        }

        /// <summary>
        /// Unlike the task-end handler, this writes the raw enum name without localizing it and
        /// does not touch the progress bar. The log receives the numeric value.
        /// </summary>
        void tmp_LedComm_YBLedCommShowExcuteResult(string ip, string hexcode, YBResult result, string remark)
        {
            int ires = (int)result;
            bool blresult = false;
            if (result == YBResult.Success)
            {
                blresult = true;
            }
            else if (result == YBResult.Failed)
            {
                blresult = false;
            }
            this.UpdateSendProgramResult(ip, result.ToString(), blresult);
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, ires.ToString(), remark);
        }

        void tmp_LedComm_YBLedCommUploadProgressChanged(string ip, int val)
        {
            this.UpdateSendProgramProcess(ip, val);

        }

        /// <summary>
        /// Strips CR and LF so the message shows on one line in the status cell.
        /// </summary>
        void tmp_LedComm_YBLedCommShowNoticeMessage(string ip, string message)
        {
            message = message.Replace("\r", "").Replace("\n", "");
            this.UpdateSendProgramStatus(ip,message);
        }

        /// <summary>
        /// BeginInvoke queues the update on the UI thread and returns at once. A value below 100
        /// sets the status to "sending ..." and the bar, for example 45 shows "sending ..." at 45.
        /// Exactly 100 sets only the bar, leaving the last status text. Above 100 changes nothing.
        /// Only the first row with a matching IP is updated.
        /// </summary>
        private void UpdateSendProgramProcess(string ip, int processval)
        {
            MethodInvoker mi = () =>
            {
                table1.BeginUpdate();
                string selected_ip = "";
                int count = this.table1.TableModel.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    selected_ip = this.table1.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (selected_ip == ip)
                    {
                        if (processval < 100)
                        {
                            this.table1.TableModel.Rows[i].Cells[3].Text = GobalData.allcatalog.GetString("sending ...");
                            this.table1.TableModel.Rows[i].Cells[4].Data = processval;
                            break;
                        }
                        else if (processval == 100)
                        {
                            this.table1.TableModel.Rows[i].Cells[4].Data = processval;
                            break;
                        }
                        break;
                    }
                }
                table1.EndUpdate();
            };
            BeginInvoke(mi);
        }
        /// <summary>
        /// Writes the status into column 3 of the first row whose IP matches. An unknown IP changes
        /// nothing.
        /// </summary>
        private void UpdateSendProgramStatus(string ip, string status)
        {
            MethodInvoker mi = () =>
            {
                table1.BeginUpdate();
                string selected_ip = "";
                int count = this.table1.TableModel.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    selected_ip = this.table1.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (selected_ip == ip)
                    {
                        this.table1.TableModel.Rows[i].Cells[3].Text = status;
                        break;
                    }
                }
                table1.EndUpdate();
            };
            BeginInvoke(mi);
        }
        /// <summary>
        /// Besides the text, stores the boolean in the result cell's Tag. Resend reads that Tag to
        /// decide which rows to send again.
        /// </summary>
        private void UpdateSendProgramResult(string ip, string message, bool result)
        {
            MethodInvoker mi = () =>
            {
                table1.BeginUpdate();
                string selected_ip = "";
                int count = this.table1.TableModel.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    selected_ip = this.table1.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (selected_ip == ip)
                    {
                        this.table1.TableModel.Rows[i].Cells[5].Text = message;
                        this.table1.TableModel.Rows[i].Cells[5].Tag = result;
                        break;
                    }
                }
                table1.EndUpdate();
            };
            BeginInvoke(mi);
        }
        private void Fm_GroupSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            DeInitLedPubComm();
        }
        /// <summary>
        /// A row counts as done only when its result Tag is a boxed true. A false or null Tag (no
        /// result reported yet) resets and resends that row. For example, Tags true, false and null
        /// resend the second and third rows. Each resend uses the first screen in the list with
        /// that row's IP.
        /// </summary>
        private void toolStripButton_Send_All_Faild_Click(object sender, EventArgs e)
        {
            this.m_SocketTable.Clear();
            bool blsucces = false;
            string tmpip = "";
            YBScreen its_yb_screen = null;
            int count = this.table1.TableModel.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                tmpip = this.table1.TableModel.Rows[i].Cells[2].Text.Trim();
                blsucces = (this.table1.TableModel.Rows[i].Cells[5].Tag as bool?) == true;
                if (blsucces == false)
                {
                    this.ReSetTable(i);
                    for (int index = 0; index < this.m_ScreenList.Count; index++)
                    {
                        its_yb_screen = (YBScreen)this.m_ScreenList[index];
                        if (its_yb_screen.ip == tmpip)
                        {
                            this.YB_SendProgram(its_yb_screen);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer hides this button. It reads each stored value as an int and then empties
        /// the table.
        /// </summary>
        private void toolStripBtn_Stop_Click(object sender, EventArgs e)
        {
            int len = this.m_SocketTable.Count;
            if (len > 0)
            {

                foreach (object obj in this.m_SocketTable.Values)
                {
                    int clientsocket = (int)obj;

                }
                this.m_SocketTable.Clear();
            }
        }
    }
}
