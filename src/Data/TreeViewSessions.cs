/*
 * Extends the session tree view. Each construction overwrites the static Instance, so it refers to
 * the most recently created tree. Refresh defers to the base.
 */
using System.Windows.Forms;
using MITEZA_SESSION_002.Database;
using MITEZA_SESSION_002.Presentation;

namespace SOLRIBEX.Data
{
  public class TreeViewSessions : SessionTreeView
  {
    private static TreeViewSessions Instance;

    public TreeViewSessions()
    {
      Instance = this;
    }

    public override void Refresh()
    {
      base.Refresh();
    }
  }
}
