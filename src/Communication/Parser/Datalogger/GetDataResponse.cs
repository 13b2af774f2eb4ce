/*
 * Declares a subclass of ParseInfo that adds no members of its own, so everything it does comes
 * from ParseInfo.
 */
using MITEZA_Communication_001.Parser;

namespace SOLRIBEX.Communication.Parser.Datalogger
{
    public class GetDataResponse : ParseInfo
    {
    }
}
