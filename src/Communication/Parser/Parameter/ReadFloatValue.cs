/*
 * Offers two static Parse overloads, one for a response item and one for raw bytes, and both
 * return 0.
 */
using MITEZA_Communication_001.Communication;

namespace SOLRIBEX.Communication.Parser.Parameter
{
  public class ReadFloatValue
  {
    public static float Parse(ResponseItem response)
    {
      return 0;
    }

    public static float Parse(byte[] response)
    {
      return 0;
    }
  }
}
