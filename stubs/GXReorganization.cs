// Stand-in for the GeneXus runtime (GxClasses), which is the maker's and is not served here:
// the base of a generated reorganization and the execution of its blocks. Its options come
// from the start (Launcher.cs); the check always runs and there is no resume.
using System;
using System.Collections.Generic;
using System.Reflection;
using GeneXus.Application;

namespace GeneXus.Reorg
{
   public abstract class GXReorganization
   {
      public IGxContext context;
      protected bool IsMain;

      internal static readonly Dictionary<int, string> Messages = new Dictionary<int, string>();

      // A new reorganization starts clean, even as the second run in one process.
      protected GXReorganization( )
      {
         CheckError = null;
         Messages.Clear();
         ReorgExecute.Start(this);
      }

      public static bool RecordCountOnly { get; set; }
      public static string CheckError { get; private set; }

      public abstract void initialize( );

      public abstract void cleanup( );

      protected bool IsResumeMode( )
      {
         return false;
      }

      protected bool MustRunCheck( )
      {
         return true;
      }

      protected bool PrintOnlyRecordCount( )
      {
         return RecordCountOnly;
      }

      protected void PrintRecordCount( string table ,
                                       int count )
      {
         Console.WriteLine("Table " + table + ": " + count + " records");
      }

      public static void SetCheckError( string message )
      {
         CheckError = message;
      }

      public static void SetMsg( int block ,
                                 string message )
      {
         Messages[block] = message;
      }
   }

   // The blocks of a reorganization, run in the order that they were registered, each by the name
   // of its method on the reorganization; the first that fails stops the run.
   public static class ReorgExecute
   {
      private static GXReorganization reorganization;
      private static readonly List<(int Block, string Method, Object[] Parms)> blocks = new List<(int, string, Object[])>();

      public static string FailedBlock { get; private set; }

      internal static void Start( GXReorganization reorg )
      {
         reorganization = reorg;
         blocks.Clear();
         FailedBlock = null;
      }

      public static void RegisterBlockForSubmit( int block ,
                                                 string method ,
                                                 Object[] parms )
      {
         blocks.Add((block, method, parms));
      }

      public static void SubmitAll( )
      {
         foreach ( (int block, string method, Object[] parms) in blocks )
         {
            Console.WriteLine(GXReorganization.Messages.TryGetValue(block, out string message) ? message : method);
            try
            {
               reorganization.GetType().GetMethod(method).Invoke(reorganization, parms);
            }
            catch ( TargetInvocationException e )
            {
               FailedBlock = "Block " + block + " (" + method + ") failed: " + e.InnerException.Message;
               return;
            }
         }
      }
   }
}
