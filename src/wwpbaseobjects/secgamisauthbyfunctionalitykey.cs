/*
 * Checks one permission key for the signed-in user. execute stores the key and sets the result to
 * false. executePrivate then replaces it with what GxAccessManager.CheckPermission returns, and
 * execute hands that back through the out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Security;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// Whether the signed-in user holds the permission key, as the access manager says.
	/// </summary>
	public class secgamisauthbyfunctionalitykey : GXProcedure
	{
		public secgamisauthbyfunctionalitykey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_SecFunctionalityKey ,
		                     out bool aP1_IsAuthorized )
		{
			this.AV8SecFunctionalityKey = aP0_SecFunctionalityKey;
			this.AV9IsAuthorized = false ;
			executePrivate();
			aP1_IsAuthorized=this.AV9IsAuthorized;
		}

		void executePrivate( )
		{
			AV9IsAuthorized = GxAccessManager.CheckPermission(AV8SecFunctionalityKey);
			cleanup();
		}

		private string AV8SecFunctionalityKey ;
		private bool AV9IsAuthorized ;
	}
}
