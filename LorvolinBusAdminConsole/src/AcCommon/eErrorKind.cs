namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     戻り値の上位16ビットに入るエラー種別。
	/// </summary>
	public enum eErrorKind
	{
		/// <summary>正常</summary>
		ERR_NONE = 0,
		/// <summary>パラメータ不正</summary>
		ERR_BAD_PARAM = 1,
		/// <summary>継続可能な操作不可</summary>
		ERR_INVALID_OPERATION = 2,
		/// <summary>実行エラー</summary>
		ERR_EXEC_ERR = 3,
		/// <summary>不明なエラー</summary>
		ERR_UNKNOW_ERR = 4,
	}
}
