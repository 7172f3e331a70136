// Stand-in for the GeneXus reorganization launcher, which is the maker's and is not served here:
// the start of the program. It takes -recordcount, runs the reorganization and tells how it ended.
using System;
using Jalnora.Security.API;

namespace GeneXus.Reorg
{
   public static class Launcher
   {
      public static int Main( string[] args )
      {
         GXReorganization.RecordCountOnly = Array.IndexOf(args, "-recordcount") >= 0;
         reorg reorganization = new reorg();
         try
         {
            reorganization.execute();
         }
         finally
         {
            reorganization.context.CloseConnections();
         }
         string error = GXReorganization.CheckError ?? ReorgExecute.FailedBlock;
         if ( error != null )
         {
            Console.Error.WriteLine(error);
            return 1;
         }
         Console.WriteLine(GXReorganization.RecordCountOnly ? "Record count only: nothing was changed." : "Reorganization completed.");
         return 0;
      }
   }
}
