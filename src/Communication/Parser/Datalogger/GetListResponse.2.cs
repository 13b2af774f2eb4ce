namespace SOLRIBEX.Communication.Parser.Datalogger
{
    /// <summary>
    /// Reply to listing stored records; adds nothing beyond ParseInfo.
    /// </summary>
    public class GetListResponse : MITEZA_Communication_001.Parser.ParseInfo
    {
    }
}
