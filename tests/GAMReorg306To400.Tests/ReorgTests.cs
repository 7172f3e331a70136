using Xunit;

namespace GAMReorg306To400.Tests;

public class ReorgTests
{
   /// <summary>
   /// alice gives only some columns and leaves the rest to their defaults, while bob fills every
   /// one. AudActId 1234567890123 is above 2147483647, so it only survives if the column keeps
   /// 64-bit values.
   /// </summary>
   const string Rows306 = """
      INSERT INTO gam.Session VALUES (1, 'tok1', 'http://s/url', 'http://s/last', 'openid');
      INSERT INTO gam.SessionHistory VALUES (1, 'tok1', 'http://h/url', 'http://h/last', 'openid');
      INSERT INTO gam.Auditory VALUES (1, 1, 1, 'tok1', '2026-01-02 03:04:05', 1234567890123, 'pgm1', 1, 2, 3, 4, 'pre', 'cur'),
                                      (1, 2, 1, 'tok1', '2026-01-03 03:04:05.125', 7, 'pgm2', 5, 6, 7, 8, 'pre2', 'cur2');
      INSERT INTO gam.Application VALUES (1, 10, 'App', 'http://login', 'domain', 'http://site', 'http://image');
      INSERT INTO gam."User" (UserGUID, UserNameSpace, UserAutTypeName, UserName, UserEMail, UserPwd, UserGender, UserPhoto, UserNotRcvInf, UserIsBlk, UserIsAct, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserIsDlt, UserDataReqComplete, UserIsDevice)
         VALUES ('guid-1', 'ns', 'local', 'alice', 'alice@example.com', 'pwd', 'F', '\x89504e470d0a1a0a00ff'::bytea, false, false, true, false, false, true, false, true, false);
      INSERT INTO gam."User" VALUES ('guid-2', 'ns', 'local', 'bob', 'bob@example.com', 'ext-2', 'pwd2', 'Bob', 'Builder', '1980-05-06', 'M', '555', 'addr', 'addr2', 'city', 'state', 'UY', '11000', 'spa', 'America/Montevideo', NULL, true, true, '2026-02-03 04:05:06', true, 'actkey', '2026-02-04 01:02:03', true, true, false, 'reckey', '2026-03-01 00:00:00', '2026-03-02 00:00:00', false, '2026-03-03 00:00:00', '2026-01-01 00:00:00', 'admin', '2026-01-05 00:00:00', 'admin2', 'http://img/bob', 'http://prof/bob', true, 'dkey', true);
      INSERT INTO gam.AppAuthReq VALUES (1, 'req1', 'http://redirect');
      INSERT INTO gam.AppMenuOption VALUES (1, 10, 1, 1, 1), (1, 10, 1, 2, 2);
      """;

   const string AuditoryRows = "SELECT RepId, AudId, AudSesRepId, AudSesToken, AudDate, AudActId, AudPgmName, AudActKey1, AudActKey2, AudActKey3, AudActKey4, AudActPreDet, AudActCurDet FROM gam.Auditory ORDER BY AudId";
   const string UserRows = "SELECT (to_jsonb(u) - 'userphoto_gxi' - 'userpwdencryption')::text FROM gam.\"User\" u ORDER BY UserGUID";

   [Fact]
   public void Start_reorganizes_a_306_database_block_by_block_keeping_every_row()
   {
      Database.Reset306(Rows306);
      var auditory = Database.Rows(AuditoryRows);
      var users = Database.Rows(UserRows);

      var (exit, output) = Database.Start();

      Assert.Equal(0, exit);
      Assert.Contains("Table Auditory: 2 records", output);
      Assert.Contains("Table User: 2 records", output);
      var blocks = new[] { "Converting table Session", "Converting table SessionHistory", "Converting table Auditory", "Converting table Application",
                           "Converting table User", "Converting table AppAuthReq", "Creating table RepositoryEvents", "Converting table AppMenuOption" };
      // Only these lines are kept, so other output does not matter, but each block must appear
      // once and in this order.
      Assert.Equal(blocks, output.Split('\n').Select(l => l.Trim()).Where(l => blocks.Contains(l)));
      // Exactly 11 columns (the URLs, OAuth scopes and site domain) must come out 2048 long.
      Assert.Equal(Enumerable.Repeat("2048", 11), Database.Rows(
         "SELECT character_maximum_length FROM information_schema.columns WHERE table_schema = 'gam' AND (column_name LIKE '%url' OR column_name LIKE '%oauthscope' OR column_name = 'appclisitedomain')"));
      Assert.Equal(auditory, Database.Rows(AuditoryRows));
      Assert.Contains("1234567890123", auditory[0]);
      // The new columns of existing rows: the GUIDs stay NULL and Char1 holds '*', with padding
      // trimmed.
      Assert.Equal(new[] { "NULL|NULL|*", "NULL|NULL|*" }, Database.Rows("SELECT AudActionKeyGUID1, AudActionKeyGUID2, rtrim(AudActionKeyChar1) FROM gam.Auditory"));
      Assert.Equal(users, Database.Rows(UserRows));
      Assert.Equal(new[] { "NULL", "NULL" }, Database.Rows("SELECT UserPwdEncryption FROM gam.\"User\""));
      // Ordered by GUID: alice's photo gets a file: reference and bob's row does not.
      Assert.Equal(new[] { "True", "False" }, Database.Rows("SELECT UserPhoto_GXI LIKE 'file:%' FROM gam.\"User\" ORDER BY UserGUID"));
      // lower() because the names come back in their stored case, and "User" was created quoted.
      Assert.Equal(new[] { "auditory_pkey", "iauditory1", "iusercountry", "uappmenuoption", "user_pkey", "uuseremail", "uuserextid", "uuserlogin" },
         Database.Rows("SELECT lower(indexname) FROM pg_indexes WHERE schemaname = 'gam' AND tablename IN ('auditory', 'User', 'appmenuoption') AND indexname <> 'appmenuoption_pkey' ORDER BY 1"));
      // The GXA tables are the conversion's working tables, and none may remain once it ends.
      Assert.Equal(new[] { "repositoryevents" }, Database.Rows("SELECT tablename FROM pg_tables WHERE schemaname = 'gam' AND tablename IN ('repositoryevents', 'gxa0110', 'gxa0142')"));
   }

   [Theory]
   [InlineData("CREATE TABLE gam.RepositoryEvents (RepId integer NOT NULL)", "Table RepositoryEvents already exists.")]
   [InlineData("DROP TABLE gam.\"User\"", "Table User does not exist.")]
   public void Start_refuses_a_database_that_is_not_306_and_changes_nothing(string change, string message)
   {
      // One change is enough to make the database not 3.0.6. The schema must be unchanged, so the
      // check has to run before any block.
      Database.Reset306(Rows306 + change);
      var schema = Database.Schema();

      var (exit, output) = Database.Start();

      Assert.Equal(1, exit);
      // The message is the only output, with no counts or block lines before it.
      Assert.Equal(message, output.Trim());
      Assert.Equal(schema, Database.Schema());
   }

   [Fact]
   public void Start_with_recordcount_prints_the_counts_and_changes_nothing()
   {
      Database.Reset306(Rows306);
      var schema = Database.Schema();

      var (exit, output) = Database.Start("-recordcount");

      Assert.Equal(0, exit);
      foreach (var count in new[] { "Session: 1", "SessionHistory: 1", "Auditory: 2", "Application: 1", "User: 2", "AppAuthReq: 1", "AppMenuOption: 2" })
      {
         Assert.Contains("Table " + count + " records", output);
      }
      Assert.DoesNotContain("Converting", output);
      Assert.Equal(schema, Database.Schema());
   }

   [Fact]
   public void Start_replaces_the_tables_and_index_left_by_an_earlier_run()
   {
      // Leftovers of a run that stopped: working tables with a foreign row, and UAPPMENUOPTION on
      // the wrong column. They must be replaced, not reused or merged.
      Database.Reset306(Rows306 + """
         CREATE TABLE gam.GXA0110 (RepId integer NOT NULL, AudId integer NOT NULL);
         INSERT INTO gam.GXA0110 VALUES (9, 9);
         CREATE TABLE gam.GXA0142 (UserGUID CHAR(40) NOT NULL);
         INSERT INTO gam.GXA0142 VALUES ('left over');
         CREATE INDEX UAPPMENUOPTION ON gam.AppMenuOption (AppMnuOptOrder);
         """);

      Assert.Equal(0, Database.Start().Exit);

      Assert.Equal(new[] { "1", "2" }, Database.Rows("SELECT AudId FROM gam.Auditory ORDER BY AudId"));
      Assert.Equal(new[] { "guid-1", "guid-2" }, Database.Rows("SELECT rtrim(UserGUID) FROM gam.\"User\" ORDER BY UserGUID"));
      Assert.Equal(new[] { "CREATE INDEX uappmenuoption ON gam.appmenuoption USING btree (repid, appid, appmnuid, appmnuoptorder)" },
         Database.Rows("SELECT indexdef FROM pg_indexes WHERE indexname = 'uappmenuoption'"));
   }

   [Fact]
   public void Start_stops_at_the_first_failing_block_and_reports_it()
   {
      // The view reads AppAuthReqRedirURL, and PostgreSQL will not change the type of a column a
      // view uses. So block 6, the sixth in the list above, fails.
      Database.Reset306(Rows306 + "CREATE VIEW gam.Redirections AS SELECT AppAuthReqRedirURL FROM gam.AppAuthReq;");

      var (exit, output) = Database.Start();

      Assert.Equal(1, exit);
      Assert.Contains("Block 6 (ReorganizeAppAuthReq) failed", output);
      // RepositoryEvents is the seventh block, so its absence shows that nothing after the failure
      // ran.
      Assert.DoesNotContain("Creating table RepositoryEvents", output);
      Assert.Empty(Database.Rows("SELECT tablename FROM pg_tables WHERE tablename = 'repositoryevents'"));
   }
}
