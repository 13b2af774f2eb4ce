/*
 * Mutable holder tying one channel to its temperature unit and timing.
 */
namespace SOLRIBEX.Settings
{
	public class UnitItem
	{
		public Globals.Channels Channel;

		public Units.TemperatureUnit Unit;

		public Globals.Time Time;
	}
}
