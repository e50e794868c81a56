/*
 * Reads one saved text for the signed-in user. executeUdp stores the key and calls initialize,
 * which resets the fields and builds pr_default around loadgridstate__default; executePrivate
 * needs pr_default, so initialize must run first. executePrivate runs cursor 0, the single SELECT,
 * with the user name and the key. getResults then copies the first column of the row into the
 * one-element buffer that executePrivate reads. When no row is found the result stays "".
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Security;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// The signed-in user's stored state under the key, "" when there is none.
	/// </summary>
	public class loadgridstate : GXProcedure
	{
		public loadgridstate( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public string executeUdp( string aP0_Key )
		{
			this.AV8Key = aP0_Key;
			this.AV9Value = "" ;
			initialize();
			executePrivate();
			return AV9Value ;
		}

		void executePrivate( )
		{
			AV10UserId = GxAccessManager.UserName;
			/* Using cursor P00012 */
			pr_default.execute(0, new Object[] {AV10UserId, AV8Key});
			// Status 101 means no row came back. Only the first row returned is read, so if two
			// rows share the user and key, that first one wins.
			if ( pr_default.getStatus(0) != 101 )
			{
				A3UserCustomizationsValue = P00012_A3UserCustomizationsValue[0];
				AV9Value = A3UserCustomizationsValue;
			}
			// The cursor is closed whether or not a row was found.
			pr_default.close(0);
			cleanup();
		}

		public override void initialize( )
		{
			AV10UserId = "";
			A3UserCustomizationsValue = "";
			P00012_A3UserCustomizationsValue = new string[] {""} ;
			// The array given here is the same one getResults writes into. That is why
			// P00012_A3UserCustomizationsValue[0] holds the row after execute.
			pr_default = new DataStoreProvider(context, new loadgridstate__default(),
				new Object[][] {
					new Object[] {
					P00012_A3UserCustomizationsValue
					}
				}
			);
		}

		private string AV8Key ;
		private string AV9Value ;
		private string AV10UserId ;
		private string A3UserCustomizationsValue ;
		private string[] P00012_A3UserCustomizationsValue ;
		private IDataStoreProvider pr_default ;
	}

	public class loadgridstate__default : DataStoreHelperBase
	{
		public override string getDataStoreName( )
		{
			return "DEFAULT";
		}

		public override Object [] getDynamicStatement( int cursor ,
		                                               IGxContext context ,
		                                               Object [] dynConstraints )
		{
			// The two ? placeholders take, in order, AV10UserId and AV8Key from executePrivate.
			return new Object[] {"SELECT UserCustomizationsValue FROM UserCustomizations WHERE UserCustomizationsId = ? and UserCustomizationsKey = ?", new short[2]};
		}

		public override void getResults( int cursor ,
		                                 IFieldGetter rslt ,
		                                 Object[] buf )
		{
			((string[]) buf[0])[0] = rslt.getVarchar(1);
		}
	}
}
