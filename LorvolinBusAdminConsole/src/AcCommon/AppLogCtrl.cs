/*
 * Appends timestamped UTF-8 lines to a single log file. A per-instance lock keeps lines written
 * from different threads from mixing, and a failed write is dropped without any error reaching the
 * caller.
 */
using System;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     動作ログをファイルへ書き出します。
	/// </summary>
	public class AppLogCtrl
	{
		#region インスタンス変数
		private readonly string m_strFileName;
		/// <summary>
		/// Each instance has its own lock, so two instances writing to the same file are not kept
		/// apart.
		/// </summary>
		private readonly object m_lock = new object();
		#endregion

		#region プロパティ
		/// <summary>ログを書き出すか</summary>
		public bool EnableLogging { get; set; }
		#endregion

		#region コンストラクタ
		/// <summary>
		///     ログ出力を生成します（出力は無効）。
		/// </summary>
		/// <param name="strFileName">ログファイル名。null の時はファイルへ書きません。</param>
		public AppLogCtrl(string strFileName) : this(strFileName, false)
		{
		}

		/// <summary>
		///     ログ出力を生成します。
		/// </summary>
		/// <param name="strFileName">ログファイル名。null の時はファイルへ書きません。</param>
		/// <param name="bEnable">出力を有効にするか</param>
		public AppLogCtrl(string strFileName, bool bEnable)
		{
			m_strFileName = strFileName;
			EnableLogging = bEnable;
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     1行書き出します。書けない時は何もしません。
		/// </summary>
		public void Write(string strText)
		{
			// Returns before taking the lock when logging is off or there is no file name;
			// EnableLogging can be switched at any time.
			if (!EnableLogging || string.IsNullOrEmpty(m_strFileName))
				return;
			lock (m_lock)
			{
				try
				{
					// AppendAllText creates the file if it is missing. The timestamp uses local
					// time to the millisecond. IOException and UnauthorizedAccessException are
					// swallowed, while any other exception reaches the caller.
					File.AppendAllText(m_strFileName,
						DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + strText + Environment.NewLine, Encoding.UTF8);
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
		}
		#endregion
	}
}
