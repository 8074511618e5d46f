namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     処理中の機器の進み具合の通知種別。
	/// </summary>
	public enum eProgressDeviceStates
	{
		/// <summary>対象の機器を見つけて処理中</summary>
		TargetFound = 0,
		/// <summary>処理を終えた（Result が成功か失敗かを表す）</summary>
		Error,
	}
}
