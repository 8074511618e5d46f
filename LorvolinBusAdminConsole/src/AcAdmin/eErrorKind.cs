namespace Lorvolin.Bus.AdminConsole.AcAdmin
{
	/// <summary>
	///     戻り値の上位16ビットに入るエラー種別（AcCommon.eErrorKind と同じ値）。
	/// </summary>
	public enum eErrorKind
	{
		/// <summary>正常</summary>
		ERR_NONE = AcCommon.eErrorKind.ERR_NONE,
		/// <summary>パラメータ不正</summary>
		ERR_BAD_PARAM = AcCommon.eErrorKind.ERR_BAD_PARAM,
		/// <summary>継続可能な操作不可</summary>
		ERR_INVALID_OPERATION = AcCommon.eErrorKind.ERR_INVALID_OPERATION,
		/// <summary>実行エラー</summary>
		ERR_EXEC_ERR = AcCommon.eErrorKind.ERR_EXEC_ERR,
		/// <summary>不明なエラー</summary>
		ERR_UNKNOW_ERR = AcCommon.eErrorKind.ERR_UNKNOW_ERR,
	}
}
