/*
 * Exception thrown by WordingCtrl.GetWord(int) when an id is not loaded. It keeps the error code
 * and the word id both in properties and in the message text.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     文言の操作で発生する例外。
	/// </summary>
	public class WordingException : Exception
	{
		/// <summary>文言番号が見つからない</summary>
		public const int ERR_NOT_FOUND = 1;

		/// <summary>エラーコード</summary>
		public int ErrorCode { get; private set; }

		/// <summary>文言番号</summary>
		public int WordId { get; private set; }

		/// <summary>
		///     例外を生成します。
		/// </summary>
		public WordingException(int nErrorCode, int nWordId)
			: base(string.Format("Wording error {0} (word id {1})", nErrorCode, nWordId))
		{
			ErrorCode = nErrorCode;
			WordId = nWordId;
		}
	}
}
