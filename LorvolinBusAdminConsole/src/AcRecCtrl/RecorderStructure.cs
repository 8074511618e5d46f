/*
 * Holds a recorder's parsed structure: its RecInfo plus one RegistCamData per "cam=" reply line,
 * in the order the lines appear, as SARecControl.DownloadRecorderStructure fills it.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
	/// <summary>
	///     録画機の構成（録画機の情報と登録カメラの一覧）。
	/// </summary>
	public class RecorderStructure
	{
		/// <summary>録画機に登録されたカメラ 1 台</summary>
		public class RegistCamData
		{
			/// <summary>アドレス（第 1 オクテットが最下位バイト。0 は空き）</summary>
			public int IPv4Address { get; set; }
			public int HttpPortNo { get; set; }
			public string ModelName { get; set; }
			public string UserName { get; set; }
			public string Password { get; set; }
			public string CameraTitle { get; set; }
		}

		/// <summary>録画機の情報</summary>
		public RecInfo RecInfo { get; set; }

		/// <summary>登録カメラ（チャンネル順）</summary>
		public List<RegistCamData> RegistCamInfo { get; } = new List<RegistCamData>();
	}
}
