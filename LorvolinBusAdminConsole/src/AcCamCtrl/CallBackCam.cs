using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	///     カメラ設定の取得・送信 1 件の結果（propCamera は取得した設定、失敗時は空の設定）。
	/// </summary>
	public delegate void CallBackCam(int nRet, int nModelNo, InfoIpAddr IpAddr, PropCamera propCamera);
}
