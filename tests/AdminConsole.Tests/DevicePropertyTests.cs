using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using SystemAdmin;
using Xunit;

namespace AdminConsole.Tests
{
	public class DevicePropertyTests
	{
		[Fact]
		public void CameraComboText_ShowsTheAddressFirstOctetLowAndTheModelName()
		{
			PropCamera cam = new PropCamera((int)ModelCamera.NT304_V1);
			cam.IpAddrInfo.IpAddr = 0x0A01A8C0;
			Assert.Equal("192.168.1.10 - NT304_V1", new CmbIPAddrItem(cam).ToString());

			int kind = -1, model = -1;
			Assert.True(DeviceInfoBasic.ChangeModelNo("NT314_V5", ref kind, ref model));
			Assert.Equal((int)eSaDeviceKinds.Camera, kind);
			Assert.Equal(21, model);
			Assert.False(DeviceInfoBasic.ChangeModelNo("ND200", ref kind, ref model));
			Assert.Equal(2, DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, "ND200"));
			Assert.Equal(-1, DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, "XX"));
		}

		[Fact]
		public void SettingsFile_DefaultAccountDecodesWithTheProgramKeyAndTextsAreSaved()
		{
			string file = Path.GetTempFileName();
			File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SystemAdmin.xml"), file, true);
			XmlDoc doc = new XmlDoc();
			Assert.True(doc.Load(file));
			string user = doc.SelectSingleNode("//xml_data/UserAccount/UserName").InnerText;
			Assert.Equal("ADMIN", CryptographyCtrl.Decode("Lorvolin SystemAdmin", user));
			Assert.Equal("", CryptographyCtrl.Decode("other key", user));

			Assert.True(doc.SetText("SearchDeviceTime", "45000"));
			XmlDoc again = new XmlDoc();
			string text = null;
			Assert.True(again.Load(file));
			Assert.True(again.GetText("SearchDeviceTime", ref text));
			Assert.Equal("45000", text);
			Assert.False(new XmlDoc().Load(file + ".missing"));
		}
	}
}
