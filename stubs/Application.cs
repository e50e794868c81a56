// Stands in for the GeneXus runtime: the context that a program runs in, and its session.
using System;
using System.Collections.Generic;
using System.Web;
using GeneXus.Data;
using GeneXus.Http;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		HttpContext HttpContext { get; }
		string wjLoc { get; set; }
		short nUserReturn { get; set; }
		short Gx_err { get; set; }
		void SetDefaultTheme( string theme );
		string GetCookie( string name );
		short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure );
		short GetHttpSecure( );
		IGxDataStore GetDataStore( string name );
		void AddDataStore( string name, IGxDataStore dataStore );
		void SetSubmitInitialConfig( IGxContext caller );
		bool WillRedirect( );
		void Redirect( string url );
		bool isAjaxRequest( );
		string GetPhysicalPath( );
		IGxSession GetSession( );
		void CloseConnections( );
	}

	// Bound to the HTTP request that is current when it is made, if any.
	public class GxContext : IGxContext
	{
		string theme = "";
		string physicalPath;
		GxSession session;
		Dictionary<string, string> cookies = new Dictionary<string, string>();
		Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>(StringComparer.OrdinalIgnoreCase);

		public GxContext( )
		{
			HttpContext = System.Web.HttpContext.Current;
			physicalPath = HttpContext != null ? HttpContext.Request.PhysicalApplicationPath : AppDomain.CurrentDomain.BaseDirectory;
			session = new GxSession(HttpContext);
			wjLoc = "";
		}

		public HttpContext HttpContext { get; private set; }
		public string wjLoc { get; set; }
		public short nUserReturn { get; set; }
		public short Gx_err { get; set; }

		public void SetDefaultTheme( string theme ) { this.theme = theme; }

		public string GetCookie( string name )
		{
			if ( cookies.ContainsKey(name) ) return cookies[name];
			HttpCookie cookie = HttpContext?.Request.Cookies[name];
			return cookie == null ? "" : cookie.Value;
		}

		public short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure )
		{
			cookies[name] = value;
			if ( HttpContext != null )
			{
				HttpCookie cookie = new HttpCookie(name, value) { Path = path == "" ? "/" : path, Secure = secure != 0 };
				if ( expires != DateTime.MinValue ) cookie.Expires = expires;
				if ( domain != "" ) cookie.Domain = domain;
				HttpContext.Response.Cookies.Add(cookie);
			}
			return 0;
		}

		public short GetHttpSecure( ) { return (short)(HttpContext != null && HttpContext.Request.IsSecureConnection ? 1 : 0); }

		public IGxDataStore GetDataStore( string name )
		{
			IGxDataStore dataStore;
			return dataStores.TryGetValue(name, out dataStore) ? dataStore : null;
		}

		public void AddDataStore( string name, IGxDataStore dataStore ) { dataStores[name] = dataStore; }

		// A queued run leaves the request: it keeps the caller's physical path and a copy of its session.
		public void SetSubmitInitialConfig( IGxContext caller )
		{
			HttpContext = null;
			physicalPath = caller.GetPhysicalPath();
			session = new GxSession(null);
			((GxSession)caller.GetSession()).CopyTo(session);
		}

		public bool WillRedirect( ) { return !String.IsNullOrEmpty(wjLoc); }

		public void Redirect( string url ) { HttpContext?.Response.Redirect(url, false); }

		public bool isAjaxRequest( ) { return HttpContext != null && HttpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest"; }

		public string GetPhysicalPath( ) { return physicalPath; }

		public IGxSession GetSession( ) { return session; }

		public void CloseConnections( )
		{
			foreach ( IGxDataStore dataStore in dataStores.Values ) dataStore.Close();
		}
	}
}

namespace GeneXus.Http
{
	public interface IGxSession
	{
		string Get( string key );
		void Set( string key, string value );
	}

	// ASP.NET's session on the web, one of its own elsewhere.
	public class GxSession : IGxSession
	{
		HttpContext http;
		Dictionary<string, string> values = new Dictionary<string, string>();

		public GxSession( HttpContext http ) { this.http = http; }

		public string Get( string key )
		{
			if ( http != null ) return http.Session[key] as string ?? "";
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public void Set( string key, string value )
		{
			if ( http != null ) http.Session[key] = value;
			else values[key] = value;
		}

		public void CopyTo( GxSession other )
		{
			if ( http != null ) foreach ( string key in http.Session.Keys ) other.Set(key, Get(key));
			else foreach ( KeyValuePair<string, string> value in values ) other.Set(value.Key, value.Value);
		}
	}
}
