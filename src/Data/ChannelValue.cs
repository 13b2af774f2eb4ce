/*
 * Pairs a channel number with a count as a plain mutable data holder.
 */
namespace SOLRIBEX.Data;

public class ChannelValue
{
    public int Channel;
    public int Count;
}
