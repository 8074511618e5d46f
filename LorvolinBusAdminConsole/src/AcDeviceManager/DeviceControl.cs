namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
	/// <summary>
	///     機器操作の非同期要求の共通定義。
	/// </summary>
	public class DeviceControl
	{
		/// <summary>非同期要求 1 件の状態</summary>
		public enum AsynchronousState
		{
			/// <summary>未実行または実行中</summary>
			NON = 0,
			/// <summary>成功</summary>
			SUCCESS,
			/// <summary>失敗</summary>
			FAULT,
		}
	}
}
