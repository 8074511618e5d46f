/*
 * Supplies the values a recorder setting may take. Every lookup ends in GetOptions, which returns
 * a copy from the static table, or 0 to 9 for kinds not in it. Lookups taking a recorder model
 * first reject a negative one, and the camera-model lookup also rejects a negative camera.
 * IsSupportedCamera searches the SupportedCamera list.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機の設定項目で選べる値（オプション）の一覧。項目の種類ごとに、機種・圧縮方式・
	///     バージョンで絞った値を返します。値の一覧は表 s_Options に持ち、表に無い種類は
	///     0 から DEFAULT_OPTION_COUNT - 1 までの値です。
	/// </summary>
	public class RecorderOptionControl
	{
		#region 定数
		/// <summary>オプションの種類: 録画機が対応するカメラの機種</summary>
		public const int SupportedCamera = 10000;
		/// <summary>表に無い種類の選択肢の数</summary>
		private const int DEFAULT_OPTION_COUNT = 10;
		#endregion

		#region 静的変数
		/// <summary>種類ごとの値の一覧</summary>
		private static readonly Dictionary<int, int[]> s_Options = new Dictionary<int, int[]>();
		#endregion

		/// <summary>
		/// Runs once before first use and is the only writer of the table; just three kinds get
		/// entries.
		/// </summary>
		static RecorderOptionControl()
		{
			s_Options[SupportedCamera] = (int[])Enum.GetValues(typeof(ModelCamera));
			// タイムゾーンは eSaTimeZoneKinds の番号（SystemAdmin.xml の TimeZone と同じ）
			s_Options[(int)SADeviceProperty.ePropSetValue.TimeZoneCam] = (int[])Enum.GetValues(typeof(eSaTimeZoneKinds));
			// スケジュール録画のプログラム番号は PropRecorder.SchRecProgram の添字
			int[] programs = new int[PropRecorder.SCHEDULE_PROGRAM_COUNT];
			// Program numbers are 0 to 7, the indexes of the 8 programs.
			for (int i = 0; i < programs.Length; i++)
				programs[i] = i;
			s_Options[(int)eSaOptionsRecorder.RobSchReProgNoList] = programs;
		}

		#region パブリック メソッド
		/// <summary>機種ごとの値を取得します。</summary>
		/// <returns>true:取得した false:機種が不明</returns>
		public bool GetOptionsByRecModel(int nKind, int nRecModelNo, ref int[] data)
		{
			// data is left untouched on failure, so callers start it at null.
			if (nRecModelNo < 0)
				return false;
			data = GetOptions(nKind);
			return true;
		}

		/// <summary>機種と圧縮方式ごとの値を取得します。</summary>
		public bool GetOptionsByRecCompress(int nKind, int nRecModelNo, int nCompression, ref int[] data)
		{
			return GetOptionsByRecModel(nKind, nRecModelNo, ref data);
		}

		/// <summary>圧縮方式ごとの値を取得します。</summary>
		public bool GetOptionsByCompress(int nKind, int nCompression, ref int[] data)
		{
			data = GetOptions(nKind);
			return true;
		}

		/// <summary>録画機の機種・圧縮方式・カメラの機種ごとの値を取得します。</summary>
		public bool GetOptionsByRecCamCompress(int nKind, int nRecModelNo, int nCompression, int nCamModelNo, ref int[] data)
		{
			// A negative camera model fails before the recorder model is checked.
			if (nCamModelNo < 0)
				return false;
			return GetOptionsByRecModel(nKind, nRecModelNo, ref data);
		}

		/// <summary>機種とソフトウェアのバージョンごとの値を取得します。</summary>
		public bool GetOptionsByVersion(int nKind, int nRecModelNo, string strVersion, ref int[] data)
		{
			return GetOptionsByRecModel(nKind, nRecModelNo, ref data);
		}

		/// <summary>録画機（機種・バージョン）がカメラの機種に対応するかを返します。</summary>
		public bool IsSupportedCamera(int nRecModelNo, string strVersion, int nCamModelNo)
		{
			int[] cameras = null;
			// The && keeps IndexOf from running on a null list when the lookup fails.
			return GetOptionsByVersion(SupportedCamera, nRecModelNo, strVersion, ref cameras) && Array.IndexOf(cameras, nCamModelNo) >= 0;
		}
		#endregion

		private static int[] GetOptions(int nKind)
		{
			int[] values;
			// A copy is handed out so callers can change their array without altering the shared
			// table.
			if (s_Options.TryGetValue(nKind, out values))
				return (int[])values.Clone();
			// Kinds not in the table get {0, 1, ..., 9}.
			values = new int[DEFAULT_OPTION_COUNT];
			for (int i = 0; i < values.Length; i++)
				values[i] = i;
			return values;
		}
	}
}
