using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     システム管理ソフトで扱う機器 1 台分のプロパティ（録画機・カメラ・デコーダ・その他の共通部分）。
	///     機種固有の設定値はキー番号ごとの値として保持します。
	/// </summary>
	public class SADeviceProperty
	{
		#region 列挙型
		/// <summary>機器の状態</summary>
		public enum DeviceStates
		{
			Default = 0,
			Unload,
			Alive,
			NOT,
			NotSupport,
			Deleted,
		}

		/// <summary>プロパティの作成種別</summary>
		public enum CreateTypes
		{
			/// <summary>未確定</summary>
			Default = 0,
			/// <summary>検索結果で確定</summary>
			Decision,
			/// <summary>BOOTP 検出</summary>
			Bootp,
			/// <summary>機器から取得</summary>
			OnLine,
			/// <summary>手動登録（IP アドレス指定）</summary>
			ManualAdd,
		}

		/// <summary>共通設定を反映するときの設定項目</summary>
		public enum ePropSetValue
		{
			ViewDateFmt,
			ViewTimeFmt,
			LinkSpeed,
			NtpPoll,
			TimeZoneCam,
			AdminAccountCam,
			NtpDestinationAlarm,
		}
		#endregion

		#region 戻り値
		/// <summary>成功</summary>
		public const int RET_SUCCESS = 0;
		/// <summary>機種が見つからない</summary>
		public const int RET_ERR_MODEL = -1;
		#endregion

		#region インスタンス変数
		private Dictionary<int, object> m_values = new Dictionary<int, object>();
		#endregion

		#region プロパティ
		/// <summary>機器の種類</summary>
		public eSaDeviceKinds DeviceType { get; set; }
		/// <summary>機種番号 (-1:不明)</summary>
		public int ModelNo { get; set; }
		/// <summary>機種名</summary>
		public string ModelName { get; set; }
		/// <summary>機器の状態</summary>
		public DeviceStates DeviceStatus { get; set; }
		/// <summary>作成種別</summary>
		public CreateTypes CreateType { get; set; }
		/// <summary>PC と同一サブネットのアドレス情報</summary>
		public InfoIpAddr SameSubnet { get; set; }
		#endregion

		#region コンストラクタ
		public SADeviceProperty(eSaDeviceKinds deviceType, int nModelNo)
		{
			DeviceType = deviceType;
			ModelNo = nModelNo;
			ModelName = string.Empty;
		}
		#endregion

		#region 静的メソッド
		/// <summary>
		///     機器の種類と機種番号からプロパティを作成します。
		/// </summary>
		/// <returns>RET_SUCCESS:成功 それ以外:失敗</returns>
		public static int CreateInstance(eSaDeviceKinds deviceType, int nModelNo, ref SADeviceProperty deviceProperty)
		{
			deviceProperty = null;
			switch (deviceType)
			{
				case eSaDeviceKinds.Recorder:
					deviceProperty = new PropRecorder(nModelNo);
					break;
				case eSaDeviceKinds.Camera:
					deviceProperty = new PropCamera(nModelNo);
					break;
				case eSaDeviceKinds.Decoder:
					deviceProperty = new PropDecoder(nModelNo);
					break;
				default:
					return RET_ERR_MODEL;
			}
			return RET_SUCCESS;
		}

		/// <summary>戻り値が成功を表すかを返します。</summary>
		public static bool IsSuccess(int nRet)
		{
			return RET_SUCCESS == nRet;
		}

		/// <summary>機種番号から機種名を取得します。</summary>
		public static string GetModelName(eSaDeviceKinds deviceType, int nModelNo)
		{
			return DeviceInfoBasic.ChangeModelName(deviceType, nModelNo);
		}
		#endregion

		#region 設定値
		/// <summary>キー番号の設定値を取得します。未設定なら null。</summary>
		public object GetValue(int nKey)
		{
			object value;
			return m_values.TryGetValue(nKey, out value) ? value : null;
		}

		/// <summary>キー番号の設定値を設定します。</summary>
		public void SetValue(int nKey, object value)
		{
			m_values[nKey] = value;
		}
		#endregion
	}
}
