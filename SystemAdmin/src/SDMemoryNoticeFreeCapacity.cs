namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     SD メモリの空き容量を通知するしきい値（カメラの MemoryNoticeFreeCapacity の値）。
	/// </summary>
	public enum SDMemoryNoticeFreeCapacity
	{
		/// <summary>8GB 以上</summary>
		Gb8Over = 3,
	}
}
