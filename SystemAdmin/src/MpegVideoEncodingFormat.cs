namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     MPEG 映像の圧縮方式（カメラの VideoEncodingFormat の値）。
	/// </summary>
	public enum MpegVideoEncodingFormat
	{
		/// <summary>MPEG-4</summary>
		MPEG4 = 0,
		/// <summary>H.264</summary>
		H264 = 1,
	}
}
