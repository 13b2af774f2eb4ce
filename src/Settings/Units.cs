/*
 * Keeps static per-channel unit lists for the PC and the TDS and stores them under a current-user
 * registry key. Loading appends entries from the PC_Unit and TDS_Unit subkeys, whose values are
 * grouped by a two-digit sequence suffix. Saving deletes the whole Temperature_Units subtree and
 * rewrites both lists, and AddOrUpdateTds saves after every change.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace SOLRIBEX.Settings
{
	public class Units
	{
		public static List<UnitItem> TdsUnits = new List<UnitItem>();

		public static List<UnitItem> PcUnits = new List<UnitItem>();

		public static void Compare()
		{
		}

		/// <summary>
		/// Copies channel and unit by index where both lists have an entry: with 3 PC and 2 TDS
		/// entries, PC 2 is ignored.
		/// </summary>
		public static void SetTdsToPc()
		{
			for (int i = 0; i < Units.PcUnits.Count; i++)
			{
				if (i < Units.TdsUnits.Count)
				{
					Units.TdsUnits[i].Channel = Units.PcUnits[i].Channel;
					Units.TdsUnits[i].Unit = Units.PcUnits[i].Unit;
				}
			}
		}

		public static UnitItem GetUnit(Globals.Channels channel)
		{
			foreach (UnitItem unit in Units.PcUnits)
			{
				if (unit.Channel == channel)
				{
					return unit;
				}
			}
			return null;
		}

		/// <summary>
		/// Updates the first TDS entry with this channel or appends one, then rewrites the
		/// registry.
		/// </summary>
		public static void AddOrUpdateTds(Globals.Channels channel, Units.TemperatureUnit unit)
		{
			UnitItem current = null;
			foreach (UnitItem item in Units.TdsUnits)
			{
				if (item.Channel == channel)
				{
					current = item;
					break;
				}
			}
			if (current == null)
			{
				Units.TdsUnits.Add(new UnitItem
				{
					Channel = channel,
					Unit = unit
				});
			}
			else
			{
				current.Unit = unit;
			}
			Units.SaveToRegistry();
		}

		/// <summary>
		/// A missing base or Temperature_Units key throws inside the try and ends in the catch
		/// fallback.
		/// </summary>
		public static void LoadFromRegistry()
		{
			using RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\FlashingGaugesT420", false);
			try
			{
				using (RegistryKey unitsKey = registryKey.OpenSubKey("Temperature_Units"))
				{
					using (RegistryKey pcUnitKey = unitsKey.OpenSubKey("PC_Unit"))
					{
						if (pcUnitKey == null)
						{
							Units.PcUnits.Clear();
						}
						else
						{
							foreach (string name in pcUnitKey.GetValueNames())
							{
								// Only Time_ names drive the loop: Time_03 gives seq 3, so
								// Channel_03 and Unit_03 are read.
								if (name.StartsWith("Time"))
								{
									int seq = Convert.ToInt32(name.Split(new char[]
									{
										'_'
									})[1]);
									Globals.Time time = new Globals.Time();
									int channelNumber = Convert.ToInt32(pcUnitKey.GetValue(string.Format("Channel_{0:00}", seq)));
									string timeValue = pcUnitKey.GetValue(string.Format("Time_{0:00}", seq)) as string;
									// The time string needs five '_'-separated integers in this
									// order, and fewer parts throw into the catch.
									time.AvgTime = Convert.ToInt32(timeValue.Split(new char[]
									{
										'_'
									})[0]);
									time.PeakTime = Convert.ToInt32(timeValue.Split(new char[]
									{
										'_'
									})[1]);
									time.HoldMaxTime = Convert.ToInt32(timeValue.Split(new char[]
									{
										'_'
									})[2]);
									time.HoldMinTime = Convert.ToInt32(timeValue.Split(new char[]
									{
										'_'
									})[3]);
									time.AlarmDlyTime = Convert.ToInt32(timeValue.Split(new char[]
									{
										'_'
									})[4]);
									// Channels are stored one-based, so stored 1 becomes channel
									// 0, and a stored or missing 0 is skipped.
									if (channelNumber > 0)
									{
										Units.PcUnits.Add(new UnitItem
										{
											Channel = (Globals.Channels)(channelNumber - 1),
											Unit = (Units.TemperatureUnit)((int)pcUnitKey.GetValue(string.Format("Unit_{0:00}", seq))),
											Time = time
										});
									}
								}
							}
						}
					}
					// Sorting by channel keeps list order independent of the order the value names
					// come back in.
					Units.PcUnits.Sort((UnitItem u1, UnitItem u2) => u1.Channel.CompareTo(u2.Channel));
					using (RegistryKey tdsUnitKey = unitsKey.OpenSubKey("TDS_Unit"))
					{
						// With no TDS data, a channel 0 Celsius entry is added, which also saves
						// immediately.
						if (tdsUnitKey == null || tdsUnitKey.ValueCount == 0)
						{
							Units.AddOrUpdateTds(default(Globals.Channels), Units.TemperatureUnit.C);
						}
						else
						{
							foreach (string name in tdsUnitKey.GetValueNames())
							{
								if (name.StartsWith("Channel"))
								{
									int seq = Convert.ToInt32(name.Split(new char[]
									{
										'_'
									})[1]);
									int channelNumber = Convert.ToInt32(tdsUnitKey.GetValue(string.Format("Channel_{0:00}", seq)));
									if (channelNumber > 0)
									{
										Units.TdsUnits.Add(new UnitItem
										{
											Channel = (Globals.Channels)(channelNumber - 1),
											Unit = (Units.TemperatureUnit)((int)tdsUnitKey.GetValue(string.Format("Unit_{0:00}", seq))),
											Time = new Globals.Time()
										});
									}
								}
							}
						}
					}
					// With two or more TDS entries, they are overwritten from the PC list by
					// position.
					if (Units.TdsUnits.Count >= 2)
					{
						Units.SetTdsToPc();
					}
				}
			}
			catch (Exception)
			{
				// Any failure adds the channel 0 Celsius entry and saves whatever was loaded so
				// far.
				Units.AddOrUpdateTds(default(Globals.Channels), Units.TemperatureUnit.C);
			}
		}

		public static void SaveToRegistry()
		{
			// Created on a machine that has no key yet, opened for writing otherwise.
			using RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\FlashingGaugesT420");
			// Deleting first drops sequence numbers left by longer lists, and false means a
			// missing subtree is not an error.
			registryKey.DeleteSubKeyTree("Temperature_Units", false);
			using (RegistryKey unitsKey = registryKey.CreateSubKey("Temperature_Units"))
			{
				using (RegistryKey pcUnitKey = unitsKey.CreateSubKey("PC_Unit"))
				{
					for (int i = 0; i < Units.PcUnits.Count; i++)
					{
						// Entry i=0 writes Channel_01 with channel value 0 stored as 1, which
						// loading reverses by subtracting one.
						pcUnitKey.SetValue(string.Format("Channel_{0:00}", i + 1), (int)(Units.PcUnits[i].Channel + 1), RegistryValueKind.DWord);
						pcUnitKey.SetValue(string.Format("Unit_{0:00}", i + 1), (int)Units.PcUnits[i].Unit, RegistryValueKind.DWord);
						Globals.Time time = Units.PcUnits[i].Time;
						pcUnitKey.SetValue(string.Format("Time_{0:00}", i + 1), time.AvgTime + "_" + time.PeakTime + "_" + time.HoldMaxTime + "_" + time.HoldMinTime + "_" + time.AlarmDlyTime, RegistryValueKind.String);
					}
				}
				using (RegistryKey tdsUnitKey = unitsKey.CreateSubKey("TDS_Unit"))
				{
					for (int j = 0; j < Units.TdsUnits.Count; j++)
					{
						tdsUnitKey.SetValue(string.Format("Channel_{0:00}", j + 1), (int)(Units.TdsUnits[j].Channel + 1), RegistryValueKind.DWord);
						tdsUnitKey.SetValue(string.Format("Unit_{0:00}", j + 1), (int)Units.TdsUnits[j].Unit, RegistryValueKind.DWord);
					}
				}
			}
		}

		/// <summary>
		/// Stored as DWord integers C=0, F=1, K=2, so reordering changes the meaning of saved
		/// values.
		/// </summary>
		public enum TemperatureUnit
		{
			C,
			F,
			K
		}
	}
}
