using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     ICMP（ping）で機器の応答を確認します。
	/// </summary>
	public class ProtocolIcmp
	{
		#region 定数
		/// <summary>応答あり</summary>
		private const int RESULT_OK = 200;
		/// <summary>応答なし（タイムアウト）</summary>
		private const int RESULT_TIMEOUT = 408;
		/// <summary>送信できない・到達不能</summary>
		private const int RESULT_ERROR = 500;
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     ping を1回送ります。
		/// </summary>
		/// <param name="ipAddress">宛先</param>
		/// <param name="nTimeout">待ち時間（ミリ秒）</param>
		/// <returns>200:応答あり, 408:タイムアウト, 500:その他の失敗</returns>
		public int Ping(IPAddress ipAddress, int nTimeout)
		{
			try
			{
				using (Ping ping = new Ping())
				{
					PingReply reply = ping.Send(ipAddress, nTimeout);
					if (reply.Status == IPStatus.Success)
						return RESULT_OK;
					return (reply.Status == IPStatus.TimedOut) ? RESULT_TIMEOUT : RESULT_ERROR;
				}
			}
			catch (PingException)
			{
				return RESULT_ERROR;
			}
		}
		#endregion
	}
}
