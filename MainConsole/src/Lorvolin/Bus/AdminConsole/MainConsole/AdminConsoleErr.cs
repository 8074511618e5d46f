namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     AdminConsoleException のエラーコード。
	/// </summary>
	internal static class AdminConsoleErr
	{
		/// <summary>設定 XML ファイルを読めない</summary>
		public const int NG_XmlLoadErr = 5;
	}
}
