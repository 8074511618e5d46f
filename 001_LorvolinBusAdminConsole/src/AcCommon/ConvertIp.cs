using System;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     IP アドレスの表記変換。int のアドレスは第 1 オクテットを最下位バイトに持ちます。
	/// </summary>
	public static class ConvertIp
	{
		/// <summary>int のアドレスをドット区切りの文字列にします (0x0A01A8C0 → "192.168.1.10")。</summary>
		public static string ToString(int nIpAddr)
		{
			return string.Format("{0}.{1}.{2}.{3}", nIpAddr & 0xFF, (nIpAddr >> 8) & 0xFF, (nIpAddr >> 16) & 0xFF, (nIpAddr >> 24) & 0xFF);
		}

		/// <summary>IPv6 アドレス (16 バイト) を文字列にします。null なら空文字。</summary>
		public static string ToString(byte[] ipv6Addr)
		{
			if (null == ipv6Addr)
				return string.Empty;
			return new IPAddress(ipv6Addr).ToString();
		}
	}
}
