using System;
using System.Net;
using System.Net.Sockets;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     入力パラメータ（IP アドレス等）の妥当性を確認します。
	/// </summary>
	public static class CheckParam
	{
		#region 定数
		/// <summary>IpFormat: IPv4 表記（数値4個を "." で区切る）</summary>
		private const int FORMAT_IPV4 = 1;
		/// <summary>IpFormat: IPv6 表記</summary>
		private const int FORMAT_IPV6 = 2;
		/// <summary>IpFormat: 各値が範囲内で、アドレスとして読める</summary>
		private const int FORMAT_VALID = 4;

		/// <summary>IpValid 確認ビット: IP アドレス</summary>
		private const int CHECK_IPADDR = 0x01;
		/// <summary>IpValid 確認ビット: サブネットマスク</summary>
		private const int CHECK_SUBNET = 0x02;
		/// <summary>IpValid 確認ビット: ゲートウェイアドレス</summary>
		private const int CHECK_GATEWAY = 0x04;
		/// <summary>IpValid 確認ビット: ホスト部（全0・全1 不可）</summary>
		private const int CHECK_HOST = 0x08;
		/// <summary>IpValid 確認ビット: ゲートウェイが同一サブネット</summary>
		private const int CHECK_GATEWAY_SUBNET = 0x10;
		/// <summary>IpValid 確認ビット: ゲートウェイが IP アドレスと異なる</summary>
		private const int CHECK_GATEWAY_SAME = 0x20;

		/// <summary>IpValid 結果ビット: IP アドレス</summary>
		private const int ERR_IPADDR = 0x01000000;
		/// <summary>IpValid 結果ビット: サブネットマスク</summary>
		private const int ERR_SUBNET = 0x04000000;
		/// <summary>IpValid 結果ビット: ゲートウェイ</summary>
		private const int ERR_GATEWAY = 0x08000000;

		/// <summary>ProtocolPortNum: 正常</summary>
		public const int PORT_CHECK_OK = 0;
		/// <summary>ProtocolPortNum: 1～65535 の範囲外</summary>
		public const int PORT_CHECK_OUT_OF_RANGE = 1;
		/// <summary>ProtocolPortNum: 予約済みのポート番号</summary>
		public const int PORT_CHECK_RESERVED = 2;
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     IP アドレス文字列の形式を確認します。
		/// </summary>
		/// <returns>ビットの組: 1=IPv4 表記, 2=IPv6 表記, 4=正しいアドレス（IPv4 正常は 5, IPv6 正常は 6）</returns>
		public static int IpFormat(string strIpAddr)
		{
			if (string.IsNullOrEmpty(strIpAddr))
				return 0;
			IPAddress addr;
			if (strIpAddr.IndexOf(':') >= 0)
			{
				if (IPAddress.TryParse(strIpAddr, out addr) && addr.AddressFamily == AddressFamily.InterNetworkV6)
					return FORMAT_IPV6 | FORMAT_VALID;
				return FORMAT_IPV6;
			}
			string[] parts = strIpAddr.Split('.');
			if (parts.Length != 4)
				return 0;
			int nRet = FORMAT_IPV4 | FORMAT_VALID;
			foreach (string part in parts)
			{
				int n;
				if (part.Length == 0 || part.Length > 3 || !int.TryParse(part, out n) || n < 0 || n > 255)
					nRet &= ~FORMAT_VALID;
			}
			return nRet;
		}

		/// <summary>
		///     IPv4 アドレス・サブネットマスク・ゲートウェイの組を確認します（値は第1オクテットが最下位バイト）。
		/// </summary>
		/// <param name="nIpAddr">IP アドレス</param>
		/// <param name="nSubnet">サブネットマスク</param>
		/// <param name="nGateway">ゲートウェイ</param>
		/// <param name="nCheck">確認する項目のビット（1:IP, 2:マスク, 4:ゲートウェイ, 8:ホスト部, 16:ゲートウェイのサブネット, 32:ゲートウェイ≠IP）</param>
		/// <returns>0:正常, 以外:誤りのある項目の結果ビット</returns>
		public static int IpValid(int nIpAddr, int nSubnet, long nGateway, int nCheck)
		{
			uint ip = ToHostOrder(nIpAddr);
			uint mask = ToHostOrder(nSubnet);
			uint gw = ToHostOrder((int)nGateway);
			int nRet = 0;

			if ((nCheck & CHECK_IPADDR) != 0 && !IsUnicast(ip))
				nRet |= ERR_IPADDR;
			if ((nCheck & CHECK_SUBNET) != 0 && (mask == 0 || (~mask & (~mask + 1)) != 0))
				nRet |= ERR_SUBNET;
			if ((nCheck & CHECK_HOST) != 0 && ((ip & ~mask) == 0 || (ip & ~mask) == ~mask))
				nRet |= ERR_IPADDR;
			if ((nCheck & CHECK_GATEWAY) != 0 && !IsUnicast(gw))
				nRet |= ERR_GATEWAY;
			if ((nCheck & CHECK_GATEWAY_SUBNET) != 0 && (gw & mask) != (ip & mask))
				nRet |= ERR_GATEWAY;
			if ((nCheck & CHECK_GATEWAY_SAME) != 0 && gw == ip)
				nRet |= ERR_GATEWAY;
			return nRet;
		}

		/// <summary>
		///     IPv6 アドレスを確認します（未指定・ループバック・マルチキャストは不可）。
		/// </summary>
		/// <returns>0:正常, 以外:誤り</returns>
		public static int IpValid(byte[] ipv6Addr)
		{
			if (ipv6Addr == null || ipv6Addr.Length != 16)
				return ERR_IPADDR;
			IPAddress addr = new IPAddress(ipv6Addr);
			if (addr.Equals(IPAddress.IPv6Any) || addr.Equals(IPAddress.IPv6Loopback) || addr.IsIPv6Multicast)
				return ERR_IPADDR;
			return 0;
		}

		/// <summary>
		///     通信ポート番号を確認します。
		/// </summary>
		/// <param name="nPortNo">ポート番号</param>
		/// <param name="nReservedPorts">使えないポート番号（null 可）</param>
		/// <returns>PORT_CHECK_OK, PORT_CHECK_OUT_OF_RANGE, PORT_CHECK_RESERVED</returns>
		public static int ProtocolPortNum(int nPortNo, int[] nReservedPorts)
		{
			if (nPortNo < 1 || nPortNo > 65535)
				return PORT_CHECK_OUT_OF_RANGE;
			if (nReservedPorts != null && Array.IndexOf(nReservedPorts, nPortNo) >= 0)
				return PORT_CHECK_RESERVED;
			return PORT_CHECK_OK;
		}
		#endregion

		#region プライベート メソッド
		/// <summary>第1オクテットを最上位にした値</summary>
		private static uint ToHostOrder(int nValue)
		{
			uint v = (uint)nValue;
			return (v << 24) | ((v & 0xff00) << 8) | ((v >> 8) & 0xff00) | (v >> 24);
		}

		/// <summary>クラス A～C のアドレスか（0.x.x.x、マルチキャスト以上は不可）</summary>
		private static bool IsUnicast(uint ip)
		{
			uint first = ip >> 24;
			return first != 0 && first < 224;
		}
		#endregion
	}
}
