/*
 * Classifies a MAC address, given as dash-separated hex text or as raw bytes, as all-zero,
 * broadcast or multicast, and returns a RetCode value as an int where Ok means the check passed.
 * Each check has a string overload and a byte-array overload. None of them calls another, and they
 * share only fixed comparison fields, so call order doesn't matter.
 */
using System;

namespace SystemAdmin
{
	public class ChkMacAddr
	{
		public enum RetCode : int
		{
			Ok					= 0,	// Ok
			ErrorBadParmeter	= 1,	// パラメータ異常
			ERR_MAC_ALL0 		= 2,	// ERR_MAC_ALL0
			ERR_MAC_BROAD_CAST	= 3,	// ERR_MAC_BROAD_CAST
			ERR_MAC_MULTI_CAST	= 4,	// ERR_MAC_MULTI_CAST
		}

		private string  MAC_STR_ALL_ZERO		= "00-00-00-00-00-00";	/** 文字列型のMACアドレス値 */
		private string  MAC_STR_BROAD_UPPER     = "FF-FF-FF-FF-FF-FF";	/** 文字列型のブロードキャスト値（大文字）*/
		private string  MAC_STR_BROAD_LOWER     = "ff-ff-ff-ff-ff-ff";	/** 文字列型のブロードキャスト値（小文字）*/

		private int     MAC_VAL_ALL_ZERO = 0;       /** 0値（補数）*/
		private int     MAC_VAL_ALL_ONE  = 0xFF;    /** ALL 1値（補数）*/
		private int     MAC_VAL_I_G_BIT  = 0x01;    /** Individual/Groupビット（I/G Bit）*/
		private int     MAC_ADDR_LEN     = 6;       /** MACアドレスの実長 */

		// チェック関数（一部オリジナル）
		public int ChkMacAllZero(string strMacAddr)
		{
			// This is an exact text match, so other separators or spacing return Ok.
			if (strMacAddr == MAC_STR_ALL_ZERO)
			{
				return ((int)ChkMacAddr.RetCode.ERR_MAC_ALL0);
			}
			return ((int)ChkMacAddr.RetCode.Ok);
		}
		private int ChkMacAllZero(byte[] bMacAddr)
		{
			int		i;
			int		j = 0;

			if ((bMacAddr == null) || ((bMacAddr.Length) <= 0))
			{
				return ((int)ChkMacAddr.RetCode.ErrorBadParmeter);
			}
			for (i = 0; i < bMacAddr.Length; i++)
			{
				if (bMacAddr[i] == MAC_VAL_ALL_ZERO)
				{
					j = j + 1;
				}
			}
			// Zero bytes are counted anywhere in the array. For example, {0,0,0,0,0,1} gives 5, so
			// the result is Ok.
			if (MAC_ADDR_LEN == j)
			{
				return ((int)ChkMacAddr.RetCode.ERR_MAC_ALL0);
			}
			return ((int)ChkMacAddr.RetCode.Ok);
		}
		private int ChkMacBroadcast(string strMacAddr)
		{
			// Only fully upper-case or fully lower-case text matches, so mixed case such as
			// "Ff-FF-FF-FF-FF-FF" returns Ok.
			if ((strMacAddr == MAC_STR_BROAD_UPPER) ||
				(strMacAddr == MAC_STR_BROAD_LOWER))
			{
				return ((int)ChkMacAddr.RetCode.ERR_MAC_BROAD_CAST);
			}
			return ((int)ChkMacAddr.RetCode.Ok);
		}
		private int ChkMacBroadcast(byte[] bMacAddr)
		{
			int		i;
			int		j = 0;

			// Unlike ChkMacAllZero, an empty array passes this guard and, with a count of 0,
			// returns Ok.
			if (bMacAddr == null)
			{
				return ((int)ChkMacAddr.RetCode.ErrorBadParmeter);
			}
			for (i = 0; i < bMacAddr.Length; i++)
			{
				if (bMacAddr[i] == MAC_VAL_ALL_ONE)
				{
					j = j + 1;
				}
			}
			if (MAC_ADDR_LEN == j) // PRQA S 3344
			{
				return ((int)ChkMacAddr.RetCode.ERR_MAC_BROAD_CAST);
			}
			return ((int)ChkMacAddr.RetCode.Ok);
		}
		private int ChkMacMulticast(string strMacAddr)
		{
			if (string.IsNullOrEmpty(strMacAddr))
			{
				return ((int)ChkMacAddr.RetCode.ErrorBadParmeter);
			}
			char[] splitChar = { '-' };
			string[] macAddr = strMacAddr.Split(splitChar);

			// The first octet is parsed as hex. For example, "01-00-5E-00-00-01" gives 0x01, whose
			// low I/G bit marks multicast. Text that isn't hex makes Convert.ToByte throw.
			byte bTmp = Convert.ToByte(macAddr[0], 16);
			if ((bTmp & MAC_VAL_I_G_BIT) == MAC_VAL_I_G_BIT)
			{
				return ((int)ChkMacAddr.RetCode.ERR_MAC_MULTI_CAST);
			}
			return ((int)ChkMacAddr.RetCode.Ok);
		}
		private int ChkMacMulticast(byte[] bMacAddr)
		{
			if ((bMacAddr == null) || ((bMacAddr.Length) <= 0))
			{
				return ((int)ChkMacAddr.RetCode.ErrorBadParmeter);
			}
			if ((bMacAddr[0] & MAC_VAL_I_G_BIT) == MAC_VAL_I_G_BIT) // PRQA S 3344
			{
				return ((int)ChkMacAddr.RetCode.ERR_MAC_MULTI_CAST);
			}
			return ((int)ChkMacAddr.RetCode.Ok);
		}
	}
}
