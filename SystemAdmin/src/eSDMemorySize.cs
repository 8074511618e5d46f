namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     SD メモリの容量。
	/// </summary>
	public enum eSDMemorySize
	{
		/// <summary>64MB</summary>
		SD_MEMORY_SIZE_64M = 1,
	}
}
