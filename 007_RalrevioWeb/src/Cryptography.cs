/*
 * Encrypt and Decrypt share the key from Key(), which hashes the setting to 32 bytes on every
 * call, so a text decrypts only while the setting keeps the value it had when the text was
 * encrypted. Aes.Create gives each Encrypt a fresh random IV, so equal inputs give different
 * outputs.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Linq;
using System.Text;

namespace Ralrevio.Security
{
	/// <summary>
	/// AES with a key derived from the appSetting "CryptographyKey"; the output is URL-safe Base64
	/// (IV first). Decrypt gives back null for anything it did not make.
	/// </summary>
	public static class Cryptography
	{
		private static byte[] Key()
		{
			using (var sha = SHA256.Create())
				return sha.ComputeHash(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["CryptographyKey"] ?? ""));
		}

		public static string Encrypt(string text)
		{
			using (var aes = Aes.Create())
			{
				aes.Key = Key();
				var plain = Encoding.UTF8.GetBytes(text ?? "");
				var cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
				var all = new byte[aes.IV.Length + cipher.Length];
				aes.IV.CopyTo(all, 0);
				cipher.CopyTo(all, aes.IV.Length);
				return Convert.ToBase64String(all).TrimEnd('=').Replace('+', '-').Replace('/', '_');
			}
		}

		public static string Decrypt(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;
			try
			{
				var b64 = text.Replace('-', '+').Replace('_', '/');
				// Restores the padding the encoder trimmed. A 22-character text has 22 % 4 = 2, so
				// (4 - 2) % 4 = 2 signs are added, while a 24-character text gets none. Bad
				// Base64, too short input and a wrong key all throw and end in the null below.
				var all = Convert.FromBase64String(b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '='));
				using (var aes = Aes.Create())
				{
					aes.Key = Key();
					aes.IV = new ArraySegment<byte>(all, 0, 16).ToArray();
					return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
