namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     設定の入／切。
	/// </summary>
	public enum eSaOnOffKinds
	{
		/// <summary>切</summary>
		on_Off = 0,
		/// <summary>入</summary>
		on_On = 1,
	}
}
