namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     JPEG の画像キャプチャモード（カメラの ImageCaptureMode の値）。
	/// </summary>
	public enum JpegImageCaptureMode
	{
		/// <summary>標準（1.3 メガピクセル）</summary>
		Standard = 0,
		/// <summary>3 メガピクセル</summary>
		Millions3 = 1,
	}
}
