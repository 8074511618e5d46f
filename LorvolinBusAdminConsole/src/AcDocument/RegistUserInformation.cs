/*
 * A user account with an access level. The shorter constructors default to level 0, and the
 * parameterless one also to an empty name and password.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     機器に登録するユーザ（ユーザ名・パスワードとアクセスレベル）。
	/// </summary>
	public class RegistUserInformation : UserAccount
	{
		/// <summary>アクセスレベル（管理者は 4）</summary>
		public int AccessLevel { get; set; }

		public RegistUserInformation() : this(string.Empty, string.Empty, 0)
		{
		}

		public RegistUserInformation(string strUserName, string strPassword) : this(strUserName, strPassword, 0)
		{
		}

		public RegistUserInformation(string strUserName, string strPassword, int nAccessLevel)
		{
			UserName = strUserName;
			Password = strPassword;
			AccessLevel = nAccessLevel;
		}
	}
}
