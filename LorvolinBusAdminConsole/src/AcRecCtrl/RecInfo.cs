using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
	/// <summary>
	///     録画機が答えた機器情報。
	/// </summary>
	public class RecInfo
	{
		/// <summary>機種名</summary>
		public string m_strRecModel;
		/// <summary>録画機のアドレス</summary>
		public InfoIpAddr m_RecIpAddr;

		/// <summary>機種名（m_strRecModel）</summary>
		public string Model { get { return m_strRecModel; } }
		/// <summary>ソフトウェアバージョン</summary>
		public string SoftVersion { get; set; }
		/// <summary>MAC アドレス（"00-80-45-00-00-01"）</summary>
		public string MAC1 { get; set; }
	}
}
