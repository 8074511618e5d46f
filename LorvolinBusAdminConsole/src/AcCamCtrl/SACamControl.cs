/*
 * Talks to cameras and encoders over HTTP CGI: it reads device information, SD status and
 * snapshots, and it reads and writes settings as "name=value" text that reflection builds from and
 * applies to PropCamera objects. Download and upload requests first go into locked queues; a Start
 * method then empties its queue and handles each request on its own background thread, reporting
 * through a callback. UploadProperty sends a channel's settings right away and keeps the first
 * request per address; UploadPropertiesCommon later posts the common settings (ch=0) once for each
 * of those addresses. Every HTTP status is turned into a return code by ToRetCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcRecCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	///     システム管理ソフトのカメラ制御（情報・設定の取得と送信・SD 状態・スナップショット）。
	///     戻り値は DeviceCtrl と同じ形で、成功は 0、失敗は上位 ERR_EXEC_ERR・下位 HTTP ステータス
	///     （応答が無い時は 5003）です。
	/// </summary>
	/// <remarks>
	///     機器の CGI: /cgi-bin/getinfo（name, ver, mac, serial）、/cgi-bin/sdstatus（sd, account）、
	///     /cgi-bin/getsetting?ch=n（設定文書）、POST /cgi-bin/setsetting?ch=n（設定文書を保存）、
	///     /cgi-bin/snapshot?size=WxH&amp;ch=n（画像）。設定文書は "名前=値" の行で、プロパティの
	///     書き換えできる値（入れ子・配列・リストの中まで、ToSettingText）です。ch はエンコーダのチャンネル（0 は共通）。
	/// </remarks>
	public class SACamControl
	{
		#region 定義
		/// <summary>
		/// Used by ToRetCode in place of ProtocolHttp.STATUS_NO_RESPONSE as the lower part of the
		/// return code.
		/// </summary>
		private const int DETAIL_TIMEOUT = 5003;
		/// <summary>
		/// Applied by CreateHttp to both the send and the receive timeout of every connection.
		/// </summary>
		private const int HTTP_TIMEOUT = 10000;

		/// <summary>取得・送信の要求 1 件</summary>
		private class Request
		{
			public int ModelNo;
			public InfoIpAddr IpAddr;
			public string User;
			public string Pass;
			/// <summary>
			/// Set only for upload requests; download requests leave it null.
			/// </summary>
			public PropCamera Property;
		}

		/// <summary>設定文書に含めないプロパティ（機器を特定する値・機器が答える値と状態）</summary>
		private static readonly string[] s_excludedNames = { "DeviceType", "ModelNo", "DeviceStatus", "CreateType", "ModelName", "Version", "CamVersion", "RecVersion", "SerialNo" };
		#endregion

		#region インスタンス変数
		/// <summary>
		/// Each queue is locked on the list object itself, the same object that TakeAll locks.
		/// </summary>
		private List<Request> m_downloadRequests = new List<Request>();
		private List<Request> m_uploadRequests = new List<Request>();
		/// <summary>共通設定をまだ送っていないエンコーダ（アドレスがキー）</summary>
		private Dictionary<int, Request> m_encoderCommons = new Dictionary<int, Request>();
		#endregion

		#region 情報
		/// <summary>
		///     機器情報を取得します。
		/// </summary>
		/// <param name="nKind">機器の種類（1:カメラ）</param>
		public int GetInfo(int nKind, InfoIpAddr IpAddr, string strUser, string strPass, ref CamInfo camInfo)
		{
			string strText = string.Empty;
			int nRet = HttpGet(IpAddr, strUser, strPass, "/cgi-bin/getinfo", ref strText);
			// camInfo is replaced only on success; on failure the caller's value stays as it was.
			if (DeviceCtrl.IsSuccess(nRet))
			{
				camInfo = new CamInfo();
				camInfo.Model = DeviceCtrl.GetKeywordString2("name", strText);
				camInfo.Version = DeviceCtrl.GetKeywordString2("ver", strText);
				camInfo.MAC = DeviceCtrl.GetKeywordString2("mac", strText);
				camInfo.SerialNo = DeviceCtrl.GetKeywordString2("serial", strText);
			}
			return nRet;
		}

		/// <summary>
		///     SD カードの状態と管理者アカウントの有無を取得します。
		/// </summary>
		/// <param name="nAccountExists">1:管理者アカウントあり 0:なし</param>
		public int GetSdStatus(int nModelNo, InfoIpAddr IpAddr, string strUser, string strPass, ref int nAccountExists)
		{
			string strText = string.Empty;
			int nRet = HttpGet(IpAddr, strUser, strPass, "/cgi-bin/sdstatus", ref strText);
			if (DeviceCtrl.IsSuccess(nRet))
			{
				// When "account" is missing or not a number, int.TryParse sets nAccountExists to
				// 0.
				int.TryParse(DeviceCtrl.GetKeywordString2("account", strText), out nAccountExists);
			}
			return nRet;
		}

		/// <summary>
		///     シリアル番号を取得します。
		/// </summary>
		public int GetSerialNo(int nModelNo, string strVersion, InfoIpAddr IpAddr, string strUser, string strPass, ref string strSerialNo)
		{
			CamInfo camInfo = null;
			int nRet = GetInfo(1, IpAddr, strUser, strPass, ref camInfo);
			if (DeviceCtrl.IsSuccess(nRet))
			{
				// strSerialNo is left unchanged when GetInfo fails.
				strSerialNo = camInfo.SerialNo;
			}
			return nRet;
		}
		#endregion

		#region スナップショット
		/// <summary>
		///     スナップショット画像を取得します。
		/// </summary>
		public int GetSnapshotCameraImage(InfoIpAddr IpAddr, string strUser, string strPass, int nModelNo,
			eSaImageCaptureSizeKinds imageQuality, ref Bitmap bmp)
		{
			return GetSnapshotCameraImage(IpAddr, strUser, strPass, nModelNo, 0, imageQuality, ref bmp);
		}

		/// <summary>
		///     エンコーダのチャンネル nCamSelect（1～）のスナップショット画像を取得します（0 は既定の映像）。
		/// </summary>
		public int GetSnapshotCameraImage(InfoIpAddr IpAddr, string strUser, string strPass, int nModelNo,
			int nCamSelect, eSaImageCaptureSizeKinds imageQuality, ref Bitmap bmp)
		{
			// Small maps to "320x240" and every other kind to "160x120"; with nCamSelect 2 the
			// request is /cgi-bin/snapshot?size=160x120&ch=2.
			string strSize = (eSaImageCaptureSizeKinds.Small == imageQuality) ? "320x240" : "160x120";
			string strUri = string.Format("/cgi-bin/snapshot?size={0}&ch={1}", strSize, nCamSelect);
			ProtocolHttp http = CreateHttp(IpAddr, strUser, strPass);
			int nState = -1;
			byte[] data = null;
			int nStatus = http.HttpGet(strUri, ref nState, ref data, false);
			if (!http.IsSuccess(nStatus))
			{
				return ToRetCode(nStatus);
			}
			try
			{
				// The stream is not disposed, because a Bitmap built from a stream needs that
				// stream for as long as it lives. null data makes MemoryStream throw
				// ArgumentNullException, a kind of ArgumentException, so it also ends up as
				// ERR_EXEC_ERR/500.
				bmp = new Bitmap(new MemoryStream(data));
			}
			catch (ArgumentException)
			{
				return DeviceCtrl.MakeDllRetCode((int)eErrorKind.ERR_EXEC_ERR, 500);
			}
			return (int)eErrorKind.ERR_NONE;
		}
		#endregion

		#region 設定の取得
		/// <summary>設定の取得を要求に加えます（StartDownloadCameraProperty で実行）。</summary>
		public int DownloadCameraProperty(int nModelNo, InfoIpAddr IpAddr, string strUser, string strPass)
		{
			lock (m_downloadRequests)
			{
				// Only queues the request and always returns success; the HTTP work happens in
				// StartDownloadCameraProperty.
				m_downloadRequests.Add(new Request { ModelNo = nModelNo, IpAddr = IpAddr, User = strUser, Pass = strPass });
			}
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>要求した設定の取得を始めます。結果は 1 台ごとに callback へ通知します。</summary>
		public int StartDownloadCameraProperty(CallBackCam callback)
		{
			return StartDownloadCameraProperty(callback, 0);
		}

		/// <summary>
		///     要求した設定の取得を nWaitTime ミリ秒後に始めます。
		/// </summary>
		public int StartDownloadCameraProperty(CallBackCam callback, int nWaitTime)
		{
			// The queue is emptied before any thread starts, so requests added after this point
			// wait for the next Start call.
			List<Request> requests = TakeAll(m_downloadRequests);
			RunEach(requests, nWaitTime, delegate (Request req)
			{
				PropCamera prop = null;
				int nRet = DownloadProperty(req.ModelNo, req.IpAddr, req.User, req.Pass, ref prop);
				// The callback runs on the request's background thread, not on the UI thread. When
				// the download fails, an empty PropCamera for the model is passed so that callers
				// never get null.
				callback(nRet, req.ModelNo, req.IpAddr, prop ?? new PropCamera(req.ModelNo));
			});
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>カメラの設定を 1 台取得します。</summary>
		private int DownloadProperty(int nModelNo, InfoIpAddr IpAddr, string strUser, string strPass, ref PropCamera prop)
		{
			string strText = string.Empty;
			int nRet = HttpGet(IpAddr, strUser, strPass, "/cgi-bin/getsetting?ch=" + EncoderChannel(nModelNo), ref strText);
			if (!DeviceCtrl.IsSuccess(nRet))
			{
				return nRet;
			}
			prop = new PropCamera(nModelNo);
			// The address is set after the text is applied, so the property keeps the address it
			// was read from even if the text carried an IpAddrInfo value.
			ApplySettingText(prop, strText);
			prop.IpAddrInfo = new InfoIpAddr(IpAddr);
			prop.SameSubnet = prop.IpAddrInfo;
			return nRet;
		}
		#endregion

		#region 設定の送信
		/// <summary>設定の送信を要求に加えます（StartUploadCameraProperty で実行）。</summary>
		public int UploadCameraProperty(int nModelNo, InfoIpAddr IpAddr, string strUser, string strPass, PropCamera propCamera)
		{
			lock (m_uploadRequests)
			{
				m_uploadRequests.Add(new Request { ModelNo = nModelNo, IpAddr = IpAddr, User = strUser, Pass = strPass, Property = propCamera });
			}
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>要求した設定の送信を始めます。結果は 1 台ごとに callback へ通知します。</summary>
		/// <param name="nOption">未使用</param>
		/// <param name="recCtrl">未使用</param>
		public int StartUploadCameraProperty(CallBackCam callback, int nOption, SARecControl recCtrl)
		{
			RunEach(TakeAll(m_uploadRequests), 0, delegate (Request req)
			{
				// The callback receives the same PropCamera object that was queued, together with
				// the result of its POST.
				callback(Upload(req), req.ModelNo, req.IpAddr, req.Property);
			});
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>要求した設定の送信を始めます。結果は 1 台ごとに TargetDeviceInfo（Error 種別、Result が結果）で通知します。</summary>
		/// <param name="nOption">未使用</param>
		/// <param name="recCtrl">未使用</param>
		public int StartUploadCameraProperty(DeviceCtrl.DelegateCallbackChangedExecuteState callback, int nOption, SARecControl recCtrl)
		{
			RunEach(TakeAll(m_uploadRequests), 0, delegate (Request req)
			{
				int nRet = Upload(req);
				// The state is always eProgressDeviceStates.Error whatever nRet holds, so
				// receivers have to read the result code to tell success from failure.
				callback(new TargetDeviceInfo(eProgressDeviceStates.Error, nRet, (int)eSaDeviceKinds.Camera, req.ModelNo, req.IpAddr.IpAddr, req.IpAddr.MacAddr));
			});
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>
		///     カメラの設定をそのアドレスへ送ります。エンコーダはチャンネルの設定を送り、
		///     共通設定は UploadPropertiesCommon でアドレスごとに 1 回送ります。
		/// </summary>
		public int UploadProperty(PropCamera propCamera, string strUser, string strPass)
		{
			Request req = new Request { ModelNo = propCamera.ModelNo, IpAddr = propCamera.IpAddrInfo, User = strUser, Pass = strPass, Property = propCamera };
			// Only for an encoder, the first request for each address is kept. A later channel
			// sent to the same address does not replace it, so the common text comes from the
			// first property uploaded there.
			if (0 != EncoderChannel(propCamera.ModelNo))
			{
				lock (m_encoderCommons)
				{
					if (!m_encoderCommons.ContainsKey(req.IpAddr.IpAddr))
					{
						m_encoderCommons.Add(req.IpAddr.IpAddr, req);
					}
				}
			}
			// Sent at once on the caller's thread, unlike the queued uploads.
			return Upload(req);
		}

		/// <summary>
		///     UploadProperty で送ったエンコーダの共通設定をアドレスごとに送り、結果を callback へ通知します。
		/// </summary>
		public void UploadPropertiesCommon(CallbackResultCgiEncoderCommon callback)
		{
			List<Request> commons;
			lock (m_encoderCommons)
			{
				// The requests are copied and cleared under the lock, so the POSTs below run
				// outside it and one after another on the caller's thread.
				commons = new List<Request>(m_encoderCommons.Values);
				m_encoderCommons.Clear();
			}
			foreach (Request req in commons)
			{
				// Posts the whole setting text of the kept property to channel 0.
				int nRet = HttpPost(req.IpAddr, req.User, req.Pass, "/cgi-bin/setsetting?ch=0", ToSettingText(req.Property));
				callback(nRet, req.ModelNo, req.IpAddr);
			}
		}

		private int Upload(Request req)
		{
			return HttpPost(req.IpAddr, req.User, req.Pass, "/cgi-bin/setsetting?ch=" + EncoderChannel(req.ModelNo), ToSettingText(req.Property));
		}
		#endregion

		#region 設定文書
		/// <summary>
		///     プロパティの書き換えできる値を "名前=値" の行にします。入れ子の値は "名前.メンバー"、配列・リストの
		///     要素は "名前[番号]"、機器の設定値（SADeviceProperty.Values）は "Values[キー]" の名前です。
		/// </summary>
		internal static string ToSettingText(object prop)
		{
			StringBuilder text = new StringBuilder();
			// A non-null StringBuilder with null values puts VisitSetting in write mode. For
			// example, a property with Name "A" and Port 80 produces "Name=A\r\nPort=80\r\n".
			VisitSetting(string.Empty, prop, prop.GetType(), null, text, null);
			return text.ToString();
		}

		/// <summary>
		///     "名前=値" の行をプロパティに反映します（知らない名前・変換できない値は無視）。
		/// </summary>
		internal static void ApplySettingText(object prop, string strText)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			// Splitting on both CR and LF leaves empty pieces between them, and those have no '='
			// so they are skipped. A line needs at least one character before its first '='; the
			// value is everything after that '=', so "a=b=c" gives name "a" and value "b=c". When
			// a name is repeated, its last line wins.
			foreach (string line in (strText ?? string.Empty).Split('\r', '\n'))
			{
				if (0 < line.IndexOf('='))
				{
					values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
			}
			// With a null StringBuilder and the parsed values, VisitSetting sets every known name
			// instead of writing it.
			VisitSetting(string.Empty, prop, prop.GetType(), null, null, values);
		}

		/// <summary>
		///     値の中をたどり、単純な値（文字列・数値・真偽・列挙・IP アドレス）を text に書くか、values にある値を
		///     set で反映します。列挙は数値で書きます。たどるのは公開の書き換えできるプロパティ・公開フィールド・
		///     配列とリストの要素・機器の設定値で、最上位の s_excludedNames と入れ子の機器のプロパティ
		///     （登録カメラ自身の設定）は除きます。
		/// </summary>
		private static void VisitSetting(string strName, object value, Type type, Action<object> set, StringBuilder text, Dictionary<string, string> values)
		{
			string strValue;
			if (type.IsPrimitive || type.IsEnum || typeof(string) == type || typeof(IPAddress).IsAssignableFrom(type))
			{
				if (null != text && null != value)
				{
					// An enum is written as its number through Convert.ToInt64, and every value
					// uses the invariant culture. Line breaks inside a value become spaces, so one
					// value cannot turn into extra lines. In write mode a null value produces no
					// line at all.
					text.AppendFormat("{0}={1}\r\n", strName, Convert.ToString(type.IsEnum ? Convert.ToInt64(value) : value, System.Globalization.CultureInfo.InvariantCulture).Replace("\r", " ").Replace("\n", " "));
				}
				else if (null != values && values.TryGetValue(strName, out strValue))
				{
					try
					{
						set(type.IsEnum ? Enum.Parse(type, strValue) : typeof(IPAddress).IsAssignableFrom(type) ? IPAddress.Parse(strValue)
							: Convert.ChangeType(strValue, type, System.Globalization.CultureInfo.InvariantCulture));
					}
					catch (Exception)
					{
					}
				}
				return;
			}
			// A nested SADeviceProperty is not walked. The top-level object is still walked,
			// because its name is empty.
			if (null == value || (0 < strName.Length && value is SADeviceProperty))
			{
				return;
			}
			string strPrefix = (0 < strName.Length) ? strName + "." : string.Empty;
			IList list = value as IList;
			if (null != list)
			{
				for (int i = 0; i < list.Count; i++)
				{
					int nIndex = i;
					VisitSetting(strName + "[" + i + "]", list[i], (null != list[i]) ? list[i].GetType() : (type.GetElementType() ?? typeof(object)), delegate (object v) { list[nIndex] = v; }, text, values);
				}
				return;
			}
			SADeviceProperty prop = value as SADeviceProperty;
			if (null != prop)
			{
				// Values is copied first, so the loop is not enumerating it while prop.SetValue
				// runs. Execution then falls through, and the object's ordinary properties are
				// walked as well.
				foreach (KeyValuePair<int, object> pair in new List<KeyValuePair<int, object>>(prop.Values))
				{
					int nKey = pair.Key;
					VisitSetting(strPrefix + "Values[" + nKey + "]", pair.Value, (null != pair.Value) ? pair.Value.GetType() : typeof(object), delegate (object v) { prop.SetValue(nKey, v); }, text, values);
				}
			}
			foreach (PropertyInfo pi in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				// Indexers are skipped because GetValue with no index would throw. The excluded
				// names apply only at the top level, so a nested member called Version is still
				// included.
				if (pi.CanRead && pi.CanWrite && 0 == pi.GetIndexParameters().Length && (0 < strName.Length || Array.IndexOf(s_excludedNames, pi.Name) < 0))
				{
					VisitSetting(strPrefix + pi.Name, pi.GetValue(value, null), pi.PropertyType, delegate (object v) { pi.SetValue(value, v, null); }, text, values);
				}
			}
			// Public fields are walked with no exclusion check.
			foreach (FieldInfo fi in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				VisitSetting(strPrefix + fi.Name, fi.GetValue(value), fi.FieldType, delegate (object v) { fi.SetValue(value, v); }, text, values);
			}
		}
		#endregion

		#region 共通
		/// <summary>エンコーダ（機種 12～21）のチャンネル番号 1～5。それ以外は 0。</summary>
		private static int EncoderChannel(int nModelNo)
		{
			if (12 <= nModelNo && 21 >= nModelNo)
			{
				// Models 12 to 16 give channels 1 to 5, and models 17 to 21 give channels 1 to 5
				// again; for example, 14 gives 3 and 19 gives 3.
				return (nModelNo - 12) % 5 + 1;
			}
			return 0;
		}

		private static List<Request> TakeAll(List<Request> list)
		{
			// Taking a copy and clearing under the producers' lock means no request is lost and
			// none is handled twice.
			lock (list)
			{
				List<Request> taken = new List<Request>(list);
				list.Clear();
				return taken;
			}
		}

		/// <summary>要求ごとにスレッドで action を実行します。</summary>
		private static void RunEach(List<Request> requests, int nWaitTime, Action<Request> action)
		{
			foreach (Request req in requests)
			{
				Request target = req;
				// Every request gets its own thread, and each thread waits nWaitTime on its own,
				// so they all start at about the same time. Results come back only through the
				// action, because the threads are never joined.
				Thread thread = new Thread(delegate ()
				{
					Thread.Sleep(nWaitTime);
					action(target);
				});
				// Background threads do not keep the process alive when the application exits.
				thread.IsBackground = true;
				thread.Start();
			}
		}

		private static ProtocolHttp CreateHttp(InfoIpAddr IpAddr, string strUser, string strPass)
		{
			// BitConverter.GetBytes reverses ConvertIp's layout on a little-endian machine, so the
			// value 0x0A00A8C0 connects to 192.168.0.10.
			ProtocolHttp http = new ProtocolHttp(new IPAddress(BitConverter.GetBytes(IpAddr.IpAddr)), IpAddr.HttpPortNo, strUser, strPass);
			http.TimeoutSend = HTTP_TIMEOUT;
			http.TimeoutRecv = HTTP_TIMEOUT;
			return http;
		}

		/// <summary>HTTP ステータスを戻り値にします（2xx:0、応答なし:ERR_EXEC_ERR/5003、その他:ERR_EXEC_ERR/ステータス）。</summary>
		internal static int ToRetCode(int nStatus)
		{
			// For example, 204 gives 0, 404 gives MakeDllRetCode(ERR_EXEC_ERR, 404), and no
			// response gives MakeDllRetCode(ERR_EXEC_ERR, 5003).
			if (200 <= nStatus && nStatus < 300)
			{
				return (int)eErrorKind.ERR_NONE;
			}
			return DeviceCtrl.MakeDllRetCode((int)eErrorKind.ERR_EXEC_ERR, (ProtocolHttp.STATUS_NO_RESPONSE == nStatus) ? DETAIL_TIMEOUT : nStatus);
		}

		internal static int HttpGet(InfoIpAddr IpAddr, string strUser, string strPass, string strUri, ref string strText)
		{
			int nState = -1;
			return ToRetCode(CreateHttp(IpAddr, strUser, strPass).HttpGet(strUri, ref nState, ref strText, false));
		}

		internal static int HttpPost(InfoIpAddr IpAddr, string strUser, string strPass, string strUri, string strBody)
		{
			int nState = -1;
			string strText = string.Empty;
			// The body is sent as text/plain and the reply text is thrown away; only the status
			// counts.
			return ToRetCode(CreateHttp(IpAddr, strUser, strPass).HttpPost(strUri, "text/plain", strBody, ref nState, ref strText, false));
		}
		#endregion
	}
}
