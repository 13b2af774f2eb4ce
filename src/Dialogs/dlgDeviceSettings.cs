using System.Windows.Forms;

namespace SOLRIBEX.Dialogs
{
  /// <summary>
  /// Dialog of the device settings; its title heads the error boxes of UpdateSettingsToDevice.
  /// </summary>
  public class dlgDeviceSettings : Form
  {
  }
}
