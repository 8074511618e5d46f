namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     機器に登録するユーザ。
	/// </summary>
	public class RegistUserInformation
	{
	}
}
