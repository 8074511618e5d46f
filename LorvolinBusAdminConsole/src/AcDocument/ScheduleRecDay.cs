/*
 * One schedule day as a fixed array of time slots, each created non-null.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機のスケジュール 1 日分（時間帯の並び）。
	/// </summary>
	public class ScheduleRecDay
	{
		/// <summary>時間帯</summary>
		public ScheduleRecTime[] SchRecTime { get; set; }

		/// <param name="nTimeCount">時間帯の数</param>
		public ScheduleRecDay(int nTimeCount)
		{
			// A negative count throws OverflowException.
			SchRecTime = new ScheduleRecTime[nTimeCount];
			for (int i = 0; i < nTimeCount; i++)
				SchRecTime[i] = new ScheduleRecTime();
		}
	}
}
