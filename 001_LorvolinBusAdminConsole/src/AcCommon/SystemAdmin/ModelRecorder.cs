namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     録画機の機種番号。
	/// </summary>
	public enum ModelRecorder
	{
		/// <summary>ND300</summary>
		ND300 = 0,
		/// <summary>ND300A</summary>
		ND300A = 1,
		/// <summary>ND200</summary>
		ND200 = 2,
		/// <summary>ND400</summary>
		ND400 = 3,
	}
}
