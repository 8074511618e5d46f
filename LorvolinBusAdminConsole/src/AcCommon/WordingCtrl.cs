/*
 * Loads wording files into one id-to-text dictionary and answers lookups from it. LoadFile parses
 * each file with ParseCsv and keeps the column for the chosen language. The GetWord overloads read
 * that dictionary, either returning a status code or throwing WordingException when an id is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     文言ファイル（CSV: 文言番号,日本語,英語）を読み、文言番号から表示文言を返します。
	/// </summary>
	public class WordingCtrl
	{
		#region 定数
		/// <summary>日本語カルチャのLCID</summary>
		public const int CULTURE_LCID_JAPANESE = 1041;

		/// <summary>
		///     表示言語。値は文言ファイルの言語列（0 始まり）です。
		/// </summary>
		public enum LanguageType
		{
			/// <summary>日本語</summary>
			Japanese = 0,
			/// <summary>英語</summary>
			English = 1,
		}
		#endregion

		#region インスタンス変数
		/// <summary>
		/// Filled only by LoadFile and never cleared, so repeated loads add to it.
		/// </summary>
		private readonly Dictionary<int, string> m_words = new Dictionary<int, string>();
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     文言ファイルを読み込みます。先に読んだファイルの文言が優先されます。
		/// </summary>
		/// <param name="nLanguage">言語（LanguageType）</param>
		/// <param name="files">文言ファイル</param>
		/// <returns>0:成功, 1:ファイルが無い・読めない, 2:言語が不正</returns>
		public int LoadFile(int nLanguage, string[] files)
		{
			// Checked before any file is read, so an invalid language loads nothing.
			if (!Enum.IsDefined(typeof(LanguageType), nLanguage))
				return 2;

			foreach (string file in files)
			{
				string text;
				try
				{
					text = File.ReadAllText(file, Encoding.UTF8);
				}
				catch (Exception)
				{
					// Stops at the first unreadable file. Words from files read earlier stay
					// loaded.
					return 1;
				}

				foreach (List<string> fields in ParseCsv(text))
				{
					int id;
					// A row needs the id column plus the columns up to the chosen language:
					// Japanese (0) needs 2 fields and English (1) needs 3. Rows whose first field
					// is not an integer are skipped. Only the id is trimmed; the text is kept as
					// written.
					if (fields.Count < 2 + nLanguage || !int.TryParse(fields[0].Trim(), out id))
						continue;		// 見出し行・空行
					// A duplicate id is ignored, whether it comes from an earlier file or an
					// earlier row of the same file.
					if (!m_words.ContainsKey(id))
						m_words.Add(id, fields[1 + nLanguage]);
				}
			}
			return 0;
		}

		/// <summary>
		///     文言を取得します。
		/// </summary>
		/// <exception cref="WordingException">文言番号が無い時</exception>
		public string GetWord(int nWordId)
		{
			string text = null;
			if (GetWord(nWordId, ref text) != 0)
				throw new WordingException(WordingException.ERR_NOT_FOUND, nWordId);
			return text;
		}

		/// <summary>
		///     文言を取得します（符号なしの文言番号）。
		/// </summary>
		/// <exception cref="WordingException">文言番号が無い時</exception>
		public string GetWord(uint nWordId)
		{
			// The cast keeps the bit pattern in the default unchecked context, so ids above
			// int.MaxValue look up negative keys.
			return GetWord((int)nWordId);
		}

		/// <summary>
		///     文言を取得します。
		/// </summary>
		/// <returns>0:成功, それ以外:文言番号が無い</returns>
		public int GetWord(int nWordId, ref string strText)
		{
			string text;
			if (!m_words.TryGetValue(nWordId, out text))
				return WordingException.ERR_NOT_FOUND;
			strText = text;
			return 0;
		}
		#endregion

		#region プライベート メソッド
		/// <summary>
		///     CSV を行ごとのフィールドに分けます。"" で囲んだフィールドはカンマ・改行・"" を含めます。
		/// </summary>
		private static IEnumerable<List<string>> ParseCsv(string text)
		{
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (quoted)
				{
					// Inside quotes, a doubled quote adds one quote character and a single quote
					// ends the quoted part. Example: 10,"a,""b""",c gives the fields 10, a,"b" and
					// c.
					if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
					else if (c == '"') quoted = false;
					else field.Append(c);
				}
				else if (c == '"') quoted = true;
				else if (c == ',') { fields.Add(field.ToString()); field.Length = 0; }
				else if (c == '\r') { }
				else if (c == '\n')
				{
					fields.Add(field.ToString()); field.Length = 0;
					yield return fields;
					fields = new List<string>();
				}
				else field.Append(c);
			}
			// Emits a last row that has no trailing newline; text that ends in a newline leaves
			// nothing to emit here.
			if (field.Length > 0 || fields.Count > 0)
			{
				fields.Add(field.ToString());
				yield return fields;
			}
		}
		#endregion
	}
}
