/*
 * Renders prepared reports and checks what the chart and statistics handlers put into each
 * section. The checks cover the chart's pixel size, a line crossing its middle, the min, average
 * and max labels, unit conversion, skipped values and label language. Every test starts from the
 * TwoChannels fixture and calls PreparePdf before Render, since Render only fills sections that
 * already exist.
 */
using System.Drawing;
using System.Linq;
using MITEZA_GLOBALS_001;
using MITEZA_PdfReport_001.Report;
using SOLRIBEX.Settings;
using Xunit;
using static SOLRIBEX.Globals.Channels;

namespace SOLRIBEX.Tests
{
    public class PdfTests : RegistryScope
    {
        private static DocSection Render(GlobalLanguage language = GlobalLanguage.en)
        {
            var measurment = MeasurmentTests.TwoChannels();
            measurment.PreparePdf();
            // The language is read during Render, so it is set just before that call and set back
            // to English at once for the tests that follow.
            GlobData.Config.GlobalLanguage = language;
            measurment.PdfReport.Render();
            GlobData.Config.GlobalLanguage = GlobalLanguage.en;
            return measurment.PdfReport.Sections[0];
        }

        private static bool HasLineInColumn(Bitmap bitmap, int x)
        {
            // Inside the plot area, away from the axes the renderer draws at 40 px from each edge.
            return Enumerable.Range(45, bitmap.Height - 90).Any(y => bitmap.GetPixel(x, y).GetBrightness() < 0.5);
        }

        [Fact]
        public void PreparedReportRendersAChartAndAStatisticsBlockPerChannel()
        {
            // A Fahrenheit unit for Temp_2 makes the handler convert its values: 10 °C is 50, 20
            // °C is 68, and the 15 °C average is 59.
            Units.PcUnits.Add(new UnitItem { Channel = Temp_2, Unit = Units.TemperatureUnit.F });
            var measurment = MeasurmentTests.TwoChannels();

            measurment.PreparePdf();
            measurment.PdfReport.Render();

            var sections = measurment.PdfReport.Sections;
            Assert.Equal(new[] { "Temp_1", "Temp_2" }, sections.Select(s => s.Head1));
            foreach (var section in sections)
            {
                var chart = (Bitmap)section.Chart;
                // A section whose EventsSettings.Text is empty gets a 1500 by 400 chart, and
                // column 750 is its middle.
                Assert.Equal(new Size(1500, 400), chart.Size);
                Assert.True(HasLineInColumn(chart, 750));
            }
            var first = Assert.Single(sections[0].Statistics);
            // Labels use two decimals with a dot: Temp_1's 1, 4 and 8 become 1.00, 4.00 and 8.00.
            Assert.Equal(new[] { "1.00", "4.00", "8.00" }, new[] { first.Stat1Label, first.Stat2Label, first.Stat3Label });
            Assert.Equal(new[] { "Min", "Average", "Max" }, new[] { first.Stat1SubLabel, first.Stat2SubLabel, first.Stat3SubLabel });
            // The sub label starts with the timeframe taken from the fixture's StartDate, written
            // year first.
            Assert.StartsWith("Timeframe: 2026-03-01 10:00:00", first.SubLabel);
            // The second channel is shown in Fahrenheit: 20 and 10 degrees Celsius.
            var second = Assert.Single(sections[1].Statistics);
            Assert.Equal(new[] { "50.00", "59.00", "68.00" }, new[] { second.Stat1Label, second.Stat2Label, second.Stat3Label });
        }

        [Fact]
        public void SmallSectionsGiveAHalfWidthChart()
        {
            var measurment = MeasurmentTests.TwoChannels();
            measurment.PreparePdf();
            // Set after PreparePdf, which writes an empty Text.
            measurment.PdfReport.Sections[0].EventsSettings.Text = "Small";

            measurment.PdfReport.Render();

            Assert.Equal(new Size(750, 400), measurment.PdfReport.Sections[0].Chart.Size);
        }

        [Fact]
        public void RowsWhoseValueDoesNotParseAreSkipped()
        {
            var measurment = MeasurmentTests.TwoChannels();
            measurment.PreparePdf();
            var section = measurment.PdfReport.Sections[0];
            // n/a does not parse and is skipped. 99,5 is read as 99.5, which raises the maximum
            // while the minimum stays 1.00.
            section.Events.Add(new DocEvent { Name = "n/a", Description = section.Events[0].Description });
            section.Events.Add(new DocEvent { Name = "99,5", Description = section.Events[0].Description });

            measurment.PdfReport.Render();

            var statistics = Assert.Single(section.Statistics);
            Assert.Equal("1.00", statistics.Stat1Label);
            Assert.Equal("99.50", statistics.Stat3Label);

            // A section with no value at all still gets its chart.
            var empty = measurment.PdfReport.Sections[1];
            // With every value unparsable the section has no data, yet Render must still give it a
            // chart.
            empty.Events.ForEach(e => e.Name = "n/a");
            measurment.PdfReport.Render();
            Assert.NotNull(empty.Chart);
        }

        [Fact]
        public void MovingAverageMarkersAddAnAverageLine()
        {
            var measurment = MeasurmentTests.TwoChannels();
            measurment.PreparePdf();
            var section = measurment.PdfReport.Sections[0];
            // This name is taken as a marker rather than a reading: it adds a line but leaves the
            // average at 4.00.
            section.Events.Add(new DocEvent { Name = "zzAvgTemp20", Description = section.Events[0].Description });

            measurment.PdfReport.Render();

            Assert.True(HasLineInColumn((Bitmap)section.Chart, 750));
            Assert.Equal("4.00", Assert.Single(section.Statistics).Stat2Label);
        }

        [Fact]
        public void LabelsFollowTheConfiguredLanguage()
        {
            var german = Assert.Single(Render(GlobalLanguage.de).Statistics);
            Assert.Equal("Mittelwert", german.Stat2SubLabel);
            Assert.StartsWith("Zeitraum:", german.SubLabel);

            var ukrainian = Assert.Single(Render(GlobalLanguage.uk).Statistics);
            Assert.Equal("Середній", ukrainian.Stat2SubLabel);
            // For Ukrainian the stat labels change, but the timeframe prefix stays the German
            // text.
            Assert.StartsWith("Zeitraum:", ukrainian.SubLabel);
        }
    }
}
