/*
 * Holds a device's basic connection data and converts between model names and model numbers. It
 * uses ModelRecorder or ModelCamera as the lookup table for the device kind. Both conversion
 * directions go through GetModelTable, so supporting another kind means adding a case there. The
 * classification helpers work on a ModelCamera's numeric value, using fixed number ranges for the
 * two-stage firmware groups and a name prefix for the BB check.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     機器の基本情報。機種名と機種番号の対応（機種名は ModelRecorder / ModelCamera の名前）も受け持ちます。
	/// </summary>
	public class DeviceInfoBasic
	{
		#region プロパティ
		/// <summary>機器の種類 (eSaDeviceKinds の値)</summary>
		public int DeviceType { get; set; }
		/// <summary>機種番号</summary>
		public int ModelNo { get; set; }
		/// <summary>アドレス情報</summary>
		public InfoIpAddr IpAddrInfo { get; set; }
		/// <summary>ログインユーザ名</summary>
		public string UserName { get; set; }
		/// <summary>ログインパスワード</summary>
		public string Password { get; set; }
		#endregion

		#region 機種名と機種番号
		/// <summary>機種名から機種番号を取得します。</summary>
		/// <returns>機種番号。対応表に無い名前・種類は -1</returns>
		public static int ChangeModelNo(eSaDeviceKinds deviceType, string strModelName)
		{
			// Only Recorder and Camera have a table; any other kind yields -1. Enum.IsDefined with
			// a string matches member names exactly and case-sensitively, so "nt304_v1" or a
			// numeric string such as "12" is rejected before Enum.Parse could accept it.
			// "NT304_V1" with Camera gives 12.
			Type table = GetModelTable(deviceType);
			if (null == table || string.IsNullOrEmpty(strModelName) || !Enum.IsDefined(table, strModelName))
				return -1;
			return (int)Enum.Parse(table, strModelName);
		}

		/// <summary>録画機以外の機種名から、機器の種類と機種番号を取得します。</summary>
		/// <param name="strModelName">機種名</param>
		/// <param name="nDeviceType">機器の種類 (eSaDeviceKinds の値) の格納先</param>
		/// <param name="nModelNo">機種番号の格納先</param>
		/// <returns>true:対応表にある false:無い（格納先は変更しない）</returns>
		public static bool ChangeModelNo(string strModelName, ref int nDeviceType, ref int nModelNo)
		{
			// Looks only in the camera table, so a recorder name such as "ND300" returns false and
			// both ref arguments keep their previous values.
			int nNo = ChangeModelNo(eSaDeviceKinds.Camera, strModelName);
			if (-1 == nNo)
				return false;
			nDeviceType = (int)eSaDeviceKinds.Camera;
			nModelNo = nNo;
			return true;
		}

		/// <summary>機種番号から機種名を取得します。</summary>
		/// <returns>機種名。対応表に無い番号・種類は空文字</returns>
		public static string ChangeModelName(eSaDeviceKinds deviceType, int nModelNo)
		{
			Type table = GetModelTable(deviceType);
			// Example: Recorder with 5 returns "BB_HCE80", while an undefined number such as 99
			// returns an empty string.
			if (null == table || !Enum.IsDefined(table, nModelNo))
				return string.Empty;
			return Enum.GetName(table, nModelNo);
		}

		private static Type GetModelTable(eSaDeviceKinds deviceType)
		{
			switch (deviceType)
			{
				case eSaDeviceKinds.Recorder:
					return typeof(ModelRecorder);
				case eSaDeviceKinds.Camera:
					return typeof(ModelCamera);
				default:
					return null;
			}
		}
		#endregion

		#region 機種の区分（モデル番号の範囲で決まります。97～104 と 116～118 は2段階ファームウェアの機種、そのうち 116～118 が新PTZカメラの3機種です）
		/// <summary>
		///     UniPhier S 系の機種か（1:該当 0:非該当）。
		/// </summary>
		public static int IsModelUniphierS(ModelCamera model)
		{
			int nModel = (int)model;
			// Example: 100 and 117 give 1; 105 gives 0.
			return ((97 <= nModel && nModel <= 104) || (116 <= nModel && nModel <= 118)) ? 1 : 0;
		}

		/// <summary>
		///     BB シリーズのカメラか（機種名が "BB_" で始まる機種）。
		/// </summary>
		public static bool IsModelCameraBB(ModelCamera model)
		{
			// Enum.GetName returns null for a value that has no member, and the null check turns
			// that into false.
			string strName = Enum.GetName(typeof(ModelCamera), model);
			return null != strName && strName.StartsWith("BB_", StringComparison.Ordinal);
		}

		/// <summary>
		///     新PTZカメラの機種か。
		/// </summary>
		public static bool IsModelNewPTZCam(ModelCamera model)
		{
			int nModel = (int)model;
			return (116 <= nModel && nModel <= 118);
		}

		/// <summary>
		///     HiSilicon 系の機種か（2段階ファームウェアの2群の間の番号 105～115）。
		/// </summary>
		public static bool IsModelHiSilicon(ModelCamera model)
		{
			int nModel = (int)model;
			return (105 <= nModel && nModel <= 115);
		}
		#endregion
	}
}
