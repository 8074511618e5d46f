namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     設定項目の種類。SAP_ はカメラのプロパティのキー番号、SAPR_ は録画機オプション（RecorderOptionControl）の種類です。
	/// </summary>
	public enum ePropertyTypes
	{
		/// <summary>音声の配信</summary>
		SAP_BroadCastData = 3000,
		/// <summary>カメラ内部への記録</summary>
		SAP_CAM_RecordInternal,
		/// <summary>SD メモリの装着 (eSDMemoryKind)</summary>
		SAP_CAM_InstalledSDMemory,
		/// <summary>SD メモリの容量 (eSDMemorySize)</summary>
		SAP_CAM_SDMemorySize,
		/// <summary>録画の圧縮方式</summary>
		SAPR_CompressionType = 3100,
		/// <summary>録画のフレームレート</summary>
		SAPR_FrameRate,
		/// <summary>録画の解像度</summary>
		SAPR_Resolution,
		/// <summary>録画の画質</summary>
		SAPR_Quality,
	}
}
