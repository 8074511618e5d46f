using System;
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
	}
}
