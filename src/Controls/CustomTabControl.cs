/*
 * Subclasses TabControl and passes every window message straight to the base handler.
 */
using System.Windows.Forms;

namespace SOLRIBEX.Controls
{
  public class CustomTabControl : TabControl
  {

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
    }

    public CustomTabControl()
    {
    
    }
  }
}
