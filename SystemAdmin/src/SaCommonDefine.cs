/*
 * Gives, for the HTTP, FTP and RTSP port settings, the well-known service ports that setting may
 * not use: every port in the shared table except the service's own default. Each call returns a
 * new array.
 */
using System.Collections.Generic;

namespace SystemAdmin
{
    /// <summary>
    /// 機器の設定で共通に使う定義。
    /// </summary>
    public static class SaCommonDefine
    {
        #region 定数
        private const int PORT_FTP = 21;
        private const int PORT_HTTP = 80;
        private const int PORT_RTSP = 554;

        /// <summary>
        /// 機器の各サービスが使うウェルノウンポート（FTPデータ, FTP, Telnet, SMTP, HTTP, POP3, NTP,
        /// SNMP, SNMPトラップ, RTSP）。あるサービスのポート番号には、他のサービスの番号は使えません。
        /// </summary>
        private static readonly int[] s_servicePorts = { 20, PORT_FTP, 23, 25, PORT_HTTP, 110, 123, 161, 162, PORT_RTSP };
        #endregion

        #region パブリック メソッド
        /// <summary>HTTPポート番号に使えないポート番号</summary>
        public static int[] GetReservedHttpPorts()
        {
            return GetReservedPorts(PORT_HTTP);
        }

        /// <summary>FTPポート番号に使えないポート番号</summary>
        public static int[] GetReservedFtpPorts()
        {
            return GetReservedPorts(PORT_FTP);
        }

        /// <summary>RTSPポート番号に使えないポート番号</summary>
        public static int[] GetReservedRtspPorts()
        {
            return GetReservedPorts(PORT_RTSP);
        }
        #endregion

        #region プライベート メソッド
        /// <summary>自分のサービスのポート番号を除いたサービスのポート番号</summary>
        private static int[] GetReservedPorts(int nOwnPort)
        {
            // Works on a copy so the static table never changes. Remove drops the first match
            // only. Example: for HTTP, 80 is removed, leaving 20, 21, 23, 25, 110, 123, 161, 162,
            // 554.
            List<int> ports = new List<int>(s_servicePorts);
            ports.Remove(nOwnPort);
            return ports.ToArray();
        }
        #endregion
    }
}
