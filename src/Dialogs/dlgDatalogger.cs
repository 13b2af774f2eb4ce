using System.Windows.Forms;

namespace SOLRIBEX.Dialogs
{
  /// <summary>
  /// Dialog of the logger settings; its title heads the error boxes of SaveDataloggerSettings.
  /// </summary>
  public class dlgDatalogger : Form
  {
  }
}
