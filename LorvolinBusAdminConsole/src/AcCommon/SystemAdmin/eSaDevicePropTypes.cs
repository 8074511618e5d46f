namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     機器が対応するプロパティの種類。
	/// </summary>
	public enum eSaDevicePropTypes
	{
		/// <summary>新しい情報形式</summary>
		proNewInfo = 0,
	}
}
