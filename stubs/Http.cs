// Stands in for the GeneXus runtime: the HTTP response of a context's request. On a context with
// no request it has nowhere to write.
using System.IO;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Http.Server
{
	public class GxHttpResponse
	{
		IGxContext context;

		public GxHttpResponse( IGxContext context ) { this.context = context; }

		HttpResponse Response { get { return context.HttpContext?.Response; } }

		public void AppendHeader( string name, string value )
		{
			if ( Response == null ) return;
			if ( name == "Content-Type" ) Response.ContentType = value;
			else Response.AppendHeader(name, value);
		}

		public void AddFile( string fileName ) { Response?.BinaryWrite(File.ReadAllBytes(fileName)); }

		public void AddString( string text ) { Response?.Write(text); }
	}
}
