/*
 * Holds one recording and playback entry as three strings (start time, stop time and PgIndex),
 * each starting empty.
 */
using System;

namespace SystemAdmin
{
    /// <summary>
    /// 録画・再生データクラス
    /// </summary>
    public class RecTimeTable
    {
        public String m_strStartTime;
        public String m_strStopTime;
        public String m_strPgIndex;

        public RecTimeTable()
        {
            m_strStartTime = string.Empty;
            m_strStopTime = string.Empty;
            m_strPgIndex = string.Empty;
        }
    }
}
