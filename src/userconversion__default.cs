/*
 * Supplies the GeneXus data layer with two statements: one reads every row of the gam "User" table
 * and one inserts a row into gam.GXA0142. Cursor 0 selects all user columns ordered by UserGUID,
 * and getResults copies each fetched row into a caller-supplied buffer, pairing each nullable
 * column with a null flag. Cursor 1 is an INSERT whose 46 parameters setParameters binds from a
 * flat argument array, writing NULL wherever a value's preceding flag is true. The statement
 * definitions sit in a static array built on the first getCursors call, so the cursor numbers 0
 * and 1 tie both switch statements to that array's order.
 */
using System;
using System.Data;
using GeneXus.Data.NTier;
using GxClasses.Util.Tasks;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Mail;
using GeneXus.Storage;
using System.Data.Common;
using GeneXus.Data.NTier.ADO;
using GxClasses.Web;
using GeneXus.Data.NTier.SQLServer;
using NpgsqlTypes;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Holds no per-instance state; the only field is the static definition array shared by every
	/// instance.
	/// </summary>
	public class userconversion__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds the definitions if needed, then wraps entry 0 as a read cursor and entry 1 as a
		/// write cursor, so the returned array's positions are the cursor numbers used by
		/// getResults and setParameters.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run before def is indexed below, because def stays null until the first call.
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so it is built once and reused by every instance of this class.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Only the first call allocates the array; later calls, from any instance, keep the
			// existing definitions.
			if ( def == null )
			{
				 // Entry 0 takes an empty parameter list and has caching turned off. Entry 1
				 // lists, for each placeholder, its name, Npgsql type and two sizes, in the same
				 // order as the VALUES list, so setParameters binds position n to the n-th entry
				 // here. The SELECT lists columns in roughly the reverse of the INSERT order and
				 // omits UserPhoto_GXI and UserPwdEncryption, which the INSERT adds.
				 def = new CursorDef[] {
					 new CursorDef("USERCONVER2", "SELECT UserIsDevice, UserDataReqCompleteKey, UserDataReqComplete, UserURLProf, UserURLImage, UserUpdUser, UserUpdDate, UserCreUser, UserCreDate, UserDateLastAuth, UserIsDlt, UserDateLastChgPwd, UserRecPwdKeyExp, UserRecPwdKey, UserPwdNevExp, UserChgPwdNexLog, UserNotChgPwd, UserActDate, UserActKey, UserIsAct, UserBlkLastDate, UserIsBlk, UserNotRcvInf, UserTimeZone, UserLng, UserPostCode, CountryId, UserState, UserCity, UserAddress2, UserAddress, UserPhone, UserGender, UserBirthday, UserLastName, UserFirstName, UserPwd, UserExtId, UserEMail, UserName, UserAutTypeName, UserNameSpace, UserGUID, UserPhoto FROM gam.\"User\" ORDER BY UserGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {},100, GxCacheFrequency.OFF ,true,false ),
					 new CursorDef("USERCONVER3", "INSERT INTO gam.GXA0142(UserGUID, UserNameSpace, UserAutTypeName, UserName, UserEMail, UserExtId, UserPwd, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserAddress2, UserCity, UserState, CountryId, UserPostCode, UserLng, UserTimeZone, UserPhoto, UserPhoto_GXI, UserNotRcvInf, UserIsBlk, UserBlkLastDate, UserIsAct, UserActKey, UserActDate, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserRecPwdKey, UserRecPwdKeyExp, UserDateLastChgPwd, UserIsDlt, UserDateLastAuth, UserCreDate, UserCreUser, UserUpdDate, UserUpdUser, UserURLImage, UserURLProf, UserDataReqComplete, UserDataReqCompleteKey, UserIsDevice, UserPwdEncryption) VALUES(:AV2UserGUID, :AV3UserNameSpace, :AV4UserAutTypeName, :AV5UserName, :AV6UserEMail, :AV7UserExtId, :AV8UserPwd, :AV9UserFirstName, :AV10UserLastName, :AV11UserBirthday, :AV12UserGender, :AV13UserPhone, :AV14UserAddress, :AV15UserAddress2, :AV16UserCity, :AV17UserState, :AV18CountryId, :AV19UserPostCode, :AV20UserLng, :AV21UserTimeZone, :AV22UserPhoto, :AV23UserPhoto_GXI, :AV24UserNotRcvInf, :AV25UserIsBlk, :AV26UserBlkLastDate, :AV27UserIsAct, :AV28UserActKey, :AV29UserActDate, :AV30UserNotChgPwd, :AV31UserChgPwdNexLog, :AV32UserPwdNevExp, :AV33UserRecPwdKey, :AV34UserRecPwdKeyExp, :AV35UserDateLastChgPwd, :AV36UserIsDlt, :AV37UserDateLastAuth, :AV38UserCreDate, :AV39UserCreUser, :AV40UserUpdDate, :AV41UserUpdUser, :AV42UserURLImage, :AV43UserURLProf, :AV44UserDataReqComplete, :AV45UserDataReqCompleteKey, :AV46UserIsDevice, :AV47UserPwdEncryption)", GxErrorMask.GX_NOMASK,new Object[]{new Object[]{"AV2UserGUID",NpgsqlDbType.Char,40,0} ,new Object[]{"AV3UserNameSpace",NpgsqlDbType.Char,60,0} ,new Object[]{"AV4UserAutTypeName",NpgsqlDbType.Char,60,0} ,new Object[]{"AV5UserName",NpgsqlDbType.Varchar,100,60} ,new Object[]{"AV6UserEMail",NpgsqlDbType.Varchar,100,0} ,new Object[]{"AV7UserExtId",NpgsqlDbType.Varchar,100,60} ,new Object[]{"AV8UserPwd",NpgsqlDbType.Char,254,0} ,new Object[]{"AV9UserFirstName",NpgsqlDbType.Char,60,0} ,new Object[]{"AV10UserLastName",NpgsqlDbType.Char,60,0} ,new Object[]{"AV11UserBirthday",NpgsqlDbType.Date,8,0} ,new Object[]{"AV12UserGender",NpgsqlDbType.Char,1,0} ,new Object[]{"AV13UserPhone",NpgsqlDbType.Char,254,0} ,new Object[]{"AV14UserAddress",NpgsqlDbType.Char,254,0} ,new Object[]{"AV15UserAddress2",NpgsqlDbType.Char,254,0} ,new Object[]{"AV16UserCity",NpgsqlDbType.Char,254,0} ,new Object[]{"AV17UserState",NpgsqlDbType.Char,254,0} ,new Object[]{"AV18CountryId",NpgsqlDbType.Char,9,0} ,new Object[]{"AV19UserPostCode",NpgsqlDbType.Char,60,0} ,new Object[]{"AV20UserLng",NpgsqlDbType.Char,3,0} ,new Object[]{"AV21UserTimeZone",NpgsqlDbType.Char,60,0} ,new Object[]{"AV22UserPhoto",NpgsqlDbType.Bytea,1024,0} ,new Object[]{"AV23UserPhoto_GXI",NpgsqlDbType.Varchar,2048,0} ,new Object[]{"AV24UserNotRcvInf",NpgsqlDbType.Boolean,1,0} ,new Object[]{"AV25UserIsBlk",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV26UserBlkLastDate",NpgsqlDbType.Timestamp,10,5} ,new Object[]{"AV27UserIsAct",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV28UserActKey",NpgsqlDbType.Char,254,0} ,new Object[]{"AV29UserActDate",NpgsqlDbType.Timestamp,10,5} ,new Object[]{"AV30UserNotChgPwd",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV31UserChgPwdNexLog",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV32UserPwdNevExp",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV33UserRecPwdKey",NpgsqlDbType.Char,254,0} ,new Object[]{"AV34UserRecPwdKeyExp",NpgsqlDbType.Timestamp,10,5} ,new Object[]{"AV35UserDateLastChgPwd",NpgsqlDbType.Timestamp,10,5} ,new Object[]{"AV36UserIsDlt",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV37UserDateLastAuth",NpgsqlDbType.Timestamp,10,5} ,new Object[]{"AV38UserCreDate",NpgsqlDbType.Timestamp,8,5} ,new Object[]{"AV39UserCreUser",NpgsqlDbType.Varchar,250,60} ,new Object[]{"AV40UserUpdDate",NpgsqlDbType.Timestamp,8,5} ,new Object[]{"AV41UserUpdUser",NpgsqlDbType.Varchar,250,60} ,new Object[]{"AV42UserURLImage",NpgsqlDbType.Varchar,2048,250} ,new Object[]{"AV43UserURLProf",NpgsqlDbType.Varchar,2048,250} ,new Object[]{"AV44UserDataReqComplete",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV45UserDataReqCompleteKey",NpgsqlDbType.Char,254,0} ,new Object[]{"AV46UserIsDevice",NpgsqlDbType.Boolean,4,0} ,new Object[]{"AV47UserPwdEncryption",NpgsqlDbType.Char,3,0} })
				} ;
			}
		}

		/// <summary>
		/// Fills buf for one fetched row. Each buf slot is a one-element typed array, and the value
		/// goes into its element 0 so the caller sees the update through its own array reference. A
		/// column that can be null takes two slots, the value followed by the wasNull flag read
		/// right after it; a column read without a flag takes one slot. Columns are 1-based and
		/// follow the SELECT order, so buf holds 72 slots for 44 columns.
		/// </summary>
		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			switch ( cursor )
			{
					// Example of the slot layout: column 2 (UserDataReqCompleteKey) fills buf[1]
					// with the value and buf[2] with its null flag, which moves column 3
					// (UserDataReqComplete) to buf[3]. Column 33 (UserGender) is read without a
					// flag, so column 34 (UserBirthday) starts right after it at buf[56]. Column
					// 44 (UserPhoto) is read through getBLOBFile with a "tmp" argument, so buf[70]
					// receives a string from that call rather than the raw bytes, and buf[71]
					// holds its null flag.
					case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((bool[]) buf[3])[0] = rslt.getBool(3);
					((string[]) buf[4])[0] = rslt.getVarchar(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getVarchar(6);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((string[]) buf[12])[0] = rslt.getVarchar(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					((DateTime[]) buf[14])[0] = rslt.getGXDateTime(9);
					((bool[]) buf[15])[0] = rslt.wasNull(9);
					((DateTime[]) buf[16])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[17])[0] = rslt.wasNull(10);
					((bool[]) buf[18])[0] = rslt.getBool(11);
					((DateTime[]) buf[19])[0] = rslt.getGXDateTime(12);
					((bool[]) buf[20])[0] = rslt.wasNull(12);
					((DateTime[]) buf[21])[0] = rslt.getGXDateTime(13);
					((bool[]) buf[22])[0] = rslt.wasNull(13);
					((string[]) buf[23])[0] = rslt.getString(14, 254);
					((bool[]) buf[24])[0] = rslt.wasNull(14);
					((bool[]) buf[25])[0] = rslt.getBool(15);
					((bool[]) buf[26])[0] = rslt.getBool(16);
					((bool[]) buf[27])[0] = rslt.getBool(17);
					((DateTime[]) buf[28])[0] = rslt.getGXDateTime(18);
					((bool[]) buf[29])[0] = rslt.wasNull(18);
					((string[]) buf[30])[0] = rslt.getString(19, 254);
					((bool[]) buf[31])[0] = rslt.wasNull(19);
					((bool[]) buf[32])[0] = rslt.getBool(20);
					((DateTime[]) buf[33])[0] = rslt.getGXDateTime(21);
					((bool[]) buf[34])[0] = rslt.wasNull(21);
					((bool[]) buf[35])[0] = rslt.getBool(22);
					((bool[]) buf[36])[0] = rslt.getBool(23);
					((string[]) buf[37])[0] = rslt.getString(24, 60);
					((bool[]) buf[38])[0] = rslt.wasNull(24);
					((string[]) buf[39])[0] = rslt.getString(25, 3);
					((bool[]) buf[40])[0] = rslt.wasNull(25);
					((string[]) buf[41])[0] = rslt.getString(26, 60);
					((bool[]) buf[42])[0] = rslt.wasNull(26);
					((string[]) buf[43])[0] = rslt.getString(27, 9);
					((bool[]) buf[44])[0] = rslt.wasNull(27);
					((string[]) buf[45])[0] = rslt.getString(28, 254);
					((bool[]) buf[46])[0] = rslt.wasNull(28);
					((string[]) buf[47])[0] = rslt.getString(29, 254);
					((bool[]) buf[48])[0] = rslt.wasNull(29);
					((string[]) buf[49])[0] = rslt.getString(30, 254);
					((bool[]) buf[50])[0] = rslt.wasNull(30);
					((string[]) buf[51])[0] = rslt.getString(31, 254);
					((bool[]) buf[52])[0] = rslt.wasNull(31);
					((string[]) buf[53])[0] = rslt.getString(32, 254);
					((bool[]) buf[54])[0] = rslt.wasNull(32);
					((string[]) buf[55])[0] = rslt.getString(33, 1);
					((DateTime[]) buf[56])[0] = rslt.getGXDate(34);
					((bool[]) buf[57])[0] = rslt.wasNull(34);
					((string[]) buf[58])[0] = rslt.getString(35, 60);
					((bool[]) buf[59])[0] = rslt.wasNull(35);
					((string[]) buf[60])[0] = rslt.getString(36, 60);
					((bool[]) buf[61])[0] = rslt.wasNull(36);
					((string[]) buf[62])[0] = rslt.getString(37, 254);
					((string[]) buf[63])[0] = rslt.getVarchar(38);
					((bool[]) buf[64])[0] = rslt.wasNull(38);
					((string[]) buf[65])[0] = rslt.getVarchar(39);
					((string[]) buf[66])[0] = rslt.getVarchar(40);
					((string[]) buf[67])[0] = rslt.getString(41, 60);
					((string[]) buf[68])[0] = rslt.getString(42, 60);
					((string[]) buf[69])[0] = rslt.getString(43, 40);
					((string[]) buf[70])[0] = rslt.getBLOBFile(44, "tmp", "");
					((bool[]) buf[71])[0] = rslt.wasNull(44);
					// Only cursor 0 returns rows; any other cursor number falls through the switch
					// and leaves buf untouched.
					return;
			}
		}

		/// <summary>
		/// Binds the INSERT placeholders from parms. A parameter that cannot be null takes one
		/// parms slot. A nullable parameter takes two: a bool that, when true, writes NULL,
		/// followed by the value, which is read only when the flag is false. The parms index
		/// therefore runs ahead of the 1-based parameter number, ending at parms[75] for parameter
		/// 46, so the caller must build the array in exactly this order.
		/// </summary>
		public void setParameters( int cursor ,
                                    IFieldSetter stmt ,
                                    Object[] parms )
		{
			// Only cursor 1 takes parameters; cursor 0 has an empty parameter list and needs no
			// case here.
			switch ( cursor )
			{
					case 1 :
					// Parameters 1 to 5 come straight from parms[0] to parms[4] with no null flag.
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					// First flagged pair: parameter 6 checks the flag at parms[5] and reads its
					// value from parms[6], so parameter 7 moves to parms[7].
					if ( (bool)parms[5] )
					{
						stmt.setNull( 6 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(6, (string)parms[6]);
					}
					stmt.SetParameter(7, (string)parms[7]);
					// From here on, each nullable parameter shifts the mapping by one more slot.
					// For example, parameter 10 (the birthday date) checks parms[12] and reads
					// parms[13].
					if ( (bool)parms[8] )
					{
						stmt.setNull( 8 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 9 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(9, (string)parms[11]);
					}
					if ( (bool)parms[12] )
					{
						stmt.setNull( 10 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(10, (DateTime)parms[13]);
					}
					// Parameter 11 has no null flag, so it uses the single slot parms[14].
					stmt.SetParameter(11, (string)parms[14]);
					if ( (bool)parms[15] )
					{
						stmt.setNull( 12 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(12, (string)parms[16]);
					}
					if ( (bool)parms[17] )
					{
						stmt.setNull( 13 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(13, (string)parms[18]);
					}
					if ( (bool)parms[19] )
					{
						stmt.setNull( 14 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(14, (string)parms[20]);
					}
					if ( (bool)parms[21] )
					{
						stmt.setNull( 15 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(15, (string)parms[22]);
					}
					if ( (bool)parms[23] )
					{
						stmt.setNull( 16 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(16, (string)parms[24]);
					}
					if ( (bool)parms[25] )
					{
						stmt.setNull( 17 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(17, (string)parms[26]);
					}
					if ( (bool)parms[27] )
					{
						stmt.setNull( 18 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(18, (string)parms[28]);
					}
					if ( (bool)parms[29] )
					{
						stmt.setNull( 19 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(19, (string)parms[30]);
					}
					if ( (bool)parms[31] )
					{
						stmt.setNull( 20 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(20, (string)parms[32]);
					}
					// When the flag at parms[33] is true, NULL is stored for the photo column and
					// nothing is read from parms[34].
					if ( (bool)parms[33] )
					{
						stmt.setNull( 21 , SqlDbType.VarBinary );
					}
					else
					{
						// Binds parameter 21 through SetParameterBlob, passing the string at
						// parms[34] along with true.
						stmt.SetParameterBlob(21, (string)parms[34], true);
					}
					// Parameter 22 has its own null flag at parms[35], separate from the flag for
					// parameter 21 at parms[33].
					if ( (bool)parms[35] )
					{
						stmt.setNull( 22 , SqlDbType.VarChar );
					}
					else
					{
						// Passes parms[36] together with parms[34], the same slot used for
						// parameter 21, so that slot feeds two parameters.
						stmt.SetParameterMultimedia(22, (string)parms[36], (string)parms[34]);
					}
					// Parameters 23 and 24 are bools without a null flag, at parms[37] and
					// parms[38].
					stmt.SetParameter(23, (bool)parms[37]);
					stmt.SetParameter(24, (bool)parms[38]);
					// Date-time values in this method are bound through SetParameterDatetime, and
					// their NULL case uses the DateTime type.
					if ( (bool)parms[39] )
					{
						stmt.setNull( 25 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(25, (DateTime)parms[40]);
					}
					stmt.SetParameter(26, (bool)parms[41]);
					if ( (bool)parms[42] )
					{
						stmt.setNull( 27 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(27, (string)parms[43]);
					}
					if ( (bool)parms[44] )
					{
						stmt.setNull( 28 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(28, (DateTime)parms[45]);
					}
					stmt.SetParameter(29, (bool)parms[46]);
					stmt.SetParameter(30, (bool)parms[47]);
					stmt.SetParameter(31, (bool)parms[48]);
					if ( (bool)parms[49] )
					{
						stmt.setNull( 32 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(32, (string)parms[50]);
					}
					if ( (bool)parms[51] )
					{
						stmt.setNull( 33 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(33, (DateTime)parms[52]);
					}
					if ( (bool)parms[53] )
					{
						stmt.setNull( 34 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(34, (DateTime)parms[54]);
					}
					// Parameter 35 has no null flag, so it takes the single slot parms[55].
					stmt.SetParameter(35, (bool)parms[55]);
					if ( (bool)parms[56] )
					{
						stmt.setNull( 36 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(36, (DateTime)parms[57]);
					}
					if ( (bool)parms[58] )
					{
						stmt.setNull( 37 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(37, (DateTime)parms[59]);
					}
					if ( (bool)parms[60] )
					{
						stmt.setNull( 38 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(38, (string)parms[61]);
					}
					if ( (bool)parms[62] )
					{
						stmt.setNull( 39 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(39, (DateTime)parms[63]);
					}
					if ( (bool)parms[64] )
					{
						stmt.setNull( 40 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(40, (string)parms[65]);
					}
					if ( (bool)parms[66] )
					{
						stmt.setNull( 41 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(41, (string)parms[67]);
					}
					if ( (bool)parms[68] )
					{
						stmt.setNull( 42 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(42, (string)parms[69]);
					}
					// Parameter 43 has no null flag and uses parms[70]; the flagged pair for
					// parameter 44 follows at parms[71] and parms[72].
					stmt.SetParameter(43, (bool)parms[70]);
					if ( (bool)parms[71] )
					{
						stmt.setNull( 44 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(44, (string)parms[72]);
					}
					stmt.SetParameter(45, (bool)parms[73]);
					// The last pair is parameter 46, with its flag at parms[74] and its value at
					// parms[75], so a full parms array has 76 entries.
					if ( (bool)parms[74] )
					{
						stmt.setNull( 46 , SqlDbType.Char );
					}
					else
					{
						stmt.SetParameter(46, (string)parms[75]);
					}
					// Any cursor number other than 1 binds nothing.
					break;
			}
		}

	}

}
