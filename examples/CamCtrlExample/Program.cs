// Runs the library's camera jobs (firmware update, application install, key handling, information)
// against the stand-in camera and prints each result.
// CamCtrlExample.exe            starts a stand-in camera in this process on a free port
// CamCtrlExample.exe <port>     uses a stand-in camera already running on 127.0.0.1:<port> (admin/password)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Stubs.CameraDevice;

/// <summary>
/// Runs a fixed sequence of the library's camera jobs against one camera on the loopback address
/// and prints each return code. Main either uses the port given as the first argument or picks a
/// free port and starts a StandInCamera there. It then writes a firmware file and an application
/// file into a temp folder and calls the firmware, application, key and information jobs in order.
/// Later calls reuse values filled by earlier ones: ver, text, mprid and the installId read from
/// the application list. Show formats every result the same way.
/// </summary>
internal static class Program
{
	private const string USER = "admin";
	private const string PASS = "password";

	private static void Main(string[] args)
	{
		SharedInstance.AppLog = new AppLogCtrl(null);
		IPAddress ip = IPAddress.Loopback;
		int port;
		StandInCamera cam = null;
		if (0 < args.Length)
		{
			port = int.Parse(args[0]);
		}
		else
		{
			// Binding to port 0 lets the system choose a free port, and the listener is stopped
			// before the camera binds that port.
			TcpListener free = new TcpListener(ip, 0);
			free.Start();
			port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// These credentials match USER and PASS, so every call below authenticates except the
			// one given "wrong".
			cam = new StandInCamera(port) { UserName = USER, Password = PASS, RebootMs = 2000 };
			cam.Start();
		}
		string dir = Path.Combine(Path.GetTempPath(), "CamCtrlExample");
		Directory.CreateDirectory(dir);
		string firm = Path.Combine(dir, "camera.img");
		// Both files are rewritten on each run, replacing any earlier content.
		File.WriteAllText(firm, "FIRMWARE 1.30\nfirmware image data");
		string app = Path.Combine(dir, "facecount.ext");
		File.WriteAllText(app, "APPLICATION 3 facecount\napplication data");
		const string KEY = "ABCD-1234-EFGH-5678";

		CamCtrl ctrl = new CamCtrl { ModelNo = 97 };
		string ver = string.Empty;
		// ver is filled by reference here, passed on to UpdateFirmware and StGetInfo, and queried
		// again after the update.
		Show("GetCurrentFirmwareSystemVersion", ctrl.GetCurrentFirmwareSystemVersion(ip, port, USER, PASS, "CAM-100", ref ver, false), ver);
		Show("UpdateFirmware (wrong password)", ctrl.UpdateFirmware(ip, port, USER, "wrong", ver, firm, "", "CAM-100", false, true));
		Show("UpdateFirmware (waits about 60 s)", ctrl.UpdateFirmware(ip, port, USER, PASS, ver, firm, "", "CAM-100", false, true));
		Show("GetCurrentFirmwareSystemVersion", ctrl.GetCurrentFirmwareSystemVersion(ip, port, USER, PASS, "CAM-100", ref ver, false), ver);

		Show("UpdateKmsApplication (waits about 60 s)", new CamCtrl().UpdateKmsApplication(ip, port, USER, PASS, app, "CAM-100", false));
		Show("UpdateKmsApplicationS2 (waits 10 s)", new CamCtrl().UpdateKmsApplicationS2(ip, port, USER, PASS, app, false));
		DeviceDataInfo info = new DeviceDataInfo
		{
			IpAddr = "127.0.0.1", HttpNo = port.ToString(), UserName = USER, Password = PASS,
			RegKey = KEY, AddApplication = app, KmsFuncIdData = "3", SendCGIType = 2,
		};
		Show("AddApplicationS2 (waits 10 s)", new DeviceCtrl().AddApplicationS2(ip, port, info, null));

		string text = null;
		string fault = null;
		// Replace drops the dashes, so "ABCD-1234-EFGH-5678" becomes "ABCD1234EFGH5678" for the
		// key calls, while info.RegKey keeps the dashed form.
		Show("AddRegKey (already registered)", DeviceCtrl.AddRegKey(ip, port, USER, PASS, KEY.Replace("-", ""), ref text, ref fault, false), "faultCode " + fault);
		int count = 0;
		Dictionary<string, List<string>> keys = null;
		Show("GetRegKeyList", DeviceCtrl.GetRegKeyList(ip, port, USER, PASS, ref count, ref keys, false), count + " key(s)");
		foreach (KeyValuePair<string, List<string>> kv in keys)
			Console.WriteLine("    funcId {0}: {1}", kv.Key, string.Join(", ", kv.Value));
		Show("DelRegKey", DeviceCtrl.DelRegKey(ip, port, USER, PASS, KEY.Replace("-", ""), ref text, ref fault, false));
		Show("SetKmsKey (KMS key)", DeviceCtrl.SetKmsKey(ip, port, USER, PASS, "1111-2222-3333-4444", 1, false));
		string mprid = null;
		// Both arrays have two slots because index 0 and index 1 are printed below.
		string[] regKey = new string[2];
		int[] types = new int[2];
		Show("KmsInfoProperty", DeviceCtrl.KmsInfoProperty(info, ref mprid, ref regKey, ref types),
			string.Format("mprid {0}, fid type {1}, kms type {2} key {3}", mprid, types[0], types[1], regKey[1]));
		Show("DelKmsKey (KMS key)", DeviceCtrl.DelKmsKey(ip, port, USER, PASS, 1, false));
		Show("CameraIdProperty", DeviceCtrl.CameraIdProperty(info, ref mprid), mprid);
		Show("GetAppliList", DeviceCtrl.GetAppliList(ip, port, USER, PASS, ref text, false), text);
		Show("GetCameraInfo", DeviceCtrl.GetCameraInfo(ip, port, USER, PASS, ref text, false), text);
		Show("CapabilityProperty", DeviceCtrl.CapabilityProperty(info, ref text), text);
		// text is set to the current application list, and GetItem takes the value that follows
		// the "installId":" marker.
		string installId = DeviceCtrl.GetItem(text = Appli(ip, port), "\"installId\":\"");
		Show("StopApplication", DeviceCtrl.StopApplication(ip, port, USER, PASS, installId, false), Appli(ip, port));
		Show("AppliUninstall", DeviceCtrl.AppliUninstall(ip, port, USER, PASS, installId, false), Appli(ip, port));

		string file = null;
		DeviceCtrl.StGetInfo getInfo = new DeviceCtrl.StGetInfo { name = "CAM-100", ver = ver };
		Show("DownloadProperty", ctrl.DownloadProperty(ip, port, 21, USER, PASS, dir, "CAM-100", ref file, ref getInfo, false));
		// cam is null when a port was given, so only a camera started by this process is stopped.
		if (null != cam)
			cam.Stop();
	}

	/// <summary>
	/// The return code is ignored and whatever text the call left in list is returned, so each Show
	/// prints the list as it stands after the job.
	/// </summary>
	private static string Appli(IPAddress ip, int port)
	{
		string list = null;
		DeviceCtrl.GetAppliList(ip, port, USER, PASS, ref list, false);
		return list;
	}

	/// <summary>
	/// The kind is the upper 16 bits of ret, so ret 0x00020005 prints kind 2. The job name is
	/// padded to 42 columns.
	/// </summary>
	private static void Show(string job, int ret, string detail = "")
	{
		Console.WriteLine("{0,-42} {1} (kind {2}, detail {3}) {4}", job, DeviceCtrl.IsSuccess(ret) ? "OK " : "NG ",
			(ret >> 16) & 0xFFFF, DeviceCtrl.GetDllErrDetail(ret), detail);
	}
}
