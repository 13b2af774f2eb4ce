/*
 * Checks that unit settings survive a registry round trip, that readings are converted into a
 * channel's unit, and that chart colours persist in colors.json. It also covers how rows sort and
 * read their columns, and how BigCheckBox paints. Describe reduces a unit list to one string, so
 * lists can be compared before and after storage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SOLRIBEX.Controls;
using SOLRIBEX.Data;
using SOLRIBEX.Database.Colors;
using SOLRIBEX.Settings;
using Xunit;
using static SOLRIBEX.Globals.Channels;
using static SOLRIBEX.Settings.Units.TemperatureUnit;

namespace SOLRIBEX.Tests
{
    public class UnitsTests : RegistryScope
    {
        private static string Describe(IEnumerable<UnitItem> units)
        {
            // A null Time gives empty timing fields, so a unit without timing reads like
            // Temp_1:C:____.
            return string.Join(" ", units.Select(u => $"{u.Channel}:{u.Unit}:{u.Time?.AvgTime}_{u.Time?.PeakTime}_{u.Time?.HoldMaxTime}_{u.Time?.HoldMinTime}_{u.Time?.AlarmDlyTime}"));
        }

        [Fact]
        public void UnitsSavedToTheRegistryLoadBack()
        {
            Units.PcUnits.Add(new UnitItem { Channel = Temp_1, Unit = K, Time = new Globals.Time() });
            Units.PcUnits.Add(new UnitItem { Channel = Temp_2, Unit = F, Time = new Globals.Time { AvgTime = 10, PeakTime = 5, AlarmDlyTime = 3 } });
            Units.TdsUnits.Add(new UnitItem { Channel = Temp_3, Unit = F, Time = new Globals.Time() });
            var pc = Describe(Units.PcUnits);
            var tds = Describe(Units.TdsUnits);

            // Clearing both lists before loading proves the values that come back were read from
            // the registry.
            Units.SaveToRegistry();
            using (var key = Registry.CurrentUser.OpenSubKey(Key + "\\Temperature_Units\\PC_Unit"))
            {
                // Channels are stored one-based, the timing as one string.
                Assert.Equal(2, key.GetValue("Channel_02"));
                // The timing string follows Describe's order: average, peak, hold max, hold min,
                // alarm delay. So 10, 5 and 3 become 10_5_0_0_3.
                Assert.Equal("10_5_0_0_3", key.GetValue("Time_02"));
            }
            Units.PcUnits.Clear();
            Units.TdsUnits.Clear();
            Units.LoadFromRegistry();

            Assert.Equal(pc, Describe(Units.PcUnits));
            Assert.Equal(tds, Describe(Units.TdsUnits));
        }

        [Fact]
        public void FreshMachineGetsACelsiusDefaultSaved()
        {
            // Loading with no stored units leaves PcUnits empty, adds a Celsius unit for Temp_1 to
            // TdsUnits and writes it back, one-based as 1.
            Units.LoadFromRegistry();

            Assert.Empty(Units.PcUnits);
            Assert.Equal("Temp_1:C:____", Describe(Units.TdsUnits));
            using (var key = Registry.CurrentUser.OpenSubKey(Key + "\\Temperature_Units\\TDS_Unit"))
                Assert.Equal(1, key.GetValue("Channel_01"));
        }

        [Fact]
        public void ReadingsAreConvertedIntoTheChannelsUnit()
        {
            Units.PcUnits.Add(new UnitItem { Channel = Temp_1, Unit = F });
            Units.PcUnits.Add(new UnitItem { Channel = Temp_2, Unit = K });
            Units.PcUnits.Add(new UnitItem { Channel = Temp_3, Unit = C });

            // F: 100 × 9/5 + 32 = 212 and −10 × 9/5 + 32 = 14. K: 0 + 273.15. A channel in C keeps
            // its value, and so does Temp_4, which has no entry.
            Assert.Equal(212, Value.GetValue(100, Temp_1), 9);
            Assert.Equal(14, Value.GetConvertedValue(-10, Temp_1), 9);
            Assert.Equal(273.15, Value.GetValue(0, Temp_2), 9);
            Assert.Equal(21.5, Value.GetValue(21.5, Temp_3), 9);
            Assert.Equal(21.5, Value.GetValue(21.5, Temp_4), 9);
        }

        [Fact]
        public void ChartColoursAreKeptInColorsJson()
        {
            // The file lives in the working directory. The test requires it to be absent and
            // deletes it in finally, so no other run sees these colours.
            Assert.False(File.Exists("colors.json"));
            try
            {
                Assert.Empty(ColorHelper.Get());

                // 0x80112233 is above int.MaxValue, so unchecked keeps its bits as a negative int.
                ColorHelper.Save(new List<DbColor> { new DbColor(Color.Red, 1), new DbColor(unchecked((int)0x80112233), 2) });
                var colors = ColorHelper.Get();

                Assert.Equal(new[] { 1, 2 }, colors.Select(c => c.Id));
                Assert.Equal(new[] { Color.Red.ToArgb(), unchecked((int)0x80112233) }, colors.Select(c => c.Argb));
                // After loading, each entry's Color and Argb must give the same ARGB value.
                Assert.Equal(colors.Select(c => c.Argb), colors.Select(c => c.Color.ToArgb()));
            }
            finally
            {
                File.Delete("colors.json");
            }
        }

        [Fact]
        public void ValuesCompareByNumberAndDateAndReadTheirColumn()
        {
            var start = new DateTime(2026, 1, 1);
            // first has the higher number but the earlier time, so number order and date order are
            // opposite.
            var first = new Value { Nr = 2, DateTime = start, Values = new List<double> { 1.5, 2.5 } };
            var second = new Value { Nr = 1, DateTime = start.AddSeconds(1) };
            var rows = new List<Value> { first, second };

            rows.Sort(Value.CompareByNumberAsc);
            Assert.Equal(new[] { 1, 2 }, rows.Select(v => v.Nr));
            rows.Sort(Value.CompareByDateAsc);
            Assert.Equal(new[] { 2, 1 }, rows.Select(v => v.Nr));
            rows.Sort(Value.CompareByNumberDesc);
            Assert.Equal(new[] { 2, 1 }, rows.Select(v => v.Nr));
            rows.Sort(Value.CompareByDateDesc);
            Assert.Equal(new[] { 1, 2 }, rows.Select(v => v.Nr));
            // Index 1 reads the second column, 2.5.
            Assert.Equal(2.5, first.GetValue(1, Temp_1));
        }

        [Fact]
        public void BigCheckBoxDrawsItsBoxCheckMarkAndText()
        {
            // On the 200 by 41 control, row 20 must be dark at x 0 and 40, where the box is drawn.
            // The point at 16, 30 stays light until Checked draws the mark, and the text must
            // appear somewhere from x 45 on.
            using (var box = new BigCheckBox { Size = new Size(200, 41), Text = "Alarm", BackColor = Color.White, ForeColor = Color.Black })
            using (var bitmap = new Bitmap(200, 41))
            {
                Func<int, int, bool> dark = (x, y) => bitmap.GetPixel(x, y).GetBrightness() < 0.5;

                box.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 41));
                Assert.True(dark(0, 20));
                Assert.True(dark(40, 20));
                Assert.False(dark(16, 30));

                box.Checked = true;
                box.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 41));
                Assert.True(dark(16, 30));
                Assert.Contains(Enumerable.Range(45, 150), x => Enumerable.Range(0, 41).Any(y => dark(x, y)));
            }
        }
    }
}
