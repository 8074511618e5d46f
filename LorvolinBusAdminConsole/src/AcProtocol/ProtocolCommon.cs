/*
 * Static helpers for MAC addresses and return codes: byte-wise comparison, conversion between
 * bytes and dash-separated hex text, and the upper 16 bits of a code.
 */
using System;
using System.Globalization;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     通信の共通処理（MAC アドレスの比較と表記、戻り値の種別）。
	/// </summary>
	public static class ProtocolCommon
	{
		/// <summary>2 つの MAC アドレスが同じか（どちらかが null なら false）</summary>
		public static bool IsMatchMacAddr(byte[] macAddr1, byte[] macAddr2)
		{
			if (null == macAddr1 || null == macAddr2 || macAddr1.Length != macAddr2.Length)
			{
				return false;
			}
			for (int i = 0; i < macAddr1.Length; i++)
			{
				if (macAddr1[i] != macAddr2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>戻り値の種別（上位16ビット）</summary>
		public static int GetDllErrClass(int nRet)
		{
			// For example, 0x00030005 gives 3; the mask keeps a negative code from giving a
			// negative class.
			return (nRet >> 16) & 0xFFFF;
		}

		/// <summary>MAC アドレスを "00-80-45-00-00-01" の形にします（null は空文字）。</summary>
		public static string MacToString(byte[] macAddr)
		{
			return (null == macAddr) ? string.Empty : BitConverter.ToString(macAddr);
		}

		/// <summary>"00-80-45-00-00-01" の形の MAC アドレスをバイト列にします（不正な時は 6 バイトの 0）。</summary>
		public static byte[] StringToMac(string strMac)
		{
			byte[] mac = new byte[6];
			// Splits on '-' or ':'; parts that fail to parse stay 0 and parts past the sixth are
			// ignored, so "00-80" gives 00-80-00-00-00-00.
			string[] parts = (strMac ?? string.Empty).Split('-', ':');
			for (int i = 0; i < parts.Length && i < mac.Length; i++)
			{
				byte.TryParse(parts[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out mac[i]);
			}
			return mac;
		}
	}
}
