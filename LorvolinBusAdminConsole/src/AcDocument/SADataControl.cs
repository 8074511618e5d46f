namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     システム管理ソフトのデータ処理。エラー情報の分類と発生箇所の番号を定義します。
	/// </summary>
	public class SADataControl
	{
		/// <summary>エラーの分類</summary>
		public enum eCallbackClass
		{
			/// <summary>システム管理ソフトのファイル入出力</summary>
			CLS_SYSTEM_ADMIN_FILE_IO = 30,
		}

		/// <summary>エラーの発生箇所</summary>
		public enum eCallbackFunction
		{
			/// <summary>保存先フォルダが無い</summary>
			SAFIO30012 = 30012,
		}
	}
}
