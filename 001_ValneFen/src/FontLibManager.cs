/*
 * Lists the TrueType fonts found in the system font folder in a checkable grid, lists the LED
 * screens read from an XML configuration in a send table, and queues the checked fonts for upload
 * to one screen, to all screens, or to every screen whose last result is not Success. To send,
 * each checked font is copied into a staging folder for that screen, named by the screen's GUID. A
 * YBPackSendInfo pointing at that folder is then handed to the YBCommGroupSend_FontLib queue.
 * Progress, status and result events raised by YBLedPubComm are marshalled to the UI thread and
 * written into the table row whose IP column matches. The constructor must fill m_ScreenList
 * before OnLoadTable runs, and InitLedPubComm is paired with DeInitLedPubComm when the form
 * closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using XPTable.Models;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using YBLog;
using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FontLibManager : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();
        ArrayList screens_param = new ArrayList();                        // 屏幕所有参数
        ArrayList ybscreens_choose = new ArrayList();                     // 弹出菜单选择的屏
        YBOperateLog m_OperateLog = new YBOperateLog();                   // 操作日志
        /// <summary>
        /// Screens loaded from the XML. Every send path and every IP-to-GUID lookup searches this
        /// list, and OnLoadTable creates one table row per entry in the same order.
        /// </summary>
        ArrayList m_ScreenList = new ArrayList();                         // 当前加载屏列表
        YBLedPubComm m_LedComm = new YBLedPubComm();                      // 通讯类
        /// <summary>
        /// Send queue used by all upload paths. It is started in InitLedPubComm, then stopped and
        /// set to null in DeInitLedPubComm.
        /// </summary>
        YBCommGroupSend_FontLib m_CommGroupSend = new YBCommGroupSend_FontLib();
        ArrayList font_libs = new ArrayList();                            // 字体库
        string xml_path = "";                                             // 配置文件路径

        /// <summary>
        /// Staging root. Each screen gets the folder &lt;root&gt;&lt;csGuid&gt;\onbonbx\fonts\,
        /// which is filled with copies of the checked fonts and used as the upload source.
        /// </summary>
        string g_yb_project_temp_program_path = Application.StartupPath + "\\temp\\sdproject\\";  // 当前发送程序目录

        string ip = "";                                                   // 确认要发送的屏IP
        ArrayList Fileinfo_array = new ArrayList();                       // 当前选择的字体集合

        /// <summary>
        /// One grid row's font: the file name, its containing directory, and its byte length kept
        /// as a decimal string, the same values shown in grid columns 1 to 3.
        /// </summary>
        public struct Fileinfo
        { 
            public string filename; 
            public string filepath;
            public string filesize;
        }

        /// <summary>
        /// Fills the font grid first. Only when at least one .ttf was found does it then read the
        /// screens, build the send table, hook the communication events and localize the UI. With
        /// no fonts none of that runs, so fxi stays null and the table has no columns. Any
        /// exception, such as a missing font folder or an unparsable port in the XML, is shown in a
        /// message box and leaves the form partly built.
        /// </summary>
        public FontLibManager(string xml_path)

        {
            try{
                InitializeComponent();
                this.xml_path = xml_path;
                List<FileInfo> fontslist = new List<FileInfo>();
                // Only top-level *.ttf files in the system's font folder (under Mono ~/.fonts)
                // are listed. GetFiles throws if the folder is missing, which lands in the catch
                // below.
                DirectoryInfo info = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Fonts));
                FileInfo[] files = info.GetFiles("*.ttf");
                fontslist.AddRange(files);
                if (fontslist.Count > 0)
                {
                    string name, path, size;
                    foreach (FileInfo fileinfo in fontslist)
                    {
                        name = fileinfo.Name;
                        path = fileinfo.DirectoryName;
                        size = fileinfo.Length.ToString();
                        // Column 0 is the selection checkbox and starts with a null value, which
                        // the send paths treat as unchecked.
                        int index = dataGridView2.Rows.Add();
                        dataGridView2.Rows[index].Cells[1].Value = name;
                        dataGridView2.Rows[index].Cells[2].Value = path;
                        dataGridView2.Rows[index].Cells[3].Value = size;
                    }
                    // Kept in the fxi field because the font-library save handler writes back to
                    // the same XML later.
                    fxi = new FetchXMLInfo(xml_path);
                    int num = fxi.getXmlScreenNUM();
                    ArrayList tt = new ArrayList();
                    for (int i = 0; i < num; i++)
                    {
                        // The record is positional: 0 name, 1 TCP port, 3 IP, 7 GUID, 8 device
                        // type, 9 user, 10 password. Other indices are not read here.
                        screen_param = fxi.getXmlScreenInfo(i);    // 屏信息
                        YBScreen TestSendScreenInfo = new YBScreen();
                        TestSendScreenInfo.soft_name = screen_param[0];
                        TestSendScreenInfo.ip = screen_param[3];
                        // Parsed as base 10, so the text "5005" gives 5005, while text with
                        // non-digits throws FormatException and ends the constructor in the catch.
                        TestSendScreenInfo.tcp_port =Convert.ToInt32(screen_param[1],10);
                        TestSendScreenInfo.csGuid = screen_param[7];
                        string i8d = screen_param[8];
                        TestSendScreenInfo.device_type = Convert.ToInt16(i8d);
                        TestSendScreenInfo.user = screen_param[9];
                        TestSendScreenInfo.pwd = screen_param[10];
                        tt.Add(TestSendScreenInfo);
                    }
                    // Must run before OnLoadTable, which creates the table rows from m_ScreenList.
                    Fm_GroupStatus(tt.ToArray(typeof(YBScreen)) as YBScreen[]);
                    OnLoadTable();
                    // Hooks the handlers that update the table built just above and starts the
                    // send queue.
                    InitLedPubComm();
                    
                    
                    Localizer.Localize(table1, GobalData.allcatalog, store);
                    Localizer.Localize(this, GobalData.allcatalog, store);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Raised by YBLedPubComm with the uploaded font file names. Records them against the
        /// screen IP in the XML at xml_path, through the FetchXMLInfo created in the constructor.
        /// </summary>
        public void m_LedComm_YBLedCommFontLibFilesSave(string[] filenames, string ip)
        {
            fxi.setXmlFontLibs(filenames, xml_path, ip);

        }
        /// <summary>
        /// Appends the given screens to m_ScreenList without clearing it, and gives the form a
        /// fresh operation log for the task and result handlers to write to.
        /// </summary>
        public void Fm_GroupStatus(YBScreen[] screens)
        {
            m_OperateLog = new YBLog.YBOperateLog();
            int nScreenCount = screens.Length;
            for (int i = 0; i < nScreenCount; i++)
            {
                m_ScreenList.Add(screens[i]);
            }
        }
        /// <summary>
        /// 初始化发送通讯模块
        /// </summary>
        private void InitLedPubComm()
        {
            // Each handler is subscribed once here and removed in DeInitLedPubComm. Removing with
            // a new delegate works because two delegates for the same method and target compare
            // equal.
            m_LedComm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(tmp_LedComm_YBLedCommShowNoticeMessage);
            m_LedComm.YBLedCommUploadProgressChanged += new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(tmp_LedComm_YBLedCommUploadProgressChanged);
            m_LedComm.YBLedCommShowExcuteResult += new YBLedPubComm.YBLedCommShowExcuteResultHandler(tmp_LedComm_YBLedCommShowExcuteResult);
            m_LedComm.YBLedCommTaskStart += new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
            m_LedComm.YBLedCommTaskEnd += new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);
            m_LedComm.YBLedCommFontLibFilesSave += new YBLedPubComm.YBLedCommFontLibFilesSaveHandler(m_LedComm_YBLedCommFontLibFilesSave);
            m_CommGroupSend.Start();
        }
        /// <summary>
        /// Final outcome of a task: the enum name goes into the Result column, and the numeric
        /// value goes into the operation log together with hexcode and remark.
        /// </summary>
        void m_LedComm_YBLedCommTaskEnd(string ip, string hexcode, YBResult result, string remark)
        {
            int iresult = (int)result;
            UpdateSendProgramResult(ip, result.ToString());
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, iresult.ToString(), remark);
        }
        /// <summary>
        /// The start of a task is only logged; the table is left unchanged.
        /// </summary>
        void m_LedComm_YBLedCommTaskStart(string ip, string hexcode, YBResult result, string remark)
        {
            int iresult = (int)result;
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, iresult.ToString(), remark);
        }

        /// <summary>
        /// 注销发送通讯模块
        /// </summary>
        private void DeInitLedPubComm()
        {

            // Stops the queue before detaching the handlers and nulling both fields, so each is
            // torn down at most once even if this method runs twice.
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
                m_LedComm.YBLedCommFontLibFilesSave -= new YBLedPubComm.YBLedCommFontLibFilesSaveHandler(m_LedComm_YBLedCommFontLibFilesSave);
                m_LedComm = null;
            }

        }

        /// <summary>
        /// 加载传屏列表
        /// </summary>
        private void OnLoadTable()
        {
            // Builds six columns whose order fixes the cell indices used everywhere else: 0 name,
            // 1 IP, 2 status, 3 progress (Data, 0 to 100), 4 result text, 5 send button.
            table1.BeginUpdate();

            string strscreenname = GobalData.allcatalog.GetString("ScreenName");
            TextColumn col_itemNumber = new TextColumn(strscreenname, 50);
            col_itemNumber.Editable = false;

            string strIP = GobalData.allcatalog.GetString("IP Address");
            TextColumn col_itemName = new TextColumn(strIP, 70);
            col_itemName.Editable = false;

            string strScreenIP = GobalData.allcatalog.GetString("Status");
            TextColumn col_Stutas = new TextColumn(strScreenIP, 70);
            col_Stutas.Editable = false;

            string strProgress = GobalData.allcatalog.GetString("Progress");
            ProgressBarColumn col_itemProgress = new ProgressBarColumn(strProgress, 120);
            col_itemProgress.Editable = false;

            string strResult = GobalData.allcatalog.GetString("Result");
            TextColumn col_itemResult = new TextColumn(strResult, 50);
            col_Stutas.Editable = false;

            string strSendFile = GobalData.allcatalog.GetString("Send");
            ButtonColumn col_itemBt = new ButtonColumn(strSendFile, 50);

            table1.ColumnModel = new ColumnModel(new Column[] { col_itemNumber, col_itemName, col_Stutas, col_itemProgress, col_itemResult, col_itemBt });

            int screen_num = m_ScreenList.Count;
            Row[] row_array = new Row[screen_num];
            for (int i = 0; i < screen_num; i++)
            {
                YBScreen screen = (YBScreen)m_ScreenList[i];
                row_array[i] = new Row();
                // Each row starts as waiting, with 0 progress and an empty result, the same values
                // ReSetTable writes back.
                Cell[] cell_array = new Cell[]{
                        new Cell(screen.soft_name),
                        new Cell(screen.ip),
                        new Cell("Waiting for send"),
                        new Cell(0),
                        new Cell(""),
                        new Cell("Send")};
                row_array[i].Cells.AddRange(cell_array);
            }

            TableModel tm = new TableModel(row_array);
            tm.RowHeight = 20 + 1;
            table1.TableModel = tm;


            table1.EndUpdate();

            // Row buttons lead to table1_CellButtonClicked, which sends to that row's screen only.
            table1.CellButtonClicked += new XPTable.Events.CellButtonEventHandler(table1_CellButtonClicked);
        }

        /// <summary>
        /// 列表中发送按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table1_CellButtonClicked(object sender, XPTable.Events.CellButtonEventArgs e)
        {
            try
            {
                // The row's IP text is the key. The GUID and the screen object are both taken from
                // the first m_ScreenList entry with an equal IP.
                int row = e.Cell.Row.Index;
                string ip = table1.TableModel.Rows[row].Cells[1].Text.Trim();   // 需要发送的IP地址 
                string csGuid = null;
                foreach (YBScreen yb_screen in m_ScreenList) // 获取GUID
                {
                    if (yb_screen.ip == ip)
                    {
                        csGuid = yb_screen.csGuid;
                        break;
                    }
                }
                int index = dataGridView2.RowCount;
                DataGridViewCheckBoxCell chkbox = new DataGridViewCheckBoxCell();
                Fileinfo fileinfo = new Fileinfo();
                // Staging folder for this screen. If no screen matched, csGuid is null and string
                // concatenation treats it as empty.
                string dir = g_yb_project_temp_program_path + csGuid + "\\onbonbx\\fonts\\";
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);              
                for (int i = 0; i < index; i++)   // 用户选择的字体
                {
                    chkbox = dataGridView2.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                    // An untouched checkbox has a null Value and is skipped, so only cells
                    // explicitly set to true are copied.
                    if (chkbox.Value != null && (bool)chkbox.Value)
                    {
                        fileinfo.filename = (string)dataGridView2.Rows[i].Cells[1].Value;
                        fileinfo.filepath = (string)dataGridView2.Rows[i].Cells[2].Value;
                        fileinfo.filesize = (string)dataGridView2.Rows[i].Cells[3].Value;
                        Fileinfo_array.Add(fileinfo);
                        string s = (string)dataGridView2.Rows[i].Cells[2].Value + "\\" + (string)dataGridView2.Rows[i].Cells[1].Value;
                        // The source path is rebuilt as directory + "\" + name from grid columns 2
                        // and 1. Overwrite is true, so sending again replaces a staged copy with
                        // the same name instead of throwing.
                        File.Copy(s, g_yb_project_temp_program_path + csGuid + "\\onbonbx\\fonts\\" + (string)dataGridView2.Rows[i].Cells[1].Value, true);
                    }
                }
                YBScreen screen = null;
                // Clears the row before enqueueing, so progress events for this send start from a
                // blank status, progress and result.
                ReSetTable(row);    // 将该行的值归零
                for (int i = 0; i < m_ScreenList.Count; i++)
                {
                    screen = (YBScreen)m_ScreenList[i];
                    if (screen.ip == ip)
                    {
                        YB_SendProgram(screen);   // 发送选择的字体
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
     
        /// <summary>
        /// 发送节目
        /// </summary>
        private void YB_SendProgram(YBScreen yb_screen)
        {
            // Builds the upload description from the screen and adds it to the queue. The transfer
            // itself and its events happen in m_CommGroupSend and m_LedComm, not here.
            if (yb_screen == null)
                return;
            YBPackSendInfo packsendinfo = new YBPackSendInfo();
            YBScreenSendInfo screensendinfo = new ValneFen.YBProgram.YBScreenSendInfo();
            packsendinfo.screensendinfo = screensendinfo;
            packsendinfo.screensendinfo.yb_screen = yb_screen;
            packsendinfo.IpAddr = yb_screen.ip;
            packsendinfo.Tcpport = yb_screen.tcp_port;
            packsendinfo.Ftpport = yb_screen.ftp_port;
            packsendinfo.screensendinfo.yb_screen.device_type = yb_screen.device_type;
            packsendinfo.screensendinfo.yb_screen.DstAddr = yb_screen.DstAddr;
            packsendinfo.screensendinfo.yb_screen.SrcAddr = yb_screen.SrcAddr;
            packsendinfo.screensendinfo.yb_screen.Secret = yb_screen.Secret;
            packsendinfo.screensendinfo.yb_screen.EncryptionType = yb_screen.EncryptionType;
            packsendinfo.screensendinfo.yb_screen.ProtocolType = yb_screen.ProtocolType;
            packsendinfo.screensendinfo.yb_screen.ProtocolVer = yb_screen.ProtocolVer;
            packsendinfo.Username = yb_screen.user;
            packsendinfo.Password = yb_screen.pwd;
            // The source is the staging folder the caller filled with checked fonts. This
            // per-screen path targets "/", whereas the send-all path uses "/fonts/".
            packsendinfo.SrcPath = g_yb_project_temp_program_path + yb_screen.csGuid + "\\onbonbx\\fonts\\";
            packsendinfo.DescPath = "/";               // 发送的ftp的路径     
            packsendinfo.YBComm = m_LedComm;
            m_CommGroupSend.AddSendData(packsendinfo);   // 加入发送队列  
        }
        
        /// <summary>
        /// 将发送列表的状态、进度、结果全部重置
        /// </summary>
        private void ReSetTable()
        {
            table1.BeginUpdate();
            // Resets every row to the initial values set in OnLoadTable; used before a send-all.
            int nRowCount = table1.TableModel.Rows.Count;
            for (int i = 0; i < nRowCount; i++)
            {
                table1.TableModel.Rows[i].Cells[2].Text = "Waiting for send";
                table1.TableModel.Rows[i].Cells[3].Data = 0;
                table1.TableModel.Rows[i].Cells[4].Text = "";
            }

            table1.EndUpdate();
        }
        /// <summary>
        /// 将发送列表中指定行的状态、进度、结果重置
        /// </summary>
        private void ReSetTable(int index)
        {
            table1.BeginUpdate();
            int nRowCount = table1.TableModel.Rows.Count;
            // An index outside 0..Rows.Count-1 matches nothing and leaves the table unchanged.
            for (int i = 0; i < nRowCount; i++)
            {
                if (i == index)
                {
                    table1.TableModel.Rows[i].Cells[2].Text = "Waiting for send";
                    table1.TableModel.Rows[i].Cells[3].Data = 0;
                    table1.TableModel.Rows[i].Cells[4].Text = "";
                    break;
                }
            }
            table1.EndUpdate();
        }
        /// <summary>
        /// 发送所有节目
        /// </summary>
        private void toolStripButton_Send_Click(object sender, EventArgs e)
        {
            // For send-all, every row is reset first; then, for each screen in turn, the checked
            // fonts are staged and a send entry is queued.
            ReSetTable();
            int nscreennum = m_ScreenList.Count;
            YBScreen screen = null;
            YBPackSendInfo packsendinfo = new YBPackSendInfo();
            
            for (int i = 0; i < nscreennum; i++)
            {
                screen = (YBScreen)m_ScreenList[i];
                string Sendip = screen.ip;   // 需要发送的IP地址 
                string csGuid = null;
                foreach (YBScreen yb_screen in m_ScreenList) // 获取GUID
                {
                    if (yb_screen.ip == Sendip)
                    {
                        csGuid = yb_screen.csGuid;
                        break;
                    }
                }
                string dir = g_yb_project_temp_program_path + csGuid + "\\onbonbx\\fonts\\";
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                int index = dataGridView2.RowCount;
                DataGridViewCheckBoxCell chkbox = new DataGridViewCheckBoxCell();
                Fileinfo fileinfo = new Fileinfo();
                for (int j = 0; j < index; j++)
                {
                    chkbox = dataGridView2.Rows[j].Cells[0] as DataGridViewCheckBoxCell;
                    if (chkbox.Value != null && (bool)chkbox.Value)
                    {
                        fileinfo.filename = (string)dataGridView2.Rows[j].Cells[1].Value;
                        fileinfo.filepath = (string)dataGridView2.Rows[j].Cells[2].Value;
                        fileinfo.filesize = (string)dataGridView2.Rows[j].Cells[3].Value;
                        Fileinfo_array.Add(fileinfo);
                        string s = (string)dataGridView2.Rows[j].Cells[2].Value + "\\" + (string)dataGridView2.Rows[j].Cells[1].Value;
                        File.Copy(s, g_yb_project_temp_program_path + screen.csGuid + "\\onbonbx\\fonts\\" + (string)dataGridView2.Rows[j].Cells[1].Value, true);
                    }
                }
                YBScreenSendInfo screensendinfo = new YBScreenSendInfo();
                packsendinfo.screensendinfo = screensendinfo;
                // A fresh YBScreen receives only the device and protocol fields. IP, ports and
                // credentials are set on packsendinfo directly.
                YBScreen new_screen = new YBScreen();
                screensendinfo.yb_screen = new_screen;
                packsendinfo.screensendinfo.yb_screen.device_type = screen.device_type;
				packsendinfo.screensendinfo.yb_screen.DstAddr = screen.DstAddr;
                packsendinfo.screensendinfo.yb_screen.SrcAddr = screen.SrcAddr;
                packsendinfo.screensendinfo.yb_screen.Secret = screen.Secret;
                packsendinfo.screensendinfo.yb_screen.EncryptionType = screen.EncryptionType;
                packsendinfo.screensendinfo.yb_screen.ProtocolType = screen.ProtocolType;
                packsendinfo.screensendinfo.yb_screen.ProtocolVer = screen.ProtocolVer;
                packsendinfo.IpAddr = screen.ip;
                packsendinfo.Tcpport = screen.tcp_port;
                packsendinfo.Ftpport = screen.ftp_port;
                packsendinfo.Password = screen.pwd;
                packsendinfo.Username = screen.user;
                packsendinfo.SrcPath = g_yb_project_temp_program_path + screen.csGuid + "\\onbonbx\\fonts\\";
                packsendinfo.DescPath = "/fonts/";               // 发送的ftp的路径     
                packsendinfo.YBComm = m_LedComm;
                m_CommGroupSend.AddSendData(packsendinfo);   // 加入发送队列
                // Start is called after each enqueue, even though the queue was already started in
                // InitLedPubComm.
                m_CommGroupSend.Start();
            }
        }

        /// <summary>
        /// Same handling as the task-end handler: the result name goes into column 4 and the
        /// numeric result into the log.
        /// </summary>
        void tmp_LedComm_YBLedCommShowExcuteResult(string ip, string hexcode, YBResult result, string remark)
        {
            int iresult = (int)result;
            UpdateSendProgramResult(ip, result.ToString());                     // 更新发送结果
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, iresult.ToString(), remark);// 日志记录
        }

        void tmp_LedComm_YBLedCommUploadProgressChanged(string ip, int val)
        {
            UpdateSendProgramProcess(ip, val);   // 更新进度条
        }

        void tmp_LedComm_YBLedCommShowNoticeMessage(string ip, string message)
        {
            UpdateSendProgramStatus(ip, message);   // 更新发送状态
        }

        /// <summary>
        /// 更新节目发送进度
        /// </summary>
        /// <param name="processval"></param>      
        /// 
        private void UpdateSendProgramProcess(string ip, int processval)
        {
            // Wrapped in BeginInvoke so the table is changed on the form's UI thread whatever
            // thread raised the event. The call returns without waiting.
            System.Windows.Forms.MethodInvoker methodInvokerDelegate = () =>
           {
               table1.BeginUpdate();
               string tmp_ip = "";
               int nRowCount = table1.TableModel.Rows.Count;
               for (int i = 0; i < nRowCount; i++)
               {
                   tmp_ip = table1.TableModel.Rows[i].Cells[1].Text.Trim();
                   if (tmp_ip == ip)
                   {
                       // For example, 40 shows "sending ..." with the bar at 40, and exactly 100
                       // shows "finished". A value above 100 reaches the bare break and changes
                       // nothing.
                       if (processval < 100)
                       {
                           table1.TableModel.Rows[i].Cells[2].Text = "sending ...";                     // 发送状态
                           table1.TableModel.Rows[i].Cells[3].Data = processval;                        // 发送进度值
                           break;
                       }
                       else if (processval == 100)
                       {
                           table1.TableModel.Rows[i].Cells[2].Text = "finished";
                           table1.TableModel.Rows[i].Cells[3].Data = processval;
                           break;
                       }
                       break;
                   }
               }
               table1.EndUpdate();
           };
            this.BeginInvoke(methodInvokerDelegate);
        }


        /// <summary>
        /// 更新发送状态
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="status"></param>
        private void UpdateSendProgramStatus(string ip, string status)
        {
            // Writes the notice text as-is into the status column of the first row whose IP
            // matches. An IP with no row is ignored.
            System.Windows.Forms.MethodInvoker methodInvokerDelegate = () =>
            {
                table1.BeginUpdate();
                string tmp_ip = "";                   
                int nRowCount = table1.TableModel.Rows.Count;
                for (int i = 0; i < nRowCount; i++)
                {
                    tmp_ip = table1.TableModel.Rows[i].Cells[1].Text.Trim();
                    if (tmp_ip == ip)
                    {
                        table1.TableModel.Rows[i].Cells[2].Text = status;               // 发送状态
                        break;
                    }
                }
                table1.EndUpdate();
            };
            this.BeginInvoke(methodInvokerDelegate);
        }

        /// <summary>
        /// 更新发送结果
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="result"></param>
        private void UpdateSendProgramResult(string ip, string result)
        {
            // The result text is the YBResult name, which the resend-failed action later compares
            // against Success.
            System.Windows.Forms.MethodInvoker methodInvokerDelegate = () =>
            {
                table1.BeginUpdate();
                string tmp_ip = "";
                int nRowCount = table1.TableModel.Rows.Count;
                for (int i = 0; i < nRowCount; i++)
                {
                    tmp_ip = table1.TableModel.Rows[i].Cells[1].Text.Trim();
                    if (tmp_ip == ip)
                    {
                        table1.TableModel.Rows[i].Cells[4].Text = result;               // 发送结果
                        break;
                    }
                }

                table1.EndUpdate();
            };
            this.BeginInvoke(methodInvokerDelegate);


        }

        /// <summary>
        /// Unhooks the handlers and stops the send queue when the form closes.
        /// </summary>
        private void Fm_GroupSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            DeInitLedPubComm();
        }
        private void toolStripButton_Send_All_Faild_Click(object sender, EventArgs e)
        {
            // A row is resent when its result text is anything other than the Success name. This
            // includes the blank result of a row never sent or not yet finished.
            string strResult = "";
            string ip = "";
            int nRowCount = table1.TableModel.Rows.Count;
            YBScreen screen = null;
            for (int i = 0; i < nRowCount; i++)   // 寻找发送失败的行
            {
                ip = table1.TableModel.Rows[i].Cells[1].Text.Trim();
                strResult = table1.TableModel.Rows[i].Cells[4].Text.Trim();
                if (strResult != YBResult.Success.ToString())
                {
                    ReSetTable(i);
                    for (int j = 0; j < m_ScreenList.Count; j++)
                    {
                        screen = (YBScreen)m_ScreenList[j];
                        if (screen.ip == ip)
                        {
                            // Resends from the staging folder as it stands; the font checkboxes
                            // are not read again here.
                            YB_SendProgram(screen);
                            break;
                        }
                    }
                }
            }
        }
        private void ToolStripMenuItem_sendall_Click(object sender, EventArgs e)
        {
            // The context-menu Send all does exactly what the toolbar send button does.
            toolStripButton_Send_Click(sender, e);
        }

        private void ToolStripMenuItem_Selectall_Click(object sender, EventArgs e)
        {

            // Sets column 0 of every row; the send paths read these values when they stage fonts.
            int index = dataGridView2.RowCount;
            for (int i = 0; i < index; i++)
            {
                DataGridViewCheckBoxCell chkbox = dataGridView2.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                chkbox.Value = true;
            }
        }

        private void ToolStripMenuItem_Cancelselected_Click(object sender, EventArgs e)
        {
            // Sets false rather than null; both count as unchecked when sending.
            int index = dataGridView2.RowCount;
            for (int i = 0; i < index; i++)
            {
                DataGridViewCheckBoxCell chkbox = dataGridView2.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                chkbox.Value = false;
            }
        }

    }
}
