/*
 * Edits and saves the network and receiver-card settings of the screen selected in the screen
 * tree, and imports or exports a screen-parameter folder. The SameWidth and SameHeight handlers
 * write one spin-box value into a whole column or row of the port 1 or port 2 card array, then
 * redraw those grid cells. Each network handler updates the YBScreen held in the selected node's
 * Tag, mirrors the value into the XmlElement m_selScreen, and rewrites the whole group-screen XML
 * file at once. Import and export run on worker threads started by the two buttons. The buttons
 * pass the chosen folder through the g_yb_import_project_path and g_yb_export_project_path fields,
 * and the threads report progress to the status bar through BeginInvoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ValneFen.YBProgram;
using YBLog;
using System.Net;

namespace ValneFen
{
    public partial class Fm_ScreenParams : Form
    {
        #region Private Method

        /// <summary>
        /// Gives every card in the selected cell's column of port 1 the width from
        /// numUpDown_Port1_RecWidth. Only the first selected cell counts, and its row is ignored.
        /// The selected tree node is read without a null check, so a screen node must be selected
        /// whenever the grid has a selection.
        /// </summary>
        private void btn_Port1_SameWidth_Click(object sender, EventArgs e)
        {
            // With no selected cell there is no column to apply, so the click does nothing.
            if (dataGrid_Port1.SelectedCells.Count > 0)
            {
                // The tree node's Tag holds the YBScreen whose card array backs this grid, so
                // edits go straight into that object.
                TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
                YBScreen ybscreen = (YBScreen)selectedNode.Tag;

                DataGridViewCell gridCell = dataGrid_Port1.SelectedCells[0];
                int nRowIndex = gridCell.RowIndex;
                int nColIndex = gridCell.ColumnIndex;

                //循环行
                for (int i = 1; i <= ybscreen.ybtx.Screen.TxcInfo_Port1.RowCount; i++)
                {
                    // Rxcs is a flat row-major array, so a grid cell (row r, col c) maps to r *
                    // ColCount + c. For example, with ColCount 4, selected column 2 and i = 3 (row
                    // 2), the index is 2 * 4 + 2 = 10.
                    int nRxcIndex = (i - 1) * ybscreen.ybtx.Screen.TxcInfo_Port1.ColCount + nColIndex;

                    // The decimal spin-box value is truncated to ushort. The spin box's own
                    // Minimum and Maximum are what keep it within 0 to 65535.
                    ybscreen.ybtx.Screen.TxcInfo_Port1.Rxcs[nRxcIndex].Width = (ushort)numUpDown_Port1_RecWidth.Value;
                    TRxc rxc = ybscreen.ybtx.Screen.TxcInfo_Port1.Rxcs[nRxcIndex];
                    // Grid row i - 1 matches array row i - 1, so the grid must have RowCount rows
                    // and ColCount columns laid out the same way as Rxcs.
                    gridCell = dataGrid_Port1.Rows[i - 1].Cells[nColIndex];
                    // An empty slot shows only the localized "Empty card" text on white, even
                    // though its width was just written.
                    if (rxc.Empty)
                    {
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridCell.Value = GobalData.allcatalog.GetString("Empty card");
                        gridCell.Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        // The cell text is three lines (number, width, height), so the new width
                        // is visible at once after the assignment above.
                        gridCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" + GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" + GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                        // Cards flagged Seted get a fixed highlight back colour, and the others
                        // stay white, so the grid shows which cards are already configured.
                        if (rxc.Seted)
                            gridCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 11, 176, 26);
                        else
                            gridCell.Style.BackColor = System.Drawing.Color.White; ;

                        // A fixed selection style keeps the selected cell readable over either
                        // back colour.
                        gridCell.Style.SelectionBackColor = System.Drawing.Color.FromArgb(255, 51, 153, 255);
                        gridCell.Style.SelectionForeColor = System.Drawing.Color.Black;
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                }
            }
        }
        /// <summary>
        /// Gives every card in the selected cell's row of port 1 the height from
        /// numUpDown_Port1_RecHeight, then redraws that row. The column of the selection is
        /// ignored.
        /// </summary>
        private void btn_Port1_SameHeight_Click(object sender, EventArgs e)
        {
            if (dataGrid_Port1.SelectedCells.Count > 0)
            {
                TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
                YBScreen ybscreen = (YBScreen)selectedNode.Tag;

                DataGridViewCell gridCell = dataGrid_Port1.SelectedCells[0];
                int nRowIndex = gridCell.RowIndex;
                int nColIndex = gridCell.ColumnIndex;

                //循环列
                for (int i = 1; i <= ybscreen.ybtx.Screen.TxcInfo_Port1.ColCount; i++)
                {
                    // Row-major index with the row fixed and the column varying. For example, with
                    // ColCount 4 and selected row 1, i = 3 gives 1 * 4 + 2 = 6.
                    int nRxcIndex = nRowIndex * ybscreen.ybtx.Screen.TxcInfo_Port1.ColCount + (i - 1);

                    ybscreen.ybtx.Screen.TxcInfo_Port1.Rxcs[nRxcIndex].Height = (ushort)numUpDown_Port1_RecHeight.Value;
                    TRxc rxc = ybscreen.ybtx.Screen.TxcInfo_Port1.Rxcs[nRxcIndex];
                    // The grid cell in the same selected row and column i - 1 is redrawn to match
                    // the updated card.
                    gridCell = dataGrid_Port1.Rows[nRowIndex].Cells[i - 1];
                    if (rxc.Empty)
                    {
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridCell.Value = GobalData.allcatalog.GetString("Empty card");
                        gridCell.Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        gridCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" + GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" + GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                        if (rxc.Seted)
                            gridCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 11, 176, 26);
                        else
                            gridCell.Style.BackColor = System.Drawing.Color.White;
                        gridCell.Style.SelectionBackColor = System.Drawing.Color.FromArgb(255, 51, 153, 255);
                        gridCell.Style.SelectionForeColor = System.Drawing.Color.Black;
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                }
            }
        }
        /// <summary>
        /// Same as the port 1 width handler, but it works on TxcInfo_Port2, dataGrid_Port2 and
        /// numUpDown_Port2_RecWidth, walking every row of the selected column.
        /// </summary>
        private void btn_Port2_SameWidth_Click(object sender, EventArgs e)
        {
            if (dataGrid_Port2.SelectedCells.Count > 0)
            {
                TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
                YBScreen ybscreen = (YBScreen)selectedNode.Tag;

                DataGridViewCell gridCell = dataGrid_Port2.SelectedCells[0];
                int nRowIndex = gridCell.RowIndex;
                int nColIndex = gridCell.ColumnIndex;

                //循环行
                for (int i = 1; i <= ybscreen.ybtx.Screen.TxcInfo_Port2.RowCount; i++)
                {
                    // Same row-major mapping as port 1, using port 2's ColCount. With ColCount 3,
                    // column 1 and i = 2, the index is 1 * 3 + 1 = 4.
                    int nRxcIndex = (i - 1) * ybscreen.ybtx.Screen.TxcInfo_Port2.ColCount + nColIndex;

                    ybscreen.ybtx.Screen.TxcInfo_Port2.Rxcs[nRxcIndex].Width = (ushort)numUpDown_Port2_RecWidth.Value;
                    TRxc rxc = ybscreen.ybtx.Screen.TxcInfo_Port2.Rxcs[nRxcIndex];
                    gridCell = dataGrid_Port2.Rows[i - 1].Cells[nColIndex];
                    if (rxc.Empty)
                    {
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridCell.Value = GobalData.allcatalog.GetString("Empty card");
                        gridCell.Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        gridCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" + GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" + GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                        if (rxc.Seted)
                            gridCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 11, 176, 26);
                        else
                            gridCell.Style.BackColor = System.Drawing.Color.White; ;
                        gridCell.Style.SelectionBackColor = System.Drawing.Color.FromArgb(255, 51, 153, 255);
                        gridCell.Style.SelectionForeColor = System.Drawing.Color.Black;
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                }
            }
        }
        /// <summary>
        /// Port 2 counterpart of the same-height handler. It sets every card in the selected row to
        /// numUpDown_Port2_RecHeight and redraws that row.
        /// </summary>
        private void btn_Port2_SameHeight_Click(object sender, EventArgs e)
        {
            if(dataGrid_Port2.SelectedCells.Count > 0)
            {
                TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
                YBScreen ybscreen = (YBScreen)selectedNode.Tag;

                DataGridViewCell gridCell = dataGrid_Port2.SelectedCells[0];
                int nRowIndex = gridCell.RowIndex;
                int nColIndex = gridCell.ColumnIndex;

                //循环列
                for (int i = 1; i <= ybscreen.ybtx.Screen.TxcInfo_Port2.ColCount; i++)
                {
                    // The selected row times port 2's ColCount gives the start of that row in
                    // Rxcs, and i - 1 walks across it.
                    int nRxcIndex = nRowIndex * ybscreen.ybtx.Screen.TxcInfo_Port2.ColCount + (i - 1);

                    ybscreen.ybtx.Screen.TxcInfo_Port2.Rxcs[nRxcIndex].Height = (ushort)numUpDown_Port2_RecHeight.Value;
                    TRxc rxc = ybscreen.ybtx.Screen.TxcInfo_Port2.Rxcs[nRxcIndex];
                    gridCell = dataGrid_Port2.Rows[nRowIndex].Cells[i - 1];
                    if (rxc.Empty)
                    {
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridCell.Value = GobalData.allcatalog.GetString("Empty card");
                        gridCell.Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        gridCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" + GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" + GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                        if (rxc.Seted)
                            gridCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 11, 176, 26);
                        else
                            gridCell.Style.BackColor = System.Drawing.Color.White; ;
                        gridCell.Style.SelectionBackColor = System.Drawing.Color.FromArgb(255, 51, 153, 255);
                        gridCell.Style.SelectionForeColor = System.Drawing.Color.Black;
                        gridCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                }
            }
        }

        /// <summary>
        /// 异步屏比较接收卡端驱动长宽跟异步屏的长宽
        /// </summary>
        /// <param name="ybscreen"></param>
        /// <returns></returns>
        private bool Compare_Screen_Receiver_Size(YBScreen ybscreen)
        {
            // Returns true only when the screen uses a receiver card and the first card on port 1
            // is wider or taller than the soft size. In every case it resets or sets the colours
            // of the two size spin boxes and the visibility of lbl_Over, so it doubles as a UI
            // refresh.
            bool bRet = false;

            //非LED驱动卡时，隐藏提示信息，退出
            if (!ybscreen.breceivecard)
            {
                this.lbl_Over.Visible = false;
                this.numUpDown_Screen_W.ForeColor = Color.Black;
                this.numUpDown_Screen_H.ForeColor = Color.Black;
                return false;
            }

            //未添加接收卡时
            if (ybscreen.ybtx.Screen.TxcInfo_Port1.ColCount == 0
                || ybscreen.ybtx.Screen.TxcInfo_Port1.RowCount == 0)
            {
                // With zero rows or columns, Rxcs[0] below may not exist, so this early return
                // keeps the index in range and clears the warning.
                this.lbl_Over.Visible = false;
                this.numUpDown_Screen_W.ForeColor = Color.Black;
                this.numUpDown_Screen_H.ForeColor = Color.Black;
                return false;
            }

            //LED驱动卡 长宽大异步屏长宽时，越限颜色显示
            TRxc rxc = ybscreen.ybtx.Screen.TxcInfo_Port1.Rxcs[0];
            // Only Rxcs[0] on port 1 is compared. For example, a width of 256 against a soft_width
            // of 192 turns the width box red and makes the result true.
            if (rxc.Width > ybscreen.soft_width)
            {
                this.numUpDown_Screen_W.ForeColor = Color.Red;
                bRet = true;
            }
            else
                this.numUpDown_Screen_W.ForeColor = Color.Black;

            if (rxc.Height > ybscreen.soft_height)
            {
                this.numUpDown_Screen_H.ForeColor = Color.Red;
                bRet = true;
            }
            else
                this.numUpDown_Screen_H.ForeColor = Color.Black;

            // Either overflow shows lbl_Over. BringToFront keeps the label from being hidden
            // behind neighbouring controls.
            if (bRet)
            {
                this.lbl_Over.Visible = true;
                this.lbl_Over.BringToFront();
            }
            else
                this.lbl_Over.Visible = false;

            return bRet;
        }

        /// <summary>
        /// 控制卡IP地址
        ///     软件IP:格式(***.***.***.***)
        ///     控制卡IP:格式(***.***.***.***) *** 这个地方的数字范围为 0--255
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtbox_NetIPAddress_Leave(object sender, EventArgs e)
        {
            // Runs when the IP box loses focus. The text is trimmed first so that surrounding
            // spaces do not fail the format check.
            string ip_address = this.txtbox_NetIPAddress.Text.Trim();

            TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
            YBScreen ybscreen = (YBScreen)selectedNode.Tag;

            // Both checks take the text box and are given it to report problems on. The value is
            // saved only when it is a valid dotted address and does not clash with other screens
            // in the tree under the current network_mode. Otherwise nothing changes.
            if (GobalData.IsIP(ip_address, txtbox_NetIPAddress)
                && GobalData.Determine_IPInfo_NoConflict(ybscreen, (byte)ybscreen.network_mode, ip_address, this.treeview_ScreenList, txtbox_NetIPAddress))
            {
                // The model, the XML element and the file on disk are updated in that order, so
                // they stay in step after each accepted edit.
                ybscreen.ip = ip_address;

                this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_IP, ybscreen.ip.ToString());

                // The whole group-screen document is rewritten on every accepted edit, not
                // batched.
                YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
            }
        }

        /// <summary>
        /// 控制卡网络ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtbox_NetServerID_Leave(object sender, EventArgs e)
        {
            // Validates and stores the network ID typed for the selected screen when the box loses
            // focus.
            string server_id = this.txtbox_NetServerID.Text.Trim();

            TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
            YBScreen ybscreen = (YBScreen)selectedNode.Tag;

            // The text box cannot hold more than MaxLength characters, so this check accepts only
            // an ID of exactly MaxLength. A shorter one shows a warning, reselects the text and
            // keeps the old value.
            if (server_id.Length < this.txtbox_NetServerID.MaxLength)
            {
                string infomation = GobalData.allcatalog.GetString("Please enter a 12 byte length of network ID name.");
                string caption = GobalData.allcatalog.GetString("Prompt");
                MessageBox.Show(infomation, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtbox_NetServerID.Focus();
                this.txtbox_NetServerID.SelectAll();
                return;
            }

            // The conflict check gets the ID in place of an IP address, so IDs are checked for
            // uniqueness across the tree the same way IPs are.
            if (GobalData.Determine_IPInfo_NoConflict(ybscreen, (byte)ybscreen.network_mode, server_id, this.treeview_ScreenList, txtbox_NetServerID))
            {
                ybscreen.network_id = server_id;
                // The remote FTP directory is tied to the network ID, so both attributes are
                // written and saved together.
                ybscreen.remote_ftp_dir = server_id;

                this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, ybscreen.network_id);
                this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, ybscreen.remote_ftp_dir);

                YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
            }
        }

        /// <summary>
        /// 远程传播方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radbtn_NetStaticIP_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the panel to static-IP mode (network_mode 0). It shows only the static-IP
            // group box and saves the mode right away.
            this.grpbox_NetStaticIP.Visible = true;
            this.grpbox_NetServer.Visible = false;
            this.grpbox_DDNS.Visible = false;
            this.gbox_Van_Mode.Visible = false;

            // Mode values as used here: 0 is static IP, and 1 is the server-ID mode set by
            // radbtn_NetServer_CheckedChanged.
            int mode = 0;
            TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
            YBScreen ybscreen = (YBScreen)selectedNode.Tag;
            ybscreen.network_mode = mode;

            this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, ybscreen.network_mode.ToString());

            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);

            // When m_nAdvance is 1 the hint points to the controller IP configuration button.
            // Otherwise it explains that the values are used for newly installed software.
            if (m_nAdvance == 1)
                this.lbl_Info.Text = GobalData.allcatalog.GetString("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.");
            else
                this.lbl_Info.Text = GobalData.allcatalog.GetString("The current window <controller IP address>, <port> parameters will be used for corresponding new installed software which have set net ID infos.");
        }

        /// <summary>
        /// 系统默认的网络传输模式，现软件已经改变：不再是静态IP，而改为服务ID传输模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radbtn_NetServer_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the radio button being unchecked. Returning early keeps
            // the deselect event from overwriting the mode.
            if (!this.radbtn_NetServer.Checked)
            {
                return;
            }
            this.grpbox_NetStaticIP.Visible = false;
            this.grpbox_NetServer.Visible = true;
            this.grpbox_DDNS.Visible = false;
            this.gbox_Van_Mode.Visible = false;

            int mode = 1;
            TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
            YBScreen ybscreen = (YBScreen)selectedNode.Tag;
            ybscreen.network_mode = mode;


            // IPAddress.TryParse also accepts shortened forms such as "10.1", so the extra
            // four-part test requires a full dotted quad. A stored ftp_ip that fails either test
            // is replaced by server_ip.
            string ftp_ip = ybscreen.ftp_ip;
            IPAddress address;
            if (!IPAddress.TryParse(ftp_ip, out address) || ftp_ip.Split('.').Length != 4)
            {
                //将服务器IP和交互IP设置为一致
                ybscreen.ftp_ip = ybscreen.server_ip;
                // The replacement is written to the XML element and shown in the FTP IP box, so
                // the UI, the model and the file agree.
                this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, ybscreen.ftp_ip);
                txtbox_FTPIP.Text = ybscreen.ftp_ip;
            }

            // The mode is stored as its integer text, for example "1".
            this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, ybscreen.network_mode.ToString());

            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);

            if (m_nAdvance == 1)
                this.lbl_Info.Text = GobalData.allcatalog.GetString("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.");
            else
                this.lbl_Info.Text = GobalData.allcatalog.GetString("The option of current window <Network ID> will used for corresponding new installed software which have set net ID infos.");
        }

        /// <summary>
        /// ftp端口服务器
        /// </summary>
        private void num_FTPPort_ValueChanged(object sender, EventArgs e)
        {
            // Every change of the spin box, including each arrow click, stores the port and
            // rewrites the XML file.
            int port = (int)this.num_FTPPort.Value;
            TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
            YBScreen ybscreen = (YBScreen)selectedNode.Tag;
            ybscreen.ftp_port = port;

            this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, ybscreen.ftp_port.ToString());

            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
        }

        /// <summary>
        /// ftp IP地址
        /// </summary>
        private void txtbox_FTPIP_Leave(object sender, EventArgs e)
        {
            // Validates the FTP server address on leaving the box, with the same IP format and
            // conflict checks as the controller IP.
            string ip_address = this.txtbox_FTPIP.Text.Trim();

            TreeNode selectedNode = this.treeview_ScreenList.SelectedNode;
            YBScreen ybscreen = (YBScreen)selectedNode.Tag;

            // On failure ftp_ip keeps its previous value, so a later switch to server mode can
            // still replace an invalid stored address.
            if (GobalData.IsIP(ip_address, txtbox_FTPIP)
                && GobalData.Determine_IPInfo_NoConflict(ybscreen, (byte)ybscreen.network_mode, ip_address, this.treeview_ScreenList, txtbox_FTPIP))
            {
                ybscreen.ftp_ip = ip_address;

                this.m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, ybscreen.ftp_ip.ToString());

                YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
            }
        }

        /// <summary>
        /// CPU类型：U型16位网络ID,  M型12位网络ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtbox_NetServerID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only ASCII letters, digits, '_', '-', '.', Backspace and Enter in the network
            // ID. Setting Handled drops any other key before it reaches the box.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) &&
                ((e.KeyChar < 'a') || (e.KeyChar > 'z')) &&
                ((e.KeyChar < 'A') || (e.KeyChar > 'Z')) &&
                (e.KeyChar != '_') &&
                (e.KeyChar != '-') &&
                (e.KeyChar != '.') &&
                (e.KeyChar != (char)Keys.Back) &&
                (e.KeyChar != (char)Keys.Enter))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 垂直IP地址限定键盘内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtbox_NetIPAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Restricts the IP box to digits, dots, Backspace and Enter. Range and format are
            // checked later by GobalData.IsIP on Leave.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) &&//数值
                (e.KeyChar != '.') &&//点分符
               (e.KeyChar != (char)Keys.Back) &&
               (e.KeyChar != (char)Keys.Enter))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 导出软件参数配置文件
        /// </summary>
        /// <param name="yb_export_path"></param>
        private bool Export_Soft_ScreenParameters_Config(string yb_export_path)
        {
            bool bfinish = false;
            // Builds the export layout under yb_export_path: soft_program.xml, a programlist
            // folder path and resource\scan. It returns true only if saving the group info throws
            // nothing.
            int nLastIndex = yb_export_path.LastIndexOf('\\');
            string foldername = yb_export_path.Substring(nLastIndex + 1);

            string project_path_str = yb_export_path;
            // Paths are joined with literal backslashes, so the layout assumes Windows-style
            // separators.
            string project_programlist_path_str = project_path_str + "\\programlist";
            string project_export_resource_scan_path_str = project_path_str + "\\resource";
            string project_export_soft_program_xml = project_path_str + "\\soft_program.xml";

            string project_resource_path_str = "..\\resource";//工程资源目录
            string project_resource_scan_path_str = project_resource_path_str + "\\scan";//工程Scan目录

            // Missing folders are created step by step. An existing folder is reused, and its
            // contents are left as they are.
            if (!Directory.Exists(project_path_str))
                Directory.CreateDirectory(project_path_str);

            if (!Directory.Exists(project_export_resource_scan_path_str))
                Directory.CreateDirectory(project_export_resource_scan_path_str);

            // The scan files go to <export>\resource\scan, the same relative layout that
            // Import_Led_ConfigFile reads back.
            string project_export_resource_scan_path_rc_vs = project_export_resource_scan_path_str + "\\scan"; // \\..\\resource\\scan

            if (!Directory.Exists(project_export_resource_scan_path_rc_vs))
                Directory.CreateDirectory(project_export_resource_scan_path_rc_vs);
            //////////////////////////////生成Soft_Program_Config.XML配置文件/////////////////////////////////////////////
            YBProgramXmlTools ybprogramXml = new YBProgramXmlTools();
            TreeNode group_screen_node = null;
            XmlDocument soft_program_config_xml = new XmlDocument();
            // Reads the current project's group-screen XML into group tree nodes. Those nodes are
            // what Save_Group_Node_Info writes into the exported soft_program.xml.
            TreeNode[] project_program_nodes = ybprogramXml.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(g_yb_project_group_screen_xml_path, false, null, ref group_screen_node, ref soft_program_config_xml);
            try
            {
                for (int ngroup = 0; ngroup < project_program_nodes.Length; ngroup++)
                {
                    TreeNode groupNode = project_program_nodes[ngroup];
                    YBGroup ybgroup = (YBGroup)groupNode.Tag;

                    for (int nscreen = 0; nscreen < groupNode.Nodes.Count; nscreen++)
                    {
                        TreeNode screenNode = groupNode.Nodes[nscreen];
                        YBScreen ybscreen = (YBScreen)screenNode.Tag;
                    }
                }

                DirectoryInfo project_export_path_d_i = new DirectoryInfo(project_path_str);
                project_export_path_d_i.GetDirectories();

                // The exported XML, the programlist path and the scan folder are passed on, so the
                // file written there refers to the export folder, not the project.
                this.Save_Group_Node_Info(project_export_soft_program_xml, project_programlist_path_str, project_export_resource_scan_path_rc_vs, project_program_nodes);
                bfinish = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false instead of thrown, so the export
                // thread can still post a failure message.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Export_Soft_Project_Package", ex.Message);
                bfinish = false;
            }
            return bfinish;
        }

        private void Save_Group_Node_Info(string project_program_soft_xml, string programlist_path, string project_resource_scan_path, TreeNode[] project_program_nodes)
        {
            YBProgramXmlTools ybprogramXml = new YBProgramXmlTools();

            // An older soft_program.xml at the target is deleted first, so the file is freshly
            // created and not merged into.
            FileInfo file_info = new FileInfo(project_program_soft_xml);
            if (file_info.Exists)
            {
                file_info.Delete();
            }

            // The YB_Create_Soft_Group_Screen_Xml call writes the soft XML from the given tree
            // nodes and paths.
            ybprogramXml.YB_Create_Soft_Group_Screen_Xml(project_program_soft_xml, programlist_path, project_resource_scan_path, project_program_nodes);
        }

        /// <summary>
        /// 获取不在存的程序目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string Export_ScreenParameters_FolderName(string path)
        {
            // Returns a folder name under path that does not exist yet, starting from
            // "LedYQ_Config" and then adding 1, 2 and so on. The result is a bare name, not a full
            // path.
            string new_project_filename = "LedYQ_Config";
            int i = 1;

            string newproject = Path.Combine(path, new_project_filename);
            // The plain name is returned when it is free, so the numbered form is used only after
            // a clash.
            if (!Directory.Exists(newproject))
                return new_project_filename;

            string new_project_filename_suffix = "";
            // Counts up until a free name is found. For example, if LedYQ_Config and LedYQ_Config1
            // both exist, the result is LedYQ_Config2.
            while (Directory.Exists(newproject))
            {
                new_project_filename_suffix = new_project_filename + i;
                newproject = Path.Combine(path, new_project_filename_suffix);
                i++;
            }
            return new_project_filename_suffix;
        }

        /// <summary>
        /// 导入Led配置文件
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="aimPath"></param>
        private bool Import_Led_ConfigFile(string srcPath, string aimPath)
        {
            // aimPath is given a trailing separator so that the file name can be appended directly
            // in the copy below.
            if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                aimPath += Path.DirectorySeparatorChar;

            int nLastIndex = srcPath.LastIndexOf('\\');
            string foldername = srcPath.Substring(nLastIndex + 1);

            // The source folder must follow the export layout: soft_program.xml and resource\scan
            // directly under srcPath.
            string import_config_path = srcPath;
            string import_resource_path = import_config_path + "\\resource";
            string import_resource_scan_path = import_resource_path + "\\scan";
            string import_config_file = import_config_path + "\\soft_program.xml";

            // Step 1 copies soft_program.xml over the project's copy before the try block, so a
            // missing or locked file throws to the caller and is not returned as false.
            string project_programlist_path_str = aimPath + "\\programlist";
            string project_resource_path_str = aimPath + "\\resource";
            string project_resource_scan_path_str = project_resource_path_str + "\\scan";

            //1. 替换soft_program.xml文件
            File.Copy(import_config_file, aimPath + Path.GetFileName(import_config_file), true);

            //2. 清空programlist
            try
            {
                // Step 2 deletes programlist and resource recursively, including the project's
                // existing scan files, which is why the import button warns that program
                // information will be cleared.
                DirectoryInfo programlist_info = new DirectoryInfo(project_programlist_path_str);
                //如果存在则清空所有子目录和文件
                if (programlist_info.Exists)
                    programlist_info.Delete(true);

                // The whole resource folder goes, not only scan, and just the scan folder is
                // recreated and refilled.
                DirectoryInfo resource_info = new DirectoryInfo(project_resource_path_str);
                //如果存在则清空所有子目录和文件
                if (resource_info.Exists)
                    resource_info.Delete(true);

                //重新生成目录
                Directory.CreateDirectory(project_programlist_path_str);
                // The folders are recreated empty so the copies below have a target and the
                // program list starts empty.
                Directory.CreateDirectory(project_resource_path_str);
                Directory.CreateDirectory(project_resource_scan_path_str);

                //3. 替换resource/scan目录
                String[] strEntries = Directory.GetFileSystemEntries(import_resource_scan_path);
                // Only the top-level entries of the source scan folder are copied, overwriting
                // same-named files.
                foreach (String s in strEntries)
                    File.Copy(s, project_resource_scan_path_str + "\\" + Path.GetFileName(s), true);

                // True means all the folder steps finished. Any exception inside the try returns
                // false, and by then the old folders may already be gone.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 显示窗口消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="bEnabled"></param>
        private void Show_WinForm_Message(string msg, bool bEnabled)
        {
            // Lets worker threads update the status text and button state. BeginInvoke runs the
            // delegate on the form's UI thread and does not wait for it, so the calling thread
            // carries on at once.
            MethodInvoker method = () =>
            {
                toolStripStatusLabel_Status.Text = msg;
                SetCommButtonEnabled(bEnabled);
            };
            // Calls queued with BeginInvoke run in the order they were posted, so status messages
            // appear in sequence.
            this.BeginInvoke(method);
        }

        #region 线程部分
        /// <summary>
        /// 导入Led配置文件线程
        /// </summary>
        private void Thread_Import_Led_ConfigFile()
        {
            // New threads do not take the UI culture of the main thread. Replacing '_' with '-'
            // turns a language code such as "zh_CN" into the culture name "zh-CN".
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));

            string message = GobalData.allcatalog.GetString("Importing screen parameter file");
            // Buttons are disabled while the import runs and re-enabled by the finally block
            // below.
            Show_WinForm_Message(message + " ......", false);

            bool bfinish = false;
            try
            {
                // Reads the folder chosen by btn_Import_Click from the shared field and copies it
                // into g_yb_project_path.
                bfinish = Import_Led_ConfigFile(g_yb_import_project_path, g_yb_project_path);

                #region 全局数据
                // Tree and XML work touches controls and form fields, so it is queued to the UI
                // thread instead of being run on this worker thread.
                MethodInvoker method_import_m_group_screen_xml = () =>
                {
                    // Reloads the screen tree and m_group_screen_xml from the project's
                    // group-screen XML written by the import.
                    TreeNode[] yb_group_node_s = this.YB_OnLoad_Group_Screen_TreeView_By_Soft_Program_XML(g_yb_project_group_screen_xml_path, ref  m_group_screen_xml);
                    treeview_ScreenList.ExpandAll();

                    //获取项目下的网络服务器配置
                    YBScreenXmlTools.Get_Network_Server_Info(g_yb_project_group_screen_xml_path);

                    //修改异步屏文件中scan_path、receivecard_path数据
                    int index = -1;
                    for (int tree_group_i = 0; tree_group_i < yb_group_node_s.Length; tree_group_i++)
                    {
                        TreeNode group_node = yb_group_node_s[tree_group_i];

                        for (int tree_screen_i = 0; tree_screen_i < group_node.Nodes.Count; tree_screen_i++)
                        {
                            TreeNode screen_node = group_node.Nodes[tree_screen_i];
                            YBScreen ybscreen = (YBScreen)screen_node.Tag;

                            // Only the file name of each scan path is kept, and it is re-rooted in
                            // this project's scan folder. For example, "D:\\old\\scan\\a.xml"
                            // becomes g_yb_project_scan_xml_path + "\\a.xml". A path with no
                            // backslash is kept whole, because LastIndexOf returns -1.
                            index = ybscreen.scan_path.LastIndexOf("\\");
                            ybscreen.scan_path = g_yb_project_scan_xml_path + "\\" + ybscreen.scan_path.Substring(index + 1);

                            index = ybscreen.receivecard_path.LastIndexOf("\\");
                            ybscreen.receivecard_path = g_yb_project_scan_xml_path + "\\" + ybscreen.receivecard_path.Substring(index + 1);

                            // Finds the screen's XML element so the rewritten paths persist in the
                            // file, not only in memory.
                            XmlElement screenxe = YBScreenXmlTools.Get_XmlElement_Screen(m_group_screen_xml, ybscreen);

                            screenxe.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ScanPath, ybscreen.scan_path);
                            screenxe.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath, ybscreen.receivecard_path);
                        }
                    }

                    // A single save after all screens keeps the file write to one pass.
                    YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
                };
                // The success message in finally is posted after this delegate, so it runs only
                // after the tree reload.
                this.BeginInvoke(method_import_m_group_screen_xml);
                #endregion
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("Fm_ScreenParams", "Thread_Import_Led_ConfigFile", ex.Message);
                bfinish = false;
            }
            finally
            {
                // The final message re-enables the buttons whatever the outcome.
                string msg = "";
                if (!bfinish)
                    msg = message + GobalData.allcatalog.GetString(" failed!");
                else
                    msg = message + GobalData.allcatalog.GetString(" successed!");
                // On the failure path the message is the localized base text followed by the
                // localized " failed!" suffix.
                Show_WinForm_Message(msg, true);
            }
        }

        /// <summary>
        /// 导出Led配置文件线程
        /// </summary>
        private void Thread_Export_Led_ConfigFile()
        {
            // Sets the thread's UI culture the same way as the import thread, so the localized
            // messages built here match the interface.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));

            string message = GobalData.allcatalog.GetString("Exporting screen parameter file");
            Show_WinForm_Message(message + " ......", false);

            bool bfinish = false;
            try
            {
                // Exports to the folder chosen in btn_Export_Click. A false result or an exception
                // both lead to the failure message.
                bfinish = Export_Soft_ScreenParameters_Config(g_yb_export_project_path);
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("Fm_ScreenParams", "Thread_Export_Led_ConfigFile", ex.Message);
                bfinish = false;
            }
            finally
            {
                string msg;
                if (!bfinish)
                    msg = message + GobalData.allcatalog.GetString(" failed!");
                else
                    msg = message + GobalData.allcatalog.GetString(" successed!");
                Show_WinForm_Message(msg, true);
            }
        }
        #endregion

        #region 按钮
        /// <summary>
        /// 导入参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Import_Click(object sender, EventArgs e)
        {

            // The user must confirm first, because a successful import replaces the project's
            // screen file and program folders.
            string caption = GobalData.allcatalog.GetString("Prompt");
            string message = GobalData.allcatalog.GetString("After the import screen parameter functions in the software program information will be cleared! Continue?");
            if (MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                == DialogResult.OK)
            {
                // A folder, not a file, is picked. ShowNewFolderButton is off because the folder
                // must already hold an export.
                FolderBrowserDialog ofd = new FolderBrowserDialog();
                ofd.ShowNewFolderButton = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string import_filePath = ofd.SelectedPath;

                    int nLastIndex = import_filePath.LastIndexOf('\\');
                    string foldername = import_filePath.Substring(nLastIndex + 1);

                    //检查屏参数目录下的soft_program.xml是否存在。存在就进行读取配置，不存在就配置失败。
                    //读取文件读取项目信息配置
                    string import_screen_soft_program_xml = import_filePath + "\\soft_program.xml";
                    string s_errorInfo = "";
                    // The folder is accepted only if soft_program.xml exists and passes fm_main's
                    // check. Either failure sets a status message and stops before any file is
                    // touched.
                    if (File.Exists(import_screen_soft_program_xml))
                    {
                        if (!fm_main.YB_FmMain_Check_Xml_By_Soft_Program_XML(import_screen_soft_program_xml))
                        {
                            s_errorInfo = GobalData.allcatalog.GetString("Screen parameter file is invalid!");
                            this.toolStripStatusLabel_Status.Text = s_errorInfo;
                            return;
                        }
                    }
                    else
                    {
                        s_errorInfo = GobalData.allcatalog.GetString("Screen parameter file is incomplete!");
                        this.toolStripStatusLabel_Status.Text = s_errorInfo;
                        return;
                    }
                    // The path goes to the worker through this field, so it must be set before
                    // Start.
                    g_yb_import_project_path = import_filePath;
                    // A new thread is started per import and not joined, so the click handler
                    // returns and the form stays responsive.
                    Thread Thread_import_file = new Thread(new ThreadStart(Thread_Import_Led_ConfigFile));
                    Thread_import_file.Start();
                }
            }
        }

        /// <summary>
        /// 导出参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // A save-file dialog is used to pick a folder name. The default name is the first free
            // LedYQ_Config name on the desktop.
            FileDialog sfd = new SaveFileDialog();//创建文件保存框
            sfd.Title = GobalData.allcatalog.GetString("Export");
            sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            sfd.FileName = Export_ScreenParameters_FolderName(sfd.InitialDirectory);
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string filepath = sfd.FileName;
                // A name containing a dot after its first character, such as "cfg.xml", or an
                // empty path is rejected, since the result is created as a folder.
                if (Path.GetFileName(filepath).IndexOf('.') > 0 || filepath == "")
                {
                    string message = GobalData.allcatalog.GetString("Please enter the correct folder name!");
                    YBLedFormPubMethod.YB_Message_Show(message, MessageBoxIcon.Error);
                    return;
                }
                // The chosen path is handed to Thread_Export_Led_ConfigFile through this field
                // before its thread starts.
                g_yb_export_project_path = filepath;
                Thread Thread_export_file = new Thread(new ThreadStart(Thread_Export_Led_ConfigFile));
                Thread_export_file.Start();
            }
        }
        #endregion
        #endregion
    }
}
