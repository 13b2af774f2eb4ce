/*
 * Globals gathers program-wide constants, two folder paths fixed at type initialization, cursor
 * helpers, and enums plus the Time class for channel and model data. MyExtenders adds ToStringVal
 * to double and float.
 */
using System;

namespace SOLRIBEX
{
	public class Globals
	{
		public const string TOKEN_CHANNELS = "@CHANNELS";

		/// <summary>
		/// Built once, when the type initializes, from the user's Personal (Documents) folder plus
		/// a fixed subfolder.
		/// </summary>
		public static string DatabasePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\MITEZA-Instruments\\MITEZA-T 420";

		public const string PROJECT_GUID = "55933938833648AC9D5770FEBD6F6599";

		public const string csLocation = "SOLRIBEX.Resources.Sprachen.Texte";

		public const string csGlobal = "SOLRIBEX.Properties.Resources";

		public const string csRegistry = "Software\\MITEZA Instruments\\MITEZA-T 420\\";

		public const string csManual = ".\\Manual\\man-software-miteza-dummy-de-en.pdf";

		public static byte NumOfTime(Globals.Time time)
		{
			return 0;
		}

		public static string GetResourceString(string tag)
		{
			return null;
		}

		[Obsolete("Method parameter not in used")]
		public static string ModelName(Globals.Model model)
		{
			return null;
		}

		public static string ModelName()
		{
			return null;
		}

		/// <summary>
		/// Read once at type initialization, so a later change to the temp path is not seen.
		/// </summary>
		public static string TempDir = System.IO.Path.GetTempPath();

		public static void MouseWait()
		{
			// Pair this call with MouseNormal, which puts the default cursor back.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		}

		public static void MouseNormal()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		public Globals()
		{
		}

		public enum Channels
		{
			/// <summary>
			/// Temp_1 to Temp_4 take the values 0 to 3.
			/// </summary>
			Temp_1,
			Temp_2,
			Temp_3,
			Temp_4,
			/// <summary>
			/// At 255, NotFound still fits in a byte and stays clear of the channel values.
			/// </summary>
			NotFound = 255
		}

		public enum Delimiter
		{
			Comma,
			Dot
		}

		public enum Model
		{
			SOLRIBEX
		}

		/// <summary>
		/// Timing of one channel; the registry keeps it as "avg_peak_holdMax_holdMin_alarmDly".
		/// </summary>
		public class Time
		{
			public int AvgTime;

			public int PeakTime;

			public int HoldMaxTime;

			public int HoldMinTime;

			public int AlarmDlyTime;
		}
	}

	public static class MyExtenders
	{
		public static string ToStringVal(this double d)
		{
			return null;
		}

		public static string ToStringVal(this float d)
		{
			return null;
		}
	}
}
