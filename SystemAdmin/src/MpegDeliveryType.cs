namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     MPEG の配信方式（カメラの MPEG4_Delivery_Type の値）。
	/// </summary>
	public enum MpegDeliveryType
	{
		/// <summary>ユニキャスト（TCP）</summary>
		TCP_UNICAST = 0,
		/// <summary>ユニキャスト（UDP）</summary>
		UDP_UNICAST = 1,
		/// <summary>マルチキャスト</summary>
		MULTICAST = 2,
	}
}
