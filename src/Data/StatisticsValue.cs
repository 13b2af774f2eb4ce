/*
 * Pairs a statistic's name with its boxed value and its Type, and GetValue returns that value as
 * text.
 */
using System;
namespace SOLRIBEX.Data
{
  public class StatisticsValue
  {
    #region [Public Fileds]
    public string Name;
    public Object Value;
    public Type Type;
    #endregion
    #region [Public Methods]
    public string GetValue()
    {
      return Value.ToString();
    }
    #endregion

  }
}
