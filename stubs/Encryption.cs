// Stands in for the GeneXus runtime: the keys that web procedures encrypt with.
using System;
using System.Configuration;
using System.Security.Cryptography;

namespace GeneXus.Encryption
{
	public static class Crypto
	{
		// A new random key of 16 bytes, as hexadecimal text.
		public static string GetEncryptionKey( )
		{
			byte[] key = new byte[16];
			using ( RandomNumberGenerator random = RandomNumberGenerator.Create() ) random.GetBytes(key);
			return BitConverter.ToString(key).Replace("-", "");
		}

		// The site's key: appSettings "ServerKey".
		public static string GetServerKey( ) { return ConfigurationManager.AppSettings["ServerKey"] ?? ""; }
	}
}
