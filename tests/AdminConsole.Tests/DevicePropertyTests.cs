/*
 * Checks how DeviceProperty, the device store, and XmlSystemAdmin, the settings file, handle
 * detected devices. It covers address and MAC conversion, store keys, registering cameras on
 * recorder channels, common settings, saving to CSV and the settings round trip. Each test calls
 * NewStore first, which replaces the static MainApp fields that the store and settings are read
 * through, so every test starts from an empty store and a fresh copy of the settings file.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using SystemAdmin;
using Xunit;

namespace AdminConsole.Tests
{
	public class DevicePropertyTests
	{
		/// <summary>
		/// Every XmlSystemAdmin here gets this string, and a second instance built with it reads
		/// back the account the first one saved.
		/// </summary>
		const string Key = "Lorvolin SystemAdmin";

		/// <summary>SystemAdmin.xml in a temp copy and an empty store, joined as MainApp joins them.</summary>
		static DeviceProperty NewStore(out string xmlFile)
		{
			// The shipped SystemAdmin.xml is copied to a temp file, so the saves in these tests
			// change only the copy.
			xmlFile = Path.GetTempFileName();
			File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SystemAdmin.xml"), xmlFile, true);
			MainApp.s_xmlSystemAdmin = new XmlSystemAdmin(Key);
			Assert.True(MainApp.s_xmlSystemAdmin.Load(xmlFile));
			MainApp.DeviceControl = new DeviceControl(0);
			MainApp.s_devicePropertyControl = new DeviceProperty();
			return MainApp.s_devicePropertyControl;
		}

		/// <summary>
		/// Builds a detection record at 127.0.0.lastOctet with MAC 02-00-00-00-00-mac; for example,
		/// mac 0x60 gives the "02-00-00-00-00-60" looked for in the saved CSV.
		/// </summary>
		static DetectedDeviceInfoCamera Found(string model, int lastOctet, byte mac)
		{
			DetectedDeviceInfoCamera d = new DetectedDeviceInfoCamera();
			d.ModelName = model;
			d.IpAddr = ConvertIp.ToInt("127.0.0." + lastOctet);
			d.MacAddr = new byte[] { 0x02, 0, 0, 0, 0, mac };
			return d;
		}

		static PropCamera AddCamera(DeviceProperty store, string model, int lastOctet, byte mac)
		{
			// Kind 1 adds cameras and kind 0 adds recorders. The lookup then asserts that the
			// camera landed, keyed by its address and the model number that ChangeModelNo derives
			// from the name.
			store.AddDetectDevices(1, new Hashtable { { mac, Found(model, lastOctet, mac) } });
			PropCamera cam = null;
			Assert.True(store.FindPropertyCamera(ConvertIp.ToInt("127.0.0." + lastOctet), DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Camera, model), ref cam));
			return cam;
		}

		[Fact]
		public void CameraComboText_ShowsTheAddressFirstOctetLowAndTheModelName()
		{
			PropCamera cam = new PropCamera((int)ModelCamera.NT304_V1);
			// The first octet sits in the low byte: C0, A8, 01, 0A read low to high give
			// 192.168.1.10.
			cam.IpAddrInfo.IpAddr = 0x0A01A8C0;
			Assert.Equal("192.168.1.10 - NT304_V1", new CmbIPAddrItem(cam).ToString());

			int kind = -1, model = -1;
			Assert.True(DeviceInfoBasic.ChangeModelNo("NT314_V5", ref kind, ref model));
			Assert.Equal((int)eSaDeviceKinds.Camera, kind);
			Assert.Equal(21, model);
			// This overload only knows camera names, so ND200 fails here. The kind-taking overload
			// gives 2 for it and -1 for an unknown name.
			Assert.False(DeviceInfoBasic.ChangeModelNo("ND200", ref kind, ref model));
			Assert.Equal(2, DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, "ND200"));
			Assert.Equal(-1, DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, "XX"));
			Assert.Equal("ND400", SADeviceProperty.GetModelName(eSaDeviceKinds.Recorder, 3));
		}

		[Fact]
		public void AddressAndKeyRules_FirstOctetLowMacTextAndStoreKeys()
		{
			DeviceProperty store = NewStore(out _);
			// Same order as the camera test: "192","168","1","10" becomes 0x0A01A8C0. The static
			// overload below splits an int back into four strings.
			int ip = store.ConvertIPAddress("192", "168", "1", "10");
			Assert.Equal(0x0A01A8C0, ip);
			string a = null, b = null, c = null, d = null;
			DeviceProperty.ConvertIPAddress(ConvertIp.ToInt("200.1.2.130"), ref a, ref b, ref c, ref d);
			Assert.Equal(new[] { "200", "1", "2", "130" }, new[] { a, b, c, d });
			Assert.Equal("00-1A-FF", store.ConvertMacString(new byte[] { 0, 0x1A, 0xFF }));
			// Parsing accepts mixed case, and formatting writes upper-case hex joined by hyphens.
			Assert.Equal(new byte[] { 0, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, store.ConvertMacString("00-1a-2B-3c-4D-5e"));

			PropCamera cam = new PropCamera(12);
			cam.IpAddrInfo = new InfoIpAddr(1234, "00-1A-2B-3C-4D-5E");
			// The camera key is the MAC text, then the address as a number (1234), then the model
			// number (12). A recorder kind gives an empty key for a camera.
			Assert.Equal("00-1A-2B-3C-4D-5E123412", DeviceProperty.CreatePropertyKeyString(eSaDeviceKinds.Camera, cam));
			Assert.Equal(string.Empty, DeviceProperty.CreatePropertyKeyString(eSaDeviceKinds.Recorder, cam));
		}

		[Fact]
		public void AddDetectDevices_RecordersAndCamerasLandKeyedByMacAndAddress()
		{
			DeviceProperty store = NewStore(out _);
			DetectedDeviceInfoRecorder rec = new DetectedDeviceInfoRecorder();
			rec.RecPortCamera = Found("ND200", 2, 0x10);
			rec.RecPortPC = Found("ND200", 3, 0x11);
			store.AddDetectDevices(0, new Hashtable { { "rec", rec } });
			// A 4-channel encoder is split into its four channel cameras; an unknown name is kept apart.
			store.AddDetectDevices(1, new Hashtable { { "enc", Found("NT304_V5", 4, 0x20) }, { "x", Found("XYZ", 5, 0x30) } });

			SADeviceProperty found = null;
			// The recorder is found by the MAC of its camera port and stored as recorder model 2,
			// the number that ND200 maps to.
			Assert.True(store.FindDeviceProperty(rec.RecPortCamera.MacAddr, ref found));
			Assert.Equal(eSaDeviceKinds.Recorder, found.DeviceType);
			Assert.Equal(2, found.ModelNo);
			// Only the encoder's four channel cameras count, because XYZ is stored under Unknown.
			Assert.Equal(4, store.GetDevicePropertyCount(eSaDeviceKinds.Camera));
			PropCamera ch3 = null;
			Assert.True(store.FindPropertyCamera(ConvertIp.ToInt("127.0.0.4"), (int)ModelCamera.NT304_V3, ref ch3));
			// Channel model NT304_V3 carries ChNo 2, so channels are numbered from zero.
			Assert.Equal(2, ((SaPropCameraNT304Latest)ch3).ChNo);
			Assert.Equal(1, store.GetDevicePropertyCount(eSaDeviceKinds.Unknown));

			// A decoder added by hand is found by its address and model.
			PropDecoder dec = new PropDecoder(0);
			dec.IpAddrInfo = Found("", 6, 0x40);
			store.AddDeviceProperty(eSaDeviceKinds.Decoder, dec);
			PropDecoder foundDec = null;
			Assert.True(store.FindPropertyDecoder(dec.IpAddrInfo, 0, ref foundDec));
			// The decoder is found by its address info and model 0, and the object handed in is
			// the one returned.
			Assert.Same(dec, foundDec);

			// The same recorder found again keeps one entry.
			store.AddDetectDevices(0, new Hashtable { { "rec", rec } });
			// The recorder is detected a second time, but the count stays at one.
			Assert.Equal(1, store.GetDevicePropertyCount(eSaDeviceKinds.Recorder));
		}

		[Fact]
		public void RegistCamera_OnAChannelAndRemovedAgain()
		{
			DeviceProperty store = NewStore(out _);
			PropRecorder rec = new PropRecorder(2);
			PropCamera cam = AddCamera(store, "NT314_V1", 6, 0x40);
			cam.LoginAdminUserName = "cam";
			cam.SetValue((int)PropCamera.DeviceProperty.TimeZone, 7);
			store.AddDeviceProperty(eSaDeviceKinds.Recorder, rec);

			// RegistCamera returns the channel it used: 0 first, then 1 for the same camera again.
			// The camera's login name and time zone are copied into the channel entry.
			Assert.Equal(0, store.RegistCamera(rec, cam));
			Assert.Equal(1, store.RegistCamera(rec, cam));
			Assert.Equal("cam", rec.RegistCamera[0].UserAccountInfo.UserName);
			Assert.Equal(7, rec.RegistCamera[0].TimeZone);
			// The camera-to-recorders map is rebuilt after each change before it is queried.
			store.CreateCameraRegisterdRecordersHash();
			Assert.True(store.IsRegistCameraOnAnyRecorder(cam));
			// The one recorder counts twice, because the camera holds two of its channels.
			Assert.Equal(2, store.GetRecListByRegistCamera(cam).Count);

			// ClearRegistCameraCh empties only channel 1, and RemoveRegistCamera then empties
			// channel 0.
			store.ClearRegistCameraCh(rec, 1);
			Assert.False(rec.RegistCamera[1].m_bRegistCamera);
			store.RemoveRegistCamera(rec, cam);
			Assert.False(rec.RegistCamera[0].m_bRegistCamera);
			store.CreateCameraRegisterdRecordersHash();
			Assert.False(store.IsRegistCameraOnAnyRecorder(cam));

			// A registered camera whose MAC changed is found again by its address on update.
			store.RegistCamera(rec, cam);
			rec.RegistCamera[0].IpAddrInfo = new InfoIpAddr(cam.IpAddrInfo.IpAddr, "02-00-00-00-00-99");
			List<InfoIpAddr> removed = new List<InfoIpAddr>();
			// With a changed MAC, the update does not report a removed camera. It puts the store
			// camera's own address object back on the channel.
			Assert.Equal(DeviceProperty.UpdatedRecorderFlag.None, store.UpdateRecordingProperties(ref removed) & DeviceProperty.UpdatedRecorderFlag.RemovedRegistCamera);
			Assert.Same(cam.IpAddrInfo, rec.RegistCamera[0].IpAddrInfo);
			Assert.True(rec.RegistCamera[0].m_bRegistCamera);
		}

		[Fact]
		public void CommonSettings_AreAppliedToEveryDevice()
		{
			DeviceProperty store = NewStore(out _);
			PropCamera cam = AddCamera(store, "NT304_V1", 8, 0x50);
			PropRecorder rec = new PropRecorder(2);
			store.AddDeviceProperty(eSaDeviceKinds.Recorder, rec);
			CommonPropRecorder common = store.CommonDeviceProperty;
			common.FmtViewDate = 2;
			common.TimeZoneCam = 30;
			common.NtpSvrIpAddr = "127.0.0.1";
			common.AdminUserAccount = new UserAccount { UserName = "boss", Password = "pw" };

			// Applying the common settings sets the date format on both the recorder and the
			// camera. Setting an NTP server turns NTP on for the recorder. The admin account
			// becomes the camera's registered user at access level 4.
			store.ApplyCommonDeviceProerty();

			Assert.Equal(2, rec.FmtViewDate);
			Assert.True(rec.EnableNtp);
			Assert.Equal("boss", rec.AdminUserAcct.UserName);
			Assert.Equal(2, cam.GetValue((int)PropCamera.DeviceProperty.ViewDateFormat));
			Assert.Equal(30, cam.GetValue((int)PropCamera.DeviceProperty.TimeZone));
			RegistUserInformation admin = (RegistUserInformation)cam.GetValue((int)PropCamera.DeviceProperty.RegistUserInformation);
			Assert.Equal("boss", admin.UserName);
			Assert.Equal(4, admin.AccessLevel);

			// A camera read back from the device takes the stored entry's settings and the common ones.
			cam.SetValue((int)PropCamera.DeviceProperty.JpegQuality, 5);
			cam.SerialNo = "S1";
			PropCamera downloaded = new PropCamera(cam.ModelNo);
			downloaded.IpAddrInfo = cam.IpAddrInfo.Clone();
			// The store entry is matched through a cloned address, and its JPEG quality, serial
			// number and common settings are copied onto the downloaded camera.
			store.CopyUserSetupProperty(downloaded);
			Assert.Equal(5, downloaded.GetValue((int)PropCamera.DeviceProperty.JpegQuality));
			Assert.Equal("S1", downloaded.SerialNo);
			Assert.Equal(2, downloaded.GetValue((int)PropCamera.DeviceProperty.ViewDateFormat));

			// A camera added by hand (no MAC yet) gives its settings to the same camera read back with its MAC.
			PropCamera manual = new PropCamera(cam.ModelNo);
			manual.IpAddrInfo = new InfoIpAddr(ConvertIp.ToInt("127.0.0.7"), "00-00-00-00-00-00");
			manual.CreateType = SADeviceProperty.CreateTypes.ManualAdd;
			manual.SetValue((int)PropCamera.DeviceProperty.JpegQuality, 6);
			store.AddDeviceProperty(eSaDeviceKinds.Camera, manual);
			downloaded = new PropCamera(cam.ModelNo);
			downloaded.IpAddrInfo = new InfoIpAddr(ConvertIp.ToInt("127.0.0.7"), "02-00-00-00-00-70");
			store.CopyUserSetupProperty(downloaded);
			Assert.Equal(6, downloaded.GetValue((int)PropCamera.DeviceProperty.JpegQuality));
		}

		[Fact]
		public void SetupIsSavedAndTheSettingsFileRoundTripsTheAccount()
		{
			string xmlFile;
			DeviceProperty store = NewStore(out xmlFile);
			AddCamera(store, "NT304_V1", 9, 0x60);
			string csv = Path.GetTempFileName();
			Assert.True(DeviceProperty.SaveProperties(csv));
			string[] lines = File.ReadAllLines(csv);
			// The CSV holds a header line and one device line: kind 1, model 12 (NT304_V1), then
			// the address.
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("1,12,127.0.0.9,", lines[1]);
			Assert.Contains("02-00-00-00-00-60", lines[1]);
			// The target lies beneath a file, so it cannot be written, and IsSuccess reports the
			// failure.
			Assert.False(new DeviceInfoBasicCsv().IsSuccess(new DeviceInfoBasicCsv().Save(Path.Combine(csv, "x"), new DeviceInfoBasic[0])));

			string user = null, password = null;
			Assert.True(MainApp.xmlSystemAdmin.GetUserAccount(ref user, ref password));
			Assert.Equal("ADMIN", user);
			Assert.True(MainApp.xmlSystemAdmin.SetUserAccount("op", "s3cret") && MainApp.xmlSystemAdmin.Save());
			// The saved password does not appear as plain text in the file, but reloading with the
			// same key gives it back.
			Assert.DoesNotContain("s3cret", File.ReadAllText(xmlFile));
			XmlSystemAdmin again = new XmlSystemAdmin(Key);
			Assert.True(again.Load(xmlFile));
			Assert.True(again.GetUserAccount(ref user, ref password));
			Assert.Equal(new[] { "op", "s3cret" }, new[] { user, password });
			// No Save call follows, yet a fresh load sees 45000, so SetSearchDeviceTime writes the
			// file itself.
			Assert.True(again.SetSearchDeviceTime(45000));
			XmlSystemAdmin third = new XmlSystemAdmin(Key);
			Assert.True(third.Load(xmlFile));
			Assert.Equal(45000, third.GetSearchDeviceTime());
		}
	}
}
