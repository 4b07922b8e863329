/*
 * Menu, toolbar and keyboard handlers for the main designer form. Most menu items forward to the
 * matching toolbar handler with null sender and arguments, and the Open/Save toolbar buttons
 * forward to the menu handlers instead. The longer handlers find the screen node for the current
 * tree selection and hand a YBScreenSendInfo to the LED communication thread for USB export,
 * volume setting or bulletin playback. Group sending runs program packaging on a worker thread
 * that reports back through m_Get_ProgramPack_Flag, while the UI thread waits and then opens the
 * status dialog. The field g_yb_cur_screenSendInfo, the current wait form and the volume-form flag
 * are shared across these paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using YBLog;
using YBLedShowCommCSharp;
using System.IO;
using System.Threading;
using GNU.Gettext;
using XPTable.Models;
using YBUIDesignControl_v2;
using System.ComponentModel.Design;

namespace ValneFen
{
    public partial class FmMain_v2 : System.Windows.Forms.Form, IMessageFilter
    {
        // 时间 区域 隶属 于  Area区域 下面     全新的 area    timing区域 控制
        private void timeAreaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 增加 时间 区域 功能 在 ToolStripmenu 菜单 和 工具栏 上
            this.toolStripButton_Add_Time_Click(null, null);
        }

        // 增加 表盘 区域
        private void dialAreaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 增加 表盘 区域 功能 在 ToolStripmenu 菜单 和 工具栏 上
            this.toolStripButton_Add_Dial_Click(null, null);
        }

        /// <summary>
        /// Like the other forwarding handlers here, this passes null sender and event arguments, so
        /// the target handler must not read them.
        /// </summary>
        private void timerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 增加 计时 功能 在 ToolStripmenu 菜单 和 工具栏 上
            this.toolStripButton_Add_Timer_Click(null, null);
        }

        /// <summary>
        /// The four layer-order menu items reuse the toolbar sequence handlers, so z-order logic
        /// lives only in the toolStripBtn_Seq_* methods.
        /// </summary>
        private void bringToFrontToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.toolStripBtn_Seq_Top_Click(null, null);
        }

        private void sendToBackToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.toolStripBtn_Seq_Bottom_Click(null, null);
        }
        private void bringOneLayerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.toolStripBtn_Seq_Up_Click(null, null);
        }
        private void downOneLayerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.toolStripBtn_Seq_Down_Click(null, null);
        }

        private void alignTopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void alignMiddleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void alignBottomToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void alignLeftToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void alignCenterToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void alignRightToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The full-screen menu item runs the zoom-to-fit-window toolbar action.
        /// </summary>
        private void fullScreenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.toolStripButton_zoom_fix_window_Click(null, null);
        }


        /// <summary>
        /// File commands forward in the opposite direction: the menu handlers hold the real open
        /// and save logic and the toolbar buttons call them.
        /// </summary>
        private void toolStripButton_Open_Click(object sender, System.EventArgs e)
        {
            //File Open
            this.openToolStripMenuItem_Click(null, null);
        }

        private void toolStripButton_Save_Click(object sender, System.EventArgs e)
        {
            //File Save
            this.saveToolStripMenuItem_Click(null, null);
        }


        private void userManualToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The About box is modal and takes the main form's icon.
            ValneFen.Fm_AboutBox v_about_dlg = new ValneFen.Fm_AboutBox();
            v_about_dlg.Icon = this.Icon;
            v_about_dlg.ShowDialog();
        }


        private void updateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Exports the selected screen to a USB drive. If the dialog is cancelled, no state
        /// changes. If it is confirmed, the chosen path and play flag are stored, the send buttons
        /// are locked, the progress bar is shown and a SaveToUSB thread is started.
        /// </summary>
        private void toolStripButton_SendToUSB_Click(object sender, System.EventArgs e)
        {
            YB_FmMain_StatusBar_Clear();

            TreeNode selnode = g_YB_Program_TreeView.SelectedNode;
            // The selected node can be any node in the screen's subtree. GetScreenNode resolves it
            // to its screen, and a null result means nothing usable is selected.
            TreeNode cur_screen_node = ValneFen.GobalData.GetScreenNode(selnode);
            if (cur_screen_node == null)
            {
                System.Windows.Forms.MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return;
            }

            // The cast assumes the screen node's Tag holds a YBScreen; any other Tag type throws
            // InvalidCastException here.
            ValneFen.YBProgram.YBScreen cur_screen_tag = ((ValneFen.YBProgram.YBScreen)cur_screen_node.Tag);    

            
            ValneFen.Fm_USB fm_usb = new ValneFen.Fm_USB();
            fm_usb.Icon = this.Icon;
            if (fm_usb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.g_yb_usb_path = fm_usb.USBPath;
                this.g_yb_usb_play = fm_usb.USBPlay;

                // The play checkbox maps to UDisk_Mode: 1 when the drive should play directly, 2
                // otherwise. For example, USBPlay false stores 2 in the application settings.
                if (this.g_yb_usb_play)
                {
                    this.g_YB_AppSoft_Config_Settings.UDisk_Mode = 1;                
                }
                else
                {
                    this.g_YB_AppSoft_Config_Settings.UDisk_Mode = 2;                
                }


                // Both send buttons are disabled before the thread starts so a second send cannot
                // begin meanwhile; this method never re-enables them.
                this.toolStripButton_SendToUSB.Enabled = false;
                this.toolStrip_Btn_Send_Test.Enabled = false;

                this.StatusLabel_StatusInfo.Text = "";
                this.StatusProgress_Total.Value = 0;
                this.StatusProgress_Total.Visible = true;
                // The progress bar is reset to 0 and widened to 350 pixels before the status bar
                // layout is refreshed.
                this.StatusProgress_Total.Width = 350;

                YB_FmMain_Set_StatusBar();

                this.toolStripBtn_Stop.Enabled = true;

                YB_FmMain_Comm_Func_Button_Enable(false);


                ValneFen.YBProgram.YBScreenSendInfo v_screen_sendinfo = new ValneFen.YBProgram.YBScreenSendInfo();                
                v_screen_sendinfo.yb_screen = cur_screen_tag;
                v_screen_sendinfo.ledcomm_threadtype = LedCommThreadType.SaveToUSB;
                // Stop closes the connection with this screen's info before it aborts the thread.
                g_yb_cur_screenSendInfo = v_screen_sendinfo;
                // The thread is created last, after the UI is locked and the current send info is
                // set, so Stop can act on this screen as soon as the thread runs.
                YB_FmMain_Create_LedComm_Thread(v_screen_sendinfo);
            }            
        }

        /// <summary>
        /// Works as a toggle: a second click closes the open volume form instead of opening
        /// another.
        /// </summary>
        private void toolStripButton_Volume_Click(object sender, System.EventArgs e)
        {
            if (this.g_yb_cur_volume_form_show)
            {
                this.YB_FmMain_Close_SetVolume_Form();
                return;
            }

            TreeNode selnode = g_YB_Program_TreeView.SelectedNode;
            TreeNode cur_screen_node = ValneFen.GobalData.GetScreenNode(selnode);
            if (cur_screen_node == null)
            {
                System.Windows.Forms.MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return;
            }

            ValneFen.YBProgram.YBScreen cur_screen_tag = ((ValneFen.YBProgram.YBScreen)cur_screen_node.Tag);

            // Places the modeless form at a fixed offset below the toolbar. For example, with the
            // form at (100, 50), toolStrip1 at Y 24 and height 25, the point is (530, 124).
            int x = 430 + this.Location.X;
            int y = this.Location.Y + this.toolStrip1.Location.Y + this.toolStrip1.Height + 25;

            // Each open creates a new form and replaces the stored reference. Owner keeps it above
            // the main form, and Show leaves the main form usable.
            this.g_cur_fm_SetVolume = new ValneFen.Fm_SetVolume(cur_screen_tag);
            this.g_cur_fm_SetVolume.Icon = this.Icon;
            this.g_cur_fm_SetVolume.Location = new Point(x, y);
            this.g_cur_fm_SetVolume.LedCardSetVolumeChanged += new ValneFen.Fm_SetVolume.LedCardSetVolumeChgangedHandler(fm_SetVolume_LedCardSetVolumeChanged);
            this.g_cur_fm_SetVolume.Owner = this;
            this.g_cur_fm_SetVolume.Show();

            this.g_yb_cur_volume_form_show = true;
        }

        /// <summary>
        /// Closes the volume form and detaches the volume handler. The flag is cleared even when no
        /// form exists, so the next toolbar click opens a fresh form.
        /// </summary>
        private void YB_FmMain_Close_SetVolume_Form()
        {
            if (this.g_cur_fm_SetVolume != null)
            {
                this.g_cur_fm_SetVolume.Close();
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                this.g_cur_fm_SetVolume.LedCardSetVolumeChanged -= new ValneFen.Fm_SetVolume.LedCardSetVolumeChgangedHandler(fm_SetVolume_LedCardSetVolumeChanged);
            }

            this.g_yb_cur_volume_form_show = false;
        }

        // 发送节目  是否决定调节屏的 音量
        private void fm_SetVolume_LedCardSetVolumeChanged(ValneFen.YBProgram.YBScreen screen, int volume)
        {
            // The volume is stored both as the last-used value and on the screen object, so it is
            // saved with the program; the program is therefore marked unsaved.
            this.g_yb_cur_volume = volume;
            screen.volume = volume;

            this.g_yb_program_saved = false;

            ValneFen.YBProgram.YBScreenSendInfo yb_screen_sendinfo = new ValneFen.YBProgram.YBScreenSendInfo();
            yb_screen_sendinfo.yb_screen = screen;
            yb_screen_sendinfo.ledcomm_threadtype = LedCommThreadType.SetVolume;
            // Unlike the USB path, this starts a SetVolume thread without touching the toolbar
            // buttons or g_yb_cur_screenSendInfo.
            YB_FmMain_Create_LedComm_Thread(yb_screen_sendinfo);

        }

        private void bulletinManageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The bulletin manager is modal and works on the project program XML file.
            ValneFen.Fm_Bulletins v_fm_bulletins = new ValneFen.Fm_Bulletins(this.g_yb_appsoft_project_program_soft_xml_file);
            v_fm_bulletins.Icon = this.Icon;
            v_fm_bulletins.ShowDialog();
        }

        private void toolStripButton_Bulletin_Click(object sender, System.EventArgs e)
        {

            TreeNode selnode = g_YB_Program_TreeView.SelectedNode;
            TreeNode cur_screen_node = GobalData.GetScreenNode(selnode);
            // With no screen selected this returns silently, with no message box.
            if (cur_screen_node == null) return;

            ValneFen.YBProgram.YBScreen cur_screen_tag =
                ((ValneFen.YBProgram.YBScreen)cur_screen_node.Tag);


            ValneFen.YBProgram.YBScreenSendInfo yb_screen_sendinfo =
                new ValneFen.YBProgram.YBScreenSendInfo();
            yb_screen_sendinfo.yb_screen = cur_screen_tag;
            yb_screen_sendinfo.ledcomm_threadtype = LedCommThreadType.PlayBulletin;
            // The wait form's stop and close paths log out with this screen's info.
            g_yb_cur_screenSendInfo = yb_screen_sendinfo;



            // ftp 上传的参数 YB_FTP_Default_Val_Settings
            string v_ftp_svrip = this.g_YB_FTP_Default_Val_Settings.FTP_svrIp;

            int v_ftp_tcp_port = this.g_YB_FTP_Default_Val_Settings.TCP_port;
            int v_ftp_port = this.g_YB_FTP_Default_Val_Settings.FTP_port;
            string v_ftp_user = this.g_YB_FTP_Default_Val_Settings.FTP_user;
            string v_ftp_pwd = this.g_YB_FTP_Default_Val_Settings.FTP_pwd;





            // Makes sure the shared temp root exists and refreshes
            // g_yb_appsoft_single_bulletin_path before the per-screen path is built from it.
            YB_Create_Bulletins_Path();


            // For a screen whose csGuid is G, this gives
            // <startup>\temp\sdproject\G\onbonbx\bulletin\, with a trailing backslash.
            string v_screen_bulletin_path =
                this.g_yb_appsoft_single_bulletin_path + "\\" + cur_screen_tag.csGuid +
                "\\onbonbx\\bulletin\\";


            if (System.IO.Directory.Exists(v_screen_bulletin_path))
            {
                // The recursive delete removes earlier bulletin files for this screen, so after
                // the recreate below the folder holds only what this run writes.
                System.IO.Directory.Delete(v_screen_bulletin_path, true);
            }

            System.IO.Directory.CreateDirectory(v_screen_bulletin_path);

            ValneFen.Fm_AddBulletin fm_add_bulletin =
                new ValneFen.Fm_AddBulletin(1);
            fm_add_bulletin.Icon = this.Icon;
            fm_add_bulletin.YB_Bull_Path = v_screen_bulletin_path;

            if (fm_add_bulletin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                YBLedShowCommCSharp.YB_Bulletin_Info yb_bulletin_info = fm_add_bulletin.YB_Bull_Info;

                // No separator is added because the folder path already ends with a backslash. A
                // bulletin named N becomes ...\bulletin\N.bull.
                string v_bulletin_file = v_screen_bulletin_path + yb_bulletin_info.bulletinname + ".bull";

                YBLedFormPubMethod.YB_Writer_Bulletin(v_bulletin_file, yb_bulletin_info);


                // Records the operation type for the wait form's event handlers to use.
                m_LedCommThreadType = LedCommThreadType.PlayBulletin;

                if (this.m_WaitForm != null)
                {
                    // The old wait form's handlers are detached before it is disposed, so it
                    // cannot raise stop, close or upload events into this form after being
                    // replaced.
                    this.m_WaitForm.YBWaitStoped -= new FmWaitForm.YBWaitStopedHandler(m_WaitForm_YBWaitStoped);
                    this.m_WaitForm.YBWaitClosed -= new FmWaitForm.YBWaitClosedHandler(m_WaitForm_YBWaitClosed);
                    this.m_WaitForm.YBStartUpload -= new FmWaitForm.YBStartUploadHandler(m_WaitForm_YBStartUpload);
                    this.m_WaitForm.Dispose();
                }
                this.m_WaitForm = new FmWaitForm(yb_screen_sendinfo);
                this.m_WaitForm.Icon = this.Icon;
                this.m_WaitForm.Owner = this;
                this.m_WaitForm.YBWaitStoped += new FmWaitForm.YBWaitStopedHandler(m_WaitForm_YBWaitStoped);
                this.m_WaitForm.YBWaitClosed += new FmWaitForm.YBWaitClosedHandler(m_WaitForm_YBWaitClosed);
                this.m_WaitForm.YBStartUpload += new FmWaitForm.YBStartUploadHandler(m_WaitForm_YBStartUpload);
                // The wait form is modeless and owned by this form; the main form is disabled next
                // so it cannot be used until the wait form's events re-enable it.
                this.m_WaitForm.Show(this);

                // 让 FmMain 窗口 不能 操作
                this.Enabled = false;


            }




        }









        // 获取 节目 共享 文件 路径
        private void YB_Create_Bulletins_Path()
        {
            // The path is reset to <startup>\temp\sdproject on every call; CreateDirectory also
            // creates any missing parent folders.
            g_yb_appsoft_single_bulletin_path = System.Windows.Forms.Application.StartupPath + "\\temp\\sdproject";

            if (!System.IO.Directory.Exists(g_yb_appsoft_single_bulletin_path))
            {
                System.IO.Directory.CreateDirectory(g_yb_appsoft_single_bulletin_path);
            }

        }

        private void userManageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // User management gets the live settings object plus the settings and user-info file
            // paths, and runs modally.
            ValneFen.Fm_SuperUser v_fm_superuser =
                new ValneFen.Fm_SuperUser(this.g_YB_AppSoft_Config_Settings,
                    g_yb_appsoft_config_setting_xml_path, GobalData.gdata_yb_appsoft_userinfo_file_path);
            v_fm_superuser.Icon = this.Icon;
            v_fm_superuser.ShowDialog();
        }

        /// <summary>
        /// Handles Ctrl+C, Ctrl+V and Delete. Each key acts when the program tree has focus or the
        /// event came from a design control; Delete also covers the picture and video file lists.
        /// </summary>
        private void FmMain_v2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C)
                {
                    if (this.g_YB_Program_TreeView.Focused)
                    {
                        this.copyToolStripMenuItem_Click(null, null);
                        return;
                    }

                    // The sender test lets the shortcut work when the key event comes from one of
                    // these five design control types rather than the form itself.
                    if (sender is YBUIDesignControl_v2.YBDesignCtrlPicture ||
                        (sender is YBUIDesignControl_v2.YBDesignCtrlVideo) || (sender is YBUIDesignControl_v2.YBDesignCtrlClockPanel)
                        || (sender is YBUIDesignControl_v2.YBDesignCtrlTimePanel) ||
                        (sender is YBUIDesignControl_v2.YBDesignCountDownPanel))
                    {
                        this.copyToolStripMenuItem_Click(null, null);
                        return;
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V)
                {
                    if (this.g_YB_Program_TreeView.Focused)
                    {
                        this.pasteToolStripMenuItem_Click(null, null);
                        return;
                    }

                    if (sender is YBUIDesignControl_v2.YBDesignCtrlPicture ||
                        (sender is YBUIDesignControl_v2.YBDesignCtrlVideo) || (sender is YBUIDesignControl_v2.YBDesignCtrlClockPanel)
                        || (sender is YBUIDesignControl_v2.YBDesignCtrlTimePanel) ||
                        (sender is YBUIDesignControl_v2.YBDesignCountDownPanel))
                    {
                        this.pasteToolStripMenuItem_Click(null, null);
                        return;
                    }
                }

                // Any other Ctrl combination ends here, so Ctrl+Delete does not reach the Delete
                // branch. For example, Ctrl+Delete has e.Control true and is neither C nor V, so
                // it returns.
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (this.g_YB_Program_TreeView.Focused)
                {
                    this.deleteToolStripMenuItem_Click(null, null);
                    return;
                }

                if (sender is YBUIDesignControl_v2.YBDesignCtrlPicture ||
                    (sender is YBUIDesignControl_v2.YBDesignCtrlVideo) || (sender is YBUIDesignControl_v2.YBDesignCtrlClockPanel)
                    || (sender is YBUIDesignControl_v2.YBDesignCtrlTimePanel) ||
                    (sender is YBUIDesignControl_v2.YBDesignCountDownPanel))
                {
                    this.deleteToolStripMenuItem_Click(null, null);
                    return;
                }

                // With a file list focused, Delete removes the selected attribute file rather than
                // a design element.
                if (this.g_YB_FileList_ListBox_Picture.Focused || g_YB_FileList_ListBox_Video.Focused)
                {
                    //删除 选中的 属性文件
                    this.toolStripBtn_attri_delete_Click(null, null);
                    return;
                }
            }
        }

        private void groupManageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The flag is cleared before the dialog so the wait loop below blocks until the new
            // worker finishes.
            m_Get_ProgramPack_Flag = false;

            string v_groupsend_str = GobalData.allcatalog.GetString("Group send program");
            string v_selectscreen_str = GobalData.allcatalog.GetString("Select Screen");
            // The title joins the two translated strings with a hyphen, giving, untranslated,
            // "Group send program-Select Screen".
            string v_fmtitle = v_groupsend_str + "-" + v_selectscreen_str;

            ValneFen.Fm_Screen fm_screen = new ValneFen.Fm_Screen(this.g_yb_appsoft_project_program_soft_xml_file, false);


            fm_screen.Text = v_fmtitle;
            fm_screen.Icon = this.Icon;
            if (fm_screen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // The thread is a foreground thread by default, so it keeps the process alive
                // until packaging ends.
                Thread thread_get_group_pack = new Thread(new ThreadStart(YB_Thread_Get_Program_Pack_Proc));
                thread_get_group_pack.Priority = System.Threading.ThreadPriority.Normal;
                thread_get_group_pack.Start();

                // Spins the UI thread, pumping messages with DoEvents, until the worker sets
                // m_Get_ProgramPack_Flag. The flag is cleared at the top of this method so a
                // previous run cannot end the wait early. The worker sets the flag even when
                // packaging throws.
                while (!m_Get_ProgramPack_Flag)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // The status dialog sends PlayProgram to the screens chosen in the dialog, while
                // the package built above covers every screen in the tree.
                ValneFen.Fm_GroupStatus fm_groupstatus = new ValneFen.Fm_GroupStatus(fm_screen.YBScreens, LedCommThreadType.PlayProgram);
                fm_groupstatus.Icon = this.Icon;
                fm_groupstatus.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on the worker thread. The loop body sets the flag on both success and failure, so
        /// it runs exactly once per call. On an exception, the message is logged and the success
        /// status is skipped.
        /// </summary>
        private void YB_Thread_Get_Program_Pack_Proc()
        {
            while (!m_Get_ProgramPack_Flag)
            {
                try
                {
                    this.YB_Get_Screen_Group_Pack();
                }
                catch (Exception ee)
                {
                    this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_Thread_Get_Program_Pack_Proc", ee.Message);
                    m_Get_ProgramPack_Flag = true;
                    return;
                }

                m_Get_ProgramPack_Flag = true;

                this.YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Creating program package success!"));
            }
        }

        /// <summary>
        /// 获取 屏幕 的  打包 路径
        /// </summary>
        /// <param name="foldername">屏 guid</param>
        /// <param name="yb_screen_node"> 屏 节点</param>
        private bool YB_Get_Screen_Pack_Path(string foldername, TreeNode yb_screen_node)
        {
            // The screen's folder is created under the SD-card export root. For foldername G, it
            // is <export root>\G.
            string v_screen_sdcard_path = g_yb_appsoft_export_sdcard_filepath + "\\" + foldername;

            try
            {
                if (!Directory.Exists(v_screen_sdcard_path))
                {
                    Directory.CreateDirectory(v_screen_sdcard_path);
                }
            }
            catch (Exception ee)
            {
                // A folder that cannot be created is logged and reported as false, and the export
                // is not attempted.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_Get_Screen_Pack_Path", ee.Message);
                return false;
            }

            // The result comes from exporting the given node into that folder.
            return this.FmMain_Export_Group_Onbonbx_Package(v_screen_sdcard_path, yb_screen_node);
        }

        /// <summary>
        /// Walks every top-level tree node and each of its direct children. Each child's Tag is
        /// cast to YBScreen and packaged under that object's csGuid.
        /// </summary>
        private void YB_Get_Screen_Group_Pack()
        {

            int i, j;
            int screen_cnt = this.g_YB_Program_TreeView.Nodes.Count;
            int area_cnt = 0;
            // The arrays only record nodes as they are visited. With zero top-level nodes nothing
            // is packaged, yet the worker still reports success.
            TreeNode[] array_screen_node_list = new TreeNode[screen_cnt];
            TreeNode[] array_area_node_list = new TreeNode[0];

            ValneFen.YBProgram.YBScreen m_yb_screen_info = null;

            for (i = 0; i < screen_cnt; ++i)
            {
                array_screen_node_list[i] = g_YB_Program_TreeView.Nodes[i];
                area_cnt = array_screen_node_list[i].Nodes.Count;
                array_area_node_list = new TreeNode[area_cnt];

                for (j = 0; j < area_cnt; ++j)
                {
                    array_area_node_list[j] = array_screen_node_list[i].Nodes[j];
                    m_yb_screen_info = ((ValneFen.YBProgram.YBScreen)array_area_node_list[j].Tag);
                    // The bool result is not checked, so a failed node is only logged and the loop
                    // moves on. For example, two top-level nodes with 3 and 1 children give 4
                    // calls.
                    YB_Get_Screen_Pack_Path(m_yb_screen_info.csGuid, array_area_node_list[j]);
                }
            }
        }

    }
}
