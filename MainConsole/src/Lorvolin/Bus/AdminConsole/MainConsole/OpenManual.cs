/*
 * Builds the manual's path in the shared data folder, logs it, then asks the system to open that
 * file. If starting fails, it logs the full exception and shows an error box with the worded
 * message followed by the path, instead of passing the exception on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     データフォルダにあるツール使用説明書を開きます。
	/// </summary>
	internal static class OpenManual
	{
		#region 定数
		/// <summary>説明書のファイル名</summary>
		public const string MANUAL_FILENAME = "AdminConsoleManual.html";

		private const int WORD_LBL_STARTUP_ERROR = 140000210;
		private const int WORD_MSG_ERR_LAUNCH_APP = 140000212;
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     説明書を関連付けられたアプリケーションで開きます。開けない時はメッセージを表示します。
		/// </summary>
		public static void Open()
		{
			string strFile = Path.Combine(SharedInstance.DataPath, MANUAL_FILENAME);
			SharedInstance.AppLog.Write("Open manual [" + strFile + "]");
			try
			{
				// Starting the file by path throws when it cannot be opened, and the catch below
				// turns that into the message box.
				Process.Start(strFile);
			}
			catch (Exception ex)
			{
				SharedInstance.AppLog.Write(ex.ToString());
				MessageBox.Show(
					SharedInstance.WordingCtrl.GetWord(WORD_MSG_ERR_LAUNCH_APP) + "\n" + strFile,
					SharedInstance.WordingCtrl.GetWord(WORD_LBL_STARTUP_ERROR),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
