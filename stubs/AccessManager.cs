// Stands in for the GeneXus Access Manager, the sign-in service, which is not rebuilt here: the
// signed-in user and the permission keys that each user holds come from the site's settings.
using System;
using System.Configuration;

namespace GeneXus.Security
{
	public static class GxAccessManager
	{
		// appSettings "AccessManagerUser". A test may sign in another user.
		public static string UserName = ConfigurationManager.AppSettings["AccessManagerUser"] ?? "";

		// appSettings "AccessManagerKeys:USER": the user's keys, separated by commas.
		public static bool CheckPermission( string key )
		{
			string keys = ConfigurationManager.AppSettings["AccessManagerKeys:" + UserName] ?? "";
			return Array.IndexOf(keys.Split(','), key) >= 0;
		}
	}
}
