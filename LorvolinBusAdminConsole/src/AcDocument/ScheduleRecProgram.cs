/*
 * One recording program as parallel per-channel arrays: seven value arrays and eight flag arrays,
 * all sized by the channel count. Index i in every array refers to the same channel, so they must
 * all keep one length.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機の記録プログラム 1 つ分（チャンネルごとの記録レート・時間・音声と、その設定の有無）。
	/// </summary>
	public class ScheduleRecProgram
	{
		#region プロパティ
		/// <summary>ライブ記録レート</summary>
		public int[] RateLive { get; set; }
		/// <summary>手動記録レート</summary>
		public int[] RateManualRec { get; set; }
		/// <summary>スケジュール記録レート</summary>
		public int[] RateScheduleRec { get; set; }
		/// <summary>SD メモリ記録レート</summary>
		public int[] RateSdMemoryRec { get; set; }
		/// <summary>イベントポスト記録レート</summary>
		public int[] RateEventPostRec { get; set; }
		/// <summary>イベントポスト記録時間</summary>
		public int[] TimeEventPostRec { get; set; }
		/// <summary>音声記録</summary>
		public int[] SoundRec { get; set; }
		#endregion

		#region 設定の有無
		/// <summary>
		/// Each flag array pairs with the value array of the same name; m_bLiveAudioCollection has
		/// no value array beside it.
		/// </summary>
		public bool[] m_bRateLiveCollection;
		public bool[] m_bRateManualRecCollection;
		public bool[] m_bRateScheduleRecCollection;
		public bool[] m_bRateSdMemoryRecCollection;
		public bool[] m_bRateEventPostRecCollection;
		public bool[] m_bTimeEventPostRecCollection;
		public bool[] m_bSoundRecCollection;
		public bool[] m_bLiveAudioCollection;
		#endregion

		/// <param name="nChCount">チャンネル数</param>
		public ScheduleRecProgram(int nChCount)
		{
			// Values start at 0 and flags at false; PropRecorder builds these with 16 channels.
			RateLive = new int[nChCount];
			RateManualRec = new int[nChCount];
			RateScheduleRec = new int[nChCount];
			RateSdMemoryRec = new int[nChCount];
			RateEventPostRec = new int[nChCount];
			TimeEventPostRec = new int[nChCount];
			SoundRec = new int[nChCount];
			m_bRateLiveCollection = new bool[nChCount];
			m_bRateManualRecCollection = new bool[nChCount];
			m_bRateScheduleRecCollection = new bool[nChCount];
			m_bRateSdMemoryRecCollection = new bool[nChCount];
			m_bRateEventPostRecCollection = new bool[nChCount];
			m_bTimeEventPostRecCollection = new bool[nChCount];
			m_bSoundRecCollection = new bool[nChCount];
			m_bLiveAudioCollection = new bool[nChCount];
		}
	}
}
