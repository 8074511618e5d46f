using System;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     AdminConsole固有の例外。エラーコードを運びます。
	/// </summary>
	public class AdminConsoleException : Exception
	{
		/// <summary>エラーコード</summary>
		public int ErrorCode { get; private set; }

		/// <summary>
		///     エラーコードの無い例外を生成します（ErrorCode は 0）。
		/// </summary>
		public AdminConsoleException()
			: base("AdminConsole error")
		{
		}

		/// <summary>
		///     例外を生成します。
		/// </summary>
		/// <param name="nErrorCode">エラーコード</param>
		public AdminConsoleException(int nErrorCode)
			: base(string.Format("AdminConsole error 0x{0:X8}", nErrorCode))
		{
			ErrorCode = nErrorCode;
		}
	}
}
