/*
 * Drives the main form's "send program" actions, which push a program to the LED screen chosen in
 * the program tree. A send click first resolves the selected tree node to its screen and checks
 * that a program there is checked and has panel data. The main handler then asks the card for its
 * storage through m_Led_Comm and lets the user pick a disk. It then switches the toolbar into a
 * sending state and calls m_WaitForm_YBStartUpload. That method dispatches on the send info's
 * thread type, and each branch starts a new m_LedComm_Thread running YB_LedComm_Thread_Proc.
 * m_WaitForm_YBWaitStoped tears that thread down, and FmMain_Set_Button_Send_Test_Enable restores
 * the controls from any thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using ValneFen.YBProgram;
using ValneFen.Settings;
using YQLedNetServerLib;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {

        #region 界面事件

        #region 发送节目
        // 发送节目
        private void toolStrip_Btn_Send_Test_Click(object sender, EventArgs e)
        {
            // Clear the status bar first so a message left by an earlier send is not mistaken for
            // the result of this one.
            YB_FmMain_StatusBar_Clear();

            TreeNode node = g_YB_Program_TreeView.SelectedNode;
            TreeNode screen_treenode = GobalData.GetScreenNode(node);
            // A null screen node means the selection could not be resolved to a screen, so nothing
            // below can run.
            if (screen_treenode == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return;
            }

            // The screen node's Tag holds its YBScreen; marking the send info as PlayProgram makes
            // m_WaitForm_YBStartUpload take the send-package branch later.
            YBScreen yb_screen = (YBScreen)screen_treenode.Tag;
            YBScreenSendInfo screensendinfo = new YBScreenSendInfo();
            screensendinfo.yb_screen = yb_screen;
            screensendinfo.ledcomm_threadtype = LedCommThreadType.PlayProgram;

            int iStatus = YB_FmMain_Check_Program_IsExist_Panel();
            // Only status 1 (no selected program) and status 3 (no area or no files) stop this
            // handler; any other value continues.
            if (iStatus == 1)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("There is no selected program under this screen, please send again after selected program!"));
                return;
            }
            else if (iStatus == 3)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("No area or there's no playing files in the area!"));
                return;
            }

            bool selected = false;
            YBScreen selected_screen = null;
            TreeNode selectednode = g_YB_Program_TreeView.SelectedNode;

            // Tree levels count down from the root: 1 is a screen, 2 a program, 3 a node under a
            // program, so the screen is reached by climbing Parent. Level 0 shows a message
            // without returning, but selected stays false, so the check below still returns.
            if (selectednode.Level == 0)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
            }
            else if (selectednode.Level == 1)
            {
                selected_screen = (YBScreen)selectednode.Tag;
                // The chosen screen's address and TCP port are written into the shared FTP
                // settings object, so code that reads those settings targets this screen.
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                // Only the check made on the screen node itself decides whether the send goes on.
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode);
            }
            else if (selectednode.Level == 2)
            {
                selected_screen = (YBScreen)selectednode.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent);
            }
            else if (selectednode.Level == 3)
            {
                selected_screen = (YBScreen)selectednode.Parent.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent.Parent);
            }

            if (!selected)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select the sending Program!"));
                return;
            }

            YQ_LedNet_Property_Info param;
            param = new YQ_LedNet_Property_Info();
            // The card is asked for its "work_path_at" storage; on success aRes feeds the disk
            // dialog and param may carry the disk currently in use.
            string strType = "work_path_at";
            string[] aRes = new string[] { };
            string strError = "";
            bool bSuccess = m_Led_Comm.YB_Comm_Get_LedCard_Storage(screensendinfo, screensendinfo.yb_screen.ip,
                                                                    screensendinfo.yb_screen.tcp_port,
                                                                    screensendinfo.yb_screen.user,
                                                                    screensendinfo.yb_screen.pwd,
                                                                    strType,
                                                                    out param, out aRes, out strError);

            if (!bSuccess)
            {
                // A failed query returns before any control changes; the error text reaches the
                // status bar only when it is not empty.
                if (strError != "")
                {
                    YB_FmMain_StatusBar_ShowMessage(strError);
                }
                return;
            }

            Fm_PlayDisk frm = new Fm_PlayDisk(aRes);
            frm.Icon = this.Icon;

            // DiskName is preset only when a value came back and its type is Disk. With a value of
            // another type, the dialog keeps its own default; with no value, the name is cleared.
            if (param.propertyVal != null)
            {
                if (param.propertyType == YQ_LedNet_PropertyType.YQ_LED_Property_Disk)
                {
                    frm.DiskName = param.propertyVal;
                }
            }
            else
                frm.DiskName = "";

            // OK stores the chosen disk as g_yb_sdcard_root_path; cancelling clears the status bar
            // and ends the send before any button changes.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                g_yb_sdcard_root_path = frm.DiskName;
            }
            else
            {
                YB_FmMain_StatusBar_Clear();
                return;
            }

            // From here the form is in its sending state: Send disabled, Stop enabled, a progress
            // bar reset to 0 and shown 350 pixels wide, and the other command buttons locked.
            // FmMain_Set_Button_Send_Test_Enable undoes this.
            toolStrip_Btn_Send_Test.Enabled = false;
            StatusLabel_StatusInfo.Text = "";
            StatusProgress_Total.Value = 0;
            StatusProgress_Total.Visible = true;
            StatusProgress_Total.Width = 350;
            YB_FmMain_Set_StatusBar();

            toolStripBtn_Stop.Enabled = true;

            YB_FmMain_Comm_Func_Button_Enable(false);
            GobalData.g_bSendTag = true;
            // g_yb_cur_screenSendInfo is the send info that m_WaitForm_YBWaitStoped later uses to
            // close the card connection.
            g_yb_cur_screenSendInfo = screensendinfo;
            // The upload is started directly here, without a wait form.
            m_WaitForm_YBStartUpload(screensendinfo);
        }

        /// <summary>
        /// A variant of the send handler. It rejects any non-zero panel status, accepts selections
        /// down to level 4, and skips the storage query and disk dialog. It sets neither g_bSendTag
        /// nor g_yb_cur_screenSendInfo.
        /// </summary>
        private void toolStrip_Btn_Send_Test_Click_1(object sender, EventArgs e)
        {
            TreeNode node = g_YB_Program_TreeView.SelectedNode;
            TreeNode screen_treenode = GobalData.GetScreenNode(node);
            if (screen_treenode == null)
            {
                // Unlike the main handler, an unresolved screen returns here with no message.
                return;
            }

            YBScreen yb_screen = (YBScreen)screen_treenode.Tag;
            YBScreenSendInfo screensendinfo = new YBScreenSendInfo();
            screensendinfo.yb_screen = yb_screen;
            screensendinfo.ledcomm_threadtype = LedCommThreadType.PlayProgram;

            int iStatus = YB_FmMain_Check_Program_IsExist_Panel();
            if (iStatus != 0)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Program No Panel Data!"));
                return;
            }


            bool selected = false;
            YBScreen selected_screen = null;
            TreeNode selectednode = g_YB_Program_TreeView.SelectedNode;

            if (selectednode.Level == 0)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
            }
            else if (selectednode.Level == 1)
            {
                selected_screen = (YBScreen)selectednode.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode);
            }
            else if (selectednode.Level == 2)
            {
                selected_screen = (YBScreen)selectednode.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent);
            }
            else if (selectednode.Level == 3)
            {
                selected_screen = (YBScreen)selectednode.Parent.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent.Parent);
            }
            else if (selectednode.Level == 4)
            {
                // A level-4 node needs three Parent steps to reach its screen node.
                selected_screen = (YBScreen)selectednode.Parent.Parent.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent.Parent.Parent);
            }

            if (!selected)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select the sending Program!"));
                return;
            }

            toolStrip_Btn_Send_Test.Enabled = false;
            StatusLabel_StatusInfo.Text = "";
            StatusProgress_Total.Value = 0;
            StatusProgress_Total.Visible = true;
            StatusProgress_Total.Width = 350;
            YB_FmMain_Set_StatusBar();

            toolStripBtn_Stop.Enabled = true;

            YB_FmMain_Comm_Func_Button_Enable(false);
            m_WaitForm_YBStartUpload(screensendinfo);
        }

        /// <summary>
        /// Volume, brightness, time correction, bulletin and the common-command menu are switched
        /// together, so none can be used while a send runs.
        /// </summary>
        private void YB_FmMain_Comm_Func_Button_Enable(bool b)
        {
            toolStripButton_Volume.Enabled = b;
            toolStripButton_Adjust_Brightness.Enabled = b;
            toolStripButton_SysTime_Correct.Enabled = b;
            toolStripButton_Bulletin.Enabled = b;

            commonCommandToolStripMenuItem.Enabled = b;
        }

        /// <summary>
        /// Safe to call from the communication thread: BeginInvoke queues the control changes onto
        /// the form's UI thread and returns without waiting. It also re-enables the USB send
        /// button.
        /// </summary>
        private void FmMain_Set_Button_Send_Test_Enable()
        {
            MethodInvoker Delegate_Set_BtnEnable = delegate
            {
                toolStrip_Btn_Send_Test.Enabled = true;
                toolStripButton_SendToUSB.Enabled = true;
                toolStripBtn_Stop.Enabled = false;
                // Hiding the progress bar before YB_FmMain_Set_StatusBar lets the status bar lay
                // itself out without it.
                StatusProgress_Total.Visible = false;
                YB_FmMain_Set_StatusBar();
                YB_FmMain_Comm_Func_Button_Enable(true);
                return;

            };
            this.BeginInvoke(Delegate_Set_BtnEnable);
        }
        #endregion

        /// <summary>
        /// A variant that hands the start to a wait form. It builds an FmWaitForm, disables the
        /// main form, and the upload starts only when the wait form raises YBStartUpload.
        /// </summary>
        private void toolStrip_Btn_Send_Test_Click_0(object sender, EventArgs e)
        {
            TreeNode node = g_YB_Program_TreeView.SelectedNode;
            TreeNode screen_treenode = GobalData.GetScreenNode(node);
            if (screen_treenode == null)
            {
                return;
            }

            YBScreen yb_screen = (YBScreen)screen_treenode.Tag;
            YBScreenSendInfo screensendinfo = new YBScreenSendInfo();
            screensendinfo.yb_screen = yb_screen;
            screensendinfo.ledcomm_threadtype = LedCommThreadType.PlayProgram;

            int iStatus = YB_FmMain_Check_Program_IsExist_Panel();
            if (iStatus != 0)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Program No Panel Data!"));
                return;
            }


            bool selected = false;
            YBScreen selected_screen = null;
            TreeNode selectednode = g_YB_Program_TreeView.SelectedNode;

            if (selectednode.Level == 0)
            {
                MessageBox.Show("Please select a screen node!");
            }
            else if (selectednode.Level == 1)
            {
                selected_screen = (YBScreen)selectednode.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode);
            }
            else if (selectednode.Level == 2)
            {
                selected_screen = (YBScreen)selectednode.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent);
            }
            else if (selectednode.Level == 3)
            {
                selected_screen = (YBScreen)selectednode.Parent.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent.Parent);
            }
            else if (selectednode.Level == 4)
            {
                selected_screen = (YBScreen)selectednode.Parent.Parent.Parent.Tag;
                g_YB_FTP_Default_Val_Settings.FTP_svrIp = selected_screen.ip;
                g_YB_FTP_Default_Val_Settings.TCP_port = selected_screen.tcp_port;
                selected = YB_FmMain_Check_Screen_Program_IsChecked(selectednode.Parent.Parent.Parent);
            }

            if (!selected)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select the sending Program!"));
                return;
            }


            if (m_WaitForm != null)
            {
                // The old wait form's handlers are detached before it is disposed, so a leftover
                // form cannot call back into this one and handlers never pile up on a form.
                m_WaitForm.YBWaitStoped -= new FmWaitForm.YBWaitStopedHandler(m_WaitForm_YBWaitStoped);
                m_WaitForm.YBWaitClosed -= new FmWaitForm.YBWaitClosedHandler(m_WaitForm_YBWaitClosed);
                m_WaitForm.YBStartUpload -= new FmWaitForm.YBStartUploadHandler(m_WaitForm_YBStartUpload);
                m_WaitForm.Dispose();

            }

            m_WaitForm = new FmWaitForm(screensendinfo);
            m_WaitForm.Icon = this.Icon;

            m_WaitForm.Owner = this;
            m_WaitForm.YBWaitStoped += new FmWaitForm.YBWaitStopedHandler(m_WaitForm_YBWaitStoped);
            m_WaitForm.YBWaitClosed += new FmWaitForm.YBWaitClosedHandler(m_WaitForm_YBWaitClosed);
            m_WaitForm.YBStartUpload += new FmWaitForm.YBStartUploadHandler(m_WaitForm_YBStartUpload);

            // The wait form is shown modeless with this form as owner. Disabling the main form
            // blocks input until m_WaitForm_YBWaitClosed enables it again.
            m_WaitForm.Show(this);
            this.Enabled = false;
        }

        private void m_WaitForm_YBWaitClosed()
        {
            // Closing stops any running communication thread first. It then re-enables the form,
            // disposes the wait form and nulls the field, so the next send creates a fresh one.
            m_WaitForm_YBWaitStoped();
            this.Enabled = true;

            m_WaitForm.Dispose();
            m_WaitForm = null;
        }

        /// <summary>
        /// The send-package path here only starts the communication thread, with no package built
        /// beforehand.
        /// </summary>
        private void YB_FmMain_Start_SendPackage(YBScreenSendInfo screensendinfo)
        {
            YB_FmMain_Create_LedComm_Thread(screensendinfo);
        }
        private void YB_FmMain_Start_SendPackage_1(YBScreenSendInfo screensendinfo)
        {
            // Progress lines are written to the wait form's log only when one exists, so this also
            // runs without a wait form.
            if (m_WaitForm != null)
            {
                m_WaitForm.YB_LogInfo = GobalData.allcatalog.GetString("Creating program package......") + "\r\n";
            }

            // The thread starts only when the SD card package export returns true. On false, the
            // failure is logged and no thread starts, and the controls are not restored here.
            bool b = YB_FmMain_Export_SDCard_Pack(screensendinfo.yb_screen);
            if (b)
            {
                if (m_WaitForm != null)
                {
                    m_WaitForm.YB_LogInfo = GobalData.allcatalog.GetString("Creating program package success!") + "\r\n";
                }

                YB_FmMain_Create_LedComm_Thread(screensendinfo);
                return;
            }
            else
            {
                if (m_WaitForm != null)
                {
                    m_WaitForm.YB_LogInfo = GobalData.allcatalog.GetString("Creating program package faild!") + "\r\n";
                }
            }
        }
        /// <summary>
        /// Update and bulletin also just start the thread; the send info passed along carries the
        /// thread type that was chosen.
        /// </summary>
        private void YB_FmMain_Update_App(YBScreenSendInfo screensendinfo)
        {
            YB_FmMain_Create_LedComm_Thread(screensendinfo);
        }
        private void YB_FmMain_Play_Bulletin(YBScreenSendInfo screensendinfo)
        {
            YB_FmMain_Create_LedComm_Thread(screensendinfo);
        }
        private void m_WaitForm_YBStartUpload(YBScreenSendInfo screensendinfo)
        {
            // Dispatch on the send info's thread type; a type other than the three listed does
            // nothing.
            try
            {
                if (screensendinfo.ledcomm_threadtype == LedCommThreadType.PlayProgram)
                {
                    YB_FmMain_Start_SendPackage(screensendinfo);
                }
                else if (screensendinfo.ledcomm_threadtype == LedCommThreadType.UpdateApp)
                {
                    YB_FmMain_Update_App(screensendinfo);
                }
                else if (screensendinfo.ledcomm_threadtype == LedCommThreadType.PlayBulletin)
                {
                    YB_FmMain_Play_Bulletin(screensendinfo);
                }
            }
            catch (Exception ee)
            {
                // An exception thrown while starting is turned into a notice through the message
                // handler instead of escaping the event.
                m_Led_Comm_YBLedCommShowNoticeMessage("", ee.Message);
            }
        }

        private void m_WaitForm_YBWaitStoped()
        {
            // Does nothing unless a communication thread exists. File read/write state is released
            // and the card connection closed, using the stored send info and handle, before the
            // thread is aborted and the field cleared.
            if (m_LedComm_Thread != null)
            {
                FmMain_File_Read_Write_Dispose();
                m_Led_Comm.YB_Comm_CloseConn(g_yb_cur_screenSendInfo, g_yb_cur_dwhand);
                m_LedComm_Thread.Abort();
                m_LedComm_Thread = null;
            }
        }

        private void YB_FmMain_Create_LedComm_Thread(YBScreenSendInfo screensendinfo)
        {
            // Each call replaces m_LedComm_Thread with a new thread and passes the send info as
            // the start argument of YB_LedComm_Thread_Proc. IsBackground is left at its default,
            // so this is a foreground thread.
            m_LedComm_Thread = new Thread(new ParameterizedThreadStart(YB_LedComm_Thread_Proc));
            m_LedComm_Thread.Priority = ThreadPriority.Normal;
            m_LedComm_Thread.Start(screensendinfo);
        }
        #endregion
    }
}
