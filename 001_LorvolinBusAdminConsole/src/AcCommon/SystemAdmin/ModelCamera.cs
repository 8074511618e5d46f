namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     カメラのモデル番号。値はデバイスの ModelNo と同じ番号です。
	/// </summary>
	public enum ModelCamera
	{
	}
}
