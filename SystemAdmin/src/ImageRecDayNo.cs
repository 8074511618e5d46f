namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     スケジュール記録の日の番号（PropRecorder.SchRecDay の添字、月曜日から）。
	/// </summary>
	public enum ImageRecDayNo
	{
		Mon = 0,
		Tue,
		Wed,
		Thu,
		Fri,
		Sat,
		Sun,
		/// <summary>毎日</summary>
		Daily,
		/// <summary>特日</summary>
		Ext,
	}
}
