using System;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     画面で共通に使う定義。
	/// </summary>
	public static class CmnDefine
	{
		#region 型定義
		/// <summary>
		///     進捗フォームの形式
		/// </summary>
		public enum ProgressFormStyle
		{
			/// <summary>キャンセルボタンあり</summary>
			CANCEL = 0,
			/// <summary>キャンセルボタンなし</summary>
			NO_CANCEL = 1,
		}

		/// <summary>
		///     画面の処理で使うエラーコード
		/// </summary>
		public enum eERRCODE
		{
			/// <summary>機器情報が不正</summary>
			ERR_CODE_INVALID_DEVICE_INFO = 30100,
		}
		#endregion
	}
}
