/*
 * Carries one value, the signed-in user's name, which loadwwpcontext sets from the sign-in
 * service, stores as XML under the session's "WWPContext" key and reads back from there.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects
{
	/// <summary>
	/// What the session keeps of the signed-in user.
	/// </summary>
	public class SdtWWPContext : GxUserType
	{
		public SdtWWPContext( )
		{
			// The name starts as an empty string rather than null.
			gxTv_SdtWWPContext_Username = "";
		}

		public SdtWWPContext( IGxContext context ) : this( )
		{
		}

		public string gxTpr_Username
		{
			get { return gxTv_SdtWWPContext_Username; }
			set { gxTv_SdtWWPContext_Username = value; }
		}

		protected string gxTv_SdtWWPContext_Username ;
	}
}
