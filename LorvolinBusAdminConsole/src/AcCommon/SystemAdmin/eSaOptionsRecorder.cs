namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     録画機のオプション（選択肢と表示文字列）の種類。
	/// </summary>
	public enum eSaOptionsRecorder
	{
		/// <summary>緊急記録時間</summary>
		RECODER_URGENT_EXTABLISH_TM = 0,
		/// <summary>緊急記録レート</summary>
		RECODER_URGENT_EXTABLISH_REC_TM,
		/// <summary>緊急記録の音声</summary>
		RECODER_URGENT_EXTABLISH_SEC,
		/// <summary>緊急記録の SD メモリ記録レート</summary>
		RECODER_URGENT_EXTABLISH_SD_TM,
		/// <summary>イベントブザーのプログラム番号</summary>
		RobSchEvenNoList,
		/// <summary>スケジュール記録のプログラム番号</summary>
		RobSchReProgNoList,
		/// <summary>カメラ通信のオプション</summary>
		_ProtRecCamComOption,
		/// <summary>緊急記録レートの一覧</summary>
		_ProtRecGetEmergRecRateList,
		/// <summary>SD メモリ記録レートの一覧</summary>
		_ProtRecGetSdmRecRateList,
	}
}
