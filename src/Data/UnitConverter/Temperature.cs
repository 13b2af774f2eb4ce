using System;
using SOLRIBEX.Settings.Units;

using OtherTemperature = MITEZA_SESSION_001.Communication.Converter.Temperature;

namespace SOLRIBEX.Data.UnitConverter
{
  /// <summary>
  /// Converts a reading into the chosen temperature unit.
  /// </summary>
  public class Temperature {
    public static double Calc(double val, TemperatureUnit unit)
    {
      return 0;
    }
  }
}
