/*
 * Stores the color list as JSON in colors.json, resolved against the current working directory.
 * Get returns an empty list when the file is missing, and Save rewrites the whole file each time.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace SOLRIBEX.Database.Colors
{
  public class ColorHelper
  {

    private static string ColorFilename = "colors.json";

    public static List<DbColor> Get()
    {
      if (!File.Exists(ColorFilename))
        return new List<DbColor>();
      return JsonConvert.DeserializeObject<JsonObject>(File.ReadAllText(ColorFilename)).Colors;
    }

    public static void Save(List<DbColor> colors)
    {
      File.WriteAllText(ColorFilename, JsonConvert.SerializeObject(new JsonObject { Colors = colors }));
    }
  }
}
