namespace SOLRIBEX.Communication.Parser.Datalogger
{
    /// <summary>
    /// Reply to fetching one record's data; adds nothing beyond ParseInfo.
    /// </summary>
    public class GetDataResponse : MITEZA_Communication_001.Parser.ParseInfo
    {
    }
}
