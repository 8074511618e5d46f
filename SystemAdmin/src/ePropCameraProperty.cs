namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機に登録したカメラについて参照するカメラのプロパティのキー番号。
	/// </summary>
	public enum ePropCameraProperty
	{
		/// <summary>画像圧縮方式</summary>
		CAMERA_IMAGE_COMPRESSION = 3200,
		/// <summary>音声記録</summary>
		CAMERA_RECORD_AUDIO,
	}
}
