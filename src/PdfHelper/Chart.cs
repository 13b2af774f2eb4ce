/*
 * Draws one report section's measurements as a line chart and hands it back as an image through
 * the ref parameter. Events whose name parses as a number become points at the time parsed from
 * their description. StatusCip events are plotted as -1, and the moving-average marker events are
 * skipped. When those markers are present, extra series carry 20- and 120-point moving averages.
 * The Y axis is fitted to the rounded extremes with a margin, and the chart is written as a PNG to
 * a uniquely named temp file, then loaded back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using MITEZA_GLOBALS_001;
using SOLRIBEX.Data;
using MITEZA_PdfReport_001;
using MITEZA_PdfReport_001.Report;

namespace SOLRIBEX.PdfHelper;

public class Chart
{
    public static void PdfReport_OnChartNeeded(ref Image chart, DocSection section)
    {
        var channel = (Globals.Channels)section.Settings.AreaSettings["Channel"];
        var chartMinMax = section.Settings.AreaSettings["ChartMinMax"] as List<ChannelValue>;

        using var ch = new System.Windows.Forms.DataVisualization.Charting.Chart();
        ch.Size = new System.Drawing.Size(1000, 600);
        ch.BackColor = System.Drawing.Color.White;
        ch.ChartAreas.Add("Main");
        ch.ChartAreas["Main"].BackColor = System.Drawing.Color.White;
        ch.ChartAreas["Main"].AxisX.MajorTickMark.Enabled = false;
        ch.ChartAreas["Main"].AxisY.MajorTickMark.Enabled = false;
        ch.ChartAreas["Main"].AxisX.LabelAutoFitMinFontSize = 11;
        ch.ChartAreas["Main"].AxisY.LabelAutoFitMinFontSize = 11;
        ch.ChartAreas["Main"].AxisX.LabelStyle.ForeColor = Color.Black;
        ch.ChartAreas["Main"].AxisY.LabelStyle.ForeColor = Color.Black;

        var color = System.Drawing.Color.Black;
        // The four thermocouple channels of this product all keep the initial black.
        switch (channel)
        {
            default:
                color = Color.Black;
                break;
        }

        ch.Series.Clear();
        ch.Series.Add("A");
        ch.Series["A"].ChartType = SeriesChartType.Line;
        ch.Series["A"].BorderWidth = 3;
        ch.Series["A"].IsValueShownAsLabel = false;
        ch.Series["A"].IsVisibleInLegend = false;
        ch.Series["A"].Color = color;
        ch.Series["A"].ToolTip = "#VALY{F2}, #VALX{dd.MM.yyyy HH:mm:ss}";
        ch.Legends.Add("Legend");
        ch.Legends["Legend"].Docking = Docking.Bottom;

        // A marker event only switches its series on; its own value is never plotted.
        var avg120Marker = section.Events.FirstOrDefault(x => x.Name == "zzAvgTemp120");
        if (avg120Marker != null)
            ch.Series.Add("120p Moving Average");
        var avg20Marker = section.Events.FirstOrDefault(x => x.Name == "zzAvgTemp20");
        if (avg20Marker != null)
            ch.Series.Add("20p Moving Average");

        ch.ChartAreas["Main"].AxisX.LabelStyle.Format = "dd.MM.yyyy HH:mm:ss";
        var maxY = int.MinValue;
        var minY = int.MaxValue;
        foreach (var line in section.Events)
        {
            if (line.Name is "zzAvgTemp20" or "zzAvgTemp120")
                continue;

            double value = 0;
            // Commas in other names become dots, so '21,5' and '21.5' both parse under the
            // invariant culture. Names that still fail to parse are skipped.
            if (line.Name == "StatusCip")
                value = -1;
            else if (!double.TryParse(line.Name.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                continue;

            // Parsed with the current culture, and a description that fails to parse throws.
            var time = DateTime.Parse(line.Description);

            ch.Series["A"].Points.AddXY(time, value);
            // The bounds hold whole numbers: values 12.6 and 30.2 give minY 13 and maxY 30.
            if (Math.Round(value, 2) > maxY)
                maxY = (int)Math.Round(value, 0);
            if (Math.Round(value, 2) < minY)
                minY = (int)Math.Round(value, 0);

            // Each measurement point adds the average of the last 20 and 120 points up to it.
            if (avg20Marker != null)
            {
                ch.Series["20p Moving Average"].Points.AddXY(time, MovingAverage(20));
            }

            if (avg120Marker != null)
            {
                ch.Series["120p Moving Average"].Points.AddXY(time, MovingAverage(120));
            }
        }

        // With no points the bounds start at 0.
        if (maxY < minY)
            maxY = minY = 0;
        // Integer division gives a quarter of the range. For 13 to 30 the interval is 4 and the
        // axis runs from 9 to 34, which leaves room for a point like 12.6 that rounded above minY.
        var interval = Math.Abs(maxY - minY) / 4;
        if (interval <= 0)
            interval = 1;
        ch.ChartAreas["Main"].AxisY.Interval = interval;
        ch.ChartAreas["Main"].AxisY.Minimum = minY - interval;
        ch.ChartAreas["Main"].AxisY.Maximum = maxY + interval;

        // The series is sorted only after the averages were computed, so the averages follow event
        // order, not time order.
        ch.Series["A"].Sort(PointSortOrder.Ascending, "X");

        var width = 1500;
        // The chart is resized here, replacing the 1000 by 600 size set above.
        if (section.EventsSettings.Text == "Small")
            width = 750;
        var file = Path.Combine(Globals.TempDir, Utils.CreateUniqueId());
        ch.Size = new Size(width, 400);
        ch.SaveImage(file, ChartImageFormat.Png);
        // Image.FromFile keeps the file open while the image is in use, so the temp file cannot be
        // deleted until the image is disposed.
        chart = Image.FromFile(file);

        // The average of the last count points of the main series, read by index so that each
        // point costs count steps, not the length of the series.
        double MovingAverage(int count)
        {
            var main = ch.Series["A"].Points;
            var first = Math.Max(0, main.Count - count);
            return Enumerable.Range(first, main.Count - first).Average(i => main[i].YValues[0]);
        }
    }
}
