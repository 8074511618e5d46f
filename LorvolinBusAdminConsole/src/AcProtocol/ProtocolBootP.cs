/*
 * Finds devices and changes their IP addresses over UDP for the recorder and camera subclasses,
 * which differ only in their kind string and in how a search reply becomes detected info.
 * DetectDevices and StartChangeRequests each start a background thread that calls Exchange.
 * Exchange sends one ASCII datagram, then polls the same socket until time runs out or a reply
 * handler returns true; Parse turns each reply into a key/value dictionary. Change requests are
 * first stocked per MAC by StockRequest, can be checked with ChackChangeIpRequest, and are copied
 * when sending starts. Cancel sets a flag that both operations share, and either operation clears
 * it when it starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     機器の検索と IP アドレス変更（UDP の要求と応答）。録画機用・カメラ用の共通部分です。
	/// </summary>
	/// <remarks>
	///     1 データグラムが 1 通の ASCII 文書で、1 行目が命令、続く行が "キー=値" です。
	///     要求は TargetAddress:Port へ送り、機器は送信元へ答えます。
	///     検索: "SEARCH" kind=rec|cam → 応答 "FOUND" kind, name, mac, ip, mask, gw, port（録画機は PC 側の pcip, pcmask, pcgw, pcport も）
	///     変更: "CHANGEIP" kind, mac, ip, mask, gw（録画機は pcip, pcmask, pcgw も）→ 応答 "CHANGED" mac, result（200:変更した それ以外:拒否の理由）
	/// </remarks>
	public class ProtocolBootP
	{
		#region 定義
		/// <summary>検索結果の通知（nDeviceType 0:録画機 1:カメラ、devices は MAC 文字列をキーにした検出情報の Hashtable）</summary>
		public delegate void DelegateCallbackDetectDevice(int nResult, int nDeviceType, object devices, object parm);

		/// <summary>検索の進み具合（0～100）の通知</summary>
		public delegate void DelegateCallbackDetectDeviceProgress(int nPercent, object parm);

		/// <summary>IP アドレス変更結果の通知（機器ごと）</summary>
		public delegate void DelegateCallbackChangeIpFunc(int nRet, byte[] pMacAddr);

		/// <summary>成功</summary>
		public const int RESULT_OK = 200;
		/// <summary>機器がアドレスを拒否した（使用中など）</summary>
		public const int RESULT_REFUSED = 2018;
		/// <summary>時間内に応答が無い</summary>
		public const int RESULT_TIMEOUT = 2021;
		/// <summary>送信できない</summary>
		public const int RESULT_SEND_ERROR = 2036;
		#endregion

		#region インスタンス変数
		/// <summary>
		/// Volatile because Cancel writes it on the caller's thread while the worker thread reads
		/// it on every pass of the Exchange loop.
		/// </summary>
		private int m_nNicIdx;
		private volatile bool m_bCancel;
		/// <summary>
		/// Holds "rec" or "cam" from the subclass; it is sent as kind= in every request, filters
		/// search replies, and picks device type 0 or 1 in the search result.
		/// </summary>
		private readonly string m_strKind;
		/// <summary>IP アドレス変更要求（MAC 文字列がキー）</summary>
		protected Dictionary<string, BootpInfoDevice[]> m_changeIpRequests = new Dictionary<string, BootpInfoDevice[]>();
		#endregion

		#region プロパティ
		/// <summary>要求の送り先（既定はブロードキャスト。試験では 127.0.0.1）</summary>
		public static string TargetAddress { get; set; } = "255.255.255.255";

		/// <summary>機器が要求を待つ UDP ポート</summary>
		public static int Port { get; set; } = 10670;

		/// <summary>使用するネットワークカードの番号</summary>
		public int NicIdx { get { return m_nNicIdx; } }
		#endregion

		protected ProtocolBootP(int nNicIdx, string strKind)
		{
			m_nNicIdx = nNicIdx;
			m_strKind = strKind;
		}

		#region パブリック メソッド
		/// <summary>戻り値が成功（200）か</summary>
		public bool IsSuccess(int nRet)
		{
			return RESULT_OK == nRet;
		}

		/// <summary>
		///     nTime ミリ秒の間、機器を検索します（別スレッド）。終わると結果を通知します。
		/// </summary>
		/// <returns>200:開始した</returns>
		public int DetectDevices(int nTime, DelegateCallbackDetectDevice callbackResult, DelegateCallbackDetectDeviceProgress callbackProgress, object parm)
		{
			// Cleared before the thread starts, so a Cancel left over from an earlier search or
			// change on this instance does not end the new one at once.
			m_bCancel = false;
			Thread thread = new Thread(delegate ()
			{
				Hashtable devices = new Hashtable();
				// The handler always returns false, so the search listens for the full nTime and
				// keeps every reply; a second reply with the same mac text overwrites the first.
				int nRet = Exchange("SEARCH\nkind=" + m_strKind + "\n", nTime, delegate (Dictionary<string, string> reply)
				{
					// reply[""] always exists because Parse stores the first line under the empty
					// key; replies for the other device kind are ignored.
					if ("FOUND" == reply[""] && m_strKind == Value(reply, "kind"))
					{
						devices[Value(reply, "mac")] = CreateDetectedInfo(reply);
					}
					return false;
				}, callbackProgress, parm);
				if (null != callbackResult)
				{
					// Runs on the worker thread; nRet is 200 even when time ran out or the search
					// was cancelled, and RESULT_SEND_ERROR when the socket failed.
					callbackResult(nRet, ("rec" == m_strKind) ? 0 : 1, devices, parm);
				}
			});
			thread.IsBackground = true;
			thread.Start();
			return RESULT_OK;
		}

		/// <summary>検索・変更を途中で終えます。</summary>
		public void Cancel()
		{
			m_bCancel = true;
		}

		/// <summary>IP アドレス変更要求をすべて消します。</summary>
		public void ClearAllChangeIpRequest()
		{
			lock (m_changeIpRequests)
			{
				m_changeIpRequests.Clear();
			}
		}

		/// <summary>IP アドレス変更要求の数</summary>
		public int GetChangeIpRequestCount()
		{
			lock (m_changeIpRequests)
			{
				return m_changeIpRequests.Count;
			}
		}

		/// <summary>
		///     変更要求を確かめます。どの要求も MAC とアドレスを持ち、同じアドレスを 2 台に割り当てていなければ true。
		/// </summary>
		public bool ChackChangeIpRequest()
		{
			// Collects addresses across all ports of all requests, so a recorder's PC port can
			// clash with any camera port; two requests for the same address return false at the
			// second one.
			List<int> used = new List<int>();
			lock (m_changeIpRequests)
			{
				foreach (BootpInfoDevice[] infos in m_changeIpRequests.Values)
				{
					foreach (BootpInfoDevice info in infos)
					{
						// A zero address or a null MAC also fails the check.
						if (null == info.MacAddr || 0 == info.IpAddr || used.Contains(info.IpAddr))
						{
							return false;
						}
						used.Add(info.IpAddr);
					}
				}
			}
			return true;
		}
		#endregion

		#region 派生クラス用
		/// <summary>変更要求を MAC ごとに保持します（同じ MAC は置き換え）。</summary>
		protected void StockRequest(BootpInfoDevice[] infos)
		{
			lock (m_changeIpRequests)
			{
				// Keyed by the MAC of element [0], so stocking the same device again replaces its
				// earlier request instead of adding one.
				m_changeIpRequests[ProtocolCommon.MacToString(infos[0].MacAddr)] = infos;
			}
		}

		/// <summary>
		///     保持した変更要求を送り、機器ごとの結果を通知します（別スレッド、最長 nTime ミリ秒）。
		/// </summary>
		protected int StartChangeRequests(int nTime, DelegateCallbackChangeIpFunc callback)
		{
			List<BootpInfoDevice[]> requests;
			lock (m_changeIpRequests)
			{
				// Copied under the lock, so stocking or clearing while the thread runs does not
				// change the batch being sent.
				requests = new List<BootpInfoDevice[]>(m_changeIpRequests.Values);
			}
			m_bCancel = false;
			Thread thread = new Thread(delegate ()
			{
				// Requests go one at a time and each waits up to nTime, so N silent devices take
				// about N times nTime in all.
				foreach (BootpInfoDevice[] infos in requests)
				{
					string strMac = ProtocolCommon.MacToString(infos[0].MacAddr);
					StringBuilder text = new StringBuilder("CHANGEIP\nkind=" + m_strKind + "\nmac=" + strMac + "\n");
					AppendAddress(text, "", infos[0]);
					// Only a recorder request has a second element, whose fields are sent with the
					// pc prefix.
					if (1 < infos.Length)
					{
						AppendAddress(text, "pc", infos[1]);
					}
					// Stays RESULT_TIMEOUT unless a matching reply arrives; if the reply's result
					// text is not a number, TryParse sets it to 0.
					int nResult = RESULT_TIMEOUT;
					int nRet = Exchange(text.ToString(), nTime, delegate (Dictionary<string, string> reply)
					{
						// Skips replies to other commands or for other MACs, so a broadcast answer
						// from another device does not end this wait.
						if ("CHANGED" != reply[""] || strMac != Value(reply, "mac"))
						{
							return false;
						}
						int.TryParse(Value(reply, "result"), out nResult);
						return true;
					}, null, null);
					if (null != callback)
					{
						// The device's own result is passed on only when a matching reply came;
						// otherwise the callback gets RESULT_TIMEOUT or RESULT_SEND_ERROR. After
						// Cancel, each remaining request is still sent but its wait ends at once,
						// so each reports RESULT_TIMEOUT.
						callback(IsSuccess(nRet) ? nResult : nRet, infos[0].MacAddr);
					}
				}
			});
			thread.IsBackground = true;
			thread.Start();
			return RESULT_OK;
		}

		/// <summary>検索の応答から検出情報を作ります。</summary>
		protected virtual object CreateDetectedInfo(Dictionary<string, string> reply)
		{
			return ReadAddress(reply, "");
		}

		/// <summary>応答の prefix 付きキーからアドレス情報を読みます。</summary>
		protected static DetectedDeviceInfoCamera ReadAddress(Dictionary<string, string> reply, string prefix)
		{
			DetectedDeviceInfoCamera info = new DetectedDeviceInfoCamera();
			// Name and MAC have no prefix, so both recorder ports get the same model name and MAC;
			// a missing or non-numeric port becomes 0.
			info.ModelName = Value(reply, "name");
			info.MacAddr = ProtocolCommon.StringToMac(Value(reply, "mac"));
			info.IpAddr = ConvertIp.ToInt(Value(reply, prefix + "ip"));
			info.SubnetIpAddr = ConvertIp.ToInt(Value(reply, prefix + "mask"));
			info.GatewayIpAddr = ConvertIp.ToInt(Value(reply, prefix + "gw"));
			int nPort;
			int.TryParse(Value(reply, prefix + "port"), out nPort);
			info.HttpPortNo = nPort;
			return info;
		}
		#endregion

		#region プライベート メソッド
		private static void AppendAddress(StringBuilder text, string prefix, InfoIpAddr info)
		{
			// An empty prefix writes ip=, mask= and gw= lines; "pc" writes pcip=, pcmask= and
			// pcgw=.
			text.AppendFormat("{0}ip={1}\n{0}mask={2}\n{0}gw={3}\n", prefix,
				ConvertIp.ToString(info.IpAddr), ConvertIp.ToString(info.SubnetIpAddr), ConvertIp.ToString(info.GatewayIpAddr));
		}

		private static string Value(Dictionary<string, string> reply, string key)
		{
			string value;
			// A missing key gives an empty string instead of an exception, so callers compare or
			// parse without checking first.
			return reply.TryGetValue(key, out value) ? value : string.Empty;
		}

		/// <summary>
		///     要求を送り、nTime ミリ秒の間（onReply が true を返すまで）応答を受けます。
		/// </summary>
		/// <returns>200:受けた（または時間が来た）, RESULT_TIMEOUT:onReply が true を返さないまま時間が来た, RESULT_SEND_ERROR:送れない</returns>
		private int Exchange(string request, int nTime, Func<Dictionary<string, string>, bool> onReply,
			DelegateCallbackDetectDeviceProgress callbackProgress, object parm)
		{
			// Decides what running out of time means: the normal end for a search, no matching
			// reply for a change.
			bool bSearch = request.StartsWith("SEARCH");
			try
			{
				// Port 0 takes a free local port; devices answer the sender, so replies arrive on
				// this socket. Broadcast must be enabled to send to 255.255.255.255.
				using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
				{
					udp.EnableBroadcast = true;
					byte[] data = Encoding.ASCII.GetBytes(request);
					udp.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(TargetAddress), Port));
					DateTime start = DateTime.Now;
					int nLastPercent = -1;
					while (!m_bCancel)
					{
						int nElapsed = (int)(DateTime.Now - start).TotalMilliseconds;
						if (nElapsed >= nTime)
						{
							break;
						}
						// For example, nTime 5000 and 1250 ms elapsed give 25; the callback fires
						// only when the percentage changes.
						int nPercent = nElapsed * 100 / Math.Max(nTime, 1);
						if (null != callbackProgress && nPercent != nLastPercent)
						{
							callbackProgress(nPercent, parm);
							nLastPercent = nPercent;
						}
						// Poll takes microseconds, so each wait lasts at most 100 ms or the time
						// left, which keeps Cancel and the deadline checked often.
						if (!udp.Client.Poll(Math.Min(100, nTime - nElapsed) * 1000, SelectMode.SelectRead))
						{
							continue;
						}
						IPEndPoint from = null;
						if (onReply(Parse(Encoding.ASCII.GetString(udp.Receive(ref from)))))
						{
							return RESULT_OK;
						}
					}
					if (null != callbackProgress)
					{
						callbackProgress(100, parm);
					}
				}
			}
			catch (Exception)
			{
				// Any exception while sending, polling, receiving or inside onReply ends the
				// exchange with RESULT_SEND_ERROR.
				return RESULT_SEND_ERROR;
			}
			return bSearch ? RESULT_OK : RESULT_TIMEOUT;
		}

		private static Dictionary<string, string> Parse(string text)
		{
			Dictionary<string, string> reply = new Dictionary<string, string>();
			string[] lines = text.Split('\n');
			reply[""] = lines[0].Trim();
			for (int i = 1; i < lines.Length; i++)
			{
				int eq = lines[i].IndexOf('=');
				// Lines with no '=' or starting with it are skipped; values are trimmed, which
				// also drops a trailing \r, but keys are not, and a repeated key keeps its last
				// value.
				if (0 < eq)
				{
					reply[lines[i].Substring(0, eq)] = lines[i].Substring(eq + 1).Trim();
				}
			}
			return reply;
		}
		#endregion
	}
}
