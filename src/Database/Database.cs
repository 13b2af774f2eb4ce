/*
 * Init points the session database configuration at database.sqlite.
 */
using MITEZA_SESSION_002.Database;

namespace SOLRIBEX.Database
{
  public class Database
  {
    public static void Init()
    {
      Configuration.FileName = "database.sqlite";
    }
  }
}
