// Stand-in for the maker's PDF renderer MITEZA_PdfReport_001, which no registry serves: a report of
// sections whose Render call raises the chart and statistics events for every section and keeps
// what they return. It writes no PDF.
using System.Collections.Generic;
using System.Drawing;
using MITEZA_PdfReport_001.Data.Statistics;
using MITEZA_PdfReport_001.Report;

namespace MITEZA_PdfReport_001
{
    public delegate void ChartNeededHandler(ref Image chart, DocSection section);

    public delegate void StatisticsNeededHandler(ref List<StatisticsArea> statistics, DocSection section);

    public class PdfReport
    {
        public List<DocSection> Sections = new List<DocSection>();

        public event ChartNeededHandler OnChartNeeded;

        public event StatisticsNeededHandler OnStatisticsNeeded;

        public void Render()
        {
            foreach (var section in Sections)
            {
                Image chart = null;
                OnChartNeeded?.Invoke(ref chart, section);
                section.Chart = chart;
                var statistics = new List<StatisticsArea>();
                OnStatisticsNeeded?.Invoke(ref statistics, section);
                section.Statistics = statistics;
            }
        }
    }
}

namespace MITEZA_PdfReport_001.Report
{
    public class DocSection
    {
        public string Head1;
        public DocSectionSettings Settings = new DocSectionSettings();
        public List<DocEvent> Events = new List<DocEvent>();
        public DocEventsSettings EventsSettings = new DocEventsSettings();

        /// <summary>Kept by PdfReport.Render.</summary>
        public Image Chart;
        public List<StatisticsArea> Statistics;
    }

    public class DocSectionSettings
    {
        public Dictionary<string, object> AreaSettings = new Dictionary<string, object>();
    }

    public class DocEvent
    {
        public string Name;
        public string Description;
    }

    public class DocEventsSettings
    {
        public string Text;
    }
}

namespace MITEZA_PdfReport_001.Data.Statistics
{
    public class StatisticsArea
    {
        public string Label;
        public string SubLabel;
        public string Stat1Label;
        public string Stat1SubLabel;
        public string Stat2Label;
        public string Stat2SubLabel;
        public string Stat3Label;
        public string Stat3SubLabel;
    }
}
