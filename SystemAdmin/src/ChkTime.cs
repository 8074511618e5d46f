/*
 * Validates a begin/end time pair with two static checks that return RetCode values as ints, 0
 * meaning success: one checks the order of the two times, the other checks the span between them
 * against a minimum in minutes.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// 指定された時刻が時系列として成立しているのかをチェックするクラス
    /// </summary>
    public class ChkTime
    {
        /// <summary>
        /// 開始時刻と終了時刻の前後関係を判定する
        /// </summary>
        /// <param name="dtBeginTime"></param>
        /// <param name="dtEndTime"></param>
        /// <returns></returns>
        public static int ChkOrderStartEnd(DateTime dtBeginTime, DateTime dtEndTime)
        {
            // Equality is tested before order, so equal times report ErrTimeEqual rather than
            // ErrorTimeOrder, and the >= below only catches a begin after the end.
            if (dtBeginTime == dtEndTime) return (int)RetCode.ErrTimeEqual;
            if (dtBeginTime >= dtEndTime) return (int)RetCode.ErrorTimeOrder;
            return (int)RetCode.Ok;
        }

        /// <summary>
        /// 開始時刻から終了時刻までが指定の最小時間(分)以上あるかを判定する
        /// </summary>
        /// <param name="dtBeginTime"></param>
        /// <param name="dtEndTime"></param>
        /// <returns></returns>
        public static int ChkDateRange(DateTime dtBeginTime, DateTime dtEndTime, int nMinRange)
        {
            // 開始-終了時間の差が最小時間に満たない場合はエラー
            if ((dtEndTime - dtBeginTime).TotalMinutes < nMinRange) return (int)RetCode.ErrorTimeRange;
            // Example: 10:00 to 10:20 with nMinRange 30 gives 20 < 30 and ErrorTimeRange, while
            // 10:00 to 10:30 passes; a reversed pair gives a negative span, which fails for any
            // nMinRange of 0 or more.
            return (int)RetCode.Ok;
        }

        public enum RetCode
        {
            Ok = 0,
            ErrorTimeOrder = 1,
            ErrorTimeRange = 2,
            ErrTimeEqual = 3,
        };
    }
}
