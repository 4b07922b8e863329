/*
 * Handles the main form's editor events for noise sensor panels, its menu and toolbar commands,
 * and the import and export of screen parameter folders. Each noise-panel handler reads its
 * control and checks that the selected TreeNode carries a YBSensorPanel. It then writes one field,
 * puts the panel back into the node's Tag, clears g_yb_program_saved and reports the node through
 * YB_Update_Program_Changed. Play, import and export commands fill a YBScreenSendInfo with a
 * LedCommThreadType and pass it to YB_FmMain_Create_LedComm_Thread. The import and export thread
 * methods read paths that the menu handlers first store in form fields
 * (g_yb_import_parameters_path, g_yb_export_parameters_path).
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using YBUIDesignControl_v2;

namespace ValneFen
{
    /// <summary>
    /// FmMain_v2 主窗体事件函数定义
    /// </summary>
    public partial class FmMain_v2
    {
        #region FmMain_v2 主窗体事件
        /// <summary>
        /// NumericUpDown （噪声监测设备屏显示 报警阀值）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_NoisePanel_Limit_value_ValueChanged(object sender, EventArgs e)
        {
            // Any exception from the lookup, the cast or the refresh is written to the error log
            // and swallowed, so the editor never shows an exception dialog for a bad edit.
            try
            {
                // The cast to int drops any decimal part of the NumericUpDown value, so 85.7
                // becomes 85. The value is read before the guards, but nothing is written unless
                // every guard passes.
                int thresh = (int)(this.numUpDown_NoisePanel_Limit_value.Value);
                if (!YB_Check_Control_Exists()) return;
                TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
                if (current_node == null) return;
                // The guards stop the handler when the editor is not ready, nothing is selected,
                // or the selected node belongs to another item type. Without them the cast below
                // would throw for group, screen or program nodes.
                if (!(current_node.Tag is YBProgram.YBSensorPanel)) return;
                YBProgram.YBSensorPanel ybSensorPanel = (YBProgram.YBSensorPanel)current_node.Tag;
                
                ybSensorPanel.thresh = thresh;                         //报警阀值

                // The design-surface control is found by the panel's csGuid, so the panel and its
                // on-screen control must share that id.
                YBDesignCtrlSensorPanel ybSensorPanel_Ctrl = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(ybSensorPanel.csGuid);

                // The panel is passed by ref, so the refresh may change it or replace it. Writing
                // it back to Tag on the next line makes the tree node keep whatever the refresh
                // left in ybSensorPanel.
                this.YB_FmMain_Refresh_NoisePanel(ref ybSensorPanel, 1, ybSensorPanel_Ctrl);
                current_node.Tag = ybSensorPanel;
                // Clearing the saved flag marks the project as having unsaved changes.
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(current_node);
            }
            catch (Exception ybExp)
            {
                // Only the message is logged; the stack trace and the exception type are dropped.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_Limit_value_ValueChanged", ybExp.Message);
            }
        }
        /// <summary>
        /// NumericUpDown （噪声监测设备屏显示 报警阀值）控件 TextChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_NoisePanel_Limit_value_TextChanged(object sender, EventArgs e)
        {
            // Handles the case where the user clears the box. Whitespace counts as empty because
            // of Trim.
            string strText = this.numUpDown_NoisePanel_Limit_value.Text.Trim();
            if (strText == "")
            {
                // Putting the current Value back as text keeps the box from staying blank. Value
                // itself does not change, so ValueChanged is not raised.
                this.numUpDown_NoisePanel_Limit_value.Text = this.numUpDown_NoisePanel_Limit_value.Value.ToString();
            }
        }
        /// <summary>
        /// ColorComboBox （噪声监测设备屏显示 报警颜色）控件 ColorChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorComboBox_NoisePanel_alarm_color_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            // Same flow as the threshold handler, but it stores the alarm colour instead of the
            // threshold.
            try
            {
                Color normal_color = this.colorComboBox_NoisePanel_alarm_color.SelectedColor;
                if (!YB_Check_Control_Exists()) return;
                TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
                if (current_node == null) return;
                if (!(current_node.Tag is YBProgram.YBSensorPanel)) return;
                YBProgram.YBSensorPanel ybSensorPanel = (YBProgram.YBSensorPanel)current_node.Tag;
                // The colour is stored as a hex string built by YB_Convert_Color_To_HexString, not
                // as a Color. Any code that reads thresholdcolor has to parse that string format.
                ybSensorPanel.thresholdcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(normal_color);

                YBDesignCtrlSensorPanel ybSensorPanel_Ctrl = this.YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(ybSensorPanel.csGuid);

                // Refreshing the design control makes the new alarm colour visible at once.
                this.YB_FmMain_Refresh_NoisePanel(ref ybSensorPanel, 1, ybSensorPanel_Ctrl);
                current_node.Tag = ybSensorPanel;
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(current_node);
            }
            catch (Exception ybExp)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "colorComboBox_NoisePanel_alarm_color_ColorChanged", ybExp.Message);
            }
        }
        /// <summary>
        /// TrackBar （噪声监测设备屏显示 透明度）控件 Scroll事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBar_NoisePanel_Alpha_Scroll(object sender, EventArgs e)
        {
            // The track bar and the numeric box both edit the same transparency. Each handler
            // updates the other control while that control's handler is detached.
            try
            {
                // The track bar works in percent (0–100), while the panel stores transparency on a
                // 0–255 scale.
                int iValue = this.trackBar_NoisePanel_Alpha.Value;
                if (!YB_Check_Control_Exists()) return;
                TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
                if (current_node == null) return;
                if (!(current_node.Tag is YBProgram.YBSensorPanel)) return;
                YBProgram.YBSensorPanel ybSensorPanel = (YBProgram.YBSensorPanel)current_node.Tag;
                // For example, 50% gives 50 / 100.0 × 255 = 127.5, which the cast truncates to
                // 127. 100% gives 255 and 0% gives 0. Because of truncation, some byte values can
                // never be produced.
                ybSensorPanel.transparency = (int)(((double)iValue / 100.0) * 255);                 //透明度

                // The panel is written back to the tag before the numeric box is synced, so the
                // node holds the new transparency even if the sync throws.
                current_node.Tag = ybSensorPanel;
                // ValueChanged is detached while the box is set from code. Otherwise
                // numUpDown_NoisePanel_Alpha_value_ValueChanged would run, recompute the same
                // transparency and set the track bar back, doing the same work twice.
                this.numUpDown_NoisePanel_Alpha_value.ValueChanged -= new System.EventHandler(this.numUpDown_NoisePanel_Alpha_value_ValueChanged);
                this.numUpDown_NoisePanel_Alpha_value.Value = iValue;
                // The handler is attached again right after the sync, so later user edits in the
                // box are still handled.
                this.numUpDown_NoisePanel_Alpha_value.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_Alpha_value_ValueChanged);

                // Unlike the threshold and colour handlers, this one does not call
                // YB_FmMain_Refresh_NoisePanel. The change is recorded on the node and flagged as
                // unsaved.
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(current_node);
            }
            catch (Exception ybExp)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "trackBar_NoisePanel_Alpha_Scroll", ybExp.Message);
            }
        }
        /// <summary>
        /// NumericUpDown （噪声监测设备屏显示 透明度）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_NoisePanel_Alpha_value_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors trackBar_NoisePanel_Alpha_Scroll: it converts the percent value to
            // 0–255 and syncs the other control with its handler detached.
            try
            {
                // The value is cast to int, so the track bar gets a whole percent value. That
                // value must lie within the track bar's Minimum and Maximum, or the assignment
                // below throws and the error is logged.
                int iValue = (int)this.numUpDown_NoisePanel_Alpha_value.Value;
                if (!YB_Check_Control_Exists()) return;
                TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
                if (current_node == null) return;
                if (!(current_node.Tag is YBProgram.YBSensorPanel)) return;
                YBProgram.YBSensorPanel ybSensorPanel = (YBProgram.YBSensorPanel)current_node.Tag;

                ybSensorPanel.transparency = (int)(((double)iValue / 100.0) * 255);
                // Scroll is detached so that setting the track bar from code cannot start the
                // track bar handler, which would then set this box again.
                this.trackBar_NoisePanel_Alpha.Scroll -= new System.EventHandler(this.trackBar_NoisePanel_Alpha_Scroll); 
                this.trackBar_NoisePanel_Alpha.Value = iValue;              
                this.trackBar_NoisePanel_Alpha.Scroll += new System.EventHandler(this.trackBar_NoisePanel_Alpha_Scroll);
                // Here the tag is updated after the track bar sync, the opposite order to the
                // Scroll handler. If setting the track bar throws, the new transparency is not
                // stored on the node.
                current_node.Tag = ybSensorPanel;
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(current_node);
            }
            catch (Exception ybExp)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "numUpDown_NoisePanel_Alpha_value_ValueChanged", ybExp.Message);
            }
        }
        /// <summary>
        /// NumericUpDown （噪声监测设备屏显示 透明度）控件 TextChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_NoisePanel_Alpha_value_TextChanged(object sender, EventArgs e)
        {
            // Same blank-text guard as the threshold box: cleared or whitespace-only text is
            // replaced with the current Value.
            string strText = this.numUpDown_NoisePanel_Alpha_value.Text.Trim();
            if (strText == "")
            {
                this.numUpDown_NoisePanel_Alpha_value.Text = this.numUpDown_NoisePanel_Alpha_value.Value.ToString();
            }
        }
        /// <summary>
        /// TextBox （照度监测设备屏显示 名称）控件 TextChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_LightPanel_Name_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 X 坐标）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LightPanel_X_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 Y 坐标）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LigthPanel_Y_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 宽 坐标）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LigthPanel_W_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 高 坐标）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LigthPanel_H_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ComboBox （照度监测设备屏显示 安装位置）控件 SelectedIndexChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LightPanel_boardAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ComboBox （照度监测设备屏显示 工作编号）控件 SelectedIndexChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LigthPanel_sensorAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ComboBox （照度监测设备屏显示 探头种类）控件 SelectedIndexChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LightPanel_sensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ComboBox （照度监测设备屏显示 显示单位）控件 SelectedIndexChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LigthPanel_LigthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ComboBox （照度监测设备屏显示 显示模式）控件 SelectedIndexChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LightPanel_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 校正值）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LigthPanel_correction_value_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 值宽度）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LigthPanel_value_width_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 单位宽度）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LigthPanel_unit_scale_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// CheckBox （照度监测设备屏显示 自定义文本）控件 CheckedChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_LigthPanel_Custom_text_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// TextBox （照度监测设备屏显示 自定义文本）控件 TextChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_LigthPanel_Custom_Text_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ComboBox （照度监测设备屏显示 可选字体）控件 SelectedIndexChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LigthPanel_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 字体字号）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LightPanel_FontSize_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Button （照度监测设备屏显示 字体加粗）控件 Click事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LightPanel_Bold_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Button （照度监测设备屏显示 字体斜体）控件 Click事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LigthPanel_Italic_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Button （照度监测设备屏显示 字体下划线）控件 Click事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LigthPanel_Underline_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ColorComboBox （照度监测设备屏显示 正常状态颜色）控件 ColorChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorComboBox_LightPanel_normal_color_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            
        }
        /// <summary>
        /// ComboBox （照度监测设备屏显示 报警条件）控件 SelectedIndexChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_LightPanel_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 报警阀值）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LightPanel_Limit_value_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ColorComboBox （照度监测设备屏显示 报警颜色）控件 ColorChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorComboBox_LightPanel_alarm_color_ColorChanged(object sender, YBUIDesignControl_v2.YBColorComBox.ColorChangeArgs e)
        {
            
        }
        /// <summary>
        /// TrackBar （照度监测设备屏显示 透明度）控件 Scroll事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBar_LightPanel_Alpha_Scroll(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// NumericUpDown （照度监测设备屏显示 透明度）控件 ValueChanged事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_LightPanel_Alpha_value_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// FmMain_v2 主窗体 SizeChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMain_v2_SizeChanged(object sender, EventArgs e)
        {
            // Only a change to the maximized state triggers work here. Restoring or resizing the
            // window by hand leaves the editor as it is.
            if (this.WindowState == FormWindowState.Maximized)
            {
                // Reprocesses the selected tree node after maximizing, so the views that depend on
                // the selection are rebuilt at the new size.
                this.YB_FmMain_Program_TreeView_SelectedNode_Ver2();
            }
        }
        /// <summary>
        /// 过滤鼠标滚轮消息
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // 0x020A is the Windows WM_MOUSEWHEEL message. Returning true from a message filter
            // stops that message from being dispatched, so no control gets wheel scrolling while
            // this filter is registered.
            if (m.Msg == 0x020A)        //鼠标滚轮操作
            {
                return true;
            }
            // Every other message passes through unchanged.
            return false;
        }
        #endregion
        #region 主菜单栏菜单事件
        /// <summary>
        /// “主菜单栏-播放-播发SD卡”菜单项事件
        /// UDP SD TCP COM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playingSDToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            // The status bar is cleared before the checks, so an old message is gone even when the
            // command stops at the screen-node check.
            YB_FmMain_StatusBar_Clear();
            TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
            // GetScreenNode finds the screen node for the current selection. A null result means
            // the selection has no screen to play.
            TreeNode screen_node = GobalData.GetScreenNode(current_node); 
            if (screen_node == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));

                return;
            }
            // The screen node's Tag is taken to be a YBScreen; any other tag type would make this
            // cast throw.
            YBProgram.YBScreen ybScreen = (YBProgram.YBScreen)screen_node.Tag;
            // Both play items are disabled so a second SD or USB play cannot start while the
            // communication thread runs. FmMain_Set_Button_play_SD_USB_Enable turns them back on.
            this.playingSDToolStripMenuItem.Enabled = false;
            this.playingUSBToolStripMenuItem.Enabled = false;
            YBProgram.YBScreenSendInfo ybInfo = new YBProgram.YBScreenSendInfo();
            ybInfo.yb_screen = ybScreen;
            this.StatusLabel_StatusInfo.Text = "";
            // The thread type tells the communication thread which operation to run for this
            // screen; PlaySD selects SD-card playback.
            ybInfo.ledcomm_threadtype = LedCommThreadType.PlaySD;

            this.YB_FmMain_Create_LedComm_Thread(ybInfo);
        }
        /// <summary>
        /// 主窗体 按钮 SD播放和USB播放 恢复可用 
        /// </summary>
        private void FmMain_Set_Button_play_SD_USB_Enable()
        {
            // The delegate runs on the UI thread, so this method can be called from a worker
            // thread without touching menu items across threads.
            MethodInvoker mi = delegate()
            {

                this.playingSDToolStripMenuItem.Enabled = true; //第一个控件
                this.playingUSBToolStripMenuItem.Enabled = true;//第二个控件
            };
            // BeginInvoke only queues the delegate and returns at once, so the items are
            // re-enabled some time after this call.
            this.BeginInvoke(mi);
        }
        /// <summary>
        /// “主菜单栏-播放-播发USB”菜单项事件
        /// UDP SD TCP COM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playingUSBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flow as playingSDToolStripMenuItem_Click; only the thread type differs.
            YB_FmMain_StatusBar_Clear();
            TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
            TreeNode screen_node = GobalData.GetScreenNode(current_node);
            if (screen_node == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                return;
            }
            YBProgram.YBScreen ybScreen = (YBProgram.YBScreen)screen_node.Tag;
            this.playingSDToolStripMenuItem.Enabled = false;
            this.playingUSBToolStripMenuItem.Enabled = false;
            YBProgram.YBScreenSendInfo ybInfo = new YBProgram.YBScreenSendInfo();
            ybInfo.yb_screen = ybScreen;
            this.StatusLabel_StatusInfo.Text = "";
            // PlayUSB selects USB playback instead of SD.
            ybInfo.ledcomm_threadtype = LedCommThreadType.PlayUSB;

            this.YB_FmMain_Create_LedComm_Thread(ybInfo);
        }
        /// <summary>
        /// “主菜单栏-设置-网络服务器配置”菜单项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlSpMItem_NetServerConfig_Click(object sender, EventArgs e)
        {
            // The server settings are behind a password dialog. The handler goes on only when the
            // dialog reports m_bModalClose as true.
            Fm_Password ybFmPassWord = new Fm_Password();
            ybFmPassWord.Icon = this.Icon;
            ybFmPassWord.ShowDialog();
            if (!(ybFmPassWord.m_bModalClose))
            {
                return;
            }
            //泛指项目信息文件解析节点[树形列表示]
            System.Xml.XmlDocument doc_soft_xml = null;
            // The group/screen XML is loaded into doc_soft_xml by ref and then passed to the
            // config form together with the tree and the file path, so the form can edit both.
            YBProgram.YBScreenXmlTools.Open_Group_Screen_XML(ref doc_soft_xml, 
                this.g_yb_appsoft_project_program_soft_xml_file);
            //项目配置服务器配置窗体
            Fm_NetServerConfig ybFmSC = new Fm_NetServerConfig(g_YB_Program_TreeView,doc_soft_xml,
                this.g_yb_appsoft_project_program_soft_xml_file); 
            // ShowDialog blocks until the config form closes, so the server status checked below
            // is the one the form left behind.
            ybFmSC.Icon = this.Icon;
            ybFmSC.ShowDialog();
            // The screen icons are recomputed only when g_bServerStatus is false after the dialog
            // closes.
            if (GobalData.g_bServerStatus == false)
            {
                //更新屏幕图标
                this.YB_Update_Screen_Image_Key();
            }
        }
        /// <summary>
        /// 根据客户端是否连接服务器,更新屏幕图标状态1.在线 2.离线
        /// </summary>
        private void YB_Update_Screen_Image_Key()
        {
            // The tree has two levels that matter here: root nodes are groups and their children
            // are screens. Deeper nodes are not visited.
            if (this.g_YB_Program_TreeView != null)
            {
                int g_num = this.g_YB_Program_TreeView.Nodes.Count;
                // An empty tree returns at once, which also avoids making a zero-length array.
                if (g_num == 0) return; //无组节点

                //组节点
                YBProgram.YBGroup[] ybGroups = new YBProgram.YBGroup[g_num];

                //屏节点
                TreeNode tn = null;
                // listid and status are declared once and reused for every screen. Each
                // GetSockInfoByNetID call receives them by ref.
                YBProgram.YBScreen ybScreen = null;
                int listid = -1;
                bool status = false;
                //1.生成组节点和屏节点
                for (int i = 0; i < g_num; i++)
                {
                    //1.1组节点
                    ybGroups[i] = (YBProgram.YBGroup)this.g_YB_Program_TreeView.Nodes[i].Tag;
                    // A group with no screens is skipped without any icon change.
                    int s_num = this.g_YB_Program_TreeView.Nodes[i].Nodes.Count; //屏节点数量
                    if (s_num > 0)
                    {
                        //1.2屏节点
                        for (int j = 0; j < s_num; j++)
                        {
                            tn = this.g_YB_Program_TreeView.Nodes[i].Nodes[j];
                            // Every child of a group is cast to YBScreen, so any other tag type at
                            // this level throws. This method has no catch.
                            ybScreen = (YBProgram.YBScreen)tn.Tag;
                            // Only screens with network_mode 1 get an online/offline icon. Screens
                            // in other modes keep their current images.
                            if (ybScreen.network_mode == 1)
                            {
                                // Looks up the socket for this screen's network_id and reports
                                // through status whether it is connected.
                                GobalData.g_ybcommsock.GetSockInfoByNetID(ybScreen.network_id, ref listid, ref status);
                                if (status) //在线
                                {
                                    // Image index 1 marks an online screen. SelectedImageIndex is
                                    // set too, so the icon does not change when the node is
                                    // selected.
                                    tn.ImageIndex = 1;
                                    tn.SelectedImageIndex = 1;
                                }
                                else
                                {
                                    // Image index 17 marks an offline screen, again for both the
                                    // normal and the selected state.
                                    tn.ImageIndex = 17;
                                    tn.SelectedImageIndex = 17;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region 主菜单栏-工具-新节目-播放-运行数据-导入配置-导出配置项
        /// <summary>
        /// 导出屏参配置到指定文件夹
        /// </summary>
        /// <param name="yb_export_path">导出资源存储路径</param>
        /// <returns></returns>
        private bool Export_Soft_ScreenParameters_Config(string yb_export_path)
        {
            // Returns true when the XML was written and false when an exception was caught and
            // logged.
            bool bret = false;
            int nLength = yb_export_path.LastIndexOf('\\');
            //1.创建大项目文件夹
            string project_folder = yb_export_path;
            // Folder creation runs before the try, so an IO error here is not logged by this
            // method and goes up to the caller.
            if (!Directory.Exists(project_folder))
            {
                Directory.CreateDirectory(project_folder);
            }
            //2.项目清单列表预览文件夹
            string project_programlist_show_path = project_folder + "\\programlist";
            //3.创建资源文件夹
            string project_program_resource = project_folder + "\\resource";
            if (!Directory.Exists(project_program_resource))
            {
                Directory.CreateDirectory(project_program_resource);
            }
            //4.创建资源扫描图文件夹
            string project_program_resource_scan_path = project_program_resource + "\\scan";
            if (!Directory.Exists(project_program_resource_scan_path))
            {
                Directory.CreateDirectory(project_program_resource_scan_path);
            }
            //5.app project_program xml file name
            string project_program_soft_xml = project_folder + "\\soft_program.xml";
            string project_programlist_relative_path = "..\\resource";
            string project_resource_relative_path = project_programlist_relative_path + "\\" + "scan";
            
            ValneFen.YBProgram.YBProgramXmlTools ybppxmltools = new ValneFen.YBProgram.YBProgramXmlTools();
            TreeNode soft_node_xml_group_node = null;
            System.Xml.XmlDocument soft_xmlDoc = new System.Xml.XmlDocument();
            // The group and screen tree is rebuilt from the current project's soft XML. This is
            // separate from the live TreeView, so the export does not change the nodes shown in
            // the editor.
            TreeNode[] ybtreenodes = ybppxmltools.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(this.g_yb_appsoft_project_program_soft_xml_file,
                false,
                null,
                ref soft_node_xml_group_node,
                ref soft_xmlDoc);

            // From here on, any exception is logged under the name
            // FmMain_Export_Soft_Project_Package and the method returns false.
            try
            {
                TreeNode ybGroupNode;
                TreeNode ybScreenNode;
                // Walks every group and screen node and casts each tag, so a node with an
                // unexpected tag type throws here. The cast values are not used afterwards.
                for (int i = 0; i<ybtreenodes.Length;i++)
                {
                    ybGroupNode = ybtreenodes[i];
                    YBProgram.YBGroup ybGroup = (YBProgram.YBGroup)ybGroupNode.Tag;
                    //节目替换成显示内容路径
                    for (int j = 0; j<ybGroupNode.Nodes.Count; j++)
                    {
                        ybScreenNode = ybGroupNode.Nodes[j];
                        YBProgram.YBScreen ybScreen = (YBProgram.YBScreen)ybScreenNode.Tag;
                    }
                }
                DirectoryInfo project_folder_info = new DirectoryInfo(project_folder);
                DirectoryInfo[] sub_project_folder_info = project_folder_info.GetDirectories();

                // The XML is written last, after the folders exist.
                this.Save_Group_Node_Info(project_program_soft_xml,
                                          project_programlist_show_path,
                                          project_program_resource_scan_path,
                                          ybtreenodes);
                // Success is reported only when every step above finished without throwing.
                bret = true;
            }
            catch (Exception ybExp)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Export_Soft_Project_Package", ybExp.Message);
                bret = false;
            }
            return bret;
        }
        private void Save_Group_Node_Info(string project_program_soft_xml,
                                            string programlist_path,
                                            string project_resource_scan_path,
                                            TreeNode[] project_program_nodes)
        {

            // An existing soft_program.xml is deleted first, so the new file is built from scratch
            // and no old groups or screens are kept.
            ValneFen.YBProgram.YBProgramXmlTools ybppxmltools = new ValneFen.YBProgram.YBProgramXmlTools();

            FileInfo project_program_soft_xml_file = new FileInfo(project_program_soft_xml);
            if (project_program_soft_xml_file.Exists)
                project_program_soft_xml_file.Delete();
            // The programlist and scan paths given here are the locations that
            // YB_Create_Soft_Group_Screen_Xml uses for the XML content.
            ybppxmltools.YB_Create_Soft_Group_Screen_Xml(project_program_soft_xml,
                                                         programlist_path,
                                                         project_resource_scan_path,
                                                         project_program_nodes);
        }
        /// <summary>
        /// 获取当前导出资源存放文件夹默认的文件夹名称
        /// </summary>
        /// <param name="path">软件安装文件夹</param>
        /// <returns></returns>
        private string Export_ScreenParameters_FolderName(string path)
        {
            // Returns only a folder name, not a full path. The default is LedYQ_Config when that
            // folder does not yet exist under path.
            string folder_name = "LedYQ_Config";
            string folder_name_path = "";
            int index = 1;

            folder_name_path = System.IO.Path.Combine(path, folder_name);
            if (!Directory.Exists(folder_name_path))
                return folder_name;

            string new_folder_name = "";
            // Adds 1, 2, 3… until an unused name is found. If LedYQ_Config and LedYQ_Config1
            // exist, the loop tries LedYQ_Config1 (exists) and then LedYQ_Config2 (free), so it
            // returns LedYQ_Config2.
            while (Directory.Exists(folder_name_path))
            {
                new_folder_name = folder_name + index.ToString();
                folder_name_path = System.IO.Path.Combine(path, new_folder_name);
                index++;
            }

            return new_folder_name;
        }
        /// <summary>
        /// 导入Led屏配置文件
        /// </summary>
        /// <param name="srcPath">源文件地址包含programlist,resource,soft_program.xml文件的文件夹完整路径</param>
        /// <param name="aimPath">复制到的目标临时文件地址</param>
        /// <returns></returns>
        private bool Import_Led_ConfigFile(string srcPath, string aimPath)
        {
            // Makes sure aimPath ends with a separator, so the XML copy below lands inside the
            // folder and does not join its name to the folder name.
            if (aimPath[aimPath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
            {
                aimPath += System.IO.Path.DirectorySeparatorChar;
            }

            int nLength = srcPath.LastIndexOf('\\');
            // srcPath must be the folder that holds soft_program.xml and resource\scan, as checked
            // by importingScreenParameterToolStripMenuItem_Click.
            string srcFolder = srcPath;
            string srcFolder_resource = srcFolder + "\\resource";
            string srcFolder_resource_scan = srcFolder_resource + "\\scan";
            string srcFileName = srcFolder + "\\soft_program.xml";

            string aimFolder_programlist = aimPath + "\\programlist";
            string aimFolder_resource = aimPath + "\\resource";
            string aimFolder_resource_scan = aimFolder_resource + "\\scan";

          
            //处理Led屏的soft_program.xml文件
            File.Copy(srcFileName, aimPath + System.IO.Path.GetFileName(srcFileName), true);
            try
            {
                //先删除目标资源文件夹programlist和resource
                DirectoryInfo aimFolder_programlist_info = new DirectoryInfo(aimFolder_programlist);
                if (aimFolder_programlist_info.Exists)
                {
                    aimFolder_programlist_info.Delete(true);
                }
                DirectoryInfo aimFolder_resource_info = new DirectoryInfo(aimFolder_resource);
                if (aimFolder_resource_info.Exists)
                {
                    aimFolder_resource_info.Delete(true);
                }
                //重新创建资源文件夹
                Directory.CreateDirectory(aimFolder_programlist);
                Directory.CreateDirectory(aimFolder_resource);
                Directory.CreateDirectory(aimFolder_resource_scan);
                //复制扫描图文件到资源文件夹中
                string[] ybsrcPathsfilenprograms = Directory.GetFileSystemEntries(srcFolder_resource_scan);
                foreach (string srcPath_file_folder in ybsrcPathsfilenprograms)
                {
                    // Each file keeps its name and overwrites any file of the same name in the
                    // target scan folder.
                    File.Copy(srcPath_file_folder, aimFolder_resource_scan + "\\" + System.IO.Path.GetFileName(srcPath_file_folder), true);
                }

                return true;
            }
            catch
            {
                // Any failure after the XML copy gives false. The target folders may then be
                // deleted or only partly filled.
                return false;
            }
        }
        /// <summary>
        /// 导入屏参配置线程
        /// </summary>
        private void Thread_Import_Led_ConfigFile()
        {
            // This runs on a worker thread, so the UI culture is set for it explicitly. For
            // example "zh_CN" becomes "zh-CN", because CultureInfo needs the hyphen form.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new
                System.Globalization.CultureInfo(ValneFen.GobalData.CurrentLanguage.Replace('_', '-'));

            string temp_str = GobalData.allcatalog.GetString("Importing screen parameter file");
            // The status bar method is called straight from the worker thread, both here and in
            // the finally block.
            this.YB_FmMain_StatusBar_ShowMessage(temp_str + " ......");
            bool bret = false;
			try
			{
				// The files are copied from g_yb_import_parameters_path into the project folder,
				// which the import menu handler sets before starting the thread.
				bret = Import_Led_ConfigFile(this.g_yb_import_parameters_path, this.g_yb_appsoft_project_program_path);
                // The tree rebuild is posted to the UI thread. BeginInvoke is reached whenever the
                // import returns, even when it returns false.
                MethodInvoker mi = delegate()
                {
                    //1.清空树形列表及libraryListview数据
                    this.FmMain_Clear_UI_Group_Node_Info();

                    //1.1生成treeview导入项目节目节点
                    System.Xml.XmlDocument doc_import_soft_xml = new System.Xml.XmlDocument();
                    // The tree is rebuilt from the soft XML that was just copied, and the XML is
                    // loaded into doc_import_soft_xml. The loop below edits that document and
                    // saves it.
                    TreeNode[] ybTreeNodes_import = this.YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(
                        this.g_yb_appsoft_project_program_soft_xml_file,
                        null,
                        ref doc_import_soft_xml);
                    //1.2初始化服务器与智能通讯箱的回调信息，在后续解析对应树节点中的呼叫器
                    YBProgram.YBScreenXmlTools.Get_Network_Server_Info(this.g_yb_appsoft_project_program_soft_xml_file);

                    //1.3根据导入的scan文件夹中的图元文件数量情况，更新其预览图名称
                    int nLength = -1;
                    for (int i = 0; i < ybTreeNodes_import.Length; i++)
                    {
                        TreeNode groupNode = ybTreeNodes_import[i]; //组节点
                        for (int j = 0; j < groupNode.Nodes.Count; j++)
                        {
                            TreeNode screenNode = groupNode.Nodes[j];
                            YBProgram.YBScreen ybScreen = (YBProgram.YBScreen)screenNode.Tag;

                            // The imported paths point at the source machine's folders. Only the
                            // file name after the last backslash is kept and placed under the
                            // local scan folder. For example, "D:\cfg\resource\scan\s1.bmp"
                            // becomes local-scan + "\s1.bmp". A path with no backslash gives -1 +
                            // 1 = 0, so the whole string is kept as the file name.
                            nLength = ybScreen.scan_path.LastIndexOf("\\");
                            ybScreen.scan_path = this.g_yb_appsoft_project_program_resource_scan_path + "\\" +
                                ybScreen.scan_path.Substring(nLength + 1);
                            // The receive-card path is rebased the same way, onto the same scan
                            // folder.
                            nLength = ybScreen.receivecard_path.LastIndexOf("\\");
                            ybScreen.receivecard_path = this.g_yb_appsoft_project_program_resource_scan_path + "\\" +
                                ybScreen.receivecard_path.Substring(nLength + 1);

                            // The screen's XML element is looked up so that both rebased paths are
                            // written into the document as well as into the YBScreen object.
                            System.Xml.XmlElement xe_screen = YBProgram.YBScreenXmlTools.Get_XmlElement_Screen(doc_import_soft_xml,
                                ybScreen);
                            xe_screen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_ScanPath,
                                ybScreen.scan_path);
                            xe_screen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath,
                                ybScreen.receivecard_path);
                        }
                    }
                    //修改扫描图路径和呼叫器路径后，保存项目文件
                    YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(doc_import_soft_xml, this.g_yb_appsoft_project_program_soft_xml_file);
                };
                // BeginInvoke returns before the delegate runs, so the finally block below reports
                // the result before the tree has been rebuilt.
                this.BeginInvoke(mi);
            }
			finally
			{
				string message;
				// The message depends only on bret. An exception from the import would skip this
				// assignment, so failed is shown and the exception still propagates out of the
				// thread method.
				if (bret == false)
                    message = temp_str + GobalData.allcatalog.GetString(" failed!");
				else
                    message = temp_str + GobalData.allcatalog.GetString(" successed!");

                this.YB_FmMain_StatusBar_ShowMessage(message);
			}
        }
        /// <summary>
        /// 运行数据导出配置项-导出线程
        /// </summary>
        private void Thread_Export_Led_ConfigFile()
        {
            // As in the import thread, the worker's UI culture is set from CurrentLanguage with
            // '_' changed to '-', so text lookups on this thread use the chosen language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new
                System.Globalization.CultureInfo(ValneFen.GobalData.CurrentLanguage.Replace('_', '-'));

            string temp_str = GobalData.allcatalog.GetString("Exporting screen parameter file");
            this.YB_FmMain_StatusBar_ShowMessage(temp_str);
            bool bret = false;
            try
            {
                // The target path was stored by exportingScreenParameterToolStripMenuItem_Click
                // before the thread started.
                bret = Export_Soft_ScreenParameters_Config(this.g_yb_export_parameters_path);
            }
            finally
            {
                string message;
                // Failed is shown both when the export returned false and when it threw, because
                // bret is still false in either case.
                if (bret == false)
                    message = temp_str + GobalData.allcatalog.GetString(" failed!");
                else
                    message = temp_str + GobalData.allcatalog.GetString(" successed!");

                this.YB_FmMain_StatusBar_ShowMessage(message);
            }
        }
        #endregion
        #region 主菜单栏-工具事件
        /// <summary>
        /// 导入配置项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importingScreenParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            // The user must confirm first, because importing replaces the program information
            // currently in the software.
            string strTile = GobalData.allcatalog.GetString("Prompt");
            string strMessage = GobalData.allcatalog.GetString("After the import screen parameter functions in the software program information will be cleared! Continue?");
            if (MessageBox.Show(strMessage,
                    strTile,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // ShowNewFolderButton is set to false because an import source must be an existing
                // folder.
                FolderBrowserDialog OpenFileDialogF_v2 = new FolderBrowserDialog();
                //隐藏“新建文件夹”按钮
                OpenFileDialogF_v2.ShowNewFolderButton = false;
                if (OpenFileDialogF_v2.ShowDialog() == DialogResult.OK)
                {
                    string yb_import_path = OpenFileDialogF_v2.SelectedPath;
                    //1.批量导入路径
                    int nLength = yb_import_path.LastIndexOf('\\');
                    string project_folder_name = yb_import_path.Substring(nLength + 1);
                                     
                    string project_program_soft_xml = yb_import_path + "\\soft_program.xml";
                    string errinfo = "";
                    // A folder without soft_program.xml is rejected as incomplete. A folder whose
                    // XML fails YB_FmMain_Check_Xml_By_Soft_Program_XML is rejected as invalid.
                    // Both cases only set the status text.
                    if (File.Exists(project_program_soft_xml))
                    {
                        if (!YB_FmMain_Check_Xml_By_Soft_Program_XML(project_program_soft_xml))
                        {
                            errinfo = GobalData.allcatalog.GetString("Screen parameter file is invalid!");
                            this.StatusLabel_StatusInfo.Text = errinfo;
                            return;
                        }
                    }
                    else
                    {
                        errinfo = GobalData.allcatalog.GetString("Screen parameter file is incomplete!");
                        this.StatusLabel_StatusInfo.Text = errinfo;
                        return;
                    }

                    // The thread method reads this path, so it must be set before
                    // YB_FmMain_Create_LedComm_Thread is called.
                    this.g_yb_import_parameters_path = yb_import_path;
                    // The import menu item is disabled here to keep a second import from starting.
                    // This method does not enable it again.
                    this.importToolStripMenuItem.Enabled = false;

                    this.g_yb_import_project_folder_name = project_folder_name;
                    this.g_yb_import_project_program_path = yb_import_path;
                    this.g_yb_import_project_program_xml_path = project_program_soft_xml;
          
                    ValneFen.YBProgram.YBScreenSendInfo ybInfo = new ValneFen.YBProgram.YBScreenSendInfo();
                    // An empty YBScreen is attached because import is not about any one screen;
                    // only the thread type matters.
                    ybInfo.yb_screen = new ValneFen.YBProgram.YBScreen();
                    ybInfo.ledcomm_threadtype = LedCommThreadType.ImportParameters;
                    this.YB_FmMain_Create_LedComm_Thread(ybInfo);
                }
            }
        }
        /// <summary>
        /// 导出配置项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportingScreenParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A SaveFileDialog is used so the user can type a new folder name. The name chosen
            // becomes the export folder, not a file.
            FileDialog dlg = new SaveFileDialog();
            dlg.Title = GobalData.allcatalog.GetString("Export screen parameter");
            // The dialog opens on the desktop, with a folder name that does not yet exist there,
            // from Export_ScreenParameters_FolderName.
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dlg.FileName = this.Export_ScreenParameters_FolderName(dlg.InitialDirectory);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string yb_export_path = dlg.FileName;
                // A folder name with a '.' after its first character is rejected, as is an
                // empty name.
                if (System.IO.Path.GetFileName(yb_export_path).IndexOf('.') > 0 || yb_export_path == "")
                {
                    YBLedFormPubMethod.YB_Message_Show(GobalData.allcatalog.GetString("Please enter the correct folder name!"),
                        MessageBoxIcon.Error);
                    return;
                }

                // The export thread reads this field, so it is set before the thread is created.
                this.g_yb_export_parameters_path = yb_export_path;
                ValneFen.YBProgram.YBScreenSendInfo ybInfo = new ValneFen.YBProgram.YBScreenSendInfo();
                ybInfo.yb_screen = new ValneFen.YBProgram.YBScreen();
                // ExportParameters selects Thread_Export_Led_ConfigFile's kind of work; the empty
                // YBScreen is only a carrier.
                ybInfo.ledcomm_threadtype = LedCommThreadType.ExportParameters;

                this.YB_FmMain_Create_LedComm_Thread(ybInfo);
            }   
        }
        #endregion
        #region 主菜单栏-文件-操作项按钮事件
        /// <summary>
        /// “主菜单栏-文件-打开项目文件”菜单项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openProgramFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // The menu item reuses the toolbar handler, passing null for sender and args, so both
           // entry points behave the same.
           toolStripButton_Open_Click(null, null);
        }
        /// <summary>
        /// “主菜单栏-文件-另存为项目文件”菜单项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void programFileSaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As from the menu goes through the toolbar handler, which saves the current
            // project first.
            toolStripButton_SaveAs_Click(null, null);
        }
        #endregion

        #region 快捷按钮控件事件
        /// <summary>
        /// 快捷按钮“新建工程”单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Create_Click(object sender, EventArgs e)
        {
            // With nothing selected, the user is asked to select a screen node.
            TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
            if (current_node != null)
            {
                string title = GobalData.allcatalog.GetString("Prompt");
                string str_temp = GobalData.allcatalog.GetString("Sure you want to create play file for {0}?");
                string message = "";
                YBProgram.YBScreen ybScreen = null;
                // Level 1 is a screen node. Its programs are all deleted and a new program is
                // added, but only after the user confirms.
                if (current_node.Level == 1)//屏幕节点 删除其下所有节目
                {
                    ybScreen = (YBProgram.YBScreen)current_node.Tag;
                    message = string.Format(str_temp, ybScreen.soft_name);

                    if (MessageBox.Show(message,
                           title,
                           MessageBoxButtons.OKCancel,
                           MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        // Delete must run before add. Both act on the selected screen node, so the
                        // result is one new program.
                        this.FmMain_Delete_All_Program_Click(null, null);  //删除当前选中屏幕节点下所有子节点
                        this.FmMain_Add_Program_Click(null, null);
                    }
                }
                else if (current_node.Level == 2)//节目节点 选中其屏幕节点后删除所有节目
                {
                    // Level 2 is a program node. Its parent screen supplies the name shown in the
                    // prompt.
                    ybScreen = (YBProgram.YBScreen)current_node.Parent.Tag;
                    message = string.Format(str_temp, ybScreen.soft_name);
                    if (MessageBox.Show(message,
                           title,
                           MessageBoxButtons.OKCancel,
                           MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        // The parent screen is selected first because the delete and add handlers
                        // act on the selected node.
                        this.g_YB_Program_TreeView.SelectedNode = current_node.Parent;
                        this.FmMain_Delete_All_Program_Click(null, null);       //删除当前选中屏幕节点下所有子节点
                        this.FmMain_Add_Program_Click(null, null);
                    }
                }
                else
                {
                    // Group nodes (level 0) and deeper nodes are refused with the same prompt.
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                    return;
                }
            }
            else
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
            }
        }
        /// <summary>
        /// 快捷按钮“另存为”单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_SaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // The current project is saved before the dialog opens, so the exported package
                // contains the latest edits.
                this.saveToolStripMenuItem_Click(null, null);

                FileDialog dlg = new SaveFileDialog();// Save As
                dlg.Title = GobalData.allcatalog.GetString("Save As");
                dlg.InitialDirectory = this.g_yb_appsoft_project_path;
                // The dialog offers a folder name from YB_Get_SaveAs_Project_FolderName, based on
                // the project folder.
                dlg.FileName = this.YB_Get_SaveAs_Project_FolderName(dlg.InitialDirectory);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string yb_export_path = dlg.FileName;
                    // Uses the same rule as the export dialog: a name with a dot after its first
                    // character, or an empty path, is refused.
                    if (System.IO.Path.GetFileName(yb_export_path).IndexOf('.') > 0 || yb_export_path == "")
                    {
                        YBLedFormPubMethod.YB_Message_Show(GobalData.allcatalog.GetString("Please enter the correct folder name!"),
                            MessageBoxIcon.Error);
                        return;
                    }
                    // The chosen path is treated as a folder for the project package. Any
                    // exception is logged and swallowed by the catch below.
                    this.FmMain_Export_Soft_Project_Package(yb_export_path);
                }
            }
            catch (Exception ybExp)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripButton_SaveAs_Click", ybExp.Message);
            }
        }
        /// <summary>
        /// 快捷按钮“温度节目项”单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStpBtn_Temperature_Click(object sender, EventArgs e)
        {
            // Temperature panels are added to a program node. When nothing is selected, the click
            // does nothing and shows no message.
            TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode; 
            if (current_node != null)
            {
                // Level 2 is a program node, so the panel is added to it directly.
                if (current_node.Level == 2) //节目
                {
                    this.FmMain_Add_TemperaturePanel_Click(null, null);
                }
                else if (current_node.Level == 3)//组件
                {
                    // Level 3 is a component inside a program. Its parent program is selected so
                    // the add handler puts the new panel next to it.
                    this.g_YB_Program_TreeView.SelectedNode = current_node.Parent;
                    this.FmMain_Add_TemperaturePanel_Click(null, null);
                }
                else
                {
                    // Screens and groups cannot hold panels, so the user is asked to pick a scene
                    // node.
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));
                    return;
                }
            }
        }
        /// <summary>
        /// 快捷按钮“湿度节目项”单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStpBtn_Humidity_Click(object sender, EventArgs e)
        {
            // Same level rules as the temperature button, but a humidity panel is added.
            TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
            if (current_node != null)
            {
                if (current_node.Level == 2) //节目
                {
                    this.FmMain_Add_Humidity_Click(null, null);
                }
                else if (current_node.Level == 3)//组件
                {
                    // For a component node, its program is selected first, because the add handler
                    // works on the selected node.
                    this.g_YB_Program_TreeView.SelectedNode = current_node.Parent;
                    this.FmMain_Add_Humidity_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));
                    return;
                }
            }
        }
        /// <summary>
        /// 快捷按钮“噪声节目项”单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStpBtn_Noise_Click(object sender, EventArgs e)
        {
            // Same level rules as the other sensor buttons, but a noise panel is added.
            TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
            if (current_node != null)
            {
                if (current_node.Level == 2) //节目
                {
                    this.FmMain_Add_Noise_Click(null, null);
                }
                else if (current_node.Level == 3)//组件
                {
                    // For a component node, its parent program is selected so the noise panel is
                    // added beside it.
                    this.g_YB_Program_TreeView.SelectedNode = current_node.Parent;
                    this.FmMain_Add_Noise_Click(null, null);
                }
                else
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));
                    return;
                }
            }
        }
        #endregion

    }
}
