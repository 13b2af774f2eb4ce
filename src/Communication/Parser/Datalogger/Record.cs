/*
 * Holds one datalogger record: its start and stop times, point and channel counts, and per-channel
 * unit and info strings. Nothing here keeps the list lengths in line with NumberOfChannels.
 */
using System;
using System.Collections.Generic;

namespace SOLRIBEX.Communication.Parser.Datalogger
{
  public class Record {
    public DateTime StartDate;
    public DateTime StopDate;
    public UInt32 NumberOfDataPoints;
    public UInt32 NumberOfChannels;
    public List<String> ChannelUnits;
    public List<String> ChannelInfo;
  }
}
