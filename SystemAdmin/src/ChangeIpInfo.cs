/*
 * Holds the data for one IP address change: an old address set by the caller, a new address, and a
 * success flag exposed through the read-only Result property. The constructor gives both address
 * properties fresh InfoIpAddr objects, so callers can fill them in without creating them first.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    public class ChangeIpInfo
    {
        /// <summary>　IPアドレス設定結果</summary>
        private bool m_bResult;

        /// <summary>　旧IPアドレス(入力用)</summary>
        private InfoIpAddr m_nOldIpAddr;
        /// <summary>　新IPアドレス(出力用)</summary>
        private InfoIpAddr m_nNewIpAddr;

        /// <summary>　設定結果を取得します。</summary>
        public bool Result
        {
            get
            {
                return m_bResult;
            }
        }

        /// <summary>　旧IPアドレスを取得、または設定します。</summary>
        public InfoIpAddr OldIpAddr
        {
            get
            {
                return m_nOldIpAddr;
            }
            set
            {
                m_nOldIpAddr = value;
            }
        }

        /// <summary>　新IPアドレスを取得、または設定します。</summary>
        public InfoIpAddr NewIpAddr
        {
            get
            {
                return m_nNewIpAddr;
            }
            set
            {
                m_nNewIpAddr = value;
            }
        }

        /// <summary>　ChangeIpInfoクラスの新しいインスタンスを初期化します。</summary>
        public ChangeIpInfo()
        {
            // Creating both addresses here means OldIpAddr and NewIpAddr return non-null objects
            // until a caller assigns a different value, including null.
            m_nOldIpAddr = new InfoIpAddr();
            m_nNewIpAddr = new InfoIpAddr();
        }
    }
}
