using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace SOLRIBEX.Data
{
  [Serializable]
  public class Measurment : MITEZA_SESSION_002.Session
  {
    #region [Properties]

    public MITEZA_PdfReport_001.PdfReport PdfReport { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime StopDate { get; set; }

    
    public bool IsLive
    {
      get
      {
        // Live means the stop time matches the start time to the second; milliseconds and ticks
        // are ignored, so a 10:00:00.2 start with a 10:00:00.9 stop still counts as live.
        if (StopDate.Year != StartDate.Year) return false;
        if (StopDate.Month != StartDate.Month) return false;
        if (StopDate.Day != StartDate.Day) return false;
        if (StopDate.Hour != StartDate.Hour) return false;
        if (StopDate.Minute != StartDate.Minute) return false;
        if (StopDate.Second != StartDate.Second) return false;
        return true;
      }
      set
      {
        // Setting false does nothing, so a session leaves live mode only when StopDate is changed
        // directly.
        if (value == true)
          StopDate = StartDate;
      }
    }
      
    
    public List<Globals.Channels> Channels { get; set; }
    public List<Statistics> Statistics { get; set; }
    public List<Value> Values { get; set; }

    public List<Value> TableValues { get; set; }
    public List<bool> ShowInGraphList { get; set; }

    public bool ShowDots
    {
      get
      {
        return base.GetProperty("ShowDots") == true.ToString();
      }
      set
      {
        base.SetProperty("ShowDots", value.ToString());
      }
    }
    #endregion

    #region [Constructor]

    /// <summary>Default Constructor</summary>
    public Measurment() : base()
    {
      Values = new List<Value>();
      TableValues = new List<Value>();
      Statistics = new List<Statistics>();
      ShowInGraphList = new List<bool>();

      // Both constructors attach the same handlers, so loading a file refreshes the statistics and
      // the PDF report, and export always uses Values.
      this.OnRead += Measurment_OnRead;
      this.OnRead += RefreshPdf;
      this.OnExportDataNeeded += Measurment_OnExportDataNeeded;
    }
    /// <summary>Costructor with a specified name</summary>
    /// <param name="name">Name of the session</param>
    public Measurment(string name): base(name)
    {
      Values = new List<Value>();
      TableValues = new List<Value>();
      Statistics = new List<Statistics>();
      ShowInGraphList = new List<bool>();

      this.OnRead += Measurment_OnRead;
      this.OnRead += RefreshPdf;
      this.OnExportDataNeeded += Measurment_OnExportDataNeeded;
    } 

    #endregion
    #region [Public Methods]

    /// <summary>
    /// Rebuilds the list in the same order as Channels, so position i matches channel i.
    /// </summary>
    public void UpdateShowInGraphic()
    {
      ShowInGraphList.Clear();

      for (int index = 0; index < Channels.Count; index++)
      {
        if (Channels[index] != Globals.Channels.NotFound)
          ShowInGraphList.Add(true);
        else
          ShowInGraphList.Add(false);
      }
    }
    #endregion
    #region [Private Methods]

    private void Measurment_OnRead(object sender, MITEZA_SESSION_002.FileData.DataMitezaFileEventArgs e)
    {
      // A channel's limits are its statistics.
      CalculateStatistics();
    }
    public StatisticsValue GetStatistics(Globals.Channels channel, string name)
    {
      return Statistics.Find(x => x.Channel == channel)?.GetStatistics(name);
    }
    /// <summary>It generates the object Statistics for each channel</summary>
    public void CalculateStatistics()
    {
      Statistics.Clear();
      int index = 0;
      // Each channel index is passed on as the column to read in every row's Values, so channel
      // order must match the column order of the values.
      foreach (Globals.Channels channel in Channels)
      {
        List<Value> values = new List<Value>();

        foreach (Value value in Values)
        {
          if (value.Values.Count > index)
            values.Add(value);
        }

        Statistics.Add(new Statistics(channel.ToString(), channel, values, index));

        index++;
      }

    }
    public void PreparePdf()
    {
      Pdf.PreparePdf pdf = new Pdf.PreparePdf();
      this.PdfReport = pdf.GeneratePdfReport(this); 
    }

    private void RefreshPdf(object sender, MITEZA_SESSION_002.FileData.DataMitezaFileEventArgs e)
    {

      PreparePdf();
    }

    private void Measurment_OnExportDataNeeded(object sender, MITEZA_SESSION_002.Export.ExportDataNeededEventArgs e)
    {
      e.Data = Values;
      // One header entry per channel: its name.
      e.Header = new string[Channels.Count];
      for (int x = 0; x < Channels.Count; x++)
        e.Header[x] = Channels[x].ToString();
    }

    /// <summary>
    /// indexChannel picks the column inside each row's Values, and any other
    /// order leaves TableValues as it is.
    /// </summary>
    public void SortValues(int indexChannel, SortOrder order)
    {
      try
      {
        if (order == SortOrder.Ascending)
          TableValues.Sort((x, y) =>
                            x.Values[indexChannel]
                              .CompareTo(
                                              y.Values[indexChannel]
                                          )
                           );
        else if (order == SortOrder.Descending)
          TableValues.Sort((x, y) =>
                             y.Values[indexChannel]
                               .CompareTo(
                                           x.Values[indexChannel]
                                          )
                           );

      }
      catch { };

    }
    #endregion
  }
}
