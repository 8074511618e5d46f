/*
 * Checks for, creates and deletes the option file in a folder the caller gives, using the file
 * name that MainApp defines. SaveFile writes a fixed default text, and none of the methods catches
 * file errors, so missing folders or locked files throw to the caller.
 */
using System.IO;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     ユーザーごとのオプションファイル（AdminConsoleOption.xml）を作成・削除します。
	///     表示言語（Language）とログ出力（Log）は MainApp が最初の起動時に書き込みます。
	/// </summary>
	internal class OptionDataClass
	{
		#region 定数
		/// <summary>オプションファイルの既定の内容</summary>
		private const string DEFAULT_OPTION =
			"<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
			"<AdminConsoleOption>\r\n" +
			"  <LimitedNIC>1</LimitedNIC>\r\n" +
			"  <OptionCommon>\r\n" +
			"    <DirectLaunch>0</DirectLaunch>\r\n" +
			"  </OptionCommon>\r\n" +
			"</AdminConsoleOption>\r\n";
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     オプションファイルがあるか。
		/// </summary>
		public bool ExistFile(string strFolder)
		{
			return File.Exists(Path.Combine(strFolder, MainApp.XML_ADMINOPTION_FILENAME));
		}

		/// <summary>
		///     既定の内容でオプションファイルを作成します。
		/// </summary>
		public void SaveFile(string strFolder)
		{
			// WriteAllText replaces an existing file, so calling SaveFile resets any values
			// already in it to DEFAULT_OPTION.
			File.WriteAllText(Path.Combine(strFolder, MainApp.XML_ADMINOPTION_FILENAME), DEFAULT_OPTION);
		}

		/// <summary>
		///     オプションファイルを削除します。
		/// </summary>
		public void DeleteFile(string strFolder)
		{
			File.Delete(Path.Combine(strFolder, MainApp.XML_ADMINOPTION_FILENAME));
		}
		#endregion
	}
}
