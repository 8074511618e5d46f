namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     スケジュール記録の日の番号（PropRecorder.SchRecDay の添字）。
	/// </summary>
	public enum ImageRecDayNo
	{
		Sun = 0,
		Mon,
		Tue,
		Wed,
		Thu,
		Fri,
		Sat,
		/// <summary>毎日</summary>
		Daily,
		/// <summary>特日</summary>
		Ext,
	}
}
