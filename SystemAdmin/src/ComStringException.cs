/*
 * Message-only exception that ComString throws when it is built without a word control.
 */
using System;

namespace SystemAdmin
{
    /// <summary>
    /// 選択肢の文言表（ComString / RecString）を使えない時の例外。
    /// </summary>
    internal class ComStringException : Exception
    {
        public ComStringException(string message)
            : base(message)
        {
        }
    }
}
