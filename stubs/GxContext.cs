// Stand-in for the GeneXus runtime (GxClasses), which is the maker's and is not served here:
// the context of a program and its data stores, each a PostgreSQL connection opened through
// Npgsql from the settings file shipped beside the program (datastores.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using GeneXus.Data;
using Npgsql;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      IGxDataStore GetDataStore( string name );
      void CloseConnections( );
      void SetSubmitInitialConfig( IGxContext context );
      void SetDefaultTheme( string theme );
   }

   public class GxContext : IGxContext
   {
      internal readonly Dictionary<string, IGxDataStore> DataStores = new Dictionary<string, IGxDataStore>();
      public short Gx_err { get; set; }
      public string Theme { get; private set; }

      public IGxDataStore GetDataStore( string name )
      {
         return DataStores[name];
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore ds in DataStores.Values )
         {
            ds.Db.Close();
         }
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         // A submitted copy loads the same settings file: it has nothing more to take from the caller.
      }

      public void SetDefaultTheme( string theme )
      {
         Theme = theme;
      }
   }
}

namespace GeneXus.Data
{
   [Flags]
   public enum GxErrorMask
   {
      GX_NOMASK = 0,
      GX_MASKOBJEXIST = 1,
      GX_MASKLOOPLOCK = 2
   }

   public interface IGxDataStore
   {
      GxConnection Db { get; }
      GxSmartCacheProvider SmartCacheProvider { get; }
   }

   public class GxDataStore : IGxDataStore
   {
      public GxDataStore( string connectionString )
      {
         Db = new GxConnection(connectionString);
         SmartCacheProvider = new GxSmartCacheProvider();
      }

      public GxConnection Db { get; }
      public GxSmartCacheProvider SmartCacheProvider { get; }
   }

   // The data store's connection, used in autocommit by statements and updates, and the
   // connections of the selects still being read, which Npgsql can not share with them.
   public class GxConnection
   {
      private readonly string connectionString;
      private NpgsqlConnection connection;
      private readonly List<NpgsqlConnection> readers = new List<NpgsqlConnection>();
      private readonly List<string> tempFiles = new List<string>();

      public GxConnection( string connectionString )
      {
         this.connectionString = connectionString;
      }

      internal NpgsqlConnection Open( )
      {
         if ( connection == null )
         {
            connection = new NpgsqlConnection(connectionString);
            connection.Open();
         }
         return connection;
      }

      internal NpgsqlConnection OpenForReader( )
      {
         NpgsqlConnection reader = new NpgsqlConnection(connectionString);
         reader.Open();
         readers.Add(reader);
         return reader;
      }

      internal void CloseReader( NpgsqlConnection reader )
      {
         readers.Remove(reader);
         reader.Dispose();
      }

      internal string NewTempFile( string extension )
      {
         string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + extension);
         tempFiles.Add(path);
         return path;
      }

      public void Close( )
      {
         foreach ( string path in tempFiles )
         {
            File.Delete(path);
         }
         tempFiles.Clear();
         foreach ( NpgsqlConnection reader in readers )
         {
            reader.Dispose();
         }
         readers.Clear();
         connection?.Dispose();
         connection = null;
      }
   }

   public class GxSmartCacheProvider
   {
      public void SetUpdated( string table )
      {
         // Nothing is cached here (every cursor has GxCacheFrequency.OFF): nothing to invalidate.
      }
   }
}

namespace GeneXus.Data.NTier
{
   public static class DataStoreUtil
   {
      public static void LoadDataStores( GeneXus.Application.IGxContext context )
      {
         string settings = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datastores.json"));
         GeneXus.Application.GxContext gxContext = (GeneXus.Application.GxContext)context;
         foreach ( KeyValuePair<string, string> ds in JsonSerializer.Deserialize<Dictionary<string, string>>(settings) )
         {
            gxContext.DataStores[ds.Key] = new GxDataStore(ds.Value);
         }
      }
   }
}
