// Stand-in for the XPTable library's Table control (XPTable.Models.Table): a WinForms control
// that paints its TableModel's rows under its ColumnModel's columns and turns clicks into
// selection, cell-click and button-click events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Events;

namespace XPTable.Models
{
    /// <summary>
    /// This stub has no key handling, unlike the XPTable library's Table, where arrow keys move the
    /// focused cell and the selection.
    /// </summary>
    public class Table : ScrollableControl, ISupportInitialize
    {
        private ColumnModel _columnModel;
        private TableModel _tableModel;
        private int _updating;
        private int _selectedColumn = -1;

        public Table()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            AutoScroll = true;
        }

        public event CellButtonEventHandler CellButtonClicked;
        public event SelectionEventHandler SelectionChanged;
        public event CellMouseEventHandler CellClick;

        public ColumnModel ColumnModel
        {
            get { return _columnModel; }
            set { _columnModel = value; ModelChanged(); }
        }

        public TableModel TableModel
        {
            get { return _tableModel; }
            set
            {
                if (_tableModel != null) _tableModel.Table = null;
                _tableModel = value;
                if (_tableModel != null) _tableModel.Table = this;
                ModelChanged();
            }
        }

        /// <summary>Whether a selected row is shown highlighted whole, or only in the clicked cell.</summary>
        public bool FullRowSelect { get; set; }

        public void BeginUpdate() { _updating++; }

        public void EndUpdate()
        {
            if (_updating > 0) _updating--;
            ModelChanged();
        }

        public void BeginInit() { }
        public void EndInit() { }

        private int RowHeight { get { return _tableModel == null ? 20 : _tableModel.RowHeight; } }

        internal void ModelChanged()
        {
            if (_updating > 0) return;
            int width = 0;
            if (_columnModel != null) foreach (Column c in _columnModel.Columns) width += c.Width;
            int rows = _tableModel == null ? 0 : _tableModel.Rows.Count;
            AutoScrollMinSize = new Size(width, (rows + 1) * RowHeight);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_columnModel == null) return;
            Graphics g = e.Graphics;
            int h = RowHeight;
            int x0 = AutoScrollPosition.X, y0 = AutoScrollPosition.Y;
            int[] selected = _tableModel == null ? new int[0] : _tableModel.Selections.SelectedIndicies;
            int x = x0;
            for (int c = 0; c < _columnModel.Columns.Length; c++)
            {
                Column column = _columnModel.Columns[c];
                Rectangle header = new Rectangle(x, 0, column.Width, h);
                ControlPaint.DrawButton(g, header, ButtonState.Normal);
                TextRenderer.DrawText(g, column.Text, Font, header, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                for (int r = 0; _tableModel != null && r < _tableModel.Rows.Count; r++)
                {
                    Row row = _tableModel.Rows[r];
                    Rectangle rect = new Rectangle(x, y0 + (r + 1) * h, column.Width, h);
                    if (rect.Top < h || rect.Top > ClientSize.Height || c >= row.Cells.Count) continue;
                    bool highlight = Array.IndexOf(selected, r) >= 0 && (FullRowSelect || c == _selectedColumn);
                    if (highlight) g.FillRectangle(SystemBrushes.Highlight, rect);
                    g.DrawRectangle(SystemPens.ControlLight, rect);
                    PaintCell(g, column, row.Cells[c], Rectangle.Inflate(rect, -2, -2), highlight);
                }
                x += column.Width;
            }
        }

        private void PaintCell(Graphics g, Column column, Cell cell, Rectangle rect, bool highlight)
        {
            Color fore = highlight ? SystemColors.HighlightText : ForeColor;
            if (column is ButtonColumn)
            {
                ControlPaint.DrawButton(g, rect, ButtonState.Normal);
                TextRenderer.DrawText(g, cell.Text, Font, rect, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else if (column is ProgressBarColumn)
            {
                int value = cell.Data is int ? Math.Max(0, Math.Min(100, (int)cell.Data)) : 0;
                g.FillRectangle(Brushes.LimeGreen, rect.X, rect.Y, rect.Width * value / 100, rect.Height);
                g.DrawRectangle(SystemPens.ControlDark, rect);
                TextRenderer.DrawText(g, value + "%", Font, rect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else
            {
                TextRenderer.DrawText(g, cell.Text, Font, rect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>
        /// A click on a row selects it (SelectionChanged when the selection changes), then raises
        /// CellClick, and CellButtonClicked when the cell is in a ButtonColumn.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // In this stub, a click on the header row is ignored and every click on a cell
            // replaces the selection with that one row. The XPTable library's Table can sort by a
            // column on a header click, and with MultiSelect on it can extend the selection with
            // Ctrl or Shift.
            base.OnMouseClick(e);
            if (_columnModel == null || _tableModel == null) return;
            int r = (e.Y - AutoScrollPosition.Y) / RowHeight - 1;
            int c = -1;
            for (int x = e.X - AutoScrollPosition.X, i = 0; i < _columnModel.Columns.Length && c < 0; i++)
            {
                x -= _columnModel.Columns[i].Width;
                if (x < 0) c = i;
            }
            if (e.Y < RowHeight || r >= _tableModel.Rows.Count || c < 0) return;
            _selectedColumn = c;
            int[] selected = _tableModel.Selections.SelectedIndicies;
            if (selected.Length != 1 || selected[0] != r)
            {
                _tableModel.Selections.SelectedIndicies = new int[] { r };
                if (SelectionChanged != null) SelectionChanged(this, new SelectionEventArgs(new int[] { r }));
            }
            Invalidate();
            if (CellClick != null) CellClick(this, new CellMouseEventArgs(r));
            Row row = _tableModel.Rows[r];
            if (_columnModel.Columns[c] is ButtonColumn && c < row.Cells.Count && CellButtonClicked != null)
                CellButtonClicked(this, new CellButtonEventArgs(row.Cells[c], c));
        }
    }
}
