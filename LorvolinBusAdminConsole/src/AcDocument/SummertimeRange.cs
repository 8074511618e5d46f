/*
 * Stores a summer-time period as separate year, month, day, hour and minute fields for its start
 * and end, plus a use flag. It can be built empty, copied from another range, or filled from
 * DateTime values.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     サマータイムの期間（開始と終了の年月日時分）。
	/// </summary>
	public class SummertimeRange
	{
		#region プロパティ
		public int YearFrom { get; set; }
		public int MonthFrom { get; set; }
		public int DayFrom { get; set; }
		public int HourFrom { get; set; }
		public int MinFrom { get; set; }
		public int YearTo { get; set; }
		public int MonthTo { get; set; }
		public int DayTo { get; set; }
		public int HourTo { get; set; }
		public int MinTo { get; set; }
		#endregion

		/// <summary>この期間を使うか</summary>
		public bool m_bSummertime;

		/// <summary>
		/// Leaves every field at zero and the flag false.
		/// </summary>
		public SummertimeRange()
		{
		}

		/// <summary>期間を複写して作成します。</summary>
		public SummertimeRange(SummertimeRange source)
		{
			// Every field is an int or a bool, so the copy shares nothing with the source.
			YearFrom = source.YearFrom;
			MonthFrom = source.MonthFrom;
			DayFrom = source.DayFrom;
			HourFrom = source.HourFrom;
			MinFrom = source.MinFrom;
			YearTo = source.YearTo;
			MonthTo = source.MonthTo;
			DayTo = source.DayTo;
			HourTo = source.HourTo;
			MinTo = source.MinTo;
			m_bSummertime = source.m_bSummertime;
		}

		/// <summary>開始日時を設定し、この期間を使う設定にします。</summary>
		public void SetDateFrom(DateTime date)
		{
			// Seconds are dropped: 2:30:45 is stored as hour 2, minute 30.
			YearFrom = date.Year;
			MonthFrom = date.Month;
			DayFrom = date.Day;
			HourFrom = date.Hour;
			MinFrom = date.Minute;
			// Only this setter turns the flag on; SetDateTo leaves the flag as it was.
			m_bSummertime = true;
		}

		/// <summary>終了日時を設定します。</summary>
		public void SetDateTo(DateTime date)
		{
			YearTo = date.Year;
			MonthTo = date.Month;
			DayTo = date.Day;
			HourTo = date.Hour;
			MinTo = date.Minute;
		}
	}
}
