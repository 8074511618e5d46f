/*
 * Bundles a starting IP address value and a detected-device count into one object; the
 * two-argument constructor sets both public fields, while the empty constructor leaves them 0.
 */
namespace SystemAdmin
{
    /// <summary>
    /// 自動IPアドレス変更処理用スレッド引数
    /// </summary>
    class AutoApplyIpAddrThreadParm
    {
        public int m_nStartIPAddr;
        public int m_nDetectedDevCnt;

        public AutoApplyIpAddrThreadParm()
        {
        }

        public AutoApplyIpAddrThreadParm(int nStartIPAddr, int nDetectedDevCnt)
        {
            m_nStartIPAddr = nStartIPAddr;
            m_nDetectedDevCnt = nDetectedDevCnt;
        }
    }
}
