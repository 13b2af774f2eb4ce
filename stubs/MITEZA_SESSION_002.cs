// Stand-in for the maker's session library MITEZA_SESSION_002, which no registry serves: the session
// state, a session's properties and events, and the calls with which the host opens a session, reads
// one and asks for its export data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MITEZA_SESSION_002
{
    public enum eSessionStates
    {
        STATE_INACTIVE,
        STATE_ACTIVE
    }

    public class SessionManager
    {
        private static SessionManager instance;

        private eSessionStates state = eSessionStates.STATE_INACTIVE;

        public static SessionManager Instance()
        {
            return instance ??= new SessionManager();
        }

        public eSessionStates getState()
        {
            return state;
        }

        /// <summary>
        /// What the recording side of the host does when it starts a session.
        /// </summary>
        public void openSession()
        {
            state = eSessionStates.STATE_ACTIVE;
        }

        public void closeSession()
        {
            state = eSessionStates.STATE_INACTIVE;
        }
    }

    [Serializable]
    public class Session
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public string Name;

        public event EventHandler<FileData.DataMitezaFileEventArgs> OnRead;

        public event EventHandler<Export.ExportDataNeededEventArgs> OnExportDataNeeded;

        public Session()
        {
        }

        public Session(string name)
        {
            Name = name;
        }

        public void SetProperty(string name, string value)
        {
            properties[name] = value;
        }

        public string GetProperty(string name)
        {
            return properties.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>
        /// What the host does once it has read a session: it tells the session.
        /// </summary>
        public void Read()
        {
            OnRead?.Invoke(this, new FileData.DataMitezaFileEventArgs());
        }

        /// <summary>
        /// What the host does before it writes an export: it asks the session for rows and header.
        /// </summary>
        public Export.ExportDataNeededEventArgs RequestExportData()
        {
            var e = new Export.ExportDataNeededEventArgs();
            OnExportDataNeeded?.Invoke(this, e);
            return e;
        }
    }
}

namespace MITEZA_SESSION_002.FileData
{
    public class DataMitezaFileEventArgs : EventArgs
    {
    }
}

namespace MITEZA_SESSION_002.Export
{
    public class ExportDataNeededEventArgs : EventArgs
    {
        public IList Data;
        public string[] Header;
    }
}

namespace MITEZA_SESSION_002.Database
{
    public static class Configuration
    {
        public static string FileName;
    }
}

namespace MITEZA_SESSION_002.Presentation
{
    public class SessionTreeView : TreeView
    {
    }
}
