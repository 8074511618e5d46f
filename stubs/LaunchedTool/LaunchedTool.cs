// Stand-in for the other programs MainConsole starts (PropEditor.exe, SendCameraCGI.exe,
// PropDownload.exe, PropUpload.exe, LogDownload.exe), which are not part of this project.
// It appends one line "<own file name> <arguments>" to the file named by the environment
// variable LAUNCHED_TOOL_LOG, or to launched.txt beside itself, and exits.
using System;
using System.IO;
using System.Reflection;

namespace LaunchedTool
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string self = Assembly.GetEntryAssembly().Location;
			string log = Environment.GetEnvironmentVariable("LAUNCHED_TOOL_LOG");
			if (string.IsNullOrEmpty(log))
				log = Path.Combine(Path.GetDirectoryName(self), "launched.txt");
			File.AppendAllText(log, Path.GetFileName(self) + " " + string.Join(" ", args) + Environment.NewLine);
			return 0;
		}
	}
}
