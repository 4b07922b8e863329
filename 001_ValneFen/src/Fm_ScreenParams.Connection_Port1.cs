/*
 * Runs the port-1 connection editor on the screen-parameters form. It sets the screen width and
 * height spinners from the device XML limits and the scan's module size. It also keeps the port-1
 * receiver-card array (TxcInfo_Port1.Rxcs, row-major, slot = row * ColCount + column) matched to
 * the row and column spinners, and shows that array in dataGrid_Port1. Changing either count
 * rebuilds the array and grid from scratch, a sort button stamps 1-based ordinals along a
 * serpentine path and redraws the grid, and clicking an unnumbered cell gives it the next ordinal
 * from m_nPort1_MaxSort_Ord. The event handlers that edit the model take it from the YBScreen in
 * the selected tree node's Tag. Handlers that would feed back into one another are detached while
 * values are written from code and attached again afterwards.
 */
using System;
using System.Xml;
using System.IO.Ports;
using System.Data;
using System.Drawing;
using System.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using XPTable;
using YBLog;
using YBLedShowCommCSharp;
using ValneFen.YBProgram;

namespace ValneFen
{
	public partial class Fm_ScreenParams:Form
	{
        /// <summary>
        /// 根据接收卡最大宽高和控制器扫描参数设置屏体尺寸控件范围
        /// </summary>
        /// <param name="yb_screen"></param>
        /// <param name="cur_device_element"></param>
        /// <param name="bLimit">true:限制最大面积; false:最小最大之间 不限制</param>
        private void SetDeviceMaxSize(YBScreen yb_screen, XmlElement cur_device_element, bool bLimit)
        {
            // Both branches read the same four XML limits and the same module size, and they set
            // Increment and Minimum the same way. They differ only in how Maximum is chosen and in
            // whether the current values are rounded to the module step. With bLimit true, the
            // width cap depends on the current height; with bLimit false, the caps are fixed at
            // 8192 by 1080, each passed through GetMax with the module size.
            if (bLimit)
            {
                // SelectSingleNode returns null when a child element is missing, so a device entry
                // without any one of these four tags throws NullReferenceException here, and
                // Convert.ToInt32 throws FormatException on non-numeric text.
                int min_width = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_min_width).InnerText);
                int min_height = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_min_height).InnerText);
                int max_width = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_width).InnerText);
                int max_height = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_height).InnerText);

                // Module width comes from the scan attribute M_Width and module height from
                // RowsPerChn, with 16 and 8 passed as the fallbacks. These two numbers set the
                // spinner steps and are combined with the XML limits for Minimum and Maximum.
                int m_IC_Width  = YBLedSmartScan.YB_GetScan_Attribute_IntValue(yb_screen.ybtx.Scan, yb_screen.ybtx.Conf_Num, "M_Width", 16);
                int m_IC_Height = YBLedSmartScan.YB_GetScan_Attribute_IntValue(yb_screen.ybtx.Scan, yb_screen.ybtx.Conf_Num, "RowsPerChn", 8);

                // Increment only governs arrow and key steps, and a typed value is not forced onto
                // a multiple of it, which is why the values are rounded explicitly further down.
                numUpDown_Screen_W.Increment = (decimal)m_IC_Width; // 注意!整数倍个点
                numUpDown_Screen_H.Increment = (decimal)m_IC_Height;
               
                numUpDown_Screen_W.Minimum = (decimal)GetMin(min_width, m_IC_Width); // 保证最小值在最终指标范围内
                numUpDown_Screen_H.Minimum = (decimal)GetMin(min_height, m_IC_Height);
                // 宽的最大值根据当前高的值计算
                numUpDown_Screen_W.Maximum = (decimal)GetMax(GetcurHeightMaxWidth((int)numUpDown_Screen_H.Value, cur_device_element, m_IC_Width, m_IC_Height), m_IC_Width);
                // The width cap above read the height Value as it stood on entry. Height rounding
                // happens after it, so the width cap is not recomputed for the rounded height.
                numUpDown_Screen_H.Maximum = (decimal)GetMax(max_height ,m_IC_Height);

                // 会激发值改变事件
                numUpDown_Screen_W.Value = (decimal)((int)( numUpDown_Screen_W.Value  /  numUpDown_Screen_W.Increment) *  (int)numUpDown_Screen_W.Increment );
                // Both values are rounded down to whole modules: width 100 with Increment 16 gives
                // 100/16 = 6.25, truncated to 6, so 96; height 100 with Increment 8 gives 12
                // modules, so 96. Each assignment raises ValueChanged only when the value really
                // changes, and a result below Minimum throws ArgumentOutOfRangeException.
                numUpDown_Screen_H.Value = (decimal)((int)( numUpDown_Screen_H.Value  /  numUpDown_Screen_H.Increment) *  (int)numUpDown_Screen_H.Increment );
            }
            else
            {
                // In unlimited mode the caps below use fixed figures rather than the XML maxima,
                // and the current values are left as they are instead of being rounded to the
                // step.
                int min_width = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_min_width).InnerText);
                int min_height = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_min_height).InnerText);
                int max_width = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_width).InnerText);
                int max_height = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_height).InnerText);
                int m_IC_Width  = YBLedSmartScan.YB_GetScan_Attribute_IntValue(yb_screen.ybtx.Scan, yb_screen.ybtx.Conf_Num, "M_Width", 16);
                int m_IC_Height = YBLedSmartScan.YB_GetScan_Attribute_IntValue(yb_screen.ybtx.Scan, yb_screen.ybtx.Conf_Num, "RowsPerChn", 8);

                numUpDown_Screen_W.Increment = (decimal)m_IC_Width; // 注意!整数倍个点
                numUpDown_Screen_H.Increment = (decimal)m_IC_Height;
                numUpDown_Screen_W.Minimum = (decimal)GetMin(min_width, m_IC_Width); // 保证最小值在最终指标范围内
                numUpDown_Screen_H.Minimum = (decimal)GetMin(min_height, m_IC_Height);
                // 8192 wide and 1080 high are combined with the module size by GetMax, as the XML
                // maxima are in the limited branch.
                numUpDown_Screen_W.Maximum = (decimal)GetMax(8192 ,  m_IC_Width);
                numUpDown_Screen_H.Maximum = (decimal)GetMax(1080 , m_IC_Height);
            }
        }

        /// <summary>
        /// 省略行数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_Port1_RowCount_ValueChanged(object sender, EventArgs e)
        {
            // Shared ValueChanged handler for the column-count and row-count spinners; the sort
            // handler attaches it to both. Any change throws away every existing port-1 card, with
            // its ordinal and empty flag, and builds a fresh RowCount x ColCount array and grid.
            // It needs a selected screen node, because a null SelectedNode throws here.
            TreeNode node = treeview_ScreenList.SelectedNode;
            YBScreen yb_screen = (YBScreen)node.Tag;
            // 处理连接参数       
            TRxc rxc_pirate=null;
            // Picks a template for the new cards' size. If the old grid had at least one cell, the
            // first existing card is used; otherwise the receiver width and height spinners are
            // used. Only Width and Height are carried over.
            if(yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount > 0 && yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount > 0)
            {
                if (yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[0] != null)
                {
                    rxc_pirate = yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[0];
                }
            }
            else // 是空值，用模组大小设置初始值
            {
                rxc_pirate = new TRxc();
                rxc_pirate.Width =  (ushort)numUpDown_Port1_RecWidth.Value;
                rxc_pirate.Height = (ushort)numUpDown_Port1_RecHeight.Value;
            }
            // Both counts are taken from the spinners as ushort, and their product sets the size
            // of the new array.
            yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount = (ushort)numUpDown_Port1_ColCount.Value;
            yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount = (ushort)numUpDown_Port1_RowCount.Value;
            // Row-major layout, used by every method here: the card at row i, column j sits at
            // slot i * ColCount + j. For example, 2 rows by 3 columns gives 6 slots, and row 1,
            // column 2 is slot 1*3+2 = 5. The old array is replaced, not resized.
            yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs = new TRxc[yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount];
            // Every new card starts unnumbered, so the running maximum used for click numbering
            // starts again at 0 and the next clicked card gets 1.
            m_nPort1_MaxSort_Ord = 0;
            for (int i = 0; i < yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount; i++)
            {
                for (int j = 0; j < yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount; j++)
                {
                    // A new card keeps whatever ordinal and flags TRxc starts with, and only its
                    // size is copied from the template.
                    TRxc rxc = new TRxc();
                    if (rxc_pirate != null)
                    {
                        rxc.Width = rxc_pirate.Width;
                        rxc.Height = rxc_pirate.Height;
                    }
                    // 求 i行 j列对应的序列值
                    int nIndex = i * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + j;
                    yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex] = rxc;
                }
            }

            // 先清空原来的
            dataGrid_Port1.SelectionChanged -= this.dataGrid_Port1_SelectionChanged;
            // SelectionChanged is detached first because rebuilding the grid can move the current
            // cell, and dataGrid_Port1_SelectionChanged would then give a card an ordinal.
            // Clearing the columns also removes every row.
            dataGrid_Port1.Columns.Clear();
            // 增加相应列数的列
            for (int i = 1; i <= yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount; i++)
            {
                // One column per card column, headed 1 to ColCount, with fixed width and no
                // resizing. Sorting is disabled so that a cell's row and column keep matching the
                // array slot.
                DataGridViewTextBoxColumn clm = new DataGridViewTextBoxColumn();
                clm.Resizable = DataGridViewTriState.False; // 不能改变大小
                clm.SortMode = DataGridViewColumnSortMode.NotSortable;
                clm.HeaderText = i.ToString();
                clm.Width = CONNECTION_GRID_WIDTH;
                dataGrid_Port1.Columns.Add(clm);
            }

            // 增加相应的行
            if (dataGrid_Port1.Columns.Count > 0 && yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount > 0)
            {
                // Rows are only added when at least one column exists, because a DataGridView
                // without columns cannot take rows. Every row gets the fixed height
                // CONNECTION_GRID_HEIHGT, which the row-header painter also uses to centre its
                // number.
                dataGrid_Port1.Rows.Add(yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount); // 根据列数增加
                for (int i = 0; i < yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount; i++)
                {
                    dataGrid_Port1.Rows[i].Resizable = DataGridViewTriState.False; // 不能改变大小
                    dataGrid_Port1.Rows[i].Height = CONNECTION_GRID_HEIHGT;
                }
            }

            // 填写表格数据
            for (int i = 0; i < yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount; i++)
            {
                for (int j = 0; j < yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount; j++)
                {
                    // Each cell gets three lines, ordinal, width and height, with labels from
                    // GobalData.allcatalog.GetString. Background colour is not set here, unlike in
                    // Load_Rxcs_Connection.
                    DataGridViewCell cell = dataGrid_Port1.Rows[i].Cells[j];

                    // 求 i行 j列对应的序列值
                    int nIndex = i * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + j;
                    cell.Value = GobalData.allcatalog.GetString("NO.") + ": " + yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex].SetOrd + "\r\n" +
                                    GobalData.allcatalog.GetString("Width") + ": " + yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex].Width + "\r\n" +
                                    GobalData.allcatalog.GetString("Height") + ": " + yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[nIndex].Height;
                    cell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255); // 选择框颜色
                    cell.Style.SelectionForeColor = Color.Black; // 字体颜色
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }

            // The selection is cleared before the handler is attached again, so the grid's
            // automatic current cell does not number a card as soon as the handler is live.
            dataGrid_Port1.ClearSelection();
            dataGrid_Port1.SelectionChanged += this.dataGrid_Port1_SelectionChanged;
        }

        /// <summary>
        /// 绘制行头（用1、2、3…代替行头空白）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_Port1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number over each row header after the row is painted. The header
            // strip, from x = 2 to the header width, is first filled with the control colour so
            // that earlier text does not show through. The brush is disposed in finally, which has
            // the same effect as a using block.
            int rowHeadersWidth = this.dataGrid_Port1.RowHeadersWidth;
            int nRowHeight = CONNECTION_GRID_HEIHGT;

            Rectangle rowNumberRectangle = new Rectangle(2, e.RowBounds.Top, dataGrid_Port1.RowHeadersWidth - 2, e.RowBounds.Height - 1);
            Brush backgroundBrush = new SolidBrush(SystemColors.Control);
            try { e.Graphics.FillRectangle(backgroundBrush, rowNumberRectangle); }
            finally { if (backgroundBrush != null) ((IDisposable)backgroundBrush).Dispose(); }

            //如果当前控件显示的第一行大于rowheader，也需要进行行排序，否则会造成物理行与DataGridViewRow.Index行的drawing违例
            if (e.RowIndex >= this.dataGrid_Port1.FirstDisplayedScrollingRowIndex)
            {
                // The number uses the fore colour of the row headers' default style, and row index
                // 0 prints as 1.
                using (SolidBrush b = new SolidBrush(dataGrid_Port1.RowHeadersDefaultCellStyle.ForeColor))
                {
                    int number = 0;
                    number = e.RowIndex + 1;

                    string s = number.ToString();
                    // Mono leaves the inherited row style without a font; the grid's own stands in.
                    Font font = e.InheritedRowStyle.Font ?? dataGrid_Port1.Font;
                    // DrawString places the text's top-left corner at this point: x is half the
                    // header width in, and y is the row top plus half of CONNECTION_GRID_HEIHGT
                    // minus half the font height. This centres the text only while the row keeps
                    // that fixed height.
                    e.Graphics.DrawString(s, font, b, e.RowBounds.Location.X + rowHeadersWidth / 2, e.RowBounds.Location.Y + nRowHeight / 2 - font.Height / 2);
                }
            }
        }

        /// <summary>
        /// 加载连接关系
        /// </summary>
        /// <param name="tx"></param>
        /// <returns></returns>
        private void Load_Rxcs_Connection(int nPort, TTx tx, NumericUpDown num_ColCount, NumericUpDown num_RowCount, DataGridView dtatgrid, ref ushort max_sort_ord)
        {
            // Redraws one port's grid from the card array already stored in tx, without
            // reallocating or renumbering it: it sets the count spinners, rebuilds columns and
            // rows, and fills and colours every cell. Any nPort other than the Port1 value selects
            // Port2. max_sort_ord is only ever raised, to the highest ordinal among numbered
            // non-empty cards, so a caller must set it to 0 first to get this port's maximum, as
            // the port-1 sort handler does.
            int nColCount = 0;   // 列数
            int nRowCount = 0;   // 行数
            TRxc[] rxcs = null;  // 连接关系结构体数组
            // 获取相关的信息
            if (nPort == Convert.ToInt32(GobalData.ReceiveCard_Net_Port.Net_Port_Port1))
            {
                nColCount = tx.Screen.TxcInfo_Port1.ColCount;
                nRowCount = tx.Screen.TxcInfo_Port1.RowCount;
                rxcs = tx.Screen.TxcInfo_Port1.Rxcs;
            }
            else
            {
                nColCount = tx.Screen.TxcInfo_Port2.ColCount;
                nRowCount = tx.Screen.TxcInfo_Port2.RowCount;
                rxcs = tx.Screen.TxcInfo_Port2.Rxcs;
            }
            // Setting a spinner raises ValueChanged when the value differs. For port 1 that
            // handler rebuilds the array and wipes every ordinal, so the port-1 sort handler
            // detaches it before calling here.
            num_ColCount.Value = (decimal)nColCount;
            num_RowCount.Value = (decimal)nRowCount;
            // 先清空原来的
            dtatgrid.Columns.Clear();
            // 增加相应列数的列
            for (int i = 1; i <= nColCount; i++)
            {
                // Same column setup as the count handler: fixed width, no resizing, no sorting,
                // headers 1 to nColCount.
                DataGridViewTextBoxColumn clm = new DataGridViewTextBoxColumn();
                clm.Resizable = DataGridViewTriState.False; // 不能改变大小
                clm.SortMode = DataGridViewColumnSortMode.NotSortable;
                clm.HeaderText = i.ToString();
                clm.Width = CONNECTION_GRID_WIDTH;
                dtatgrid.Columns.Add(clm);
            }
            // 增加相应的行
            if (dtatgrid.Columns.Count > 0 && nRowCount > 0)
            {
                // The fill loop below walks the grid's own RowCount and ColumnCount, so rxcs must
                // hold at least nRowCount * nColCount non-null cards, or indexing throws.
                dtatgrid.Rows.Add(nRowCount); // 根据列数增加
                for (int i = 0; i < dtatgrid.Rows.Count; i++)
                {
                    dtatgrid.Rows[i].Resizable = DataGridViewTriState.False; // 不能改变大小
                    dtatgrid.Rows[i].Height = CONNECTION_GRID_HEIHGT;
                }
            }

            // 填写表格数据
            for (int i = 0; i < dtatgrid.RowCount; i++)
            {
                for (int j = 0; j < dtatgrid.ColumnCount; j++)
                {
                    // 求 i行 j列对应的序列值
                    int nIndex = i * nColCount + j;
                    DataGridViewCell cell = dtatgrid.Rows[i].Cells[j];

                    // An empty slot shows a centred empty-card label on white; its ordinal is
                    // neither shown nor counted toward max_sort_ord.
                    if (rxcs[nIndex].Empty) // 空位屏体没有
                    {
                        cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        cell.Value = GobalData.allcatalog.GetString("Empty card");
                        cell.Style.BackColor = Color.White;
                    }
                    else
                    {
                        cell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxcs[nIndex].SetOrd + "\r\n" +
                                        GobalData.allcatalog.GetString("Width") + ": " + rxcs[nIndex].Width + "\r\n" +
                                        GobalData.allcatalog.GetString("Height") + ": " + rxcs[nIndex].Height;
                        // Only numbered cards count toward max_sort_ord and get a port colour, one
                        // colour for port 1 and another for port 2; unnumbered cards stay white.
                        // For example, numbered ordinals 3, 7 and 5 leave max_sort_ord at 7 when
                        // it came in as 0.
                        if (rxcs[nIndex].Seted)
                        {
                            if (rxcs[nIndex].SetOrd > max_sort_ord)
                            {
                                max_sort_ord = rxcs[nIndex].SetOrd;
                            }
                            if (nPort == Convert.ToInt32(GobalData.ReceiveCard_Net_Port.Net_Port_Port1))
                            {
                                cell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                            }
                            else
                            {
                                cell.Style.BackColor = Color.FromArgb(255, 241, 189, 52);
                            }
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                        }
                        cell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255); // 选择框颜色
                        cell.Style.SelectionForeColor = Color.Black; // 字体颜色
                        cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }

                }
            }

            // Clears the grid's default current cell. This method does not detach SelectionChanged
            // itself, so the port-1 sort handler detaches it around the call to keep the rebuild
            // from numbering a card.
            dtatgrid.ClearSelection();
            return;
        }
        #region 连接关系
        /// <summary>
        /// 计算扫描方式
        /// </summary>
        /// <param name="sort_mode"></param>
        /// <param name="colcount"></param>
        /// <param name="rowcount"></param>
        private void Set_Rxcs_Sort(TRxc_Sort sort_mode, int colcount, int rowcount ,ref TRxc[] rxcs)
        {
            // 计算扫描方式

            ushort cur_order_num = 0; // 当前顺序值
            // Numbers non-empty cards 1, 2, 3… along a serpentine path. The Z cases go row by row
            // and reverse direction on every second row; the N cases go column by column and
            // reverse on every second column. cur_row counts passes from 1, so odd passes run in
            // the starting direction. Custom instead resets every card.
            int cur_row = 1; // 当前行(用于判断单双数行)
            // rxcs must hold at least rowcount * colcount non-null cards. If either count is 0, no
            // loop body runs and nothing changes, and a sort value with no case here leaves the
            // array untouched.
            switch (sort_mode)
            {
                // Example on 2 x 3, slots 0 1 2 on top and 3 4 5 below: R_B_Z numbers slots 5, 4,
                // 3 and then 0, 1, 2 as 1 to 6. That is the bottom row right to left, then the row
                // above left to right.
                case TRxc_Sort.R_B_Z: // 右下之字形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = rowcount; i > 0; --i)
                        {
                            if (cur_row % 2 != 0) // 单数行
                            {
                                for (int j = colcount; j > 0; --j)
                                {
                                    // i and j count from 1 here, so each is reduced by one to form
                                    // the row-major slot.
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    // A non-empty card always gets a fresh ordinal and is marked
                                    // numbered. An empty card keeps its old Seted and SetOrd, and
                                    // the counter does not move. For example, with slot 4 empty in
                                    // R_B_Z on 2 x 3, slots 5, 3, 0, 1, 2 get 1 to 5.
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数行
                            {
                                for (int j = 1; j <= colcount; ++j)
                                {
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // L_B_Z on 2 x 3 numbers slots 3, 4, 5 and then 2, 1, 0: the bottom row left to
                // right, then back along the top row.
                case TRxc_Sort.L_B_Z: // 左下之字形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = rowcount; i > 0; --i)
                        {
                            if (cur_row % 2 != 0) // 单数行
                            {
                                for (int j = 1; j <= colcount; ++j)
                                {
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数行
                            {
                                for (int j = colcount; j > 0; --j)
                                {
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // R_T_Z on 2 x 3 numbers slots 2, 1, 0 and then 3, 4, 5: the top row right to left
                // first.
                case TRxc_Sort.R_T_Z: // 右上之字形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = 1; i <= rowcount; ++i)
                        {
                            if (cur_row % 2 != 0) // 单数行
                            {
                                for (int j = colcount; j > 0; --j)
                                {
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数行
                            {
                                for (int j = 1; j <= colcount; ++j)
                                {
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // L_T_Z on 2 x 3 numbers slots 0, 1, 2 and then 5, 4, 3.
                case TRxc_Sort.L_T_Z: // 左上之字形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = 1; i <= rowcount; ++i)
                        {
                            if (cur_row % 2 != 0) // 单数行
                            {
                                for (int j = 1; j <= colcount; ++j)
                                {
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数行
                            {
                                for (int j = colcount; j > 0; --j)
                                {
                                    int sort_ord = (i-1) * colcount + (j-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // The N cases swap the roles of the loops: i walks columns, j walks rows, and the
                // slot is (j-1) * colcount + (i-1). R_B_N on 2 x 3 numbers slots 5, 2, then 1, 4,
                // then 3, 0: the rightmost column bottom to top, then the next column top to
                // bottom.
                case TRxc_Sort.R_B_N: // 右下N形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = colcount; i > 0; --i)
                        {
                            if (cur_row % 2 != 0) // 单数列
                            {
                                for (int j = rowcount; j > 0; --j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数列
                            {
                                for (int j = 1; j <= rowcount; ++j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // R_T_N on 2 x 3 numbers slots 2, 5, then 4, 1, then 0, 3.
                case TRxc_Sort.R_T_N: // 右上N形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = colcount; i > 0; --i)
                        {
                            if (cur_row % 2 != 0) // 单数列
                            {
                                for (int j = 1; j <= rowcount; ++j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数列
                            {
                                for (int j = rowcount; j > 0; --j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // L_B_N on 2 x 3 numbers slots 3, 0, then 1, 4, then 5, 2.
                case TRxc_Sort.L_B_N: // 左下N形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = 1; i <= colcount; ++i)
                        {
                            if (cur_row % 2 != 0) // 单数列
                            {
                                for (int j = rowcount; j > 0; --j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数列
                            {
                                for (int j = 1; j <= rowcount; ++j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // L_T_N on 2 x 3 numbers slots 0, 3, then 4, 1, then 2, 5.
                case TRxc_Sort.L_T_N: // 左上N形
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = 1; i <= colcount; ++i)
                        {
                            if (cur_row % 2 != 0) // 单数列
                            {
                                for (int j = 1; j <= rowcount; ++j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            else // 双数列
                            {
                                for (int j = rowcount; j > 0; --j)
                                {
                                    int sort_ord = (j-1) * colcount + (i-1);
                                    if (!rxcs[sort_ord].Empty)
                                    {
                                        cur_order_num++;
                                        rxcs[sort_ord].Seted = true;
                                        rxcs[sort_ord].SetOrd = cur_order_num;
                                    }
                                }
                            }
                            cur_row++;
                        }
                        break;
                    }
                // Custom resets every slot, empty cards included, to unnumbered with ordinal 0, so
                // the walk order does not matter. Cards are then numbered one by one as cells are
                // clicked, through dataGrid_Port1_SelectionChanged.
                case TRxc_Sort.Custom: // 自定义
                    {
                        // 相等，从 0 开始，每一行第一个元素的位置为 (每一行元素数量 * 当前行数（从 0 开始计数）)
                        for (int i = rowcount; i > 0; --i)
                        {
                            for (int j = 1; j <= colcount; ++j)
                            {
                                int sort_ord = (i-1) * colcount + (j-1);
                                rxcs[sort_ord].Seted = false;
                                rxcs[sort_ord].SetOrd = 0;
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// 扫描方式按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Port1_Sort_B_R_Z_Click(object sender, EventArgs e)
        {
            // Handler for the port-1 sort buttons, which are told apart by Button.Name; nine names
            // are recognised, and any other name leaves sort_mode at Custom. The button names
            // order their letters differently from the enum, so btn_Port1_Sort_B_R_Z maps to
            // R_B_Z.
            TreeNode node = treeview_ScreenList.SelectedNode;
            YBScreen yb_screen = (YBScreen)node.Tag;
            TRxc_Sort sort_mode = TRxc_Sort.Custom;
            switch(((Button)sender).Name)
            {
                case "btn_Port1_Sort_B_R_Z":
                    sort_mode = TRxc_Sort.R_B_Z;
                    break;
                case "btn_Port1_Sort_B_L_Z":
                    sort_mode = TRxc_Sort.L_B_Z;
                    break;
                case "btn_Port1_Sort_T_R__Z":
                    sort_mode = TRxc_Sort.R_T_Z;
                    break;
                case "btn_Port1_Sort_T_L_Z":
                    sort_mode = TRxc_Sort.L_T_Z;
                    break;
                case "btn_Port1_Sort_B_R_N":
                    sort_mode = TRxc_Sort.R_B_N;
                    break;
                case "btn_Port1_Sort_T_R_N":
                    sort_mode = TRxc_Sort.R_T_N;
                    break;
                case "btn_Port1_Sort_B_L_N":
                    sort_mode = TRxc_Sort.L_B_N;
                    break;
                case "btn_Port1_Sort_T_L_N":
                    sort_mode = TRxc_Sort.L_T_N;
                    break;
                case "btn_Port1_Sort_Custom":
                    sort_mode = TRxc_Sort.Custom;
                    break;
            }
            // The chosen mode is stored on the port before the ordinals are recomputed from it.
            yb_screen.ybtx.Screen.TxcInfo_Port1.Sort = sort_mode;
            Set_Rxcs_Sort(sort_mode , yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount, yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount, ref yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs);
            // The count and selection handlers are detached before redrawing. Load_Rxcs_Connection
            // writes both count spinners, and their shared handler would replace the newly
            // numbered array; rebuilding the grid could also let the selection handler number a
            // card.
            numUpDown_Port1_ColCount.ValueChanged -= new EventHandler(numUpDown_Port1_RowCount_ValueChanged);
            numUpDown_Port1_RowCount.ValueChanged -= new EventHandler(numUpDown_Port1_RowCount_ValueChanged);
            dataGrid_Port1.SelectionChanged -= new EventHandler(dataGrid_Port1_SelectionChanged);
            // 对应端口 连接 框体
            m_nPort1_MaxSort_Ord = 0;
            // The maximum is set to 0 just before this call so that Load_Rxcs_Connection leaves it
            // at the highest ordinal now on port 1. After a zigzag over six non-empty cards it
            // becomes 6; after Custom it stays 0, so the next click gives 1.
            Load_Rxcs_Connection(Convert.ToInt32(GobalData.ReceiveCard_Net_Port.Net_Port_Port1), yb_screen.ybtx, numUpDown_Port1_ColCount, numUpDown_Port1_RowCount, dataGrid_Port1 , ref m_nPort1_MaxSort_Ord);
            // 自定义模式，清空原有选择区
            if(sort_mode == TRxc_Sort.Custom)
            {
                dataGrid_Port1.ClearSelection();
            }
            // From here on, clicks and count changes act on the new numbering.
            dataGrid_Port1.SelectionChanged += new EventHandler(dataGrid_Port1_SelectionChanged);
            numUpDown_Port1_ColCount.ValueChanged += new EventHandler(numUpDown_Port1_RowCount_ValueChanged);
            numUpDown_Port1_RowCount.ValueChanged += new EventHandler(numUpDown_Port1_RowCount_ValueChanged);
        }
        #endregion
        #region 自定义
        /// <summary>
        /// 两个端口的连接关系自定义输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_Port1_SelectionChanged(object sender, EventArgs e)
        {
            // Clicking a cell is how cards are numbered in custom order: the first selected cell's
            // card takes the next ordinal if it has none, and its values are then shown in the
            // detail controls. Nothing happens when the selection becomes empty, for example after
            // ClearSelection.
            if (dataGrid_Port1.SelectedCells.Count > 0)
            {
                TreeNode node = treeview_ScreenList.SelectedNode;
                YBScreen yb_screen = (YBScreen)node.Tag;
                // 端口1
                DataGridViewCell cell = dataGrid_Port1.SelectedCells[0];
                int i = cell.RowIndex;
                int j = cell.ColumnIndex;
                
                // 避免事件冲突改变值
                numUpDown_Port1_Number.ValueChanged -= new EventHandler(this.numUpDown_Port1_Number_ValueChanged);
                // The detail spinners are detached while they are filled from the card, so that
                // writing them does not feed back into the model. The Number handler, for
                // instance, would rewrite SetOrd and Seted.
                numUpDown_Port1_RecWidth.ValueChanged -= new EventHandler(numUpDown_Port1_RecWidth_ValueChanged);
                numUpDown_Port1_RecHeight.ValueChanged -= new EventHandler(numUpDown_Port1_RecHeight_ValueChanged);

                // Same row-major slot as elsewhere: row 2, column 1 with 3 columns is 2*3+1 = 7.
                int index = i * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + j;
                // 如果选择框体未编排序号
                if (yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].Seted == false)
                {
                    // For a non-empty unnumbered card the counter goes up first, so after Custom
                    // the cards are numbered 1, 2, 3 in the order they are clicked. A card that
                    // already has an ordinal keeps it, so clicking it again changes nothing. An
                    // empty card is marked numbered with ordinal 1 and does not move the counter.
                    if(yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].Empty == false)
                    {
                        m_nPort1_MaxSort_Ord++;
                        yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].Seted = true;
                        yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].SetOrd = m_nPort1_MaxSort_Ord;
                    }
                    else
                    {
                        yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].Seted = true;
                        yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].SetOrd = 1; // 空卡不处理
                    }
                }

                // The cell is redrawn from the updated card, and a numbered card gets the same
                // port-1 colour that Load_Rxcs_Connection uses.
                TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index];
                // 属性值显示
                if (rxc.Empty) // 空位屏体没有
                {
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = GobalData.allcatalog.GetString("Empty card");
                    cell.Style.BackColor = Color.White;
                }
                else
                {
                    cell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" + GobalData.allcatalog.GetString("Width") + ": " + rxc.Width  + "\r\n" + GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    if (rxc.Seted)
                    {
                        cell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        cell.Style.BackColor = Color.White;
                    }
                    cell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255); // 选择框颜色
                    cell.Style.SelectionForeColor = Color.Black; // 字体颜色
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                 
                // 根据当前值 更改序号和尺寸
                numUpDown_Port1_Number.Value = (decimal)rxc.SetOrd;
                // These spinner writes throw ArgumentOutOfRangeException if the card's ordinal,
                // width or height lies outside that spinner's Minimum to Maximum range.
                numUpDown_Port1_RecWidth.Value = (decimal)rxc.Width;
                numUpDown_Port1_RecHeight.Value = (decimal)rxc.Height;
                // The empty-card checkbox is also detached around its write, so showing the card
                // does not run chk_Port1_EmptyCard_CheckedChanged.
                chk_Port1_EmptyCard.CheckedChanged -= new EventHandler(chk_Port1_EmptyCard_CheckedChanged);
                chk_Port1_EmptyCard.Checked = rxc.Empty;
                chk_Port1_EmptyCard.CheckedChanged += new EventHandler(chk_Port1_EmptyCard_CheckedChanged);

                // The handlers are attached again only after all four controls show the selected
                // card.
                numUpDown_Port1_Number.ValueChanged += new EventHandler(this.numUpDown_Port1_Number_ValueChanged); ;
                numUpDown_Port1_RecWidth.ValueChanged += new EventHandler(numUpDown_Port1_RecWidth_ValueChanged);
                numUpDown_Port1_RecHeight.ValueChanged += new EventHandler(numUpDown_Port1_RecHeight_ValueChanged);
            }
        }

        /// <summary>
        /// 设置当前选择的模组的序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDown_Port1_Number_ValueChanged(object sender, EventArgs e)
        {
            // Writes the Number spinner's value as the ordinal of the first selected card, marks
            // that card numbered, and redraws its cell. No uniqueness check is made, so two cards
            // can carry the same number. m_nPort1_MaxSort_Ord is not raised here, so the next card
            // numbered by a click continues from the previous maximum. An empty card also receives
            // the ordinal, though its cell still shows only the empty label.
            if (dataGrid_Port1.SelectedCells.Count > 0)
            {
                TreeNode node = treeview_ScreenList.SelectedNode;
                YBScreen yb_screen = (YBScreen)node.Tag;
                // 端口1
                DataGridViewCell cell = dataGrid_Port1.SelectedCells[0];
                int i = cell.RowIndex;
                int j = cell.ColumnIndex;
                int index = i * yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + j;
                // The decimal spinner value is cast to ushort, and the spinner's own Minimum and
                // Maximum bound what can arrive here.
                yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].SetOrd = (ushort)numUpDown_Port1_Number.Value; // 写入编排序号
                yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index].Seted = true;
                // 属性刷新
                TRxc rxc = yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs[index];
                // 属性值显示
                if (rxc.Empty) // 空位屏体没有
                {
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cell.Value = GobalData.allcatalog.GetString("Empty card");
                    cell.Style.BackColor = Color.White;
                }
                else
                {
                    cell.Value = GobalData.allcatalog.GetString("NO.") + ": " + rxc.SetOrd + "\r\n" + GobalData.allcatalog.GetString("Width") + ": " + rxc.Width + "\r\n" + GobalData.allcatalog.GetString("Height") + ": " + rxc.Height;
                    // Seted was set just above, so a non-empty card reaching this point always
                    // takes the port-1 colour.
                    if (rxc.Seted)
                    {
                        cell.Style.BackColor = Color.FromArgb(255, 11, 176, 26);
                    }
                    else
                    {
                        cell.Style.BackColor = Color.White;
                    }
                    cell.Style.SelectionBackColor = Color.FromArgb(255, 51, 153, 255); // 选择框颜色
                    cell.Style.SelectionForeColor = Color.Black; // 字体颜色
                    cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
    
            }
        }
        #endregion
	}
}
