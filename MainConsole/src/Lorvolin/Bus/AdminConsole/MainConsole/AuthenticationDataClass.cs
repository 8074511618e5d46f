/*
 * Reads, writes and deletes an XML file in a folder the caller gives, holding one user name and
 * one password under an Authentication root. Load fills the single PSSCT object from the file, and
 * Save writes PSSCT back, so callers set PSSCT.User and PSSCT.Password before Save and read them
 * after Load returns true. Load and Save report failure through their return values, with the
 * exception text kept in LastErrText; ExistFile and DeleteFile do not catch errors.
 */
using System;
using System.IO;
using System.Xml;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     起動ユーザーの認証ファイル（ユーザー名とパスワード）を読み書きします。
	/// </summary>
	internal class AuthenticationDataClass
	{
		#region 定数
		/// <summary>認証ファイル名</summary>
		public const string FILENAME = "AdminConsoleAuthentication.xml";

		private const string XML_ROOT = "Authentication";
		private const string XML_USER = "User";
		private const string XML_PASSWORD = "Password";
		#endregion

		#region 内部クラス
		/// <summary>
		///     認証情報。
		/// </summary>
		public class AccountData
		{
			/// <summary>ユーザー名</summary>
			public string User { get; set; }
			/// <summary>パスワード</summary>
			public string Password { get; set; }
		}
		#endregion

		#region プロパティ
		/// <summary>認証情報</summary>
		public AccountData PSSCT { get; private set; }

		/// <summary>最後のエラーの内容</summary>
		public string LastErrText { get; private set; }
		#endregion

		#region コンストラクタ
		public AuthenticationDataClass()
		{
			// PSSCT is created once here, and Load overwrites its properties in place, so a
			// reference taken before Load sees the loaded values.
			PSSCT = new AccountData();
			LastErrText = string.Empty;
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     認証ファイルがあるか。
		/// </summary>
		public bool ExistFile(string strFolder)
		{
			return File.Exists(Path.Combine(strFolder, FILENAME));
		}

		/// <summary>
		///     認証ファイルを読み込みます。
		/// </summary>
		/// <returns>true:成功, false:ファイルが無い・不正</returns>
		public bool Load(string strFolder)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities that the file
				// refers to.
				doc.XmlResolver = null;
				doc.Load(Path.Combine(strFolder, FILENAME));
				XmlNode user = doc.SelectSingleNode(XML_ROOT + "/" + XML_USER);
				XmlNode pass = doc.SelectSingleNode(XML_ROOT + "/" + XML_PASSWORD);
				// A file that is missing either element counts as invalid, and PSSCT keeps
				// whatever values it held before.
				if (user == null || pass == null)
				{
					LastErrText = "Invalid authentication file.";
					return false;
				}
				PSSCT.User = user.InnerText;
				PSSCT.Password = pass.InnerText;
				return true;
			}
			catch (Exception ex)
			{
				// A missing file, an unreadable file or malformed XML ends here with false rather
				// than an exception.
				LastErrText = ex.Message;
				return false;
			}
		}

		/// <summary>
		///     認証ファイルを保存します。
		/// </summary>
		/// <returns>0:成功, 1:失敗（LastErrText に内容）</returns>
		public int Save(string strFolder)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement(XML_ROOT);
				doc.AppendChild(root);
				// AppendChild returns the appended element, so its InnerText is set in the same
				// statement.
				root.AppendChild(doc.CreateElement(XML_USER)).InnerText = PSSCT.User;
				root.AppendChild(doc.CreateElement(XML_PASSWORD)).InnerText = PSSCT.Password;
				doc.Save(Path.Combine(strFolder, FILENAME));
				return 0;
			}
			catch (Exception ex)
			{
				LastErrText = ex.Message;
				return 1;
			}
		}

		/// <summary>
		///     認証ファイルを削除します。
		/// </summary>
		public void DeleteFile(string strFolder)
		{
			File.Delete(Path.Combine(strFolder, FILENAME));
		}
		#endregion
	}
}
