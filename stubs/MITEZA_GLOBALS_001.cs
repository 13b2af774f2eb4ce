// Stand-in for the maker's globals library MITEZA_GLOBALS_001, which no registry serves: the formats
// and languages the program names, the configured language, unique ids and min/max/average.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MITEZA_GLOBALS_001
{
    public enum GlobalDateFormat
    {
        DateFormat_DDMMYY,
        DataFormat_MMDDYY,
        DataFormat_YYMMDD
    }

    public enum GlobalTimeFormat
    {
        TimeFormat_24H,
        TimeFormat_12H
    }

    public enum GlobalLanguage
    {
        en,
        de,
        es,
        fr,
        it,
        uk,
        cs,
        nl
    }

    public static class GlobData
    {
        public static class Config
        {
            public static GlobalLanguage GlobalLanguage;
        }
    }

    public static class Utils
    {
        public static string CreateUniqueId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// The entries with the smallest and largest value and the average; an empty list gives defaults.
        /// </summary>
        public static ((int channel, DateTime dateTime, double value) min, (int channel, DateTime dateTime, double value) max, double avg)
            CalcStatistics(List<(int channel, DateTime dateTime, double value)> values)
        {
            if (values.Count == 0)
                return (default, default, 0);
            var min = values[0];
            var max = values[0];
            foreach (var entry in values)
            {
                if (entry.value < min.value)
                    min = entry;
                if (entry.value > max.value)
                    max = entry;
            }
            return (min, max, values.Average(x => x.value));
        }
    }
}
