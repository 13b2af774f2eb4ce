/*
 * Checks Measurment's statistics, table sorting, session flags, export and Read on a small fixture
 * that PdfTests also uses. TwoChannels holds 1, 3 and 8 for Temp_1 but only 20 and 10 for Temp_2,
 * because its third row has a single column. Every expected number below comes from these five
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SOLRIBEX.Data;
using Xunit;
using static SOLRIBEX.Globals.Channels;

namespace SOLRIBEX.Tests
{
    public class MeasurmentTests
    {
        private static readonly DateTime Start = new DateTime(2026, 3, 1, 10, 0, 0);

        internal static Value Row(int nr, params double[] values)
        {
            // Row n is stamped n minutes after Start, and Nr identifies the row in the sort
            // assertions.
            return new Value { Nr = nr, DateTime = Start.AddMinutes(nr), Values = values.ToList() };
        }

        /// <summary>Two channels; the third row holds only the first channel's column.</summary>
        internal static Measurment TwoChannels()
        {
            var measurment = new Measurment("test")
            {
                Channels = new List<Globals.Channels> { Temp_1, Temp_2 },
                StartDate = Start,
                StopDate = Start.AddMinutes(3),
                Values = { Row(1, 1, 20), Row(2, 3, 10), Row(3, 8) }
            };
            // TableValues is a separate list, the one SortValues reorders; it starts with the same
            // rows.
            measurment.TableValues.AddRange(measurment.Values);
            return measurment;
        }

        private static double Stat(Measurment measurment, Globals.Channels channel, string name)
        {
            // The cast assumes the statistic exists; tests of missing statistics call
            // GetStatistics directly and expect null.
            return (double)measurment.GetStatistics(channel, name).Value;
        }

        [Fact]
        public void CalculateStatisticsGivesEachChannelItsFourValues()
        {
            var measurment = TwoChannels();
            measurment.CalculateStatistics();

            Assert.Equal(new[] { "Temp_1", "Temp_2" }, measurment.Statistics.Select(s => s.Name));
            // Temp_1: (1 + 3 + 8) / 3 = 4, maximum 8, minimum 1; Temp_2: (20 + 10) / 2 = 15.
            Assert.Equal(4, Stat(measurment, Temp_1, "Average"));
            Assert.Equal(8, Stat(measurment, Temp_1, "Maximum"));
            Assert.Equal(1, Stat(measurment, Temp_1, "Minimum"));
            Assert.Equal(15, Stat(measurment, Temp_2, "Average"));
        }

        [Fact]
        public void StatisticsRules()
        {
            var measurment = TwoChannels();
            measurment.CalculateStatistics();
            measurment.CalculateStatistics();

            // A second call replaces the set; the row without the second column is left out of that channel.
            Assert.Equal(2, measurment.Statistics.Count);
            Assert.Equal(2, measurment.Statistics[1].DataValues.Count);
            // Population deviation: 10 and 20 around 15 give 5, 1, 3 and 8 around 4 give sqrt(26 / 3).
            Assert.Equal(5, Stat(measurment, Temp_2, "Std"), 9);
            Assert.Equal(Math.Sqrt(26.0 / 3), Stat(measurment, Temp_1, "Std"), 9);
            // Only the computed names exist, and a channel outside Channels has no statistics, so
            // both lookups give null.
            Assert.Null(measurment.GetStatistics(Temp_1, "Median"));
            Assert.Null(measurment.GetStatistics(Temp_3, "Average"));

            // A channel with no rows has no statistics.
            measurment.Values.Clear();
            measurment.CalculateStatistics();
            Assert.Null(measurment.GetStatistics(Temp_1, "Average"));
        }

        [Fact]
        public void SortValuesOrdersTheTableByTheChannelsColumn()
        {
            var measurment = TwoChannels();
            // Removing row 3 leaves rows that both have column 1: row 1 holds 1 and 20, row 2
            // holds 3 and 10.
            measurment.TableValues.RemoveAt(2);

            // Column 1 ascending puts 10 before 20, so row 2 comes first. Column 0 descending puts
            // 3 before 1, again row 2 first. Column 0 ascending gives 1, 2.
            measurment.SortValues(1, SortOrder.Ascending);
            Assert.Equal(new[] { 2, 1 }, measurment.TableValues.Select(v => v.Nr));
            measurment.SortValues(0, SortOrder.Descending);
            Assert.Equal(new[] { 2, 1 }, measurment.TableValues.Select(v => v.Nr));
            measurment.SortValues(0, SortOrder.Ascending);
            Assert.Equal(new[] { 1, 2 }, measurment.TableValues.Select(v => v.Nr));
        }

        [Fact]
        public void SessionFlagsReadBackWhatWasStored()
        {
            var measurment = TwoChannels();
            Assert.False(measurment.IsLive);
            measurment.IsLive = true;
            Assert.True(measurment.IsLive);
            // Once IsLive is set, the stop date reads back as the start date.
            Assert.Equal(measurment.StartDate, measurment.StopDate);

            measurment.ShowDots = true;
            Assert.True(measurment.ShowDots);
            measurment.ShowDots = false;
            Assert.False(measurment.ShowDots);
        }

        [Fact]
        public void ExportHandsTheRowsAndOneHeaderPerChannel()
        {
            var measurment = TwoChannels();

            var export = measurment.RequestExportData();

            // Same rather than Equal: the export hands out the Values list itself, so later
            // changes to it show in the export.
            Assert.Same(measurment.Values, export.Data);
            Assert.Equal(new[] { "Temp_1", "Temp_2" }, export.Header);
        }

        [Fact]
        public void ReadingASessionRecalculatesStatisticsAndPreparesTheReport()
        {
            var measurment = TwoChannels();

            // Neither statistics nor PdfReport were built before this call, so Read must produce
            // both.
            measurment.Read();

            Assert.Equal(4, Stat(measurment, Temp_1, "Average"));
            Assert.Equal(new[] { "Temp_1", "Temp_2" }, measurment.PdfReport.Sections.Select(s => s.Head1));
        }
    }
}
