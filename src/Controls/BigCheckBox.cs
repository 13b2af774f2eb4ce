using System;
using System.Drawing;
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

    /// <summary>
    /// Draws a box as high as the control, the check mark inside it when checked, and the text after it.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      int size = Height - 1;
      e.Graphics.Clear(BackColor);
      using (Pen pen = new Pen(ForeColor, Math.Max(1, size / 12)))
      {
        e.Graphics.DrawRectangle(pen, 0, 0, size, size);
        if (Checked)
        {
          pen.Width = Math.Max(2, size / 6);
          e.Graphics.DrawLines(pen, new[] { new Point(size / 5, size / 2), new Point(size * 2 / 5, size * 3 / 4), new Point(size * 4 / 5, size / 4) });
        }
      }
      TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(size + 4, 0, Width - size - 4, Height), ForeColor,
        TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
    }
  }
}
