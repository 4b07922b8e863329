/*
 * Event handlers for the receive-card connection maps of two network ports, plus the handler that
 * starts sending the map to the screen. Each map is a flat array of TRxc cards, stored row by row
 * in TxcInfo_Port1 or TxcInfo_Port2 of the screen attached to the selected tree node, and shown
 * one card per cell in dataGrid_Port1 or dataGrid_Port2. The spinbox and checkbox handlers write
 * one field of the selected cell's card and then redraw that cell from the card. Clicking a cell
 * numbers it from a per-port counter (m_nPort1_MaxSort_Ord or m_nPort2_MaxSort_Ord). Handlers that
 * reload the grid or the editors detach the linked handlers first and reattach them afterwards, so
 * that loading data is not treated as an edit or a click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using XPTable.Models;

using GNU.Gettext.WinForms;
using GNU.Gettext;

namespace ValneFen
{
    public partial class Fm_ScreenParams : Form
    {
        /// <summary>
        /// Writes the spinbox width into the card under the first selected cell and redraws that
        /// cell. It assumes the selected tree node's Tag is a YBProgram.YBScreen, and that the
        /// grid's shape matches TxcInfo_Port1.ColCount, so the computed index lies inside Rxcs.
        /// </summary>
        private void numUpDown_Port1_RecWidth_ValueChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port1.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port1.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;


                // Cards are stored row by row, so the index is row * ColCount + col. For example,
                // with 4 columns, row 2 and column 1 give 2 * 4 + 1 = 9.
                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + iCol;
                // The decimal spinbox value is cast to ushort, which drops any fraction. A value
                // outside 0..65535 would raise OverflowException.
                yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex].Width = (ushort)numUpDown_Port1_RecWidth.Value;
                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex];
                dgvCell = dataGrid_Port1.Rows[iRow].Cells[iCol];
                // An empty card shows only the translated "Empty card" text, centred on a white
                // background. Its number and size are kept in the card but not displayed.
                if (rxc.Empty)
                {
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {
                    // A non-empty card shows three lines: its sort number, its width and its
                    // height. Each label goes through the translation catalog.
                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    // Cards that already have a number (Seted) get the marked background colour,
                    // and cards without one stay white. This lets the user see which cards still
                    // need to be clicked.
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    // The selection colours are set on every card, so a selected cell keeps
                    // readable black text whatever its background colour is.
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    /* 如果改变了第一个接收卡的宽高，说明用户认为他子屏的接收卡是带宽高采集的接收卡 */
                    if ((0 == iRow) && (0 == iCol))
                    {
                        // Editing the top-left card marks the screen as using size-reporting
                        // receive cards only when the current device's XML node holds 1. Any other
                        // number clears the flag. Text that is not a number makes Convert.ToInt32
                        // throw.
                        if (Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
                        {
                            yb_screen.breceivecard = true;
                        }
                        else
                        {
                            yb_screen.breceivecard = false;
                        }

                        // After the flag is set, the screen and receiver sizes are compared again,
                        // using the new size of the first card.
                        this.Compare_Screen_Receiver_Size(yb_screen);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the width handler, but it writes Height. Editing the top-left card also
        /// updates breceivecard and runs the size comparison.
        /// </summary>
        private void numUpDown_Port1_RecHeight_ValueChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port1.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port1.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;


                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + iCol;
                yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex].Height = (ushort)numUpDown_Port1_RecHeight.Value;
                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex];
                dgvCell = dataGrid_Port1.Rows[iRow].Cells[iCol];
                if (rxc.Empty)
                {
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {

                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    /* 如果改变了第一个接收卡的宽高，说明用户认为他子屏的接收卡是带宽高采集的接收卡 */
                    if ((0 == iRow) && (0 == iCol))
                    {
                        if (Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
                        {
                            yb_screen.breceivecard = true;
                        }
                        else
                        {
                            yb_screen.breceivecard = false;
                        }

                        this.Compare_Screen_Receiver_Size(yb_screen);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the checkbox state into the selected card's Empty flag and redraws the cell.
        /// </summary>
        private void chk_Port1_EmptyCard_CheckedChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port1.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port1.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;


                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + iCol;
                yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex].Empty = chk_Port1_EmptyCard.Checked;
                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex];
                // Marking a card empty takes one step back from the click counter, so the next
                // clicked card reuses that number. The counter stops at zero. Clearing the flag
                // does not add the step back, and the card's old SetOrd is kept.
                if (rxc.Empty)
                {
                    //先将排序号减少1
                    if (m_nPort1_MaxSort_Ord > 0)
                    {
                        m_nPort1_MaxSort_Ord--;
                    }

                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {

                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Handles changes to both the row and the column count. It rebuilds the Port2 card array
        /// and the grid at the new size. Card numbers and Empty flags are not carried over.
        /// </summary>
        private void numUpDown_Port2_RowCount_ValueChanged(object sender, EventArgs e)
        {
            TreeNode tn = this.treeview_ScreenList.SelectedNode;
            YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
            YBProgram.TRxc rxc_new = null;
            // When a map already exists, its first card is kept as the template for the new cards.
            // If that slot is null, the template stays null and new cards keep TRxc's default
            // size.
            if ((yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount > 0) &&
                (yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount > 0))
            {
                if (yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[0] != null)
                {
                    rxc_new = yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[0];
                }
            }
            else
            {
                // With no existing map, the template size comes from the width and height
                // spinboxes.
                rxc_new = new YBProgram.TRxc();
                rxc_new.Width = (ushort)numUpDown_Port2_RecWidth.Value;
                rxc_new.Height = (ushort)numUpDown_Port2_RecHeight.Value;
            }

            // The counts must be stored before the array is allocated, because the array size and
            // every later index use them. A zero count gives an empty array and an empty grid.
            yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount = (ushort)numUpDown_Port2_ColCount.Value;
            yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount = (ushort)numUpDown_Port2_RowCount.Value;

            // The new array replaces the old one, so every card starts again from a new TRxc.
            yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs = new YBProgram.TRxc[yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount * yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount];

            // The click counter restarts because no card in the new array has a number yet.
            m_nPort2_MaxSort_Ord = 0;
            for (int row = 0; row < yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount; row++)
            {
                for (int col = 0; col < yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount; col++)
                {
                    int nIndex = row * yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + col;
                    // Every slot of the freshly allocated array is null, so each slot receives a
                    // new card that copies only the template's width and height.
                    if (yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex] == null)
                    {
                        YBProgram.TRxc rxc = new YBProgram.TRxc();
                        if (rxc_new != null)
                        {
                            rxc.Width = rxc_new.Width;
                            rxc.Height = rxc_new.Height;
                        }
                        yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex] = rxc;
                    }
                }
            }

            /* 这里一定要将 dDataGrid 的 SelectionChanged 事件取消，否则在加载连接图过程中，会多次触发状态栏的点灯 */
            dataGrid_Port2.SelectionChanged -= new EventHandler(dataGrid_Port2_SelectionChanged);

            // Columns are rebuilt with headers 1..ColCount. Each column has a fixed width and
            // cannot be resized or sorted, so each cell maps to exactly one card.
            dataGrid_Port2.Columns.Clear();
            for (int col = 1; col <= yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount; col++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Resizable = DataGridViewTriState.False;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = col.ToString();
                column.Width = CONNECTION_GRID_WIDTH;

                dataGrid_Port2.Columns.Add(column);
            }

            /* 第二网口接收卡连接图大小调节 */
            if ((dataGrid_Port2.Columns.Count > 0) && (yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount > 0))
            {
                // Rows are added only when there is at least one column and one row. Each row gets
                // the fixed height that the row-header painter also uses.
                dataGrid_Port2.Rows.Add(yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount);
                for (int row = 0; row < yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount; row++)
                {
                    dataGrid_Port2.Rows[row].Resizable = DataGridViewTriState.False;
                    dataGrid_Port2.Rows[row].Height = CONNECTION_GRID_HEIHGT;
                }
            }
            // Fills every cell with number, width and height text. It does not set the Empty text
            // or the background colour here.
            for (int row = 0; row < yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount; row++)
            {
                for (int col = 0; col < yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount; col++)
                {
                    int nIndex = row * yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + col;

                    DataGridViewCell dgvCell = dataGrid_Port2.Rows[row].Cells[col];
                    /* 设置单元格的值 */
                    dgvCell.Value =
                                GobalData.allcatalog.GetString("NO.") + ": " + yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].SetOrd + "\r\n" +
                                GobalData.allcatalog.GetString("Width") + ": " + yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Width + "\r\n" +
                                GobalData.allcatalog.GetString("Height") + ": " + yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Height;

                    /* 设置选择时的单元格风格 */
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }

            /* 清空选择 */
            dataGrid_Port2.ClearSelection();

            // The selection handler is reattached only after ClearSelection. This way neither
            // building the grid nor clearing it numbers a card.
            dataGrid_Port2.SelectionChanged += new EventHandler(dataGrid_Port2_SelectionChanged);
        }

        /// <summary>
        /// Shared by all Port2 sort buttons. It picks a numbering pattern from the clicked button's
        /// Name, renumbers the cards, and then reloads the grid from the result.
        /// </summary>
        private void btn_Port2_Sort_B_R_Z_Click(object sender, EventArgs e)
        {
            TreeNode tn = this.treeview_ScreenList.SelectedNode;
            YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;

            YBProgram.TRxc_Sort rxc_sort = YBProgram.TRxc_Sort.Custom;
            // The choice depends on the exact control Name strings, so renaming a button changes
            // which pattern it applies. A Name with no matching case keeps Custom.
            switch (((Button)sender).Name)
            {
                case "btn_Port2_Sort_B_R_Z":
                    rxc_sort = YBProgram.TRxc_Sort.R_B_Z;
                    break;
                case "btn_Port2_Sort_B_L_Z":
                    rxc_sort = YBProgram.TRxc_Sort.L_B_Z;
                    break;
                case "btn_Port2_Sort_T_R__Z":
                    rxc_sort = YBProgram.TRxc_Sort.R_T_Z;
                    break;
                case "btn_Port2_Sort_T_L_Z":
                    rxc_sort = YBProgram.TRxc_Sort.L_T_Z;
                    break;

                case "btn_Port2_Sort_B_R_N":
                    rxc_sort = YBProgram.TRxc_Sort.R_B_N;
                    break;
                case "btn_Port2_Sort_T_R_N":
                    rxc_sort = YBProgram.TRxc_Sort.R_T_N;
                    break;
                case "btn_Port2_Sort_B_L_N":
                    rxc_sort = YBProgram.TRxc_Sort.L_B_N;
                    break;
                case "btn_Port2_Sort_T_L_N":
                    rxc_sort = YBProgram.TRxc_Sort.L_T_N;
                    break;

                case "btn_Port2_Sort_Custom":
                    rxc_sort = YBProgram.TRxc_Sort.Custom;
                    break;
            }

            // The chosen pattern is stored on the port before the cards are renumbered, so the
            // saved map records how the numbers were made.
            yb_screen.ybtx.Screen.TxcInfo_Port2.Sort = rxc_sort;
            // Rxcs is passed by ref, so Set_Rxcs_Sort may change the array itself as well as the
            // cards in it. The column and row counts tell it how the flat array is laid out.
            this.Set_Rxcs_Sort(rxc_sort, yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount, yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount, ref yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs);

            // Both count spinboxes share the rebuild handler. It is detached, together with the
            // selection handler, so that Load_Rxcs_Connection can set the spinboxes and the grid
            // without rebuilding the array or numbering a cell.
            this.numUpDown_Port2_ColCount.ValueChanged -= new EventHandler(numUpDown_Port2_RowCount_ValueChanged);
            this.numUpDown_Port2_RowCount.ValueChanged -= new EventHandler(numUpDown_Port2_RowCount_ValueChanged);
            this.dataGrid_Port2.SelectionChanged -= new EventHandler(dataGrid_Port2_SelectionChanged);

            m_nPort2_MaxSort_Ord = 0;
            // The counter is reset and then passed by ref, so Load_Rxcs_Connection leaves it at
            // the value that later clicks continue from.
            Load_Rxcs_Connection(Convert.ToInt32(GobalData.ReceiveCard_Net_Port.Net_Port_Port2), yb_screen.ybtx, this.numUpDown_Port2_ColCount, this.numUpDown_Port2_RowCount, this.dataGrid_Port2, ref m_nPort2_MaxSort_Ord);

            // Only in Custom mode is the selection cleared, so no cell is numbered before the user
            // clicks one.
            if (rxc_sort == YBProgram.TRxc_Sort.Custom)
            {
                dataGrid_Port2.ClearSelection();
            }

            this.dataGrid_Port2.SelectionChanged += new EventHandler(dataGrid_Port2_SelectionChanged);
            this.numUpDown_Port2_ColCount.ValueChanged += new EventHandler(numUpDown_Port2_RowCount_ValueChanged);
            this.numUpDown_Port2_RowCount.ValueChanged += new EventHandler(numUpDown_Port2_RowCount_ValueChanged);
        }

        /// <summary>
        /// Draws the row header itself. It paints the header area in the system control colour and
        /// writes the 1-based row number on it.
        /// </summary>
        private void dataGrid_Port2_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int nRowHeaderWidth = dataGrid_Port2.RowHeadersWidth;
            int nRowHeight = CONNECTION_GRID_HEIHGT;

            // The rectangle starts 2 pixels in from the left and is 1 pixel shorter than the row,
            // so the header's border lines are left visible.
            Rectangle rectRowHeader = new Rectangle(2, e.RowBounds.Top, dataGrid_Port2.RowHeadersWidth - 2, e.RowBounds.Height - 1);
            using (Brush b = new SolidBrush(SystemColors.Control))
            {
                e.Graphics.FillRectangle(b, rectRowHeader);
            }
            // Numbers are drawn only for rows at or below the first row shown after scrolling.
            if (e.RowIndex >= dataGrid_Port2.FirstDisplayedScrollingRowIndex)
            {
                using (SolidBrush rowHeaderNumberBrush = new SolidBrush(dataGrid_Port2.RowHeadersDefaultCellStyle.ForeColor))
                {
                    int nNumberIndex = 0;
                    nNumberIndex = e.RowIndex + 1;
                    string rowNumber = nNumberIndex.ToString();
                    // Mono leaves the inherited row style without a font; the grid's own stands in.
                    Font font = e.InheritedRowStyle.Font ?? dataGrid_Port2.Font;
                    // The text starts at the middle of the header and is centred vertically on the
                    // fixed row height. For example, with a header 40 wide, row height 60 and font
                    // height 12, it is drawn at X + 20, Y + 30 - 6 = Y + 24.
                    e.Graphics.DrawString(rowNumber, font, rowHeaderNumberBrush, (float)(e.RowBounds.Location.X + nRowHeaderWidth / 2), (float)(e.RowBounds.Location.Y + nRowHeight / 2 - font.Height / 2));
                }
            }
        }

        /// <summary>
        /// Clicking a cell numbers its card if it has no number yet. For example, with the counter
        /// at 3, an unnumbered non-empty card becomes number 4. A card that already has a number
        /// keeps it. The handler then redraws the cell and loads the card into the editors.
        /// </summary>
        private void dataGrid_Port2_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port2.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port2.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;

                // The editor handlers are detached while the editors are filled. Otherwise,
                // setting the number spinbox would mark the card as numbered again, and setting
                // the size spinboxes would write the sizes straight back into the card.
                this.numUpDown_Port2_Number.ValueChanged -= new EventHandler(numUpDown_Port2_Number_ValueChanged);
                this.numUpDown_Port2_RecWidth.ValueChanged -= new EventHandler(numUpDown_Port2_RecWidth_ValueChanged);
                this.numUpDown_Port2_RecHeight.ValueChanged -= new EventHandler(numUpDown_Port2_RecHeight_ValueChanged);

                /* 点选状态栏的亮灭 */
                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + iCol;
                /* 如果这个单元格没有被编号 */
                if (yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Seted == false)
                {
                    /* 如果是当前这个单元格是存在的单元格 */
                    if (yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Empty == false)
                    {
                        /* 将当前最大编号值加 1 */
                        m_nPort2_MaxSort_Ord++;
                        /* 设置这个单元格已经被排序过了 */
                        yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Seted = true;
                        /* 这个单元格的排序号就是当前最大排序号 */
                        yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].SetOrd = m_nPort2_MaxSort_Ord;
                    }
                    else
                    {
                        /* 设置这个单元格已经被排序过了 */
                        yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Seted = true;
                        // An empty card is marked as numbered with SetOrd fixed at 1, and the
                        // counter does not move. This way empty cards never use up a number in the
                        // sequence.
                        yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].SetOrd = 1;
                    }
                }

                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex];
                if (rxc.Empty)
                {
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {
                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                // NumericUpDown accepts only values within its Minimum and Maximum. The card's
                // number and size must fit those ranges, or this assignment throws.
                this.numUpDown_Port2_Number.Value = rxc.SetOrd;
                this.numUpDown_Port2_RecWidth.Value = rxc.Width;
                this.numUpDown_Port2_RecHeight.Value = rxc.Height;
                // The checkbox's handler is detached while it is set here, so loading a card does
                // not change the click-numbering counter.
                this.chk_Port2_EmptyCard.CheckedChanged -= new EventHandler(chk_Port2_EmptyCard_CheckedChanged);
                this.chk_Port2_EmptyCard.Checked = rxc.Empty;
                this.chk_Port2_EmptyCard.CheckedChanged += new EventHandler(chk_Port2_EmptyCard_CheckedChanged);
                this.numUpDown_Port2_Number.ValueChanged += new EventHandler(numUpDown_Port2_Number_ValueChanged);
                this.numUpDown_Port2_RecWidth.ValueChanged += new EventHandler(numUpDown_Port2_RecWidth_ValueChanged);
                this.numUpDown_Port2_RecHeight.ValueChanged += new EventHandler(numUpDown_Port2_RecHeight_ValueChanged);
            }
        }

        /// <summary>
        /// Sets the selected card's number directly and marks it as numbered. The click counter is
        /// left unchanged, so a later click can produce a number that is already in use.
        /// </summary>
        private void numUpDown_Port2_Number_ValueChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port2.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port2.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;

                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + iCol;
                // The decimal value is truncated to ushort. Marking the card as Seted below stops
                // a later click from giving it a new number.
                yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].SetOrd = (ushort)numUpDown_Port2_Number.Value;
                yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Seted = true;
                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex];
                if (rxc.Empty)
                {
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {
                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Writes the Port2 spinbox width into the selected card and redraws the cell. Unlike
        /// Port1, it never changes the breceivecard flag or runs the size comparison.
        /// </summary>
        private void numUpDown_Port2_RecWidth_ValueChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port2.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port2.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;

                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + iCol;
                yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Width = (ushort)numUpDown_Port2_RecWidth.Value;
                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex];
                dgvCell = dataGrid_Port2.Rows[iRow].Cells[iCol];
                if (rxc.Empty)
                {
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {
                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Height counterpart of the Port2 width handler. It stores the value in the selected card
        /// and redraws the cell the same way.
        /// </summary>
        private void numUpDown_Port2_RecHeight_ValueChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port2.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port2.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;

                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + iCol;
                yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Height = (ushort)numUpDown_Port2_RecHeight.Value;
                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex];
                dgvCell = dataGrid_Port2.Rows[iRow].Cells[iCol];
                if (rxc.Empty)
                {
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {
                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Port2 copy of the empty-card toggle. It writes Empty and redraws the cell.
        /// </summary>
        private void chk_Port2_EmptyCard_CheckedChanged(object sender, EventArgs e)
        {
            if (dataGrid_Port2.SelectedCells.Count > 0)
            {
                TreeNode tn = this.treeview_ScreenList.SelectedNode;
                YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tn.Tag;
                DataGridViewCell dgvCell = dataGrid_Port2.SelectedCells[0];
                int iRow = dgvCell.RowIndex;
                int iCol = dgvCell.ColumnIndex;


                int nIndex = iRow * yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + iCol;
                // When the selection handler loads a card, it detaches this handler while it sets
                // the checkbox. So this code runs only on a user change.
                yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex].Empty = chk_Port2_EmptyCard.Checked;
                YBProgram.TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs[nIndex];
                if (rxc.Empty)
                {
                    //先将排序号减少1
                    if (m_nPort2_MaxSort_Ord > 0)
                    {
                        // Decrements the counter only when it is above zero, so it never goes
                        // below zero. Unchecking does not increment it again.
                        m_nPort2_MaxSort_Ord--;
                    }

                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvCell.Value = GobalData.allcatalog.GetString("Empty card");
                    dgvCell.Style.BackColor = Color.White;
                }
                else
                {
                    dgvCell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        dgvCell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        dgvCell.Style.BackColor = Color.White;
                    }
                    dgvCell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255);
                    dgvCell.Style.SelectionForeColor = Color.Black;
                    dgvCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Starts sending the connection map of the screen that owns the selected node, on a
        /// background thread.
        /// </summary>
        private void btn_SendConnection_Click(object sender, EventArgs e)
        {
            // The communication object is created the first time it is needed and then reused by
            // later sends.
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }

            TreeNode tn = this.treeview_ScreenList.SelectedNode;
            // Any node under a screen is resolved to its screen node. When there is none, the
            // method returns before the buttons are disabled, so the form stays usable.
            TreeNode tnScreen = GobalData.GetScreenNode(tn);
            if (tnScreen == null)
            {
                return;
            }

            YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)tnScreen.Tag;

            /* 将控制按钮置为不可用 */
            this.SetCommButtonEnabled(false);

            /* 获取当前执行目录 */
            m_app_path = System.Windows.Forms.Application.StartupPath;
            /* 得到发送程序的目的地路径 */
            m_sd_app_aim_path = "/" + GobalData.gdata_YB_AppSoft_Config_Settings.SDCard_Root + "/onbonbx/backend/";

            // The thread start takes no argument, so the screen, the window handle and the job
            // type reach the worker through the m_screensendinfo field.
            m_screensendinfo.yb_screen = yb_screen;
            m_screensendinfo.hwnd = this.Handle;
            m_screensendinfo.ledcomm_threadtype = LedCommThreadType.ReceiveCardArray_Connection;

            // The thread is stored on the screen and started at once. This method does not wait
            // for it, so the communication buttons are still disabled when the click handler
            // returns.
            yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Screen_ReceiveCardArray_Connection));
            yb_screen.sendthread.Start();
        }
    }
}
