using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Stubs.CameraDevice;
using SystemAdmin;
using Xunit;

namespace AdminConsole.Tests
{
	/// <summary>
	///     SystemAdmin's device jobs through DeviceControl as MainApp sets it up, against a stand-in
	///     camera (127.0.0.2) and recorder (127.0.0.3) found by the search on 127.0.0.1.
	/// </summary>
	public class DeviceControlTests : IDisposable
	{
		private const string USER = "ADMIN";
		private const string PASS = "12345";
		private static readonly int MASK = ConvertIp.ToInt("255.0.0.0");
		/// <summary>
		/// Fixed ports 18081 and 18082. The name NT304_V1 is what the search turns into
		/// ModelCamera.NT304_V1.
		/// </summary>
		private readonly StandInCamera m_cam = new StandInCamera(18081) { Address = "127.0.0.2", Name = "NT304_V1", Mac = "00-80-45-00-00-11", UserName = USER, Password = PASS, Version = "2.10", Serial = "CAM01" };
		private readonly StandInRecorder m_rec = new StandInRecorder(18082) { Address = "127.0.0.3", PcAddress = "127.0.0.3", Name = "ND400", Mac = "00-80-45-00-00-12", UserName = USER, Password = PASS, Version = "1.20" };
		private readonly DeviceControl m_dc;

		public DeviceControlTests()
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			SharedInstance.DataPath = bin;
			SharedInstance.WordingCtrl = new WordingCtrl();
			// English words are read from the two CSV files beside the test binary.
			SharedInstance.WordingCtrl.LoadFile((int)WordingCtrl.LanguageType.English, new[] { Path.Combine(bin, "words_system_admin.csv"), Path.Combine(bin, "words_Common.csv") });
			SharedInstance.AppLog = new AppLogCtrl(Path.Combine(Path.GetTempPath(), "sa-devctl.log"), true);
			SharedInstance.StdFontFaceName = "Arial";
			SharedInstance.StdFontSize = 9F;
			ProtocolBootP.TargetAddress = "127.0.0.1";
			// The UDP socket only reserves a free port number and is closed before use; the search
			// sender and the responder are then both given that number.
			using (System.Net.Sockets.UdpClient free = new System.Net.Sockets.UdpClient(0))
				ProtocolBootP.Port = SearchResponder.Port = ((System.Net.IPEndPoint)free.Client.LocalEndPoint).Port;
			MainApp.MyIpAddr = new InfoIpAddr(ConvertIp.ToInt("127.0.0.1"), MASK, 0, null, 0, false);
			// The subnet mask is a private static, so it is written through SetStatic.
			SetStatic("s_nMySubnetMask", MASK);
			// The shipped settings file is copied to a fresh temp path, and that copy is loaded.
			string xml = Path.GetTempFileName();
			File.Copy(Path.Combine(bin, "SystemAdmin.xml"), xml, true);
			MainApp.s_xmlSystemAdmin = new XmlSystemAdmin("Lorvolin SystemAdmin");
			MainApp.s_xmlSystemAdmin.Load(xml);
			SADeviceProperty.CreateStaticVariableData(SharedInstance.WordingCtrl);
			SetStatic("s_recString", new RecString(SharedInstance.WordingCtrl));
			SetStatic("s_comString", new ComString(SharedInstance.WordingCtrl));
			// Kept both in MainApp.DeviceControl, where the pages find it, and in m_dc for direct
			// calls from the tests.
			MainApp.DeviceControl = m_dc = new DeviceControl(0) { SearchDeviceTime = 1000 };
			MainApp.s_devicePropertyControl = new DeviceProperty();
			MainApp.s_MainFrom = new MainForm();
			// The camera registration page joins its tree and thumbnails when it is first shown.
			WizardRegistCamera regPage = (WizardRegistCamera)MainApp.MainForm.WizardPageInfo.GetWizardPage((int)WizardPageInfomation.eWizardPageNo.WIZARD_REGIST_CAMERA);
			// The form is never shown, so the private Load handler is invoked by reflection to
			// join the tree and thumbnails.
			typeof(WizardRegistCamera).GetMethod("WizardRegistCamera_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(regPage, new object[] { null, EventArgs.Empty });
			// Clears errors left by the set-up, so the error counts in the tests start at 0.
			MainApp.ErrorInfo.Clear();
			m_cam.Start();
			m_rec.Start();
		}

		private static void SetStatic(string name, object value)
		{
			// GetField returns null for an unknown name, and SetValue then throws
			// NullReferenceException, so a renamed field fails the constructor.
			typeof(MainApp).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
		}

		public void Dispose()
		{
			m_cam.Stop();
			m_rec.Stop();
			MainApp.s_MainFrom.Dispose();
		}

		/// <summary>Both searches as a new set-up runs them (pages cleared first); the found devices with the account the search gives them.</summary>
		private DeviceInfo[] Search()
		{
			// Clears every wizard page, so devices from an earlier search do not carry over into
			// the targets.
			for (int i = 0; i < WizardPageInfomation.WizardPageCount; i++)
				MainApp.MainForm.GetMenuPage(i)?.Clear();
			// Recorder first and camera second; the tests rely on infos[0] being the recorder and
			// infos[1] the camera.
			foreach (eSaDeviceKinds kind in new[] { eSaDeviceKinds.Recorder, eSaDeviceKinds.Camera })
			{
				ManualResetEvent done = new ManualResetEvent(false);
				// DetectDevices returns 0 once started and reports through the callback. The
				// callback hands the devices to DevicePropertyCtrl and releases the 5 s wait.
				Assert.Equal(0, m_dc.DetectDevices(kind, (r, type, devices, p) => { MainApp.DevicePropertyCtrl.AddDetectDevices(type, devices); done.Set(); }, null, null));
				Assert.True(done.WaitOne(5000));
			}
			return Targets();
		}

		private static DeviceInfo[] Targets()
		{
			DeviceInfo[] infos = MainApp.DevicePropertyCtrl.GetTargetDeviceInfoCollection();
			foreach (DeviceInfo info in infos)
				info.FtpPortNo = 18083;
			return infos;
		}

		private static InfoIpAddr Addr(string ip, string mac)
		{
			// The MAC in text form is parsed, so a change-IP request can name its device by MAC.
			return new InfoIpAddr(ConvertIp.ToInt(ip), MASK, 0, ProtocolCommon.StringToMac(mac), 0, false);
		}

		[Fact]
		public void Search_FindsRecorderAndCameraByKind_AndTheyLandInDeviceProperty()
		{
			DeviceInfo[] infos = Search();

			Assert.Equal(2, infos.Length);
			PropRecorder rec = (PropRecorder)infos[0].UserSetupProperty;
			Assert.Equal("ND400", rec.ModelName);
			Assert.Equal(ConvertIp.ToInt("127.0.0.3"), rec.IpAddrInfo[1].IpAddr);
			Assert.Equal(18082, rec.IpAddrInfo[1].HttpPortNo);
			PropCamera cam = (PropCamera)infos[1].UserSetupProperty;
			Assert.Equal((int)ModelCamera.NT304_V1, cam.ModelNo);
			Assert.Equal(m_cam.Mac, ProtocolCommon.MacToString(cam.IpAddrInfo.MacAddr));
		}

		[Fact]
		public void ChangeIp_ByMac_MovesRecorderAndCamera_ARefusedAddressIsReported()
		{
			// Clears earlier requests; each request is only queued until StartChangeIP runs them
			// all.
			m_dc.InitChangeIP();
			m_dc.RequestCamChangeIP(Addr("127.0.0.9", m_cam.Mac));
			// Both addresses go to the recorder's one MAC and come back in that order from
			// Addresses.
			m_dc.RequestRecChangeIP(new[] { Addr("127.0.0.10", m_rec.Mac), Addr("127.0.0.11", m_rec.Mac) });
			Assert.True(m_dc.StartChangeIP());
			Assert.Equal("127.0.0.9", m_cam.Address);
			Assert.Equal(new[] { "127.0.0.10", "127.0.0.11" }, m_rec.Addresses());

			// The stand-in takes only loopback addresses.
			m_dc.InitChangeIP();
			m_dc.RequestCamChangeIP(Addr("10.0.0.9", m_cam.Mac));
			Assert.False(m_dc.StartChangeIP());
			ErrorInformation err = null;
			Assert.True(MainApp.ErrorInfo.GetErrInfo(0, ref err));
			// The refused request is stored as error 0 with BootP's RESULT_REFUSED code, and the
			// camera keeps 127.0.0.9.
			Assert.Equal(ProtocolBootP.RESULT_REFUSED, err.ErrorCode);
			Assert.Equal("127.0.0.9", m_cam.Address);
		}

		[Fact]
		public void DownloadHardInfo_FillsModelVersionAndSerial_AndTheThumbnailIsTheCameraSnapshot()
		{
			// ALL reads model, version and serial, so both properties end in SUCCESS without
			// errors.
			m_dc.DownloadHardInfo(Search(), DeviceControl.eDownloadHardType.ALL);

			PropRecorder rec = (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, 0);
			Assert.Equal(SADeviceProperty.DeviceStates.SUCCESS, rec.DeviceStatus);
			Assert.Equal("1.20", rec.Version);
			PropCamera cam = (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, 0);
			Assert.Equal(SADeviceProperty.DeviceStates.SUCCESS, cam.DeviceStatus);
			Assert.Equal("2.10", cam.Version);
			Assert.Equal("CAM01", cam.SerialNo);
			Assert.Equal(0, MainApp.ErrorInfo.GetCount());

			Bitmap bmp = null;
			Assert.Equal(0, m_dc.GetCameraThumbImage(cam, eSaImageCaptureSizeKinds.S160x120, ref bmp));
			// Asking for S160x120 gives a bitmap of exactly 160 by 120.
			Assert.Equal(new Size(160, 120), bmp.Size);
		}

		[Fact]
		public void WrongPassword_IsReportedAsTheAuthError()
		{
			DeviceInfo[] infos = Search();
			// The search already returned the old account, so every later call uses a password the
			// devices now refuse.
			m_cam.Password = m_rec.Password = "other";

			m_dc.DownloadHardInfo(infos, DeviceControl.eDownloadHardType.ALL);

			Assert.Equal(SADeviceProperty.DeviceStates.AUTH_ERROR, MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, 0).DeviceStatus);
			Assert.Equal(SADeviceProperty.DeviceStates.AUTH_ERROR, MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, 0).DeviceStatus);
			// One error for each device.
			Assert.Equal(2, MainApp.ErrorInfo.GetCount());
			Bitmap bmp = null;
			Assert.Equal(401, DeviceCtrl.GetDllErrDetail(m_dc.GetCameraThumbImage((PropCamera)infos[1].UserSetupProperty, eSaImageCaptureSizeKinds.S160x120, ref bmp)));
		}

		[Fact]
		public void Settings_UploadThenDownload_RoundTripThroughTheDevices_AndSaveOneFilePerDevice()
		{
			m_dc.DownloadHardInfo(Search(), DeviceControl.eDownloadHardType.ALL);
			DeviceInfo[] infos = Targets();
			PropRecorder rec = (PropRecorder)infos[0].UserSetupProperty;
			rec.EventBuzzer = 1;
			((PropCamera)infos[1].UserSetupProperty).Title = "Gate";
			// The registration page's drop, the emergency page's rate, the date and time page's summer time and camera time zone.
			rec.EmergencyRecRate[MainApp.DevicePropertyCtrl.RegistCamera(rec, (PropCamera)infos[1].UserSetupProperty)].EmergencyRecRate = 3;
			MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitchCollection[0].SetDateFrom(new DateTime(2030, 3, 30, 2, 0, 0));
			MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZoneCam = 5;

			// Uploads the changed settings, then downloads them back into RecInfos and CamInfos,
			// which are compared instead of the edited objects.
			Assert.True(m_dc.UploadProperties(infos));
			Assert.True(m_dc.DownloadDeviceProperties(infos, false));
			PropRecorder back = m_dc.RecInfos[0];
			// Compared as one object array, so a failure shows all six values together.
			Assert.Equal(new object[] { 1, true, m_cam.Address, 3, true, 2030 }, new object[] { back.EventBuzzer, back.RegistCamera[0].m_bRegistCamera,
				ConvertIp.ToString(back.RegistCamera[0].IpAddrInfo.IpAddr), back.EmergencyRecRate[0].EmergencyRecRate, back.SummerTime[0].m_bSummertime, back.SummerTime[0].YearFrom });
			Assert.Equal("Gate", m_dc.CamInfos[0].Title);
			Assert.Equal(5, m_dc.CamInfos[0].GetValue((int)PropCamera.DeviceProperty.TimeZone));

			PropCamera copy = new PropCamera((int)ModelCamera.NT304_V1) { Title = "Door" };
			Assert.True(m_dc.UploadCopyDeviceProperty(copy, 1, new[] { infos[1] }));
			// The copy upload writes Title=Door into the camera's settings entry "1".
			Assert.Contains("Title=Door", m_cam.Settings["1"]);

			string dir = Path.Combine(Path.GetTempPath(), "sa-devctl-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// One file per device; the recorder's file name starts with its model name, ND400.
			Assert.True(DeviceControl.SaveFileDevicePorperties(infos, dir));
			Assert.Equal(2, Directory.GetFiles(dir).Length);
			Assert.Contains("<Setting name=\"SummerTime[0].YearFrom\">2030</Setting>", File.ReadAllText(Directory.GetFiles(dir, "ND400*").Single()));
		}

		[Fact]
		public void DownloadRecorderSummary_BuildsTheRecorderAndItsRegisteredCameras()
		{
			// The recorder lists the camera with its account, so the recorder summary alone is
			// enough to fill the camera's title and serial.
			m_rec.Cameras.Add(new StandInRecorder.RegisteredCamera { Address = "127.0.0.2", Port = 18081, Model = "NT304_V1", User = USER, Password = PASS, Title = "Gate" });
			DeviceInfo target = Search()[0];

			Assert.True(m_dc.DownloadRecorderSummary(new[] { target }));
			Assert.Equal(0, MainApp.ErrorInfo.GetCount());

			PropRecorder rec = (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, 0);
			Assert.Equal("1.20", rec.Version);
			PropCamera cam = (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, 0);
			Assert.Equal("Gate", cam.Title);
			Assert.Equal("CAM01", cam.SerialNo);
		}

		[Fact]
		public void Ping_MarksDevices_AndAnsweringAddressesAreNotProposedAsFree()
		{
			DeviceInfo[] infos = Search();
			// An empty address cannot be reached, so that device is marked Disabled while the
			// recorder shows SUCCESS.
			infos[1].IpAddrInfo = new InfoIpAddr();
			m_dc.PingDevices(infos);
			Assert.Equal(SADeviceProperty.DeviceStates.SUCCESS, infos[0].UserSetupProperty.DeviceStatus);
			Assert.Equal(SADeviceProperty.DeviceStates.Disabled, infos[1].UserSetupProperty.DeviceStatus);

			// Every loopback address answers, so none is free to use.
			int[] free = null;
			Assert.Equal(0, m_dc.GetPossibleForUseIpAddresses(ConvertIp.ToInt("127.0.0.1"), ConvertIp.ToInt("255.255.255.0"), 200, 2, ref free));
			Assert.Empty(free);
			// An address and mask of 0 return 30002.
			Assert.Equal(30002, m_dc.GetPossibleForUseIpAddresses(0, 0, 1, 0, ref free));
		}

		[Fact]
		public void Rules_MacMatchAndUnansweredDevice()
		{
			Assert.True(ProtocolCommon.IsMatchMacAddr(new byte[] { 0, 0x80, 0x45 }, new byte[] { 0, 0x80, 0x45 }));
			Assert.False(ProtocolCommon.IsMatchMacAddr(new byte[] { 0, 0x80, 0x45 }, new byte[] { 0, 0x80 }));
			// Arrays of unequal length do not match, and neither do two nulls.
			Assert.False(ProtocolCommon.IsMatchMacAddr(null, null));

			// Nothing listens there: the timeout detail the thumbnail thread turns into its timeout image.
			Bitmap bmp = null;
			InfoIpAddr nobody = Addr("127.0.0.2", m_cam.Mac);
			// Port 18089 has no listener, so the call ends with detail 5003 and leaves the bitmap
			// null.
			nobody.HttpPortNo = 18089;
			Assert.Equal(5003, DeviceCtrl.GetDllErrDetail(m_dc.GetCameraThumbImage(nobody, (int)ModelCamera.NT304_V1, USER, PASS, eSaImageCaptureSizeKinds.S160x120, ref bmp)));
			Assert.Null(bmp);
		}
	}
}
