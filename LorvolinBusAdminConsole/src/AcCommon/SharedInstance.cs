/*
 * Keeps process-wide settings in static properties: logging switches, network-card selection,
 * language and wording objects, font defaults, the cam_evr polling values, and the two folders the
 * program reads and writes. Every caller in the process sees the same values, and there is no
 * locking around them. GetModelName forwards to DeviceInfoBasic's number-to-name lookup.
 */
using System;
using System.IO;
using System.Reflection;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     アプリケーション間で共有する設定とインスタンス。
	/// </summary>
	public static class SharedInstance
	{
		#region インスタンス変数
		/// <summary>
		/// Defaults to the folder of the executing assembly, evaluated once when the class is first
		/// used; the DataPath setter replaces it.
		/// </summary>
		private static string s_strDataPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		/// <summary>
		/// Defaults to the user's roaming application-data folder plus Lorvolin\AdminConsole. The
		/// folder is not created until AppDataPath is read.
		/// </summary>
		private static string s_strAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine("Lorvolin", "AdminConsole"));
		#endregion

		#region プロパティ
		/// <summary>ログ出力インスタンス</summary>
		public static AppLogCtrl AppLog { get; set; }

		/// <summary>ログを出力するか</summary>
		public static bool EnableLog { get; set; }

		/// <summary>ログ出力を禁止するか</summary>
		public static bool InhibitLog { get; set; }

		/// <summary>使用するネットワークカードを限定するか</summary>
		public static bool LimitedNIC { get; set; }

		/// <summary>SVTツールとして動作するか</summary>
		public static bool SVTTool { get; set; }

		/// <summary>使用するネットワークカードの番号</summary>
		public static int UseNicNo { get; set; }

		/// <summary>
		///     設定ファイル・文言ファイルを置くフォルダ（実行ファイルのフォルダ）。
		/// </summary>
		public static string DataPath
		{
			get { return s_strDataPath; }
			set { s_strDataPath = value; }
		}

		/// <summary>
		///     ユーザーごとのファイル（オプション・認証）を置くフォルダ。無ければ作成します。
		/// </summary>
		public static string AppDataPath
		{
			get
			{
				// Checked on every read, so a folder deleted while the program runs is recreated.
				// A path assigned through the setter is created the same way, and
				// Directory.CreateDirectory throws if the path cannot be created.
				if (!Directory.Exists(s_strAppDataPath))
					Directory.CreateDirectory(s_strAppDataPath);
				return s_strAppDataPath;
			}
			set { s_strAppDataPath = value; }
		}

		/// <summary>評価機フラグ</summary>
		public static string EvaluationFlag { get; set; }

		/// <summary>向け先</summary>
		public static CountryDestinationTypes CountryDestinationType { get; set; }

		/// <summary>表示言語</summary>
		public static WordingCtrl.LanguageType Language { get; set; }

		/// <summary>文言インスタンス</summary>
		public static WordingCtrl WordingCtrl { get; set; }

		/// <summary>バージョン表示のヘッダー文言</summary>
		public static string ToolVersionHdr { get; set; }

		/// <summary>標準フォント名</summary>
		public static string StdFontFaceName { get; set; }

		/// <summary>標準フォントサイズ</summary>
		public static float StdFontSize { get; set; }

		/// <summary>起動したアプリケーションのバージョン</summary>
		public static string AppVersion { get; set; }

		/// <summary>ファーム更新後のカメラ状態(cam_evr)読み込みの回数</summary>
		public static int CamEvrCount { get; set; } = 10;

		/// <summary>ファーム更新後のカメラ状態(cam_evr)読み込みの間隔（秒）</summary>
		public static int CamEvrInterval { get; set; } = 6;
		#endregion

		#region パブリック メソッド
		/// <summary>機器の種類と機種番号から機種名を返します。</summary>
		public static string GetModelName(eSaDeviceKinds deviceType, int nModelNo)
		{
			// Returns an empty string for kinds other than Recorder and Camera, and for an
			// undefined model number.
			return DeviceInfoBasic.ChangeModelName(deviceType, nModelNo);
		}
		#endregion
	}
}
