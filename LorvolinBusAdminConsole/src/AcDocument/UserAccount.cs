/*
 * Pairs a user name with a password and a use flag.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     ユーザ名とパスワードの組。
	/// </summary>
	public class UserAccount
	{
		/// <summary>ユーザ名</summary>
		public string UserName { get; set; }
		/// <summary>パスワード</summary>
		public string Password { get; set; }

		/// <summary>このアカウントを使うか</summary>
		public bool m_bUserAccount;

		public UserAccount()
		{
			// Both start as empty strings rather than null.
			UserName = string.Empty;
			Password = string.Empty;
		}
	}
}
