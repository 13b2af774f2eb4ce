using System;
using System.Collections.Generic;
using System.Linq;
using static SOLRIBEX.Globals;
namespace SOLRIBEX.Data
{
  /// <summary>
  /// Holds the four statistics for one channel (none when it has no rows), built at construction from DataValues.
  /// </summary>
  public class Statistics
  {
    #region [Private Fileds]
    #endregion
    #region [Public Fileds]
    public string Name;
    public Channels Channel;
    public List<StatisticsValue> Values;
    public int Index;
    public List<Value> DataValues;
    #endregion
    #region [Constructor]
    public Statistics(string name, Channels channel, List<Value> values, int index)
    {
      
      this.Name = name;
      this.Channel = channel;
      this.DataValues = values;
      this.Index = index;
      Calc();
    }
    #endregion
    #region [Public Methods]
    public StatisticsValue GetStatistics(string name)
    {
      return Values.Find(x => x.Name == name);
    }
    public void Calc()
    {
      // Index selects the column in each row, so every row needs at least Index + 1 channel
      // values. The column is read once into a list, since the deviation below counts it for each value.
      var data = (from x in DataValues
                   select x.Values[this.Index]).ToList();

      // A channel with no rows has no statistics.
      if (!data.Any())
      {
        Values = new List<StatisticsValue>();
        return;
      }

      StatisticsValue avg = new StatisticsValue();
      avg.Name = "Average";
      avg.Value = data.Average();
      avg.Type = typeof(double);

      StatisticsValue max = new StatisticsValue();
      max.Name = "Maximum";
      max.Value = data.Max();
      max.Type = typeof(double);

      StatisticsValue min = new StatisticsValue();
      min.Name = "Minimum";
      min.Value = data.Min();
      min.Type = typeof(double);

      StatisticsValue std = new StatisticsValue();
      // Population deviation, dividing by n: values 1 and 3 have average 2, so sqrt((1 + 1) / 2) =
      // 1.
      std.Name = "Std";
      std.Value = Math.Sqrt(
        data.Sum(m =>(m - (double)avg.Value) *
        (m - (double)avg.Value) / data.Count()));
      std.Type = typeof(double);

      // Order is fixed as Average, Maximum, Minimum, Std for readers using position.
      Values = new List<StatisticsValue>();
      Values.Add(avg);
      Values.Add(max);
      Values.Add(min);
      Values.Add(std);
    }
    #endregion
  }
}
