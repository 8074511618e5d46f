/*
 * Checks whether devices answer ICMP echo and maps the outcome to 200, 408 or 500. The
 * single-address Ping does the work; the array overload runs it on one thread per target and waits
 * for all, and the subnet overload builds the targets from a host range and then calls the array
 * overload. Addresses held as int keep the first octet in the lowest byte.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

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
					// Any status other than Success and TimedOut, such as an unreachable
					// destination, becomes 500.
					return (reply.Status == IPStatus.TimedOut) ? RESULT_TIMEOUT : RESULT_ERROR;
				}
			}
			catch (PingException)
			{
				return RESULT_ERROR;
			}
		}
		/// <summary>
		///     ping を1回送ります（3秒）。
		/// </summary>
		/// <param name="nIpAddr">宛先（第 1 オクテットが最下位バイトの数値）</param>
		public int Ping(int nIpAddr)
		{
			return Ping(ToAddress(nIpAddr), 3000);
		}

		/// <summary>
		///     pingDataArry の宛先すべてへ同時に ping を送り、各 Result に結果を入れます。
		/// </summary>
		/// <returns>200</returns>
		public int Ping(ref PingData[] pingDataArry, int nTimeout)
		{
			// Results go into the existing PingData objects and the array is not replaced; an
			// empty array returns 200 at once.
			PingData[] targets = pingDataArry;
			Thread[] threads = new Thread[targets.Length];
			for (int i = 0; i < targets.Length; i++)
			{
				PingData target = targets[i];
				// target is a new variable on each pass, so each thread captures its own element.
				threads[i] = new Thread(delegate () { target.Result = Ping(ToAddress(target.IpAddr), nTimeout); });
				threads[i].Start();
			}
			foreach (Thread thread in threads)
			{
				thread.Join();
			}
			return RESULT_OK;
		}

		/// <summary>
		///     nPcIpAddr/nSubnetMask のサブネットのホスト番号 nStartHost～nEndHost へ ping を送ります。
		/// </summary>
		/// <param name="pdArray">宛先ごとの結果</param>
		/// <returns>200:送った 500:範囲が不正</returns>
		public int Ping(int nPcIpAddr, int nSubnetMask, int nStartHost, int nEndHost, int nTimeout, ref PingData[] pdArray)
		{
			// A reversed or negative range returns 500 and leaves pdArray untouched.
			if (nStartHost > nEndHost || 0 > nStartHost)
			{
				return RESULT_ERROR;
			}
			pdArray = new PingData[nEndHost - nStartHost + 1];
			for (int i = 0; i < pdArray.Length; i++)
			{
				int nHost = nStartHost + i;
				int nHostBytes = ((nHost >> 24) & 0xFF) | (((nHost >> 16) & 0xFF) << 8) | (((nHost >> 8) & 0xFF) << 16) | ((nHost & 0xFF) << 24);
				pdArray[i] = new PingData((nPcIpAddr & nSubnetMask) | (nHostBytes & ~nSubnetMask));
			}
			return Ping(ref pdArray, nTimeout);
		}

		/// <summary>戻り値が成功（応答あり）か</summary>
		public bool IsSuccess(int nRet)
		{
			return RESULT_OK == nRet;
		}
		#endregion

		private static IPAddress ToAddress(int nIpAddr)
		{
			return new IPAddress(new byte[] { (byte)nIpAddr, (byte)(nIpAddr >> 8), (byte)(nIpAddr >> 16), (byte)(nIpAddr >> 24) });
		}
	}
}
