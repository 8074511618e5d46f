namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     サマータイムの期間。
	/// </summary>
	public class SummertimeRange
	{
	}
}
