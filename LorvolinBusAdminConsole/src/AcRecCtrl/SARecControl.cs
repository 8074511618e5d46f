/*
 * Controls a recorder over HTTP: reads its info and structure at once, and queues settings
 * downloads and uploads that run later. Each Start call takes a snapshot of its queue, clears it
 * under a lock, then runs every request on its own background thread. Every thread reports through
 * the caller's callback, so callbacks arrive on worker threads, possibly at the same time and in
 * any order. Settings text goes through SACamControl helpers, and results use DeviceCtrl's 32-bit
 * result codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
	/// <summary>
	///     録画機の制御（情報・構成・設定の取得と送信）。戻り値は SACamControl と同じ形です
	///     （GetInfo だけは認証エラーを 30002 で返します）。
	/// </summary>
	/// <remarks>
	///     機器の CGI: /cgi-bin/getinfo（name, ver, mac）、/cgi-bin/getsetting（設定文書）、
	///     POST /cgi-bin/setsetting（設定文書を保存）、/cgi-bin/getstructure（name, ip, port と
	///     登録カメラの行 "cam=アドレス,ポート,機種名,ユーザー,パスワード,タイトル"）。
	///     FTP ポートへの送信は設定文書をファイル "setting.txt" として STOR します。
	/// </remarks>
	public class SARecControl
	{
		#region 定義
		/// <summary>GetInfo の認証エラー</summary>
		public const int ERR_USER_ACCOUNT = 30002;
		/// <summary>
		/// Remote file name written by UploadProperty's FTP STOR.
		/// </summary>
		private const string SETTING_FILE = "setting.txt";

		/// <summary>
		/// One queued job; Property is set only for uploads.
		/// </summary>
		private class Request
		{
			public int ModelNo;
			public InfoIpAddr IpAddr;
			public string User;
			public string Pass;
			public PropRecorder Property;
		}
		#endregion

		#region インスタンス変数
		/// <summary>
		/// Each queue is also its own lock object, shared by the enqueue methods and TakeAll.
		/// </summary>
		private List<Request> m_downloadRequests = new List<Request>();
		private List<Request> m_uploadRequests = new List<Request>();
		#endregion

		#region 情報
		/// <summary>
		///     機器情報を取得します。
		/// </summary>
		/// <returns>0:成功 30002:ユーザー認証エラー その他:失敗</returns>
		public int GetInfo(int nKind, InfoIpAddr IpAddr, string strUser, string strPass, ref RecInfo recInfo)
		{
			string strText = string.Empty;
			int nRet = SACamControl.HttpGet(IpAddr, strUser, strPass, "/cgi-bin/getinfo", ref strText);
			if (!DeviceCtrl.IsSuccess(nRet))
			{
				// Only an authentication detail becomes 30002; any other failure is returned
				// unchanged.
				return (AcProtocol.HttpStatus.UNAUTHORIZED == DeviceCtrl.GetDllErrDetail(nRet)) ? ERR_USER_ACCOUNT : nRet;
			}
			recInfo = new RecInfo();
			recInfo.m_strRecModel = DeviceCtrl.GetKeywordString2("name", strText);
			// A new InfoIpAddr is built from the caller's one, so later changes to it do not touch
			// the caller's object.
			recInfo.m_RecIpAddr = new InfoIpAddr(IpAddr);
			recInfo.SoftVersion = DeviceCtrl.GetKeywordString2("ver", strText);
			recInfo.MAC1 = DeviceCtrl.GetKeywordString2("mac", strText);
			// Returns HttpGet's success value as it came, which IsSuccess accepted.
			return nRet;
		}

		/// <summary>
		///     録画機の構成（機種名・アドレス・登録カメラ）を取得します。
		/// </summary>
		public int DownloadRecorderStructure(int nModelNo, InfoIpAddr IpAddr, string strUser, string strPass, ref RecorderStructure recStruct)
		{
			string strText = string.Empty;
			int nRet = SACamControl.HttpGet(IpAddr, strUser, strPass, "/cgi-bin/getstructure", ref strText);
			if (!DeviceCtrl.IsSuccess(nRet))
			{
				return nRet;
			}
			recStruct = new RecorderStructure();
			recStruct.RecInfo = new RecInfo();
			recStruct.RecInfo.m_strRecModel = DeviceCtrl.GetKeywordString2("name", strText);
			recStruct.RecInfo.m_RecIpAddr = new InfoIpAddr(IpAddr);
			// Overwrites the copied address with the "ip" line from the reply.
			recStruct.RecInfo.m_RecIpAddr.IpAddr = ConvertIp.ToInt(DeviceCtrl.GetKeywordString2("ip", strText));
			int nPort;
			// The port changes only when the "port" value parses; otherwise the caller's port is
			// kept.
			if (int.TryParse(DeviceCtrl.GetKeywordString2("port", strText), out nPort))
			{
				recStruct.RecInfo.m_RecIpAddr.HttpPortNo = nPort;
			}
			// Every line starting with "cam=" adds one camera, in reply order; other lines are
			// skipped.
			foreach (string line in strText.Split('\r', '\n'))
			{
				if (!line.StartsWith("cam=", StringComparison.Ordinal))
				{
					continue;
				}
				// Limiting the split to 6 keeps commas inside the last field. Example:
				// "cam=a,80,M,u,p,Front, left" gives title "Front, left".
				string[] items = line.Substring(4).Split(new char[] { ',' }, 6);
				RecorderStructure.RegistCamData cam = new RecorderStructure.RegistCamData();
				cam.IPv4Address = ConvertIp.ToInt(items[0]);
				// Missing fields fall back to port 0 and empty strings, so short lines still add a
				// camera.
				cam.HttpPortNo = (1 < items.Length && int.TryParse(items[1], out nPort)) ? nPort : 0;
				cam.ModelName = (2 < items.Length) ? items[2] : string.Empty;
				cam.UserName = (3 < items.Length) ? items[3] : string.Empty;
				cam.Password = (4 < items.Length) ? items[4] : string.Empty;
				cam.CameraTitle = (5 < items.Length) ? items[5] : string.Empty;
				recStruct.RegistCamInfo.Add(cam);
			}
			return nRet;
		}
		#endregion

		#region 設定の取得
		/// <summary>設定の取得を要求に加えます（StartDownloadRecorderProperty で実行）。</summary>
		public int DownloadRecorderProperty(int nModelNo, InfoIpAddr IpAddr, string strUser, string strPass)
		{
			// Only queues the request; nothing is sent until StartDownloadRecorderProperty.
			lock (m_downloadRequests)
			{
				m_downloadRequests.Add(new Request { ModelNo = nModelNo, IpAddr = IpAddr, User = strUser, Pass = strPass });
			}
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>要求した設定の取得を始めます。結果は 1 台ごとに callback へ通知します。</summary>
		public int StartDownloadRecorderProperty(CallBackRec callback)
		{
			return StartDownloadRecorderProperty(callback, 0);
		}

		/// <summary>要求した設定の取得を nWaitTime ミリ秒後に始めます。</summary>
		public int StartDownloadRecorderProperty(CallBackRec callback, int nWaitTime)
		{
			// Works on a snapshot, so requests added while this runs wait for the next Start call.
			foreach (Request req in TakeAll(m_downloadRequests))
			{
				// Each delegate captures its own request.
				Request target = req;
				Start(delegate ()
				{
					// The delay runs inside each thread, so all requests wait in parallel, not one
					// after another.
					Thread.Sleep(nWaitTime);
					string strText = string.Empty;
					int nRet = SACamControl.HttpGet(target.IpAddr, target.User, target.Pass, "/cgi-bin/getsetting", ref strText);
					// Built even on failure, so the callback always gets a settings object
					// carrying the model number.
					PropRecorder prop = new PropRecorder(target.ModelNo);
					if (DeviceCtrl.IsSuccess(nRet))
					{
						SACamControl.ApplySettingText(prop, strText);
						// Both address slots get the request's address, replacing whatever the
						// settings text set.
						prop.IpAddrInfo[0] = new InfoIpAddr(target.IpAddr);
						prop.IpAddrInfo[1] = new InfoIpAddr(target.IpAddr);
					}
					// Invoked on the worker thread, with nRet from HttpGet whether it succeeded or
					// not.
					callback(nRet, target.ModelNo, target.IpAddr, prop);
				});
			}
			return (int)eErrorKind.ERR_NONE;
		}
		#endregion

		#region 設定の送信
		/// <summary>設定の送信を要求に加えます（StartUploadRecorderProperty で実行）。</summary>
		public int UploadRecorderProperty(int nModelNo, InfoIpAddr IpAddr, string strUser, string strPass, PropRecorder propRecorder)
		{
			lock (m_uploadRequests)
			{
				m_uploadRequests.Add(new Request { ModelNo = nModelNo, IpAddr = IpAddr, User = strUser, Pass = strPass, Property = propRecorder });
			}
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>要求した設定の送信を始めます。結果は 1 台ごとに callback へ通知します。</summary>
		/// <param name="nOption">未使用</param>
		/// <param name="nDo3Port">未使用</param>
		public int StartUploadRecorderProperty(CallBackRec callback, int nOption, int nDo3Port)
		{
			// Shares the upload queue with the other overload; whichever Start runs first takes
			// all pending uploads.
			foreach (Request req in TakeAll(m_uploadRequests))
			{
				Request target = req;
				// The callback receives the upload result together with the property that was
				// sent.
				Start(delegate () { callback(Upload(target), target.ModelNo, target.IpAddr, target.Property); });
			}
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>要求した設定の送信を始めます。結果は 1 台ごとに TargetDeviceInfo（Error 種別、Result が結果）で通知します。</summary>
		/// <param name="nOption">未使用</param>
		/// <param name="nDo3Port">未使用</param>
		public int StartUploadRecorderProperty(DeviceCtrl.DelegateCallbackChangedExecuteState callback, int nOption, int nDo3Port)
		{
			foreach (Request req in TakeAll(m_uploadRequests))
			{
				Request target = req;
				Start(delegate ()
				{
					int nRet = Upload(target);
					// Every request is reported with state eProgressDeviceStates.Error, and the
					// upload's result travels in nRet.
					callback(new TargetDeviceInfo(eProgressDeviceStates.Error, nRet, (int)eSaDeviceKinds.Recorder, target.ModelNo, target.IpAddr.IpAddr, target.IpAddr.MacAddr));
				});
			}
			return (int)eErrorKind.ERR_NONE;
		}

		/// <summary>
		///     録画機の設定を FTP で送ります。
		/// </summary>
		/// <returns>0:成功 ERR_EXEC_ERR/FTP 応答コード:失敗（応答なしは 5003）</returns>
		public int UploadProperty(int nIpAddr, int nHttpPortNo, int nFtpPortNo, string strUser, string strPass, PropRecorder propRecorder)
		{
			try
			{
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(string.Format("ftp://{0}:{1}/{2}", ConvertIp.ToString(nIpAddr), nFtpPortNo, SETTING_FILE));
				request.Method = WebRequestMethods.Ftp.UploadFile;
				request.Credentials = new NetworkCredential(strUser, strPass);
				request.UsePassive = true;
				// Passive mode, with a 10,000 ms timeout on the request.
				request.Timeout = 10000;
				byte[] data = Encoding.UTF8.GetBytes(SACamControl.ToSettingText(propRecorder));
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(data, 0, data.Length);
				}
				// Getting the response completes the upload, so a server rejection surfaces here
				// as a WebException.
				using (request.GetResponse())
				{
				}
				return (int)eErrorKind.ERR_NONE;
			}
			catch (WebException ex)
			{
				FtpWebResponse response = ex.Response as FtpWebResponse;
				// The FTP status code becomes the detail. With no response, the detail is 5003,
				// the same value DeviceCtrl uses for a timeout. Other exception types are not
				// caught.
				return DeviceCtrl.MakeDllRetCode((int)eErrorKind.ERR_EXEC_ERR, (null != response) ? (int)response.StatusCode : 5003);
			}
		}

		private int Upload(Request req)
		{
			// The queued uploads post the settings text over HTTP to /cgi-bin/setsetting, unlike
			// UploadProperty, which uses FTP.
			return SACamControl.HttpPost(req.IpAddr, req.User, req.Pass, "/cgi-bin/setsetting", SACamControl.ToSettingText(req.Property));
		}
		#endregion

		#region 共通
		private static List<Request> TakeAll(List<Request> list)
		{
			// Copy and clear happen under one lock, so each request is taken exactly once and none
			// is lost to a concurrent add.
			lock (list)
			{
				List<Request> taken = new List<Request>(list);
				list.Clear();
				return taken;
			}
		}

		private static void Start(ThreadStart action)
		{
			Thread thread = new Thread(action);
			// A background thread does not keep the process alive, so a job still running at exit
			// is cut off.
			thread.IsBackground = true;
			thread.Start();
		}
		#endregion
	}
}
