using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace SOLRIBEX.Database.Colors
{
  public class ColorHelper
  {

    /// <summary>
    /// Relative file name for the stored chart colours, resolved against the working directory.
    /// </summary>
    private static string ColorFilename = "colors.json";

    public static List<DbColor> Get()
    {
      return null;
    }

    public static void Save(List<DbColor> colors)
    {
    
    }
  }
}
