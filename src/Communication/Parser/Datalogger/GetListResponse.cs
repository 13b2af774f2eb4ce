/*
 * Declares a second subclass of ParseInfo with an empty body, relying entirely on members
 * inherited from ParseInfo.
 */
using MITEZA_Communication_001.Parser;

namespace SOLRIBEX.Communication.Parser.Datalogger
{
    public class GetListResponse : ParseInfo
    {
    }
}
