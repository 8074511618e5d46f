/*
 * Saves and loads an array of basic device info as CSV. Save writes the fixed header and one
 * nine-field line per device. Load accepts a file only if its first line equals that header, then
 * parses each following line back in the same field order. Only the user name and password go
 * through Quote, and Split undoes that quoting.
 */
using System;
using System.IO;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
	/// <summary>
	///     機器の基本情報の一覧を CSV ファイルに保存します。1 行目は見出し、2 行目から 1 台 1 行で
	///     種類,機種番号,IP アドレス,サブネットマスク,ゲートウェイ,MAC アドレス,HTTP ポート,ユーザ名,パスワード
	///     （アドレスは "a.b.c.d"、MAC は "00-1A-2B-3C-4D-5E"）。
	/// </summary>
	public class DeviceInfoBasicCsv
	{
		#region 戻り値
		/// <summary>成功</summary>
		public const int RET_SUCCESS = 0;
		/// <summary>ファイルに書けない</summary>
		public const int RET_ERR_WRITE = -1;
		/// <summary>ファイルが読めないか、形式が違う</summary>
		public const int RET_ERR_READ = -2;
		#endregion

		/// <summary>見出し行</summary>
		private const string HEADER = "DeviceType,ModelNo,IpAddr,SubnetMask,Gateway,MacAddr,HttpPortNo,UserName,Password";

		/// <summary>戻り値が成功を表すかを返します。</summary>
		public bool IsSuccess(int nRet)
		{
			return RET_SUCCESS == nRet;
		}

		/// <summary>機器の基本情報をファイルに保存します（既存のファイルは上書き）。</summary>
		/// <returns>RET_SUCCESS:成功 RET_ERR_WRITE:書けない</returns>
		public int Save(string strFileName, DeviceInfoBasic[] devices)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(HEADER);
			foreach (DeviceInfoBasic device in devices)
			{
				// A device without address info is written with the values of a new InfoIpAddr.
				InfoIpAddr ip = device.IpAddrInfo ?? new InfoIpAddr();
				sb.AppendLine(string.Join(",", new string[] {
					device.DeviceType.ToString(), device.ModelNo.ToString(),
					ConvertIp.ToString(ip.IpAddr), ConvertIp.ToString(ip.SubnetIpAddr), ConvertIp.ToString(ip.GatewayIpAddr),
					ConvertMAC.ToString(ip.MacAddr), ip.HttpPortNo.ToString(), Quote(device.UserName), Quote(device.Password) }));
			}
			try
			{
				File.WriteAllText(strFileName, sb.ToString(), Encoding.UTF8);
				return RET_SUCCESS;
			}
			catch (IOException)
			{
				return RET_ERR_WRITE;
			}
			catch (UnauthorizedAccessException)
			{
				return RET_ERR_WRITE;
			}
		}

		/// <summary>Save で保存したファイルから機器の基本情報を読みます。</summary>
		/// <returns>RET_SUCCESS:成功 RET_ERR_READ:読めないか形式が違う</returns>
		public int Load(string strFileName, ref DeviceInfoBasic[] devices)
		{
			try
			{
				string[] lines = File.ReadAllLines(strFileName, Encoding.UTF8);
				// The header must match exactly, including case and spacing, and an empty file is
				// rejected.
				if (0 == lines.Length || HEADER != lines[0])
					return RET_ERR_READ;
				// ReadAllLines gives no extra element for the final newline, so there is one
				// device for each line after the header.
				devices = new DeviceInfoBasic[lines.Length - 1];
				for (int i = 1; i < lines.Length; i++)
				{
					string[] f = Split(lines[i]);
					// A non-numeric number field throws FormatException and a short line throws
					// IndexOutOfRangeException; both give RET_ERR_READ, so even a blank line fails
					// the whole load.
					devices[i - 1] = new DeviceInfoBasic {
						DeviceType = int.Parse(f[0]), ModelNo = int.Parse(f[1]),
						IpAddrInfo = new InfoIpAddr(ConvertIp.ToInt(f[2]), ConvertIp.ToInt(f[3]), ConvertIp.ToInt(f[4]), ConvertMAC.ToByteArray(f[5]), int.Parse(f[6]), false),
						UserName = f[7], Password = f[8] };
				}
				return RET_SUCCESS;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException || ex is IndexOutOfRangeException)
			{
				return RET_ERR_READ;
			}
		}

		/// <summary>Quote で書いた 1 行を値に分けます。</summary>
		private static string[] Split(string strLine)
		{
			System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
			StringBuilder sb = new StringBuilder();
			bool bQuoted = false;
			// For a,"b,""c""" the loop yields a and b,"c": the first quote opens quoting, the
			// inner comma is kept, each doubled quote adds one quote, and the last quote closes
			// quoting.
			for (int i = 0; i < strLine.Length; i++)
			{
				char c = strLine[i];
				// This check comes before the plain toggle, so a doubled quote inside quotes adds
				// a quote instead of closing and reopening.
				if ('"' == c && bQuoted && i + 1 < strLine.Length && '"' == strLine[i + 1])
					sb.Append(strLine[++i]);
				else if ('"' == c)
					bQuoted = !bQuoted;
				else if (',' == c && !bQuoted)
				{
					values.Add(sb.ToString());
					sb.Clear();
				}
				else
					sb.Append(c);
			}
			// The last field has no trailing comma, so it is added after the loop; an empty line
			// gives one empty field.
			values.Add(sb.ToString());
			return values.ToArray();
		}

		/// <summary>カンマ・引用符・改行を含む値を引用符で囲みます。</summary>
		private static string Quote(string strValue)
		{
			strValue = strValue ?? string.Empty;
			if (strValue.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
				return strValue;
			// Inner quotes are doubled: pa"ss becomes "pa""ss".
			return "\"" + strValue.Replace("\"", "\"\"") + "\"";
		}
	}
}
