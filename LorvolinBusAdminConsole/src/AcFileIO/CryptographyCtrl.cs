/*
 * Turns strings into Base64 AES ciphertext and back. The key and IV are both derived from the key
 * string and no IV is stored with the ciphertext, so Decode only works with the exact string that
 * Encode used.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
	/// <summary>
	///     設定ファイルに保存する文字列の暗号化と復号。鍵文字列から AES の鍵と IV を作り、
	///     暗号文は Base64 で表します。
	/// </summary>
	public static class CryptographyCtrl
	{
		/// <summary>文字列を暗号化します。</summary>
		/// <param name="strKey">鍵文字列</param>
		/// <param name="strPlain">平文 (null は空文字として扱う)</param>
		/// <returns>Base64 の暗号文</returns>
		public static string Encode(string strKey, string strPlain)
		{
			using (Aes aes = CreateAes(strKey))
			using (ICryptoTransform enc = aes.CreateEncryptor())
			{
				// Null becomes empty; with the default padding even empty input yields one 16-byte
				// block, which is 24 Base64 characters.
				byte[] plain = Encoding.UTF8.GetBytes(strPlain ?? string.Empty);
				return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
			}
		}

		/// <summary>Encode で作った暗号文を復号します。</summary>
		/// <param name="strKey">暗号化に使った鍵文字列</param>
		/// <param name="strCipher">Base64 の暗号文</param>
		/// <returns>平文。暗号文が壊れているか鍵が違うときは空文字</returns>
		public static string Decode(string strKey, string strCipher)
		{
			try
			{
				using (Aes aes = CreateAes(strKey))
				using (ICryptoTransform dec = aes.CreateDecryptor())
				{
					byte[] cipher = Convert.FromBase64String(strCipher ?? string.Empty);
					return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
				}
			}
			catch (FormatException)
			{
				// Text that is not Base64 ends up here.
				return string.Empty;
			}
			catch (CryptographicException)
			{
				// A wrong key or damaged data usually fails the padding check and ends up here;
				// both failures return empty text instead of throwing.
				return string.Empty;
			}
		}

		private static Aes CreateAes(string strKey)
		{
			byte[] keyBytes = Encoding.UTF8.GetBytes(strKey ?? string.Empty);
			Aes aes = Aes.Create();
			// SHA-256 gives 32 bytes, an AES-256 key, and MD5 gives 16 bytes, the AES block size
			// that the IV needs.
			using (SHA256 sha = SHA256.Create())
				aes.Key = sha.ComputeHash(keyBytes);
			using (MD5 md5 = MD5.Create())
				aes.IV = md5.ComputeHash(keyBytes);
			return aes;
		}
	}
}
