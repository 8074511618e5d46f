namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     ping 1 件の宛先と結果。
	/// </summary>
	public class PingData
	{
		/// <summary>宛先（第 1 オクテットが最下位バイトの数値）</summary>
		public int IpAddr { get; set; }

		/// <summary>結果（200:応答あり 408:タイムアウト 500:その他の失敗）</summary>
		public int Result { get; set; }

		/// <summary>呼び出し側が結び付ける値</summary>
		public object Param { get; set; }

		public PingData(int nIpAddr)
		{
			IpAddr = nIpAddr;
		}
	}
}
