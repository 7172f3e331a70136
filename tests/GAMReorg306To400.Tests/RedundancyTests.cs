using Jalnora.Security.API;
using Xunit;

namespace GAMReorg306To400.Tests;

public class RedundancyTests
{
   // Two applications that name the same parameter GUID differently; every row starts without its name or with a stale one.
   const string AppPrmRows = """
      INSERT INTO gam.AppPrm VALUES (1, 10, 'prm-a', 'timeout'), (1, 10, 'prm-b', 'color'), (1, 20, 'prm-a', 'locale');
      INSERT INTO gam.RoleAppPrm VALUES (1, 100, 10, 'prm-a', 'r1', NULL), (1, 100, 10, 'prm-b', 'r2', 'stale'), (1, 200, 20, 'prm-a', 'r3', NULL);
      INSERT INTO gam.UserAppPrm VALUES (1, 'guid-1', 10, 'prm-b', 'u1', NULL), (1, 'guid-2', 20, 'prm-a', 'u2', 'stale'), (1, 'guid-2', 10, 'prm-a', 'u3', NULL);
      """;

   /// <summary>
   /// Ordered by the token ('r1'…, 'u1'…), so the expected names follow the order of the inserts.
   /// </summary>
   static List<string> Names(string table) =>
      Database.Rows($"SELECT AppPrmGUID::text || '/' || AppId || '=' || coalesce(AppPrmName::text, 'NULL') FROM gam.{table} ORDER BY {table}Token");

   /// <summary>
   /// JSON text of every row, to show that the procedure left the other table and AppPrm alone.
   /// </summary>
   static List<string> TableAndAppPrm(string table) => Database.Rows($"SELECT row_to_json(t)::text FROM gam.{table} t UNION ALL SELECT row_to_json(p)::text FROM gam.AppPrm p");

   // The procedure sets the rows of its table, and leaves the other table and AppPrm as they were.
   static void Loads(Action procedure, string table, string otherTable, string[] names)
   {
      Database.Reset306(AppPrmRows);
      var others = TableAndAppPrm(otherTable);

      procedure();

      Assert.Equal(names, Names(table));
      Assert.Equal(others, TableAndAppPrm(otherTable));
   }

   [Fact]
   public void Roleappprmloadredundancy_sets_each_RoleAppPrm_row_the_name_of_its_AppPrm() =>
      Loads(() => new roleappprmloadredundancy().execute(), "RoleAppPrm", "UserAppPrm", ["prm-a/10=timeout", "prm-b/10=color", "prm-a/20=locale"]);

   [Fact]
   public void Userappprmloadredundancy_sets_each_UserAppPrm_row_the_name_of_its_AppPrm() =>
      Loads(() => new userappprmloadredundancy().execute(), "UserAppPrm", "RoleAppPrm", ["prm-b/10=color", "prm-a/20=locale", "prm-a/10=timeout"]);
}
