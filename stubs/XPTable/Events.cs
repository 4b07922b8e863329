// Stand-in for the XPTable library's XPTable.Events namespace: the Table control's event data.
using System;
using XPTable.Models;

namespace XPTable.Events
{
    public delegate void CellButtonEventHandler(object sender, CellButtonEventArgs e);
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
    public delegate void CellMouseEventHandler(object sender, CellMouseEventArgs e);

    /// <summary>A button cell was clicked: the cell and its column index.</summary>
    public class CellButtonEventArgs : EventArgs
    {
        public CellButtonEventArgs(Cell cell, int column) { Cell = cell; Column = column; }
        public Cell Cell { get; private set; }
        public int Column { get; private set; }
    }

    /// <summary>The selection changed: the selected row indices after the change.</summary>
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(int[] newSelectedIndicies) { NewSelectedIndicies = newSelectedIndicies; }
        public int[] NewSelectedIndicies { get; private set; }
    }

    /// <summary>A cell was clicked: its row index.</summary>
    public class CellMouseEventArgs : EventArgs
    {
        public CellMouseEventArgs(int row) { Row = row; }
        public int Row { get; private set; }
    }
}
