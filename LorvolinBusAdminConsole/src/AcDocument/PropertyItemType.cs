namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     複数の要素を持つ設定項目（設定値のキー番号）。
	/// </summary>
	public enum PropertyItemType
	{
		/// <summary>アラーム通知先</summary>
		AlarmNotice = 1000,
	}
}
