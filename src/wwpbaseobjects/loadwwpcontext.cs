using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// The context kept in the session. When the session has none, it is made from the signed-in
	/// user and kept there.
	/// </summary>
	public class loadwwpcontext : GXProcedure
	{
		public loadwwpcontext( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtWWPContext aP0_WWPContext )
		{
			this.AV8WWPContext = new SdtWWPContext(context) ;
			initialize();
			executePrivate();
			aP0_WWPContext=this.AV8WWPContext;
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV9Session.Get("WWPContext"), "") == 0 )
			{
				AV8WWPContext.gxTpr_Username = GxAccessManager.UserName;
				AV9Session.Set("WWPContext", AV8WWPContext.ToXml());
			}
			else
			{
				AV8WWPContext.FromXml(AV9Session.Get("WWPContext"), null, "", "");
			}
			cleanup();
		}

		public override void initialize( )
		{
			AV9Session = context.GetSession();
		}

		private IGxSession AV9Session ;
		private SdtWWPContext AV8WWPContext ;
	}
}
