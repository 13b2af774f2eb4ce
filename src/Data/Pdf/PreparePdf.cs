/*
 * Turns a Measurment into a PdfReport but does not render it. The PdfHelper chart and statistics
 * handlers are only attached here; they run later, when Render raises their events. Each channel
 * gets one section whose AreaSettings carry the channel, a ChannelValue and the start and stop
 * dates. Each row that has a column for that channel becomes one event.
 */
using System.Collections.Generic;
using System.Globalization;
using MITEZA_PdfReport_001;
using MITEZA_PdfReport_001.Report;

namespace SOLRIBEX.Data.Pdf
{
  /// <summary>
  /// Builds the report of a measurement: one section per channel, one event per row.
  /// </summary>
  public class PreparePdf
  {
    public PdfReport GeneratePdfReport(Measurment measurment)
    {
      PdfReport report = new PdfReport();
      report.OnChartNeeded += PdfHelper.Chart.PdfReport_OnChartNeeded;
      report.OnStatisticsNeeded += PdfHelper.Statistics.PdfReport_OnStatisticsNeeded;

      for (int index = 0; index < measurment.Channels.Count; index++)
      {
        Globals.Channels channel = measurment.Channels[index];
        DocSection section = new DocSection();
        section.Head1 = channel.ToString();
        section.Settings.AreaSettings["Channel"] = channel;
        // Count is the total row count, not the number of rows this channel has: with TwoChannels
        // both sections get 3.
        section.Settings.AreaSettings["ChartMinMax"] = new List<ChannelValue> { new ChannelValue { Channel = (int)channel, Count = measurment.Values.Count } };
        section.Settings.AreaSettings["fromDate"] = measurment.StartDate;
        section.Settings.AreaSettings["toDate"] = measurment.StopDate;
        // Name is read back with the invariant culture, Description with DateTime.Parse.
        foreach (Value value in measurment.Values)
        {
          // Rows shorter than the channel's column index are skipped, so such a channel gets fewer
          // events than the table has rows.
          if (value.Values.Count > index)
            section.Events.Add(new DocEvent
            {
              Name = Value.GetConvertedValue(value.Values[index], channel).ToString(CultureInfo.InvariantCulture),
              Description = value.DateTime.ToString()
            });
        }
        // An empty Text keeps the full-width chart; the tests set Small after this call to get a
        // half-width one.
        section.EventsSettings.Text = string.Empty;
        report.Sections.Add(section);
      }
      return report;
    }
  }
}
