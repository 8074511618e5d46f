using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	///     エンコーダの共通設定の送信 1 件（アドレスごと）の結果。
	/// </summary>
	public delegate void CallbackResultCgiEncoderCommon(int nRet, int nModelNo, InfoIpAddr infoIpAddr);
}
