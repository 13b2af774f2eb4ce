
/*
 * Exposes a static Parse turning raw response bytes into a list response; it returns null for any
 * input.
 */
namespace SOLRIBEX.Communication.Parser.Datalogger
{
  public class GetList
  {

    public static GetListResponse Parse(byte[] response) {

      return null;
    }
  }
}
