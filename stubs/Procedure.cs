// Stands in for the GeneXus runtime: the base of procedures, and of web procedures that ASP.NET
// calls as handlers.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		public virtual void initialize( ) { }

		public virtual void cleanup( ) { }

		// A procedure here runs inside its caller's process (a request, a test, a queued run), so it
		// has no application of its own to end.
		protected void ExitApp( ) { }
	}

	public class GXWebProcedure : GXProcedure, IHttpHandler
	{
		int parIndex;

		public bool IsReusable { get { return false; } }

		public void ProcessRequest( HttpContext httpContext ) { webExecute(); }

		public virtual void webExecute( ) { }

		// The URL's parameters follow "?", separated by commas.
		protected string GetNextPar( )
		{
			string[] pars = context.HttpContext == null ? new string[0] : context.HttpContext.Request.Url.Query.TrimStart('?').Split(',');
			return parIndex < pars.Length ? HttpUtility.UrlDecode(pars[parIndex++]) : "";
		}

		// A procedure writes no script.
		protected bool isJsOutputEnabled( ) { return false; }

		// AES under the key's SHA-256 hash, with a random IV ahead of the cipher text, as base64.
		protected string Encrypt64( string value, string key )
		{
			using ( Aes aes = NewAes(key) )
			{
				byte[] plain = Encoding.UTF8.GetBytes(value);
				return Convert.ToBase64String(aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length)).ToArray());
			}
		}

		// "" when the value was not made by Encrypt64 with this key.
		protected string Decrypt64( string value, string key )
		{
			try
			{
				byte[] data = Convert.FromBase64String(value);
				using ( Aes aes = NewAes(key) )
				{
					aes.IV = data.Take(16).ToArray();
					return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
				}
			}
			catch ( Exception e ) when ( e is FormatException || e is CryptographicException || e is ArgumentException )
			{
				return "";
			}
		}

		static Aes NewAes( string key )
		{
			Aes aes = Aes.Create();
			using ( SHA256 sha = SHA256.Create() ) aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			return aes;
		}

		// Runs the callback in the background; what it throws ends that run only.
		protected void Submit( WaitCallback callback, object state )
		{
			ThreadPool.QueueUserWorkItem(s => { try { callback(s); } catch ( Exception ) { } }, state);
		}
	}
}
