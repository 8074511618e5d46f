using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機のチャンネル 1 つ分の緊急記録の設定。
	/// </summary>
	public class EmergencyRecRateInfo
	{
		/// <summary>緊急記録レート</summary>
		public int EmergencyRecRate { get; set; }
		/// <summary>SD メモリ記録レート</summary>
		public int SDMemoryRecRate { get; set; }
		/// <summary>音声記録（0:未使用 1:使う 2:使わない）</summary>
		public int SoundRec { get; set; }
		/// <summary>緊急記録するか</summary>
		public bool m_bEmergencyRecording;
	}
}
