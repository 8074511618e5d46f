namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     画像キャプチャサイズの種類。
	/// </summary>
	public enum eSaImageCaptureSizeKinds
	{
		/// <summary>無効</summary>
		INVALID = -1,
	}
}
