using System.Windows.Forms;

namespace SOLRIBEX.Controls
{
  /// <summary>
  /// Check box that takes over its own painting through OnPaint.
  /// </summary>
  public class BigCheckBox : CheckBox {
    public BigCheckBox()
    {
      
    }

    protected override void OnPaint(PaintEventArgs e)
    {
     
    }
  }
}
