namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     画像キャプチャサイズの種類。
	/// </summary>
	public enum eSaImageCaptureSizeKinds
	{
		/// <summary>無効</summary>
		INVALID = -1,
		/// <summary>160x120</summary>
		S160x120 = 0,
		/// <summary>小 (320x240)</summary>
		Small = 1,
		/// <summary>Web 表示用 (160x120)</summary>
		_WEB = 2,
	}
}
