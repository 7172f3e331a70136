/*
 * Rewrites the AppPrmName column of gam.RoleAppPrm and gam.UserAppPrm rows with the name held in
 * gam.AppPrm for the same RepId, AppId and AppPrmGUID. Each of the two procedures walks its table
 * with cursor 0 and looks up the name with cursor 1 using the row's keys. It then updates that
 * single row with cursor 2, matched on its full key. The __default helper classes define the SQL
 * for those three cursors, copy result columns into the procedures' one-element buffers, and bind
 * parameters from flat arrays of null-flag and value pairs. Each procedure and its helper must
 * agree on cursor indexes and on the position of every buffer and parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Makes one pass over gam.RoleAppPrm. Its rows are keyed by a bigint RoleId, where the user
   /// variant below uses a UserGUID string.
   /// </summary>
   public class roleappprmloadredundancy : GXProcedure
   {
      /// <summary>
      /// Standalone run: creates and owns its context, and IsMain set to true makes cleanup close
      /// the connections.
      /// </summary>
      public roleappprmloadredundancy( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public roleappprmloadredundancy( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Queues the work on the thread pool with the caller's culture. The new instance is
      /// initialized before queuing so its provider and buffers exist when executePrivate starts.
      /// </summary>
      public void executeSubmit( )
      {
         roleappprmloadredundancy objroleappprmloadredundancy;
         objroleappprmloadredundancy = new Jalnora.Security.API.roleappprmloadredundancy();
         objroleappprmloadredundancy.context.SetSubmitInitialConfig(context);
         objroleappprmloadredundancy.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objroleappprmloadredundancy);
      }

      /// <summary>
      /// Logs the failure, then uses a bare throw, which rethrows the exception with its original
      /// stack trace.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((Jalnora.Security.API.roleappprmloadredundancy)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2 U5 HF", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor ROLEAPPPRM2 */
         pr_default.execute(0);
         // Reads gam.RoleAppPrm in key order until cursor 0 reports status 101; readNext at the
         // end of the body moves to the next row.
         while ( ! (pr_default.getStatus(0) == 101) )
         {
            // Copies the row and its null flags out of the shared buffers before cursors 1 and 2
            // run.
            A599AppPrmName = ROLEAPPPRM2_A599AppPrmName[0];
            n599AppPrmName = ROLEAPPPRM2_n599AppPrmName[0];
            A596AppPrmGUID = ROLEAPPPRM2_A596AppPrmGUID[0];
            n596AppPrmGUID = ROLEAPPPRM2_n596AppPrmGUID[0];
            A131AppId = ROLEAPPPRM2_A131AppId[0];
            n131AppId = ROLEAPPPRM2_n131AppId[0];
            A2RoleId = ROLEAPPPRM2_A2RoleId[0];
            n2RoleId = ROLEAPPPRM2_n2RoleId[0];
            A1RepId = ROLEAPPPRM2_A1RepId[0];
            n1RepId = ROLEAPPPRM2_n1RepId[0];
            A889RoleAppPrmToken = ROLEAPPPRM2_A889RoleAppPrmToken[0];
            n889RoleAppPrmToken = ROLEAPPPRM2_n889RoleAppPrmToken[0];
            // These lines leave O599AppPrmName equal to the name just read, with its null flag
            // cleared. The value is replaced by cursor 1's result before it is used.
            O599AppPrmName = A599AppPrmName;
            n599AppPrmName = false;
            O599AppPrmName = A599AppPrmName;
            n599AppPrmName = false;
            /* Using cursor ROLEAPPPRM3 */
            pr_default.execute(1, new Object[] {n1RepId, A1RepId, n131AppId, A131AppId, n596AppPrmGUID, A596AppPrmGUID});
            // Cursor 1 has just run with the row's RepId, AppId and AppPrmGUID, each bound as null
            // when its cursor 0 flag was true. Its one-element buffer now holds the gam.AppPrm
            // name it read.
            A599AppPrmName = ROLEAPPPRM3_A599AppPrmName[0];
            n599AppPrmName = ROLEAPPPRM3_n599AppPrmName[0];
            // Routing the value through O599AppPrmName leaves A599AppPrmName as read but forces
            // its null flag to false. As a result, cursor 2 parameter 1 is bound with SetParameter
            // even when gam.AppPrm held a null name.
            O599AppPrmName = A599AppPrmName;
            n599AppPrmName = false;
            A599AppPrmName = O599AppPrmName;
            n599AppPrmName = false;
            /* Using cursor ROLEAPPPRM4 */
            pr_default.execute(2, new Object[] {n599AppPrmName, A599AppPrmName, n1RepId, A1RepId, n2RoleId, A2RoleId, n131AppId, A131AppId, n596AppPrmGUID, A596AppPrmGUID, n889RoleAppPrmToken, A889RoleAppPrmToken});
            // The update cursor is closed every row. The lookup cursor stays open across
            // iterations and is closed only after the loop.
            pr_default.close(2);
            // Marks RoleAppPrm as updated in the smart cache once per row, after each update.
            dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm") ;
            pr_default.readNext(0);
         }
         // Both reading cursors are closed once the walk ends. Cursor 1 was re-executed for every
         // row without being closed in between.
         pr_default.close(0);
         pr_default.close(1);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when this procedure created its own context.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Allocates value and null-flag arrays in the order the helper's getResults writes them. For
      /// cursor 0, buf[0] and buf[1] are AppPrmName and its flag, through buf[10] and buf[11] for
      /// RoleAppPrmToken.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         ROLEAPPPRM2_A599AppPrmName = new string[] {""} ;
         ROLEAPPPRM2_n599AppPrmName = new bool[] {false} ;
         ROLEAPPPRM2_A596AppPrmGUID = new String[] {""} ;
         ROLEAPPPRM2_n596AppPrmGUID = new bool[] {false} ;
         ROLEAPPPRM2_A131AppId = new long[1] ;
         ROLEAPPPRM2_n131AppId = new bool[] {false} ;
         ROLEAPPPRM2_A2RoleId = new long[1] ;
         ROLEAPPPRM2_n2RoleId = new bool[] {false} ;
         ROLEAPPPRM2_A1RepId = new int[1] ;
         ROLEAPPPRM2_n1RepId = new bool[] {false} ;
         ROLEAPPPRM2_A889RoleAppPrmToken = new string[] {""} ;
         ROLEAPPPRM2_n889RoleAppPrmToken = new bool[] {false} ;
         A599AppPrmName = "";
         A596AppPrmGUID = "";
         A889RoleAppPrmToken = "";
         O599AppPrmName = "";
         ROLEAPPPRM3_A599AppPrmName = new string[] {""} ;
         ROLEAPPPRM3_n599AppPrmName = new bool[] {false} ;
         // Groups are indexed like the cursors. The third group is empty because the update cursor
         // returns no columns.
         pr_default = new DataStoreProvider(context, new roleappprmloadredundancy__default(),
            new Object[][] {
                new Object[] {
               ROLEAPPPRM2_A599AppPrmName, ROLEAPPPRM2_n599AppPrmName, ROLEAPPPRM2_A596AppPrmGUID, ROLEAPPPRM2_n596AppPrmGUID, ROLEAPPPRM2_A131AppId, ROLEAPPPRM2_n131AppId, ROLEAPPPRM2_A2RoleId, ROLEAPPPRM2_n2RoleId, ROLEAPPPRM2_A1RepId, ROLEAPPPRM2_n1RepId,
               ROLEAPPPRM2_A889RoleAppPrmToken, ROLEAPPPRM2_n889RoleAppPrmToken
               }
               , new Object[] {
               ROLEAPPPRM3_A599AppPrmName, ROLEAPPPRM3_n599AppPrmName
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private long A131AppId ;
      private long A2RoleId ;
      private string scmdbuf ;
      private string A599AppPrmName ;
      private string A596AppPrmGUID ;
      private string A889RoleAppPrmToken ;
      /// <summary>
      /// Holds a copy of the name during the loop; in the code shown, every assignment keeps it
      /// equal to A599AppPrmName.
      /// </summary>
      private string O599AppPrmName ;
      /// <summary>
      /// Each n flag is true when the paired A field was SQL null, as reported by wasNull. The same
      /// flag is passed back to setParameters to bind a null.
      /// </summary>
      private bool n599AppPrmName ;
      private bool n596AppPrmGUID ;
      private bool n131AppId ;
      private bool n2RoleId ;
      private bool n1RepId ;
      private bool n889RoleAppPrmToken ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] ROLEAPPPRM2_A599AppPrmName ;
      private bool[] ROLEAPPPRM2_n599AppPrmName ;
      private string[] ROLEAPPPRM2_A596AppPrmGUID ;
      private bool[] ROLEAPPPRM2_n596AppPrmGUID ;
      private long[] ROLEAPPPRM2_A131AppId ;
      private bool[] ROLEAPPPRM2_n131AppId ;
      private long[] ROLEAPPPRM2_A2RoleId ;
      private bool[] ROLEAPPPRM2_n2RoleId ;
      private int[] ROLEAPPPRM2_A1RepId ;
      private bool[] ROLEAPPPRM2_n1RepId ;
      private string[] ROLEAPPPRM2_A889RoleAppPrmToken ;
      private bool[] ROLEAPPPRM2_n889RoleAppPrmToken ;
      private string[] ROLEAPPPRM3_A599AppPrmName ;
      private bool[] ROLEAPPPRM3_n599AppPrmName ;
   }

   /// <summary>
   /// Same three-cursor pass as the role variant, but over gam.UserAppPrm, keyed by a UserGUID
   /// string instead of a RoleId.
   /// </summary>
   public class userappprmloadredundancy : GXProcedure
   {
      /// <summary>
      /// Standalone constructor with its own context; cleanup closes its connections.
      /// </summary>
      public userappprmloadredundancy( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Reuses the caller's context and leaves its connections open at cleanup.
      /// </summary>
      public userappprmloadredundancy( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Background entry point: a fresh, initialized instance runs on a pool thread.
      /// </summary>
      public void executeSubmit( )
      {
         userappprmloadredundancy objuserappprmloadredundancy;
         objuserappprmloadredundancy = new Jalnora.Security.API.userappprmloadredundancy();
         objuserappprmloadredundancy.context.SetSubmitInitialConfig(context);
         objuserappprmloadredundancy.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objuserappprmloadredundancy);
      }

      /// <summary>
      /// Records the exception in the event log and rethrows it unchanged.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((Jalnora.Security.API.userappprmloadredundancy)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2 U5 HF", e);
            throw;
         }
      }

      /// <summary>
      /// Walks gam.UserAppPrm with cursor 0, fetches the current gam.AppPrm name with cursor 1, and
      /// writes it back with cursor 2 for each row.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor USERAPPPRM2 */
         pr_default.execute(0);
         while ( ! (pr_default.getStatus(0) == 101) )
         {
            A599AppPrmName = USERAPPPRM2_A599AppPrmName[0];
            n599AppPrmName = USERAPPPRM2_n599AppPrmName[0];
            A596AppPrmGUID = USERAPPPRM2_A596AppPrmGUID[0];
            n596AppPrmGUID = USERAPPPRM2_n596AppPrmGUID[0];
            A131AppId = USERAPPPRM2_A131AppId[0];
            n131AppId = USERAPPPRM2_n131AppId[0];
            // UserGUID is a string here, so the update's third parameter is bound as Char rather
            // than as a long.
            A286UserGUID = USERAPPPRM2_A286UserGUID[0];
            n286UserGUID = USERAPPPRM2_n286UserGUID[0];
            A1RepId = USERAPPPRM2_A1RepId[0];
            n1RepId = USERAPPPRM2_n1RepId[0];
            A1005UserAppPrmToken = USERAPPPRM2_A1005UserAppPrmToken[0];
            n1005UserAppPrmToken = USERAPPPRM2_n1005UserAppPrmToken[0];
            O599AppPrmName = A599AppPrmName;
            n599AppPrmName = false;
            // Leaves O599AppPrmName equal to the read name, with the flag cleared.
            O599AppPrmName = A599AppPrmName;
            n599AppPrmName = false;
            /* Using cursor USERAPPPRM3 */
            pr_default.execute(1, new Object[] {n1RepId, A1RepId, n131AppId, A131AppId, n596AppPrmGUID, A596AppPrmGUID});
            A599AppPrmName = USERAPPPRM3_A599AppPrmName[0];
            n599AppPrmName = USERAPPPRM3_n599AppPrmName[0];
            // As in the role variant, this pair keeps the looked-up name but clears its null flag,
            // so the update always binds parameter 1 as a value.
            O599AppPrmName = A599AppPrmName;
            n599AppPrmName = false;
            A599AppPrmName = O599AppPrmName;
            n599AppPrmName = false;
            /* Using cursor USERAPPPRM4 */
            pr_default.execute(2, new Object[] {n599AppPrmName, A599AppPrmName, n1RepId, A1RepId, n286UserGUID, A286UserGUID, n131AppId, A131AppId, n596AppPrmGUID, A596AppPrmGUID, n1005UserAppPrmToken, A1005UserAppPrmToken});
            // Only the update cursor is closed per row; cursor 1 stays open until after the loop.
            pr_default.close(2);
            // Marks UserAppPrm as updated in the smart cache after each row's update.
            dsDefault.SmartCacheProvider.SetUpdated("UserAppPrm") ;
            pr_default.readNext(0);
         }
         // The select cursors are closed after the last row, before cleanup.
         pr_default.close(0);
         pr_default.close(1);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Buffer order must match the user helper's getResults. Here buf[6] is a string array for
      /// UserGUID, where the role variant has a long array.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         USERAPPPRM2_A599AppPrmName = new string[] {""} ;
         USERAPPPRM2_n599AppPrmName = new bool[] {false} ;
         USERAPPPRM2_A596AppPrmGUID = new String[] {""} ;
         USERAPPPRM2_n596AppPrmGUID = new bool[] {false} ;
         USERAPPPRM2_A131AppId = new long[1] ;
         USERAPPPRM2_n131AppId = new bool[] {false} ;
         USERAPPPRM2_A286UserGUID = new String[] {""} ;
         USERAPPPRM2_n286UserGUID = new bool[] {false} ;
         USERAPPPRM2_A1RepId = new int[1] ;
         USERAPPPRM2_n1RepId = new bool[] {false} ;
         USERAPPPRM2_A1005UserAppPrmToken = new string[] {""} ;
         USERAPPPRM2_n1005UserAppPrmToken = new bool[] {false} ;
         A599AppPrmName = "";
         A596AppPrmGUID = "";
         A286UserGUID = "";
         A1005UserAppPrmToken = "";
         O599AppPrmName = "";
         USERAPPPRM3_A599AppPrmName = new string[] {""} ;
         USERAPPPRM3_n599AppPrmName = new bool[] {false} ;
         // The cursor 1 group holds just the name and its flag; the update has no output buffers.
         pr_default = new DataStoreProvider(context, new userappprmloadredundancy__default(),
            new Object[][] {
                new Object[] {
               USERAPPPRM2_A599AppPrmName, USERAPPPRM2_n599AppPrmName, USERAPPPRM2_A596AppPrmGUID, USERAPPPRM2_n596AppPrmGUID, USERAPPPRM2_A131AppId, USERAPPPRM2_n131AppId, USERAPPPRM2_A286UserGUID, USERAPPPRM2_n286UserGUID, USERAPPPRM2_A1RepId, USERAPPPRM2_n1RepId,
               USERAPPPRM2_A1005UserAppPrmToken, USERAPPPRM2_n1005UserAppPrmToken
               }
               , new Object[] {
               USERAPPPRM3_A599AppPrmName, USERAPPPRM3_n599AppPrmName
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private long A131AppId ;
      private string scmdbuf ;
      private string A599AppPrmName ;
      private string A596AppPrmGUID ;
      private string A286UserGUID ;
      private string A1005UserAppPrmToken ;
      private string O599AppPrmName ;
      private bool n599AppPrmName ;
      private bool n596AppPrmGUID ;
      private bool n131AppId ;
      private bool n286UserGUID ;
      private bool n1RepId ;
      private bool n1005UserAppPrmToken ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] USERAPPPRM2_A599AppPrmName ;
      private bool[] USERAPPPRM2_n599AppPrmName ;
      private string[] USERAPPPRM2_A596AppPrmGUID ;
      private bool[] USERAPPPRM2_n596AppPrmGUID ;
      private long[] USERAPPPRM2_A131AppId ;
      private bool[] USERAPPPRM2_n131AppId ;
      private string[] USERAPPPRM2_A286UserGUID ;
      private bool[] USERAPPPRM2_n286UserGUID ;
      private int[] USERAPPPRM2_A1RepId ;
      private bool[] USERAPPPRM2_n1RepId ;
      private string[] USERAPPPRM2_A1005UserAppPrmToken ;
      private bool[] USERAPPPRM2_n1005UserAppPrmToken ;
      private string[] USERAPPPRM3_A599AppPrmName ;
      private bool[] USERAPPPRM3_n599AppPrmName ;
   }

   /// <summary>
   /// Supplies the role procedure's cursor SQL and moves values between the provider and that
   /// procedure's buffers.
   /// </summary>
   public class roleappprmloadredundancy__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The position in the returned array is the number passed to pr_default.execute: two reading
      /// cursors at 0 and 1, then the update cursor at 2.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         };
      }

      /// <summary>
      /// Static, so it is shared by every instance of this helper and built on the first getCursors
      /// call; the null check keeps later calls from rebuilding it.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmROLEAPPPRM2;
            // Cursor 0 takes no parameters, so its descriptor list is empty.
            prmROLEAPPPRM2 = new Object[] {
            };
            Object[] prmROLEAPPPRM3;
            // Each descriptor names a :parameter in the SQL and gives its Npgsql type. Their order
            // is the parameter numbering used in setParameters.
            prmROLEAPPPRM3 = new Object[] {
            new Object[] {"RepId",NpgsqlTypes.NpgsqlDbType.Integer,9,0} ,
            new Object[] {"AppId",NpgsqlTypes.NpgsqlDbType.Bigint,12,0} ,
            new Object[] {"AppPrmGUID",NpgsqlTypes.NpgsqlDbType.Char,40,0}
            };
            Object[] prmROLEAPPPRM4;
            prmROLEAPPPRM4 = new Object[] {
            new Object[] {"AppPrmName",NpgsqlTypes.NpgsqlDbType.Char,254,0} ,
            new Object[] {"RepId",NpgsqlTypes.NpgsqlDbType.Integer,9,0} ,
            new Object[] {"RoleId",NpgsqlTypes.NpgsqlDbType.Bigint,12,0} ,
            new Object[] {"AppId",NpgsqlTypes.NpgsqlDbType.Bigint,12,0} ,
            new Object[] {"AppPrmGUID",NpgsqlTypes.NpgsqlDbType.Char,40,0} ,
            new Object[] {"RoleAppPrmToken",NpgsqlTypes.NpgsqlDbType.Char,40,0}
            };
            // Cursor 0 selects six columns in the order getResults case 0 reads them, sorted by
            // the full key. Cursor 1 filters gam.AppPrm on three keys. Cursor 2 updates the
            // RoleAppPrm row matching all five key columns.
            def= new CursorDef[] {
                new CursorDef("ROLEAPPPRM2", "SELECT AppPrmName, AppPrmGUID, AppId, RoleId, RepId, RoleAppPrmToken FROM gam.RoleAppPrm ORDER BY RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmROLEAPPPRM2,100, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("ROLEAPPPRM3", "SELECT AppPrmName FROM gam.AppPrm WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmROLEAPPPRM3,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("ROLEAPPPRM4", "UPDATE gam.RoleAppPrm SET AppPrmName=:AppPrmName  WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken", GxErrorMask.GX_NOMASK,prmROLEAPPPRM4)
            };
         }
      }

      /// <summary>
      /// Column n of the current row, counted from 1, goes into buf[2n-2] and its wasNull flag into
      /// buf[2n-1]. For example, column 3, AppId, lands in buf[4] as a long, with its flag in
      /// buf[5].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The string widths 254 and 40 match the Char lengths declared for AppPrmName and
               // for the GUID and token parameters.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 40);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((long[]) buf[6])[0] = rslt.getLong(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((int[]) buf[8])[0] = rslt.getInt(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((string[]) buf[10])[0] = rslt.getString(6, 40);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  return;
               // Cursor 1 returns only AppPrmName; the update cursor has no case because it reads
               // nothing.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  return;
         }
      }

      /// <summary>
      /// parms alternates a null flag and its value, so SQL parameter k takes its flag from
      /// parms[2k-2] and its value from parms[2k-1]; a true flag binds null. For example, cursor 2
      /// parameter 3 uses parms[4] and parms[5], which hold RoleId.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Cursor 0 has no parameters, so only cases 1 and 2 exist.
         switch ( cursor )
         {
               // The order follows the array built in executePrivate: RepId, AppId and AppPrmGUID,
               // each preceded by its flag.
               case 1 :
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , System.Data.SqlDbType.Int );
                  }
                  else
                  {
                     // The unboxing casts must match the boxed types exactly; for example, an int
                     // boxed into parms[1] cannot be unboxed as a long.
                     stmt.SetParameter(1, (int)parms[1]);
                  }
                  if ( (bool)parms[2] )
                  {
                     // Null bigint keys are bound with SqlDbType.Decimal, while the non-null path
                     // passes the long itself.
                     stmt.setNull( 2 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(2, (long)parms[3]);
                  }
                  if ( (bool)parms[4] )
                  {
                     stmt.setNull( 3 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(3, (string)parms[5]);
                  }
                  return;
               // Parameter 1 is the new AppPrmName, followed by the five keys in the order of the
               // UPDATE's WHERE clause.
               case 2 :
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(1, (string)parms[1]);
                  }
                  if ( (bool)parms[2] )
                  {
                     stmt.setNull( 2 , System.Data.SqlDbType.Int );
                  }
                  else
                  {
                     stmt.SetParameter(2, (int)parms[3]);
                  }
                  if ( (bool)parms[4] )
                  {
                     stmt.setNull( 3 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(3, (long)parms[5]);
                  }
                  // RoleId and AppId are both bigint, so parms[5] and parms[7] must hold longs.
                  if ( (bool)parms[6] )
                  {
                     stmt.setNull( 4 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(4, (long)parms[7]);
                  }
                  if ( (bool)parms[8] )
                  {
                     stmt.setNull( 5 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(5, (string)parms[9]);
                  }
                  // RoleAppPrmToken completes the key, so the update touches only the row cursor 0
                  // just read.
                  if ( (bool)parms[10] )
                  {
                     stmt.setNull( 6 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(6, (string)parms[11]);
                  }
                  return;
         }
      }

   }

   /// <summary>
   /// Same layout as the role helper, except that the fourth read column and the third update
   /// parameter are UserGUID, a 40-character string.
   /// </summary>
   public class userappprmloadredundancy__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         };
      }

      /// <summary>
      /// A separate static definition array from the role helper's, filled on first use in the same
      /// way.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmUSERAPPPRM2;
            prmUSERAPPPRM2 = new Object[] {
            };
            Object[] prmUSERAPPPRM3;
            prmUSERAPPPRM3 = new Object[] {
            new Object[] {"RepId",NpgsqlTypes.NpgsqlDbType.Integer,9,0} ,
            new Object[] {"AppId",NpgsqlTypes.NpgsqlDbType.Bigint,12,0} ,
            new Object[] {"AppPrmGUID",NpgsqlTypes.NpgsqlDbType.Char,40,0}
            };
            Object[] prmUSERAPPPRM4;
            prmUSERAPPPRM4 = new Object[] {
            new Object[] {"AppPrmName",NpgsqlTypes.NpgsqlDbType.Char,254,0} ,
            new Object[] {"RepId",NpgsqlTypes.NpgsqlDbType.Integer,9,0} ,
            new Object[] {"UserGUID",NpgsqlTypes.NpgsqlDbType.Char,40,0} ,
            new Object[] {"AppId",NpgsqlTypes.NpgsqlDbType.Bigint,12,0} ,
            new Object[] {"AppPrmGUID",NpgsqlTypes.NpgsqlDbType.Char,40,0} ,
            new Object[] {"UserAppPrmToken",NpgsqlTypes.NpgsqlDbType.Char,40,0}
            };
            // The column and key order mirrors the role SQL, with UserGUID in place of RoleId in
            // both the sort and the WHERE clause.
            def= new CursorDef[] {
                new CursorDef("USERAPPPRM2", "SELECT AppPrmName, AppPrmGUID, AppId, UserGUID, RepId, UserAppPrmToken FROM gam.UserAppPrm ORDER BY RepId, UserGUID, AppId, AppPrmGUID, UserAppPrmToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmUSERAPPPRM2,100, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("USERAPPPRM3", "SELECT AppPrmName FROM gam.AppPrm WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmUSERAPPPRM3,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("USERAPPPRM4", "UPDATE gam.UserAppPrm SET AppPrmName=:AppPrmName  WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken", GxErrorMask.GX_NOMASK,prmUSERAPPPRM4)
            };
         }
      }

      /// <summary>
      /// Uses the same buf[2n-2] and buf[2n-1] mapping, but column 4, UserGUID, is read with
      /// getString into a string array at buf[6].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 40);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getString(4, 40);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((int[]) buf[8])[0] = rslt.getInt(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((string[]) buf[10])[0] = rslt.getString(6, 40);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  return;
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  return;
         }
      }

      /// <summary>
      /// Cursor 1 binding is identical to the role helper's. Cursor 2 differs only in parameter 3.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 1 :
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , System.Data.SqlDbType.Int );
                  }
                  else
                  {
                     stmt.SetParameter(1, (int)parms[1]);
                  }
                  if ( (bool)parms[2] )
                  {
                     stmt.setNull( 2 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(2, (long)parms[3]);
                  }
                  if ( (bool)parms[4] )
                  {
                     stmt.setNull( 3 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(3, (string)parms[5]);
                  }
                  return;
               case 2 :
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(1, (string)parms[1]);
                  }
                  if ( (bool)parms[2] )
                  {
                     stmt.setNull( 2 , System.Data.SqlDbType.Int );
                  }
                  else
                  {
                     stmt.SetParameter(2, (int)parms[3]);
                  }
                  // UserGUID is bound as Char, so parms[5] must hold a string; the role helper
                  // unboxes the same slot as a long.
                  if ( (bool)parms[4] )
                  {
                     stmt.setNull( 3 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(3, (string)parms[5]);
                  }
                  if ( (bool)parms[6] )
                  {
                     stmt.setNull( 4 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(4, (long)parms[7]);
                  }
                  if ( (bool)parms[8] )
                  {
                     stmt.setNull( 5 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(5, (string)parms[9]);
                  }
                  // The token is the last key column; a null flag here binds null instead of the
                  // token.
                  if ( (bool)parms[10] )
                  {
                     stmt.setNull( 6 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(6, (string)parms[11]);
                  }
                  return;
         }
      }

   }

}
