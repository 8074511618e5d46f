/*
 * Base of every device property: typed identity fields plus a dictionary of setting values keyed
 * by number, where multi-element items are stored as arrays read through IList. CreateInstance
 * picks the subclass from the device kind, the SetValue overloads write or copy values, and
 * GetOption asks the virtual GetOptionValues for allowed values. Subclasses change the key mapping
 * through GetPropertyKey and the choices through GetOptionValues. s_Wording is static, shared by
 * all instances once CreateStaticVariableData sets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     システム管理ソフトで扱う機器 1 台分のプロパティ（録画機・カメラ・デコーダ・その他の共通部分）。
	///     機種固有の設定値はキー番号ごとの値として保持します。複数の要素を持つ項目は配列で保持し、
	///     GetValue(キー, 要素番号) で要素を返します。
	/// </summary>
	public class SADeviceProperty
	{
		#region 列挙型
		/// <summary>機器の状態</summary>
		/// <remarks>
		///     ツリーのアイコンは 1 を ON、2 を OFF として、機器一覧の色表（10 色）は値を添字として使うため、
		///     一覧に出る状態を 0～9 に置きます。
		/// </remarks>
		public enum DeviceStates
		{
			/// <summary>
			/// Values count up from 0 in declaration order. Duplicated ends at 9, so adding a
			/// member before it pushes it past the 0 to 9 range.
			/// </summary>
			Default = 0,
			ON,
			OFF,
			/// <summary>通信成功</summary>
			SUCCESS,
			/// <summary>応答しない（使用不可）</summary>
			Disabled,
			/// <summary>認証エラー</summary>
			AUTH_ERROR,
			/// <summary>通信エラー</summary>
			COM_ERR,
			Unload,
			Alive,
			/// <summary>IP アドレスの重複</summary>
			Duplicated,
			/// <summary>
			/// NOT is 10, the first value outside that 0 to 9 range.
			/// </summary>
			NOT,
			NotSupport,
			Deleted,
			/// <summary>検索で見つかった</summary>
			SEARCHED,
			/// <summary>新たに検出した</summary>
			NewDetect,
			/// <summary>処理対象として見つかった</summary>
			TargetFound,
			NG,
			/// <summary>IP アドレスが不正</summary>
			IPAddressBad,
			/// <summary>機種が違う</summary>
			DIFFERENT_MODEL,
			/// <summary>未対応の機器（バージョン）</summary>
			UnknownDevice,
			/// <summary>使用できない機種</summary>
			ProhibitionModel,
			/// <summary>ファイルエラー</summary>
			FILE_ERROR,
			/// <summary>ファームウェア書き込み中</summary>
			FWWRITING,
			/// <summary>ネットワーク設定のエラー</summary>
			NWPROFILE_ERR,
			/// <summary>ユーザアカウントのエラー</summary>
			USERACCT_ERR,
			/// <summary>通信成功（SUCCESS と同じ。接続確認のあとに OK として調べる呼び出し元がある）</summary>
			OK = SUCCESS,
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
			/// <summary>ウィザードで作成</summary>
			Wizard,
		}

		/// <summary>機器の分類（画像リストの番号）</summary>
		public enum DeviceClasses
		{
			Recorder = 0,
			Camera = 1,
			Decoder = 2,
		}

		/// <summary>バージョンの照合方法</summary>
		public enum FindVersion
		{
			/// <summary>一致</summary>
			Equal = 0,
			/// <summary>以上</summary>
			EqualGreater,
		}

		/// <summary>共通設定を反映するときの設定項目</summary>
		public enum ePropSetValue
		{
			/// <summary>
			/// Without an override, GetPropertyKey uses these ordinals as keys, ViewDateFmt 0
			/// through NtpDestinationAlarm 6, so their order fixes which key each one reads.
			/// </summary>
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
		/// <summary>設定項目が無い</summary>
		public const int RET_ERR_PROPERTY = -2;
		#endregion

		#region 定数
		/// <summary>選択肢の表を持たない設定項目の選択肢の数</summary>
		protected const int OPTION_COUNT = 4;
		#endregion

		#region インスタンス変数
		/// <summary>
		/// Maps key number to value. It is created once and never replaced, so it is never null.
		/// </summary>
		private Dictionary<int, object> m_values = new Dictionary<int, object>();
		#endregion

		#region 静的変数
		/// <summary>設定値の表示文字列に使う文言</summary>
		protected static WordingCtrl s_Wording;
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
		/// <summary>ソフトウェアのバージョン</summary>
		public string Version { get; set; }
		/// <summary>シリアル番号</summary>
		public string SerialNo { get; set; }
		/// <summary>機器にログインする管理者のユーザ名</summary>
		public string LoginAdminUserName { get; set; }
		/// <summary>機器にログインする管理者のパスワード</summary>
		public string LoginAdminPassword { get; set; }
		/// <summary>設定項目の数</summary>
		public int NoOfProperty
		{
			// Counts keys, not elements: one array under one key counts as 1.
			get { return m_values.Count; }
		}
		#endregion

		#region コンストラクタ
		public SADeviceProperty(eSaDeviceKinds deviceType, int nModelNo)
		{
			DeviceType = deviceType;
			ModelNo = nModelNo;
			// Strings start empty rather than null. SameSubnet stays null, and the status and
			// create type start at Default (0).
			ModelName = string.Empty;
			Version = string.Empty;
			SerialNo = string.Empty;
			LoginAdminUserName = string.Empty;
			LoginAdminPassword = string.Empty;
		}
		#endregion

		#region 静的メソッド
		/// <summary>
		///     機器の種類と機種番号からプロパティを作成します。
		/// </summary>
		/// <returns>RET_SUCCESS:成功 それ以外:失敗</returns>
		public static int CreateInstance(eSaDeviceKinds deviceType, int nModelNo, ref SADeviceProperty deviceProperty)
		{
			// Cleared first, so a failing call leaves null. Any kind besides the three below,
			// Unknown included, gives RET_ERR_MODEL (-1).
			deviceProperty = null;
			switch (deviceType)
			{
				case eSaDeviceKinds.Recorder:
					deviceProperty = new PropRecorder(nModelNo);
					break;
				case eSaDeviceKinds.Camera:
					// Encoder model numbers get the channel-aware subclass; every other camera
					// number gets a plain PropCamera.
					deviceProperty = SaPropCameraNT304Latest.IsEncoderModel(nModelNo) ? new SaPropCameraNT304Latest(nModelNo) : new PropCamera(nModelNo);
					break;
				case eSaDeviceKinds.Decoder:
					deviceProperty = new PropDecoder(nModelNo);
					break;
				default:
					return RET_ERR_MODEL;
			}
			return RET_SUCCESS;
		}

		/// <summary>
		///     機器の種類・機種番号・ソフトウェアのバージョンからプロパティを作成します。
		///     バージョンは作成したプロパティに設定します。
		/// </summary>
		/// <returns>RET_SUCCESS:成功 それ以外:失敗</returns>
		public static int CreateInstance(eSaDeviceKinds deviceType, int nModelNo, FindVersion find, string strVersion, ref SADeviceProperty deviceProperty)
		{
			int nRet = CreateInstance(deviceType, nModelNo, ref deviceProperty);
			// Version is set only on success; null becomes an empty string.
			if (IsSuccess(nRet))
				deviceProperty.Version = strVersion ?? string.Empty;
			return nRet;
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

		/// <summary>
		///     設定値の表示文字列に使う文言を登録します（起動時に 1 回）。
		/// </summary>
		public static void CreateStaticVariableData(WordingCtrl wording)
		{
			// A later call replaces the wording for all instances.
			s_Wording = wording;
		}
		#endregion

		#region 設定値
		/// <summary>設定されているキー番号と値（ファイル出力用）</summary>
		internal IEnumerable<KeyValuePair<int, object>> Values
		{
			// Enumerates the live dictionary, so values must not be set on this instance while a
			// caller is enumerating it.
			get { return m_values; }
		}

		/// <summary>キー番号の設定値を取得します。未設定なら null。</summary>
		public object GetValue(int nKey)
		{
			object value;
			// A missing key and a key stored with null both give null; IsSupportProperty(int)
			// tells them apart.
			return m_values.TryGetValue(nKey, out value) ? value : null;
		}

		/// <summary>複数の要素を持つ設定項目の要素を取得します。範囲外・未設定なら null。</summary>
		public object GetValue(int nKey, int nIndex)
		{
			// Arrays pass the IList test; a single value such as an int does not and gives null.
			// With a 3-element array, index 3 gives null.
			IList list = GetValue(nKey) as IList;
			if (null == list || nIndex < 0 || nIndex >= list.Count)
				return null;
			return list[nIndex];
		}

		/// <summary>共通設定の項目の値（複数要素の項目はその要素）を取得します。</summary>
		public object GetValue(ePropSetValue kind, int nIndex)
		{
			return GetValue(GetPropertyKey(kind), nIndex);
		}

		/// <summary>キー番号の設定値を設定します。</summary>
		public void SetValue(int nKey, object value)
		{
			// Adds or overwrites; the object is stored as given, not duplicated.
			m_values[nKey] = value;
		}

		/// <summary>共通設定の項目に値を設定します。</summary>
		public void SetValue(ePropSetValue kind, object value)
		{
			SetValue(GetPropertyKey(kind), value);
		}

		/// <summary>
		///     他のプロパティの設定値をすべて複写します（配列の項目は配列を複製します）。同一サブネットのアドレス・作成種別・ログイン情報も引き継ぎます。
		/// </summary>
		public void SetValue(SADeviceProperty source)
		{
			if (null == source)
				return;
			SameSubnet = source.SameSubnet;
			CreateType = source.CreateType;
			LoginAdminUserName = source.LoginAdminUserName;
			LoginAdminPassword = source.LoginAdminPassword;
			// Reads from a copy of source's dictionary, so the loop never enumerates the
			// dictionary it writes when source is this object. Keys this object has but source
			// lacks are kept.
			foreach (KeyValuePair<int, object> pair in new Dictionary<int, object>(source.m_values))
			{
				Array array = pair.Value as Array;
				// Array.Clone is shallow: the new array holds the same element objects, so element
				// edits still show in source.
				m_values[pair.Key] = (null == array) ? pair.Value : array.Clone();
			}
		}

		/// <summary>
		///     他のプロパティの設定値のうち、copyKeys[キー番号] が true の項目だけを複写します。
		/// </summary>
		public void SetValue(SADeviceProperty source, bool[] copyKeys)
		{
			if (null == source || null == copyKeys)
				return;
			foreach (KeyValuePair<int, object> pair in source.m_values)
			{
				// copyKeys is indexed by key number, so keys beyond its length are skipped.
				// AlarmNotice (1000) needs an array of at least 1001 entries to be copied.
				if (pair.Key < 0 || pair.Key >= copyKeys.Length || !copyKeys[pair.Key])
					continue;
				Array array = pair.Value as Array;
				m_values[pair.Key] = (null == array) ? pair.Value : array.Clone();
			}
		}

		/// <summary>複数の要素を持つ設定項目の要素数を取得します。</summary>
		public virtual int GetMaximumPropertyItemCount(int nKey)
		{
			IList list = GetValue(nKey) as IList;
			// A missing or single-value key gives 0.
			return (null == list) ? 0 : list.Count;
		}

		/// <summary>設定項目を持つか（設定値があるか）を返します。</summary>
		public bool IsSupportProperty(int nKey)
		{
			return m_values.ContainsKey(nKey);
		}

		/// <summary>機器が対応するプロパティの種類かを返します。</summary>
		public bool IsSupportProperty(eSaDevicePropTypes type)
		{
			// Only the model number decides: -1 gives false, any other gives true.
			return -1 != ModelNo;
		}

		/// <summary>
		///     設定項目で選べる値の一覧を取得します。
		/// </summary>
		/// <returns>RET_SUCCESS:成功 RET_ERR_PROPERTY:選択肢の無い項目</returns>
		public int GetOption(int nKey, ref ReadOnlyCollection<int> options)
		{
			return GetOption(ModelNo, nKey, ref options);
		}

		/// <summary>
		///     機種の設定項目で選べる値の一覧を取得します。
		/// </summary>
		/// <returns>RET_SUCCESS:成功 RET_ERR_PROPERTY:選択肢の無い項目</returns>
		public int GetOption(int nModelNo, int nKey, ref ReadOnlyCollection<int> options)
		{
			// On RET_ERR_PROPERTY, options is left as the caller passed it.
			int[] values = GetOptionValues(nModelNo, nKey);
			if (null == values)
				return RET_ERR_PROPERTY;
			options = new ReadOnlyCollection<int>(values);
			return RET_SUCCESS;
		}

		/// <summary>設定項目の値（数値か列挙値）を表示文字列にします。</summary>
		public string GetValueToString(int nKey, object value)
		{
			// Enums and numeric values convert to their integer; an enum member of value 3 gives
			// "3", and null gives "0".
			return Convert.ToInt32(value).ToString();
		}

		/// <summary>設定項目の現在値を表示文字列にします。未設定なら空文字。</summary>
		public string GetValueToString(int nKey)
		{
			object value = GetValue(nKey);
			// Uses the value's own ToString, so an array gives its type name rather than its
			// elements.
			return (null == value) ? string.Empty : value.ToString();
		}
		#endregion

		#region 派生クラスで決める項目
		/// <summary>共通設定の項目に対応するキー番号</summary>
		protected virtual int GetPropertyKey(ePropSetValue kind)
		{
			return (int)kind;
		}

		/// <summary>
		///     設定項目の選択肢（null:選択肢なし）。既定は 0 から OPTION_COUNT - 1 までの値です。
		/// </summary>
		protected virtual int[] GetOptionValues(int nModelNo, int nKey)
		{
			// Any key gets {0, 1, 2, 3}, so without an override GetOption never reports
			// RET_ERR_PROPERTY.
			int[] values = new int[OPTION_COUNT];
			for (int i = 0; i < values.Length; i++)
				values[i] = i;
			return values;
		}
		#endregion
	}
}
