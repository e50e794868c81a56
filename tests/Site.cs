using System;
using System.Configuration;
using System.IO;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
	// The database rows, the session and the files that the tests give the export and read back.
	static class Site
	{
		public const string User = "admin";

		public static void Reset( string storedColumns = null, string storedGridState = null )
		{
			Sql("DELETE FROM Agente; DELETE FROM UserCustomizations;" +
				"INSERT INTO Agente VALUES ('CL', 1, 'Acme Ltda', 78000111, 'Calle 1', 'Providencia', 'Santiago', '221', 'ACME', 'a@acme.cl', 1, 'S')," +
				"('CL', 2, '=Beta SpA', 76000222, NULL, 'Nunoa', 'Santiago', '222', 'BETA', 'b@beta.cl', 2, 'N')," +
				"('CL', 3, 'Gamma Acme', 77000333, 'Calle 3', 'Maipu', 'Santiago', '223', 'GAMMA', 'c@gamma.cl', 3, 'S')," +
				"('AR', 4, 'Acme Argentina', 79000444, 'Calle 4', 'Palermo', 'Buenos Aires', '224', 'ACAR', 'd@acme.ar', 1, 'S')");
			if ( storedColumns != null ) Sql("INSERT INTO UserCustomizations VALUES (@p0, 'AGENTEWWColumnsSelector', @p1)", User, storedColumns);
			if ( storedGridState != null ) Sql("INSERT INTO UserCustomizations VALUES (@p0, 'AGENTEWWGridState', @p1)", User, storedGridState);
		}

		static void Sql( string sql, params object[] values )
		{
			using ( var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Acta"].ConnectionString) )
			using ( var command = new NpgsqlCommand(sql, connection) )
			{
				for ( int i = 0; i < values.Length; i++ ) command.Parameters.AddWithValue("p" + i, values[i]);
				connection.Open();
				command.ExecuteNonQuery();
			}
		}

		// A caller's context, with the grid state and the columns in its session.
		public static GxContext Context( string gridState = null, string columns = null )
		{
			var context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			if ( gridState != null ) context.GetSession().Set("AGENTEWWGridState", gridState);
			if ( columns != null ) context.GetSession().Set("AGENTEWWColumnsSelector", columns);
			foreach ( string file in Exports() ) File.Delete(file);
			return context;
		}

		static string[] Exports( ) { return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "AGENTEWWExportCSV-*.csv"); }

		// The lines of the file that the export left, null when it left none.
		public static string[] Export( string gridState = null, string columns = null )
		{
			var context = Context(gridState, columns);
			new agentewwexportcsv(context).execute();
			context.CloseConnections();
			string[] files = Exports();
			return files.Length == 0 ? null : File.ReadAllLines(files[0]);
		}

		// The lines of the file that a queued export leaves, once it holds the given number.
		public static string[] WaitForExport( int lineCount )
		{
			for ( int i = 0; i < 300; i++, Thread.Sleep(100) )
			{
				string[] files = Exports();
				if ( files.Length > 0 && File.ReadAllLines(files[0]).Length >= lineCount ) return File.ReadAllLines(files[0]);
			}
			return null;
		}
	}
}
