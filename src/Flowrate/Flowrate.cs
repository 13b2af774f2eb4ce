/*
 * Marked Obsolete. Measured takes a differential pressure in millibar and has an empty body.
 */
using System;

namespace SOLRIBEX.Flowrate
{
  [Obsolete("flowrate not in use")]
  class Flowrate
  {
    public static void Measured(double mbarDifferentialPressure)
    {
      
    }
  }
}
