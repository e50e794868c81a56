// Stands in for the GeneXus runtime: data stores and their cursors. A data store's connection is
// the site's connection string of the same name, to PostgreSQL through Npgsql.
using System;
using System.Configuration;
using System.Data.Common;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Npgsql;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		DbConnection Connection { get; }
		void Close( );
	}

	// Opens its connection when a cursor first needs it.
	public class GxDataStore : IGxDataStore
	{
		string connectionString;
		NpgsqlConnection connection;

		public GxDataStore( string connectionString ) { this.connectionString = connectionString; }

		public DbConnection Connection
		{
			get
			{
				if ( connection == null )
				{
					connection = new NpgsqlConnection(connectionString);
					connection.Open();
				}
				return connection;
			}
		}

		public void Close( )
		{
			connection?.Dispose();
			connection = null;
		}
	}

	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			foreach ( ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings )
			{
				context.AddDataStore(settings.Name, new GxDataStore(settings.ConnectionString));
			}
		}
	}
}

namespace GeneXus.Data.NTier
{
	public interface IDataStoreProvider
	{
		void dynParam( int cursor, Object[] dynConstraints );
		void execute( int cursor, Object[] parms );
		void readNext( int cursor );
		int getStatus( int cursor );
		void close( int cursor );
	}

	public interface IFieldGetter
	{
		bool wasNull( int id );
		string getVarchar( int id );
		short getShort( int id );
		int getInt( int id );
		long getLong( int id );
	}

	// A data store's cursors: each gives its statement, with "?" for each parameter that it binds,
	// and reads its row into the buffers.
	public abstract class DataStoreHelperBase
	{
		public abstract string getDataStoreName( );

		// The statement, and a flag for each parameter: 1 where the statement does not use it.
		public abstract Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );

		public abstract void getResults( int cursor, IFieldGetter rslt, Object[] buf );

		protected void AddWhere( StringBuilder whereString, string condition )
		{
			whereString.Append(whereString.Length == 0 ? " WHERE " : " and ").Append(condition);
		}
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		IGxContext context;
		DataStoreHelperBase helper;
		Object[][] buffers;
		Object[][] constraints;
		DbDataReader[] readers;
		int[] status;

		public DataStoreProvider( IGxContext context, DataStoreHelperBase helper, Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			constraints = new Object[buffers.Length][];
			readers = new DbDataReader[buffers.Length];
			status = new int[buffers.Length];
		}

		// dynConstraints: the values that the statement depends on, then their types.
		public void dynParam( int cursor, Object[] dynConstraints ) { constraints[cursor] = (Object[])dynConstraints[0]; }

		public void execute( int cursor, Object[] parms )
		{
			Object[] statement = helper.getDynamicStatement(cursor, context, constraints[cursor]);
			string[] parts = ((string)statement[0]).Split('?');
			short[] unused = (short[])statement[1];
			DbCommand command = context.GetDataStore(helper.getDataStoreName()).Connection.CreateCommand();
			StringBuilder sql = new StringBuilder(parts[0]);
			int used = 0;
			for ( int i = 0; i < parms.Length; i++ )
			{
				if ( unused[i] != 0 ) continue;
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "p" + used;
				parameter.Value = parms[i];
				command.Parameters.Add(parameter);
				sql.Append("@p" + used).Append(parts[++used]);
			}
			command.CommandText = sql.ToString();
			readers[cursor] = command.ExecuteReader();
			readNext(cursor);
		}

		public void readNext( int cursor )
		{
			if ( readers[cursor].Read() )
			{
				helper.getResults(cursor, new FieldGetter(readers[cursor]), buffers[cursor]);
				status[cursor] = 0;
			}
			else
			{
				status[cursor] = 101;
			}
		}

		// 101 after the last row.
		public int getStatus( int cursor ) { return status[cursor]; }

		public void close( int cursor )
		{
			readers[cursor]?.Dispose();
			readers[cursor] = null;
		}

		class FieldGetter : IFieldGetter
		{
			DbDataReader reader;

			public FieldGetter( DbDataReader reader ) { this.reader = reader; }

			public bool wasNull( int id ) { return reader.IsDBNull(id - 1); }

			public string getVarchar( int id ) { return wasNull(id) ? "" : reader.GetString(id - 1); }

			public short getShort( int id ) { return wasNull(id) ? (short)0 : Convert.ToInt16(reader.GetValue(id - 1)); }

			public int getInt( int id ) { return wasNull(id) ? 0 : Convert.ToInt32(reader.GetValue(id - 1)); }

			public long getLong( int id ) { return wasNull(id) ? 0 : Convert.ToInt64(reader.GetValue(id - 1)); }
		}
	}
}
