/*
 * Pairs an id with a color kept both as a Color and as an ARGB integer. Each parameterized
 * constructor derives one form from the other, so the two agree.
 */
using System.Drawing;

namespace SOLRIBEX.Database.Colors
{
  public class DbColor
  {
    public int Id;

    public Color Color;
    public int Argb;

    private static DbColor instance;

    public DbColor() {
    
    }
    public DbColor(int argb, int id) {
      Id = id;
      Argb = argb;
      Color = Color.FromArgb(argb);
    }

    public DbColor(Color color, int id) {
      Id = id;
      Color = color;
      Argb = color.ToArgb();
    }
  }
}
