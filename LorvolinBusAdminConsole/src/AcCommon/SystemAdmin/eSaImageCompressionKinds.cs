namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     画像圧縮方式。
	/// </summary>
	public enum eSaImageCompressionKinds
	{
		/// <summary>Motion JPEG</summary>
		MJPEG = 0,
		/// <summary>H.264</summary>
		H264 = 1,
	}
}
