using System;

namespace SystemAdmin
{
    /// <summary>
    /// 列挙値に対応する文言IDを示す属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AssociatedWordAttribute : Attribute
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wordType">文言ファイルの種別</param>
        /// <param name="nWordId">文言ID（-1 は文言なし）</param>
        public AssociatedWordAttribute(WordType wordType, int nWordId)
        {
        }
    }
}
