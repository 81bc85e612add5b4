// Stand-in for the ERP chart library's data binding types (ChartFX2.Binding); not the real product.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Selneza.Asp.Windows.Charts.ChartFX2.Binding
{
    /// <summary>BySeries: each row is an x point, each item a series. ByCross: each row is a series, each item an x point.</summary>
    public enum BindingMode { BySeries, ByCross }

    /// <summary>A value column of the bound table.</summary>
    public class BindingItem
    {
        public BindingItem(string columnName) { ColumnName = columnName; }

        public string ColumnName { get; private set; }
    }

    /// <summary>The column whose values label the rows, and the labels of the items (one per item, in order).</summary>
    public class BindingInfo
    {
        readonly List<string> _labels = new List<string>();

        public string ColumnName { get; set; }

        /// <summary>Adds the label of the next item; several parts are joined by a space.</summary>
        public void AddLabel(string[] parts) { _labels.Add(string.Join(" ", parts)); }

        internal IList<string> Labels { get { return _labels; } }
    }

    /// <summary>The value columns to chart, how rows and columns map to series and x points, and the data.</summary>
    public class BindingItemCollection : Collection<BindingItem>
    {
        public BindingItemCollection()
        {
            SeriesInfo = new BindingInfo();
            XPointInfo = new BindingInfo();
        }

        public BindingMode BindingMode { get; set; }
        public BindingInfo SeriesInfo { get; private set; }
        public BindingInfo XPointInfo { get; private set; }
        /// <summary>A DataTable.</summary>
        public object DataSource { get; set; }

        public void AddItems(params BindingItem[] items)
        {
            foreach (BindingItem item in items) Add(item);
        }
    }
}
