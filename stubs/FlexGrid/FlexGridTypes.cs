// Stand-in for the ERP control library's FlexGrid helper types and the C1FlexGrid types the page names; not the real products.
using System;
using System.Collections.Generic;

namespace Selneza.Asp.Windows.OneControls
{
    /// <summary>A grid the page registers for focus and Tab moves (FlexGrid; the frame's FocusedGrid2).</summary>
    public interface IGridStyle
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.FlexGrids
{
    /// <summary>Change state of a grid row, from its DataRow.RowState.</summary>
    public enum CHECK_STATE { STANDBY, INSERT, UPDATE }

    public enum DBAction { Insert, Update, Delete }

    /// <summary>How SetEnd sizes the columns: Fill and All stretch the last visible column to the grid's width.</summary>
    public enum EndStyle { Default, Fill, NoFill, All }

    /// <summary>GetDataTable output: the grid's rows with their change states kept.</summary>
    public enum DT_OUTPUT { ONLY_CHANGE_DATA }

    public static class MergeSort
    {
        public enum CalcuEnums { Sum }
    }

    public class FlexGridDBEvents : EventArgs
    {
        public FlexGridDBEvents(DBAction action, object value) { DBAction = action; Value = value; Success = true; }
        public DBAction DBAction { get; private set; }
        /// <summary>The DataRow concerned.</summary>
        public object Value { get; private set; }
        /// <summary>Set false by the handler when the database action failed.</summary>
        public bool Success { get; set; }
    }

    public delegate void FlexGridDBEventHandler(object sender, FlexGridDBEvents e);
}

namespace Selneza.Asp.Windows.OneControls.FlexGrids.Events
{
    public class PopupClickEventArgs : EventArgs
    {
        public enum PopupEventType { Print }
        public PopupClickEventArgs(PopupEventType type) { EventType = type; }
        public PopupEventType EventType { get; private set; }
    }

    public delegate void PopupClickEventHandler(object sender, PopupClickEventArgs e);
}

namespace C1.Win.C1FlexGrid
{
    public enum AllowMergingEnum { None, Fixed }

    public enum TextAlignEnum { GeneralCenter, LeftCenter, CenterCenter, RightCenter }

    public struct CellRange
    {
        public int r1, c1, r2, c2;
        public CellRange(int row, int col) { r1 = r2 = row; c1 = c2 = col; }
    }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    public class Row
    {
        public bool AllowMerging { get; set; }
    }

    /// <summary>Rows 0..Fixed-1 are header rows; Count = Fixed + data rows (the footer is not counted).</summary>
    public class RowCollection
    {
        readonly Func<int> _count;
        readonly Dictionary<int, Row> _rows = new Dictionary<int, Row>();
        internal RowCollection(int fixedRows, Func<int> count) { Fixed = fixedRows; _count = count; }
        public int Fixed { get; private set; }
        public int Count { get { return _count(); } }
        public Row this[int index]
        {
            get
            {
                if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException("index");
                Row r;
                if (!_rows.TryGetValue(index, out r)) _rows[index] = r = new Row();
                return r;
            }
        }
    }

    /// <summary>One grid column: Name is the bound field, Caption the last header row's text, Width 0 hides it.</summary>
    public class Column
    {
        public Column() { Name = ""; Caption = ""; Width = 80; ShowZero = true; }
        public string Name { get; set; }
        public Type DataType { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public string Format { get; set; }
        public TextAlignEnum TextAlign { get; set; }
        /// <summary>False: a zero value shows blank.</summary>
        public bool ShowZero { get; set; }
        public int MaxLength { get; set; }
        public bool AllowEditing { get; set; }
        public bool AllowMerging { get; set; }
        /// <summary>The check-box column set by SetColStyleCheck (DataType bool).</summary>
        public bool IsCheckBox { get; set; }
    }

    public class ColumnCollection
    {
        readonly List<Column> _cols = new List<Column>();
        internal ColumnCollection(int count, int fixedCols)
        {
            Fixed = fixedCols;
            for (int i = 0; i < count; i++) _cols.Add(new Column());
            if (count > 0) _cols[0].Width = 20;
        }
        public int Fixed { get; private set; }
        public int Count { get { return _cols.Count; } }
        public Column this[int index] { get { return _cols[index]; } }
        public int IndexOf(string name) { return _cols.FindIndex(c => c.Name == name); }
    }
}
