using System;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     機器・PC の IP アドレス情報。
	/// </summary>
	public class InfoIpAddr
	{
		#region プロパティ
		/// <summary>IPv4 アドレス（第1オクテットが最下位バイト）</summary>
		public int IpAddr { get; set; }
		#endregion
	}
}
