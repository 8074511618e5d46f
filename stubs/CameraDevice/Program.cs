// Stand-in devices, command line:
//   CameraDevice.exe [port] [user] [password] [rebootMs] [auth_method 1|2]     one camera on 127.0.0.1
//   CameraDevice.exe kind:address:port[:name[:mac]] ...                         several devices, kind
//     cam, rec or dec (a recorder listens on address for both ports, FTP on port 21), user "ADMIN",
//     password "12345" (the set-up program's default account); they answer the search on UDP
//     port 10670.
using System;
using System.Collections.Generic;

namespace Stubs.CameraDevice
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			List<StandInCamera> devices = new List<StandInCamera>();
			if (0 < args.Length && args[0].Contains(":"))
			{
				for (int i = 0; i < args.Length; i++)
				{
					string[] spec = args[i].Split(':');
					int port = int.Parse(spec[2]);
					StandInCamera dev = "rec" == spec[0] ? new StandInRecorder(port) { PcAddress = spec[1], FtpPort = 21 }
						: "dec" == spec[0] ? new StandInDecoder(port) : new StandInCamera(port);
					dev.Address = spec[1];
					dev.UserName = "ADMIN";
					dev.Password = "12345";
					if (3 < spec.Length) dev.Name = spec[3];
					dev.Mac = 4 < spec.Length ? spec[4] : string.Format("00-80-45-00-00-{0:X2}", i + 1);
					devices.Add(dev);
				}
			}
			else
			{
				StandInCamera cam = new StandInCamera(0 < args.Length ? int.Parse(args[0]) : 8080);
				if (1 < args.Length) cam.UserName = args[1];
				if (2 < args.Length) cam.Password = args[2];
				if (3 < args.Length) cam.RebootMs = int.Parse(args[3]);
				if (4 < args.Length) cam.AuthMethod = args[4];
				devices.Add(cam);
			}
			foreach (StandInCamera dev in devices)
			{
				dev.Start();
				Console.WriteLine("Stand-in {0} {1} on http://{2}:{3}/ mac {4}, user {5}, version {6}.", dev.Kind, dev.Name, dev.Address, dev.Port, dev.Mac, dev.UserName, dev.Version);
			}
			Console.WriteLine("Enter ends.");
			Console.ReadLine();
			foreach (StandInCamera dev in devices)
				dev.Stop();
		}
	}
}
