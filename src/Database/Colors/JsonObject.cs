/*
 * Gives the colors file a top-level object with a single Colors list.
 */
using System.Collections.Generic;

namespace SOLRIBEX.Database.Colors
{
  public class JsonObject
  {
    private List<DbColor> _colors;

    public List<DbColor> Colors { get => _colors; set => _colors = value; }
  }
}
