// Stand-in for the maker's communication library MITEZA_Communication_001, which no registry serves:
// the connection-lost event with the call the host makes when the logger is gone, and the request,
// response and parser types the program names.
using System;

namespace MITEZA_Communication_001
{
    public class MitezaCommunication
    {
        public event EventHandler ConnectionLost;

        /// <summary>
        /// What the host does when the port to the logger goes away.
        /// </summary>
        public void ReportConnectionLost()
        {
            ConnectionLost?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace MITEZA_Communication_001.Communication
{
    public class RequestItem
    {
    }

    public class ResponseItem
    {
    }
}

namespace MITEZA_Communication_001.Parser
{
    public class ParseInfo
    {
    }
}
