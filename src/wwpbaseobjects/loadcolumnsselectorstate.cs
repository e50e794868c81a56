using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// The signed-in user's stored column selection under the key, "" when there is none.
	/// </summary>
	public class loadcolumnsselectorstate : GXProcedure
	{
		public loadcolumnsselectorstate( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Key ,
		                     out string aP1_Value )
		{
			this.AV8Key = aP0_Key;
			this.AV9Value = "" ;
			executePrivate();
			aP1_Value=this.AV9Value;
		}

		void executePrivate( )
		{
			AV9Value = new loadgridstate(context).executeUdp( AV8Key);
			cleanup();
		}

		private string AV8Key ;
		private string AV9Value ;
	}
}
