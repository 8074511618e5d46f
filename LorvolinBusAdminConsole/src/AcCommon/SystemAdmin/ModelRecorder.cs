/*
 * Numbers the recorder models. DeviceInfoBasic uses the member names as model names, so renaming a
 * member changes the name that lookup returns and accepts.
 */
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
		WJ_HD150 = 4,
		BB_HCE80 = 5,
		WJ_HD316 = 6,
		WJ_HD616 = 7,
		NV_SP500 = 8,
		NV_SP1500 = 9,
		NV_SP2000 = 10,
		NV_SP2500 = 11,
		SATL_MODEL_NV_GS15 = 12,
		SATL_MODEL_NV_GS15_1 = 13,
	}
}
