/*
 * These tests drive the agentewwexportcsv CSV export of Agente rows and check the exact lines it
 * produces. Each test first calls Site.Reset, which reseeds four Agente rows (three CL, one AR)
 * and clears UserCustomizations, so results do not depend on earlier tests. Grid state and column
 * XML reach the export in one of two ways: through the caller's session, via Site.Context or
 * Site.Export, or as stored customizations for the admin user. Site.Export deletes old export
 * files, runs the export and reads back the first file it finds. Null from Site.Export means no
 * file was written.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Programs.wwpbaseobjects;
using GeneXus.Security;
using Xunit;

namespace Program.Tests
{
	public class ExportTests
	{
		/// <summary>
		/// Header expected from the default column set: twelve semicolon-separated captions in
		/// fixed order.
		/// </summary>
		const string Title = "Pais Código;Codigo;Razon Social;Rut;Agente Direccion;Agente Comuna;Agente Ciudad;Agente Telefono;Agente Nombre Corto;Agente Correo;Agente Estado;Agente Venta Acc";
		const string Row1 = "CL ;        1;Acme Ltda;  78000111;Calle 1;Providencia;Santiago;221;ACME;a@acme.cl;   1;S";
		/// <summary>
		/// The stored name '=Beta SpA' comes out with a leading apostrophe, as
		/// SecureTextKeepsFormulasAsText expects, and the NULL address becomes an empty cell
		/// between two separators.
		/// </summary>
		const string Row2 = "CL ;        2;'=Beta SpA;  76000222;;Nunoa;Santiago;222;BETA;b@beta.cl;   2;N";
		const string Row3 = "CL ;        3;Gamma Acme;  77000333;Calle 3;Maipu;Santiago;223;GAMMA;c@gamma.cl;   3;S";

		// Razon Social moved first, Codigo hidden, an unknown column, the rest left to their defaults.
		const string StoredColumns = "<WWPColumnsSelector><Columns>" +
			"<Column><ColumnName>AgenteRazonSocial</ColumnName><IsVisible>true</IsVisible><Order>0</Order></Column>" +
			"<Column><ColumnName>AgenteCodigo</ColumnName><IsVisible>false</IsVisible><Order>2</Order></Column>" +
			"<Column><ColumnName>Bogus</ColumnName><DisplayName>Bogus</DisplayName><IsVisible>true</IsVisible><Order>1</Order></Column>" +
			"</Columns></WWPColumnsSelector>";
		/// <summary>
		/// With this state, StoredExport expects the rows in code order 3, 2, 1.
		/// </summary>
		const string StoredGridState = "<WWPGridState><OrderedBy>2</OrderedBy><OrderedDsc>true</OrderedDsc></WWPGridState>";
		/// <summary>
		/// Expected result of the stored customizations: Razon Social comes first under its default
		/// caption, Codigo is dropped, Bogus adds nothing, and the other columns keep their default
		/// order.
		/// </summary>
		static readonly string[] StoredExport = {
			"Razon Social;Pais Código;Rut;Agente Direccion;Agente Comuna;Agente Ciudad;Agente Telefono;Agente Nombre Corto;Agente Correo;Agente Estado;Agente Venta Acc",
			"Gamma Acme;CL ;  77000333;Calle 3;Maipu;Santiago;223;GAMMA;c@gamma.cl;   3;S",
			"'=Beta SpA;CL ;  76000222;;Nunoa;Santiago;222;BETA;b@beta.cl;   2;N",
			"Acme Ltda;CL ;  78000111;Calle 1;Providencia;Santiago;221;ACME;a@acme.cl;   1;S" };

		[Fact]
		public void ExportsDefaultColumnsOfTheDefaultCountry( )
		{
			// Only the three CL rows are expected here; the AR row with code 4 appears only in the
			// TFTBCOUNTRY case below.
			Site.Reset();
			Assert.Equal(new[] { Title, Row1, Row2, Row3 }, Site.Export());
		}

		// Each dynamic filter's two operators, ranges, _Sel over the typed value, and the order.
		[Theory]
		[InlineData("<DynamicFilters><DynamicFilter><Selected>AGENTERAZONSOCIAL</Selected><Operator>0</Operator><Value>Acme</Value></DynamicFilter></DynamicFilters>", "1")]
		[InlineData("<DynamicFilters><DynamicFilter><Selected>AGENTERAZONSOCIAL</Selected><Operator>1</Operator><Value>Acme</Value></DynamicFilter></DynamicFilters>", "1,3")]
		[InlineData("<DynamicFilters><DynamicFilter><Selected>AGENTERAZONSOCIAL</Selected><Operator>0</Operator><Value>Acme</Value></DynamicFilter><DynamicFilter><Selected>AGENTERAZONSOCIAL</Selected><Operator>1</Operator><Value>Ltda</Value></DynamicFilter><DynamicFilter><Selected>AGENTERAZONSOCIAL</Selected><Operator>1</Operator><Value>Acme</Value></DynamicFilter></DynamicFilters>", "1")]
		[InlineData("<DynamicFilters><DynamicFilter><Selected>OTHER</Selected><Operator>0</Operator><Value>x</Value></DynamicFilter><DynamicFilter><Selected>AGENTERAZONSOCIAL</Selected><Operator>1</Operator><Value>Gam</Value></DynamicFilter></DynamicFilters>", "3")]
		[InlineData("<FilterValues><FilterValue><Name>TFAGENTECODIGO</Name><Value>2</Value><ValueTo>3</ValueTo></FilterValue></FilterValues>", "2,3")]
		[InlineData("<FilterValues><FilterValue><Name>TFAGENTEESTADO</Name><Value>2</Value><ValueTo>0</ValueTo></FilterValue></FilterValues>", "2,3")]
		[InlineData("<FilterValues><FilterValue><Name>TFAGENTERAZONSOCIAL</Name><Value>Gamma</Value></FilterValue><FilterValue><Name>TFAGENTERAZONSOCIAL_SEL</Name><Value>Acme Ltda</Value></FilterValue></FilterValues>", "1")]
		[InlineData("<FilterValues><FilterValue><Name>TFTBCOUNTRY_SEL</Name><Value></Value></FilterValue><FilterValue><Name>TFTBCOUNTRY</Name><Value>A</Value></FilterValue><FilterValue><Name>TFAGENTECIUDAD</Name><Value>Bue</Value></FilterValue></FilterValues>", "4")]
		[InlineData("<OrderedBy>4</OrderedBy><OrderedDsc>true</OrderedDsc>", "1,3,2")]
		[InlineData("<OrderedBy>4</OrderedBy>", "2,3,1")]
		public void FiltersAndOrderPickTheRows( string state, string codes )
		{
			Site.Reset();
			// Each InlineData fragment is wrapped in a WWPGridState root so it can be placed in
			// the session.
			string[] lines = Site.Export("<WWPGridState>" + state + "</WWPGridState>");
			Assert.Equal(Title, lines[0]);
			// The Codigo cell of each data line is trimmed of its padding, so "        1" becomes
			// "1". For example, operator 0 with Acme expects "1" while operator 1 expects "1,3",
			// so only the second matches "Gamma Acme". An Estado range of 2 to 0 expects "2,3".
			Assert.Equal(codes, String.Join(",", lines.Skip(1).Select(l => l.Split(';')[1].Trim())));
		}

		[Fact]
		public void BlankFirstCellKeepsItsPlace( )
		{
			Site.Reset();
			string columns = "<WWPColumnsSelector><Columns>" +
				"<Column><ColumnName>AgenteDireccion</ColumnName><DisplayName>Direccion</DisplayName><IsVisible>true</IsVisible><Order>1</Order></Column>" +
				"<Column><ColumnName>AgenteComuna</ColumnName><DisplayName>Comuna</DisplayName><IsVisible>true</IsVisible><Order>2</Order></Column>" +
				"</Columns></WWPColumnsSelector>";
			// Headers here come from each DisplayName, and row 2's empty address still takes the
			// first cell, giving ";Nunoa".
			Assert.Equal(new[] { "Direccion;Comuna", "Calle 1;Providencia", ";Nunoa", "Calle 3;Maipu" }, Site.Export(null, columns));
		}

		[Fact]
		public void StoredColumnsAndGridStateShapeTheExport( )
		{
			// The XML is stored for the admin user in UserCustomizations and nothing is put in the
			// session, so the export must read it from the table.
			Site.Reset(StoredColumns, StoredGridState);
			Assert.Equal(StoredExport, Site.Export());
		}

		[Fact]
		public void WithoutThePermissionKeyNoFileIsWritten( )
		{
			Site.Reset();
			// GxAccessManager.UserName is static and shared, so it is saved here and restored in
			// finally; otherwise later tests would run as guest.
			string user = GxAccessManager.UserName;
			GxAccessManager.UserName = "guest";
			try
			{
				Assert.Null(Site.Export());
			}
			finally
			{
				GxAccessManager.UserName = user;
			}
		}

		[Fact]
		public void SecureTextKeepsFormulasAsText( )
		{
			// Each pair is an input and its expected result. A leading =, +, - or @ gets an
			// apostrophe prefix, an = inside the text is kept as is, and an empty string stays
			// empty.
			string[][] cases = { new[] { "=1+1", "'=1+1" }, new[] { "+1", "'+1" }, new[] { "-1", "'-1" }, new[] { "@A1", "'@A1" }, new[] { "a=1", "a=1" }, new[] { "", "" } };
			foreach ( string[] c in cases )
			{
				string secure;
				new wwp_export_securetext(new GxContext()).execute(c[0], out secure);
				Assert.Equal(c[1], secure);
			}
		}

		[Fact]
		public void ExecuteSubmitRunsWithTheCallersSession( )
		{
			Site.Reset();
			var context = Site.Context("<WWPGridState><FilterValues><FilterValue><Name>TFAGENTECODIGO</Name><Value>2</Value><ValueTo>2</ValueTo></FilterValue></FilterValues></WWPGridState>");
			new agentewwexportcsv(context).executeSubmit();
			// executeSubmit queues the export, so this polls for up to 300 checks 100 ms apart
			// until the file holds the header and row 2.
			Assert.Equal(new[] { Title, Row2 }, Site.WaitForExport(2));
		}

		[Fact]
		public void WebRequestAnswersTheStoredStateExport( )
		{
			Site.Reset(StoredColumns, StoredGridState);
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Process host = Process.Start(new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = root, UseShellExecute = false });
			try
			{
				// Requests are retried about once a second while the host starts. The filter lets
				// WebException through only from the 121st attempt on, which fails the test.
				for ( int i = 0; ; i++ )
				{
					try
					{
						var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8087/agentewwexportcsv.aspx");
						using ( var response = (HttpWebResponse)request.GetResponse() )
						using ( var reader = new StreamReader(response.GetResponseStream()) )
						{
							Assert.StartsWith("text/csv", response.ContentType);
							Assert.Equal("attachment;filename=AGENTEWWExportCSV.csv", response.Headers["Content-Disposition"]);
							Assert.Contains("GX_SESSION_ID=", response.Headers["Set-Cookie"]);
							// The body is split on bare \n after its final newline is trimmed, and
							// it must match the stored-state export line for line.
							Assert.Equal(StoredExport, reader.ReadToEnd().TrimEnd('\n').Split('\n'));
							return;
						}
					}
					catch ( WebException ) when ( i < 120 )
					{
						System.Threading.Thread.Sleep(1000);
					}
				}
			}
			finally
			{
				// The host gets SIGTERM and then up to ten seconds to exit, whether the request
				// passed or failed.
				Process.Start("kill", "-TERM " + host.Id).WaitForExit();
				host.WaitForExit(10000);
			}
		}
	}
}
