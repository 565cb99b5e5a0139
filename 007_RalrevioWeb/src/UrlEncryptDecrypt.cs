/*
 * Turns string pairs into a query string whose values are encrypted then URL-encoded (keys only
 * encoded), and decrypts such values back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Web;
using Ralrevio.Security;

namespace Ralrevio.Web
{
	public static class UrlEncryptDecrypt
	{
		public static string UrlEncrypt(string url)
		{
			return HttpUtility.UrlEncode(Cryptography.Encrypt(url));
		}

		public static string UrlDecrypt(string url)
		{
			// Unlike UrlEncrypt, no URL decoding happens here, so the input must already be
			// decoded.
			return Cryptography.Decrypt(url);
		}

		public static string EncryptToQueryString(this IDictionary<string, string> dictionary)
		{
			return string.Join("&", dictionary.Select(kvp => string.Format("{0}={1}", HttpUtility.UrlEncode(kvp.Key), UrlEncrypt(kvp.Value))));
		}

		public static IDictionary<string, string> DecryptToDictionary(this NameValueCollection collection)
		{
			// Keys are kept as they are.
			return collection.AllKeys.ToDictionary(k => k, k => UrlDecrypt(collection[k]));
		}
	}
}
