namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     カメラ（エンコーダ・デコーダを含む）の検索と IP アドレス変更。検出情報は DetectedDeviceInfoCamera です。
	/// </summary>
	public class BootpCamera : ProtocolBootP
	{
		public BootpCamera(int nNicIdx) : base(nNicIdx, "cam")
		{
		}

		/// <summary>カメラの IP アドレス変更を要求に加えます（MAC ごと）。</summary>
		public void StockChangeIPAddressRequest(BootpInfoDevice bootInfo)
		{
			StockRequest(new BootpInfoDevice[] { bootInfo });
		}

		/// <summary>
		///     保持した変更要求を送ります。結果はカメラごとに callback へ通知します。
		/// </summary>
		/// <returns>200:開始した</returns>
		public int StartChangeIPAddress(int nTime, DelegateCallbackChangeIpFunc callback)
		{
			return StartChangeRequests(nTime, callback);
		}
	}
}
