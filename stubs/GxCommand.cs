// Stand-in for the GeneXus runtime (GxClasses), which is the maker's and is not served here:
// one SQL statement of a reorganization, run on the data store's connection through Npgsql.
using GeneXus.Data;
using Npgsql;

namespace GeneXus.Data.ADO
{
   public class GxCommand
   {
      private NpgsqlCommand command;

      public GxCommand( GxConnection db ,
                        string statement ,
                        IGxDataStore dataStore ,
                        int timeout ,
                        bool hold ,
                        bool notInTransaction ,
                        object parameters )
      {
         command = new NpgsqlCommand(statement, db.Open());
         command.CommandTimeout = timeout;
      }

      public GxErrorMask ErrorMask { get; set; }

      // Autocommit: a statement that fails leaves no transaction open behind it.
      public void ExecuteStmt( )
      {
         try
         {
            command.ExecuteNonQuery();
         }
         catch ( PostgresException e ) when ( IsMasked(e, ErrorMask) )
         {
         }
      }

      public void Drop( )
      {
         command.Dispose();
      }

      // GX_MASKOBJEXIST: an object that does not exist is not an error.
      internal static bool IsMasked( PostgresException e ,
                                     GxErrorMask mask )
      {
         return ( mask & GxErrorMask.GX_MASKOBJEXIST ) != 0
            && ( e.SqlState == PostgresErrorCodes.UndefinedTable
               || e.SqlState == PostgresErrorCodes.UndefinedObject
               || e.SqlState == PostgresErrorCodes.UndefinedFunction );
      }
   }
}
