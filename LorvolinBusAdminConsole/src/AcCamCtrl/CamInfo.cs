namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	///     カメラが答えた機器情報（/cgi-bin/getinfo）。
	/// </summary>
	public class CamInfo
	{
		/// <summary>機種名</summary>
		public string Model { get; set; }
		/// <summary>ファームウェアバージョン</summary>
		public string Version { get; set; }
		/// <summary>MAC アドレス（"00-80-45-00-00-01"）</summary>
		public string MAC { get; set; }
		/// <summary>シリアル番号</summary>
		public string SerialNo { get; set; }
	}
}
