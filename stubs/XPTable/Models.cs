// Stand-in for the XPTable library's XPTable.Models namespace: the table model (rows, cells,
// columns, selection) that the Table control shows. Written from ValneFen's calls.
using System.Collections;

namespace XPTable.Models
{
    /// <summary>A column: header text and width. Editable is kept; cells are never edited here.</summary>
    public abstract class Column
    {
        protected Column(string text, int width) { Text = text; Width = width; }
        public string Text { get; set; }
        public int Width { get; set; }
        public bool Editable { get; set; }
    }

    /// <summary>Shows each cell's Text.</summary>
    public class TextColumn : Column
    {
        public TextColumn(string text, int width) : base(text, width) { }
    }

    /// <summary>Shows each cell's Text on a button; a click raises Table.CellButtonClicked.</summary>
    public class ButtonColumn : Column
    {
        public ButtonColumn(string text, int width) : base(text, width) { }
    }

    /// <summary>Shows each cell's Data (an int, 0-100) as a progress bar.</summary>
    public class ProgressBarColumn : Column
    {
        public ProgressBarColumn(string text, int width) : base(text, width) { }
    }

    public class ColumnModel
    {
        public ColumnModel(Column[] columns) { Columns = columns; }
        public Column[] Columns { get; private set; }
    }

    public class Cell
    {
        private string _text;
        private object _data;

        public Cell(string text) { _text = text; }
        public Cell(object data) { _data = data; }

        public string Text { get { return _text; } set { _text = value; Changed(); } }
        public object Data { get { return _data; } set { _data = value; Changed(); } }
        public object Tag { get; set; }
        public Row Row { get; internal set; }

        private void Changed()
        {
            if (Row != null) Row.Changed();
        }
    }

    public class CellCollection : CollectionBase
    {
        private readonly Row _owner;
        internal CellCollection(Row owner) { _owner = owner; }

        public Cell this[int index] { get { return (Cell)List[index]; } }

        public void AddRange(Cell[] cells)
        {
            foreach (Cell cell in cells) List.Add(cell);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((Cell)value).Row = _owner;
            _owner.Changed();
        }
    }

    public class Row
    {
        public Row() { Cells = new CellCollection(this); }

        public CellCollection Cells { get; private set; }
        public object Tag { get; set; }
        internal RowCollection Owner { get; set; }

        /// <summary>The row's position in its table model, -1 while it is in none.</summary>
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }

        internal void Changed()
        {
            if (Owner != null) Owner.Model.Changed();
        }
    }

    public class RowCollection : CollectionBase
    {
        internal RowCollection(TableModel model) { Model = model; }
        internal TableModel Model { get; private set; }

        public Row this[int index] { get { return (Row)List[index]; } }

        public int Add(Row row) { return List.Add(row); }

        public void AddRange(Row[] rows)
        {
            foreach (Row row in rows) List.Add(row);
        }

        internal int IndexOf(Row row) { return List.IndexOf(row); }

        protected override void OnInsertComplete(int index, object value)
        {
            ((Row)value).Owner = this;
            Model.Changed();
        }

        // A removed row takes the selection with it, so no selected index points past the rows.
        protected override void OnRemoveComplete(int index, object value)
        {
            ((Row)value).Owner = null;
            Model.Selections.SelectedIndicies = new int[0];
            Model.Changed();
        }

        protected override void OnClear()
        {
            foreach (Row row in List) row.Owner = null;
        }

        protected override void OnClearComplete()
        {
            Model.Selections.SelectedIndicies = new int[0];
            Model.Changed();
        }
    }

    public class TableModel
    {
        public TableModel()
        {
            Rows = new RowCollection(this);
            Selections = new Selection();
            RowHeight = 20;
        }

        public TableModel(Row[] rows) : this() { Rows.AddRange(rows); }

        public RowCollection Rows { get; private set; }
        public int RowHeight { get; set; }
        public Selection Selections { get; private set; }
        internal Table Table { get; set; }

        internal void Changed()
        {
            if (Table != null) Table.ModelChanged();
        }

        /// <summary>The selected rows' indices.</summary>
        public class Selection
        {
            private int[] _selected = new int[0];
            public int[] SelectedIndicies { get { return _selected; } internal set { _selected = value; } }
        }
    }
}
