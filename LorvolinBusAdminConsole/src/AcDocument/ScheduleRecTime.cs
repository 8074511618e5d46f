/*
 * Holds one recording time band as separate start and end hour and minute fields, with a program
 * number and an alarm-protocol flag.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     スケジュールの時間帯 1 つ（開始・終了時刻と記録プログラム）。
	/// </summary>
	public class ScheduleRecTime
	{
		/// <summary>開始時</summary>
		public int HourFrom { get; set; }
		/// <summary>開始分</summary>
		public int MinFrom { get; set; }
		/// <summary>終了時</summary>
		public int HourTo { get; set; }
		/// <summary>終了分</summary>
		public int MinTo { get; set; }
		/// <summary>記録プログラムの番号</summary>
		public int ProgramID { get; set; }
		/// <summary>アラームプロトコルを使うか</summary>
		public bool AlmProtocol { get; set; }

		/// <summary>時間帯が空（開始と終了がともに 0:00）かを返します。</summary>
		public bool IsEmpty()
		{
			// All four fields must be zero, so a band from 0:00 to 0:00 counts as empty.
			return 0 == HourFrom && 0 == MinFrom && 0 == HourTo && 0 == MinTo;
		}
	}
}
