namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画の圧縮の種類（RegistCameraInfo.ImageCompression の値）。
	/// </summary>
	public enum eCompressionKind
	{
		/// <summary>D1 サイズ</summary>
		COMPRESSKIND_D1SIZE = 2,
	}
}
