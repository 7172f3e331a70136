/*
 * Upgrades the PostgreSQL schema gam through the Default data store. It widens several URL and
 * scope columns to VARCHAR(2048), rebuilds the Auditory and User tables through the work tables
 * GXA0110 and GXA0142, creates RepositoryEvents and adds an index on AppMenuOption. execute calls
 * initialize, which ties ten cursors from reorg__default to one-element result buffers.
 * PreviousCheck then checks the starting schema, and ExecuteReorganization prints row counts and
 * registers eight numbered blocks with ReorgExecute. Every DDL statement goes through the shared
 * RGZ command field, and where a statement can collide with an existing object, the code drops
 * that object and retries.
 */
using System ;
using System.Data.Common;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace Jalnora.Security.API
{
	/// <summary>
	/// Holds the counts, catalog lookup results and cursor buffers that the check, counting and
	/// reorganization steps share. The blocks registered in ExecuteOnlyTablesReorganization are
	/// this class's public Reorganize and Create methods.
	/// </summary>
	public class reorg : GeneXus.Reorg.GXReorganization
	{
		/// <summary>
		/// ExecuteReorganization runs only while this is zero. No method of this class assigns it,
		/// so within this class it keeps its default of 0.
		/// </summary>
		protected short ErrCode ;
		/// <summary>
		/// Row counts filled by TablesCount, one per table a block touches. Each is copied from
		/// slot 0 of its cursor buffer and then passed to PrintRecordCount.
		/// </summary>
		protected int				SessionCount ;
		protected int				SessionHistoryCount ;
		protected int				AuditoryCount ;
		protected int				ApplicationCount ;
		protected int				UserCount ;
		protected int				AppAuthReqCount ;
		protected int				AppMenuOptionCount ;
      /// <summary>
      /// initialize clears this field. Each Reorganize method declares a local of the same name
      /// that hides it, so the DDL text is never stored here.
      /// </summary>
      protected string scmdbuf ;
      /// <summary>
      /// Schema name that PreviousCheck sets to gam and passes to tableexist, the same schema every
      /// DDL statement names.
      /// </summary>
      protected string sSchemaVar ;
      protected string sTableName ;
      protected string sMySchemaName ;
      protected string sMyColumnName ;
      /// <summary>
      /// Null indicators paired with the catalog values below; initialize sets them to false and
      /// the lookup loops copy them along with each value.
      /// </summary>
      protected bool ntablename ;
      protected bool nschemaname ;
      protected bool ncolumnname ;
      protected bool nattrelid ;
      protected bool noid ;
      protected bool nrelname ;
      /// <summary>
      /// Values of the last catalog row read by tableexist or ColumnExist. Each loop pass
      /// overwrites them, so after a lookup they hold the final matching row, while callers use
      /// only the boolean result.
      /// </summary>
      protected string tablename ;
      protected string schemaname ;
      protected string columnname ;
      protected string attrelid ;
      protected string oid ;
      protected string relname ;
      /// <summary>
      /// Both constructors look up these data stores by name. Every DDL command here is built on
      /// dsDefault, and each SQL text qualifies its objects with the gam schema.
      /// </summary>
      protected IGxDataStore dsGAM ;
      protected IGxDataStore dsDefault ;
      /// <summary>
      /// Command slot reused by every DDL step. Each step replaces it with a new GxCommand, sets
      /// the error mask, executes it and drops it, so one step's command is dropped before the next
      /// step assigns the field.
      /// </summary>
      protected GxCommand RGZ;
      /// <summary>
      /// Cursor provider built in initialize from reorg__default. Cursor index n here means def[n]
      /// there and buffer row n in the array given to the constructor, so these three lists must
      /// stay in the same order.
      /// </summary>
      protected IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element result buffers for the COUNT cursors 0 to 6. getResults writes the count into
      /// slot 0 and TablesCount reads it back after execute.
      /// </summary>
      protected int[] P00012_ASessionCount ;
      protected int[] P00023_ASessionHistoryCount ;
      protected int[] P00034_AAuditoryCount ;
      protected int[] P00045_AApplicationCount ;
      protected int[] P00056_AUserCount ;
      protected int[] P00067_AAppAuthReqCount ;
      protected int[] P00078_AAppMenuOptionCount ;
      /// <summary>
      /// Buffers for cursor 7 (pg_tables) and cursor 8 (pg_views). Slot 0 receives the name and
      /// schema of the current row.
      /// </summary>
      protected string[] P00089_Atablename ;
      protected bool[] P00089_ntablename ;
      protected string[] P00089_Aschemaname ;
      protected bool[] P00089_nschemaname ;
      protected string[] P000910_Atablename ;
      protected bool[] P000910_ntablename ;
      protected string[] P000910_Aschemaname ;
      protected bool[] P000910_nschemaname ;
      /// <summary>
      /// Buffers for cursor 9, the column lookup that joins pg_tables, pg_namespace, pg_class and
      /// pg_attribute. getResults fills the six string arrays in select-list order.
      /// </summary>
      protected string[] P000A11_Atablename ;
      protected bool[] P000A11_ntablename ;
      protected string[] P000A11_Aschemaname ;
      protected bool[] P000A11_nschemaname ;
      protected string[] P000A11_Acolumnname ;
      protected bool[] P000A11_ncolumnname ;
      protected string[] P000A11_Aattrelid ;
      protected bool[] P000A11_nattrelid ;
      protected string[] P000A11_Aoid ;
      protected bool[] P000A11_noid ;
      protected string[] P000A11_Arelname ;
      protected bool[] P000A11_nrelname ;

   /// <summary>
   /// Standalone entry that needs no caller. It builds its own GxContext, loads the configured data
   /// stores, marks the run as main and sets the Modern theme.
   /// </summary>
   public reorg( )
		{
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
         context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested entry that reuses the caller's context and the data stores already loaded into
		/// it, and marks the run as not main.
		/// </summary>
		public reorg( IGxContext context )
		{
         this.context = context;
			IsMain = false ;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Public entry point. initialize must run first because it creates pr_default and the
		/// buffers that PreviousCheck and TablesCount read.
		/// </summary>
		public  void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Skips the whole reorganization when PreviousCheck returns false; by then PreviousCheck
		/// has recorded the reason through SetCheckError.
		/// </summary>
		private void executePrivate( )
		{
			if ( PreviousCheck() )
			{
				ExecuteReorganization();
			}
		}

		private void FirstActions( )
		{
		}

		/// <summary>
		/// Widens three Session columns to VARCHAR(2048) in place. The statements run one after
		/// another with no try, so an exception from one leaves the method before the remaining
		/// ALTERs run.
		/// </summary>
		public void ReorganizeSession( )
		{
         string scmdbuf = "" ;
         scmdbuf = " ALTER TABLE gam.Session ALTER COLUMN SesOauthScope TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Session ALTER COLUMN SesLastURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Session ALTER COLUMN SesURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
      }

		/// <summary>
		/// Widens the three SessionHistory columns the same way; an exception from any ALTER stops
		/// the ones after it.
		/// </summary>
		public void ReorganizeSessionHistory( )
		{
         string scmdbuf = "" ;
         scmdbuf = " ALTER TABLE gam.SessionHistory ALTER COLUMN SesHisOauthScope TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.SessionHistory ALTER COLUMN SesHisLastURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.SessionHistory ALTER COLUMN SesHisURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
      }

		/// <summary>
		/// Rebuilds gam.Auditory in steps. It creates GXA0110 with the new layout, runs
		/// auditoryconversion while both tables exist, drops the old table and renames GXA0110 into
		/// its place. It then restores the primary key and the AudActId index, and because the key
		/// comes after the rename it is created on the final table as Auditory_pkey.
		/// </summary>
		public void ReorganizeAuditory( )
		{
         string scmdbuf = "" ;
         try
         {
            // First attempt to create the work table. If an object named GXA0110 already exists,
            // the create throws and the catch frees the name before trying again.
            scmdbuf = " CREATE TABLE gam.GXA0110 (RepId integer NOT NULL , AudId integer NOT NULL , AudSesRepId integer NOT NULL , AudSesToken CHAR(120) NOT NULL , AudDate timestamp without time zone NOT NULL , AudActId bigint NOT NULL , AudPgmName CHAR(254) NOT NULL , AudActKey1 bigint , AudActKey2 bigint , AudActKey3 bigint , AudActKey4 bigint , AudActPreDet VARCHAR(2048) , AudActCurDet VARCHAR(2048) , AudActionKeyGUID1 CHAR(40) , AudActionKeyGUID2 CHAR(40) , AudActionKeyChar1 CHAR(254) )  " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            // Frees the name whatever kind of object holds it: a table first, then a view, then a
            // function, each tried only when the previous drop threw. If all three throw, the
            // error is swallowed and the retry below decides the outcome.
            try
            {
               scmdbuf = " DROP TABLE gam.GXA0110 " ;
               RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt( );
               RGZ.Drop();
            }
            catch ( System.Exception exc )
            {
               try
               {
                  // CASCADE also removes objects that depend on the view, so the drop cannot be
                  // blocked by them.
                  scmdbuf = " DROP VIEW gam.GXA0110 CASCADE " ;
                  RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt( );
                  RGZ.Drop();
               }
               catch ( System.Exception exc2 )
               {
                  try
                  {
                     scmdbuf = " DROP FUNCTION gam.GXA0110 CASCADE " ;
                     RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                     // This last fallback runs under GX_MASKOBJEXIST instead of GX_NOMASK, an
                     // error mask that differs from the earlier attempts.
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt( );
                     RGZ.Drop();
                  }
                  catch ( System.Exception exc3 )
                  {
                  }
               }
            }
            // Retry of the same CREATE. It sits outside the nested tries, so if it fails again the
            // exception leaves ReorganizeAuditory and none of the later steps run.
            scmdbuf = " CREATE TABLE gam.GXA0110 (RepId integer NOT NULL , AudId integer NOT NULL , AudSesRepId integer NOT NULL , AudSesToken CHAR(120) NOT NULL , AudDate timestamp without time zone NOT NULL , AudActId bigint NOT NULL , AudPgmName CHAR(254) NOT NULL , AudActKey1 bigint , AudActKey2 bigint , AudActKey3 bigint , AudActKey4 bigint , AudActPreDet VARCHAR(2048) , AudActCurDet VARCHAR(2048) , AudActionKeyGUID1 CHAR(40) , AudActionKeyGUID2 CHAR(40) , AudActionKeyChar1 CHAR(254) )  " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         // Runs between creating GXA0110 and dropping Auditory, the only point where both the old
         // and the new table exist. Moving it after the DROP would run it with the old table gone.
         new auditoryconversion(context ).execute();
         try
         {
            // Removes the old table so the rename below can take its name. The same table, view
            // and function fallback chain handles a name held by another kind of object.
            scmdbuf = " DROP TABLE gam.Auditory " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            try
            {
               scmdbuf = " DROP VIEW gam.Auditory CASCADE " ;
               RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt( );
               RGZ.Drop();
            }
            catch ( System.Exception exc )
            {
               try
               {
                  scmdbuf = " DROP FUNCTION gam.Auditory CASCADE " ;
                  RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                  RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt( );
                  RGZ.Drop();
               }
               catch ( System.Exception exc2 )
               {
               }
            }
         }
         // The rename comes after the drop because the target name must be free. If the name is
         // still taken, this ALTER is where the method stops.
         scmdbuf = " ALTER TABLE gam.GXA0110 RENAME TO Auditory " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         // GXA0110 was created without a key, so the conversion filled it without key checks.
         // Duplicate (RepId, AudId) pairs would make this statement throw.
         scmdbuf = " ALTER TABLE gam.Auditory ADD CONSTRAINT Auditory_pkey PRIMARY KEY(RepId, AudId) " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         // Creates the AudActId index. If the create throws, the index of that name is dropped and
         // the create is tried once more; that drop and retry are not wrapped, so a second failure
         // leaves the method.
         try
         {
            scmdbuf = " CREATE INDEX IAUDITORY1 ON gam.Auditory (AudActId ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            // The drop runs under GX_MASKOBJEXIST, a different error mask from the create beside
            // it.
            scmdbuf = " DROP INDEX gam.IAUDITORY1 " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
            scmdbuf = " CREATE INDEX IAUDITORY1 ON gam.Auditory (AudActId ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
      }

		/// <summary>
		/// Widens four client URL and domain columns of Application to VARCHAR(2048). There is no
		/// try, so an exception from any ALTER stops the ones after it.
		/// </summary>
		public void ReorganizeApplication( )
		{
         string scmdbuf = "" ;
         scmdbuf = " ALTER TABLE gam.Application ALTER COLUMN AppCliLocalLoginURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Application ALTER COLUMN AppCliSiteDomain TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Application ALTER COLUMN AppCliSiteURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Application ALTER COLUMN AppCliImageURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
      }

		/// <summary>
		/// Rebuilds gam."User" the same way as ReorganizeAuditory, through the work table GXA0142
		/// and userconversion, then restores the UserGUID key and four indexes. User is a reserved
		/// word in PostgreSQL, so each statement naming the final table double-quotes it, and the
		/// quoted name keeps its capital U.
		/// </summary>
		public void ReorganizeUser( )
		{
         string scmdbuf = "" ;
         try
         {
            // Creates GXA0142 with the full user layout, including UserPwdEncryption CHAR(3) and
            // the VARCHAR(2048) URL columns. A failure falls into the same drop-and-retry chain
            // used for GXA0110.
            scmdbuf = " CREATE TABLE gam.GXA0142 (UserGUID CHAR(40) NOT NULL , UserNameSpace CHAR(60) NOT NULL , UserAutTypeName CHAR(60) NOT NULL , UserName VARCHAR(100) NOT NULL , UserEMail VARCHAR(100) NOT NULL , UserExtId VARCHAR(100) , UserPwd CHAR(254) NOT NULL , UserFirstName CHAR(60) , UserLastName CHAR(60) , UserBirthday date , UserGender CHAR(1) NOT NULL , UserPhone CHAR(254) , UserAddress CHAR(254) , UserAddress2 CHAR(254) , UserCity CHAR(254) , UserState CHAR(254) , CountryId CHAR(9) , UserPostCode CHAR(60) , UserLng CHAR(3) , UserTimeZone CHAR(60) , UserPhoto BYTEA , UserPhoto_GXI VARCHAR(2048) , UserNotRcvInf BOOLEAN NOT NULL , UserIsBlk BOOLEAN NOT NULL , UserBlkLastDate timestamp without time zone , UserIsAct BOOLEAN NOT NULL , UserActKey CHAR(254) , UserActDate timestamp without time zone , UserNotChgPwd BOOLEAN NOT NULL , UserChgPwdNexLog BOOLEAN NOT NULL , UserPwdNevExp BOOLEAN NOT NULL , UserRecPwdKey CHAR(254) , UserRecPwdKeyExp timestamp without time zone , UserDateLastChgPwd timestamp without time zone , UserIsDlt BOOLEAN NOT NULL , UserDateLastAuth timestamp without time zone , UserCreDate timestamp without time zone , UserCreUser VARCHAR(250) , UserUpdDate timestamp without time zone , UserUpdUser VARCHAR(250) , UserURLImage VARCHAR(2048) , UserURLProf VARCHAR(2048) , UserDataReqComplete BOOLEAN NOT NULL , UserDataReqCompleteKey CHAR(254) , UserIsDevice BOOLEAN NOT NULL , UserPwdEncryption CHAR(3) )  " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            try
            {
               // Frees the GXA0142 name in the order table, view, function; a failure at each step
               // moves to the next.
               scmdbuf = " DROP TABLE gam.GXA0142 " ;
               RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt( );
               RGZ.Drop();
            }
            catch ( System.Exception exc )
            {
               try
               {
                  scmdbuf = " DROP VIEW gam.GXA0142 CASCADE " ;
                  RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt( );
                  RGZ.Drop();
               }
               catch ( System.Exception exc2 )
               {
                  try
                  {
                     scmdbuf = " DROP FUNCTION gam.GXA0142 CASCADE " ;
                     RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt( );
                     RGZ.Drop();
                  }
                  catch ( System.Exception exc3 )
                  {
                  }
               }
            }
            // Retry outside the nested tries; a second failure leaves ReorganizeUser before the
            // conversion runs.
            scmdbuf = " CREATE TABLE gam.GXA0142 (UserGUID CHAR(40) NOT NULL , UserNameSpace CHAR(60) NOT NULL , UserAutTypeName CHAR(60) NOT NULL , UserName VARCHAR(100) NOT NULL , UserEMail VARCHAR(100) NOT NULL , UserExtId VARCHAR(100) , UserPwd CHAR(254) NOT NULL , UserFirstName CHAR(60) , UserLastName CHAR(60) , UserBirthday date , UserGender CHAR(1) NOT NULL , UserPhone CHAR(254) , UserAddress CHAR(254) , UserAddress2 CHAR(254) , UserCity CHAR(254) , UserState CHAR(254) , CountryId CHAR(9) , UserPostCode CHAR(60) , UserLng CHAR(3) , UserTimeZone CHAR(60) , UserPhoto BYTEA , UserPhoto_GXI VARCHAR(2048) , UserNotRcvInf BOOLEAN NOT NULL , UserIsBlk BOOLEAN NOT NULL , UserBlkLastDate timestamp without time zone , UserIsAct BOOLEAN NOT NULL , UserActKey CHAR(254) , UserActDate timestamp without time zone , UserNotChgPwd BOOLEAN NOT NULL , UserChgPwdNexLog BOOLEAN NOT NULL , UserPwdNevExp BOOLEAN NOT NULL , UserRecPwdKey CHAR(254) , UserRecPwdKeyExp timestamp without time zone , UserDateLastChgPwd timestamp without time zone , UserIsDlt BOOLEAN NOT NULL , UserDateLastAuth timestamp without time zone , UserCreDate timestamp without time zone , UserCreUser VARCHAR(250) , UserUpdDate timestamp without time zone , UserUpdUser VARCHAR(250) , UserURLImage VARCHAR(2048) , UserURLProf VARCHAR(2048) , UserDataReqComplete BOOLEAN NOT NULL , UserDataReqCompleteKey CHAR(254) , UserIsDevice BOOLEAN NOT NULL , UserPwdEncryption CHAR(3) )  " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         // Runs while both GXA0142 and the old "User" table exist, before the old table is
         // dropped.
         new userconversion(context ).execute();
         try
         {
            // The escaped quotes make the SQL read DROP TABLE gam."User", which matches the
            // case-kept name. Without them PostgreSQL would fold the name to lowercase and parse
            // it as the reserved word.
            scmdbuf = " DROP TABLE gam.\"User\" " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            try
            {
               scmdbuf = " DROP VIEW gam.\"User\" CASCADE " ;
               RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt( );
               RGZ.Drop();
            }
            catch ( System.Exception exc )
            {
               try
               {
                  scmdbuf = " DROP FUNCTION gam.\"User\" CASCADE " ;
                  RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                  RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt( );
                  RGZ.Drop();
               }
               catch ( System.Exception exc2 )
               {
               }
            }
         }
         // Renames to the quoted "User", the same quoted name that count cursor 4 and the index
         // statements below use.
         scmdbuf = " ALTER TABLE gam.GXA0142 RENAME TO \"User\" " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         // The key is added only after the conversion, so two rows with the same UserGUID would
         // make this statement throw.
         scmdbuf = " ALTER TABLE gam.\"User\" ADD CONSTRAINT User_pkey PRIMARY KEY(UserGUID) " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
         // Each of the four user indexes has its own create, drop-and-retry block. A problem with
         // one index skips the ones after it only if its retry also throws.
         try
         {
            // Login lookup index over namespace, authentication type name, user name and deletion
            // flag.
            scmdbuf = " CREATE INDEX UUSERLOGIN ON gam.\"User\" (UserNameSpace ,UserAutTypeName ,UserName ,UserIsDlt ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            // Drops the old UUSERLOGIN under GX_MASKOBJEXIST before creating it again with the
            // same columns.
            scmdbuf = " DROP INDEX gam.UUSERLOGIN " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
            scmdbuf = " CREATE INDEX UUSERLOGIN ON gam.\"User\" (UserNameSpace ,UserAutTypeName ,UserName ,UserIsDlt ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         try
         {
            // Single-column index on CountryId, handled by the same drop-and-retry pattern.
            scmdbuf = " CREATE INDEX IUSERCOUNTRY ON gam.\"User\" (CountryId ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            scmdbuf = " DROP INDEX gam.IUSERCOUNTRY " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
            scmdbuf = " CREATE INDEX IUSERCOUNTRY ON gam.\"User\" (CountryId ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         try
         {
            // Same column layout as UUSERLOGIN with UserEMail in place of UserName.
            scmdbuf = " CREATE INDEX UUSEREMAIL ON gam.\"User\" (UserNameSpace ,UserAutTypeName ,UserEMail ,UserIsDlt ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            scmdbuf = " DROP INDEX gam.UUSEREMAIL " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
            scmdbuf = " CREATE INDEX UUSEREMAIL ON gam.\"User\" (UserNameSpace ,UserAutTypeName ,UserEMail ,UserIsDlt ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         try
         {
            // Same column layout again with UserExtId, a nullable column, in place of UserName.
            scmdbuf = " CREATE INDEX UUSEREXTID ON gam.\"User\" (UserNameSpace ,UserAutTypeName ,UserExtId ,UserIsDlt ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            scmdbuf = " DROP INDEX gam.UUSEREXTID " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
            scmdbuf = " CREATE INDEX UUSEREXTID ON gam.\"User\" (UserNameSpace ,UserAutTypeName ,UserExtId ,UserIsDlt ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
      }

		/// <summary>
		/// Single statement that widens AppAuthReqRedirURL; there is no try, so a failure leaves
		/// the block.
		/// </summary>
		public void ReorganizeAppAuthReq( )
		{
         string scmdbuf = "" ;
         scmdbuf = " ALTER TABLE gam.AppAuthReq ALTER COLUMN AppAuthReqRedirURL TYPE VARCHAR(2048)  " ;
         RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt( );
         RGZ.Drop();
      }

		/// <summary>
		/// Creates gam.RepositoryEvents with a four-column primary key declared inline, so unlike
		/// Auditory and User no separate key step follows. PreviousCheck stops the run when this
		/// table already exists; if the create still fails here, the method runs the drop chain and
		/// creates the table again empty.
		/// </summary>
		public void CreateRepositoryEvents( )
		{
         string scmdbuf = "" ;
         try
         {
            scmdbuf = " CREATE TABLE gam.RepositoryEvents (RepId integer NOT NULL , RepEveEntity CHAR(60) NOT NULL , RepEveAction CHAR(20) NOT NULL , RepEveClassName CHAR(60) NOT NULL , RepEveFileName CHAR(254) NOT NULL , RepEveMethodName CHAR(60) NOT NULL , PRIMARY KEY(RepId, RepEveEntity, RepEveAction, RepEveClassName))  " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            try
            {
               // Frees the RepositoryEvents name in the order table, view, function before the
               // retry below.
               scmdbuf = " DROP TABLE gam.RepositoryEvents " ;
               RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt( );
               RGZ.Drop();
            }
            catch ( System.Exception exc )
            {
               try
               {
                  scmdbuf = " DROP VIEW gam.RepositoryEvents CASCADE " ;
                  RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt( );
                  RGZ.Drop();
               }
               catch ( System.Exception exc2 )
               {
                  try
                  {
                     scmdbuf = " DROP FUNCTION gam.RepositoryEvents CASCADE " ;
                     RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
                     RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
                     RGZ.ExecuteStmt( );
                     RGZ.Drop();
                  }
                  catch ( System.Exception exc3 )
                  {
                  }
               }
            }
            scmdbuf = " CREATE TABLE gam.RepositoryEvents (RepId integer NOT NULL , RepEveEntity CHAR(60) NOT NULL , RepEveAction CHAR(20) NOT NULL , RepEveClassName CHAR(60) NOT NULL , RepEveFileName CHAR(254) NOT NULL , RepEveMethodName CHAR(60) NOT NULL , PRIMARY KEY(RepId, RepEveEntity, RepEveAction, RepEveClassName))  " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
      }

		/// <summary>
		/// Adds the index UAPPMENUOPTION on (RepId, AppId, AppMnuId, AppMnuOptOrder). If the create
		/// throws, it drops the index of that name and creates it again.
		/// </summary>
		public void ReorganizeAppMenuOption( )
		{
         string scmdbuf = "" ;
         try
         {
            scmdbuf = " CREATE INDEX UAPPMENUOPTION ON gam.AppMenuOption (RepId ,AppId ,AppMnuId ,AppMnuOptOrder ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
         catch ( System.Exception e )
         {
            scmdbuf = " DROP INDEX gam.UAPPMENUOPTION " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_MASKOBJEXIST | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
            scmdbuf = " CREATE INDEX UAPPMENUOPTION ON gam.AppMenuOption (RepId ,AppId ,AppMnuId ,AppMnuOptOrder ) " ;
            RGZ = new GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null  );
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt( );
            RGZ.Drop();
         }
      }

		/// <summary>
		/// Prints one row count per table touched by the blocks, in block order, when not in resume
		/// mode. Each step executes cursor n, reads slot 0 of its buffer and closes the cursor
		/// before the next. For example, a Session table with 42 rows makes getResults store 42 in
		/// P00012_ASessionCount[0], which goes into SessionCount and to PrintRecordCount under the
		/// label Session.
		/// </summary>
		private void TablesCount( )
		{
			if ( ! IsResumeMode( ) )
			{
            pr_default.execute(0);
            SessionCount = P00012_ASessionCount[0] ;
            pr_default.close(0);
            PrintRecordCount("Session", SessionCount);
            pr_default.execute(1);
            SessionHistoryCount = P00023_ASessionHistoryCount[0] ;
            pr_default.close(1);
            PrintRecordCount("SessionHistory", SessionHistoryCount);
            pr_default.execute(2);
            AuditoryCount = P00034_AAuditoryCount[0] ;
            pr_default.close(2);
            PrintRecordCount("Auditory", AuditoryCount);
            pr_default.execute(3);
            ApplicationCount = P00045_AApplicationCount[0] ;
            pr_default.close(3);
            PrintRecordCount("Application", ApplicationCount);
            pr_default.execute(4);
            // Cursor 4 counts the quoted "User" table, the table block 5 rebuilds.
            UserCount = P00056_AUserCount[0] ;
            pr_default.close(4);
            PrintRecordCount("User", UserCount);
            pr_default.execute(5);
            AppAuthReqCount = P00067_AAppAuthReqCount[0] ;
            pr_default.close(5);
            PrintRecordCount("AppAuthReq", AppAuthReqCount);
            pr_default.execute(6);
            AppMenuOptionCount = P00078_AAppMenuOptionCount[0] ;
            pr_default.close(6);
            PrintRecordCount("AppMenuOption", AppMenuOptionCount);
			}
		}

		/// <summary>
		/// Checks the starting schema when MustRunCheck asks for it. Auditory and User must exist
		/// because their blocks drop and rename them, and RepositoryEvents must be absent because
		/// block 7 creates it. The first failing test records a localized message through
		/// SetCheckError and returns false, so the tests after it do not run.
		/// </summary>
		private bool PreviousCheck( )
		{
			if ( ! MustRunCheck( ) )
			{
				return(true) ;
			}
         // The catalog cursors compare this schema name case-insensitively.
         sSchemaVar = "gam";
			if ( ! ( tableexist("Auditory", sSchemaVar)) )
			{
				GeneXus.Reorg.GXReorganization.SetCheckError( GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_not_exist", new   object[] {"Auditory"}) );
				return false ;
			}
			if ( ! ( tableexist("User", sSchemaVar)) )
			{
				GeneXus.Reorg.GXReorganization.SetCheckError( GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_not_exist", new   object[] {"User"}) );
				return false ;
			}
			// The only check that fails on existence rather than absence; a view with this name
			// also trips it, because tableexist counts views.
			if ( tableexist("RepositoryEvents", sSchemaVar) )
			{
				GeneXus.Reorg.GXReorganization.SetCheckError( GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_exist", new   object[] {"RepositoryEvents"}) );
				return false ;
			}
			return true ;
		}

		/// <summary>
		/// Returns true when a table or view with the given name exists in the schema. Cursor 7
		/// scans pg_tables and cursor 8 scans pg_views, both comparing lowercased names, and a row
		/// from either sets the result. For example, ("User", "gam") matches the pg_tables row
		/// User/gam, since both lower to user/gam, so the loop runs once and the method returns
		/// true.
		/// </summary>
		private bool tableexist( string sTableName ,
                               string sMySchemaName )
		{
			bool returnValue ;
			returnValue = false ;
         pr_default.execute(7, new Object[] {sTableName, sMySchemaName});
         // The loop treats status 101 as the end of the rows; each pass copies the current row and
         // moves on with readNext.
         while ( (pr_default.getStatus(7) != 101) )
         {
            tablename = P00089_Atablename[0] ;
            ntablename = P00089_ntablename[0] ;
            schemaname = P00089_Aschemaname[0] ;
            nschemaname = P00089_nschemaname[0] ;
            returnValue = true ;
            pr_default.readNext(7);
         }
         pr_default.close(7);
         // Cursor 8 reuses the two-parameter list of cursor 7, so it is given the same two values
         // in the same order.
         pr_default.execute(8, new Object[] {sTableName, sMySchemaName});
         while ( (pr_default.getStatus(8) != 101) )
         {
            tablename = P000910_Atablename[0] ;
            ntablename = P000910_ntablename[0] ;
            schemaname = P000910_Aschemaname[0] ;
            nschemaname = P000910_nschemaname[0] ;
            returnValue = true ;
            pr_default.readNext(8);
         }
         pr_default.close(8);
         return returnValue ;
		}

		/// <summary>
		/// Returns true when the schema has a table with the given name that has a column with the
		/// given name, all three compared case-insensitively. Cursor 9 joins pg_tables to pg_class
		/// through pg_namespace and then to pg_attribute. Unlike tableexist, it looks at tables
		/// only, not views.
		/// </summary>
		private bool ColumnExist( string sTableName ,
                                string sMySchemaName ,
                                string sMyColumnName )
		{
			bool returnValue ;
			returnValue = false ;
         pr_default.execute(9, new Object[] {sTableName, sMySchemaName, sMyColumnName});
         while ( (pr_default.getStatus(9) != 101) )
         {
            tablename = P000A11_Atablename[0] ;
            ntablename = P000A11_ntablename[0] ;
            schemaname = P000A11_Aschemaname[0] ;
            nschemaname = P000A11_nschemaname[0] ;
            columnname = P000A11_Acolumnname[0] ;
            ncolumnname = P000A11_ncolumnname[0] ;
            attrelid = P000A11_Aattrelid[0] ;
            nattrelid = P000A11_nattrelid[0] ;
            oid = P000A11_Aoid[0] ;
            noid = P000A11_noid[0] ;
            relname = P000A11_Arelname[0] ;
            nrelname = P000A11_nrelname[0] ;
            returnValue = true ;
            pr_default.readNext(9);
         }
         pr_default.close(9);
         return returnValue ;
		}

		/// <summary>
		/// Registers the eight blocks with ReorgExecute by number and method name. Each number
		/// matches the message that SetPrecedencetables attaches to it, and each method is named as
		/// a string, so that string must change whenever its method is renamed.
		/// </summary>
		private void ExecuteOnlyTablesReorganization( )
		{
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 1, "ReorganizeSession", new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 2, "ReorganizeSessionHistory", new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 3, "ReorganizeAuditory", new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 4, "ReorganizeApplication", new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 5, "ReorganizeUser", new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 6, "ReorganizeAppAuthReq", new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 7, "CreateRepositoryEvents", new Object[]{ });
			GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 8, "ReorganizeAppMenuOption", new Object[]{ });
		}

		private void ExecuteOnlyRisReorganization( )
		{
		}

		/// <summary>
		/// SubmitAll is called last, after both registration methods have run.
		/// </summary>
		private void ExecuteTablesReorganization( )
		{
			ExecuteOnlyTablesReorganization();
			ExecuteOnlyRisReorganization();
			GeneXus.Reorg.ReorgExecute.SubmitAll();
		}

		/// <summary>
		/// Attaches the block messages before ExecuteTablesReorganization registers the blocks.
		/// </summary>
		private void SetPrecedence( )
		{
			SetPrecedencetables();
			SetPrecedenceris();
		}

		/// <summary>
		/// Attaches a localized message to each block number: GXM_fileupdate for the seven tables
		/// changed in place or rebuilt, and GXM_filecrea for block 7, the new RepositoryEvents
		/// table.
		/// </summary>
		private void SetPrecedencetables( )
		{
			GeneXus.Reorg.GXReorganization.SetMsg( 1 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[] {"Session", ""})) ;
			GeneXus.Reorg.GXReorganization.SetMsg( 2 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[] {"SessionHistory", ""})) ;
			GeneXus.Reorg.GXReorganization.SetMsg( 3 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[] {"Auditory", ""})) ;
			GeneXus.Reorg.GXReorganization.SetMsg( 4 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[] {"Application", ""})) ;
			GeneXus.Reorg.GXReorganization.SetMsg( 5 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[] {"User", ""})) ;
			GeneXus.Reorg.GXReorganization.SetMsg( 6 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[] {"AppAuthReq", ""})) ;
			GeneXus.Reorg.GXReorganization.SetMsg( 7 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_filecrea", new   object[] {"RepositoryEvents", ""})) ;
			GeneXus.Reorg.GXReorganization.SetMsg( 8 , GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[] {"AppMenuOption", ""})) ;
		}

		private void SetPrecedenceris( )
		{
		}

		/// <summary>
		/// Proceeds only while ErrCode is 0. TablesCount runs first; if PrintOnlyRecordCount is
		/// true the run ends after the counts, otherwise the block messages are set and the blocks
		/// are registered and submitted.
		/// </summary>
		private void ExecuteReorganization( )
		{
			if ( ( ErrCode == 0 ) )
			{
				TablesCount();
				if ( ! PrintOnlyRecordCount() )
				{
					FirstActions();
					SetPrecedence();
					ExecuteTablesReorganization();
				}
			}
		}

		/// <summary>
		/// Public wrapper that forwards to cleanup, which in turn calls CloseOpenCursors.
		/// </summary>
		public void UtilsCleanup( )
		{
         cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets the fields and builds pr_default. The buffer arrays are created here and given to
		/// DataStoreProvider in cursor order, and getResults writes into those same array objects.
		/// Reassigning a buffer field after this point would leave TablesCount or tableexist
		/// reading an array the provider does not fill.
		/// </summary>
		public override void initialize( )
		{
         scmdbuf = "";
         P00012_ASessionCount = new int[1] ;
         P00023_ASessionHistoryCount = new int[1] ;
         P00034_AAuditoryCount = new int[1] ;
         P00045_AApplicationCount = new int[1] ;
         P00056_AUserCount = new int[1] ;
         P00067_AAppAuthReqCount = new int[1] ;
         P00078_AAppMenuOptionCount = new int[1] ;
         sSchemaVar = "";
         sTableName = "";
         sMySchemaName = "";
         tablename = "";
         ntablename = false ;
         schemaname = "";
         nschemaname = false ;
         P00089_Atablename = new string[] {""} ;
         P00089_ntablename = new bool[] {false} ;
         P00089_Aschemaname = new string[] {""} ;
         P00089_nschemaname = new bool[] {false} ;
         P000910_Atablename = new string[] {""} ;
         P000910_ntablename = new bool[] {false} ;
         P000910_Aschemaname = new string[] {""} ;
         P000910_nschemaname = new bool[] {false} ;
         sMyColumnName = "";
         columnname = "";
         ncolumnname = false ;
         attrelid = "";
         nattrelid = false ;
         oid = "";
         noid = false ;
         relname = "";
         nrelname = false ;
         P000A11_Atablename = new string[] {""} ;
         P000A11_ntablename = new bool[] {false} ;
         P000A11_Aschemaname = new string[] {""} ;
         P000A11_nschemaname = new bool[] {false} ;
         P000A11_Acolumnname = new string[] {""} ;
         P000A11_ncolumnname = new bool[] {false} ;
         P000A11_Aattrelid = new string[] {""} ;
         P000A11_nattrelid = new bool[] {false} ;
         P000A11_Aoid = new string[] {""} ;
         P000A11_noid = new bool[] {false} ;
         P000A11_Arelname = new string[] {""} ;
         P000A11_nrelname = new bool[] {false} ;
         // Row n of this jagged array lists the buffers for cursor n of reorg__default: one int
         // array for each count cursor 0 to 6, two string arrays each for cursors 7 and 8, and six
         // for cursor 9, in the order getResults writes them.
         pr_default = new DataStoreProvider(context, new reorg__default(),
            new Object[][] {
                new Object[] {
               P00012_ASessionCount
               }
               , new Object[] {
               P00023_ASessionHistoryCount
               }
               , new Object[] {
               P00034_AAuditoryCount
               }
               , new Object[] {
               P00045_AApplicationCount
               }
               , new Object[] {
               P00056_AUserCount
               }
               , new Object[] {
               P00067_AAppAuthReqCount
               }
               , new Object[] {
               P00078_AAppMenuOptionCount
               }
               , new Object[] {
               P00089_Atablename, P00089_Aschemaname
               }
               , new Object[] {
               P000910_Atablename, P000910_Aschemaname
               }
               , new Object[] {
               P000A11_Atablename, P000A11_Aschemaname, P000A11_Acolumnname, P000A11_Aattrelid, P000A11_Aoid, P000A11_Arelname
               }
            }
         );
      }
	}

   /// <summary>
   /// Describes the ten cursors that reorg uses: their SQL text and parameter lists, how result
   /// columns are copied into buffers and how parameters are bound.
   /// </summary>
   public class reorg__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns one ForEachCursor per definition, indexes 0 to 9 in the same order as def, which
      /// is the index pr_default.execute takes.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new ForEachCursor(def[9])
         };
      }

      /// <summary>
      /// Static, so the first getCursors call builds the definitions and every later instance
      /// shares them.
      /// </summary>
      private static CursorDef[] def;

      /// <summary>
      /// Builds def only when it is null. prmP00012 is an empty parameter list shared by the seven
      /// COUNT cursors, prmP00089 declares two Char(255) parameters shared by cursors 7 and 8, and
      /// prmP000A11 adds the column name for cursor 9.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00012;
            prmP00012 = new Object[] {
            };
            Object[] prmP00089;
            prmP00089 = new Object[] {
            new Object[] {"sTableName",NpgsqlTypes.NpgsqlDbType.Char,255,0} ,
            new Object[] {"sMySchemaName",NpgsqlTypes.NpgsqlDbType.Char,255,0}
            };
            Object[] prmP000A11;
            prmP000A11 = new Object[] {
            new Object[] {"sTableName",NpgsqlTypes.NpgsqlDbType.Char,255,0} ,
            new Object[] {"sMySchemaName",NpgsqlTypes.NpgsqlDbType.Char,255,0} ,
            new Object[] {"sMyColumnName",NpgsqlTypes.NpgsqlDbType.Char,255,0}
            };
            // The catalog queries apply lower() to both sides, so lookups ignore case however an
            // object was created.
            def= new CursorDef[] {
               new CursorDef("P00012", "SELECT COUNT(*) FROM gam.Session ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00023", "SELECT COUNT(*) FROM gam.SessionHistory ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00034", "SELECT COUNT(*) FROM gam.Auditory ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00045", "SELECT COUNT(*) FROM gam.Application ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00056", "SELECT COUNT(*) FROM gam.\"User\" ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00067", "SELECT COUNT(*) FROM gam.AppAuthReq ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00078", "SELECT COUNT(*) FROM gam.AppMenuOption ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00089", "SELECT tablename, schemaname FROM pg_tables WHERE (lower(tablename) = lower(:sTableName)) AND (lower(schemaname) = lower(:sMySchemaName)) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00089,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000910", "SELECT viewname, schemaname FROM pg_views WHERE (lower(viewname) = lower(:sTableName)) AND (lower(schemaname) = lower(:sMySchemaName)) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00089,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A11", "SELECT T.tablename, T.schemaname, A.attname, A.attrelid, C.oid, C.relname FROM pg_tables T, pg_namespace N, pg_class C, pg_attribute A WHERE (lower(T.tablename) = lower(:sTableName)) AND (lower(T.schemaname) = lower(:sMySchemaName)) AND (N.nspname = T.schemaname) AND (C.relnamespace = N.oid) AND (C.relname = T.tablename) AND (A.attrelid = C.oid) AND (lower(A.attname) = lower(:sMyColumnName)) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A11,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Copies the current row into the buffers registered for the cursor. Cursors 0 to 6 return
      /// one integer, the count; 7 and 8 return name and schema as strings; 9 returns six strings
      /// in select order. Columns are read by 1-based position, so changing a SELECT list means
      /// changing its case here as well.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               case 1 :
               case 2 :
               case 3 :
               case 4 :
               case 5 :
               case 6 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  return;
               case 7 :
               case 8 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
               case 9 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  return;
         }
      }

      /// <summary>
      /// Binds parameters by position in the order they appear in the SQL text: table name, schema
      /// name and, for cursor 9 only, column name. Cursors 0 to 6 take no parameters and match no
      /// case, so nothing is bound for them.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 7 :
               case 8 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
               case 9 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
         }
      }

   }

}
