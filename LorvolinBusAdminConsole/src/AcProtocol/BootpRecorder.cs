using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     録画機の検索と IP アドレス変更。検出情報は DetectedDeviceInfoRecorder（カメラ側・PC 側の 2 ポート）です。
	/// </summary>
	public class BootpRecorder : ProtocolBootP
	{
		public BootpRecorder(int nNicIdx) : base(nNicIdx, "rec")
		{
		}

		/// <summary>
		///     録画機の IP アドレス変更を要求に加えます（[0]:カメラ側 [1]:PC 側、MAC は [0] のもの）。
		/// </summary>
		public void ChangeIP(BootpInfoDevice[] bootInfo)
		{
			StockRequest(bootInfo);
		}

		/// <summary>
		///     保持した変更要求を送ります。結果は録画機ごとに callback へ通知します。
		/// </summary>
		/// <returns>200:開始した</returns>
		public int StartChangeIP(int nTime, DelegateCallbackChangeIpFunc callback)
		{
			return StartChangeRequests(nTime, callback);
		}

		/// <summary>検索の応答から 2 ポート分の検出情報を作ります。</summary>
		protected override object CreateDetectedInfo(Dictionary<string, string> reply)
		{
			DetectedDeviceInfoRecorder info = new DetectedDeviceInfoRecorder();
			info.RecPortCamera = ReadAddress(reply, "");
			info.RecPortPC = ReadAddress(reply, "pc");
			return info;
		}
	}
}
