/*
 * Carries one device's network settings, with IPv4 addresses held as ints and the MAC and IPv6
 * address held as byte arrays. The constructors and Clone copy both arrays, so a copy made through
 * them does not share those arrays with its source. IsEqual compares the settings field by field,
 * comparing the arrays through their ConvertMAC string form.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     機器のネットワーク情報。IPv4 アドレスは int で、第 1 オクテットを最下位バイトに持ちます
	///     （192.168.1.10 は 0x0A01A8C0）。
	/// </summary>
	public class InfoIpAddr
	{
		#region プロパティ
		/// <summary>IPv4 アドレス</summary>
		public int IpAddr { get; set; }
		/// <summary>サブネットマスク</summary>
		public int SubnetIpAddr { get; set; }
		/// <summary>デフォルトゲートウェイ</summary>
		public int GatewayIpAddr { get; set; }
		/// <summary>MAC アドレス (6 バイト)</summary>
		public byte[] MacAddr { get; set; }
		/// <summary>HTTP ポート番号</summary>
		public int HttpPortNo { get; set; }
		/// <summary>IPv6 を使うか</summary>
		public bool EnableIPv6 { get; set; }
		/// <summary>IPv6 アドレス (16 バイト)</summary>
		public byte[] IPv6Address { get; set; }
		/// <summary>IPv6 アドレスを自動で設定するか</summary>
		public bool IPv6SetupAuto { get; set; }
		/// <summary>DHCP を使うか</summary>
		public bool EnableDhcp { get; set; }
		/// <summary>DHCP で取れないとき自動 IP を使うか</summary>
		public bool EnableAutoIp { get; set; }
		/// <summary>IPv4 のネットワークモード（自動設定）を使うか</summary>
		public bool EnableNetWorkModev4 { get; set; }
		/// <summary>グローバルアドレスを公開するか</summary>
		public bool EnablePublic { get; set; }
		/// <summary>機器が対応するネットワーク設定の段階（0:固定のみ 1:DHCP 2:詳細設定まで）</summary>
		public int IntegrateModel { get; set; }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Chains to the full constructor with a null MAC, which becomes six zero bytes.
		/// IPv6Address stays null and every flag stays false.
		/// </summary>
		public InfoIpAddr() : this(0, 0, 0, null, 0, false)
		{
		}

		/// <summary>別のインスタンスの内容を複製して作成します。</summary>
		public InfoIpAddr(InfoIpAddr src)
		{
			// Throws NullReferenceException when src is null. IntegrateModel is copied here
			// although IsEqual does not compare it.
			IpAddr = src.IpAddr;
			SubnetIpAddr = src.SubnetIpAddr;
			GatewayIpAddr = src.GatewayIpAddr;
			// The array is cloned, so later edits to the copy's bytes do not change src, and a
			// null array stays null.
			MacAddr = (null == src.MacAddr) ? null : (byte[])src.MacAddr.Clone();
			HttpPortNo = src.HttpPortNo;
			EnableIPv6 = src.EnableIPv6;
			IPv6Address = (null == src.IPv6Address) ? null : (byte[])src.IPv6Address.Clone();
			IPv6SetupAuto = src.IPv6SetupAuto;
			EnableDhcp = src.EnableDhcp;
			EnableAutoIp = src.EnableAutoIp;
			EnableNetWorkModev4 = src.EnableNetWorkModev4;
			EnablePublic = src.EnablePublic;
			IntegrateModel = src.IntegrateModel;
		}

		/// <param name="nIpAddr">IPv4 アドレス</param>
		/// <param name="strMacAddr">MAC アドレス（"00-1A-2B-3C-4D-5E"）</param>
		public InfoIpAddr(int nIpAddr, string strMacAddr) : this(nIpAddr, 0, 0, ConvertMAC.ToByteArray(strMacAddr), 0, false)
		{
		}

		/// <param name="nIpAddr">IPv4 アドレス</param>
		/// <param name="nSubnet">サブネットマスク</param>
		/// <param name="nGateway">デフォルトゲートウェイ</param>
		/// <param name="macAddr">MAC アドレス (null なら 00-00-00-00-00-00)</param>
		/// <param name="nHttpPortNo">HTTP ポート番号</param>
		/// <param name="bEnableIPv6">IPv6 を使うか</param>
		public InfoIpAddr(int nIpAddr, int nSubnet, int nGateway, byte[] macAddr, int nHttpPortNo, bool bEnableIPv6)
		{
			IpAddr = nIpAddr;
			SubnetIpAddr = nSubnet;
			GatewayIpAddr = nGateway;
			// The caller's array is cloned, so changing it afterwards does not alter this
			// instance.
			MacAddr = (null == macAddr) ? new byte[6] : (byte[])macAddr.Clone();
			HttpPortNo = nHttpPortNo;
			EnableIPv6 = bEnableIPv6;
		}
		#endregion

		/// <summary>アドレス・MAC・ポート・ネットワーク設定がすべて等しいかを返します。</summary>
		public bool IsEqual(InfoIpAddr other)
		{
			// A null argument is never equal.
			if (null == other)
				return false;
			// IntegrateModel is not part of the comparison, so two instances that differ only
			// there count as equal.
			return IpAddr == other.IpAddr && SubnetIpAddr == other.SubnetIpAddr && GatewayIpAddr == other.GatewayIpAddr
				&& ConvertMAC.ToString(MacAddr) == ConvertMAC.ToString(other.MacAddr) && HttpPortNo == other.HttpPortNo
				&& EnableIPv6 == other.EnableIPv6 && ConvertMAC.ToString(IPv6Address) == ConvertMAC.ToString(other.IPv6Address)
				&& IPv6SetupAuto == other.IPv6SetupAuto && EnableDhcp == other.EnableDhcp && EnableAutoIp == other.EnableAutoIp
				&& EnableNetWorkModev4 == other.EnableNetWorkModev4 && EnablePublic == other.EnablePublic;
		}

		/// <summary>MAC アドレスの配列まで複製します。</summary>
		public InfoIpAddr Clone()
		{
			// Goes through the copy constructor, so IntegrateModel and both byte arrays are
			// carried over.
			return new InfoIpAddr(this);
		}
	}
}
