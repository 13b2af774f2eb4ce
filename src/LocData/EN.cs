/*
 * Messages shown when settings fail to reach the logger, kept as const strings. C# copies const
 * values into every assembly that reads them, so callers must be rebuilt after a text changes.
 */
namespace SOLRIBEX.LocData
{
  /// <summary>
  /// English error texts of the settings dialogs.
  /// </summary>
  public class EN
  {
    public const string DlgError1 = "The scan period could not be sent to the data logger.";
    public const string DlgError2 = "The start and stop mode could not be sent to the data logger.";
    public const string DlgError3 = "The hysteresis could not be sent to the data logger.";
    public const string DlgError4 = "The hysteresis could not be sent to the data logger.";
    public const string DlgError6 = "The logger settings could not be sent to the data logger.";
    public const string Dlg1L02 = "The settings could not be sent to the device.";
  }
}
