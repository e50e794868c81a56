/*
 * Writes the records of the Agente table to a semicolon-separated CSV file and hands it to the
 * HTTP response as a download, but only after the user passes the agenteww_Execute functionality
 * key check. executePrivate runs fixed steps in order. It creates and opens a randomly named file,
 * rebuilds the grid's ordering and filters from the saved grid state, writes a header line of the
 * visible column titles, streams every matching row through cursor P00D12, then closes the file
 * and attaches it. The steps share the file, column selector, filter and row fields of the
 * instance, and they signal an early stop through returnInSub, which each step clears on entry.
 * The nested agentewwexportcsv__acta class builds the SELECT for that cursor, adding a WHERE
 * condition only for filters that are set, and copies each fetched row into the buffers that
 * PROCESSDATA reads.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.Programs.wwpbaseobjects;
namespace GeneXus.Programs
{
	/// <summary>
	/// Web procedure that needs session state, since the column layout and grid state are read from
	/// the session. It runs either as the entry point of a request or inside a caller's context.
	/// </summary>
	public class agentewwexportcsv : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Entry point for a direct HTTP request. The export runs only while GxWebError is still 0,
		/// and cleanup runs in either case.
		/// </summary>
		public override void webExecute( )
		{
			context.SetDefaultTheme("WorkWithPlusTheme");
			initialize();
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				// Set only when the request carries no session cookie. The stored value is the
				// encryption key encrypted with the server key, and the secure flag follows the
				// request's protocol.
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(context.GetHttpSecure( )));
			}
			// GXKey is always read back by decrypting the cookie with the server key, whether the
			// cookie was just set or came with the request.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			// Parameters are read only when none have been taken yet; the first one goes into
			// gxfirstwebparm.
			if ( nGotPars == 0 )
			{
				entryPointCalled = false;
				gxfirstwebparm = GetNextPar( );
				toggleJsOutput = isJsOutputEnabled( );
				if ( toggleJsOutput )
				{
				}
			}
			if ( ( GxWebError == 0 ) )
			{
				executePrivate();
			}
			cleanup();
		}

		/// <summary>
		/// Standalone construction: builds its own context and loads every data store. IsMain set
		/// to true makes cleanup close the connections at the end.
		/// </summary>
		public agentewwexportcsv( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsEvvorioReport = context.GetDataStore("EvvorioReport");
			dsAzure = context.GetDataStore("Azure");
			dsActa = context.GetDataStore("Acta");
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Construction inside a caller's context: the data stores come from that context, and
		/// IsMain false leaves its connections open for the caller at cleanup.
		/// </summary>
		public agentewwexportcsv( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsEvvorioReport = context.GetDataStore("EvvorioReport");
			dsAzure = context.GetDataStore("Azure");
			dsActa = context.GetDataStore("Acta");
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}


		/// <summary>
		/// Synchronous run in the current context. initialize must come first, because
		/// executePrivate relies on the file, session, grid-state, response and cursor objects it
		/// creates.
		/// </summary>
		public void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs the export on a fresh instance whose context is configured from this one through
		/// SetSubmitInitialConfig. Submit then calls executePrivateCatch with that instance as the
		/// state object.
		/// </summary>
		public void executeSubmit( )
		{
			agentewwexportcsv objagentewwexportcsv;
			objagentewwexportcsv = new agentewwexportcsv();
			objagentewwexportcsv.context.SetSubmitInitialConfig(context);
			objagentewwexportcsv.initialize();
			Submit( executePrivateCatch,objagentewwexportcsv);
		}

		/// <summary>
		/// Runs the submitted instance's export. Any exception is written to the event log under
		/// "Design" and then rethrown, so the failure still reaches the caller of the callback.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((agentewwexportcsv)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// Export driver. Only a user who passes the functionality key check gets the five steps,
		/// and their order matters: the file must be open before the header line is written, and
		/// the filters must be loaded before PROCESSDATA copies them into the query values. A step
		/// that leaves returnInSub set ends the run through cleanup. An unauthorized user gets no
		/// file and falls straight to the redirect check and cleanup.
		/// </summary>
		void executePrivate( )
		{
			// The check writes through the out variable GXt_boolean1, which is copied back into
			// AV8IsAuthorized before the test.
			GXt_boolean1 = AV8IsAuthorized;
			new GeneXus.Programs.wwpbaseobjects.secgamisauthbyfunctionalitykey(context ).execute( "agenteww_Execute", out  GXt_boolean1) ;
			AV8IsAuthorized = GXt_boolean1;
			if ( AV8IsAuthorized )
			{
				// Fills AV9WWPContext before any step runs.
				new GeneXus.Programs.wwpbaseobjects.loadwwpcontext(context ).execute( out  AV9WWPContext) ;
				/* Execute user subroutine: 'PREPARECOLUMNS' */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				/* Execute user subroutine: 'PREPAREVARIABLES' */
				S201 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				/* Execute user subroutine: 'PREPARECOLUMNTITLES' */
				S141 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				/* Execute user subroutine: 'PROCESSDATA' */
				S161 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				/* Execute user subroutine: 'CLOSECSVFILE' */
				S191 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			// A redirect queued during the run is carried out here, and wjLoc is cleared after
			// use.
			if (context.WillRedirect())
			{
				context.Redirect( context.wjLoc );
				context.wjLoc = "";
			}
			cleanup();
		}

		/// <summary>
		/// Creates the output file under the application's physical path, where the GxFile built in
		/// initialize is rooted, and opens it for writing. CHECKSTATUS runs after both Create and
		/// OpenWrite. On an error it sets returnInSub, so this routine and executePrivate return
		/// without writing anything.
		/// </summary>
		protected void S111( )
		{
			/* 'PREPARECOLUMNS' Routine */
			returnInSub = false;
			// Scales NumberUtil.Random() by 10000 and truncates to int; for example 0.48213 gives
			// 4821.
			AV14Random = (int)(NumberUtil.Random( )*10000);
			// Str formats the number with a length of 8 and no decimals, and Trim removes the
			// padding, so 4821 gives the name AGENTEWWExportCSV-4821.csv.
			AV12Filename = "AGENTEWWExportCSV-" + StringUtil.Trim( StringUtil.Str( (decimal)(AV14Random), 8, 0)) + ".csv";
			AV11TextFile.Source = AV12Filename;
			AV11TextFile.Create();
			/* Execute user subroutine: 'CHECKSTATUS' */
			S121 ();
			if (returnInSub) return;
			AV11TextFile.OpenWrite("");
			/* Execute user subroutine: 'CHECKSTATUS' */
			S121 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Copies up to three dynamic filter rows from the grid state into the selector, operator
		/// and value fields. Items are read 1-based, one level per count check. With two rows, row
		/// 1 fills the first set, row 2 sets AV34DynamicFiltersEnabled2 and fills the second set,
		/// and AV38DynamicFiltersEnabled3 stays false. Only the AGENTERAZONSOCIAL selector copies
		/// its operator and value, yet the enabled flag is set whatever the selector. Rows past the
		/// third are ignored.
		/// </summary>
		protected void S131( )
		{
			/* 'ADJUSTDYNAMICFILTERS' Routine */
			returnInSub = false;
			if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 1 )
			{
				AV42GridStateDynamicFilter = ((GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter)AV44GridState.gxTpr_Dynamicfilters.Item(1));
				AV31DynamicFiltersSelector1 = AV42GridStateDynamicFilter.gxTpr_Selected;
				if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "AGENTERAZONSOCIAL") == 0 )
				{
					AV32DynamicFiltersOperator1 = AV42GridStateDynamicFilter.gxTpr_Operator;
					AV33AgenteRazonSocial1 = AV42GridStateDynamicFilter.gxTpr_Value;
				}
				if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 2 )
				{
					AV34DynamicFiltersEnabled2 = true;
					AV42GridStateDynamicFilter = ((GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter)AV44GridState.gxTpr_Dynamicfilters.Item(2));
					AV35DynamicFiltersSelector2 = AV42GridStateDynamicFilter.gxTpr_Selected;
					if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "AGENTERAZONSOCIAL") == 0 )
					{
						AV36DynamicFiltersOperator2 = AV42GridStateDynamicFilter.gxTpr_Operator;
						AV37AgenteRazonSocial2 = AV42GridStateDynamicFilter.gxTpr_Value;
					}
					if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 3 )
					{
						AV38DynamicFiltersEnabled3 = true;
						AV42GridStateDynamicFilter = ((GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter)AV44GridState.gxTpr_Dynamicfilters.Item(3));
						AV39DynamicFiltersSelector3 = AV42GridStateDynamicFilter.gxTpr_Selected;
						if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "AGENTERAZONSOCIAL") == 0 )
						{
							AV40DynamicFiltersOperator3 = AV42GridStateDynamicFilter.gxTpr_Operator;
							AV41AgenteRazonSocial3 = AV42GridStateDynamicFilter.gxTpr_Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Chooses the column list and writes the header line. The list stored in the session under
		/// AGENTEWWColumnsSelector wins; only when that entry is empty is it built by
		/// LOADCOLUMNSSELECTOR. The list is sorted by Order once, here, and PROCESSDATA walks the
		/// same sorted list, so each data cell stays under its title.
		/// </summary>
		protected void S141( )
		{
			/* 'PREPARECOLUMNTITLES' Routine */
			returnInSub = false;
			AV15TextFileLine = "";
			if ( StringUtil.StrCmp(AV20Session.Get("AGENTEWWColumnsSelector"), "") != 0 )
			{
				AV19ColumnsSelectorXML = AV20Session.Get("AGENTEWWColumnsSelector");
				AV16ColumnsSelector.FromXml(AV19ColumnsSelectorXML, null, "", "");
			}
			else
			{
				/* Execute user subroutine: 'LOADCOLUMNSSELECTOR' */
				S151 ();
				if (returnInSub) return;
			}
			AV16ColumnsSelector.gxTpr_Columns.Sort("Order");
			AV72GXV1 = 1;
			while ( AV72GXV1 <= AV16ColumnsSelector.gxTpr_Columns.Count )
			{
				AV18ColumnsSelector_Column = ((GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column)AV16ColumnsSelector.gxTpr_Columns.Item(AV72GXV1));
				if ( AV18ColumnsSelector_Column.gxTpr_Isvisible )
				{
					// Each visible title is added with a leading semicolon, and its own semicolons
					// are turned into commas, so a title cannot split into two header cells.
					AV15TextFileLine = AV15TextFileLine + ";" + StringUtil.StringReplace( AV18ColumnsSelector_Column.gxTpr_Displayname, ";", ",");
				}
				AV72GXV1 = (int)(AV72GXV1+1);
			}
			// Drops the leading semicolon by taking the text from its second character: the titles
			// Codigo and Rut build ;Codigo;Rut, which is written as Codigo;Rut. With no visible
			// column the line stays empty and no header is written.
			if ( StringUtil.Len( AV15TextFileLine) > 0 )
			{
				AV11TextFile.WriteLine(StringUtil.Substring( AV15TextFileLine, 2, -1));
			}
		}

		/// <summary>
		/// Copies every filter, range and ordering value into the Agentewwds_ fields and registers
		/// them with dynParam, so the provider can build the SQL through conditional_P00D12. It
		/// then adds the LIKE wildcards and walks the cursor. For each fetched row the visible
		/// columns are formatted into one line and written to the file. The cursor is closed before
		/// returning, both after the last row and when a row subroutine asks to stop.
		/// </summary>
		protected void S161( )
		{
			/* 'PROCESSDATA' Routine */
			returnInSub = false;
			// These copies, not the TF and dynamic filter fields, are what dynParam and the cursor
			// receive.
			AV74Agentewwds_1_dynamicfiltersselector1 = AV31DynamicFiltersSelector1;
			AV75Agentewwds_2_dynamicfiltersoperator1 = AV32DynamicFiltersOperator1;
			AV76Agentewwds_3_agenterazonsocial1 = AV33AgenteRazonSocial1;
			AV77Agentewwds_4_dynamicfiltersenabled2 = AV34DynamicFiltersEnabled2;
			AV78Agentewwds_5_dynamicfiltersselector2 = AV35DynamicFiltersSelector2;
			AV79Agentewwds_6_dynamicfiltersoperator2 = AV36DynamicFiltersOperator2;
			AV80Agentewwds_7_agenterazonsocial2 = AV37AgenteRazonSocial2;
			AV81Agentewwds_8_dynamicfiltersenabled3 = AV38DynamicFiltersEnabled3;
			AV82Agentewwds_9_dynamicfiltersselector3 = AV39DynamicFiltersSelector3;
			AV83Agentewwds_10_dynamicfiltersoperator3 = AV40DynamicFiltersOperator3;
			AV84Agentewwds_11_agenterazonsocial3 = AV41AgenteRazonSocial3;
			AV85Agentewwds_12_tftbcountry = AV46TFtbCountry;
			AV86Agentewwds_13_tftbcountry_sel = AV47TFtbCountry_Sel;
			AV87Agentewwds_14_tfagentecodigo = AV48TFAgenteCodigo;
			AV88Agentewwds_15_tfagentecodigo_to = AV49TFAgenteCodigo_To;
			AV89Agentewwds_16_tfagenterazonsocial = AV50TFAgenteRazonSocial;
			AV90Agentewwds_17_tfagenterazonsocial_sel = AV51TFAgenteRazonSocial_Sel;
			AV91Agentewwds_18_tfagenterut = AV52TFAgenteRut;
			AV92Agentewwds_19_tfagenterut_to = AV53TFAgenteRut_To;
			AV93Agentewwds_20_tfagentedireccion = AV54TFAgenteDireccion;
			AV94Agentewwds_21_tfagentedireccion_sel = AV55TFAgenteDireccion_Sel;
			AV95Agentewwds_22_tfagentecomuna = AV56TFAgenteComuna;
			AV96Agentewwds_23_tfagentecomuna_sel = AV57TFAgenteComuna_Sel;
			AV97Agentewwds_24_tfagenteciudad = AV58TFAgenteCiudad;
			AV98Agentewwds_25_tfagenteciudad_sel = AV59TFAgenteCiudad_Sel;
			AV99Agentewwds_26_tfagentetelefono = AV60TFAgenteTelefono;
			AV100Agentewwds_27_tfagentetelefono_sel = AV61TFAgenteTelefono_Sel;
			AV101Agentewwds_28_tfagentenombrecorto = AV62TFAgenteNombreCorto;
			AV102Agentewwds_29_tfagentenombrecorto_sel = AV63TFAgenteNombreCorto_Sel;
			AV103Agentewwds_30_tfagentecorreo = AV64TFAgenteCorreo;
			AV104Agentewwds_31_tfagentecorreo_sel = AV65TFAgenteCorreo_Sel;
			AV105Agentewwds_32_tfagenteestado = AV66TFAgenteEstado;
			AV106Agentewwds_33_tfagenteestado_to = AV67TFAgenteEstado_To;
			AV107Agentewwds_34_tfagenteventaacc = AV68TFAgenteVentaAcc;
			AV108Agentewwds_35_tfagenteventaacc_sel = AV69TFAgenteVentaAcc_Sel;
			// The position in the object array sets the dynConstraints index that
			// getDynamicStatement reads. Indices 0 to 34 are filter values, 35 to 46 the row
			// fields, 47 the ordering column and 48 the descending flag. Adding or moving an entry
			// here needs the same change in getDynamicStatement.
			pr_acta.dynParam(0, new Object[]{ new Object[]{
				AV74Agentewwds_1_dynamicfiltersselector1 ,
				AV75Agentewwds_2_dynamicfiltersoperator1 ,
				AV76Agentewwds_3_agenterazonsocial1 ,
				AV77Agentewwds_4_dynamicfiltersenabled2 ,
				AV78Agentewwds_5_dynamicfiltersselector2 ,
				AV79Agentewwds_6_dynamicfiltersoperator2 ,
				AV80Agentewwds_7_agenterazonsocial2 ,
				AV81Agentewwds_8_dynamicfiltersenabled3 ,
				AV82Agentewwds_9_dynamicfiltersselector3 ,
				AV83Agentewwds_10_dynamicfiltersoperator3 ,
				AV84Agentewwds_11_agenterazonsocial3 ,
				AV86Agentewwds_13_tftbcountry_sel ,
				AV85Agentewwds_12_tftbcountry ,
				AV87Agentewwds_14_tfagentecodigo ,
				AV88Agentewwds_15_tfagentecodigo_to ,
				AV90Agentewwds_17_tfagenterazonsocial_sel ,
				AV89Agentewwds_16_tfagenterazonsocial ,
				AV91Agentewwds_18_tfagenterut ,
				AV92Agentewwds_19_tfagenterut_to ,
				AV94Agentewwds_21_tfagentedireccion_sel ,
				AV93Agentewwds_20_tfagentedireccion ,
				AV96Agentewwds_23_tfagentecomuna_sel ,
				AV95Agentewwds_22_tfagentecomuna ,
				AV98Agentewwds_25_tfagenteciudad_sel ,
				AV97Agentewwds_24_tfagenteciudad ,
				AV100Agentewwds_27_tfagentetelefono_sel ,
				AV99Agentewwds_26_tfagentetelefono ,
				AV102Agentewwds_29_tfagentenombrecorto_sel ,
				AV101Agentewwds_28_tfagentenombrecorto ,
				AV104Agentewwds_31_tfagentecorreo_sel ,
				AV103Agentewwds_30_tfagentecorreo ,
				AV105Agentewwds_32_tfagenteestado ,
				AV106Agentewwds_33_tfagenteestado_to ,
				AV108Agentewwds_35_tfagenteventaacc_sel ,
				AV107Agentewwds_34_tfagenteventaacc ,
				A1230AgenteRazonSocial ,
				A1tbCountry ,
				A1212AgenteCodigo ,
				A1231AgenteRut ,
				A1232AgenteDireccion ,
				A1233AgenteComuna ,
				A1234AgenteCiudad ,
				A1235AgenteTelefono ,
				A1236AgenteNombreCorto ,
				A1237AgenteCorreo ,
				A1238AgenteEstado ,
				A1239AgenteVentaAcc ,
				AV29OrderedBy ,
				AV30OrderedDsc } ,
				new int[]{
				2, 10, 2, 10, 2, 3, 3, 4, 4, 2, 2, 10, 3, 4, 10, 10, 10, 10, 10, 10, 10, 2, 10, 10, 2, 10
				}
			});
			// Text filters become prefix patterns: trailing blanks are removed and % is appended,
			// so Acme becomes Acme% and LIKE matches names starting with Acme. Each dynamic filter
			// value fills two cursor slots, one per operator. For operator 1 the SQL also puts %
			// in front, which turns the match into a contains search.
			lV76Agentewwds_3_agenterazonsocial1 = StringUtil.Concat( StringUtil.RTrim( AV76Agentewwds_3_agenterazonsocial1), "%", "");
			lV76Agentewwds_3_agenterazonsocial1 = StringUtil.Concat( StringUtil.RTrim( AV76Agentewwds_3_agenterazonsocial1), "%", "");
			lV80Agentewwds_7_agenterazonsocial2 = StringUtil.Concat( StringUtil.RTrim( AV80Agentewwds_7_agenterazonsocial2), "%", "");
			lV80Agentewwds_7_agenterazonsocial2 = StringUtil.Concat( StringUtil.RTrim( AV80Agentewwds_7_agenterazonsocial2), "%", "");
			lV84Agentewwds_11_agenterazonsocial3 = StringUtil.Concat( StringUtil.RTrim( AV84Agentewwds_11_agenterazonsocial3), "%", "");
			lV84Agentewwds_11_agenterazonsocial3 = StringUtil.Concat( StringUtil.RTrim( AV84Agentewwds_11_agenterazonsocial3), "%", "");
			// The country text is right-padded with % to three characters instead of getting a
			// single % appended: C becomes C%%, and CL becomes CL%.
			lV85Agentewwds_12_tftbcountry = StringUtil.PadR( StringUtil.RTrim( AV85Agentewwds_12_tftbcountry), 3, "%");
			lV89Agentewwds_16_tfagenterazonsocial = StringUtil.Concat( StringUtil.RTrim( AV89Agentewwds_16_tfagenterazonsocial), "%", "");
			lV93Agentewwds_20_tfagentedireccion = StringUtil.Concat( StringUtil.RTrim( AV93Agentewwds_20_tfagentedireccion), "%", "");
			lV95Agentewwds_22_tfagentecomuna = StringUtil.Concat( StringUtil.RTrim( AV95Agentewwds_22_tfagentecomuna), "%", "");
			lV97Agentewwds_24_tfagenteciudad = StringUtil.Concat( StringUtil.RTrim( AV97Agentewwds_24_tfagenteciudad), "%", "");
			lV99Agentewwds_26_tfagentetelefono = StringUtil.Concat( StringUtil.RTrim( AV99Agentewwds_26_tfagentetelefono), "%", "");
			lV101Agentewwds_28_tfagentenombrecorto = StringUtil.Concat( StringUtil.RTrim( AV101Agentewwds_28_tfagentenombrecorto), "%", "");
			lV103Agentewwds_30_tfagentecorreo = StringUtil.Concat( StringUtil.RTrim( AV103Agentewwds_30_tfagentecorreo), "%", "");
			lV107Agentewwds_34_tfagenteventaacc = StringUtil.Concat( StringUtil.RTrim( AV107Agentewwds_34_tfagenteventaacc), "%", "");
			/* Using cursor P00D12 */
			pr_acta.execute(0, new Object[] {lV76Agentewwds_3_agenterazonsocial1, lV76Agentewwds_3_agenterazonsocial1, lV80Agentewwds_7_agenterazonsocial2, lV80Agentewwds_7_agenterazonsocial2, lV84Agentewwds_11_agenterazonsocial3, lV84Agentewwds_11_agenterazonsocial3, lV85Agentewwds_12_tftbcountry, AV86Agentewwds_13_tftbcountry_sel, AV87Agentewwds_14_tfagentecodigo, AV88Agentewwds_15_tfagentecodigo_to, lV89Agentewwds_16_tfagenterazonsocial, AV90Agentewwds_17_tfagenterazonsocial_sel, AV91Agentewwds_18_tfagenterut, AV92Agentewwds_19_tfagenterut_to, lV93Agentewwds_20_tfagentedireccion, AV94Agentewwds_21_tfagentedireccion_sel, lV95Agentewwds_22_tfagentecomuna, AV96Agentewwds_23_tfagentecomuna_sel, lV97Agentewwds_24_tfagenteciudad, AV98Agentewwds_25_tfagenteciudad_sel, lV99Agentewwds_26_tfagentetelefono, AV100Agentewwds_27_tfagentetelefono_sel, lV101Agentewwds_28_tfagentenombrecorto, AV102Agentewwds_29_tfagentenombrecorto_sel, lV103Agentewwds_30_tfagentecorreo, AV104Agentewwds_31_tfagentecorreo_sel, AV105Agentewwds_32_tfagenteestado, AV106Agentewwds_33_tfagenteestado_to, lV107Agentewwds_34_tfagenteventaacc, AV108Agentewwds_35_tfagenteventaacc_sel});
			// The execute call above opens the cursor with 30 values, whose order matches the
			// slots of GXv_int1 in conditional_P00D12. Status 101 marks the end of the rows, so an
			// empty result writes no data line and the file holds at most the header.
			while ( (pr_acta.getStatus(0) != 101) )
			{
				// Each fetch fills the one-element P00D12_ buffers through getResults. The values
				// are copied into the row fields used below, and the n-prefixed fields take the
				// wasNull flag of each nullable column.
				A1239AgenteVentaAcc = P00D12_A1239AgenteVentaAcc[0];
				n1239AgenteVentaAcc = P00D12_n1239AgenteVentaAcc[0];
				A1238AgenteEstado = P00D12_A1238AgenteEstado[0];
				n1238AgenteEstado = P00D12_n1238AgenteEstado[0];
				A1237AgenteCorreo = P00D12_A1237AgenteCorreo[0];
				n1237AgenteCorreo = P00D12_n1237AgenteCorreo[0];
				A1236AgenteNombreCorto = P00D12_A1236AgenteNombreCorto[0];
				n1236AgenteNombreCorto = P00D12_n1236AgenteNombreCorto[0];
				A1235AgenteTelefono = P00D12_A1235AgenteTelefono[0];
				n1235AgenteTelefono = P00D12_n1235AgenteTelefono[0];
				A1234AgenteCiudad = P00D12_A1234AgenteCiudad[0];
				n1234AgenteCiudad = P00D12_n1234AgenteCiudad[0];
				A1233AgenteComuna = P00D12_A1233AgenteComuna[0];
				n1233AgenteComuna = P00D12_n1233AgenteComuna[0];
				A1232AgenteDireccion = P00D12_A1232AgenteDireccion[0];
				n1232AgenteDireccion = P00D12_n1232AgenteDireccion[0];
				A1231AgenteRut = P00D12_A1231AgenteRut[0];
				n1231AgenteRut = P00D12_n1231AgenteRut[0];
				A1212AgenteCodigo = P00D12_A1212AgenteCodigo[0];
				A1tbCountry = P00D12_A1tbCountry[0];
				A1230AgenteRazonSocial = P00D12_A1230AgenteRazonSocial[0];
				n1230AgenteRazonSocial = P00D12_n1230AgenteRazonSocial[0];
				// Line text and visible-cell count start empty for each row.
				AV15TextFileLine = "";
				AV25VisibleColumnCount = 0;
				/* Execute user subroutine: 'LOADCURRENTROW' */
				S172 ();
				if ( returnInSub )
				{
					pr_acta.close(0);
					returnInSub = true;
					if (true) return;
				}
				// Walks the same sorted column list as the header. A visible column whose name
				// matches none of the branches below still gets its separator and is counted,
				// which leaves an empty cell in its place.
				AV109GXV2 = 1;
				while ( AV109GXV2 <= AV16ColumnsSelector.gxTpr_Columns.Count )
				{
					AV18ColumnsSelector_Column = ((GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column)AV16ColumnsSelector.gxTpr_Columns.Item(AV109GXV2));
					if ( AV18ColumnsSelector_Column.gxTpr_Isvisible )
					{
						// A separator goes before every visible cell but the first, so a blank cell
						// keeps its place under its title.
						if ( AV25VisibleColumnCount > 0 )
						{
							AV15TextFileLine += ";";
						}
						// Text columns have their semicolons replaced by commas before they go
						// through wwp_export_securetext, and that call's result is appended to the
						// line.
						if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "tbCountry") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1tbCountry, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteCodigo") == 0 )
						{
							// Numbers are written with StringUtil.Str at lengths 9 for the code,
							// 10 for Rut and 4 for Estado, with no decimals. Unlike the file name,
							// this text is not trimmed, so any padding Str adds stays in the cell.
							AV15TextFileLine += StringUtil.Str( (decimal)(A1212AgenteCodigo), 9, 0);
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteRazonSocial") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1230AgenteRazonSocial, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteRut") == 0 )
						{
							AV15TextFileLine += StringUtil.Str( (decimal)(A1231AgenteRut), 10, 0);
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteDireccion") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1232AgenteDireccion, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteComuna") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1233AgenteComuna, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteCiudad") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1234AgenteCiudad, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteTelefono") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1235AgenteTelefono, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteNombreCorto") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1236AgenteNombreCorto, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteCorreo") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1237AgenteCorreo, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteEstado") == 0 )
						{
							AV15TextFileLine += StringUtil.Str( (decimal)(A1238AgenteEstado), 4, 0);
						}
						else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "AgenteVentaAcc") == 0 )
						{
							GXt_char2 = AV15TextFileLine;
							new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1239AgenteVentaAcc, ";", ","), out  GXt_char2) ;
							AV15TextFileLine += GXt_char2;
						}
						// Counts the visible cells of this row.
						AV25VisibleColumnCount = (long)(AV25VisibleColumnCount+1);
					}
					AV109GXV2 = (int)(AV109GXV2+1);
				}
				/* Execute user subroutine: 'LOADCURRENTROWAUX' */
				S182 ();
				if ( returnInSub )
				{
					pr_acta.close(0);
					returnInSub = true;
					if (true) return;
				}
				// Every fetched row writes a line, even when no column is visible, and readNext
				// advances the cursor before the status is tested again.
				AV11TextFile.WriteLine(AV15TextFileLine);
				pr_acta.readNext(0);
			}
			// Normal end of the rows: the cursor is closed here.
			pr_acta.close(0);
		}

		/// <summary>
		/// Closes the file and, when CHECKSTATUS finds no error, attaches it to the response by its
		/// absolute path. The CSV content type and the attachment header are set only for requests
		/// that are not Ajax. The download is always named AGENTEWWExportCSV.csv, whatever random
		/// name the file has on disk.
		/// </summary>
		protected void S191( )
		{
			/* 'CLOSECSVFILE' Routine */
			returnInSub = false;
			AV11TextFile.Close();
			/* Execute user subroutine: 'CHECKSTATUS' */
			S121 ();
			if (returnInSub) return;
			if ( AV11TextFile.ErrCode == 0 )
			{
				if ( ! (context.isAjaxRequest( )) )
				{
					AV28HttpResponse.AppendHeader("Content-Type", "text/csv");
				}
				if ( ! (context.isAjaxRequest( )) )
				{
					AV28HttpResponse.AppendHeader("Content-Disposition", "attachment;filename=AGENTEWWExportCSV.csv");
				}
				AV28HttpResponse.AddFile(AV11TextFile.GetAbsoluteName());
			}
		}

		/// <summary>
		/// Error check run after each file operation. On a nonzero ErrCode it clears the file name,
		/// closes the file, writes ErrDescription into the response in place of the file and sets
		/// nUserReturn to 1. It then performs any pending redirect and sets returnInSub, which
		/// makes every caller up to executePrivate return.
		/// </summary>
		protected void S121( )
		{
			/* 'CHECKSTATUS' Routine */
			returnInSub = false;
			if ( AV11TextFile.ErrCode != 0 )
			{
				AV12Filename = "";
				AV13ErrorMessage = AV11TextFile.ErrDescription;
				AV11TextFile.Close();
				AV28HttpResponse.AddString(AV13ErrorMessage);
				context.nUserReturn = 1;
				if (context.WillRedirect())
				{
					context.Redirect( context.wjLoc );
					context.wjLoc = "";
				}
				returnInSub = true;
				if (true) return;
			}
		}

		/// <summary>
		/// Builds the default column list: the twelve Agente columns, each visible, in the same
		/// order as the sort columns in conditional_P00D12. A saved user layout from
		/// loadcolumnsselectorstate, when not blank, is parsed into AV17ColumnsSelectorAux. It is
		/// then passed with the defaults to wwp_columnselector_updatecolumns, while a blank value
		/// keeps the defaults as built.
		/// </summary>
		protected void S151( )
		{
			/* 'LOADCOLUMNSSELECTOR' Routine */
			returnInSub = false;
			AV16ColumnsSelector = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "tbCountry",  "",  "Pais Código",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteCodigo",  "",  "Codigo",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteRazonSocial",  "",  "Razon Social",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteRut",  "",  "Rut",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteDireccion",  "",  "Agente Direccion",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteComuna",  "",  "Agente Comuna",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteCiudad",  "",  "Agente Ciudad",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteTelefono",  "",  "Agente Telefono",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteNombreCorto",  "",  "Agente Nombre Corto",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteCorreo",  "",  "Agente Correo",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteEstado",  "",  "Agente Estado",  true,  "") ;
			new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector,  "AgenteVentaAcc",  "",  "Agente Venta Acc",  true,  "") ;
			GXt_char2 = AV21UserCustomValue;
			new GeneXus.Programs.wwpbaseobjects.loadcolumnsselectorstate(context ).execute(  "AGENTEWWColumnsSelector", out  GXt_char2) ;
			AV21UserCustomValue = GXt_char2;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21UserCustomValue)) )
			{
				AV17ColumnsSelectorAux.FromXml(AV21UserCustomValue, null, "", "");
				new GeneXus.Programs.wwpbaseobjects.wwp_columnselector_updatecolumns(context ).execute(  ref AV17ColumnsSelectorAux, ref  AV16ColumnsSelector) ;
			}
		}

		/// <summary>
		/// Loads the grid state from the session entry AGENTEWWGridState, or from loadgridstate
		/// when that entry is empty, and copies its ordering and column filters into the TF fields.
		/// Filter values are matched by exact name. An unknown name is ignored, and a repeated name
		/// overwrites the earlier value. ADJUSTDYNAMICFILTERS then reads the dynamic filters from
		/// the same grid state.
		/// </summary>
		protected void S201( )
		{
			/* 'PREPAREVARIABLES' Routine */
			returnInSub = false;
			if ( StringUtil.StrCmp(AV20Session.Get("AGENTEWWGridState"), "") == 0 )
			{
				AV44GridState.FromXml(new GeneXus.Programs.wwpbaseobjects.loadgridstate(context).executeUdp( "AGENTEWWGridState"), null, "", "");
			}
			else
			{
				AV44GridState.FromXml(AV20Session.Get("AGENTEWWGridState"), null, "", "");
			}
			// Ordering is taken as stored. conditional_P00D12 maps values 1 to 12 to a column and
			// uses the key order for anything else.
			AV29OrderedBy = AV44GridState.gxTpr_Orderedby;
			AV30OrderedDsc = AV44GridState.gxTpr_Ordereddsc;
			AV110GXV3 = 1;
			while ( AV110GXV3 <= AV44GridState.gxTpr_Filtervalues.Count )
			{
				AV45GridStateFilterValue = ((GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue)AV44GridState.gxTpr_Filtervalues.Item(AV110GXV3));
				if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFTBCOUNTRY") == 0 )
				{
					AV46TFtbCountry = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFTBCOUNTRY_SEL") == 0 )
				{
					AV47TFtbCountry_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTECODIGO") == 0 )
				{
					// Range filters take Value as the lower bound and Valueto as the upper one,
					// parsed with a period as the decimal separator and cast to the field's
					// integer type. A bound that ends up 0 adds no condition later. For example,
					// Value 5 with a Valueto that parses to 0 gives only AgenteCodigo >= 5.
					AV48TFAgenteCodigo = (int)(NumberUtil.Val( AV45GridStateFilterValue.gxTpr_Value, "."));
					AV49TFAgenteCodigo_To = (int)(NumberUtil.Val( AV45GridStateFilterValue.gxTpr_Valueto, "."));
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTERAZONSOCIAL") == 0 )
				{
					AV50TFAgenteRazonSocial = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTERAZONSOCIAL_SEL") == 0 )
				{
					AV51TFAgenteRazonSocial_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTERUT") == 0 )
				{
					AV52TFAgenteRut = (long)(NumberUtil.Val( AV45GridStateFilterValue.gxTpr_Value, "."));
					AV53TFAgenteRut_To = (long)(NumberUtil.Val( AV45GridStateFilterValue.gxTpr_Valueto, "."));
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTEDIRECCION") == 0 )
				{
					AV54TFAgenteDireccion = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTEDIRECCION_SEL") == 0 )
				{
					AV55TFAgenteDireccion_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTECOMUNA") == 0 )
				{
					AV56TFAgenteComuna = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTECOMUNA_SEL") == 0 )
				{
					AV57TFAgenteComuna_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTECIUDAD") == 0 )
				{
					AV58TFAgenteCiudad = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTECIUDAD_SEL") == 0 )
				{
					AV59TFAgenteCiudad_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTETELEFONO") == 0 )
				{
					AV60TFAgenteTelefono = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTETELEFONO_SEL") == 0 )
				{
					AV61TFAgenteTelefono_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTENOMBRECORTO") == 0 )
				{
					AV62TFAgenteNombreCorto = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTENOMBRECORTO_SEL") == 0 )
				{
					AV63TFAgenteNombreCorto_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTECORREO") == 0 )
				{
					AV64TFAgenteCorreo = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTECORREO_SEL") == 0 )
				{
					AV65TFAgenteCorreo_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTEESTADO") == 0 )
				{
					AV66TFAgenteEstado = (short)(NumberUtil.Val( AV45GridStateFilterValue.gxTpr_Value, "."));
					AV67TFAgenteEstado_To = (short)(NumberUtil.Val( AV45GridStateFilterValue.gxTpr_Valueto, "."));
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTEVENTAACC") == 0 )
				{
					AV68TFAgenteVentaAcc = AV45GridStateFilterValue.gxTpr_Value;
				}
				else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFAGENTEVENTAACC_SEL") == 0 )
				{
					AV69TFAgenteVentaAcc_Sel = AV45GridStateFilterValue.gxTpr_Value;
				}
				AV110GXV3 = (int)(AV110GXV3+1);
			}
			/* Execute user subroutine: 'ADJUSTDYNAMICFILTERS' */
			S131 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Per-row step run before the cells are built. It only clears returnInSub, so PROCESSDATA
		/// always continues past it.
		/// </summary>
		protected void S172( )
		{
			/* 'LOADCURRENTROW' Routine */
			returnInSub = false;
		}

		/// <summary>
		/// Per-row step run after the cells are built and before the line is written. It only
		/// clears returnInSub.
		/// </summary>
		protected void S182( )
		{
			/* 'LOADCURRENTROWAUX' Routine */
			returnInSub = false;
		}

		/// <summary>
		/// Closes cursors, runs the base cleanup, closes connections only for a standalone
		/// instance, and then calls ExitApp. Every exit path of executePrivate and webExecute ends
		/// here.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			base.cleanup( );
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every field before a run. Both country filters start at CL, so unless the grid
		/// state supplies its own TFTBCOUNTRY_SEL value, the export keeps only rows with tbCountry
		/// = CL. The P00D12_ arrays are one-element buffers that the provider fills for each row.
		/// Their order in the array given to DataStoreProvider must match the buf indices in
		/// getResults.
		/// </summary>
		public override void initialize( )
		{
			GXKey = "";
			gxfirstwebparm = "";
			AV9WWPContext = new GeneXus.Programs.wwpbaseobjects.SdtWWPContext(context);
			AV12Filename = "";
			// The file object is rooted at the application's physical path, which is where Create
			// places the export.
			AV11TextFile = new GxFile( context.GetPhysicalPath());
			AV44GridState = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState(context);
			AV42GridStateDynamicFilter = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter(context);
			AV31DynamicFiltersSelector1 = "";
			AV33AgenteRazonSocial1 = "";
			AV35DynamicFiltersSelector2 = "";
			AV37AgenteRazonSocial2 = "";
			AV39DynamicFiltersSelector3 = "";
			AV41AgenteRazonSocial3 = "";
			AV15TextFileLine = "";
			AV20Session = context.GetSession();
			AV19ColumnsSelectorXML = "";
			AV16ColumnsSelector = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
			AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
			AV74Agentewwds_1_dynamicfiltersselector1 = "";
			AV76Agentewwds_3_agenterazonsocial1 = "";
			AV78Agentewwds_5_dynamicfiltersselector2 = "";
			AV80Agentewwds_7_agenterazonsocial2 = "";
			AV82Agentewwds_9_dynamicfiltersselector3 = "";
			AV84Agentewwds_11_agenterazonsocial3 = "";
			AV85Agentewwds_12_tftbcountry = "";
			AV46TFtbCountry = "CL";
			AV86Agentewwds_13_tftbcountry_sel = "";
			AV47TFtbCountry_Sel = "CL";
			AV89Agentewwds_16_tfagenterazonsocial = "";
			AV50TFAgenteRazonSocial = "";
			AV90Agentewwds_17_tfagenterazonsocial_sel = "";
			AV51TFAgenteRazonSocial_Sel = "";
			AV93Agentewwds_20_tfagentedireccion = "";
			AV54TFAgenteDireccion = "";
			AV94Agentewwds_21_tfagentedireccion_sel = "";
			AV55TFAgenteDireccion_Sel = "";
			AV95Agentewwds_22_tfagentecomuna = "";
			AV56TFAgenteComuna = "";
			AV96Agentewwds_23_tfagentecomuna_sel = "";
			AV57TFAgenteComuna_Sel = "";
			AV97Agentewwds_24_tfagenteciudad = "";
			AV58TFAgenteCiudad = "";
			AV98Agentewwds_25_tfagenteciudad_sel = "";
			AV59TFAgenteCiudad_Sel = "";
			AV99Agentewwds_26_tfagentetelefono = "";
			AV60TFAgenteTelefono = "";
			AV100Agentewwds_27_tfagentetelefono_sel = "";
			AV61TFAgenteTelefono_Sel = "";
			AV101Agentewwds_28_tfagentenombrecorto = "";
			AV62TFAgenteNombreCorto = "";
			AV102Agentewwds_29_tfagentenombrecorto_sel = "";
			AV63TFAgenteNombreCorto_Sel = "";
			AV103Agentewwds_30_tfagentecorreo = "";
			AV64TFAgenteCorreo = "";
			AV104Agentewwds_31_tfagentecorreo_sel = "";
			AV65TFAgenteCorreo_Sel = "";
			AV107Agentewwds_34_tfagenteventaacc = "";
			AV68TFAgenteVentaAcc = "";
			AV108Agentewwds_35_tfagenteventaacc_sel = "";
			AV69TFAgenteVentaAcc_Sel = "";
			scmdbuf = "";
			lV76Agentewwds_3_agenterazonsocial1 = "";
			lV80Agentewwds_7_agenterazonsocial2 = "";
			lV84Agentewwds_11_agenterazonsocial3 = "";
			lV85Agentewwds_12_tftbcountry = "";
			lV89Agentewwds_16_tfagenterazonsocial = "";
			lV93Agentewwds_20_tfagentedireccion = "";
			lV95Agentewwds_22_tfagentecomuna = "";
			lV97Agentewwds_24_tfagenteciudad = "";
			lV99Agentewwds_26_tfagentetelefono = "";
			lV101Agentewwds_28_tfagentenombrecorto = "";
			lV103Agentewwds_30_tfagentecorreo = "";
			lV107Agentewwds_34_tfagenteventaacc = "";
			A1230AgenteRazonSocial = "";
			A1tbCountry = "";
			A1232AgenteDireccion = "";
			A1233AgenteComuna = "";
			A1234AgenteCiudad = "";
			A1235AgenteTelefono = "";
			A1236AgenteNombreCorto = "";
			A1237AgenteCorreo = "";
			A1239AgenteVentaAcc = "";
			P00D12_A1239AgenteVentaAcc = new string[] {""} ;
			P00D12_n1239AgenteVentaAcc = new bool[] {false} ;
			P00D12_A1238AgenteEstado = new short[1] ;
			P00D12_n1238AgenteEstado = new bool[] {false} ;
			P00D12_A1237AgenteCorreo = new string[] {""} ;
			P00D12_n1237AgenteCorreo = new bool[] {false} ;
			P00D12_A1236AgenteNombreCorto = new string[] {""} ;
			P00D12_n1236AgenteNombreCorto = new bool[] {false} ;
			P00D12_A1235AgenteTelefono = new string[] {""} ;
			P00D12_n1235AgenteTelefono = new bool[] {false} ;
			P00D12_A1234AgenteCiudad = new string[] {""} ;
			P00D12_n1234AgenteCiudad = new bool[] {false} ;
			P00D12_A1233AgenteComuna = new string[] {""} ;
			P00D12_n1233AgenteComuna = new bool[] {false} ;
			P00D12_A1232AgenteDireccion = new string[] {""} ;
			P00D12_n1232AgenteDireccion = new bool[] {false} ;
			P00D12_A1231AgenteRut = new long[1] ;
			P00D12_n1231AgenteRut = new bool[] {false} ;
			P00D12_A1212AgenteCodigo = new int[1] ;
			P00D12_A1tbCountry = new string[] {""} ;
			P00D12_A1230AgenteRazonSocial = new string[] {""} ;
			P00D12_n1230AgenteRazonSocial = new bool[] {false} ;
			AV28HttpResponse = new GeneXus.Http.Server.GxHttpResponse( context);
			AV13ErrorMessage = "";
			AV21UserCustomValue = "";
			GXt_char2 = "";
			AV17ColumnsSelectorAux = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
			AV45GridStateFilterValue = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue(context);
			// Cursor 0 of this provider is P00D12; agentewwexportcsv__acta supplies its SQL and
			// copies each row into the buffers listed here.
			pr_acta = new DataStoreProvider(context, new agentewwexportcsv__acta(),
				new Object[][] {
					new Object[] {
					P00D12_A1239AgenteVentaAcc, P00D12_n1239AgenteVentaAcc, P00D12_A1238AgenteEstado, P00D12_n1238AgenteEstado, P00D12_A1237AgenteCorreo, P00D12_n1237AgenteCorreo, P00D12_A1236AgenteNombreCorto, P00D12_n1236AgenteNombreCorto, P00D12_A1235AgenteTelefono, P00D12_n1235AgenteTelefono,
					P00D12_A1234AgenteCiudad, P00D12_n1234AgenteCiudad, P00D12_A1233AgenteComuna, P00D12_n1233AgenteComuna, P00D12_A1232AgenteDireccion, P00D12_n1232AgenteDireccion, P00D12_A1231AgenteRut, P00D12_n1231AgenteRut, P00D12_A1212AgenteCodigo, P00D12_A1tbCountry,
					P00D12_A1230AgenteRazonSocial, P00D12_n1230AgenteRazonSocial
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short gxcookieaux;
		private short nGotPars ;
		private short GxWebError ;
		private short AV32DynamicFiltersOperator1 ;
		private short AV36DynamicFiltersOperator2 ;
		private short AV40DynamicFiltersOperator3 ;
		private short AV75Agentewwds_2_dynamicfiltersoperator1 ;
		private short AV79Agentewwds_6_dynamicfiltersoperator2 ;
		private short AV83Agentewwds_10_dynamicfiltersoperator3 ;
		private short AV105Agentewwds_32_tfagenteestado ;
		private short AV66TFAgenteEstado ;
		private short AV106Agentewwds_33_tfagenteestado_to ;
		private short AV67TFAgenteEstado_To ;
		private short A1238AgenteEstado ;
		private short AV29OrderedBy ;
		private int AV14Random ;
		private int AV72GXV1 ;
		private int AV87Agentewwds_14_tfagentecodigo ;
		private int AV48TFAgenteCodigo ;
		private int AV88Agentewwds_15_tfagentecodigo_to ;
		private int AV49TFAgenteCodigo_To ;
		private int A1212AgenteCodigo ;
		private int AV109GXV2 ;
		private int AV110GXV3 ;
		private long AV91Agentewwds_18_tfagenterut ;
		private long AV52TFAgenteRut ;
		private long AV92Agentewwds_19_tfagenterut_to ;
		private long AV53TFAgenteRut_To ;
		private long A1231AgenteRut ;
		private long AV25VisibleColumnCount ;
		private string GXKey ;
		private string gxfirstwebparm ;
		private string AV85Agentewwds_12_tftbcountry ;
		private string AV46TFtbCountry ;
		private string AV86Agentewwds_13_tftbcountry_sel ;
		private string AV47TFtbCountry_Sel ;
		private string scmdbuf ;
		private string lV85Agentewwds_12_tftbcountry ;
		private string A1tbCountry ;
		private string GXt_char2 ;
		private bool entryPointCalled ;
		private bool toggleJsOutput ;
		private bool AV8IsAuthorized ;
		private bool GXt_boolean1 ;
		/// <summary>
		/// Set by a subroutine to make its callers return; every subroutine clears it on entry.
		/// </summary>
		private bool returnInSub ;
		private bool AV34DynamicFiltersEnabled2 ;
		private bool AV38DynamicFiltersEnabled3 ;
		private bool AV77Agentewwds_4_dynamicfiltersenabled2 ;
		private bool AV81Agentewwds_8_dynamicfiltersenabled3 ;
		private bool AV30OrderedDsc ;
		private bool n1239AgenteVentaAcc ;
		private bool n1238AgenteEstado ;
		private bool n1237AgenteCorreo ;
		private bool n1236AgenteNombreCorto ;
		private bool n1235AgenteTelefono ;
		private bool n1234AgenteCiudad ;
		private bool n1233AgenteComuna ;
		private bool n1232AgenteDireccion ;
		private bool n1231AgenteRut ;
		private bool n1230AgenteRazonSocial ;
		private string AV15TextFileLine ;
		private string AV19ColumnsSelectorXML ;
		private string AV21UserCustomValue ;
		private string AV12Filename ;
		private string AV31DynamicFiltersSelector1 ;
		private string AV33AgenteRazonSocial1 ;
		private string AV35DynamicFiltersSelector2 ;
		private string AV37AgenteRazonSocial2 ;
		private string AV39DynamicFiltersSelector3 ;
		private string AV41AgenteRazonSocial3 ;
		private string AV74Agentewwds_1_dynamicfiltersselector1 ;
		private string AV76Agentewwds_3_agenterazonsocial1 ;
		private string AV78Agentewwds_5_dynamicfiltersselector2 ;
		private string AV80Agentewwds_7_agenterazonsocial2 ;
		private string AV82Agentewwds_9_dynamicfiltersselector3 ;
		private string AV84Agentewwds_11_agenterazonsocial3 ;
		private string AV89Agentewwds_16_tfagenterazonsocial ;
		private string AV50TFAgenteRazonSocial ;
		private string AV90Agentewwds_17_tfagenterazonsocial_sel ;
		private string AV51TFAgenteRazonSocial_Sel ;
		private string AV93Agentewwds_20_tfagentedireccion ;
		private string AV54TFAgenteDireccion ;
		private string AV94Agentewwds_21_tfagentedireccion_sel ;
		private string AV55TFAgenteDireccion_Sel ;
		private string AV95Agentewwds_22_tfagentecomuna ;
		private string AV56TFAgenteComuna ;
		private string AV96Agentewwds_23_tfagentecomuna_sel ;
		private string AV57TFAgenteComuna_Sel ;
		private string AV97Agentewwds_24_tfagenteciudad ;
		private string AV58TFAgenteCiudad ;
		private string AV98Agentewwds_25_tfagenteciudad_sel ;
		private string AV59TFAgenteCiudad_Sel ;
		private string AV99Agentewwds_26_tfagentetelefono ;
		private string AV60TFAgenteTelefono ;
		private string AV100Agentewwds_27_tfagentetelefono_sel ;
		private string AV61TFAgenteTelefono_Sel ;
		private string AV101Agentewwds_28_tfagentenombrecorto ;
		private string AV62TFAgenteNombreCorto ;
		private string AV102Agentewwds_29_tfagentenombrecorto_sel ;
		private string AV63TFAgenteNombreCorto_Sel ;
		private string AV103Agentewwds_30_tfagentecorreo ;
		private string AV64TFAgenteCorreo ;
		private string AV104Agentewwds_31_tfagentecorreo_sel ;
		private string AV65TFAgenteCorreo_Sel ;
		private string AV107Agentewwds_34_tfagenteventaacc ;
		private string AV68TFAgenteVentaAcc ;
		private string AV108Agentewwds_35_tfagenteventaacc_sel ;
		private string AV69TFAgenteVentaAcc_Sel ;
		private string lV76Agentewwds_3_agenterazonsocial1 ;
		private string lV80Agentewwds_7_agenterazonsocial2 ;
		private string lV84Agentewwds_11_agenterazonsocial3 ;
		private string lV89Agentewwds_16_tfagenterazonsocial ;
		private string lV93Agentewwds_20_tfagentedireccion ;
		private string lV95Agentewwds_22_tfagentecomuna ;
		private string lV97Agentewwds_24_tfagenteciudad ;
		private string lV99Agentewwds_26_tfagentetelefono ;
		private string lV101Agentewwds_28_tfagentenombrecorto ;
		private string lV103Agentewwds_30_tfagentecorreo ;
		private string lV107Agentewwds_34_tfagenteventaacc ;
		private string A1230AgenteRazonSocial ;
		private string A1232AgenteDireccion ;
		private string A1233AgenteComuna ;
		private string A1234AgenteCiudad ;
		private string A1235AgenteTelefono ;
		private string A1236AgenteNombreCorto ;
		private string A1237AgenteCorreo ;
		private string A1239AgenteVentaAcc ;
		private string AV13ErrorMessage ;
		private GeneXus.Http.IGxSession AV20Session ;
		private IGxDataStore dsEvvorioReport ;
		private IGxDataStore dsAzure ;
		private IGxDataStore dsActa ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_acta ;
		private string[] P00D12_A1239AgenteVentaAcc ;
		private bool[] P00D12_n1239AgenteVentaAcc ;
		private short[] P00D12_A1238AgenteEstado ;
		private bool[] P00D12_n1238AgenteEstado ;
		private string[] P00D12_A1237AgenteCorreo ;
		private bool[] P00D12_n1237AgenteCorreo ;
		private string[] P00D12_A1236AgenteNombreCorto ;
		private bool[] P00D12_n1236AgenteNombreCorto ;
		private string[] P00D12_A1235AgenteTelefono ;
		private bool[] P00D12_n1235AgenteTelefono ;
		private string[] P00D12_A1234AgenteCiudad ;
		private bool[] P00D12_n1234AgenteCiudad ;
		private string[] P00D12_A1233AgenteComuna ;
		private bool[] P00D12_n1233AgenteComuna ;
		private string[] P00D12_A1232AgenteDireccion ;
		private bool[] P00D12_n1232AgenteDireccion ;
		private long[] P00D12_A1231AgenteRut ;
		private bool[] P00D12_n1231AgenteRut ;
		private int[] P00D12_A1212AgenteCodigo ;
		private string[] P00D12_A1tbCountry ;
		private string[] P00D12_A1230AgenteRazonSocial ;
		private bool[] P00D12_n1230AgenteRazonSocial ;
		private GeneXus.Http.Server.GxHttpResponse AV28HttpResponse ;
		private GxFile AV11TextFile ;
		private GeneXus.Programs.wwpbaseobjects.SdtWWPContext AV9WWPContext ;
		private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector AV16ColumnsSelector ;
		private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector AV17ColumnsSelectorAux ;
		private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column AV18ColumnsSelector_Column ;
		private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState AV44GridState ;
		private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue AV45GridStateFilterValue ;
		private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter AV42GridStateDynamicFilter ;
	}

	/// <summary>
	/// Query helper for the ACTA data store. It gives pr_acta the SQL text of cursor P00D12 and
	/// maps its result columns into the row buffers.
	/// </summary>
	public class agentewwexportcsv__acta : DataStoreHelperBase
	{
		public override string getDataStoreName( )
		{
			return "ACTA";
		}

		/// <summary>
		/// Builds the SELECT for cursor P00D12 together with a 30-slot flag array. Each filter test
		/// either adds a condition with a ? placeholder or sets its slot to 1. The slots follow, in
		/// order, the 30 values given to pr_acta.execute, so a 1 marks a value that has no
		/// placeholder in the query. Returns the SQL text at position 0 and the flags at position
		/// 1.
		/// </summary>
		protected Object[] conditional_P00D12( IGxContext context ,
		                                       string AV74Agentewwds_1_dynamicfiltersselector1 ,
		                                       short AV75Agentewwds_2_dynamicfiltersoperator1 ,
		                                       string AV76Agentewwds_3_agenterazonsocial1 ,
		                                       bool AV77Agentewwds_4_dynamicfiltersenabled2 ,
		                                       string AV78Agentewwds_5_dynamicfiltersselector2 ,
		                                       short AV79Agentewwds_6_dynamicfiltersoperator2 ,
		                                       string AV80Agentewwds_7_agenterazonsocial2 ,
		                                       bool AV81Agentewwds_8_dynamicfiltersenabled3 ,
		                                       string AV82Agentewwds_9_dynamicfiltersselector3 ,
		                                       short AV83Agentewwds_10_dynamicfiltersoperator3 ,
		                                       string AV84Agentewwds_11_agenterazonsocial3 ,
		                                       string AV86Agentewwds_13_tftbcountry_sel ,
		                                       string AV85Agentewwds_12_tftbcountry ,
		                                       int AV87Agentewwds_14_tfagentecodigo ,
		                                       int AV88Agentewwds_15_tfagentecodigo_to ,
		                                       string AV90Agentewwds_17_tfagenterazonsocial_sel ,
		                                       string AV89Agentewwds_16_tfagenterazonsocial ,
		                                       long AV91Agentewwds_18_tfagenterut ,
		                                       long AV92Agentewwds_19_tfagenterut_to ,
		                                       string AV94Agentewwds_21_tfagentedireccion_sel ,
		                                       string AV93Agentewwds_20_tfagentedireccion ,
		                                       string AV96Agentewwds_23_tfagentecomuna_sel ,
		                                       string AV95Agentewwds_22_tfagentecomuna ,
		                                       string AV98Agentewwds_25_tfagenteciudad_sel ,
		                                       string AV97Agentewwds_24_tfagenteciudad ,
		                                       string AV100Agentewwds_27_tfagentetelefono_sel ,
		                                       string AV99Agentewwds_26_tfagentetelefono ,
		                                       string AV102Agentewwds_29_tfagentenombrecorto_sel ,
		                                       string AV101Agentewwds_28_tfagentenombrecorto ,
		                                       string AV104Agentewwds_31_tfagentecorreo_sel ,
		                                       string AV103Agentewwds_30_tfagentecorreo ,
		                                       short AV105Agentewwds_32_tfagenteestado ,
		                                       short AV106Agentewwds_33_tfagenteestado_to ,
		                                       string AV108Agentewwds_35_tfagenteventaacc_sel ,
		                                       string AV107Agentewwds_34_tfagenteventaacc ,
		                                       short AV29OrderedBy ,
		                                       bool AV30OrderedDsc )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			string scmdbuf;
			short[] GXv_int1 = new short[30];
			Object[] GXv_Object2 = new Object[2];
			// The column order here fixes the positions getResults reads: AgenteVentaAcc is column
			// 1 and AgenteRazonSocial is column 12.
			scmdbuf = "SELECT AgenteVentaAcc, AgenteEstado, AgenteCorreo, AgenteNombreCorto, AgenteTelefono, AgenteCiudad, AgenteComuna, AgenteDireccion, AgenteRut, AgenteCodigo, tbCountry, AgenteRazonSocial FROM Agente";
			// Dynamic filter 1 applies only when its selector is AGENTERAZONSOCIAL and its value
			// is not blank. Operator 0 uses the pattern as given, a prefix match through the
			// appended %. Operator 1 puts % in front for a contains match. Filters 2 and 3 also
			// need their enabled flag.
			if ( ( ( StringUtil.StrCmp(AV74Agentewwds_1_dynamicfiltersselector1, "AGENTERAZONSOCIAL") == 0 ) && ( AV75Agentewwds_2_dynamicfiltersoperator1 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV76Agentewwds_3_agenterazonsocial1)) ) ) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial like ?)");
			}
			else
			{
				GXv_int1[0] = 1;
			}
			if ( ( ( StringUtil.StrCmp(AV74Agentewwds_1_dynamicfiltersselector1, "AGENTERAZONSOCIAL") == 0 ) && ( AV75Agentewwds_2_dynamicfiltersoperator1 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV76Agentewwds_3_agenterazonsocial1)) ) ) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial like '%' || ?)");
			}
			else
			{
				GXv_int1[1] = 1;
			}
			if ( ( AV77Agentewwds_4_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV78Agentewwds_5_dynamicfiltersselector2, "AGENTERAZONSOCIAL") == 0 ) && ( AV79Agentewwds_6_dynamicfiltersoperator2 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV80Agentewwds_7_agenterazonsocial2)) ) ) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial like ?)");
			}
			else
			{
				GXv_int1[2] = 1;
			}
			if ( ( AV77Agentewwds_4_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV78Agentewwds_5_dynamicfiltersselector2, "AGENTERAZONSOCIAL") == 0 ) && ( AV79Agentewwds_6_dynamicfiltersoperator2 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV80Agentewwds_7_agenterazonsocial2)) ) ) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial like '%' || ?)");
			}
			else
			{
				GXv_int1[3] = 1;
			}
			if ( ( AV81Agentewwds_8_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV82Agentewwds_9_dynamicfiltersselector3, "AGENTERAZONSOCIAL") == 0 ) && ( AV83Agentewwds_10_dynamicfiltersoperator3 == 0 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV84Agentewwds_11_agenterazonsocial3)) ) ) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial like ?)");
			}
			else
			{
				GXv_int1[4] = 1;
			}
			if ( ( AV81Agentewwds_8_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV82Agentewwds_9_dynamicfiltersselector3, "AGENTERAZONSOCIAL") == 0 ) && ( AV83Agentewwds_10_dynamicfiltersoperator3 == 1 ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV84Agentewwds_11_agenterazonsocial3)) ) ) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial like '%' || ?)");
			}
			else
			{
				GXv_int1[5] = 1;
			}
			// For each column filter pair, a non-blank _sel value wins with an equality test and
			// turns off the LIKE test. The LIKE test applies only when _sel is blank and the text
			// is not. With the defaults, tbCountry_sel CL gives (tbCountry = ?) and no LIKE.
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV86Agentewwds_13_tftbcountry_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV85Agentewwds_12_tftbcountry)) ) )
			{
				AddWhere(sWhereString, "(tbCountry like ?)");
			}
			else
			{
				GXv_int1[6] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV86Agentewwds_13_tftbcountry_sel)) )
			{
				AddWhere(sWhereString, "(tbCountry = ?)");
			}
			else
			{
				GXv_int1[7] = 1;
			}
			// A range bound of 0 adds no condition, and the two bounds are independent: 10 and 0
			// give AgenteCodigo >= 10 with no upper limit.
			if ( ! (0==AV87Agentewwds_14_tfagentecodigo) )
			{
				AddWhere(sWhereString, "(AgenteCodigo >= ?)");
			}
			else
			{
				GXv_int1[8] = 1;
			}
			if ( ! (0==AV88Agentewwds_15_tfagentecodigo_to) )
			{
				AddWhere(sWhereString, "(AgenteCodigo <= ?)");
			}
			else
			{
				GXv_int1[9] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV90Agentewwds_17_tfagenterazonsocial_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV89Agentewwds_16_tfagenterazonsocial)) ) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial like ?)");
			}
			else
			{
				GXv_int1[10] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV90Agentewwds_17_tfagenterazonsocial_sel)) )
			{
				AddWhere(sWhereString, "(AgenteRazonSocial = ?)");
			}
			else
			{
				GXv_int1[11] = 1;
			}
			if ( ! (0==AV91Agentewwds_18_tfagenterut) )
			{
				AddWhere(sWhereString, "(AgenteRut >= ?)");
			}
			else
			{
				GXv_int1[12] = 1;
			}
			if ( ! (0==AV92Agentewwds_19_tfagenterut_to) )
			{
				AddWhere(sWhereString, "(AgenteRut <= ?)");
			}
			else
			{
				GXv_int1[13] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV94Agentewwds_21_tfagentedireccion_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV93Agentewwds_20_tfagentedireccion)) ) )
			{
				AddWhere(sWhereString, "(AgenteDireccion like ?)");
			}
			else
			{
				GXv_int1[14] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV94Agentewwds_21_tfagentedireccion_sel)) )
			{
				AddWhere(sWhereString, "(AgenteDireccion = ?)");
			}
			else
			{
				GXv_int1[15] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV96Agentewwds_23_tfagentecomuna_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV95Agentewwds_22_tfagentecomuna)) ) )
			{
				AddWhere(sWhereString, "(AgenteComuna like ?)");
			}
			else
			{
				GXv_int1[16] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV96Agentewwds_23_tfagentecomuna_sel)) )
			{
				AddWhere(sWhereString, "(AgenteComuna = ?)");
			}
			else
			{
				GXv_int1[17] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV98Agentewwds_25_tfagenteciudad_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV97Agentewwds_24_tfagenteciudad)) ) )
			{
				AddWhere(sWhereString, "(AgenteCiudad like ?)");
			}
			else
			{
				GXv_int1[18] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV98Agentewwds_25_tfagenteciudad_sel)) )
			{
				AddWhere(sWhereString, "(AgenteCiudad = ?)");
			}
			else
			{
				GXv_int1[19] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV100Agentewwds_27_tfagentetelefono_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV99Agentewwds_26_tfagentetelefono)) ) )
			{
				AddWhere(sWhereString, "(AgenteTelefono like ?)");
			}
			else
			{
				GXv_int1[20] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV100Agentewwds_27_tfagentetelefono_sel)) )
			{
				AddWhere(sWhereString, "(AgenteTelefono = ?)");
			}
			else
			{
				GXv_int1[21] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV102Agentewwds_29_tfagentenombrecorto_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV101Agentewwds_28_tfagentenombrecorto)) ) )
			{
				AddWhere(sWhereString, "(AgenteNombreCorto like ?)");
			}
			else
			{
				GXv_int1[22] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV102Agentewwds_29_tfagentenombrecorto_sel)) )
			{
				AddWhere(sWhereString, "(AgenteNombreCorto = ?)");
			}
			else
			{
				GXv_int1[23] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV104Agentewwds_31_tfagentecorreo_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV103Agentewwds_30_tfagentecorreo)) ) )
			{
				AddWhere(sWhereString, "(AgenteCorreo like ?)");
			}
			else
			{
				GXv_int1[24] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV104Agentewwds_31_tfagentecorreo_sel)) )
			{
				AddWhere(sWhereString, "(AgenteCorreo = ?)");
			}
			else
			{
				GXv_int1[25] = 1;
			}
			// Estado bounds follow the same rule as the code and Rut ranges, so a stored 0 cannot
			// serve as either bound.
			if ( ! (0==AV105Agentewwds_32_tfagenteestado) )
			{
				AddWhere(sWhereString, "(AgenteEstado >= ?)");
			}
			else
			{
				GXv_int1[26] = 1;
			}
			if ( ! (0==AV106Agentewwds_33_tfagenteestado_to) )
			{
				AddWhere(sWhereString, "(AgenteEstado <= ?)");
			}
			else
			{
				GXv_int1[27] = 1;
			}
			if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV108Agentewwds_35_tfagenteventaacc_sel)) ) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV107Agentewwds_34_tfagenteventaacc)) ) )
			{
				AddWhere(sWhereString, "(AgenteVentaAcc like ?)");
			}
			else
			{
				GXv_int1[28] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV108Agentewwds_35_tfagenteventaacc_sel)) )
			{
				AddWhere(sWhereString, "(AgenteVentaAcc = ?)");
			}
			else
			{
				GXv_int1[29] = 1;
			}
			// The conditions collected by AddWhere are appended after the fixed SELECT. With no
			// filter set, every Agente row is read.
			scmdbuf += sWhereString;
			// OrderedBy 1 to 12 follows the columns of LOADCOLUMNSSELECTOR; any other value sorts by the key.
			string[] sOrderColumns = new string[] {"tbCountry", "AgenteCodigo", "AgenteRazonSocial", "AgenteRut", "AgenteDireccion", "AgenteComuna", "AgenteCiudad", "AgenteTelefono", "AgenteNombreCorto", "AgenteCorreo", "AgenteEstado", "AgenteVentaAcc"};
			if ( ( AV29OrderedBy >= 1 ) && ( AV29OrderedBy <= 12 ) )
			{
				// For example, OrderedBy 3 with OrderedDsc true gives ORDER BY AgenteRazonSocial
				// DESC, while OrderedBy 0 falls to the key order.
				scmdbuf += " ORDER BY " + sOrderColumns[AV29OrderedBy-1] + (AV30OrderedDsc ? " DESC" : "");
			}
			else
			{
				scmdbuf += " ORDER BY tbCountry, AgenteCodigo";
			}
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		/// <summary>
		/// Converts the dynParam array into typed arguments for cursor 0. It takes indices 0 to 34
		/// as filter values and 47 and 48 as ordering, and skips the row fields at 35 to 46. Any
		/// other cursor number returns null.
		/// </summary>
		public override Object [] getDynamicStatement( int cursor ,
		                                               IGxContext context ,
		                                               Object [] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
							return conditional_P00D12(context, (string)dynConstraints[0] , (short)dynConstraints[1] , (string)dynConstraints[2] , (bool)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] , (string)dynConstraints[6] , (bool)dynConstraints[7] , (string)dynConstraints[8] , (short)dynConstraints[9] , (string)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] , (int)dynConstraints[13] , (int)dynConstraints[14] , (string)dynConstraints[15] , (string)dynConstraints[16] , (long)dynConstraints[17] , (long)dynConstraints[18] , (string)dynConstraints[19] , (string)dynConstraints[20] , (string)dynConstraints[21] , (string)dynConstraints[22] , (string)dynConstraints[23] , (string)dynConstraints[24] , (string)dynConstraints[25] , (string)dynConstraints[26] , (string)dynConstraints[27] , (string)dynConstraints[28] , (string)dynConstraints[29] , (string)dynConstraints[30] , (short)dynConstraints[31] , (short)dynConstraints[32] , (string)dynConstraints[33] , (string)dynConstraints[34] , (short)dynConstraints[47] , (bool)dynConstraints[48] );
			}
			return null;
		}

		/// <summary>
		/// Reads one fetched row by column position, 1 to 12 in the SELECT's order, into the
		/// buffers registered in initialize. Each nullable column fills a value slot and a wasNull
		/// slot, giving 22 slots in buf. AgenteCodigo and tbCountry get no flag.
		/// </summary>
		public override void getResults( int cursor ,
		                                 IFieldGetter rslt ,
		                                 Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((short[]) buf[2])[0] = rslt.getShort(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getVarchar(3);
						((bool[]) buf[5])[0] = rslt.wasNull(3);
						((string[]) buf[6])[0] = rslt.getVarchar(4);
						((bool[]) buf[7])[0] = rslt.wasNull(4);
						((string[]) buf[8])[0] = rslt.getVarchar(5);
						((bool[]) buf[9])[0] = rslt.wasNull(5);
						((string[]) buf[10])[0] = rslt.getVarchar(6);
						((bool[]) buf[11])[0] = rslt.wasNull(6);
						((string[]) buf[12])[0] = rslt.getVarchar(7);
						((bool[]) buf[13])[0] = rslt.wasNull(7);
						((string[]) buf[14])[0] = rslt.getVarchar(8);
						((bool[]) buf[15])[0] = rslt.wasNull(8);
						((long[]) buf[16])[0] = rslt.getLong(9);
						((bool[]) buf[17])[0] = rslt.wasNull(9);
						((int[]) buf[18])[0] = rslt.getInt(10);
						((string[]) buf[19])[0] = rslt.getVarchar(11);
						((string[]) buf[20])[0] = rslt.getVarchar(12);
						((bool[]) buf[21])[0] = rslt.wasNull(12);
						return;
			}
		}
	}

}
