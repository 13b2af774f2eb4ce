// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono assembly throws
// NotImplementedException (seen on ChartAreas.Add): the members PdfHelper/Chart.cs uses, and a plain
// renderer whose SaveImage draws each series as lines, scaled to the axes, into a PNG of the chart's size,
// and, like the control, fails on an axis whose maximum is below its minimum.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line
    }

    public enum Docking
    {
        Top,
        Right,
        Bottom,
        Left
    }

    public enum PointSortOrder
    {
        Ascending,
        Descending
    }

    public enum ChartImageFormat
    {
        Png
    }

    public class ChartNamedElement
    {
        public string Name;
    }

    public class NamedElementCollection<T> : List<T> where T : ChartNamedElement, new()
    {
        /// <summary>
        /// A name with no element gives null here; the library's collection throws
        /// ArgumentException instead.
        /// </summary>
        public T this[string name] => Find(x => x.Name == name);

        /// <summary>
        /// Duplicate names are accepted here, while the library throws ArgumentException for a name
        /// already in the collection.
        /// </summary>
        public T Add(string name)
        {
            var element = new T { Name = name };
            Add(element);
            return element;
        }
    }

    public class TickMark
    {
        public bool Enabled = true;
    }

    public class LabelStyle
    {
        public Color ForeColor;
        public string Format;
    }

    public class Axis
    {
        public TickMark MajorTickMark = new TickMark();
        public LabelStyle LabelStyle = new LabelStyle();
        public int LabelAutoFitMinFontSize;
        public double Interval = double.NaN;
        public double Minimum = double.NaN;
        public double Maximum = double.NaN;
    }

    public class ChartArea : ChartNamedElement
    {
        public Color BackColor;
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
    }

    public class Legend : ChartNamedElement
    {
        public Docking Docking;
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;
    }

    public class DataPointCollection : List<DataPoint>
    {
        public DataPoint AddXY(object xValue, object yValue)
        {
            var point = new DataPoint { XValue = ToDouble(xValue), YValues = new[] { ToDouble(yValue) } };
            Add(point);
            return point;
        }

        private static double ToDouble(object value)
        {
            return value is DateTime time ? time.ToOADate() : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public class Series : ChartNamedElement
    {
        public SeriesChartType ChartType;
        public int BorderWidth = 1;
        public bool IsValueShownAsLabel;
        public bool IsVisibleInLegend = true;
        public Color Color;
        public string ToolTip;
        public DataPointCollection Points = new DataPointCollection();

        public void Sort(PointSortOrder order, string sortBy)
        {
            // Any name other than X sorts by the first Y value here; the library also takes Y2, Y3
            // or AxisLabel and sorts by those.
            Func<DataPoint, double> key = sortBy == "X" ? p => p.XValue : p => p.YValues[0];
            var sorted = order == PointSortOrder.Ascending ? Points.OrderBy(key).ToList() : Points.OrderByDescending(key).ToList();
            Points.Clear();
            Points.AddRange(sorted);
        }
    }

    public class Chart : IDisposable
    {
        private const int Margin = 40;

        public Size Size;
        public Color BackColor;
        public NamedElementCollection<ChartArea> ChartAreas = new NamedElementCollection<ChartArea>();
        public NamedElementCollection<Series> Series = new NamedElementCollection<Series>();
        public NamedElementCollection<Legend> Legends = new NamedElementCollection<Legend>();

        /// <summary>
        /// Only the axis lines and one polyline per series are drawn, always as PNG. Titles,
        /// labels, tick marks, intervals, legends, tooltips and chart types are ignored here,
        /// though the control renders them.
        /// </summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            var points = Series.SelectMany(s => s.Points).ToList();
            var axisX = ChartAreas[0].AxisX;
            var axisY = ChartAreas[0].AxisY;
            double minX = Bound(axisX.Minimum, points.Select(p => p.XValue), Enumerable.Min);
            double maxX = Bound(axisX.Maximum, points.Select(p => p.XValue), Enumerable.Max);
            double minY = Bound(axisY.Minimum, points.Select(p => p.YValues[0]), Enumerable.Min);
            double maxY = Bound(axisY.Maximum, points.Select(p => p.YValues[0]), Enumerable.Max);
            if (maxY < minY)
                throw new InvalidOperationException("The axis maximum is below its minimum.");
            var area = new Rectangle(Margin, Margin, Size.Width - 2 * Margin, Size.Height - 2 * Margin);

            using (var bitmap = new Bitmap(Size.Width, Size.Height))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(BackColor);
                using (var brush = new SolidBrush(ChartAreas[0].BackColor))
                    graphics.FillRectangle(brush, area);
                graphics.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
                graphics.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
                foreach (var series in Series.Where(s => s.Points.Count > 1))
                {
                    var line = series.Points.Select(p => new PointF(
                        area.Left + (float)Scale(p.XValue, minX, maxX) * area.Width,
                        area.Bottom - (float)Scale(p.YValues[0], minY, maxY) * area.Height)).ToArray();
                    using (var pen = new Pen(series.Color, series.BorderWidth))
                        graphics.DrawLines(pen, line);
                }
                bitmap.Save(imageFileName, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Releases nothing, unlike the control's Dispose.
        /// </summary>
        public void Dispose()
        {
        }

        private static double Bound(double set, IEnumerable<double> values, Func<IEnumerable<double>, double> pick)
        {
            return !double.IsNaN(set) ? set : values.Any() ? pick(values) : 0;
        }

        private static double Scale(double value, double min, double max)
        {
            return max > min ? (value - min) / (max - min) : 0.5;
        }
    }
}
