using System;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     IPアドレス表記の変換。
	/// </summary>
	public static class ConvertIp
	{
		/// <summary>
		///     アドレスのバイト列を文字列にします（IPv4 は "a.b.c.d"）。
		/// </summary>
		public static string ToString(byte[] addr)
		{
			return new IPAddress(addr).ToString();
		}

		/// <summary>
		///     アドレス文字列をバイト列にします。
		/// </summary>
		public static byte[] ToByteArray(string strAddr)
		{
			return IPAddress.Parse(strAddr).GetAddressBytes();
		}
	}
}
