/*
 * Windows Forms dialog that stores a project's bulletins as .bull files plus a soft_bulletins.xml
 * index, and queues them for upload to LED displays. On load it reads the XML into the left table,
 * whose rows carry their target screens in Tag, and fills the right table from the first
 * bulletin's screens; selecting a bulletin rebuilds that right table. Sending copies the selected
 * bulletin's file into a per-IP folder under the startup temp path and adds one job per screen row
 * to a shared group sender. Communication events update the screen rows by IP on the UI thread,
 * and closing the form writes the XML, removes .bull files no longer listed and stops the sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using YBLedShowCommCSharp;
using ValneFen.YBProgram;

namespace ValneFen
{
    /// <summary>
    /// Both tables use Row.Tag to link rows to screen data: a YBScreen[] per bulletin row and a
    /// single YBScreen per screen row. The handlers cast Tag back to those types.
    /// </summary>
    public class Fm_Bulletins : Form
    {
        /// <summary>
        /// Screen XML path passed in. The project folder is derived from it, and it is handed on to
        /// Fm_Screen when the user picks a bulletin's screens.
        /// </summary>
        string _screen_xml_path = "";
        //当前工程的Bulletin的根目录
        string _bulletins_path = "";
        /// <summary>
        /// Index XML of the project's bulletins, read at Load and rewritten at FormClosing.
        /// </summary>
        string _bulletins_xml_file = "";
        /// <summary>
        /// Staging root for uploads. Each display gets a subfolder named after its IP text, holding
        /// onbonbx\bulletin; the root is created in the constructor if absent.
        /// </summary>
        string _bulletins_pack_path = Application.StartupPath + "\\temp\\sdproject\\";

        /// <summary>
        /// Created in InitLedPubComm at Load. Its events drive the progress, status and result
        /// cells, and it is put on every job queued by the Send buttons.
        /// </summary>
        private YBLedPubComm m_LedComm;
        /// <summary>
        /// Queue that runs the send jobs; started at Load and stopped at FormClosing.
        /// </summary>
        private YBCommGroupSend m_CommGroupSend;
        /// <summary>
        /// Gets one entry per task start, task end and execution result event.
        /// </summary>
        private YBLog.YBOperateLog m_OperateLog;
        /// <summary>
        /// Handlers that catch exceptions write the message here and show nothing to the user.
        /// </summary>
        private YBLog.YBErrorLog g_YBErrorLog;

        /// <summary>
        /// Sets up paths from the screen XML path. Example: "D:\proj\screen.xml" gives the project
        /// folder "D:\proj", bulletin files under "D:\proj\resource\bulletin\" and the index
        /// "D:\proj\resource\soft_bulletins.xml". Communication is started in Fm_Bulletins_Load,
        /// not here.
        /// </summary>
        public Fm_Bulletins(string screen_xml_path)
        {
            InitializeComponent();
            if (g_YBErrorLog == null)
            {
                g_YBErrorLog = new YBLog.YBErrorLog();
            }
            if (m_OperateLog == null)
            {
                m_OperateLog = new YBLog.YBOperateLog();
            }

            _screen_xml_path = screen_xml_path;
            string strProjPath = YB_GetProjectPath(_screen_xml_path);
            _bulletins_path = strProjPath + "\\resource\\bulletin\\";
            _bulletins_xml_file = strProjPath + "\\resource\\soft_bulletins.xml";

            if (!Directory.Exists(_bulletins_pack_path))
            {
                Directory.CreateDirectory(_bulletins_pack_path);
            }
        }

        #region get project product file xml 

        /// <summary>
        /// 获取工程产品文件
        /// /*工程所在的根目录*/
        /// </summary>
        private string YB_GetProjectPath(string screen_xml_path)
        {
            string str_Path = "";
            if (screen_xml_path != "")
            {
                // Keeps the directory part: "C:\p\s.xml" gives "C:\p". With an empty string, no
                // separator, or a separator only at index 0, the result is "" and the bulletin
                // paths start at "\resource\...".
                int index_ybpro = screen_xml_path.LastIndexOf(Path.DirectorySeparatorChar);
                if (index_ybpro > 0)
                {
                    str_Path = screen_xml_path.Substring(0, index_ybpro);
                }
            }
            return str_Path;
        }
        #endregion

        private void Fm_Bulletins_Load(object sender, EventArgs e)
        {
            // Bulletins are read first so the screen table can show the first bulletin's screens
            // without a selection. With no bulletins, the screen table still gets its columns from
            // an empty array. The communication objects are created last, so both Send buttons
            // rely on Load having run.
            YBBulletin[] bulletins = YB_OnLoad_Bulletin_Xml();
            OnLoad_Table_Bulletins(bulletins);
            if (bulletins!=null&&bulletins.Length>0)
            {
                OnLoad_Table_Screens(bulletins[0].Screens);
            }
            else
            {
                OnLoad_Table_Screens(new YBScreen[] { });
            }
            InitLedPubComm();
        }

        #region Bulletins Table

        /// <summary>
        /// 加载表格Bulletins
        /// </summary>
        /// <param name="bulletins"></param>
        private void OnLoad_Table_Bulletins(YBBulletin[] bulletins)
        {
            // Column order fixes the cell indices used elsewhere: 0 ID, 1 name, 2 joined screen
            // names, 3 content, 4 Edit, 5 Screen, 6 Delete. The button handler tests e.Column
            // against 4, 5 and 6, and saving reads cells 1, 2 and 3.
            table_Bulletins.BeginUpdate();

            TextColumn id = new TextColumn("ID", 40);
            id.Editable = false;
            TextColumn name = new TextColumn("Bulletin Name", 80);
            name.Editable = false;
            TextColumn screens = new TextColumn("Screen Name", 150);
            screens.Editable = false;
            TextColumn content = new TextColumn("Content", 150);
            content.Editable = false;
            ButtonColumn btn_edit = new ButtonColumn("Edit", 60);
            ButtonColumn btn_screen = new ButtonColumn("Screen", 60);
            ButtonColumn btn_del = new ButtonColumn("Delete", 60);

            table_Bulletins.ColumnModel = new ColumnModel(new Column[] { id, name, screens, content,btn_edit,btn_screen,btn_del });

            Row[] tb_rows = new Row[] { };
            if (bulletins!=null)
            {
                int icount = bulletins.Length;
                int irow_id = 0;
                string strScreenName = "";
                tb_rows = new Row[icount];
                for (int i = 0; i < icount; i++)
                {
                    // Row IDs are 1-based, so the first bulletin shows "1".
                    irow_id = i + 1;
                    if (bulletins[i].Screens!=null)
                    {
                        strScreenName = "";
                        // Joins screen names with commas and no trailing comma: names "A" and "B"
                        // give "A,B".
                        for (int j = 0; j < bulletins[i].Screens.Length; j++)
                        {
                            if (j<bulletins[i].Screens.Length-1)
                            {
                                strScreenName += bulletins[i].Screens[j].soft_name + ",";
                            }
                            else if(j== bulletins[i].Screens.Length - 1)
                            {
                                strScreenName += bulletins[i].Screens[j].soft_name;
                            }
                        }
                    }
                    tb_rows[i] = new Row();
                    Cell[] cell_Info = new Cell[] { new Cell(irow_id.ToString()), new Cell(bulletins[i].Name), new Cell(strScreenName), new Cell(bulletins[i].Content),new Cell("Edit"),new Cell("Screen"),new Cell("Delete")};
                    // The bulletin's screens are kept in Tag. Selection and the Screen button read
                    // them back from here, and saving writes them to the XML.
                    tb_rows[i].Tag = bulletins[i].Screens;
                    tb_rows[i].Cells.AddRange(cell_Info);
                }

            }
            TableModel tm = new TableModel(tb_rows);
            tm.RowHeight = 21;
            table_Bulletins.TableModel = tm;
            table_Bulletins.EndUpdate();
            table_Bulletins.CellButtonClicked += new CellButtonEventHandler(table_Bulletins_CellButtonClicked);
            table_Bulletins.SelectionChanged += new SelectionEventHandler(table_Bulletins_SelectionChanged);
        }

        /// <summary>
        /// 单元格选择中一个项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table_Bulletins_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // Uses only the first selected index. The screen table is rebuilt from that row's Tag,
            // so progress and results shown for the earlier bulletin are replaced; a null Tag
            // clears the screen table.
            try
            {
                if (e.NewSelectedIndicies.Length>0)
                {
                    int index = e.NewSelectedIndicies[0];
                    YBScreen[] cur_screens = (YBScreen[])this.table_Bulletins.TableModel.Rows[index].Tag;
                    YB_UpdateTableScreen(cur_screens);
                }
            }
            catch (Exception ex)
            {
                g_YBErrorLog.YB_WriterLog("Fm_Bulletins", "table_Bulletins_SelectionChanged", ex.Message);
            }
        }
        /// <summary>
        /// 加载表格Bulletins 操作按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table_Bulletins_CellButtonClicked(object sender, CellButtonEventArgs e)
        {
            // The column picks the action: 4 edits, 5 chooses screens, 6 deletes the row. Clicks
            // in other columns do nothing.
            int colunm = e.Column;
            int irow = e.Cell.Row.Index;
            string row_screen = this.table_Bulletins.TableModel.Rows[irow].Cells[2].Text.Trim();
            //编辑
            if (colunm == 4)
            {
                // The .bull file is found by the name in cell 1; for example, a name "News" reads
                // News.bull in the bulletin folder. Fm_AddBulletin is built with 2 here and with 1
                // in btn_AddBulletin_Click.
                string strbulletinName = this.table_Bulletins.TableModel.Rows[irow].Cells[1].Text.Trim()+ ".bull";
               
                string path = _bulletins_path + strbulletinName;
                YB_Bulletin_Info buint = YBLedFormPubMethod.YB_Reader_Bulletin(path);
                //编辑bulletin信息
                Fm_AddBulletin fm_edit = new Fm_AddBulletin(2);
                fm_edit.YB_Bull_Info = buint;
                if (fm_edit.ShowDialog()==DialogResult.OK)
                {
                    YB_Bulletin_Info newbulletin = fm_edit.YB_Bull_Info;
                    // Writes to the name the dialog returns and shows the new name and content in
                    // the row.
                    path = _bulletins_path + newbulletin.bulletinname+ ".bull";
                    // If the name changed, the file under the old name stays on disk.
                    // YB_Save_Bulletin_Xml deletes it later, because no row carries that name any
                    // more.
                    YBLedFormPubMethod.YB_Writer_Bulletin(path, newbulletin);
                    this.table_Bulletins.TableModel.Rows[irow].Cells[1].Text = newbulletin.bulletinname;
                    // The row shows at most 10 characters of the content; a 25-character text
                    // shows its first 10.
                    this.table_Bulletins.TableModel.Rows[irow].Cells[3].Text = newbulletin.context.Length > 10 ? newbulletin.context.Substring(0, 10) : newbulletin.context;
                    return;
                }
    
            }
            //屏幕
            else if (colunm == 5)
            {
                // Fm_Screen starts from the row's current screens. On OK the returned array
                // replaces the row's Tag and names, and the screen table is rebuilt for it; on
                // cancel nothing changes.
                YBScreen[] cur_screens = (YBScreen[])this.table_Bulletins.TableModel.Rows[irow].Tag;
                Fm_Screen fm_screen = new Fm_Screen(_screen_xml_path, false);
                fm_screen.YBScreens = cur_screens;
                if (fm_screen.ShowDialog() == DialogResult.OK)
                {
                    cur_screens = fm_screen.YBScreens;
                    //同步Bulletin表格
                    YB_UpdateTableBulletin_ScreenName(irow,cur_screens);
                    //显示当前屏幕传送进度表格
                    YB_UpdateTableScreen(cur_screens);
                    return;
                }

            }
            //删除
            else if (colunm == 6)
            {
                // Removes the table row only. Rows below keep their ID text, and the .bull file is
                // deleted when YB_Save_Bulletin_Xml runs at closing.
                table_Bulletins.TableModel.Rows.RemoveAt(irow);
            }
          
        }
        /// <summary>
        /// 增加bulletin到表格
        /// </summary>
        /// <param name="bulletin"></param>
        private void Add_Bulletin_To_Table(YB_Bulletin_Info bulletin, ValneFen.YBProgram.YBScreen[] screens)
        {
            // The new ID is one more than the current row count; with 3 rows the new row shows
            // "4". Cell 2 starts empty and Tag holds the given screens. btn_AddBulletin_Click
            // passes null, so the bulletin has no screens until the Screen button sets them.
            int index =this.table_Bulletins.TableModel.Rows.Count+1;
            this.table_Bulletins.BeginUpdate();
            Row row = new Row();

            // Content is cut to 10 characters, as in the edit branch.
            string shortContext = bulletin.context.Length > 10 ? bulletin.context.Substring(0, 10) : bulletin.context;
            Cell[] cell_Info = new Cell[] { new Cell(index.ToString()), new Cell(bulletin.bulletinname), new Cell(""), new Cell(shortContext), new Cell("Edit"), new Cell("Screen"), new Cell("Delete") };
            row.Tag = screens;
            row.Cells.AddRange(cell_Info);
            this.table_Bulletins.TableModel.Rows.Add(row);
            this.table_Bulletins.EndUpdate();
        }
        
        #endregion

        #region Screen Table
        /// <summary>
        /// 加载表格Screens
        /// </summary>
        private void OnLoad_Table_Screens(ValneFen.YBProgram.YBScreen[] screens)
        {
            // Cell indices here are used by the send, reset and update methods: 0 time, 1 name, 2
            // IP, 3 status, 4 progress value, 5 result, 6 Send. Communication events find their
            // row by the IP text in cell 2.
            this.table_Screens.BeginUpdate();
            
            TextColumn name = new TextColumn( "DateTime", 150);
            name.Editable = false;
            TextColumn screen = new TextColumn("ScreenName", 80);
            screen.Editable = false;
            TextColumn ip = new TextColumn("IP", 100);
            ip.Editable = false;
            TextColumn content = new TextColumn("Status", 200);
            content.Editable = false;
            ProgressBarColumn progress = new ProgressBarColumn("Progress", 200);
            progress.Editable = false;
            TextColumn result = new TextColumn("Result", 100);
            result.Editable = false;
            ButtonColumn btn_send = new ButtonColumn("Send", 60);

            table_Screens.ColumnModel = new ColumnModel(new Column[] { name, screen, ip, content, progress,result, btn_send });

            Row[] tb_rows = new Row[] { };
            if (screens != null)
            {
                int icount = screens.Length;
                tb_rows = new Row[icount];
                for (int i = 0; i < icount; i++)
                {
                    ValneFen.YBProgram.YBScreen mscreen = screens[i];
                    tb_rows[i] = new Row();
                    // Each row starts as waiting, with progress 0 and an empty result. Send again
                    // treats an empty result as not successful.
                    Cell[] cell_Info = new Cell[] { new Cell(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new Cell(mscreen.soft_name),new Cell(mscreen.ip),new Cell("Waiting for send"),new Cell(0),new Cell(""),new Cell("Send") };
                    tb_rows[i].Cells.AddRange(cell_Info);
                    // Tag holds the YBScreen that the send jobs put into screensendinfo.
                    tb_rows[i].Tag = mscreen;
                }
            }
            TableModel tm = new TableModel(tb_rows);
            tm.RowHeight = 21;
            table_Screens.TableModel = tm;
            this.table_Screens.EndUpdate();
            this.table_Screens.CellButtonClicked += new CellButtonEventHandler(table_Screens_CellButtonClicked);

        }
        /// <summary>
        /// 加载表格Screens 操作按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table_Screens_CellButtonClicked(object sender, CellButtonEventArgs e)
        {
            // Shows the clicked row's zero-based index in a message box. No job is queued from
            // this button.
            int irow = e.Cell.Row.Index;
            string row_screen_ip = this.table_Screens.TableModel.Rows[irow].Cells[2].Text.Trim();
            MessageBox.Show(irow.ToString());
        }


        #endregion

        #region button contorl state
        private void btn_AddBulletin_Click(object sender, EventArgs e)
        {
            Fm_AddBulletin fmAddBulletin = new Fm_AddBulletin(1);
            if (fmAddBulletin.ShowDialog() == DialogResult.OK)
            {
                YB_Bulletin_Info bul_info = fmAddBulletin.YB_Bull_Info;
                // Names are compared trimmed and ignoring case, so "News " and "news" clash. On a
                // clash, no file is written and no row is added.
                for (int i = 0; i < this.table_Bulletins.TableModel.Rows.Count; i++)
                {
                    if (string.Equals(this.table_Bulletins.TableModel.Rows[i].Cells[1].Text.Trim(), bul_info.bulletinname.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("Bulletin name already exists.");
                        return;
                    }
                }
                // The file name is the bulletin name plus ".bull". Edit, send and save all use
                // this rule to find the file from the name in cell 1.
                string path = _bulletins_path + bul_info.bulletinname + ".bull";
                YBLedFormPubMethod.YB_Writer_Bulletin(path, bul_info);
                Add_Bulletin_To_Table(bul_info,null);
            }

        }
        private void btn_Delete_All_Bulletin_Click(object sender, EventArgs e)
        {
            // As the row Delete button: the .bull files go when the form closes and saves.
            table_Bulletins.TableModel.Rows.Clear();
        }
        /// <summary>
        /// 发送选定的Bulletin到所有屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Send_Bulletins_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected bulletin is sent, and it goes to every row of the screen
                // table as that table was last filled. Nothing happens if no row is selected.
                if (table_Bulletins.TableModel.Selections.SelectedIndicies.Length>0)
                {
                    int sltIndex=table_Bulletins.TableModel.Selections.SelectedIndicies[0];
                    string strBullName = table_Bulletins.TableModel.Rows[sltIndex].Cells[1].Text.Trim();

                    string strBullPath = _bulletins_path + strBullName + ".bull";

                    string row_ip = "";
                    int icount = this.table_Screens.TableModel.Rows.Count;
                    YBPackSendInfo pb;
                    for (int i = 0; i < icount; i++)
                    {
                        row_ip = this.table_Screens.TableModel.Rows[i].Cells[2].Text.Trim();
                        // Each display gets its own staging folder named after its IP text. The
                        // export empties it and copies this one .bull file in, and SrcPath below
                        // points at that same onbonbx\bulletin folder.
                        YB_Export_Bulletins_Pack(_bulletins_pack_path + row_ip, strBullPath);

                        pb = new YBPackSendInfo();
                        pb.IpAddr = row_ip;
                        // Ports and FTP credentials come from the global default settings and are
                        // the same for every display.
                        pb.Tcpport = GobalData.gdata_YB_FTP_Default_Value_Settings.TCP_port;
                        pb.Ftpport = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_port;
                        pb.Username = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
                        pb.Password = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;
                        pb.SrcPath = _bulletins_pack_path + row_ip + "\\onbonbx\\bulletin";
                        pb.DescPath = "/bulletin";
                        pb.YBComm = m_LedComm;
                        pb.YBThreadType = LedCommThreadType.PlayBulletin;
                        pb.screensendinfo = new YBScreenSendInfo();
                        pb.screensendinfo.yb_screen = (YBScreen)this.table_Screens.TableModel.Rows[i].Tag;
                        // Hands the job to the group sender started at Load. Progress and results
                        // come back through the m_LedComm events, matched to rows by IP.
                        m_CommGroupSend.AddSendData(pb);
                    }
                }
              
            }
            catch (Exception ex)
            {
                g_YBErrorLog.YB_WriterLog("Fm_Bulletins", "btn_Send_Bulletins_Click", ex.Message);
            }
            
            
        }
        /// <summary>
        /// 失败重传
        /// Send Faild Bulletin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Send_Faild_Bulletin_Click(object sender, EventArgs e)
        {
            // Re-queues every screen row whose Result cell is not exactly the text of
            // YBResult.Success; this includes rows with an empty result. The pack is not exported
            // again, so the files staged by the last Send for that IP are uploaded once more.
            string strResult = "";
            string row_ip = "";
            int icount = this.table_Screens.TableModel.Rows.Count;
            YBPackSendInfo pb;
            for (int i = 0; i < icount; i++)
            {
                row_ip = this.table_Screens.TableModel.Rows[i].Cells[2].Text.Trim();
                strResult = this.table_Screens.TableModel.Rows[i].Cells[5].Text.Trim();
                if (strResult!=YBResult.Success.ToString())
                {
                    // The row is reset to waiting before queueing, so the new attempt's progress
                    // starts from 0.
                    ReSet_Table_Screens(i);
                    pb = new YBPackSendInfo();
                    pb.IpAddr = row_ip;
                    pb.Tcpport = GobalData.gdata_YB_FTP_Default_Value_Settings.TCP_port;
                    pb.Ftpport = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_port;
                    pb.Username = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
                    pb.Password = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;
                    pb.SrcPath = _bulletins_pack_path + row_ip + "\\onbonbx\\bulletin";
                    pb.DescPath = "/bulletin";
                    pb.YBComm = m_LedComm;
                    pb.YBThreadType = LedCommThreadType.PlayBulletin;
                    pb.screensendinfo = new YBScreenSendInfo();
                    pb.screensendinfo.yb_screen = (YBScreen)this.table_Screens.TableModel.Rows[i].Tag;
                    m_CommGroupSend.AddSendData(pb);
                }
            }
        }
        /// <summary>
        /// 重置单行传送状态
        /// </summary>
        /// <param name="index"></param>
        private void ReSet_Table_Screens(int index)
        {
            // Walks the rows to find index. An index outside the rows changes nothing.
            this.table_Screens.BeginUpdate();
              
            int icount = this.table_Screens.TableModel.Rows.Count;
            for (int i = 0; i < icount; i++)
            {
                if (i==index)
                {
                    this.table_Screens.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); 
                    this.table_Screens.TableModel.Rows[i].Cells[3].Text = "Waiting for send";
                    this.table_Screens.TableModel.Rows[i].Cells[4].Data = 0;
                    this.table_Screens.TableModel.Rows[i].Cells[5].Text = "";
                    break;
                }
            }
            this.table_Screens.EndUpdate();
        }
        #endregion

        #region bulletins xml
        /// <summary>
        /// 保存Bulletin配置信息到ybpro
        /// </summary>
        private void YB_Save_Bulletin_Xml()
        {
            // The XML is built from the table, not from the earlier file. Name comes from cell 1,
            // content from cell 3 (for added or edited rows at most 10 characters), screens from
            // Tag, and the file path from the name.
            YBProgram.YBProgramXmlTools pgTool = new YBProgram.YBProgramXmlTools();
            YBBulletin[] bulletins=new YBBulletin[]{};
            Hashtable htNames = new Hashtable();
            bool bfileChanged=false;
            int icount = this.table_Bulletins.TableModel.Rows.Count;
            if (icount > 0)
            {
                bfileChanged = true;
                string strTabNmae = "";
                string strPath = "";
                bulletins=new YBBulletin[icount];
                for (int i = 0; i < icount; i++)
                {
                    bulletins[i]=new YBBulletin();
                    strTabNmae = this.table_Bulletins.TableModel.Rows[i].Cells[1].Text.Trim();
                    bulletins[i].Name = strTabNmae;
                    strPath = _bulletins_path + strTabNmae + ".bull";
                    bulletins[i].FilePath = strPath;
                    string screen_name = this.table_Bulletins.TableModel.Rows[i].Cells[2].Text.Trim();
                    bulletins[i].Screens = (ValneFen.YBProgram.YBScreen[])this.table_Bulletins.TableModel.Rows[i].Tag;
                    // htNames holds the names to keep. Hashtable.Add throws ArgumentException for
                    // a name already added, and that happens before the XML is written.
                    htNames.Add(strTabNmae, strPath);
                    bulletins[i].Content = this.table_Bulletins.TableModel.Rows[i].Cells[3].Text.Trim();
                }
                //save xml
                pgTool.YB_Create_Bulletins_Soft_Xml(bulletins,_bulletins_xml_file);
            }
            if (bfileChanged)
            {
                DirectoryInfo dinfo = new DirectoryInfo(_bulletins_path);
                FileInfo[] file_bulletins = dinfo.GetFiles("*.bull");
                for (int i = 0; i < file_bulletins.Length; i++)
                {
                    // Deletes each .bull file whose name without extension is not a row name, such
                    // as a renamed bulletin's old file or a deleted row's file. The Hashtable's
                    // default key comparison is case-sensitive.
                    if (!htNames.ContainsKey(Path.GetFileNameWithoutExtension(file_bulletins[i].Name)))
                    {
                        file_bulletins[i].Delete();
                    }
                }
            }
            else //if bfileChanged=false
            {
                // With no rows, every .bull file in the folder is deleted and an XML with an empty
                // array is written.
                DirectoryInfo dinfo = new DirectoryInfo(_bulletins_path);
                FileInfo[] file_bulletins = dinfo.GetFiles("*.bull");
                foreach (FileInfo file in file_bulletins)
                {
                    file.Delete();
                }
                pgTool.YB_Create_Bulletins_Soft_Xml(bulletins, _bulletins_xml_file);
            }
        }
        /// <summary>
        /// 加载xml文件中bulletin
        /// </summary>
        private YBBulletin[] YB_OnLoad_Bulletin_Xml()
        {
            YBProgram.YBProgramXmlTools pgTool = new YBProgram.YBProgramXmlTools();
            // Load treats a null result and an empty array the same.
            YBBulletin[] bulletins = pgTool.YB_Get_Bulletins_By_Soft_Soft_Xml(_bulletins_xml_file);
            return bulletins;
        }
        

        #endregion

        #region delete bulletin
        private void Fm_Bulletins_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the table to disk first, then stops the queue and detaches the communication
            // handlers.
            YB_Save_Bulletin_Xml();
            DeInitLedPubComm();
        }
        #endregion

        private void YB_UpdateTableBulletin_ScreenName(int rowid, YBScreen[] screens)
        {
            // Joins names as the loader does ("A,B") and writes both cell 2 and Tag, so the shown
            // names and the screens saved to the XML match. A null array gives an empty name and a
            // null Tag; a rowid outside the table changes nothing.
            try
            {
                //加载当前选定的信息
                string strName = "";
                if (screens != null)
                {
                    int icount = screens.Length;
                    for (int i = 0; i < icount; i++)
                    {
                        if (i < icount - 1)
                        {
                            strName += screens[i].soft_name + ",";
                        }
                        else if (i == icount - 1)
                        {
                            strName += screens[i].soft_name;
                        }
                    }
                }
                this.table_Bulletins.BeginUpdate();
                int allRowcount = this.table_Bulletins.TableModel.Rows.Count;
                for (int i = 0; i < allRowcount; i++)
                {
                    if (i == rowid)
                    {
                        this.table_Bulletins.TableModel.Rows[i].Cells[2].Text = strName;
                        this.table_Bulletins.TableModel.Rows[i].Tag = screens;
                        break;
                    }
                }
                this.table_Bulletins.EndUpdate();
            }
            catch (Exception ex)
            {
                g_YBErrorLog.YB_WriterLog("Fm_Bulletins", "YB_UpdateTableBulletin_ScreenName", ex.Message);
            }
            
        }

        private void YB_UpdateTableScreen(YBScreen[] screens)
        {
            // Replaces all screen rows with fresh waiting rows for the given screens, so results
            // from earlier sends are dropped. Null clears the table.
            try
            {
                //加载当前选定的信息
                if (screens!=null)
                {
                    this.table_Screens.BeginUpdate();
                    this.table_Screens.TableModel.Rows.Clear();
                    int icount = screens.Length;
                    Row[] screenrow = new Row[icount];
                    for (int i = 0; i < icount; i++)
                    {
                        YBScreen tempScr = screens[i];
                        screenrow[i] = new Row();
                        Cell[] tempCell = new Cell[] { new Cell(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new Cell(tempScr.soft_name), new Cell(tempScr.ip), new Cell("Waiting for send"), new Cell(0), new Cell(""), new Cell("Send") };
                        screenrow[i].Cells.AddRange(tempCell);
                        screenrow[i].Tag = tempScr;
                    }
                    this.table_Screens.TableModel.Rows.AddRange(screenrow);
                    this.table_Screens.EndUpdate();
                }
                else
                {
                    this.table_Screens.TableModel.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                g_YBErrorLog.YB_WriterLog("Fm_Bulletins", "YB_UpdateTableScreen", ex.Message);
            }
        }

        private void YB_Export_Bulletins_Pack(string yb_export_path, string bulletinfile)
        {

            // Builds <yb_export_path>\onbonbx\bulletin, the folder the send jobs use as SrcPath.
            if (!Directory.Exists(yb_export_path))
            {
                Directory.CreateDirectory(yb_export_path);
            }
            string destBullPath = yb_export_path + "\\onbonbx\\bulletin";
            // The folder is emptied first, so only this bulletin is uploaded, not the ones sent
            // to this display before.
            if (Directory.Exists(destBullPath))
            {
                Directory.Delete(destBullPath, true);
            }
            Directory.CreateDirectory(destBullPath);
            if (File.Exists(bulletinfile))
            {
                // The file name is the text after the last backslash: "...\bulletin\News.bull"
                // gives "News.bull". If the bulletin file is missing, the folder stays empty and
                // no error is raised here.
                int index = bulletinfile.LastIndexOf('\\');
                string fileName = bulletinfile.Substring(index + 1);
                string tempPath = Path.Combine(destBullPath, fileName);
                File.Copy(bulletinfile, tempPath, true);
            }
        }

        #region communication
        /// <summary>
        /// 初始化LedComm
        /// </summary>
        private void InitLedPubComm()
        {
            // One YBLedPubComm is shared by all queued jobs, and its five events map onto the
            // screen table. Notice messages go to status, upload progress to progress, execution
            // result and task end to result, and task start only to the log. DeInitLedPubComm
            // detaches the same five handlers.
            m_LedComm = new YBLedPubComm();
            m_LedComm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(m_LedComm_YBLedCommShowNoticeMessage);
            m_LedComm.YBLedCommUploadProgressChanged += new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(m_LedComm_YBLedCommUploadProgressChanged);
            m_LedComm.YBLedCommShowExcuteResult += new YBLedPubComm.YBLedCommShowExcuteResultHandler(m_LedComm_YBLedCommShowExcuteResult);
            m_LedComm.YBLedCommTaskStart += new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
            m_LedComm.YBLedCommTaskEnd += new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);
            // The shared sender is started before any job is added to it.
            m_CommGroupSend = new YBCommGroupSend();
            m_CommGroupSend.Start();
        }   

        void m_LedComm_YBLedCommTaskEnd(string ip, string hexcode, YBResult result, string remark)
        {
            // Shows the result name in cell 5, the text Send again compares with YBResult.Success,
            // and logs (int)result as text.
            int irest = (int)result;
            UpdateSendProgramResult(ip, result.ToString());
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, irest.ToString(), remark);
        }
        void m_LedComm_YBLedCommTaskStart(string ip, string hexcode, YBResult result, string remark)
        {
            // Only writes the log; the table does not change.
            int irest = (int)result;
            m_OperateLog.YB_WriterOperateLog(ip, hexcode,irest.ToString(), remark);
        }
        /// <summary>
        /// DeInitLedPubComm
        /// </summary>
        private void DeInitLedPubComm()
        {
            // Stops the queue, then detaches the handlers added in InitLedPubComm. Using -= with a
            // new delegate removes the earlier one, because delegates for the same method and
            // target compare equal. Both fields are set to null, so a second call does nothing.
            if (m_CommGroupSend!=null)
            {
                m_CommGroupSend.Stop();
                m_CommGroupSend = null;
            }
            
            if (m_LedComm != null)
            {
                m_LedComm.YBLedCommShowNoticeMessage -= new YBLedPubComm.YBLedCommShowNoticeMessageHandler(m_LedComm_YBLedCommShowNoticeMessage);
                m_LedComm.YBLedCommUploadProgressChanged -= new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(m_LedComm_YBLedCommUploadProgressChanged);
                m_LedComm.YBLedCommShowExcuteResult -= new YBLedPubComm.YBLedCommShowExcuteResultHandler(m_LedComm_YBLedCommShowExcuteResult);
                m_LedComm.YBLedCommTaskStart -= new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
                m_LedComm.YBLedCommTaskEnd -= new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);
                m_LedComm = null;
            }
            
        }
        /// <summary>
        /// GroupSendBulletins
        /// </summary>
        private void GroupSendBulletins()
        {
            // Builds its own comm object and sender for a single job aimed at the FTP server
            // address from the global settings. It uploads the shared
            // temp\sdproject\onbonbx\bulletin folder, not a per-IP one, and reuses the form's
            // handlers for table updates.
            string strBullImg = System.Windows.Forms.Application.StartupPath + "\\temp\\sdproject\\onbonbx\\bulletin";
            YBLedPubComm ftpComm = new YBLedPubComm();
            ftpComm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(m_LedComm_YBLedCommShowNoticeMessage);
            ftpComm.YBLedCommUploadProgressChanged += new YBLedPubComm.YBLedCommUpLoadProgressChangedHandler(m_LedComm_YBLedCommUploadProgressChanged);
            ftpComm.YBLedCommShowExcuteResult += new YBLedPubComm.YBLedCommShowExcuteResultHandler(m_LedComm_YBLedCommShowExcuteResult);
            ftpComm.YBLedCommTaskStart += new YBLedPubComm.YBLedCommTaskStartChangedHandler(m_LedComm_YBLedCommTaskStart);
            ftpComm.YBLedCommTaskEnd += new YBLedPubComm.YBLedCommTaskEndChangedHandler(m_LedComm_YBLedCommTaskEnd);
            YBPackSendInfo myObj = new YBPackSendInfo();
            myObj.IpAddr = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_svrIp;
            myObj.Tcpport = GobalData.gdata_YB_FTP_Default_Value_Settings.TCP_port;
            myObj.Ftpport = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_port;
            myObj.Username = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
            myObj.Password = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;
            myObj.SrcPath = strBullImg;
            myObj.DescPath = "/bulletin";
            myObj.YBThreadType = LedCommThreadType.PlayBulletin;
            myObj.YBComm = ftpComm;
            YBCommGroupSend CommGroupSend = new YBCommGroupSend();
            CommGroupSend.AddSendData(myObj);
            // Here the job is added before Start, the reverse of the order in InitLedPubComm.
            CommGroupSend.Start();
        }


        private void m_LedComm_YBLedCommShowExcuteResult(string ip, string hexcode, YBResult result, string remark)
        {
            //加入操作日志
            int irest = (int)result;
            // Has the same effect as task end: the result text goes into cell 5 and an entry goes
            // to the operate log.
            UpdateSendProgramResult(ip,result.ToString());
            m_OperateLog.YB_WriterOperateLog(ip, hexcode, irest.ToString(), remark);
        }

        private void m_LedComm_YBLedCommUploadProgressChanged(string ip, int val)
        {
            // The value passes through unchanged; UpdateSendProgramProcess picks the row text from
            // it.
            UpdateSendProgramProcess(ip, val);
        }

        private void m_LedComm_YBLedCommShowNoticeMessage(string ip, string message)
        {
            UpdateSendProgramStatus(ip, message);
        }
        //更新传送进度状态信息
        private void UpdateSendProgramProcess(string ip, int processval)
        {
            // Runs through BeginInvoke, so the table is changed on the form's UI thread whichever
            // thread raised the event, and the caller does not wait. Only the first row whose IP
            // text matches is updated. Below 100 shows "sending ...", exactly 100 shows
            // "finished", and above 100 leaves the row unchanged; for example, 40 sets the bar to
            // 40.
            MethodInvoker mi = new MethodInvoker(()=>
            {
                this.table_Screens.BeginUpdate();
                string row_ip = "";
                int icount = this.table_Screens.TableModel.Rows.Count;
                for (int i = 0; i < icount; i++)
                {
                    row_ip = this.table_Screens.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (row_ip == ip)
                    {
                        if (processval < 100)
                        {
                            this.table_Screens.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); 
                            this.table_Screens.TableModel.Rows[i].Cells[3].Text = "sending ...";
                            this.table_Screens.TableModel.Rows[i].Cells[4].Data = processval;
                            break;
                        }
                        else if (processval == 100)
                        {
                            this.table_Screens.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            this.table_Screens.TableModel.Rows[i].Cells[3].Text = "finished";
                            this.table_Screens.TableModel.Rows[i].Cells[4].Data = processval;
                            break;
                        }
                        break;
                    }
                }
                this.table_Screens.EndUpdate();
            });
            this.BeginInvoke(mi);
        }
        //更新传送状态信息
        private void UpdateSendProgramStatus(string ip, string status)
       {
           // Same marshaling and first-match rule; writes the message into status cell 3 and
           // refreshes the time.
           MethodInvoker mi = new MethodInvoker(() =>
            {
                this.table_Screens.BeginUpdate();
                string row_ip = "";
                int icount = this.table_Screens.TableModel.Rows.Count;
                for (int i = 0; i < icount; i++)
                {
                    row_ip = this.table_Screens.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (row_ip == ip)
                    {
                        this.table_Screens.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); 
                        this.table_Screens.TableModel.Rows[i].Cells[3].Text = status;
                        break;
                    }
                }
                this.table_Screens.EndUpdate();
            });
            this.BeginInvoke(mi);
        }
        //更新传送结束信息
        private void UpdateSendProgramResult(string ip, string result)
        {
            // Writes the result text into cell 5 and refreshes the time in cell 0.
            MethodInvoker mi = new MethodInvoker(() =>
            {
                this.table_Screens.BeginUpdate();
                string row_ip = "";
                int icount = this.table_Screens.TableModel.Rows.Count;
                for (int i = 0; i < icount; i++)
                {
                    row_ip = this.table_Screens.TableModel.Rows[i].Cells[2].Text.Trim();
                    if (row_ip == ip)
                    {
                        this.table_Screens.TableModel.Rows[i].Cells[0].Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); 
                        this.table_Screens.TableModel.Rows[i].Cells[5].Text = result;
                        break;
                    }
                }
                this.table_Screens.EndUpdate();
            });
            this.BeginInvoke(mi);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer fields: a bottom panel of buttons, a left panel with the bulletin table and a
        /// right panel with the screen table.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel_bottom;
        private Panel panel_Left;
        private Panel panel_body;
        private Table table_Bulletins;
        private GroupBox groupBox_Bulletins;
        private GroupBox groupBox_Screen;
        private Table table_Screens;
        private Button btn_Send_Faild_Bulletin;
        private Button btn_Send_Bulletins;
        private Button btn_Delete_All_Bulletin;
        private Button btn_AddBulletin;
        private Button btn_Stop;

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), then lets the base
            // form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the bottom button bar, the bulletin table docked left at 650 pixels wide and
        /// the screen table filling the rest. It also wires the Load and FormClosing handlers that
        /// bracket the communication setup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_Bulletins));
            this.panel_bottom = new Panel();
            this.btn_Stop = new Button();
            this.btn_Send_Faild_Bulletin = new Button();
            this.btn_Send_Bulletins = new Button();
            this.btn_Delete_All_Bulletin = new Button();
            this.btn_AddBulletin = new Button();
            this.panel_Left = new Panel();
            this.groupBox_Bulletins = new GroupBox();
            this.table_Bulletins = new Table();
            this.panel_body = new Panel();
            this.groupBox_Screen = new GroupBox();
            this.table_Screens = new Table();
            this.panel_bottom.SuspendLayout();
            this.panel_Left.SuspendLayout();
            this.groupBox_Bulletins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table_Bulletins)).BeginInit();
            this.panel_body.SuspendLayout();
            this.groupBox_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table_Screens)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btn_Stop);
            this.panel_bottom.Controls.Add(this.btn_Send_Faild_Bulletin);
            this.panel_bottom.Controls.Add(this.btn_Send_Bulletins);
            this.panel_bottom.Controls.Add(this.btn_Delete_All_Bulletin);
            this.panel_bottom.Controls.Add(this.btn_AddBulletin);
            this.panel_bottom.Dock = DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 465);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(984, 57);
            this.panel_bottom.TabIndex = 0;
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(558, 22);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(120, 23);
            this.btn_Stop.TabIndex = 3;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            // 
            // btn_Send_Faild_Bulletin
            // 
            this.btn_Send_Faild_Bulletin.Location = new System.Drawing.Point(421, 22);
            this.btn_Send_Faild_Bulletin.Name = "btn_Send_Faild_Bulletin";
            this.btn_Send_Faild_Bulletin.Size = new System.Drawing.Size(120, 23);
            this.btn_Send_Faild_Bulletin.TabIndex = 2;
            this.btn_Send_Faild_Bulletin.Text = "Send again";
            this.btn_Send_Faild_Bulletin.UseVisualStyleBackColor = true;
            this.btn_Send_Faild_Bulletin.Click += new System.EventHandler(this.btn_Send_Faild_Bulletin_Click);
            // 
            // btn_Send_Bulletins
            // 
            this.btn_Send_Bulletins.Location = new System.Drawing.Point(281, 22);
            this.btn_Send_Bulletins.Name = "btn_Send_Bulletins";
            this.btn_Send_Bulletins.Size = new System.Drawing.Size(120, 23);
            this.btn_Send_Bulletins.TabIndex = 2;
            this.btn_Send_Bulletins.Text = "Send";
            this.btn_Send_Bulletins.UseVisualStyleBackColor = true;
            this.btn_Send_Bulletins.Click += new System.EventHandler(this.btn_Send_Bulletins_Click);
            // 
            // btn_Delete_All_Bulletin
            // 
            this.btn_Delete_All_Bulletin.Location = new System.Drawing.Point(155, 21);
            this.btn_Delete_All_Bulletin.Name = "btn_Delete_All_Bulletin";
            this.btn_Delete_All_Bulletin.Size = new System.Drawing.Size(120, 23);
            this.btn_Delete_All_Bulletin.TabIndex = 1;
            this.btn_Delete_All_Bulletin.Text = "Del All Bulletin";
            this.btn_Delete_All_Bulletin.UseVisualStyleBackColor = true;
            this.btn_Delete_All_Bulletin.Click += new System.EventHandler(this.btn_Delete_All_Bulletin_Click);
            // 
            // btn_AddBulletin
            // 
            this.btn_AddBulletin.Location = new System.Drawing.Point(12, 22);
            this.btn_AddBulletin.Name = "btn_AddBulletin";
            this.btn_AddBulletin.Size = new System.Drawing.Size(120, 23);
            this.btn_AddBulletin.TabIndex = 0;
            this.btn_AddBulletin.Text = "Add Bulletin";
            this.btn_AddBulletin.UseVisualStyleBackColor = true;
            this.btn_AddBulletin.Click += new System.EventHandler(this.btn_AddBulletin_Click);
            // 
            // panel_Left
            // 
            this.panel_Left.Controls.Add(this.groupBox_Bulletins);
            this.panel_Left.Dock = DockStyle.Left;
            this.panel_Left.Location = new System.Drawing.Point(0, 0);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(650, 465);
            this.panel_Left.TabIndex = 1;
            // 
            // groupBox_Bulletins
            // 
            this.groupBox_Bulletins.Controls.Add(this.table_Bulletins);
            this.groupBox_Bulletins.Dock = DockStyle.Fill;
            this.groupBox_Bulletins.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Bulletins.Name = "groupBox_Bulletins";
            this.groupBox_Bulletins.Size = new System.Drawing.Size(650, 465);
            this.groupBox_Bulletins.TabIndex = 1;
            this.groupBox_Bulletins.TabStop = false;
            this.groupBox_Bulletins.Text = "Bulletins";
            // 
            // table_Bulletins
            // 
            this.table_Bulletins.Dock = DockStyle.Fill;
            this.table_Bulletins.FullRowSelect = true;
            this.table_Bulletins.Location = new System.Drawing.Point(3, 17);
            this.table_Bulletins.Name = "table_Bulletins";
            this.table_Bulletins.Size = new System.Drawing.Size(644, 445);
            this.table_Bulletins.TabIndex = 0;
            this.table_Bulletins.Text = "table1";
            // 
            // panel_body
            // 
            this.panel_body.Controls.Add(this.groupBox_Screen);
            this.panel_body.Dock = DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(650, 0);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(334, 465);
            this.panel_body.TabIndex = 2;
            // 
            // groupBox_Screen
            // 
            this.groupBox_Screen.Controls.Add(this.table_Screens);
            this.groupBox_Screen.Dock = DockStyle.Fill;
            this.groupBox_Screen.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Screen.Name = "groupBox_Screen";
            this.groupBox_Screen.Size = new System.Drawing.Size(334, 465);
            this.groupBox_Screen.TabIndex = 0;
            this.groupBox_Screen.TabStop = false;
            this.groupBox_Screen.Text = "Screens";
            // 
            // table_Screens
            // 
            this.table_Screens.Dock = DockStyle.Fill;
            this.table_Screens.Location = new System.Drawing.Point(3, 17);
            this.table_Screens.Name = "table_Screens";
            this.table_Screens.Size = new System.Drawing.Size(328, 445);
            this.table_Screens.TabIndex = 0;
            this.table_Screens.Text = "table1";
            // 
            // Fm_Bulletins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 522);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_Left);
            this.Controls.Add(this.panel_bottom);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fm_Bulletins";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fm_Bulletins";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.Fm_Bulletins_FormClosing);
            this.Load += new System.EventHandler(this.Fm_Bulletins_Load);
            this.panel_bottom.ResumeLayout(false);
            this.panel_Left.ResumeLayout(false);
            this.groupBox_Bulletins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table_Bulletins)).EndInit();
            this.panel_body.ResumeLayout(false);
            this.groupBox_Screen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table_Screens)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
