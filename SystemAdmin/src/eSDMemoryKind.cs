namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     SD メモリの装着状態。
	/// </summary>
	public enum eSDMemoryKind
	{
		/// <summary>装着あり</summary>
		SDMEMORYKIND_EXIST_SD = 1,
	}
}
