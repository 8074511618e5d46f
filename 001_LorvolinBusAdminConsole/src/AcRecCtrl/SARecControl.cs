namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
	/// <summary>
	///     録画機の制御。
	/// </summary>
	public class SARecControl
	{
	}
}
