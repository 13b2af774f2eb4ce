/*
 * Value holds one numbered, time-stamped row of doubles, and its static helpers serve all rows.
 * The conversion helpers look up the channel's configured unit and hand Celsius readings to
 * Temperature.Calc. The comparison methods fit Comparison<Value>, so List.Sort can order rows by
 * Nr or by DateTime in either direction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MITEZA_Communication_001.Communication;
using MITEZA_SESSION_002.Database;
using SOLRIBEX.Communication.Parser.Datalogger;
using UnitConverterTemperature = SOLRIBEX.Data.UnitConverter.Temperature;

namespace SOLRIBEX.Data {
    public class Value {
        /// <summary>
        /// Goes through DoConversion, so it gives the same result as GetConvertedValue.
        /// </summary>
        public static double GetValue(double val, Globals.Channels channel)
        {
            return DoConversion(val, channel);
        }

        /// <summary>
        /// Returns 1 for every channel.
        /// </summary>
        public static int DecimalPlacesByChannel(Globals.Channels channel)
        {
            return 1;
		}
        /// <summary>
        /// Converts a Celsius reading into the channel's PC unit; a channel without a unit keeps it.
        /// </summary>
        private static double DoConversion(double val, Globals.Channels channel, bool flowrate = false)
        {
            Settings.UnitItem unit = Settings.Units.GetUnit(channel);
            if (unit == null)
                return val;
            // Only the unit enum is passed on, so a unit other than F or K leaves the Celsius
            // value as it is.
            return UnitConverterTemperature.Calc(val, unit.Unit);
        }

        /// <summary>
        /// Returns the stored reading without conversion. The index must lie within Values, or the
        /// list indexer throws.
        /// </summary>
        public double GetValue(int index, Globals.Channels channel) { 
            return this.Values[index];
        }

        public static double GetConvertedValue(double val, Globals.Channels channel) {
            return DoConversion(val, channel);
        }

        /// <summary>
        /// Orders rows by Nr ascending. For example, Nr 3 against Nr 5 returns -1, so row 3 sorts
        /// first.
        /// </summary>
        public static int CompareByNumberAsc(Value obj1, Value obj2) {
            if (obj1.Nr > obj2.Nr) return 1;
            if (obj1.Nr < obj2.Nr) return -1;

            return 0;
        }

        /// <summary>
        /// Flips the signs of the ascending version, so higher Nr values come first.
        /// </summary>
        public static int CompareByNumberDesc(Value obj1, Value obj2) {
            if (obj1.Nr > obj2.Nr) return -1;
            if (obj1.Nr < obj2.Nr) return 1;

            return 0;
        }

        /// <summary>
        /// Equal timestamps return 0, and List.Sort is unstable, so tied rows may end up in any
        /// order.
        /// </summary>
        public static int CompareByDateAsc(Value obj1, Value obj2) {
            if (DateTime.Compare(obj1.DateTime, obj2.DateTime) > 0) return 1;
            if (DateTime.Compare(obj1.DateTime, obj2.DateTime) < 0) return -1;

            return 0;
        }

        public static int CompareByDateDesc(Value obj1, Value obj2) {
            if (DateTime.Compare(obj1.DateTime, obj2.DateTime) > 0) return -1;
            if (DateTime.Compare(obj1.DateTime, obj2.DateTime) < 0) return 1;

            return 0;
        }



        public int Nr;
        public DateTime DateTime;
        public List<double> Values;

    }
}
