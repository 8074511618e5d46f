/*
 * Gives every form one static route, through SharedInstance, to the shared wording, log and
 * logging switch. It also checks whether the main console is running, first by process name and
 * then, where /proc exists, by scanning each process's command line.
 */
using System;
using System.Diagnostics;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     アプリケーションクラスの基底。各アプリケーションで共有する文言・ログを提供します。
	/// </summary>
	public class CmnApp
	{
		#region プロパティ
		/// <summary>文言インスタンス</summary>
		public static WordingCtrl WordCtrl
		{
			get { return SharedInstance.WordingCtrl; }
		}

		/// <summary>ログ出力インスタンス</summary>
		public static AppLogCtrl AppLog
		{
			get { return SharedInstance.AppLog; }
		}

		/// <summary>ログを出力するか</summary>
		public static bool EnableLogging
		{
			get { return SharedInstance.EnableLog; }
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     このマシンでメインコンソール（MainConsole.exe）が動作中かを返します。
		///     名前付きミューテックスはプロセス間で共有されない環境があるため、プロセスで調べます。
		///     Mono で動くプロセスの名前は mono になるので、/proc がある時はコマンドラインの
		///     実行ファイル名も調べます。
		/// </summary>
		/// <returns>true:動作中 false:動作していない</returns>
		public static bool IsAliveMainConsole()
		{
			Process[] procs = Process.GetProcessesByName(MAIN_CONSOLE_PROCESS_NAME);
			foreach (Process proc in procs)
				proc.Dispose();
			if (procs.Length > 0)
				return true;
			if (!Directory.Exists("/proc"))
				return false;
			foreach (string dir in Directory.GetDirectories("/proc"))
			{
				try
				{
					// cmdline holds the arguments separated by NUL characters; under Mono, "mono
					// MainConsole.exe" gives the arguments mono and MainConsole.exe, and the
					// second one matches.
					foreach (string arg in File.ReadAllText(Path.Combine(dir, "cmdline")).Split('\0'))
					{
						// Both the base name, ignoring case, and the .exe ending must match, so an
						// argument named MainConsole without .exe is not counted.
						if (string.Equals(Path.GetFileNameWithoutExtension(arg), MAIN_CONSOLE_PROCESS_NAME, StringComparison.OrdinalIgnoreCase)
							&& arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
							return true;
					}
				}
				catch (IOException)
				{
					// 終了したプロセスや数字でないフォルダ
				}
				catch (UnauthorizedAccessException)
				{
				}
				catch (ArgumentException)
				{
				}
			}
			return false;
		}

		/// <summary>
		///     作業フォルダ（SharedInstance.AppDataPath）を作成します。
		/// </summary>
		/// <returns>true:作成済み false:作成できない</returns>
		public bool CreateWorkDirectory()
		{
			try
			{
				// Only reports whether the folder exists; errors while checking give false.
				return Directory.Exists(SharedInstance.AppDataPath);
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}
		#endregion

		#region 定数
		/// <summary>メインコンソールのプロセス名</summary>
		private const string MAIN_CONSOLE_PROCESS_NAME = "MainConsole";
		#endregion
	}
}
