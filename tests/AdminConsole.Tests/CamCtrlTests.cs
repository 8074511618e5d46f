/*
 * Exercises CamCtrl and DeviceCtrl against a StandInCamera that each test starts on a free
 * loopback port and stops in Dispose. A test first sets the camera's behaviour (auth method, auth
 * type, reboot time) and then calls the control method. It checks the returned code and then the
 * camera's recorded state: version, keys, applications, uploaded file. Return codes are split or
 * built with GetDllErrDetail and MakeDllRetCode. Some DevErr values carry a nonzero upper 16 bits,
 * as the last assert of ReturnCodes_SuccessWhenKindEqualsDetail shows. The reply parsers are
 * checked on literal strings with no camera involved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Stubs.CameraDevice;
using Xunit;
using DevErr = Lorvolin.Bus.AdminConsole.AcCommon.Error.DeviceCtrl;

namespace AdminConsole.Tests
{
	public class CamCtrlTests : IDisposable
	{
		private const string USER = "admin";
		private const string PASS = "password";
		private static readonly IPAddress IP = IPAddress.Loopback;
		private readonly StandInCamera m_cam;
		private readonly int m_port;
		/// <summary>
		/// Folder for the files WriteFile creates and for the camera's upload subfolder; every test
		/// instance uses the same path under the temp folder.
		/// </summary>
		private readonly string m_dir = Path.Combine(Path.GetTempPath(), "CamCtrlTests");

		public CamCtrlTests()
		{
			// Set before any CamCtrl or DeviceCtrl call, so the shared log is in place when the
			// calls run.
			SharedInstance.AppLog = new AppLogCtrl(null);
			// Binding port 0 lets the system pick a free port; the listener is stopped again so
			// the camera can bind that same port.
			TcpListener free = new TcpListener(IP, 0);
			free.Start();
			m_port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// The credentials match USER and PASS, so calls made with them pass the camera's
			// check. The camera stores uploaded files under m_dir\cam, and LastUploadFile points
			// there.
			m_cam = new StandInCamera(m_port) { UserName = USER, Password = PASS, RebootMs = 500, UploadFolder = Path.Combine(m_dir, "cam") };
			m_cam.Start();
			Directory.CreateDirectory(m_dir);
		}

		public void Dispose()
		{
			m_cam.Stop();
		}

		/// <summary>
		/// Describes the loopback camera for the DeviceDataInfo-based calls; HttpNo carries the
		/// port as text, and RegKey is left null unless a key is given.
		/// </summary>
		private DeviceDataInfo Info(string key = null)
		{
			return new DeviceDataInfo { IpAddr = "127.0.0.1", HttpNo = m_port.ToString(), UserName = USER, Password = PASS, RegKey = key, SendCGIType = 2 };
		}

		/// <summary>
		/// The text becomes the firmware or application file; the firmware test shows the version
		/// in a first line "FIRMWARE 1.30" is what the camera reports after the update.
		/// </summary>
		private string WriteFile(string name, string text)
		{
			string path = Path.Combine(m_dir, name);
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void UpdateFirmware_RefusesAWrongPasswordThenReturnsWhenTheCameraAnswersOnTheNewVersion()
		{
			// Model 12 (NT304_V1) also initialises the web server and waits for the camera again.
			m_cam.AuthMethod = "2";
			// A longer reboot keeps the camera away for 5 s, so the successful call has to wait
			// until the camera answers again before it returns.
			m_cam.RebootMs = 5000;
			string firm = WriteFile("cam.img", "FIRMWARE 1.30\ndata");
			CamCtrl ctrl = new CamCtrl { ModelNo = 12 };
			int ret = ctrl.UpdateFirmware(IP, m_port, USER, "wrong", "1.00", firm, "", "CAM", false, false);
			// The wrong password comes back with detail 401 and the version stays 1.00, so nothing
			// was installed.
			Assert.Equal(401, DeviceCtrl.GetDllErrDetail(ret));
			Assert.Equal("1.00", m_cam.Version);

			ret = ctrl.UpdateFirmware(IP, m_port, USER, PASS, "1.00", firm, "", "CAM", false, false);
			Assert.Equal(0, ret);
			// InitialCount 1 shows the web-server initialisation ran once, on the successful call
			// only.
			Assert.Equal(1, m_cam.InitialCount);
			string ver = null;
			Assert.Equal(0, ctrl.GetCurrentFirmwareSystemVersion(IP, m_port, USER, PASS, "CAM", ref ver, false));
			Assert.Equal("1.30", ver);
			Assert.Equal("FIRMWARE 1.30\ndata", File.ReadAllText(m_cam.LastUploadFile));
		}

		[Fact]
		public void AddApplicationS2_InstallsTheApplicationAndRegistersAKeyFiveTimesInOneProcessOverDigest()
		{
			m_cam.AuthMethod = "2";
			DeviceDataInfo info = Info();
			info.AddApplication = WriteFile("app.ext", "APPLICATION 3 counter\ndata");
			info.KmsFuncIdData = "3";
			// Five calls in one process, each from its own object kept alive: a parallel-run permit
			// kept by a call would stop the fifth (four permits).
			List<DeviceCtrl> ctrls = new List<DeviceCtrl>();
			List<int> results = new List<int>();
			// Runs on a background thread joined with a 120 s limit, so a call that never returns
			// fails the assert instead of hanging the test run.
			Thread calls = new Thread(() =>
			{
				for (int i = 1; i <= 5; i++)
				{
					DeviceCtrl ctrl = new DeviceCtrl();
					ctrls.Add(ctrl);
					// Keys differ only in the last digit; for i = 1 the key "ABCD-1234-EFGH-5671"
					// is stored by the camera as "ABCD1234EFGH5671" under func id "3".
					info.RegKey = "ABCD-1234-EFGH-567" + i;
					results.Add(ctrl.AddApplicationS2(IP, m_port, info, null));
				}
			}) { IsBackground = true };
			calls.Start();
			Assert.True(calls.Join(TimeSpan.FromSeconds(120)), "an AddApplicationS2 call did not return");
			Assert.Equal(new[] { 0, 0, 0, 0, 0 }, results);
			Assert.Equal("3", m_cam.Applications[0].FuncId);
			Assert.Equal(new KeyValuePair<string, string>("3", "ABCD1234EFGH5671"), m_cam.RegKeys[0]);
			Assert.Equal(5, m_cam.RegKeys.Count);
			info.RegKey = "ABCD-1234-EFGH-5671";
			// Run again, the key is already there: refused without a sixth install.
			Assert.Equal((2 << 16) | (int)DevErr.OTHER_CAM_AREA_REGIST_ERR, new DeviceCtrl().AddApplicationS2(IP, m_port, info, null));
			// Exactly one application remains and its InstallId is "5", so the refused sixth run
			// installed nothing.
			Assert.Equal("5", Assert.Single(m_cam.Applications).InstallId);
		}

		[Fact]
		public void KeyAndApplicationCalls_ChangeAndReadTheCameraState()
		{
			Assert.Equal(0, DeviceCtrl.SetKmsKey(IP, m_port, USER, PASS, "1111-2222-3333-4444", 1, false));
			string mprid = null;
			string[] keys = new string[2];
			int[] types = new int[2];
			// Fills the camera id and two key slots; slot 1 holds the key set above, with type 5,
			// while slot 0 reports type 0.
			Assert.Equal(0, DeviceCtrl.KmsInfoProperty(Info(), ref mprid, ref keys, ref types));
			Assert.Equal("0123-4567-89AB-CDEF", mprid);
			Assert.Equal(new[] { 0, 5 }, types);
			Assert.Equal("1111-2222-3333-4444", keys[1]);
			Assert.Equal(0, DeviceCtrl.DelKmsKey(IP, m_port, USER, PASS, 1, false));
			Assert.Equal(string.Empty, m_cam.KmsKey);
			// A wrong password yields GET_INFO_CGI_AUTH_ERR as a plain value, with no kind added.
			Assert.Equal((int)DevErr.GET_INFO_CGI_AUTH_ERR, DeviceCtrl.SetKmsKey(IP, m_port, USER, "x", "1111222233334444", 0, false));

			string res = null, fault = null;
			Assert.Equal(0, DeviceCtrl.AddRegKey(IP, m_port, USER, PASS, "AAAABBBBCCCCDDDD", ref res, ref fault, false));
			// Adding the same key twice is refused with ADD_RGE_CTRL_PROTO_ERR, and the camera's
			// faultCode "2" is passed back through fault.
			Assert.Equal((int)DevErr.ADD_RGE_CTRL_PROTO_ERR, DeviceCtrl.AddRegKey(IP, m_port, USER, PASS, "AAAABBBBCCCCDDDD", ref res, ref fault, false));
			Assert.Equal("2", fault);
			int count = 0;
			Dictionary<string, List<string>> list = null;
			Assert.Equal(0, DeviceCtrl.GetRegKeyList(IP, m_port, USER, PASS, ref count, ref list, false));
			// A key added through AddRegKey appears under func id "-1".
			Assert.Equal(new[] { "AAAABBBBCCCCDDDD" }, list["-1"]);
			Assert.Equal(0, DeviceCtrl.DelRegKey(IP, m_port, USER, PASS, "AAAABBBBCCCCDDDD", ref res, ref fault, false));
			// Deleting a key that is gone returns DEL_REG_CGI_PROTO_ERR with faultCode "3".
			Assert.Equal((int)DevErr.DEL_REG_CGI_PROTO_ERR, DeviceCtrl.DelRegKey(IP, m_port, USER, PASS, "AAAABBBBCCCCDDDD", ref res, ref fault, false));
			Assert.Equal("3", fault);

			Assert.Equal(0, DeviceCtrl.CameraIdProperty(Info(), ref mprid));
			Assert.Equal("0123-4567-89AB-CDEF", mprid);
			string text = null;
			Assert.Equal(0, DeviceCtrl.CapabilityProperty(Info(), ref text));
			Assert.Equal("kms", text);
			Assert.Equal(0, DeviceCtrl.GetCameraInfo(IP, m_port, USER, PASS, ref text, false));
			Assert.Contains("\"firmwareVersion\":\"1.00\"", text);
			Assert.Equal((int)DevErr.GET_APPL_CGI_AUTH_ERR, DeviceCtrl.GetAppliList(IP, m_port, "nobody", PASS, ref text, false));

			// Placed straight into the camera's list, so stop and uninstall can be tried without
			// an install.
			m_cam.Applications.Add(new StandInCamera.Application { InstallId = "7", FuncId = "3", Name = "a" });
			Assert.Equal(0, DeviceCtrl.GetAppliList(IP, m_port, USER, PASS, ref text, false));
			Assert.Equal("1", DeviceCtrl.GetItem(text, "\"appCount\":\""));
			Assert.Equal(0, DeviceCtrl.StopApplication(IP, m_port, USER, PASS, "7", false));
			Assert.False(m_cam.Applications[0].Running);
			Assert.Equal(0, DeviceCtrl.AppliUninstall(IP, m_port, USER, PASS, "7", false));
			Assert.Empty(m_cam.Applications);
			// A second uninstall of id "7" finds nothing and returns CANCELLING_FAILED_ERR.
			Assert.Equal((int)DevErr.CANCELLING_FAILED_ERR, DeviceCtrl.AppliUninstall(IP, m_port, USER, PASS, "7", false));
		}

		[Fact]
		public void UpdateKmsApplication_WithoutPasswordProtection_ReportsAFailedUploadAndTurnsTheServiceUserOff()
		{
			// AuthType "0" sets the camera to run without password protection. The file path does
			// not exist, so the upload cannot succeed, and the service user is still expected to
			// be switched off afterwards.
			m_cam.AuthType = "0";
			int ret = new CamCtrl().UpdateKmsApplication(IP, m_port, USER, PASS, Path.Combine(m_dir, "missing.bin"), "CAM", false);
			Assert.Equal(DeviceCtrl.MakeDllRetCode(28047, 28002), ret);
			Assert.False(m_cam.ServiceUser);
		}

		[Fact]
		public void FirmwareVersionAndDownloadProperty_AnswerAsWritten()
		{
			CamCtrl ctrl = new CamCtrl();
			string ver = null;
			Assert.Equal(0, ctrl.GetCurrentFirmwareSystemVersion(IP, m_port, USER, PASS, "CAM", ref ver, false));
			Assert.Equal("1.00", ver);
			int ret = ctrl.GetCurrentFirmwareSystemVersion(IP, m_port, USER, "x", "CAM", ref ver, false);
			// A wrong password gives kind ERR_EXEC_ERR with detail 401.
			Assert.Equal(DeviceCtrl.MakeDllRetCode((int)eErrorKind.ERR_EXEC_ERR, 401), ret);

			string file = null;
			DeviceCtrl.StGetInfo info = new DeviceCtrl.StGetInfo { name = "CAM", ver = ver };
			// The expected code is MakeDllRetCode(5007, 5017) for this call.
			Assert.Equal(DeviceCtrl.MakeDllRetCode(5007, 5017), ctrl.DownloadProperty(IP, m_port, 21, USER, PASS, m_dir, "CAM", ref file, ref info, false));
		}

		[Fact]
		public void ReturnCodes_SuccessWhenKindEqualsDetail()
		{
			Assert.True(DeviceCtrl.IsSuccess(0));
			Assert.Equal(0, DeviceCtrl.MakeDllRetCode(28000, 28000));
			Assert.False(DeviceCtrl.IsSuccess(404));
			Assert.False(DeviceCtrl.IsSuccess(DeviceCtrl.MakeDllRetCode(28047, 28056)));
			Assert.Equal(401, DeviceCtrl.GetDllErrDetail(DeviceCtrl.MakeDllRetCode(7061, 401)));
			Assert.Equal(401, DeviceCtrl.GetDllErrDetail((int)DevErr.ADD_REG_CGI_AUTH_ERR));
			Assert.NotEqual(0, (int)DevErr.ADD_RGE_CTRL_PROTO_ERR >> 16);
		}

		[Fact]
		public void ReplyParsing_RegKeyListItemsAndKeywords()
		{
			Dictionary<string, List<string>> d = DeviceCtrl.AnalyzeRegKeyList(
				"{\"regKeyList\":[{\"funcId\":\"3\",\"regInfo\":{\"key\":\"K1\",\"s\":\"1\"}},{\"funcId\":\"-1\",\"regInfo\":{\"key\":\"K2\",\"s\":\"1\"}},"
				+ "{\"funcId\":\"3\",\"regInfo\":{\"key\":\"K3\",\"s\":\"1\"}}]}");
			// Keys are grouped by funcId in the order they appear: K1 and K3 under "3", K2 under
			// "-1".
			Assert.Equal(new[] { "K1", "K3" }, d["3"]);
			Assert.Equal(new[] { "K2" }, d["-1"]);
			Assert.Equal(2, d.Count);
			// A null or empty reply gives an empty dictionary instead of an exception.
			Assert.Empty(DeviceCtrl.AnalyzeRegKeyList(null));
			Assert.Empty(DeviceCtrl.AnalyzeRegKeyList(""));

			// GetItem returns the text from the end of the keyword up to the next quote, "12"
			// here, and null when the keyword is absent.
			Assert.Equal("12", DeviceCtrl.GetItem("{\"faultCode\":\"12\",\"x\":\"y\"}", "\"faultCode\":\""));
			Assert.Null(DeviceCtrl.GetItem("{}", "\"faultCode\":\""));
			// GetKeywordString keeps the blanks up to the line end (" 1 "), and gives "" when the
			// keyword is missing.
			Assert.Equal(" 1 ", DeviceCtrl.GetKeywordString("user_auth:", "user_auth: 1 \r\nauth_method: 2\r\n"));
			Assert.Equal("", DeviceCtrl.GetKeywordString("auth_method:", "user_auth: 1"));
			// GetKeywordString2 reads "name=value" lines; "auth" does not match "auth_type=1", so
			// the result is "".
			Assert.Equal("2", DeviceCtrl.GetKeywordString2("auth_method", "auth_type=1\r\nauth_method=2\r\n"));
			Assert.Equal("", DeviceCtrl.GetKeywordString2("auth", "auth_type=1"));
		}
	}
}
