// Stand-in for the GeneXus runtime (GxClasses), which is the maker's and is not served here:
// the cursors that a generated data store helper defines, run through Npgsql. A select is read
// row by row on a connection of its own, so that the loop may insert or update through the data
// store's connection while it is open; inserts and updates run in autocommit.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using Npgsql;
using NpgsqlTypes;

namespace GeneXus.Data.NTier
{
   public enum GxCacheFrequency
   {
      OFF
   }

   public interface IFieldGetter
   {
      int getInt( int id );
      long getLong( int id );
      bool getBool( int id );
      string getString( int id , int size );
      string getVarchar( int id );
      DateTime getGXDate( int id );
      DateTime getGXDateTime( int id );
      string getBLOBFile( int id , string extension , string name );
      bool wasNull( int id );
   }

   public interface IFieldSetter
   {
      void SetParameter( int id , int value );
      void SetParameter( int id , long value );
      void SetParameter( int id , bool value );
      void SetParameter( int id , string value );
      void SetParameter( int id , DateTime value );
      void SetParameterDatetime( int id , DateTime value );
      void SetParameterBlob( int id , string fileName , bool dbBlob );
      void SetParameterMultimedia( int id , string uri , string fileName );
      void setNull( int id , SqlDbType type );
   }

   public interface ICursor
   {
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor , IFieldGetter rslt , Object[] buf );
      void setParameters( int cursor , IFieldSetter stmt , Object[] parms );
   }

   public class DataStoreHelperBase
   {
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor , Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   public class CursorDef
   {
      // A select.
      public CursorDef( string name ,
                        string statement ,
                        bool current ,
                        GxErrorMask errorMask ,
                        bool hold ,
                        IDataStoreHelper helper ,
                        Object[] parameters ,
                        int fetchSize ,
                        GxCacheFrequency cacheFrequency ,
                        bool hasNested ,
                        bool isForFirst ) : this(name, statement, errorMask, parameters)
      {
      }

      // An insert or an update.
      public CursorDef( string name ,
                        string statement ,
                        GxErrorMask errorMask ,
                        Object[] parameters )
      {
         ErrorMask = errorMask;
         // :Name placeholders become positional parameters, in the order that the parameters are declared.
         List<string> names = new List<string>();
         foreach ( Object[] parameter in parameters )
         {
            names.Add((string)parameter[0]);
         }
         ParameterCount = names.Count;
         Statement = Regex.Replace(statement, "(?<!:):([A-Za-z_][A-Za-z0-9_]*)", m => names.Contains(m.Groups[1].Value) ? "$" + ( names.IndexOf(m.Groups[1].Value) + 1 ) : m.Value);
      }

      internal string Statement { get; }
      internal int ParameterCount { get; }
      internal GxErrorMask ErrorMask { get; }
   }

   public abstract class Cursor : ICursor
   {
      protected Cursor( CursorDef def )
      {
         Def = def;
      }

      internal CursorDef Def { get; }
      internal int Status { get; set; }

      internal NpgsqlCommand CreateCommand( NpgsqlConnection connection ,
                                            IDataStoreHelper helper ,
                                            int cursor ,
                                            Object[] parms )
      {
         NpgsqlCommand command = new NpgsqlCommand(Def.Statement, connection);
         for ( int i = 0; i < Def.ParameterCount; i++ )
         {
            command.Parameters.Add(new NpgsqlParameter { Value = DBNull.Value });
         }
         helper.setParameters(cursor, new FieldSetter(command.Parameters), parms);
         return command;
      }

      internal abstract void Execute( GxConnection db , IDataStoreHelper helper , int cursor , Object[] parms , Object[] buf );
      internal virtual void ReadNext( IDataStoreHelper helper , int cursor , Object[] buf ) { }
      internal virtual void Close( ) { }
   }

   // A select: status 0 while a row stands in the buffers, 101 when there are no more.
   public class ForEachCursor : Cursor
   {
      private GxConnection db;
      private NpgsqlConnection connection;
      private NpgsqlDataReader reader;

      public ForEachCursor( CursorDef def ) : base(def)
      {
      }

      internal override void Execute( GxConnection db , IDataStoreHelper helper , int cursor , Object[] parms , Object[] buf )
      {
         Close();
         this.db = db;
         connection = db.OpenForReader();
         using ( NpgsqlCommand command = CreateCommand(connection, helper, cursor, parms) )
         {
            reader = command.ExecuteReader();
         }
         ReadNext(helper, cursor, buf);
      }

      internal override void ReadNext( IDataStoreHelper helper , int cursor , Object[] buf )
      {
         if ( reader != null && reader.Read() )
         {
            Status = 0;
            helper.getResults(cursor, new FieldGetter(reader, db), buf);
         }
         else
         {
            Status = 101;
         }
      }

      internal override void Close( )
      {
         reader?.Dispose();
         reader = null;
         if ( connection != null )
         {
            db.CloseReader(connection);
            connection = null;
         }
      }
   }

   // An insert or an update: status 1 when a duplicate key refuses it, else 0.
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def)
      {
      }

      internal override void Execute( GxConnection db , IDataStoreHelper helper , int cursor , Object[] parms , Object[] buf )
      {
         using ( NpgsqlCommand command = CreateCommand(db.Open(), helper, cursor, parms) )
         {
            try
            {
               command.ExecuteNonQuery();
               Status = 0;
            }
            catch ( PostgresException e ) when ( e.SqlState == PostgresErrorCodes.UniqueViolation )
            {
               Status = 1;
            }
            catch ( PostgresException e ) when ( GxCommand.IsMasked(e, Def.ErrorMask) )
            {
               Status = 0;
            }
         }
      }
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IDataStoreHelper helper;
      private readonly Object[][] buffers;
      private readonly ICursor[] cursors;
      private readonly IGxDataStore dataStore;

      public DataStoreProvider( IGxContext context ,
                                IDataStoreHelper helper ,
                                Object[][] buffers )
      {
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         dataStore = context.GetDataStore("Default");
      }

      public void execute( int cursor )
      {
         execute(cursor, new Object[0]);
      }

      public void execute( int cursor ,
                           Object[] parms )
      {
         ((Cursor)cursors[cursor]).Execute(dataStore.Db, helper, cursor, parms, buffers[cursor]);
      }

      public void readNext( int cursor )
      {
         ((Cursor)cursors[cursor]).ReadNext(helper, cursor, buffers[cursor]);
      }

      public int getStatus( int cursor )
      {
         return ((Cursor)cursors[cursor]).Status;
      }

      public void close( int cursor )
      {
         ((Cursor)cursors[cursor]).Close();
      }
   }

   // A row of a select: NULL reads as the empty value, and wasNull tells it.
   internal class FieldGetter : IFieldGetter
   {
      private readonly NpgsqlDataReader reader;
      private readonly GxConnection db;

      internal FieldGetter( NpgsqlDataReader reader ,
                            GxConnection db )
      {
         this.reader = reader;
         this.db = db;
      }

      private object Value( int id )
      {
         return reader.IsDBNull(id - 1) ? null : reader.GetValue(id - 1);
      }

      public int getInt( int id ) => Convert.ToInt32(Value(id) ?? 0);
      public long getLong( int id ) => Convert.ToInt64(Value(id) ?? 0L);
      public bool getBool( int id ) => Convert.ToBoolean(Value(id) ?? false);
      public string getString( int id , int size ) => getVarchar(id);
      public string getVarchar( int id ) => Convert.ToString(Value(id) ?? "");
      public DateTime getGXDate( int id ) => getGXDateTime(id).Date;
      public bool wasNull( int id ) => reader.IsDBNull(id - 1);

      public DateTime getGXDateTime( int id )
      {
         object value = Value(id);
         return value is DateOnly date ? date.ToDateTime(TimeOnly.MinValue) : (DateTime)( value ?? DateTime.MinValue );
      }

      // The bytes go to a file whose path is returned ("" for NULL); it is deleted with the connections.
      public string getBLOBFile( int id , string extension , string name )
      {
         if ( wasNull(id) )
         {
            return "";
         }
         string path = db.NewTempFile(extension);
         File.WriteAllBytes(path, (byte[])reader.GetValue(id - 1));
         return path;
      }
   }

   // The parameters of a statement, by position. A value keeps its own type (a long stays a long,
   // whatever type is declared for it); a string is sent untyped, so that the server reads it as
   // the type of the column that it meets (CHAR compares without its trailing blanks).
   internal class FieldSetter : IFieldSetter
   {
      private readonly NpgsqlParameterCollection parameters;

      internal FieldSetter( NpgsqlParameterCollection parameters )
      {
         this.parameters = parameters;
      }

      private void Set( int id , object value )
      {
         parameters[id - 1] = new NpgsqlParameter { Value = value };
      }

      public void SetParameter( int id , int value ) => Set(id, value);
      public void SetParameter( int id , long value ) => Set(id, value);
      public void SetParameter( int id , bool value ) => Set(id, value);
      public void SetParameter( int id , DateTime value ) => Set(id, value);
      public void SetParameterDatetime( int id , DateTime value ) => Set(id, value);
      public void setNull( int id , SqlDbType type ) => Set(id, DBNull.Value);
      public void SetParameterBlob( int id , string fileName , bool dbBlob ) => Set(id, File.ReadAllBytes(fileName));
      public void SetParameterMultimedia( int id , string uri , string fileName ) => SetParameter(id, uri);

      public void SetParameter( int id , string value )
      {
         parameters[id - 1] = new NpgsqlParameter { Value = value, NpgsqlDbType = NpgsqlDbType.Unknown };
      }
   }
}
