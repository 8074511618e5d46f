namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     カメラの動作モード。
	/// </summary>
	public enum eCameraMode
	{
		/// <summary>画像と音声を取り込む</summary>
		CPMODE_CAPTURE_VOICE_ARRAY = 0,
	}
}
