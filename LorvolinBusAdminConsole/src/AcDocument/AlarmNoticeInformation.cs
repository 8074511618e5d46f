using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     カメラのアラーム通知先 1 つ。
	/// </summary>
	public class AlarmNoticeInformation
	{
		/// <summary>通知先 IP アドレス（第1オクテットが最下位バイト）</summary>
		public int IPAddress { get; set; }
		/// <summary>アラームを通知するか</summary>
		public bool EnableAlarm { get; set; }
		/// <summary>自己診断を通知するか</summary>
		public bool EnableDiagnosis { get; set; }
	}
}
