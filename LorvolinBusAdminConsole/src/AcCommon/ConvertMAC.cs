/*
 * Converts MAC addresses between bytes and text: bytes become upper-case hex pairs joined by "-",
 * and text with "-", ":" or no separators is read back into exactly six bytes.
 */
using System;
using System.Globalization;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     MAC アドレスのバイト列と文字列（"00-1A-2B-3C-4D-5E"）の変換。
	/// </summary>
	public static class ConvertMAC
	{
		/// <summary>バイト列を 2 桁の大文字 16 進を "-" でつないだ文字列にします。null は空文字。</summary>
		public static string ToString(byte[] macAddr)
		{
			if (null == macAddr)
				return string.Empty;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < macAddr.Length; i++)
			{
				if (0 < i)
					sb.Append('-');
				// X2 always gives two upper-case digits, so 0x0A becomes "0A".
				sb.Append(macAddr[i].ToString("X2", CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}

		/// <summary>
		///     "-" か ":" で区切った（または区切らない）16 進の文字列を 6 バイトにします。
		///     空・null・16 進でない文字列は 00-00-00-00-00-00。
		/// </summary>
		public static byte[] ToByteArray(string strMacAddr)
		{
			byte[] mac = new byte[6];
			if (string.IsNullOrEmpty(strMacAddr))
				return mac;
			// With both separators removed, "00:1a:2B-3c4d5e" reads the same as "001A2B3C4D5E".
			string hex = strMacAddr.Replace("-", string.Empty).Replace(":", string.Empty);
			// The loop stops after six bytes or when fewer than two digits remain. "00-1A-2B"
			// therefore gives 00-1A-2B-00-00-00, a trailing odd digit is ignored, and digits past
			// the twelfth are never read.
			for (int i = 0; i < mac.Length && i * 2 + 1 < hex.Length; i++)
			{
				byte b;
				if (!byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
					return new byte[6];
				mac[i] = b;
			}
			return mac;
		}
	}
}
