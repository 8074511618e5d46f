using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     録画機・カメラの設定コマンドの番号。カメラの設定項目のキー（SADeviceProperty の値の番号）と
	///     録画機のオプションの種類（RecorderOptionControl に渡す番号）になります。
	/// </summary>
	public static class ProtocolVAST
	{
		#region 型定義
		/// <summary>
		///     カメラの設定コマンド（設定項目のキー）
		/// </summary>
		public enum eSACmdID
		{
			/// <summary>画像圧縮方式</summary>
			_Cmd_CamSet_ImageCompression = 0x1001,
			/// <summary>音声の許可</summary>
			_Cmd_CamSet_AllowVoice = 0x1002,
			/// <summary>音声の有効・無効</summary>
			_Cmd_CamSet_EnaVoice = 0x1003,
			/// <summary>画質モード</summary>
			_Cmd_CamSet_ImageQualityMode = 0x1004,
			/// <summary>認証</summary>
			_Cmd_CamSet_Auth = 0x1005,
		}

		/// <summary>
		///     録画機のオプションの種類
		/// </summary>
		public enum eRecOptionKind
		{
			/// <summary>緊急録画レート</summary>
			_OptEmergencyRecRate = eSaOptionsRecorder._ProtRecGetEmergRecRateList,
			/// <summary>登録カメラの圧縮方式ごとの SD メモリー録画レート</summary>
			_OptRecCamCompress = eSaOptionsRecorder._ProtRecGetSdmRecRateList,
		}
		#endregion
	}
}
