/*
 * Runs one LED screen job on a worker thread and supports it with status, copy, packaging and
 * scene-picture helpers. The job type in the send info picks one branch. Before the branches, the
 * method works out the command address, the FTP port, the credentials, the local package folders
 * and the remote folders from the screen's network mode. It then calls the shared m_Led_Comm
 * object or a local export, import or copy routine, posts progress to the status bar through
 * BeginInvoke, and re-enables the buttons for that job. The USB copy shares the
 * g_yb_usb_upload_file_total and g_yb_usb_upload_file_count counters with the worker. The
 * scene-picture methods keep g_YB_ScenePic_List, the picture files and the image viewer in step
 * with the program tree.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace ValneFen
{
    public partial class FmMain_v2 : Form,System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// 通讯线程
        /// </summary>
        /// <param name="sendinfo"></param>
        private void YB_LedComm_Thread_Proc(object sendinfo)
        {
            // The parameter is typed object, which matches the ParameterizedThreadStart signature;
            // it must carry a YBScreenSendInfo.
            YBProgram.YBScreenSendInfo ledcomm_sendinfo = (YBProgram.YBScreenSendInfo)sendinfo;
            try
            {
                // Sets this thread's UI culture from the selected language, with underscores
                // turned into hyphens; for example "zh_CN" becomes "zh-CN". Catalog lookups made
                // on this worker then use that language, and a name CultureInfo rejects throws
                // into the handler below.
                Thread.CurrentThread.CurrentUICulture=new CultureInfo(g_selectlanguage.Replace('_','-')); 
                // Holds the outcome of the job's main step; a branch that never assigns it leaves
                // it false.
                bool sendTag=false;
              
                // Defaults: commands go to the screen's ip and tcp_port, and FTP uses the same ip
                // on port 21 unless the network mode below says otherwise.
                string screen_Ip = ledcomm_sendinfo.yb_screen.ip;
                int screen_Port = ledcomm_sendinfo.yb_screen.tcp_port;
                string screen_Ftp_Ip = ledcomm_sendinfo.yb_screen.ip;
                int screen_Ftp_Port = 21;
                // Mode 0 keeps the screen ip on port 21, mode 1 uses the separate ftp_ip and
                // ftp_port, and mode 2 uses the ddns name on port 21. Any other mode keeps the
                // defaults above.
                if (ledcomm_sendinfo.yb_screen.network_mode == 0)
                {
                    screen_Ftp_Ip = ledcomm_sendinfo.yb_screen.ip;
                    screen_Ftp_Port = 21;
                }
                else if (ledcomm_sendinfo.yb_screen.network_mode == 1)
                {
                    screen_Ftp_Ip = ledcomm_sendinfo.yb_screen.ftp_ip;
                    screen_Ftp_Port = ledcomm_sendinfo.yb_screen.ftp_port;
                }
                else if (ledcomm_sendinfo.yb_screen.network_mode == 2)
                {
                    screen_Ftp_Ip = ledcomm_sendinfo.yb_screen.ddns;
                    screen_Ftp_Port = 21;
                }
                // The user and password are passed to the program, bulletin and time calls.
                string screen_UsrName = ledcomm_sendinfo.yb_screen.user;
                string screen_Pass = ledcomm_sendinfo.yb_screen.pwd;
                // Local package folder for this screen, export root + "\\" + csGuid + "\\onbonbx".
                // For example, root "C:\\exp" and guid "G" give "C:\\exp\\G\\onbonbx". The program
                // send, USB save and SD/USB play branches all build on this path.
                string yb_appsoft_export_sdcard_filepath_child = g_yb_appsoft_export_sdcard_filepath + "\\" + ledcomm_sendinfo.yb_screen.csGuid + "\\onbonbx";
                // These stay empty until the network-mode choice or the USB branch fills them.
                string yb_sdcard_onbonps_folder_path = "";
                string yb_usb_onbonps_folder_path = "";
                string yb_sdcard_onbonbx_folder_path = "";

                // Local folder that holds the single bulletin files sent by the PlayBulletin
                // branch.
                string yb_appsoft_single_bulletin_path_child = g_yb_appsoft_single_bulletin_path + "\\" + ledcomm_sendinfo.yb_screen.csGuid + "\\onbonbx\\bulletin";
                string yb_usb_onbonbx_folder_path = g_yb_appsoft_path + "\\";

                // Local share folder under the screen's package; the logo branch uploads from
                // here.
                string yb_appsoft_export_sdcard_filepath = g_yb_appsoft_export_sdcard_filepath +"\\"+ledcomm_sendinfo.yb_screen.csGuid + "\\onbonbx\\share";
                string yb_sdcard_share_folder_path = "";
                // Remote folders. Modes 0 and 2 use the SD root name, so root "sd" gives
                // "/sd/onbonbx/", and mode 1 uses the screen's remote_ftp_dir. For any other mode
                // both stay "", so the remote bulletin dir below becomes just "bulletin/".
                if (ledcomm_sendinfo.yb_screen.network_mode == 0 || ledcomm_sendinfo.yb_screen.network_mode == 2)
                {
                    yb_sdcard_onbonbx_folder_path = "/" + g_yb_sdcard_root_path + "/onbonbx/";
                    yb_sdcard_onbonps_folder_path = "/" + g_yb_sdcard_root_path + "/onbonbx/";
                }
                else if (ledcomm_sendinfo.yb_screen.network_mode == 1)
                {
                    yb_sdcard_onbonbx_folder_path = "/" + ledcomm_sendinfo.yb_screen.remote_ftp_dir + "/onbonbx/";
                    yb_sdcard_onbonps_folder_path = "/" + ledcomm_sendinfo.yb_screen.remote_ftp_dir + "/onbonbx/";
                }
                // The bulletins go to the "bulletin" folder under the remote onbonbx folder chosen above.
                string ftp_bulletin_remote_dir = yb_sdcard_onbonbx_folder_path + "bulletin/";
                 
              
                // Only an exact, case-sensitive match on "sd" selects SDCard; any other root name
                // selects USB.
                YQLedNetServerLib.YQ_LedNet_StorageMedia storage_media = YQLedNetServerLib.YQ_LedNet_StorageMedia.SDCard;
                if (g_yb_sdcard_root_path == "sd")
                {
                    storage_media = YQLedNetServerLib.YQ_LedNet_StorageMedia.SDCard;
                }
                else
                {
                    storage_media = YQLedNetServerLib.YQ_LedNet_StorageMedia.USB;
                }

                // One comm object is created on first use and reused by every later job.
                if (this.m_Led_Comm == null)
                {
                    this.m_Led_Comm = new YBLedPubComm();
                }
                // Removing the handler before adding it keeps a single subscription, even though
                // this line runs on every job. Removing a handler that is not attached does
                // nothing.
                this.m_Led_Comm.YBLedCommShowNoticeMessage -= new YBLedPubComm.YBLedCommShowNoticeMessageHandler(this.m_Led_Comm_YBLedCommShowNoticeMessage);
                this.m_Led_Comm.YBLedCommShowNoticeMessage += new YBLedPubComm.YBLedCommShowNoticeMessageHandler(this.m_Led_Comm_YBLedCommShowNoticeMessage);
                // Program send: g_yb_comm_tag stays true for the whole send. The package is built
                // first, and the upload only starts once the build succeeds.
                if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.PlayProgram)
                {
                    this.g_yb_comm_tag = true;
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Creating program package......"));
                    sendTag = YB_FmMain_Export_SDCard_Pack(ledcomm_sendinfo.yb_screen);
                    if (sendTag == true)
                    {
                        YB_FmMain_Status_Progress_Show(100);
                        YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Creating program package success!"));
                        // The pause keeps the success text visible before the next queued status
                        // message replaces it.
                        Thread.Sleep(500);
                    }
                    else
                    {
                        // On a failed build the flag is cleared and the buttons are re-enabled
                        // before the early return, so nothing is uploaded and the code after the
                        // branches is skipped.
                        YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Creating program package failed!"));
                        this.g_yb_comm_tag = false;
                        this.FmMain_Set_Button_Send_Test_Enable();
                        return;
                    }
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Sending program package....."));
                     // The progress bar is reset to 0 before the upload begins.
                     YB_FmMain_Status_Progress_Show(0);
                     // Uploads the local package folder to the remote onbonbx folder using the
                     // command address, the FTP port picked by network mode, the credentials and
                     // the storage media chosen above.
                     sendTag = this.m_Led_Comm.YB_Comm_Play_PlayList(ledcomm_sendinfo, 
                       screen_Ip, 
                        screen_Port, 
                        screen_Ftp_Port, 
                        screen_UsrName, 
                        screen_Pass,
                        yb_appsoft_export_sdcard_filepath_child,
                        yb_sdcard_onbonps_folder_path,storage_media);
                     // A failed upload shows no status text here; the flag and the buttons below
                     // are reset either way.
                     if (sendTag == true)
                     {
                         YB_FmMain_Status_Progress_Show(100);
                         YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("File sent successfully!"));
                         Thread.Sleep(500);
                     }

                     this.g_yb_comm_tag = false;
                     this.FmMain_Set_Button_Send_Test_Enable();
                    
                }
                //--------------------------------------------
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.UpdateApp)
                {
                    // The .md5 file chosen from the menu names the firmware binary beside it, as in Fm_Firmware.
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Updating controller firmware ....."));
                    // Reads the header of the selected .md5 file and builds the firmware path from
                    // its folder and FirmwareName. For example, "D:\\fw\\a.md5" with FirmwareName
                    // "app.bin" gives "D:\\fw\\app.bin". Both files then go to the remote onbonbx
                    // folder + "update/".
                    GobalData.YB_Firmware_Rel_Header yb_firmware_header;
                    GobalData.YB_Read_REL_File_Header(g_yb_cur_update_md5file, out yb_firmware_header);
                    string yb_firmware_file = System.IO.Path.GetDirectoryName(g_yb_cur_update_md5file) + "\\" + yb_firmware_header.FirmwareName;
                    sendTag = this.m_Led_Comm.YB_Comm_Update_App(ledcomm_sendinfo, yb_firmware_file, g_yb_cur_update_md5file, yb_sdcard_onbonbx_folder_path + "update/");
                }
                //------------------------------------------------发送公告
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.PlayBulletin)
                {
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Sending bulletin ....."));
                    // The bulletin result is not stored, so sendTag stays false for this branch.
                    this.m_Led_Comm.YB_Comm_Send_Bulletin(ledcomm_sendinfo,
                       screen_Ip,
                        screen_Port,
                        screen_Ftp_Port,
                        screen_UsrName,
                        screen_Pass,
                        yb_appsoft_single_bulletin_path_child,
                        ftp_bulletin_remote_dir);
                }
                //-------------------------------------------------------
                //---------------------------------------------------校正系统时间
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.CorrectSysTime)
                {
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Adjusting system time ....."));
                    // Time correction uses only the command address and the credentials; the
                    // SysTime button is enabled again once the call returns.
                    this.m_Led_Comm.YB_Comm_SysTime_Correct(ledcomm_sendinfo,
                        screen_Ip,
                        screen_Port,
                        screen_UsrName,
                        screen_Pass
                    );
                    FmMain_Set_Button_SysTime_Enable();
                }
                //------------------------------------------------------------
                //---------------------------------------------------调整亮度
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.Brightness)
                {
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Adjusting brightness ....."));
                    // Brightness sends the current light mode and value held in form fields.
                    this.m_Led_Comm.YB_Comm_Adjust_Brightness(ledcomm_sendinfo, g_yb_cur_light_mode, g_yb_cur_light_val);
                }
                //------------------------------------------------------------
                //---------------------------------------------------定时开关屏
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ScreenSwitch)
                {
                     YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Setting time for switch ....."));
                     // The schedule file is written locally before the call, because the call
                     // sends from the schedules folder that contains it. The remote target is the
                     // onbonbx folder + "schedules".
                     string sch_file_name_remote = yb_sdcard_onbonbx_folder_path + "schedules";
                     string sch_file_name = g_yb_appsoft_project_program_resource_schedules_path + "\\screen_switch.sch";
                    YBLedFormPubMethod.YB_Writer_Screen_Switch_SchTask(sch_file_name, g_yb_cur_screen_switch_val);
                     this.m_Led_Comm.YB_Comm_Screen_Switch(ledcomm_sendinfo,g_yb_appsoft_project_program_resource_schedules_path,
                      sch_file_name_remote);
                }
                //------------------------------------------------------------
                //---------------------------------------------------发送屏幕参数
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ScreenParameters)
                {
                    // Screen parameters are sent with no status message and no button reset in
                    // this branch.
                    sendTag = this.m_Led_Comm.YB_Comm_Send_Screen_Parameters(ledcomm_sendinfo);
                    
                }
                //------------------------------------------------------------
                //---------------------------------------------------发设置音量
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.SetVolume)
                {
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Setting volume ....."));
                    // Volume sends the value held in g_yb_cur_volume.
                    this.m_Led_Comm.YB_Comm_Set_Volume(ledcomm_sendinfo, g_yb_cur_volume);

                }
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.SetLogo)
                {
                    // Remote share folder, for example "/sd/onbonbx/share" in modes 0 and 2. The
                    // local share folder is uploaded to it.
                    yb_sdcard_share_folder_path = yb_sdcard_onbonbx_folder_path + "share";
                     YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Setting logo ....."));
                    this.m_Led_Comm.YB_Comm_Set_Logo(ledcomm_sendinfo,yb_appsoft_export_sdcard_filepath,yb_sdcard_share_folder_path);
                    YB_FmLogo_Button_Setting_Enable();
                }
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ExportProject)
                {
                     YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Exporting project ....."));
                    // Project export is a local operation to g_yb_cur_export_path; the Export
                    // button is enabled again whatever the result.
                    sendTag = FmMain_Export_Soft_Project_Package(g_yb_cur_export_path);
                    if (sendTag == true)
                    {
                        YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Export Project Success!"));
                    }
                    else
                    {
                         YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Export Project failed!"));
                    }
                     YB_FmMain_Set_Button_Export_Enable();
                }
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ScreenTurnOn)
                {
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Turning on the screen....."));
                    // The switch value 1 turns the screen on; the turn-off branch below passes 0.
                    this.m_Led_Comm.YB_Comm_Screen_TurnOnOff(ledcomm_sendinfo,1);
                    YB_FmMain_Set_Button_TurnOn_Enable();
                }
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ScreenTurnOff)
                {
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Turning off the screen....."));
                    this.m_Led_Comm.YB_Comm_Screen_TurnOnOff(ledcomm_sendinfo,0);
                    YB_FmMain_Set_Button_TurnOff_Enable();
                }
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ImportProject)
                {
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Importing project ....."));
                    // Sets the project path first, then copies the imported program files into
                    // g_yb_appsoft_project_program_path.
                    FmMain_Set_Project_Path(this.g_yb_import_project_folder_name);
                    sendTag = YB_Export_CopyDir_SourceFile(this.g_yb_import_project_program_path, this.g_yb_appsoft_project_program_path);
                    if (sendTag == true)
                    {
                        // On success the tree is rebuilt from the imported program XML, and the
                        // network server info is then read from the same file.
                        YB_FmMain_Set_Import_Refresh_TreeView(this.g_yb_import_project_program_xml_path);
                         YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Import Project Success!"));
                         
                         YBProgram.YBScreenXmlTools.Get_Network_Server_Info(this.g_yb_import_project_program_xml_path);
                    }
                    else
                    {
                         YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Import Project failed!"));
                    }
                     YB_FmMain_Set_Button_Import_Enable();
                }
                //------------------------------
                //-------------------------------------------------播放当前当台屏节目到USB
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.SaveToUSB)
                {
                    // Final and staging folders on the USB drive, built by plain concatenation, so
                    // g_yb_usb_path must end in a separator. For example, "E:\\" gives
                    // "E:\\onbonbx\\" and "E:\\onbonbx.temp\\".
                    yb_usb_onbonps_folder_path = this.g_yb_usb_path + "onbonbx\\";
                   string yb_usb_onbonbx_temp_folder_path = this.g_yb_usb_path + "onbonbx.temp\\";
                   // Two batch files in the local package's batchs folder; only one of them is
                   // written below, depending on g_yb_usb_play.
                   string sd_play_resource_task_file_name = yb_appsoft_export_sdcard_filepath_child + "\\batchs\\systemInitialize.batch";
                   string sd_import_resource_task_file_name = yb_appsoft_export_sdcard_filepath_child + "\\batchs\\copy_file.batch";
                   //-------------------
                   YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Creating program package......"));
                   // A failed package build writes no batch and stops the USB save.
                   sendTag = YB_FmMain_Export_SDCard_Pack(ledcomm_sendinfo.yb_screen);
                   //-------------------
                   //创建批处理
                   if (File.Exists(sd_play_resource_task_file_name))
                    {
                        // Both old batch files are removed after packaging, so the package carries
                        // only the batch written next.
                        File.Delete(sd_play_resource_task_file_name);
                    }
                    if (File.Exists(sd_import_resource_task_file_name))
                    {
                        File.Delete(sd_import_resource_task_file_name);
                    }
                    // True writes the play batch (systemInitialize.batch); false writes the
                    // copy-to-SD batch (copy_file.batch).
                    if (this.g_yb_usb_play == true)
                    {
                        sendTag = sendTag && YBLedFormPubMethod.YB_Writer_USB_PlayProgram_Task(sd_play_resource_task_file_name);
                    }
                    else
                    {
                        sendTag = sendTag && YBLedFormPubMethod.YB_Writer_USB_ImportProgram_To_SDCard_Task(sd_import_resource_task_file_name);
                    }
                   //-------------------
                   if (sendTag == true)
                   {
                       YB_FmMain_Status_Progress_Show(100);
                       YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Creating program package success!"));
                       Thread.Sleep(500);
                   }
                   else
                   {
                       // This branch never set g_yb_comm_tag, so only the buttons are re-enabled
                       // before returning.
                       YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Creating program package failed!"));
                       this.FmMain_Set_Button_Send_Test_Enable();
                       return;
                   }
                   //---------------------
                    YB_FmMain_Status_Progress_Show(0);
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Save program to USB....."));
                    // Old program and staging folders are deleted before free space is measured,
                    // so the space they held counts as free.
                    if (Directory.Exists(yb_usb_onbonps_folder_path) == true)
                    {
                        Directory.Delete(yb_usb_onbonps_folder_path, true);
                    }
                    if (Directory.Exists(yb_usb_onbonbx_temp_folder_path) == true)
                    {
                        Directory.Delete(yb_usb_onbonbx_temp_folder_path, true);
                    }
                    DriveInfo info = new DriveInfo(g_yb_usb_path);
                    long freespace = info.TotalFreeSpace;
                    long f_size = 0;
                    // Total byte size of the local package; a size equal to the free space still
                    // counts as fitting.
                    long sd_size = YBLedFormPubMethod.YB_Get_Folder_File_Size(yb_appsoft_export_sdcard_filepath_child, ref f_size);
                    if (sd_size <= freespace)
                    {
                        int f_count = 0;
                        // The file total and the running count feed the percentage shown by the
                        // copy routine, so both are set before it starts.
                        this.g_yb_usb_upload_file_total = YBLedFormPubMethod.YB_Get_Folder_File_Count(yb_appsoft_export_sdcard_filepath_child, ref f_count);
                        this.g_yb_usb_upload_file_count = 0;
                        // The copy goes to the staging folder and is renamed afterwards, so the
                        // final onbonbx folder appears only after a complete copy.
                        sendTag = YB_USB_PlayProgram_CopyDir_SourceFile(yb_appsoft_export_sdcard_filepath_child,
                            yb_usb_onbonbx_temp_folder_path);
                        if (sendTag == true)
                        {
                            try
                            {
                                Thread.Sleep(2000);
                                DirectoryInfo dictoryInfo = new DirectoryInfo(yb_usb_onbonbx_temp_folder_path);
                                // Renaming within the same drive moves the finished folder into
                                // place. If the move throws, a failure message is shown and the
                                // staging folder is left.
                                dictoryInfo.MoveTo(yb_usb_onbonps_folder_path);
                                Thread.Sleep(1000);
                                YB_FmMain_Status_Progress_Show(100);
                                YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Save program to USB success!"));
                            }
                            catch (Exception)
                            {
                                YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Save program to USB failed!"));
                            }


                        }
                        else
                        {
                            YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Save program to USB failed!"));
                        }

                    }
                    else
                    {
                        string nospace = GobalData.allcatalog.GetString("Save program to USB failed,do not have enough storage,program szie is {0}MB,storage now is {1}MB!");
                        // Sizes in MB use integer division, so they are truncated. For example,
                        // 157286400 bytes shows as 150 and 1048575 bytes as 0.
                        int sdsize = (int)(sd_size / (1024 * 1024));
                        int fsize = (int)(freespace / (1024 * 1024));
                        string nospacemsg = string.Format(nospace, sdsize, fsize);
                        YB_FmMain_StatusBar_ShowMessage(nospacemsg);

                    }


                    // After the save, the copy batch is removed from the local package; the play
                    // batch is left in place.
                    if (File.Exists(sd_import_resource_task_file_name))
                    {
                        File.Delete(sd_import_resource_task_file_name);
                    }
                    // The buttons are enabled again after every outcome that passes the packaging
                    // check.
                    this.FmMain_Set_Button_Send_Test_Enable();
                }
                //----------------
                //-------------------------------------------------切换SD 成USB U盘播放
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.PlaySD)
                {
                    // Switching to SD deletes the local systemInitialize.batch before the call and
                    // passes that path with the SDCard media.
                    YQLedNetServerLib.YQ_LedNet_StorageMedia play_storage = YQLedNetServerLib.YQ_LedNet_StorageMedia.SDCard;
                    YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Switching to SD card play......"));
                    string tag_file_src_path = yb_appsoft_export_sdcard_filepath_child + "\\batchs\\systemInitialize.batch";
                    if (File.Exists(tag_file_src_path))
                    {
                        File.Delete(tag_file_src_path);
                    }

                    sendTag = this.m_Led_Comm.YB_Comm_Play_SD_USB(ledcomm_sendinfo,play_storage, tag_file_src_path);
                    
                    if (sendTag == true)
                    {
                        this.YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Play SD files successfully!"));
                    }
                    else
                    {
                         this.YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Play SD files failed!"));
                    }
                    this.FmMain_Set_Button_play_SD_USB_Enable();
                }
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.PlayUSB)
                {
                    // Switching to USB passes the same batch path without deleting it first.
                    YQLedNetServerLib.YQ_LedNet_StorageMedia tmp_play_storage = YQLedNetServerLib.YQ_LedNet_StorageMedia.USB;
                    this.YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Switching to U disk play......"));
                    string tag_file_src_path = yb_appsoft_export_sdcard_filepath_child + "\\batchs\\systemInitialize.batch";

                    sendTag = this.m_Led_Comm.YB_Comm_Play_SD_USB(ledcomm_sendinfo,tmp_play_storage, tag_file_src_path);

                    if (sendTag == true)
                    {
                        this.YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Play U disk files successfully!"));
                    }
                    else
                    {
                         this.YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Play U disk files failed!"));
                    }
                    this.FmMain_Set_Button_play_SD_USB_Enable();
                }
                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ImportParameters)
                {  
                    // Parameter import and export both enable the Import button once they finish.
                    Thread_Import_Led_ConfigFile();
                    this.YB_FmMain_Set_Button_Import_Enable();
                }

                else if (ledcomm_sendinfo.ledcomm_threadtype == LedCommThreadType.ExportParameters)
                {
                    Thread_Export_Led_ConfigFile();
                    this.YB_FmMain_Set_Button_Import_Enable();
                }

                if (sendTag == false)
                {
                    string tmpMsg = m_Led_Comm.YB_Comm_ErrorMsg;
                    string tmpCode = m_Led_Comm.YB_Comm_ErrorCode;

                }
            }
            catch (Exception ex)
            {

                // Any exception ends the request with a log entry. Stop aborts this thread and
                // restores the buttons itself; after any other exception, while the window is still
                // open, the send flag is cleared, the send buttons are enabled again and the message
                // is shown as the failure notice.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_LedComm_Thread_Proc", ex.Message);
                if (!(ex is ThreadAbortException) && !this.IsDisposed)
                {
                    this.g_yb_comm_tag = false;
                    this.FmMain_Set_Button_Send_Test_Enable();
                    m_Led_Comm_YBLedCommShowNoticeMessage("", ex.Message);
                }

            }

        }
        /// <summary>
        /// USB播放方案拷贝文件
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="aimPath"></param>
        /// <returns></returns>
        private bool YB_USB_PlayProgram_CopyDir_SourceFile(string srcPath, string aimPath)
        {
            try
            {
                // Appends a trailing separator when it is missing. An empty aimPath throws on the
                // index and returns false through the catch.
                if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar) aimPath = aimPath + Path.DirectorySeparatorChar;
                if (!Directory.Exists(aimPath)) Directory.CreateDirectory(aimPath);
                // Gets files and folders together. Folders recurse into a same-named subfolder of
                // the target, and the first failure returns false, leaving whatever was already
                // copied.
                string[] fileList = Directory.GetFileSystemEntries(srcPath);
                foreach (string file in fileList)
                {
                    if (Directory.Exists(file))
                    {
                        if (YB_USB_PlayProgram_CopyDir_SourceFile(file, aimPath + Path.GetFileName(file)) == true)
                        {
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        System.IO.FileInfo tmpFileinfo = new FileInfo(file);
                        // Files over 10 MB (10485760 bytes) go through YB_Copy_BigFile; smaller
                        // files use File.Copy with overwrite.
                        if (tmpFileinfo.Length > 10 * 1024 * 1024)
                        {
                            if(YBLedFormPubMethod.YB_Copy_BigFile(file, aimPath + Path.GetFileName(file))==false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            File.Copy(file, aimPath + Path.GetFileName(file), true);
                        }
                        // The count is shared across recursion levels, so the percentage covers
                        // the whole tree. For example, 3 of 12 files gives 25.
                        g_yb_usb_upload_file_count++;
                        int progressvalu = (int)(((double)this.g_yb_usb_upload_file_count / (double)this.g_yb_usb_upload_file_total) * 100);
                        YB_FmMain_Status_Progress_Show(progressvalu);
                    }
                }
                return true;

            }
            catch
            {
                // Any exception during the copy is reported as false, with no log entry.
                return false;
            }
        }
        private void YB_FmLogo_Button_Setting_Enable()
        {
            // The null check runs inside the delegate, so it sees the logo form as it is when the
            // form thread runs the call.
            MethodInvoker mi = delegate
            {
                if (this.m_FmLogo != null)
                {
                    m_FmLogo.SetButton_Settings_Enable();
                }
            };
            // BeginInvoke posts to the form thread and returns without waiting for the delegate to
            // run.
            this.BeginInvoke(mi);
        }
      

        private void YB_FmMain_Message_Show(string msg)
        {
            MethodInvoker mi = delegate
            {
                // The message box opens on the form thread, and the caller does not wait for it to
                // close.
                MessageBox.Show(msg);
            };
            this.BeginInvoke(mi);
        }
        private void YB_FmMain_StatusBar_ShowMessage(string msg)
        {
            // Worker threads can call this; texts posted one after another appear in the order
            // they were posted.
            MethodInvoker mi = delegate
            {
                this.StatusLabel_StatusInfo.Text = msg;
            };
            this.BeginInvoke(mi);
        }
        public void YB_FmMain_StatusBar_Info(string msg)
        {
            // Sets the label directly, so callers must already be on the form thread.
            StatusLabel_StatusInfo.Text = msg;
        }
        public void YB_FmMain_StatusBar_Clear()
        {
            StatusLabel_StatusInfo.Text = "";
        }
        /// <summary>
        /// Called from the comm object, mostly on the worker thread; there the status bar text is
        /// queued with BeginInvoke, after the worker's earlier status messages. On the UI thread
        /// (jobs run there, as Display parameter configuration) it is set at once, so the job's own
        /// later text is not overwritten by it.
        /// </summary>
        private void m_Led_Comm_YBLedCommShowNoticeMessage(string ip, string message)
        {
           
            // The wait form's log text is set on whichever thread raised the notice.
            if (this.m_WaitForm != null)
            { m_WaitForm.YB_LogInfo = message; }
            if (this.InvokeRequired)
                YB_FmMain_StatusBar_ShowMessage(message);
            else
                YB_FmMain_StatusBar_Info(message);
        }
        private bool YB_FmMain_Export_SDCard_Pack(YBProgram.YBScreen screen)
        { 
            // The result stays false unless a matching screen node is found and its package is
            // built.
            bool exportTag = false;
            try
            {
                // The project is saved through the menu handler before packaging.
                this.saveToolStripMenuItem_Click(null, null);
                string dstpath = "";
                int program_nodes_count = this.g_YB_Program_TreeView.Nodes.Count;
                int scene_nodes_count = 0;
                TreeNode[] programNodes = new TreeNode[program_nodes_count];
                TreeNode[] sceneNodes = new TreeNode[0];
                //----------------------------------
                ValneFen.YBProgram.YBScreen tmp_screen = null;
                //-------------------------------

                for (int p = 0; p < program_nodes_count; p++)
                {
                    // Walks each top-level program and its child nodes, whose Tags are cast to
                    // YBScreen, looking for the node whose csGuid matches.
                    programNodes[p] = this.g_YB_Program_TreeView.Nodes[p];
                    scene_nodes_count = programNodes[p].Nodes.Count;
                    sceneNodes = new TreeNode[scene_nodes_count];
                    for (int s = 0; s < scene_nodes_count; s++)
                    {
                        sceneNodes[s] = programNodes[p].Nodes[s];
                        tmp_screen = (YBProgram.YBScreen)sceneNodes[s].Tag;
                        if (tmp_screen.csGuid == screen.csGuid)
                        {
                            // Builds the package for the matching node. dstpath is the screen's
                            // export folder, root + "\\" + csGuid, and it is deleted when the
                            // build fails.
                            exportTag = YB_Get_Screen_Pack_Path(tmp_screen.csGuid, sceneNodes[s]);
                            dstpath = g_yb_appsoft_export_sdcard_filepath + "\\" + tmp_screen.csGuid;
                            if (exportTag)
                            {
                                // This break leaves only the inner loop; later programs are still
                                // scanned, and a later match would rebuild and overwrite
                                // exportTag.
                                break;
                            }
                            else
                            {
                                // The recursive delete throws when the folder does not exist; the
                                // catch then logs and returns false.
                                Directory.Delete(dstpath, true);
                                Thread.Sleep(500);
                                break;
                            }

                        }
                    }
                }

              
              
            }
            catch (Exception ex)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Export_SDCard_Pack", ex.Message);
                return (false);
            }
            return (exportTag);
        }


        private bool YB_FmMain_UpLoad_Pack_To_SDCard()
        {
            bool uploadTag = false;
            try
            {
              
                // Uploads the whole export root with the default FTP server, port, user and
                // password from g_YB_FTP_Default_Val_Settings.
                string dstpath = g_yb_appsoft_export_sdcard_filepath;
                Fm_edtFtp edtFtpUpload = new Fm_edtFtp(dstpath);
                string Ftp_Ip = g_YB_FTP_Default_Val_Settings.FTP_svrIp;
                int Ftp_Port = g_YB_FTP_Default_Val_Settings.FTP_port;
                string Ftp_Usr = g_YB_FTP_Default_Val_Settings.FTP_user;
                string Ftp_Pass = g_YB_FTP_Default_Val_Settings.FTP_pwd;
               
                uploadTag = edtFtpUpload.YB_Up_Project_To_SDCard(dstpath, Ftp_Ip, Ftp_Port, Ftp_Usr, Ftp_Pass);
              
                
            }
            catch (Exception ex)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_UpLoad_Pack_To_SDCard", ex.Message);
                // An exception is logged, shown in a message box and reported as false.
                MessageBox.Show(GobalData.allcatalog.GetString("Upload Pack To SDCard FTP Failed!"));
                return (false);
            }
            return (uploadTag);
        }

        private void YB_FmMain_ScenePic_Refresh(string scene_csGuid)
        {

            // Re-snapshots the design form into the scene's picture file and refreshes that image
            // in the viewer.
            string tmp_pic_file_full_name = YB_FmMain_Get_Scene_Pic_File_FullName(scene_csGuid);
            YB_FmMain_Snap_Screen(tmp_pic_file_full_name, true);
            YB_FmMain_ImageViewer_RefreshImage(tmp_pic_file_full_name);


        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="picfile"></param>
        /// <param name="snap"></param>
        private void YB_FmMain_Snap_Screen(string picfile, bool snap)
        {
            try
            {
                Point tmp_location = this.g_YB_Current_DesignForm.Location;
                Size tmp_size = this.g_YB_Current_DesignForm.Size;
                // Renders the current design form to a bitmap, then copies it onto a canvas the
                // size of the form. A false snap instead saves a black image of the same size.
                Bitmap tmpbipmap = YBLedFormPubMethod.YB_Draw_ScenePic(this.g_YB_Current_DesignForm);
              
                Bitmap bap = new Bitmap(tmp_size.Width, tmp_size.Height);
                Graphics g = Graphics.FromImage(bap);

                if (snap == true)
                {
                    g.DrawImage(tmpbipmap, 0, 0);
                }
                else
                {
                    g.Clear(Color.Black);
                }
                // The canvas is written to the given path. Graphics and bitmap are then disposed;
                // an exception is only logged.
                bap.Save(picfile);
                g.Dispose();
                g = null;
                bap.Dispose();
                bap = null;
            }
            catch (Exception ex)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMian_Snap_Screen", ex.Message);

            }
        }
        /// <summary>
        /// Counts scenes at the fifth tree level in order until the csGuid matches, and returns the
        /// count at the match; if nothing matches the total count is returned.
        /// </summary>
        private int YB_FmMain_Get_Scene_Index_By_CsGuid(string scene_csGuid)
        {
            // Nesting is program, scene, group, main and content; only the fifth-level nodes are
            // counted, and their Tags are cast to YBScene.
            int tmpindex = 0;
            int program_count = 0;
            int scene_count = 0;
            int desire_group_count = 0;
            int playmain_count = 0;
            int playmain_cont_count = 0;
            ValneFen.YBProgram.YBScene tmp_scene;
            program_count = this.g_YB_Program_TreeView.Nodes.Count;
            if (program_count > 0)
            {

                for (int p = 0; p < program_count; p++)
                {

                    scene_count = this.g_YB_Program_TreeView.Nodes[p].Nodes.Count;
                    if (scene_count > 0)
                    {

                        for (int s = 0; s < scene_count; s++)
                        {

                            desire_group_count = this.g_YB_Program_TreeView.Nodes[p].Nodes[s].Nodes.Count;
                            if (desire_group_count > 0)
                            {

                                for (int d = 0; d < desire_group_count; d++)
                                {

                                    playmain_count = this.g_YB_Program_TreeView.Nodes[p].Nodes[s].Nodes[d].Nodes.Count;
                                    if (playmain_count > 0)
                                    {

                                        for (int m = 0; m < playmain_count; m++)
                                        {

                                            playmain_cont_count = this.g_YB_Program_TreeView.Nodes[p].Nodes[s].Nodes[d].Nodes[m].Nodes.Count;
                                            if (playmain_cont_count > 0)
                                            {

                                                for (int c = 0; c < playmain_cont_count; c++)
                                                {

                                                    tmp_scene = (ValneFen.YBProgram.YBScene)this.g_YB_Program_TreeView.Nodes[p].Nodes[s].Nodes[d].Nodes[m].Nodes[c].Tag;
                                                    if (tmp_scene.csGuid == scene_csGuid)
                                                    {
                                                        // For example, with 3 scenes under the first main
                                                        // node, the second scene under the next main node
                                                        // returns 4.
                                                        return (tmpindex);
                                                    }
                                                    tmpindex++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (tmpindex);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="yb_scene"></param>
        private void YB_FmMain_Add_ScenePic(ValneFen.YBProgram.YBScene yb_scene)
        {
            try
            {

                ValneFen.Scene.YBScenePic ubScenePic;
                ubScenePic = new ValneFen.Scene.YBScenePic();
                // The order value is converted to an int, and a non-numeric order throws into the
                // catch.
                ubScenePic.Scene_Index = Convert.ToInt32(yb_scene.order);
                ubScenePic.Scene_CsGuid = yb_scene.csGuid;
                // The scene-picture XML is written from the current tree first. A black
                // placeholder picture is then saved for the scene and added to the viewer.
                YB_FmMain_Save_ScenePic_XML();
                string tmp_scene_pic_file_full_name = YB_FmMain_Get_Scene_Pic_File_FullName(yb_scene.csGuid);
                YB_FmMain_Snap_Screen(tmp_scene_pic_file_full_name, false);
                YB_FmMain_ImageViewer_AddImage(tmp_scene_pic_file_full_name);
            }
            catch (Exception ex)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Add_ScenePic", ex.Message);

            }
        }
        private void YB_FmMain_Save_ScenePic_XML()
        {
            // Copies the root nodes into an array for the XML writer; the writer is created on
            // first use.
            int nodes_count = this.g_YB_Program_TreeView.Nodes.Count;
            TreeNode[] Nodes = new TreeNode[nodes_count];
            for (int i = 0; i < nodes_count; i++)
            {
                Nodes[i] = this.g_YB_Program_TreeView.Nodes[i];
            }

            if (g_YB_Program_XmlTools == null)
            {
                g_YB_Program_XmlTools = new ValneFen.YBProgram.YBProgramXmlTools();
            }
            g_YB_Program_XmlTools.YB_Create_Soft_ScenePic_Info_Xml(g_yb_appsoft_project_scenepic_xml_file, Nodes);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="yb_program"></param>
        private void YB_FmMain_Add_ProgramPic(ValneFen.YBProgram.YBProgram yb_program)
        {
            try
            {

                ValneFen.Scene.YBScenePic ubScenePic;
                ubScenePic = new ValneFen.Scene.YBScenePic();
                // Same steps as for a scene, but the XML is written in the program-picture form.
                ubScenePic.Scene_Index = Convert.ToInt32(yb_program.order);
                ubScenePic.Scene_CsGuid = yb_program.csGuid;
                YB_FmMain_Save_ProgramPic_XML();
                string tmp_scene_pic_file_full_name = YB_FmMain_Get_Scene_Pic_File_FullName(yb_program.csGuid);
                YB_FmMain_Snap_Screen(tmp_scene_pic_file_full_name, false);
                YB_FmMain_ImageViewer_AddImage(tmp_scene_pic_file_full_name);
            }
            catch (Exception ex)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Add_ScenePic", ex.Message);

            }
        }
        private void YB_FmMain_Save_ProgramPic_XML()
        {
            // Writes the program-picture info from the root nodes to the same scene-picture XML
            // file that the scene method uses.
            int nodes_count = this.g_YB_Program_TreeView.Nodes.Count;
            TreeNode[] Nodes = new TreeNode[nodes_count];
            for (int i = 0; i < nodes_count; i++)
            {
                Nodes[i] = this.g_YB_Program_TreeView.Nodes[i];
            }

            if (g_YB_Program_XmlTools == null)
            {
                g_YB_Program_XmlTools = new ValneFen.YBProgram.YBProgramXmlTools();
            }
            g_YB_Program_XmlTools.YB_Create_Soft_ProgramPic_Info_Xml(g_yb_appsoft_project_scenepic_xml_file, Nodes);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="scene_csGuid"></param>
        private void YB_FmMain_Add_ScenePic_1(string scene_csGuid)
        {

            // The index is the scene's position among the fifth-level tree nodes.
            int index = YB_FmMain_Get_Scene_Index_By_CsGuid(scene_csGuid);
            ValneFen.Scene.YBScenePic ubScenePic;
            ubScenePic = new ValneFen.Scene.YBScenePic();
            ubScenePic.Scene_Index = index;
            ubScenePic.Scene_CsGuid = scene_csGuid;
            // When an entry already has this index, the update call inserts the new entry and
            // shifts the later ones up by one.
            bool scenepic_exist_tag = YB_FmMain_ScenePic_IsExists_SceneIndex(index);
            if (scenepic_exist_tag == true)
            {
                YB_FmMain_ScenePic_Update_SceneIndex_And_ArrayList_Add(index, ubScenePic);
            }
            string tmp_scene_pic_file_full_name = YB_FmMain_Get_Scene_Pic_File_FullName(scene_csGuid);
            // A black placeholder picture is saved and added to the viewer before the list is
            // appended.
            YB_FmMain_Snap_Screen(tmp_scene_pic_file_full_name, false);
            YB_FmMain_ImageViewer_AddImage(tmp_scene_pic_file_full_name);
            // Appended at the end when no entry had this index; when one did, the update above
            // has already put it in the list.
            if (scenepic_exist_tag == false)
            {
                g_YB_ScenePic_List.Add(ubScenePic);
            }
          
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="scene_index"></param>
        private bool YB_FmMain_ScenePic_IsExists_SceneIndex(int scene_index)
        {
            // Linear scan of a copy of the list for a matching Scene_Index; an empty list gives
            // false.
            bool result = false;
            if (g_YB_ScenePic_List.Count > 0)
            {
                ValneFen.Scene.YBScenePic[] tmp_ScenePics = g_YB_ScenePic_List.ToArray(typeof(ValneFen.Scene.YBScenePic)) as ValneFen.Scene.YBScenePic[];

                for (int i = 0; i < tmp_ScenePics.Length; i++)
                {

                    if (scene_index == tmp_ScenePics[i].Scene_Index)
                    {
                        result = true;
                        break;
                    }

                }
            }
            return (result);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="scene_index"></param>
        private void YB_FmMain_ScenePic_Update_SceneIndex_And_ArrayList_Add(int scene_index, ValneFen.Scene.YBScenePic tmp_scenepic)
        { 
            // Rebuilds the list, putting the new entry just before the one with an equal index and
            // adding 1 to every index at or above it. For example, [0,1,2] with a new entry at 1
            // becomes [0, new 1, 2, 3]. Without an equal index the new entry is not added.
            if (g_YB_ScenePic_List.Count > 0)
            {
               
                ValneFen.Scene.YBScenePic[] tmp_ScenePics = g_YB_ScenePic_List.ToArray(typeof(ValneFen.Scene.YBScenePic)) as ValneFen.Scene.YBScenePic[];
                g_YB_ScenePic_List.Clear();
                for (int i = 0; i < tmp_ScenePics.Length; i++)
                {

                    if (scene_index <= tmp_ScenePics[i].Scene_Index)
                    {


                        if (scene_index == tmp_ScenePics[i].Scene_Index)
                        {
                            g_YB_ScenePic_List.Add(tmp_scenepic);
                        }
                        tmp_ScenePics[i].Scene_Index = tmp_ScenePics[i].Scene_Index + 1;
                    }
                    g_YB_ScenePic_List.Add(tmp_ScenePics[i]);

                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="program_csGuid"></param>
        private void YB_FmMain_Delete_ScenePic(string program_csGuid)
        {
            try
            {
                // Deletes the picture file if it exists, removes the viewer entry and rewrites the
                // program-picture XML; an exception is only logged.
                string tmp_scene_pic_file_full_name = YB_FmMain_Get_Scene_Pic_File_FullName(program_csGuid);
                FileInfo fi = new FileInfo(tmp_scene_pic_file_full_name);
                if (fi.Exists)
                {
                    fi.Delete();
                }
                YB_FmMain_Delete_ImageViewer_By_CsGuid(program_csGuid);
                this.YB_FmMain_Save_ProgramPic_XML();
            }
            catch (Exception ex)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Delete_ScenePic", ex.Message);

            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="scene_csGuid"></param>
        private void YB_FmMain_Delete_ScenePic_1(string scene_csGuid)
        {
            try
            {
                // Same steps as YB_FmMain_Delete_ScenePic, keyed by the scene's csGuid.
                string tmp_scene_pic_file_full_name = YB_FmMain_Get_Scene_Pic_File_FullName(scene_csGuid);
                FileInfo fi = new FileInfo(tmp_scene_pic_file_full_name);
                if (fi.Exists)
                {
                    fi.Delete();
                }
                YB_FmMain_Delete_ImageViewer_By_CsGuid(scene_csGuid);
                this.YB_FmMain_Save_ProgramPic_XML();
            }
            catch (Exception ex)
            {

                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Delete_ScenePic", ex.Message);

            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="scene_csGuid"></param>
        private void YB_FmMain_ScenePic_Delete_ScenePic_1(string scene_csGuid)
        {

            // Updates the list and the viewer only; the picture file is not deleted.
            YB_FmMain_ScenePic_Update_SceneIndex_And_ArrayList_Delete(scene_csGuid);
            YB_FmMain_Delete_ImageViewer_By_CsGuid(scene_csGuid);
        }

    }
}
