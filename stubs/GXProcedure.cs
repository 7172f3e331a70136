// Stand-in for the GeneXus runtime (GxClasses), which is the maker's and is not served here:
// the base of a generated procedure, the utilities that the procedures call, and the messages
// of the runtime (short English texts of this stand-in's own).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;

      public abstract void initialize( );

      public abstract void cleanup( );

      protected void exitApplication( )
      {
         // Nothing is left to release: a main procedure has closed its connections in cleanup().
      }

      // The callback runs on a pool thread in the culture of the thread that queued it.
      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo uiCulture = CultureInfo.CurrentUICulture;
         return state =>
         {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            callback(state);
         };
      }
   }
}

namespace GeneXus.Utils
{
   public static class GXUtil
   {
      public static void SaveToEventLog( string source ,
                                         Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

   public static class GXDbFile
   {
      // The URI of a file that a blob was written to; "" when there is no file.
      public static string GetUriFromFile( string name ,
                                           string type ,
                                           string path )
      {
         return string.IsNullOrEmpty(path) ? "" : new Uri(Path.GetFullPath(path)).AbsoluteUri;
      }
   }
}

namespace GeneXus.Resources
{
   public static class GXResourceManager
   {
      private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
      {
         { "GXM_table_not_exist", "Table {0} does not exist." },
         { "GXM_table_exist", "Table {0} already exists." },
         { "GXM_fileupdate", "Converting table {0}{1}" },
         { "GXM_filecrea", "Creating table {0}{1}" },
         { "GXM_noupdate", "Duplicate key: the record was not added." }
      };

      public static string GetMessage( string id )
      {
         return GetMessage(id, new object[0]);
      }

      public static string GetMessage( string id ,
                                       object[] args )
      {
         return messages.TryGetValue(id, out string text) ? string.Format(text, args) : id;
      }
   }
}
