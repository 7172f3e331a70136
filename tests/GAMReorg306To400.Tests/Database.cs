using System.Text.Json;
using GeneXus.Reorg;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GAMReorg306To400.Tests;

// The database of the shipped settings, laid anew from the 3.0.6 script for each test.
public static class Database
{
   /// <summary>
   /// The same datastores.json entry that the program loads, so the tests check the database the
   /// program changes.
   /// </summary>
   static readonly string connectionString = JsonSerializer.Deserialize<Dictionary<string, string>>(
      File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datastores.json")))["Default"];

   public static void Reset306(string rows = "")
   {
      // CASCADE also drops views and indexes that an earlier test added. The extra rows run after
      // the 3.0.6 script in the same batch, so they can rely on its tables.
      Execute("DROP SCHEMA IF EXISTS gam CASCADE;" + File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "gam306.sql")) + rows);
   }

   public static void Execute(string sql)
   {
      using var connection = new NpgsqlConnection(connectionString);
      connection.Open();
      new NpgsqlCommand(sql, connection).ExecuteNonQuery();
   }

   // The rows of a query, each as its columns' text joined by '|'.
   public static List<string> Rows(string sql)
   {
      using var connection = new NpgsqlConnection(connectionString);
      connection.Open();
      using var reader = new NpgsqlCommand(sql, connection).ExecuteReader();
      var rows = new List<string>();
      while (reader.Read())
      {
         // A null column shows as the word NULL. Numbers and dates go through Convert.ToString, so
         // a before-and-after comparison only needs the same text, not a fixed format.
         rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? "NULL" : Convert.ToString(reader.GetValue(i)))));
      }
      return rows;
   }

   // Every column of schema gam with its type, and every index.
   public static List<string> Schema() =>
      Rows("SELECT table_name, column_name, data_type, character_maximum_length FROM information_schema.columns WHERE table_schema = 'gam' ORDER BY 1, 2")
      .Concat(Rows("SELECT indexdef FROM pg_indexes WHERE schemaname = 'gam' ORDER BY 1")).ToList();

   // The start, as a user runs it, with what it prints.
   public static (int Exit, string Output) Start(params string[] args)
   {
      var output = new StringWriter();
      var (stdout, stderr) = (Console.Out, Console.Error);
      // Both streams go to one writer, so Output keeps errors and normal lines in the order they
      // were printed. The finally block restores them even when Main throws.
      Console.SetOut(output);
      Console.SetError(output);
      try
      {
         return (Launcher.Main(args), output.ToString());
      }
      finally
      {
         Console.SetOut(stdout);
         Console.SetError(stderr);
      }
   }
}
