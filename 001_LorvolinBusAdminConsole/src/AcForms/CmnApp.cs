using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     アプリケーションの基本クラス。
	/// </summary>
	public class CmnApp
	{
		/// <summary>ログ出力インスタンス</summary>
		public static AppLogCtrl AppLog
		{
			get { return SharedInstance.AppLog; }
		}

		/// <summary>文言インスタンス</summary>
		public static WordingCtrl WordCtrl
		{
			get { return SharedInstance.WordingCtrl; }
		}
	}
}
