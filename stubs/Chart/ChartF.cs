// Stand-in for the ERP chart control ChartF (built on ChartFX) and the ChartFX gallery type; not the real
// product. It keeps the bound series/x-point values and draws them as plain bars.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ChartFX.WinForms;
using Selneza.Asp.Windows.Charts.ChartFX2.Binding;

namespace ChartFX.WinForms
{
    /// <summary>
    /// This stub defines only Bar, unlike the ChartFX Gallery enum, which also has other chart
    /// types such as Lines, Area and Pie.
    /// </summary>
    public enum Gallery { Bar }
}

namespace Selneza.Asp.Windows.Charts.ChartFX2
{
    public class ChartToolBar
    {
        public bool Visible { get; set; }
    }

    public class ChartLabelsFormat
    {
        /// <summary>The .NET number format of the axis labels.</summary>
        public string CustomFormat { get; set; }
    }

    public class ChartAxis
    {
        public ChartAxis() { LabelsFormat = new ChartLabelsFormat(); }

        public ChartLabelsFormat LabelsFormat { get; private set; }
    }

    public class ChartF : UserControl, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.Chocolate, Color.SlateGray };

        readonly List<string> _series = new List<string>();
        readonly List<string> _points = new List<string>();
        decimal[,] _values = new decimal[0, 0];
        bool _initializing;

        public ChartF()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            ToolBar = new ChartToolBar();
            AxisY = new ChartAxis();
        }

        public Gallery Gallery { get; set; }
        public bool EnabledUserStyle { get; set; }
        public string StyleID { get; set; }
        public string UniqueID { get; set; }
        public bool ContextMenus { get; set; }
        public ChartToolBar ToolBar { get; private set; }
        public ChartAxis AxisY { get; private set; }

        /// <summary>The bound series, in order.</summary>
        public ReadOnlyCollection<string> SeriesLabels { get { return _series.AsReadOnly(); } }

        /// <summary>The bound x points, in order.</summary>
        public ReadOnlyCollection<string> PointLabels { get { return _points.AsReadOnly(); } }

        /// <summary>The bound value of a series at an x point.</summary>
        public decimal GetValue(int series, int point) { return _values[series, point]; }

        /// <summary>Empties the chart and sets its gallery.</summary>
        public void InitializeChart(Gallery gallery)
        {
            Gallery = gallery;
            _series.Clear();
            _points.Clear();
            _values = new decimal[0, 0];
            Invalidate();
        }

        /// <summary>Reads the series and x points from the items' DataTable and redraws.</summary>
        public void DataSourceBinding(BindingItemCollection items)
        {
            DataTable dt = (DataTable)items.DataSource;
            bool byCross = items.BindingMode == BindingMode.ByCross;
            BindingInfo rowInfo = byCross ? items.SeriesInfo : items.XPointInfo;
            BindingInfo itemInfo = byCross ? items.XPointInfo : items.SeriesInfo;
            List<string> rowLabels = byCross ? _series : _points;
            List<string> itemLabels = byCross ? _points : _series;

            _series.Clear();
            _points.Clear();
            foreach (DataRow row in dt.Rows) rowLabels.Add(Convert.ToString(row[rowInfo.ColumnName]));
            for (int i = 0; i < items.Count; i++) itemLabels.Add(i < itemInfo.Labels.Count ? itemInfo.Labels[i] : items[i].ColumnName);

            _values = new decimal[_series.Count, _points.Count];
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    decimal value = ToDecimal(dt.Rows[r][items[i].ColumnName]);
                    if (byCross) _values[r, i] = value; else _values[i, r] = value;
                }
            }
            Invalidate();
        }

        public void BeginInit() { _initializing = true; }

        public void EndInit()
        {
            _initializing = false;
            Invalidate();
        }

        static decimal ToDecimal(object value)
        {
            decimal result;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_initializing || _series.Count == 0 || _points.Count == 0) return;

            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(70, 25, Width - 80, Height - 55);
            if (plot.Width <= 0 || plot.Height <= 0) return;

            decimal max = 0, min = 0;
            foreach (decimal v in _values) { max = Math.Max(max, v); min = Math.Min(min, v); }
            if (max == min) max = min + 1;
            Func<decimal, float> y = v => plot.Bottom - (float)((v - min) / (max - min)) * plot.Height;
            string format = string.IsNullOrEmpty(AxisY.LabelsFormat.CustomFormat) ? "N0" : AxisY.LabelsFormat.CustomFormat;

            using (Brush text = new SolidBrush(ForeColor))
            {
                g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(Pens.Gray, plot.Left, y(0), plot.Right, y(0));
                foreach (decimal v in new[] { max, min })
                {
                    string label = v.ToString(format);
                    g.DrawString(label, Font, text, plot.Left - 4 - g.MeasureString(label, Font).Width, y(v) - Font.Height / 2);
                }

                float groupWidth = (float)plot.Width / _points.Count;
                float barWidth = groupWidth * 0.8f / _series.Count;
                for (int p = 0; p < _points.Count; p++)
                {
                    float left = plot.Left + p * groupWidth + groupWidth * 0.1f;
                    for (int s = 0; s < _series.Count; s++)
                    {
                        float top = Math.Min(y(_values[s, p]), y(0));
                        float height = Math.Abs(y(_values[s, p]) - y(0));
                        using (Brush bar = new SolidBrush(Palette[s % Palette.Length]))
                            g.FillRectangle(bar, left + s * barWidth, top, Math.Max(barWidth - 1, 1), height);
                    }
                    SizeF size = g.MeasureString(_points[p], Font);
                    g.DrawString(_points[p], Font, text, plot.Left + p * groupWidth + (groupWidth - size.Width) / 2, plot.Bottom + 4);
                }

                float x = plot.Left;
                for (int s = 0; s < _series.Count; s++)
                {
                    using (Brush box = new SolidBrush(Palette[s % Palette.Length]))
                        g.FillRectangle(box, x, 6, 10, 10);
                    g.DrawString(_series[s], Font, text, x + 12, 4);
                    x += 24 + g.MeasureString(_series[s], Font).Width;
                }
            }
        }
    }
}
