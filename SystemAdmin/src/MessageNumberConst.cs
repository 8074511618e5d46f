namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     AdminConsoleException のメッセージ番号。
	/// </summary>
	public static class MessageNumberConst
	{
		/// <summary>プロパティの選択肢を取得できない</summary>
		public const int MSG0019_S_DP_GET_AVAILABLE_PROPERTY_VALUES_FAILED = 19;
	}
}
