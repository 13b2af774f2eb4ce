/*
 * Exposes a static Parse mapping a response and record to a data response; it returns null for any
 * input.
 */
using MITEZA_Communication_001.Communication;

namespace SOLRIBEX.Communication.Parser.Datalogger {
    public class GetData {

        public static GetDataResponse Parse(ResponseItem res, Record rec) { return null; }
    }
}
