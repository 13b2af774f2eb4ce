/*
 * Converts a Celsius value into the requested unit. Fahrenheit and Kelvin are computed, and any
 * other unit returns the value unchanged.
 */
using System;
using static SOLRIBEX.Settings.Units;

namespace SOLRIBEX.Data.UnitConverter
{
  public class Temperature {
    /// <summary>
    /// val is in Celsius.
    /// </summary>
    public static double Calc(double val, TemperatureUnit unit)
    {
      switch (unit)
      {
        case TemperatureUnit.F:
          // For example, 25 °C gives 25 * 9 / 5 + 32 = 77 °F.
          return val * 9 / 5 + 32;
        case TemperatureUnit.K:
          return val + 273.15;
        default:
          return val;
      }
    }
  }
}
