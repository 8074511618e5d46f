// Stand-in camera, command line: CameraDevice.exe [port] [user] [password] [rebootMs] [auth_method 1|2]
using System;

namespace Stubs.CameraDevice
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			StandInCamera cam = new StandInCamera(0 < args.Length ? int.Parse(args[0]) : 8080);
			if (1 < args.Length) cam.UserName = args[1];
			if (2 < args.Length) cam.Password = args[2];
			if (3 < args.Length) cam.RebootMs = int.Parse(args[3]);
			if (4 < args.Length) cam.AuthMethod = args[4];
			cam.Start();
			Console.WriteLine("Stand-in camera on http://127.0.0.1:{0}/ user {1}, version {2}. Enter ends.", cam.Port, cam.UserName, cam.Version);
			Console.ReadLine();
			cam.Stop();
		}
	}
}
