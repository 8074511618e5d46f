using System;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     IP アドレスの表記を変換します。
	/// </summary>
	public static class ConvertIp
	{
		#region パブリック メソッド
		/// <summary>
		///     "a.b.c.d" を整数（a が最下位バイト）へ変換します。
		/// </summary>
		/// <returns>変換した値。形式が不正な時は 0</returns>
		public static int ToInt(string strIpAddr)
		{
			string[] parts = (strIpAddr ?? string.Empty).Split('.');
			if (parts.Length != 4)
				return 0;
			int nValue = 0;
			for (int i = 0; i < 4; i++)
			{
				byte b;
				if (!byte.TryParse(parts[i], out b))
					return 0;
				nValue |= b << (8 * i);
			}
			return nValue;
		}

		/// <summary>
		///     整数（第 1 オクテットが最下位バイト）を "a.b.c.d" にします。
		/// </summary>
		public static string ToString(int nIpAddr)
		{
			return string.Format("{0}.{1}.{2}.{3}", nIpAddr & 0xFF, (nIpAddr >> 8) & 0xFF, (nIpAddr >> 16) & 0xFF, (nIpAddr >> 24) & 0xFF);
		}

		/// <summary>
		///     アドレスのバイト列を文字列にします（IPv4 は "a.b.c.d"）。null は空文字。
		/// </summary>
		public static string ToString(byte[] addr)
		{
			if (null == addr)
				return string.Empty;
			return new IPAddress(addr).ToString();
		}

		/// <summary>
		///     アドレス文字列をバイト列にします。
		/// </summary>
		public static byte[] ToByteArray(string strAddr)
		{
			return IPAddress.Parse(strAddr).GetAddressBytes();
		}
		#endregion
	}
}
