using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
	/// <summary>
	///     録画機設定の取得・送信 1 件の結果（propRecorder は取得した設定、失敗時は空の設定）。
	/// </summary>
	public delegate void CallBackRec(int nRet, int nModelNo, InfoIpAddr IpAddr, PropRecorder propRecorder);
}
