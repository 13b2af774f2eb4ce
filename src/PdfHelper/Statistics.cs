/*
 * Builds the minimum, average and maximum statistics box for one report section and appends it to
 * the list passed in. It reads the section's events with the same filtering as the chart:
 * moving-average markers are skipped, StatusCip counts as -1, and names that don't parse are
 * dropped. The values then go to Utils.CalcStatistics. Each figure is shown with two decimals
 * under a caption in the configured language, below the section's date range.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MITEZA_GLOBALS_001;
using SOLRIBEX.Data;
using MITEZA_PdfReport_001;
using MITEZA_PdfReport_001.Data.Statistics;
using MITEZA_PdfReport_001.Report;

namespace SOLRIBEX.PdfHelper;

public class Statistics
{
    public static void PdfReport_OnStatisticsNeeded(ref List<StatisticsArea> statistics, DocSection section)
    {
        var channel = (Globals.Channels)section.Settings.AreaSettings["Channel"];
        var minMax = section.Settings.AreaSettings["ChartMinMax"] as List<ChannelValue>;

        // Each value is tagged with channel 0, whatever channel the section belongs to.
        var values = new List<(int channel, DateTime dateTime, double value)>();
        foreach (var line in section.Events)
        {
            if (line.Name is "zzAvgTemp20" or "zzAvgTemp120")
                continue;

            double value = 0;
            if (line.Name == "StatusCip")
                value = -1;
            else if (!double.TryParse(line.Name.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                continue;

            // Parsed with the current culture, as in the chart, so a description that fails to
            // parse throws.
            var time = DateTime.Parse(line.Description);

            values.Add((0, time, value));
        }

        var statisticsValues = Utils.CalcStatistics(values);
        var minValue = statisticsValues.min.value;
        var maxValue = statisticsValues.max.value;
        var avgValue = statisticsValues.avg;

        var statisticsArea = new StatisticsArea();
        // The section heading becomes the label. The from and to dates below must be stored as
        // DateTime values in AreaSettings, or the casts throw.
        statisticsArea.Label = section.Head1;
        // German is also the fallback for any language other than de and en. The second line is
        // padded with spaces so the "to" date lines up under the "from" date.
        statisticsArea.SubLabel = GlobData.Config.GlobalLanguage switch
        {
            GlobalLanguage.de => $"Zeitraum: {(DateTime)section.Settings.AreaSettings["fromDate"]:yyyy-MM-dd HH:mm:ss}\r\n" +
                                 $"           {(DateTime)section.Settings.AreaSettings["toDate"]:yyyy-MM-dd HH:mm:ss}",
            GlobalLanguage.en => $"Timeframe: {(DateTime)section.Settings.AreaSettings["fromDate"]:yyyy-MM-dd HH:mm:ss}\r\n" +
                                 $"            {(DateTime)section.Settings.AreaSettings["toDate"]:yyyy-MM-dd HH:mm:ss}",
            _ => $"Zeitraum: {(DateTime)section.Settings.AreaSettings["fromDate"]:yyyy-MM-dd HH:mm:ss}\r\n" +
                 $"           {(DateTime)section.Settings.AreaSettings["toDate"]:yyyy-MM-dd HH:mm:ss}"
        };
        // Formatted with the current culture, so the decimal separator follows the machine, giving
        // for example 21,50 under German settings.
        statisticsArea.Stat1Label = $"{minValue:0.00}";
        // Spanish and Italian use an accented form, and every other language shows Min.
        statisticsArea.Stat1SubLabel = GlobData.Config.GlobalLanguage switch
        {
            GlobalLanguage.en => "Min",
            GlobalLanguage.de => "Min",
            GlobalLanguage.es => "Mín",
            GlobalLanguage.fr => "Min",
            GlobalLanguage.it => "Mín",
            GlobalLanguage.uk => "Min",
            GlobalLanguage.cs => "Min",
            GlobalLanguage.nl => "Min",
            _ => "Min"
        };
        statisticsArea.Stat2Label = $"{avgValue:0.00}";
        // Languages not listed fall back to the English caption.
        statisticsArea.Stat2SubLabel = GlobData.Config.GlobalLanguage switch
        {
            GlobalLanguage.en => "Average",
            GlobalLanguage.de => "Mittelwert",
            GlobalLanguage.es => "Media",
            GlobalLanguage.fr => "Moyen",
            GlobalLanguage.it => "Media",
            GlobalLanguage.uk => "Середній",
            GlobalLanguage.cs => "Průměr",
            GlobalLanguage.nl => "Gemiddelde",
            _ => "Average"
        };
        statisticsArea.Stat3Label = $"{maxValue:0.00}";
        statisticsArea.Stat3SubLabel = GlobData.Config.GlobalLanguage switch
        {
            GlobalLanguage.en => "Max",
            GlobalLanguage.de => "Max",
            GlobalLanguage.es => "Máx",
            GlobalLanguage.fr => "Max",
            GlobalLanguage.it => "Máx",
            GlobalLanguage.uk => "Макс.",
            GlobalLanguage.cs => "Max",
            GlobalLanguage.nl => "Max",
            _ => "Max"
        };

        // The area is appended, so entries already in the list are kept.
        statistics.Add(statisticsArea);
    }
}
