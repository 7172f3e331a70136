/*
 * Copies each row returned by cursor 0 into a call of statement 1, one row at a time, and turns
 * each column's null indicator into a matching parameter flag. Running it starts in execute, which
 * builds the single-element row buffers and the DataStoreProvider in initialize and then runs the
 * loop in executePrivate. executeSubmit does the same on a thread-pool thread with a fresh
 * instance. On each pass the buffers are copied into the A fields and then mapped to the AV
 * parameters, with empty strings or DateTime.MinValue standing in for null columns. Statement 1 is
 * then run, GXA0142 is marked updated in the smart cache, and the outcome is recorded in
 * context.Gx_err before the next row is fetched.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Procedure object that owns the cursor buffers, the per-row working fields and the parameter
	/// values for one conversion run; a single instance is meant to run the loop once, since
	/// executePrivate ends by calling cleanup.
	/// </summary>
	public class userconversion : GXProcedure
	{
		private int GIGXA0142 ;
		private string scmdbuf ;
		/// <summary>
		/// Fields with the A prefix hold the current row of cursor 0; they are overwritten from the
		/// USERCONVER2 buffers at the top of every loop pass and are only read in that same pass.
		/// </summary>
		private string A1042UserDataReqCompleteKey ;
		private string A256UserRecPwdKey ;
		private string A54UserActKey ;
		private string A512UserTimeZone ;
		private string A518UserLng ;
		private string A509UserPostCode ;
		private string A510CountryId ;
		private string A517UserState ;
		private string A516UserCity ;
		private string A515UserAddress2 ;
		private string A514UserAddress ;
		private string A513UserPhone ;
		private string A45UserGender ;
		private string A44UserLastName ;
		private string A43UserFirstName ;
		private string A51UserPwd ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		/// <summary>
		/// Fields with the AV prefix are the values handed to statement 1, built from the A fields
		/// on each pass; with no rows they keep the empty or DateTime.MinValue values set in
		/// initialize.
		/// </summary>
		private string AV2UserGUID ;
		private string AV3UserNameSpace ;
		private string AV4UserAutTypeName ;
		private string AV8UserPwd ;
		private string AV9UserFirstName ;
		private string AV10UserLastName ;
		private string AV12UserGender ;
		private string AV13UserPhone ;
		private string AV14UserAddress ;
		private string AV15UserAddress2 ;
		private string AV16UserCity ;
		private string AV17UserState ;
		private string AV18CountryId ;
		private string AV19UserPostCode ;
		private string AV20UserLng ;
		private string AV21UserTimeZone ;
		private string AV28UserActKey ;
		private string AV33UserRecPwdKey ;
		private string AV45UserDataReqCompleteKey ;
		private string AV47UserPwdEncryption ;
		/// <summary>
		/// Message text matching context.Gx_err: the GXM_noupdate resource when statement 1 reports
		/// status 1, otherwise empty; it is replaced on every pass.
		/// </summary>
		private string Gx_emsg ;
		private DateTime A942UserUpdDate ;
		private DateTime A940UserCreDate ;
		private DateTime A739UserDateLastAuth ;
		private DateTime A52UserDateLastChgPwd ;
		private DateTime A500UserRecPwdKeyExp ;
		private DateTime A55UserActDate ;
		private DateTime A546UserBlkLastDate ;
		private DateTime AV26UserBlkLastDate ;
		private DateTime AV29UserActDate ;
		private DateTime AV34UserRecPwdKeyExp ;
		private DateTime AV35UserDateLastChgPwd ;
		private DateTime AV37UserDateLastAuth ;
		private DateTime AV38UserCreDate ;
		private DateTime AV40UserUpdDate ;
		private DateTime A46UserBirthday ;
		private DateTime AV11UserBirthday ;
		private bool A1040UserIsDevice ;
		/// <summary>
		/// Flags with the plain n prefix are the null indicators read with a column; when true, the
		/// value in the matching A field is not used for the parameter.
		/// </summary>
		private bool n1042UserDataReqCompleteKey ;
		private bool A1041UserDataReqComplete ;
		private bool n1037UserURLProf ;
		private bool n1036UserURLImage ;
		private bool n943UserUpdUser ;
		private bool n942UserUpdDate ;
		private bool n941UserCreUser ;
		private bool n940UserCreDate ;
		private bool n739UserDateLastAuth ;
		private bool A39UserIsDlt ;
		private bool n52UserDateLastChgPwd ;
		private bool n500UserRecPwdKeyExp ;
		private bool n256UserRecPwdKey ;
		private bool A58UserPwdNevExp ;
		private bool A56UserChgPwdNexLog ;
		private bool A57UserNotChgPwd ;
		private bool n55UserActDate ;
		private bool n54UserActKey ;
		private bool A53UserIsAct ;
		private bool n546UserBlkLastDate ;
		private bool A59UserIsBlk ;
		private bool A50UserNotRcvInf ;
		private bool n512UserTimeZone ;
		private bool n518UserLng ;
		private bool n509UserPostCode ;
		private bool n510CountryId ;
		private bool n517UserState ;
		private bool n516UserCity ;
		private bool n515UserAddress2 ;
		private bool n514UserAddress ;
		private bool n513UserPhone ;
		private bool n46UserBirthday ;
		private bool n44UserLastName ;
		private bool n43UserFirstName ;
		private bool n42UserExtId ;
		private bool n289UserPhoto ;
		/// <summary>
		/// Flags with the nV prefix go into statement 1's parameter array directly before their AV
		/// value; each one is true exactly when the source column was null, except
		/// nV23UserPhoto_GXI, which is always false, and nV47UserPwdEncryption, which is always
		/// true.
		/// </summary>
		private bool nV7UserExtId ;
		private bool nV9UserFirstName ;
		private bool nV10UserLastName ;
		private bool nV11UserBirthday ;
		private bool nV13UserPhone ;
		private bool nV14UserAddress ;
		private bool nV15UserAddress2 ;
		private bool nV16UserCity ;
		private bool nV17UserState ;
		private bool nV18CountryId ;
		private bool nV19UserPostCode ;
		private bool nV20UserLng ;
		private bool nV21UserTimeZone ;
		private bool nV22UserPhoto ;
		private bool nV23UserPhoto_GXI ;
		private bool AV24UserNotRcvInf ;
		private bool AV25UserIsBlk ;
		private bool nV26UserBlkLastDate ;
		private bool AV27UserIsAct ;
		private bool nV28UserActKey ;
		private bool nV29UserActDate ;
		private bool AV30UserNotChgPwd ;
		private bool AV31UserChgPwdNexLog ;
		private bool AV32UserPwdNevExp ;
		private bool nV33UserRecPwdKey ;
		private bool nV34UserRecPwdKeyExp ;
		private bool nV35UserDateLastChgPwd ;
		private bool AV36UserIsDlt ;
		private bool nV37UserDateLastAuth ;
		private bool nV38UserCreDate ;
		private bool nV39UserCreUser ;
		private bool nV40UserUpdDate ;
		private bool nV41UserUpdUser ;
		private bool nV42UserURLImage ;
		private bool nV43UserURLProf ;
		private bool AV44UserDataReqComplete ;
		private bool nV45UserDataReqCompleteKey ;
		private bool AV46UserIsDevice ;
		private bool nV47UserPwdEncryption ;
		private string A1037UserURLProf ;
		private string A1036UserURLImage ;
		private string A943UserUpdUser ;
		private string A941UserCreUser ;
		private string A42UserExtId ;
		private string A41UserEMail ;
		private string A40UserName ;
		private string AV5UserName ;
		private string AV6UserEMail ;
		private string AV7UserExtId ;
		private string AV23UserPhoto_GXI ;
		private string AV39UserCreUser ;
		private string AV41UserUpdUser ;
		private string AV42UserURLImage ;
		private string AV43UserURLProf ;
		private string AV22UserPhoto ;
		private string A289UserPhoto ;
		private IGxDataStore dsGAM ;
		/// <summary>
		/// Default data store; it is used after every statement 1 call to flag GXA0142 as updated
		/// in its smart cache.
		/// </summary>
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Provider created in initialize that runs cursor 0 for reading rows and statement 1 for
		/// writing them; it is null until initialize has run.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Single-element buffers bound to cursor 0 in initialize; after execute or readNext the
		/// current row's values sit at index 0, and the bool arrays beside nullable columns carry
		/// their null indicators.
		/// </summary>
		private bool[] USERCONVER2_A1040UserIsDevice ;
		private string[] USERCONVER2_A1042UserDataReqCompleteKey ;
		private bool[] USERCONVER2_n1042UserDataReqCompleteKey ;
		private bool[] USERCONVER2_A1041UserDataReqComplete ;
		private string[] USERCONVER2_A1037UserURLProf ;
		private bool[] USERCONVER2_n1037UserURLProf ;
		private string[] USERCONVER2_A1036UserURLImage ;
		private bool[] USERCONVER2_n1036UserURLImage ;
		private string[] USERCONVER2_A943UserUpdUser ;
		private bool[] USERCONVER2_n943UserUpdUser ;
		private DateTime[] USERCONVER2_A942UserUpdDate ;
		private bool[] USERCONVER2_n942UserUpdDate ;
		private string[] USERCONVER2_A941UserCreUser ;
		private bool[] USERCONVER2_n941UserCreUser ;
		private DateTime[] USERCONVER2_A940UserCreDate ;
		private bool[] USERCONVER2_n940UserCreDate ;
		private DateTime[] USERCONVER2_A739UserDateLastAuth ;
		private bool[] USERCONVER2_n739UserDateLastAuth ;
		private bool[] USERCONVER2_A39UserIsDlt ;
		private DateTime[] USERCONVER2_A52UserDateLastChgPwd ;
		private bool[] USERCONVER2_n52UserDateLastChgPwd ;
		private DateTime[] USERCONVER2_A500UserRecPwdKeyExp ;
		private bool[] USERCONVER2_n500UserRecPwdKeyExp ;
		private string[] USERCONVER2_A256UserRecPwdKey ;
		private bool[] USERCONVER2_n256UserRecPwdKey ;
		private bool[] USERCONVER2_A58UserPwdNevExp ;
		private bool[] USERCONVER2_A56UserChgPwdNexLog ;
		private bool[] USERCONVER2_A57UserNotChgPwd ;
		private DateTime[] USERCONVER2_A55UserActDate ;
		private bool[] USERCONVER2_n55UserActDate ;
		private string[] USERCONVER2_A54UserActKey ;
		private bool[] USERCONVER2_n54UserActKey ;
		private bool[] USERCONVER2_A53UserIsAct ;
		private DateTime[] USERCONVER2_A546UserBlkLastDate ;
		private bool[] USERCONVER2_n546UserBlkLastDate ;
		private bool[] USERCONVER2_A59UserIsBlk ;
		private bool[] USERCONVER2_A50UserNotRcvInf ;
		private string[] USERCONVER2_A512UserTimeZone ;
		private bool[] USERCONVER2_n512UserTimeZone ;
		private string[] USERCONVER2_A518UserLng ;
		private bool[] USERCONVER2_n518UserLng ;
		private string[] USERCONVER2_A509UserPostCode ;
		private bool[] USERCONVER2_n509UserPostCode ;
		private string[] USERCONVER2_A510CountryId ;
		private bool[] USERCONVER2_n510CountryId ;
		private string[] USERCONVER2_A517UserState ;
		private bool[] USERCONVER2_n517UserState ;
		private string[] USERCONVER2_A516UserCity ;
		private bool[] USERCONVER2_n516UserCity ;
		private string[] USERCONVER2_A515UserAddress2 ;
		private bool[] USERCONVER2_n515UserAddress2 ;
		private string[] USERCONVER2_A514UserAddress ;
		private bool[] USERCONVER2_n514UserAddress ;
		private string[] USERCONVER2_A513UserPhone ;
		private bool[] USERCONVER2_n513UserPhone ;
		private string[] USERCONVER2_A45UserGender ;
		private DateTime[] USERCONVER2_A46UserBirthday ;
		private bool[] USERCONVER2_n46UserBirthday ;
		private string[] USERCONVER2_A44UserLastName ;
		private bool[] USERCONVER2_n44UserLastName ;
		private string[] USERCONVER2_A43UserFirstName ;
		private bool[] USERCONVER2_n43UserFirstName ;
		private string[] USERCONVER2_A51UserPwd ;
		private string[] USERCONVER2_A42UserExtId ;
		private bool[] USERCONVER2_n42UserExtId ;
		private string[] USERCONVER2_A41UserEMail ;
		private string[] USERCONVER2_A40UserName ;
		private string[] USERCONVER2_A358UserAutTypeName ;
		private string[] USERCONVER2_A437UserNameSpace ;
		private string[] USERCONVER2_A286UserGUID ;
		private string[] USERCONVER2_A289UserPhoto ;
		private bool[] USERCONVER2_n289UserPhoto ;
		/// <summary>
		/// Standalone constructor: creates its own GxContext and loads the data stores, so IsMain
		/// is true and cleanup will close the connections this instance opened.
		/// </summary>
		public userconversion( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			// Sets the theme on the new context; this is done only when the instance owns its
			// context, not when one is passed in.
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor for running inside a caller's context; IsMain is false, so cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public userconversion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point: initialize must come first because it creates pr_default and
		/// the row buffers that executePrivate reads, and executePrivate itself ends with cleanup.
		/// </summary>
		public void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Asynchronous entry point: the work runs on a separate instance with its own context, so
		/// this object's fields and connections are not shared with the queued run.
		/// </summary>
		public void executeSubmit( )
		{
			userconversion objuserconversion;
			objuserconversion = new userconversion();
			// Copies the submit settings from this context into the new instance's context before
			// that instance is initialized.
			objuserconversion.context.SetSubmitInitialConfig(context);
			objuserconversion.initialize();
			// PropagateCulture wraps the callback so the queued work runs with the caller's
			// culture; the new instance is passed as the state object and becomes the receiver in
			// executePrivateCatch.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserconversion);
		}

		/// <summary>
		/// Thread-pool callback: casts the state back to the queued instance and runs its loop, so
		/// this method never touches the fields of the instance that queued it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((userconversion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Writes the exception to the event log before rethrowing it, so a failure on the
				// pool thread leaves a logged record.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U5 HF", e);
				throw e;
			}
		}

		/// <summary>
		/// Opens cursor 0 and converts one row per pass; the loop relies on readNext(0) at the
		/// bottom of each pass to move the status toward the exit value.
		/// </summary>
		void executePrivate( )
		{
			/* Using cursor USERCONVER2 */
			pr_default.execute(0);
			// Repeats until cursor 0 reports status 101; if the first execute already yields 101,
			// no statement 1 call is made and Gx_err keeps the 0 set in initialize.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// All buffered columns are copied into the A fields first, so the mapping below
				// reads a consistent snapshot of this row.
				A1040UserIsDevice = USERCONVER2_A1040UserIsDevice[0];
				A1042UserDataReqCompleteKey = USERCONVER2_A1042UserDataReqCompleteKey[0];
				n1042UserDataReqCompleteKey = USERCONVER2_n1042UserDataReqCompleteKey[0];
				A1041UserDataReqComplete = USERCONVER2_A1041UserDataReqComplete[0];
				A1037UserURLProf = USERCONVER2_A1037UserURLProf[0];
				n1037UserURLProf = USERCONVER2_n1037UserURLProf[0];
				A1036UserURLImage = USERCONVER2_A1036UserURLImage[0];
				n1036UserURLImage = USERCONVER2_n1036UserURLImage[0];
				A943UserUpdUser = USERCONVER2_A943UserUpdUser[0];
				n943UserUpdUser = USERCONVER2_n943UserUpdUser[0];
				A942UserUpdDate = USERCONVER2_A942UserUpdDate[0];
				n942UserUpdDate = USERCONVER2_n942UserUpdDate[0];
				A941UserCreUser = USERCONVER2_A941UserCreUser[0];
				n941UserCreUser = USERCONVER2_n941UserCreUser[0];
				A940UserCreDate = USERCONVER2_A940UserCreDate[0];
				n940UserCreDate = USERCONVER2_n940UserCreDate[0];
				A739UserDateLastAuth = USERCONVER2_A739UserDateLastAuth[0];
				n739UserDateLastAuth = USERCONVER2_n739UserDateLastAuth[0];
				A39UserIsDlt = USERCONVER2_A39UserIsDlt[0];
				A52UserDateLastChgPwd = USERCONVER2_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = USERCONVER2_n52UserDateLastChgPwd[0];
				A500UserRecPwdKeyExp = USERCONVER2_A500UserRecPwdKeyExp[0];
				n500UserRecPwdKeyExp = USERCONVER2_n500UserRecPwdKeyExp[0];
				A256UserRecPwdKey = USERCONVER2_A256UserRecPwdKey[0];
				n256UserRecPwdKey = USERCONVER2_n256UserRecPwdKey[0];
				A58UserPwdNevExp = USERCONVER2_A58UserPwdNevExp[0];
				A56UserChgPwdNexLog = USERCONVER2_A56UserChgPwdNexLog[0];
				A57UserNotChgPwd = USERCONVER2_A57UserNotChgPwd[0];
				A55UserActDate = USERCONVER2_A55UserActDate[0];
				n55UserActDate = USERCONVER2_n55UserActDate[0];
				A54UserActKey = USERCONVER2_A54UserActKey[0];
				n54UserActKey = USERCONVER2_n54UserActKey[0];
				A53UserIsAct = USERCONVER2_A53UserIsAct[0];
				A546UserBlkLastDate = USERCONVER2_A546UserBlkLastDate[0];
				n546UserBlkLastDate = USERCONVER2_n546UserBlkLastDate[0];
				A59UserIsBlk = USERCONVER2_A59UserIsBlk[0];
				A50UserNotRcvInf = USERCONVER2_A50UserNotRcvInf[0];
				A512UserTimeZone = USERCONVER2_A512UserTimeZone[0];
				n512UserTimeZone = USERCONVER2_n512UserTimeZone[0];
				A518UserLng = USERCONVER2_A518UserLng[0];
				n518UserLng = USERCONVER2_n518UserLng[0];
				A509UserPostCode = USERCONVER2_A509UserPostCode[0];
				n509UserPostCode = USERCONVER2_n509UserPostCode[0];
				A510CountryId = USERCONVER2_A510CountryId[0];
				n510CountryId = USERCONVER2_n510CountryId[0];
				A517UserState = USERCONVER2_A517UserState[0];
				n517UserState = USERCONVER2_n517UserState[0];
				A516UserCity = USERCONVER2_A516UserCity[0];
				n516UserCity = USERCONVER2_n516UserCity[0];
				A515UserAddress2 = USERCONVER2_A515UserAddress2[0];
				n515UserAddress2 = USERCONVER2_n515UserAddress2[0];
				A514UserAddress = USERCONVER2_A514UserAddress[0];
				n514UserAddress = USERCONVER2_n514UserAddress[0];
				A513UserPhone = USERCONVER2_A513UserPhone[0];
				n513UserPhone = USERCONVER2_n513UserPhone[0];
				A45UserGender = USERCONVER2_A45UserGender[0];
				A46UserBirthday = USERCONVER2_A46UserBirthday[0];
				n46UserBirthday = USERCONVER2_n46UserBirthday[0];
				A44UserLastName = USERCONVER2_A44UserLastName[0];
				n44UserLastName = USERCONVER2_n44UserLastName[0];
				A43UserFirstName = USERCONVER2_A43UserFirstName[0];
				n43UserFirstName = USERCONVER2_n43UserFirstName[0];
				A51UserPwd = USERCONVER2_A51UserPwd[0];
				A42UserExtId = USERCONVER2_A42UserExtId[0];
				n42UserExtId = USERCONVER2_n42UserExtId[0];
				A41UserEMail = USERCONVER2_A41UserEMail[0];
				A40UserName = USERCONVER2_A40UserName[0];
				A358UserAutTypeName = USERCONVER2_A358UserAutTypeName[0];
				A437UserNameSpace = USERCONVER2_A437UserNameSpace[0];
				A286UserGUID = USERCONVER2_A286UserGUID[0];
				A289UserPhoto = USERCONVER2_A289UserPhoto[0];
				n289UserPhoto = USERCONVER2_n289UserPhoto[0];
				// The identifying and name columns have no null indicator, so they are copied
				// straight through to the parameters without a default.
				AV2UserGUID = A286UserGUID;
				AV3UserNameSpace = A437UserNameSpace;
				AV4UserAutTypeName = A358UserAutTypeName;
				AV5UserName = A40UserName;
				AV6UserEMail = A41UserEMail;
				// Nullable string pattern used for every nullable string below: a null column
				// gives an empty value with its nV flag ending true, while a present column is
				// copied with the flag false. For example, a row with a null external id gives
				// AV7UserExtId = "" and nV7UserExtId = true; a row with id X gives AV7UserExtId =
				// X and nV7UserExtId = false.
				if ( USERCONVER2_n42UserExtId[0] )
				{
					AV7UserExtId = "";
					nV7UserExtId = false;
					nV7UserExtId = true;
				}
				else
				{
					AV7UserExtId = A42UserExtId;
					nV7UserExtId = false;
				}
				// The password column is copied exactly as read, with no null indicator and no
				// transformation.
				AV8UserPwd = A51UserPwd;
				if ( USERCONVER2_n43UserFirstName[0] )
				{
					AV9UserFirstName = "";
					nV9UserFirstName = false;
					nV9UserFirstName = true;
				}
				else
				{
					AV9UserFirstName = A43UserFirstName;
					nV9UserFirstName = false;
				}
				if ( USERCONVER2_n44UserLastName[0] )
				{
					AV10UserLastName = "";
					nV10UserLastName = false;
					nV10UserLastName = true;
				}
				else
				{
					AV10UserLastName = A44UserLastName;
					nV10UserLastName = false;
				}
				// Nullable dates follow the same pattern but fall back to DateTime.MinValue; for
				// example, a null birthday gives AV11UserBirthday = DateTime.MinValue and
				// nV11UserBirthday = true.
				if ( USERCONVER2_n46UserBirthday[0] )
				{
					AV11UserBirthday = DateTime.MinValue;
					nV11UserBirthday = false;
					nV11UserBirthday = true;
				}
				else
				{
					AV11UserBirthday = A46UserBirthday;
					nV11UserBirthday = false;
				}
				// Gender has no null indicator here and is copied directly.
				AV12UserGender = A45UserGender;
				if ( USERCONVER2_n513UserPhone[0] )
				{
					AV13UserPhone = "";
					nV13UserPhone = false;
					nV13UserPhone = true;
				}
				else
				{
					AV13UserPhone = A513UserPhone;
					nV13UserPhone = false;
				}
				if ( USERCONVER2_n514UserAddress[0] )
				{
					AV14UserAddress = "";
					nV14UserAddress = false;
					nV14UserAddress = true;
				}
				else
				{
					AV14UserAddress = A514UserAddress;
					nV14UserAddress = false;
				}
				if ( USERCONVER2_n515UserAddress2[0] )
				{
					AV15UserAddress2 = "";
					nV15UserAddress2 = false;
					nV15UserAddress2 = true;
				}
				else
				{
					AV15UserAddress2 = A515UserAddress2;
					nV15UserAddress2 = false;
				}
				if ( USERCONVER2_n516UserCity[0] )
				{
					AV16UserCity = "";
					nV16UserCity = false;
					nV16UserCity = true;
				}
				else
				{
					AV16UserCity = A516UserCity;
					nV16UserCity = false;
				}
				if ( USERCONVER2_n517UserState[0] )
				{
					AV17UserState = "";
					nV17UserState = false;
					nV17UserState = true;
				}
				else
				{
					AV17UserState = A517UserState;
					nV17UserState = false;
				}
				if ( USERCONVER2_n510CountryId[0] )
				{
					AV18CountryId = "";
					nV18CountryId = false;
					nV18CountryId = true;
				}
				else
				{
					AV18CountryId = A510CountryId;
					nV18CountryId = false;
				}
				if ( USERCONVER2_n509UserPostCode[0] )
				{
					AV19UserPostCode = "";
					nV19UserPostCode = false;
					nV19UserPostCode = true;
				}
				else
				{
					AV19UserPostCode = A509UserPostCode;
					nV19UserPostCode = false;
				}
				if ( USERCONVER2_n518UserLng[0] )
				{
					AV20UserLng = "";
					nV20UserLng = false;
					nV20UserLng = true;
				}
				else
				{
					AV20UserLng = A518UserLng;
					nV20UserLng = false;
				}
				if ( USERCONVER2_n512UserTimeZone[0] )
				{
					AV21UserTimeZone = "";
					nV21UserTimeZone = false;
					nV21UserTimeZone = true;
				}
				else
				{
					AV21UserTimeZone = A512UserTimeZone;
					nV21UserTimeZone = false;
				}
				// Photo column: besides the photo value itself, a URI form is derived with
				// GXDbFile.GetUriFromFile for the separate _GXI parameter.
				if ( USERCONVER2_n289UserPhoto[0] )
				{
					AV22UserPhoto = "";
					nV22UserPhoto = false;
					nV22UserPhoto = true;
				}
				else
				{
					AV22UserPhoto = A289UserPhoto;
					nV22UserPhoto = false;
					// Only in the non-null branch is the URI computed from A289UserPhoto; the line
					// after the if-else recomputes it anyway.
					AV23UserPhoto_GXI = GXDbFile.GetUriFromFile("", "", A289UserPhoto);
					nV23UserPhoto_GXI = false;
				}
				// Runs for every row and overwrites any value set in the branch above, deriving
				// the URI from AV22UserPhoto, which is empty when the photo column was null; its
				// null flag is always false.
				AV23UserPhoto_GXI = GXDbFile.GetUriFromFile("", "", AV22UserPhoto);
				nV23UserPhoto_GXI = false;
				// Boolean flag columns are copied without null handling, so they always reach
				// statement 1 as plain true or false.
				AV24UserNotRcvInf = A50UserNotRcvInf;
				AV25UserIsBlk = A59UserIsBlk;
				if ( USERCONVER2_n546UserBlkLastDate[0] )
				{
					AV26UserBlkLastDate = DateTime.MinValue;
					nV26UserBlkLastDate = false;
					nV26UserBlkLastDate = true;
				}
				else
				{
					AV26UserBlkLastDate = A546UserBlkLastDate;
					nV26UserBlkLastDate = false;
				}
				// Activation state is copied directly; the activation key and date beside it are
				// nullable and use the empty and MinValue defaults.
				AV27UserIsAct = A53UserIsAct;
				if ( USERCONVER2_n54UserActKey[0] )
				{
					AV28UserActKey = "";
					nV28UserActKey = false;
					nV28UserActKey = true;
				}
				else
				{
					AV28UserActKey = A54UserActKey;
					nV28UserActKey = false;
				}
				if ( USERCONVER2_n55UserActDate[0] )
				{
					AV29UserActDate = DateTime.MinValue;
					nV29UserActDate = false;
					nV29UserActDate = true;
				}
				else
				{
					AV29UserActDate = A55UserActDate;
					nV29UserActDate = false;
				}
				// The three password-policy flags are copied one to one.
				AV30UserNotChgPwd = A57UserNotChgPwd;
				AV31UserChgPwdNexLog = A56UserChgPwdNexLog;
				AV32UserPwdNevExp = A58UserPwdNevExp;
				if ( USERCONVER2_n256UserRecPwdKey[0] )
				{
					AV33UserRecPwdKey = "";
					nV33UserRecPwdKey = false;
					nV33UserRecPwdKey = true;
				}
				else
				{
					AV33UserRecPwdKey = A256UserRecPwdKey;
					nV33UserRecPwdKey = false;
				}
				if ( USERCONVER2_n500UserRecPwdKeyExp[0] )
				{
					AV34UserRecPwdKeyExp = DateTime.MinValue;
					nV34UserRecPwdKeyExp = false;
					nV34UserRecPwdKeyExp = true;
				}
				else
				{
					AV34UserRecPwdKeyExp = A500UserRecPwdKeyExp;
					nV34UserRecPwdKeyExp = false;
				}
				if ( USERCONVER2_n52UserDateLastChgPwd[0] )
				{
					AV35UserDateLastChgPwd = DateTime.MinValue;
					nV35UserDateLastChgPwd = false;
					nV35UserDateLastChgPwd = true;
				}
				else
				{
					AV35UserDateLastChgPwd = A52UserDateLastChgPwd;
					nV35UserDateLastChgPwd = false;
				}
				// The deletion flag is copied as is, so every row is written whatever this flag
				// holds.
				AV36UserIsDlt = A39UserIsDlt;
				if ( USERCONVER2_n739UserDateLastAuth[0] )
				{
					AV37UserDateLastAuth = DateTime.MinValue;
					nV37UserDateLastAuth = false;
					nV37UserDateLastAuth = true;
				}
				else
				{
					AV37UserDateLastAuth = A739UserDateLastAuth;
					nV37UserDateLastAuth = false;
				}
				if ( USERCONVER2_n940UserCreDate[0] )
				{
					AV38UserCreDate = DateTime.MinValue;
					nV38UserCreDate = false;
					nV38UserCreDate = true;
				}
				else
				{
					AV38UserCreDate = A940UserCreDate;
					nV38UserCreDate = false;
				}
				if ( USERCONVER2_n941UserCreUser[0] )
				{
					AV39UserCreUser = "";
					nV39UserCreUser = false;
					nV39UserCreUser = true;
				}
				else
				{
					AV39UserCreUser = A941UserCreUser;
					nV39UserCreUser = false;
				}
				if ( USERCONVER2_n942UserUpdDate[0] )
				{
					AV40UserUpdDate = DateTime.MinValue;
					nV40UserUpdDate = false;
					nV40UserUpdDate = true;
				}
				else
				{
					AV40UserUpdDate = A942UserUpdDate;
					nV40UserUpdDate = false;
				}
				if ( USERCONVER2_n943UserUpdUser[0] )
				{
					AV41UserUpdUser = "";
					nV41UserUpdUser = false;
					nV41UserUpdUser = true;
				}
				else
				{
					AV41UserUpdUser = A943UserUpdUser;
					nV41UserUpdUser = false;
				}
				if ( USERCONVER2_n1036UserURLImage[0] )
				{
					AV42UserURLImage = "";
					nV42UserURLImage = false;
					nV42UserURLImage = true;
				}
				else
				{
					AV42UserURLImage = A1036UserURLImage;
					nV42UserURLImage = false;
				}
				if ( USERCONVER2_n1037UserURLProf[0] )
				{
					AV43UserURLProf = "";
					nV43UserURLProf = false;
					nV43UserURLProf = true;
				}
				else
				{
					AV43UserURLProf = A1037UserURLProf;
					nV43UserURLProf = false;
				}
				// The completion flag is copied directly; its key is nullable and defaults to
				// empty.
				AV44UserDataReqComplete = A1041UserDataReqComplete;
				if ( USERCONVER2_n1042UserDataReqCompleteKey[0] )
				{
					AV45UserDataReqCompleteKey = "";
					nV45UserDataReqCompleteKey = false;
					nV45UserDataReqCompleteKey = true;
				}
				else
				{
					AV45UserDataReqCompleteKey = A1042UserDataReqCompleteKey;
					nV45UserDataReqCompleteKey = false;
				}
				AV46UserIsDevice = A1040UserIsDevice;
				// Password encryption has no source column: for every row it is set empty with its
				// null flag ending true.
				AV47UserPwdEncryption = "";
				nV47UserPwdEncryption = false;
				nV47UserPwdEncryption = true;
				// Runs statement 1 with 76 values. The positions must stay in the order statement
				// 1 expects, with each nullable value preceded by its nV flag; reordering or
				// dropping one shifts every later parameter.
				pr_default.execute(1, new Object[] {AV2UserGUID, AV3UserNameSpace, AV4UserAutTypeName, AV5UserName, AV6UserEMail, nV7UserExtId, AV7UserExtId, AV8UserPwd, nV9UserFirstName, AV9UserFirstName, nV10UserLastName, AV10UserLastName, nV11UserBirthday, AV11UserBirthday, AV12UserGender, nV13UserPhone, AV13UserPhone, nV14UserAddress, AV14UserAddress, nV15UserAddress2, AV15UserAddress2, nV16UserCity, AV16UserCity, nV17UserState, AV17UserState, nV18CountryId, AV18CountryId, nV19UserPostCode, AV19UserPostCode, nV20UserLng, AV20UserLng, nV21UserTimeZone, AV21UserTimeZone, nV22UserPhoto, AV22UserPhoto, nV23UserPhoto_GXI, AV23UserPhoto_GXI, AV24UserNotRcvInf, AV25UserIsBlk, nV26UserBlkLastDate, AV26UserBlkLastDate, AV27UserIsAct, nV28UserActKey, AV28UserActKey, nV29UserActDate, AV29UserActDate, AV30UserNotChgPwd, AV31UserChgPwdNexLog, AV32UserPwdNevExp, nV33UserRecPwdKey, AV33UserRecPwdKey, nV34UserRecPwdKeyExp, AV34UserRecPwdKeyExp, nV35UserDateLastChgPwd, AV35UserDateLastChgPwd, AV36UserIsDlt, nV37UserDateLastAuth, AV37UserDateLastAuth, nV38UserCreDate, AV38UserCreDate, nV39UserCreUser, AV39UserCreUser, nV40UserUpdDate, AV40UserUpdDate, nV41UserUpdUser, AV41UserUpdUser, nV42UserURLImage, AV42UserURLImage, nV43UserURLProf, AV43UserURLProf, AV44UserDataReqComplete, nV45UserDataReqCompleteKey, AV45UserDataReqCompleteKey, AV46UserIsDevice, nV47UserPwdEncryption, AV47UserPwdEncryption});
				// Statement 1 is closed right after each call, before its status is read below, so
				// no statement handle stays open across loop passes.
				pr_default.close(1);
				// Marks GXA0142 as changed in the Default store's smart cache after every write,
				// whether or not statement 1 succeeded.
				dsDefault.SmartCacheProvider.SetUpdated("GXA0142");
				// Status 1 from statement 1 is reported as a failed update; any other status
				// counts as success. Because both branches assign Gx_err and Gx_emsg, after the
				// loop they describe only the last row processed.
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
				// Fetches the next row of cursor 0 into the same index-0 buffers; without this
				// call the loop would never reach status 101.
				pr_default.readNext(0);
			}
			// Cursor 0 is closed only after the loop ends, then cleanup runs, so execute does not
			// return with open handles.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Releases the run: connections are closed only when this instance created its own context
		/// (IsMain), and exitApplication is called in either case.
		/// </summary>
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
		/// Resets every working field and buffer to an empty string, false or DateTime.MinValue,
		/// then builds pr_default; it must run before executePrivate, which reads those buffers and
		/// that provider.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			// Every buffer is a one-element array because cursor 0 delivers a single current row
			// at a time into index 0.
			USERCONVER2_A1040UserIsDevice = new bool[] {false} ;
			USERCONVER2_A1042UserDataReqCompleteKey = new string[] {""} ;
			USERCONVER2_n1042UserDataReqCompleteKey = new bool[] {false} ;
			A1042UserDataReqCompleteKey = "";
			USERCONVER2_A1041UserDataReqComplete = new bool[] {false} ;
			USERCONVER2_A1037UserURLProf = new string[] {""} ;
			USERCONVER2_n1037UserURLProf = new bool[] {false} ;
			A1037UserURLProf = "";
			USERCONVER2_A1036UserURLImage = new string[] {""} ;
			USERCONVER2_n1036UserURLImage = new bool[] {false} ;
			A1036UserURLImage = "";
			USERCONVER2_A943UserUpdUser = new string[] {""} ;
			USERCONVER2_n943UserUpdUser = new bool[] {false} ;
			A943UserUpdUser = "";
			USERCONVER2_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n942UserUpdDate = new bool[] {false} ;
			A942UserUpdDate = DateTime.MinValue;
			USERCONVER2_A941UserCreUser = new string[] {""} ;
			USERCONVER2_n941UserCreUser = new bool[] {false} ;
			A941UserCreUser = "";
			USERCONVER2_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n940UserCreDate = new bool[] {false} ;
			A940UserCreDate = DateTime.MinValue;
			USERCONVER2_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n739UserDateLastAuth = new bool[] {false} ;
			A739UserDateLastAuth = DateTime.MinValue;
			USERCONVER2_A39UserIsDlt = new bool[] {false} ;
			USERCONVER2_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n52UserDateLastChgPwd = new bool[] {false} ;
			A52UserDateLastChgPwd = DateTime.MinValue;
			USERCONVER2_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n500UserRecPwdKeyExp = new bool[] {false} ;
			A500UserRecPwdKeyExp = DateTime.MinValue;
			USERCONVER2_A256UserRecPwdKey = new string[] {""} ;
			USERCONVER2_n256UserRecPwdKey = new bool[] {false} ;
			A256UserRecPwdKey = "";
			USERCONVER2_A58UserPwdNevExp = new bool[] {false} ;
			USERCONVER2_A56UserChgPwdNexLog = new bool[] {false} ;
			USERCONVER2_A57UserNotChgPwd = new bool[] {false} ;
			USERCONVER2_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n55UserActDate = new bool[] {false} ;
			A55UserActDate = DateTime.MinValue;
			USERCONVER2_A54UserActKey = new string[] {""} ;
			USERCONVER2_n54UserActKey = new bool[] {false} ;
			A54UserActKey = "";
			USERCONVER2_A53UserIsAct = new bool[] {false} ;
			USERCONVER2_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n546UserBlkLastDate = new bool[] {false} ;
			A546UserBlkLastDate = DateTime.MinValue;
			USERCONVER2_A59UserIsBlk = new bool[] {false} ;
			USERCONVER2_A50UserNotRcvInf = new bool[] {false} ;
			USERCONVER2_A512UserTimeZone = new string[] {""} ;
			USERCONVER2_n512UserTimeZone = new bool[] {false} ;
			A512UserTimeZone = "";
			USERCONVER2_A518UserLng = new string[] {""} ;
			USERCONVER2_n518UserLng = new bool[] {false} ;
			A518UserLng = "";
			USERCONVER2_A509UserPostCode = new string[] {""} ;
			USERCONVER2_n509UserPostCode = new bool[] {false} ;
			A509UserPostCode = "";
			USERCONVER2_A510CountryId = new string[] {""} ;
			USERCONVER2_n510CountryId = new bool[] {false} ;
			A510CountryId = "";
			USERCONVER2_A517UserState = new string[] {""} ;
			USERCONVER2_n517UserState = new bool[] {false} ;
			A517UserState = "";
			USERCONVER2_A516UserCity = new string[] {""} ;
			USERCONVER2_n516UserCity = new bool[] {false} ;
			A516UserCity = "";
			USERCONVER2_A515UserAddress2 = new string[] {""} ;
			USERCONVER2_n515UserAddress2 = new bool[] {false} ;
			A515UserAddress2 = "";
			USERCONVER2_A514UserAddress = new string[] {""} ;
			USERCONVER2_n514UserAddress = new bool[] {false} ;
			A514UserAddress = "";
			USERCONVER2_A513UserPhone = new string[] {""} ;
			USERCONVER2_n513UserPhone = new bool[] {false} ;
			A513UserPhone = "";
			USERCONVER2_A45UserGender = new string[] {""} ;
			USERCONVER2_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			USERCONVER2_n46UserBirthday = new bool[] {false} ;
			USERCONVER2_A44UserLastName = new string[] {""} ;
			USERCONVER2_n44UserLastName = new bool[] {false} ;
			USERCONVER2_A43UserFirstName = new string[] {""} ;
			USERCONVER2_n43UserFirstName = new bool[] {false} ;
			A45UserGender = "";
			A44UserLastName = "";
			A43UserFirstName = "";
			USERCONVER2_A51UserPwd = new string[] {""} ;
			A51UserPwd = "";
			USERCONVER2_A358UserAutTypeName = new string[] {""} ;
			A358UserAutTypeName = "";
			USERCONVER2_A437UserNameSpace = new string[] {""} ;
			A437UserNameSpace = "";
			USERCONVER2_A286UserGUID = new string[] {""} ;
			A286UserGUID = "";
			AV2UserGUID = "";
			AV3UserNameSpace = "";
			AV4UserAutTypeName = "";
			AV8UserPwd = "";
			AV9UserFirstName = "";
			AV10UserLastName = "";
			AV12UserGender = "";
			AV13UserPhone = "";
			AV14UserAddress = "";
			AV15UserAddress2 = "";
			AV16UserCity = "";
			AV17UserState = "";
			AV18CountryId = "";
			AV19UserPostCode = "";
			AV20UserLng = "";
			AV21UserTimeZone = "";
			AV28UserActKey = "";
			AV33UserRecPwdKey = "";
			AV45UserDataReqCompleteKey = "";
			AV47UserPwdEncryption = "";
			Gx_emsg = "";
			AV26UserBlkLastDate = DateTime.MinValue;
			AV29UserActDate = DateTime.MinValue;
			AV34UserRecPwdKeyExp = DateTime.MinValue;
			AV35UserDateLastChgPwd = DateTime.MinValue;
			AV37UserDateLastAuth = DateTime.MinValue;
			AV38UserCreDate = DateTime.MinValue;
			AV40UserUpdDate = DateTime.MinValue;
			A46UserBirthday = DateTime.MinValue;
			AV11UserBirthday = DateTime.MinValue;
			A42UserExtId = "";
			A41UserEMail = "";
			A40UserName = "";
			AV5UserName = "";
			AV6UserEMail = "";
			AV7UserExtId = "";
			AV23UserPhoto_GXI = "";
			AV39UserCreUser = "";
			AV41UserUpdUser = "";
			AV42UserURLImage = "";
			AV43UserURLProf = "";
			AV22UserPhoto = "";
			A289UserPhoto = "";
			USERCONVER2_n42UserExtId = new bool[] {false} ;
			USERCONVER2_A42UserExtId = new string[] {""} ;
			USERCONVER2_A41UserEMail = new string[] {""} ;
			USERCONVER2_A40UserName = new string[] {""} ;
			USERCONVER2_n289UserPhoto = new bool[] {false} ;
			USERCONVER2_A289UserPhoto = new string[] {""} ;
			// The first inner array lists cursor 0's result buffers by position, so its order must
			// match the column order of that cursor; the second, empty array is for statement 1,
			// which returns no columns.
			pr_default = new DataStoreProvider(context, new userconversion__default(),
				new Object[][] {
					new Object[] {
					USERCONVER2_A1040UserIsDevice, USERCONVER2_A1042UserDataReqCompleteKey, USERCONVER2_n1042UserDataReqCompleteKey, USERCONVER2_A1041UserDataReqComplete, USERCONVER2_A1037UserURLProf, USERCONVER2_n1037UserURLProf, USERCONVER2_A1036UserURLImage, USERCONVER2_n1036UserURLImage, USERCONVER2_A943UserUpdUser, USERCONVER2_n943UserUpdUser,
					USERCONVER2_A942UserUpdDate, USERCONVER2_n942UserUpdDate, USERCONVER2_A941UserCreUser, USERCONVER2_n941UserCreUser, USERCONVER2_A940UserCreDate, USERCONVER2_n940UserCreDate, USERCONVER2_A739UserDateLastAuth, USERCONVER2_n739UserDateLastAuth, USERCONVER2_A39UserIsDlt, USERCONVER2_A52UserDateLastChgPwd,
					USERCONVER2_n52UserDateLastChgPwd, USERCONVER2_A500UserRecPwdKeyExp, USERCONVER2_n500UserRecPwdKeyExp, USERCONVER2_A256UserRecPwdKey, USERCONVER2_n256UserRecPwdKey, USERCONVER2_A58UserPwdNevExp, USERCONVER2_A56UserChgPwdNexLog, USERCONVER2_A57UserNotChgPwd, USERCONVER2_A55UserActDate, USERCONVER2_n55UserActDate,
					USERCONVER2_A54UserActKey, USERCONVER2_n54UserActKey, USERCONVER2_A53UserIsAct, USERCONVER2_A546UserBlkLastDate, USERCONVER2_n546UserBlkLastDate, USERCONVER2_A59UserIsBlk, USERCONVER2_A50UserNotRcvInf, USERCONVER2_A512UserTimeZone, USERCONVER2_n512UserTimeZone, USERCONVER2_A518UserLng,
					USERCONVER2_n518UserLng, USERCONVER2_A509UserPostCode, USERCONVER2_n509UserPostCode, USERCONVER2_A510CountryId, USERCONVER2_n510CountryId, USERCONVER2_A517UserState, USERCONVER2_n517UserState, USERCONVER2_A516UserCity, USERCONVER2_n516UserCity, USERCONVER2_A515UserAddress2,
					USERCONVER2_n515UserAddress2, USERCONVER2_A514UserAddress, USERCONVER2_n514UserAddress, USERCONVER2_A513UserPhone, USERCONVER2_n513UserPhone, USERCONVER2_A45UserGender, USERCONVER2_A46UserBirthday, USERCONVER2_n46UserBirthday, USERCONVER2_A44UserLastName, USERCONVER2_n44UserLastName,
					USERCONVER2_A43UserFirstName, USERCONVER2_n43UserFirstName, USERCONVER2_A51UserPwd, USERCONVER2_A42UserExtId, USERCONVER2_n42UserExtId, USERCONVER2_A41UserEMail, USERCONVER2_A40UserName, USERCONVER2_A358UserAutTypeName, USERCONVER2_A437UserNameSpace, USERCONVER2_A286UserGUID,
					USERCONVER2_A289UserPhoto, USERCONVER2_n289UserPhoto
					}
					, new Object[] {
					}
				}
			);
			// Starts the run with no error recorded, so a cursor that returns no rows ends with
			// Gx_err at 0.
			context.Gx_err = 0;
		}

	}

}
