/*
 * Copies each row read by cursor 0 into a second statement, cursor 1, one row at a time. Both
 * execute and the background executeSubmit call initialize first, which allocates the one-element
 * buffers that the data store provider fills on each read. executePrivate then walks the rows,
 * copies the thirteen columns it reads into parameter variables, adds three fixed action-key
 * values and runs cursor 1. After each row it records the outcome in context.Gx_err and Gx_emsg.
 * When the rows run out it closes cursor 0 and calls cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Storage;
using GxClasses.Domain;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Resources;
using GxEncryptionKey;
using GeneXus.Procedure;
using System.Threading;
namespace Jalnora.Security.API
{
	public class auditoryconversion : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context and loads the data stores, and sets
		/// IsMain so cleanup closes the connections this run opened.
		/// </summary>
		public auditoryconversion( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside a caller's context; because IsMain is false, cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public auditoryconversion( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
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
		/// Runs the procedure on a thread-pool thread using a fresh instance whose context takes
		/// its submit configuration from this one. initialize has to run before queuing because
		/// executePrivate uses the buffers and provider it creates.
		/// </summary>
		public void executeSubmit( )
		{
			auditoryconversion objauditoryconversion;
			objauditoryconversion = new auditoryconversion();
			objauditoryconversion.context.SetSubmitInitialConfig(context);
			objauditoryconversion.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objauditoryconversion);
		}

		/// <summary>
		/// Writes any exception from the background run to the event log, then rethrows it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((auditoryconversion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U5 HF", e);
				throw(e) ;
			}
		}

		void executePrivate( )
		{
			/* Using cursor AUDITORYCO2 */
			pr_default.execute(0);
			// The loop continues until cursor 0 reports status 101; each readNext refills the
			// AUDITORYCO2 buffers with the next row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each buffer holds a single element at index 0, and the provider overwrites it on
				// every read, so values are copied out before readNext is called.
				A657AudActCurDet = AUDITORYCO2_A657AudActCurDet[0];
				A656AudActPreDet = AUDITORYCO2_A656AudActPreDet[0];
				A655AudActKey4 = AUDITORYCO2_A655AudActKey4[0];
				A654AudActKey3 = AUDITORYCO2_A654AudActKey3[0];
				A653AudActKey2 = AUDITORYCO2_A653AudActKey2[0];
				A652AudActKey1 = AUDITORYCO2_A652AudActKey1[0];
				A651AudPgmName = AUDITORYCO2_A651AudPgmName[0];
				A645AudActId = AUDITORYCO2_A645AudActId[0];
				A650AudDate = AUDITORYCO2_A650AudDate[0];
				A649AudSesToken = AUDITORYCO2_A649AudSesToken[0];
				A648AudSesRepId = AUDITORYCO2_A648AudSesRepId[0];
				A647AudId = AUDITORYCO2_A647AudId[0];
				A1RepId = AUDITORYCO2_A1RepId[0];
				AV2RepId = A1RepId;
				AV3AudId = A647AudId;
				AV4AudSesRepId = A648AudSesRepId;
				AV5AudSesToken = A649AudSesToken;
				AV6AudDate = A650AudDate;
				AV7AudActId = A645AudActId;
				AV8AudPgmName = A651AudPgmName;
				AV9AudActKey1 = A652AudActKey1;
				// Each nV flag goes with the value before it: false binds the value, true binds a
				// null.
				nV9AudActKey1 = false;
				AV10AudActKey2 = A653AudActKey2;
				nV10AudActKey2 = false;
				AV11AudActKey3 = A654AudActKey3;
				nV11AudActKey3 = false;
				AV12AudActKey4 = A655AudActKey4;
				nV12AudActKey4 = false;
				AV13AudActPreDet = A656AudActPreDet;
				nV13AudActPreDet = false;
				AV14AudActCurDet = A657AudActCurDet;
				nV14AudActCurDet = false;
				AV15AudActionKeyGUID1 = "";
				nV15AudActionKeyGUID1 = false;
				// The later assignment wins, so both GUID keys reach cursor 1 as null and their
				// empty strings are not sent. The char key goes as "*" because its flag stays
				// false.
				nV15AudActionKeyGUID1 = true;
				AV16AudActionKeyGUID2 = "";
				nV16AudActionKeyGUID2 = false;
				nV16AudActionKeyGUID2 = true;
				AV17AudActionKeyChar1 = "*";
				nV17AudActionKeyChar1 = false;
				/* Using cursor AUDITORYCO3 */
				pr_default.execute(1, new Object[] {AV2RepId, AV3AudId, AV4AudSesRepId, AV5AudSesToken, AV6AudDate, AV7AudActId, AV8AudPgmName, nV9AudActKey1, AV9AudActKey1, nV10AudActKey2, AV10AudActKey2, nV11AudActKey3, AV11AudActKey3, nV12AudActKey4, AV12AudActKey4, nV13AudActPreDet, AV13AudActPreDet, nV14AudActCurDet, AV14AudActCurDet, nV15AudActionKeyGUID1, AV15AudActionKeyGUID1, nV16AudActionKeyGUID2, AV16AudActionKeyGUID2, nV17AudActionKeyChar1, AV17AudActionKeyChar1});
				// Cursor 1 is closed right after it runs, so the next iteration executes it again
				// with that row's parameters.
				pr_default.close(1);
				// Marks GXA0110 as updated in the default data store's smart cache after every
				// row's statement.
				dsDefault.SmartCacheProvider.SetUpdated("GXA0110") ;
				// Cursor 1 status 1 is treated as a failed write: Gx_err becomes 1 with the
				// GXM_noupdate message, and any other status resets both. Each row overwrites
				// these, so only the last row's outcome remains after the loop.
				if ( (pr_default.getStatus(1) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = GXResourceManager.GetMessage("GXM_noupdate");
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a standalone run closes connections; a run inside a caller's context leaves
			// them open for the caller.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			base.exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Gives every buffer one element with an empty or minimum default, so the fields hold
		/// defined values before the first read.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			AUDITORYCO2_A657AudActCurDet = new String[] {""} ;
			AUDITORYCO2_A656AudActPreDet = new String[] {""} ;
			AUDITORYCO2_A655AudActKey4 = new long[1] ;
			AUDITORYCO2_A654AudActKey3 = new long[1] ;
			AUDITORYCO2_A653AudActKey2 = new long[1] ;
			AUDITORYCO2_A652AudActKey1 = new long[1] ;
			AUDITORYCO2_A651AudPgmName = new String[] {""} ;
			AUDITORYCO2_A645AudActId = new long[1] ;
			AUDITORYCO2_A650AudDate = new DateTime[] {DateTime.MinValue} ;
			AUDITORYCO2_A649AudSesToken = new String[] {""} ;
			AUDITORYCO2_A648AudSesRepId = new int[1] ;
			AUDITORYCO2_A647AudId = new int[1] ;
			AUDITORYCO2_A1RepId = new int[1] ;
			A657AudActCurDet = "";
			A656AudActPreDet = "";
			A651AudPgmName = "";
			A650AudDate = DateTime.MinValue;
			A649AudSesToken = "";
			AV5AudSesToken = "";
			AV6AudDate = DateTime.MinValue;
			AV8AudPgmName = "";
			AV13AudActPreDet = "";
			AV14AudActCurDet = "";
			AV15AudActionKeyGUID1 = "";
			AV16AudActionKeyGUID2 = "";
			AV17AudActionKeyChar1 = "";
			Gx_emsg = "";
			// The first group lists cursor 0's output buffers by position. The second group is
			// empty because cursor 1 returns no columns.
			pr_default = new DataStoreProvider(context, new auditoryconversion__default(),
				new Object[][] {
					new Object[] {
					AUDITORYCO2_A657AudActCurDet, AUDITORYCO2_A656AudActPreDet, AUDITORYCO2_A655AudActKey4, AUDITORYCO2_A654AudActKey3, AUDITORYCO2_A653AudActKey2, AUDITORYCO2_A652AudActKey1, AUDITORYCO2_A651AudPgmName, AUDITORYCO2_A645AudActId, AUDITORYCO2_A650AudDate, AUDITORYCO2_A649AudSesToken,
					AUDITORYCO2_A648AudSesRepId, AUDITORYCO2_A647AudId, AUDITORYCO2_A1RepId
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private String scmdbuf ;
		private String A651AudPgmName ;
		private String A649AudSesToken ;
		private String AV5AudSesToken ;
		private String AV8AudPgmName ;
		private String AV15AudActionKeyGUID1 ;
		private String AV16AudActionKeyGUID2 ;
		private String AV17AudActionKeyChar1 ;
		private String Gx_emsg ;
		private DateTime A650AudDate ;
		private DateTime AV6AudDate ;
		private int A648AudSesRepId ;
		private int A647AudId ;
		private int A1RepId ;
		private int GIGXA0110 ;
		private int AV2RepId ;
		private int AV3AudId ;
		private int AV4AudSesRepId ;
		private long A655AudActKey4 ;
		private long A654AudActKey3 ;
		private long A653AudActKey2 ;
		private long A652AudActKey1 ;
		private long A645AudActId ;
		private long AV7AudActId ;
		private long AV9AudActKey1 ;
		private long AV10AudActKey2 ;
		private long AV11AudActKey3 ;
		private long AV12AudActKey4 ;
		private bool nV9AudActKey1 ;
		private bool nV10AudActKey2 ;
		private bool nV11AudActKey3 ;
		private bool nV12AudActKey4 ;
		private bool nV13AudActPreDet ;
		private bool nV14AudActCurDet ;
		private bool nV15AudActionKeyGUID1 ;
		private bool nV16AudActionKeyGUID2 ;
		private bool nV17AudActionKeyChar1 ;
		private String A657AudActCurDet ;
		private String A656AudActPreDet ;
		private String AV13AudActPreDet ;
		private String AV14AudActCurDet ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private String[] AUDITORYCO2_A657AudActCurDet ;
		private String[] AUDITORYCO2_A656AudActPreDet ;
		private long[] AUDITORYCO2_A655AudActKey4 ;
		private long[] AUDITORYCO2_A654AudActKey3 ;
		private long[] AUDITORYCO2_A653AudActKey2 ;
		private long[] AUDITORYCO2_A652AudActKey1 ;
		private String[] AUDITORYCO2_A651AudPgmName ;
		private long[] AUDITORYCO2_A645AudActId ;
		private DateTime[] AUDITORYCO2_A650AudDate ;
		private String[] AUDITORYCO2_A649AudSesToken ;
		private int[] AUDITORYCO2_A648AudSesRepId ;
		private int[] AUDITORYCO2_A647AudId ;
		private int[] AUDITORYCO2_A1RepId ;
	}

}
