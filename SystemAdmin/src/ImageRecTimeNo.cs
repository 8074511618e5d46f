namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     スケジュール記録の時間帯の番号。
	/// </summary>
	public enum ImageRecTimeNo
	{
		/// <summary>1 日の時間帯の数</summary>
		SchTimeMax = 6,
	}
}
