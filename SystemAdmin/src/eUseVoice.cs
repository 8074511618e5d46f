namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     緊急記録の音声（EmergencyRecRateInfo.SoundRec の値）。
	/// </summary>
	public enum eUseVoice
	{
		/// <summary>設定なし</summary>
		unuse = 0,
		/// <summary>記録する</summary>
		enable = 1,
		/// <summary>記録しない</summary>
		disable = 2,
	}
}
