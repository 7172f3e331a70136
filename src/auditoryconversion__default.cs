/*
 * Defines the SQL for converting the rows of gam.Auditory: a select that reads every row in RepId,
 * AudId order, and an insert that writes one row into gam.GXA0110 with those thirteen columns plus
 * three more. getResults and setParameters choose their work by cursor number. That number is the
 * position in the array that getCursors returns: 0 for the select and 1 for the insert. The cursor
 * definitions are built once and kept in a static field that every instance shares.
 */
using System;
using GeneXus;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace Jalnora.Security.API {
   /// <summary>
   /// Holds no instance state of its own; its only data is the static cursor definitions.
   /// </summary>
   public class auditoryconversion__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
   {

      /// <summary>
      /// Builds the definitions on first use, then wraps them in new cursor objects on every call.
      /// The array positions are the cursor numbers that getResults (0, the select) and
      /// setParameters (1, the insert) switch on.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         };
      }

      /// <summary>
      /// Static: filled once by cursorDefinitions and then reused by getCursors on every instance.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         // Only the first call builds the array; later calls from any instance keep it as it is,
         // including the helper instance that was passed into the select's definition then.
         if ( def == null )
         {
            Object[] prmAUDITORYCO2;
            // The select has no placeholders, so its parameter list is empty.
            prmAUDITORYCO2 = new Object[] {
            };
            Object[] prmAUDITORYCO3;
            // There is one entry for each :AVn placeholder of the insert, named exactly as in the
            // statement and listed in column order. setParameters binds positions 1 to 16 in this
            // same order, so adding a column means changing this list, the SQL and setParameters
            // together.
            prmAUDITORYCO3 = new Object[] {
            new object[] {"AV2RepId",NpgsqlTypes.NpgsqlDbType.Integer,9,0} ,
            new object[] {"AV3AudId",NpgsqlTypes.NpgsqlDbType.Integer,9,0} ,
            new object[] {"AV4AudSesRepId",NpgsqlTypes.NpgsqlDbType.Integer,9,0} ,
            new object[] {"AV5AudSesToken",NpgsqlTypes.NpgsqlDbType.Char,120,0} ,
            new object[] {"AV6AudDate",NpgsqlTypes.NpgsqlDbType.Timestamp,10,5} ,
            new object[] {"AV7AudActId",NpgsqlTypes.NpgsqlDbType.Real,12,0} ,
            new object[] {"AV8AudPgmName",NpgsqlTypes.NpgsqlDbType.Char,254,0} ,
            new object[] {"AV9AudActKey1",NpgsqlTypes.NpgsqlDbType.Real,12,0} ,
            new object[] {"AV10AudActKey2",NpgsqlTypes.NpgsqlDbType.Real,12,0} ,
            new object[] {"AV11AudActKey3",NpgsqlTypes.NpgsqlDbType.Real,12,0} ,
            new object[] {"AV12AudActKey4",NpgsqlTypes.NpgsqlDbType.Real,12,0} ,
            new object[] {"AV13AudActPreDet",NpgsqlTypes.NpgsqlDbType.Varchar,2048,500} ,
            new object[] {"AV14AudActCurDet",NpgsqlTypes.NpgsqlDbType.Varchar,2048,500} ,
            new object[] {"AV15AudActionKeyGUID1",NpgsqlTypes.NpgsqlDbType.Char,40,0} ,
            new object[] {"AV16AudActionKeyGUID2",NpgsqlTypes.NpgsqlDbType.Char,40,0} ,
            new object[] {"AV17AudActionKeyChar1",NpgsqlTypes.NpgsqlDbType.Char,254,0}
            };
            // The select lists its thirteen columns in the exact reverse of the insert's first
            // thirteen, starting with AudActCurDet. The insert's AudActionKeyGUID1,
            // AudActionKeyGUID2 and AudActionKeyChar1 have no counterpart in the select.
            def= new CursorDef[] {
                new CursorDef("AUDITORYCO2", "SELECT AudActCurDet, AudActPreDet, AudActKey4, AudActKey3, AudActKey2, AudActKey1, AudPgmName, AudActId, AudDate, AudSesToken, AudSesRepId, AudId, RepId FROM gam.Auditory ORDER BY RepId, AudId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmAUDITORYCO2,100, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("AUDITORYCO3", "INSERT INTO gam.GXA0110(RepId, AudId, AudSesRepId, AudSesToken, AudDate, AudActId, AudPgmName, AudActKey1, AudActKey2, AudActKey3, AudActKey4, AudActPreDet, AudActCurDet, AudActionKeyGUID1, AudActionKeyGUID2, AudActionKeyChar1) VALUES(:AV2RepId, :AV3AudId, :AV4AudSesRepId, :AV5AudSesToken, :AV6AudDate, :AV7AudActId, :AV8AudPgmName, :AV9AudActKey1, :AV10AudActKey2, :AV11AudActKey3, :AV12AudActKey4, :AV13AudActPreDet, :AV14AudActCurDet, :AV15AudActionKeyGUID1, :AV16AudActionKeyGUID2, :AV17AudActionKeyChar1)", GxErrorMask.GX_NOMASK,prmAUDITORYCO3)
            };
         }
      }

      /// <summary>
      /// Copies the current select row into element 0 of each buffer array. Each buf entry must be
      /// an array of the type cast below, or the cast throws InvalidCastException. Any cursor
      /// number other than 0 leaves the buffers untouched.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The buffer index is the select column minus one: buf[0] gets AudActCurDet (column
               // 1) and buf[12] gets RepId (column 13). The fixed-width reads pass 254 and 120,
               // the sizes declared for AudPgmName and AudSesToken in the insert's parameter list.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((long[]) buf[5])[0] = rslt.getLong(6);
                  ((string[]) buf[6])[0] = rslt.getString(7, 254);
                  ((long[]) buf[7])[0] = rslt.getLong(8);
                  ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(9);
                  ((string[]) buf[9])[0] = rslt.getString(10, 120);
                  ((int[]) buf[10])[0] = rslt.getInt(11);
                  ((int[]) buf[11])[0] = rslt.getInt(12);
                  ((int[]) buf[12])[0] = rslt.getInt(13);
                  return;
         }
      }

      /// <summary>
      /// Binds the insert's 16 parameters from a flat parms array of 25 entries. Any cursor number
      /// other than 1 binds nothing.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 1 :
                  // Parameters 1 to 7 (RepId through AudPgmName) are always bound, from parms[0]
                  // to parms[6], with no null flag.
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  stmt.SetParameterDatetime(5, (DateTime)parms[4]);
                  // The boxed value in parms[5] must be a long, as must the key values below:
                  // unboxing an object to any other numeric type throws InvalidCastException.
                  stmt.SetParameter(6, (long)parms[5]);
                  stmt.SetParameter(7, (string)parms[6]);
                  // From parameter 8 on, each column takes two entries: a flag, then the value.
                  // When the flag is true, NULL is bound and the value entry is not read.
                  // Parameter p reads its flag at parms[2p-9] and its value at parms[2p-8]; for
                  // example, parameter 8 uses parms[7] and parms[8], and parameter 16 uses
                  // parms[23] and parms[24].
                  if ( (bool)parms[7] )
                  {
                     // The type given with each NULL follows the column's kind: Decimal for the
                     // four key columns, VarChar for the two detail columns, and Char for the last
                     // three.
                     stmt.setNull( 8 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(8, (long)parms[8]);
                  }
                  if ( (bool)parms[9] )
                  {
                     stmt.setNull( 9 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(9, (long)parms[10]);
                  }
                  if ( (bool)parms[11] )
                  {
                     stmt.setNull( 10 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(10, (long)parms[12]);
                  }
                  if ( (bool)parms[13] )
                  {
                     stmt.setNull( 11 , System.Data.SqlDbType.Decimal );
                  }
                  else
                  {
                     stmt.SetParameter(11, (long)parms[14]);
                  }
                  if ( (bool)parms[15] )
                  {
                     stmt.setNull( 12 , System.Data.SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(12, (string)parms[16]);
                  }
                  if ( (bool)parms[17] )
                  {
                     stmt.setNull( 13 , System.Data.SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(13, (string)parms[18]);
                  }
                  if ( (bool)parms[19] )
                  {
                     stmt.setNull( 14 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(14, (string)parms[20]);
                  }
                  if ( (bool)parms[21] )
                  {
                     stmt.setNull( 15 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(15, (string)parms[22]);
                  }
                  if ( (bool)parms[23] )
                  {
                     stmt.setNull( 16 , System.Data.SqlDbType.Char );
                  }
                  else
                  {
                     stmt.SetParameter(16, (string)parms[24]);
                  }
                  return;
         }
      }

      /// <summary>
      /// Nothing to set up here: the cursor definitions are built on the first getCursors call.
      /// </summary>
      public auditoryconversion__default() : base()
      {
      }

   }

}
