/*
 * Turns a data type and a value into display text by looking up the word number base + type × 1000
 * + value. When the lookup does not return 0, the value's digits are returned instead, so an
 * unlisted value still shows as a number.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// 機種によらない選択肢（データ種別と値）の表示文言。
    /// 文言番号は COM_STRING_WORD_BASE + データ種別 * 1000 + 値 で、文言ファイルに無い値は数字のまま表示します。
    /// </summary>
    public class ComString
    {
        /// <summary>選択肢文言の文言番号の起点</summary>
        public const int COM_STRING_WORD_BASE = 800000000;

        private WordingCtrl m_wordCtrl;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wordCtrl">読み込み済みの文言</param>
        public ComString(WordingCtrl wordCtrl)
        {
            // A null control fails here at construction rather than at the first GetString.
            if (null == wordCtrl)
                throw new ComStringException("ComString: no word control.");
            m_wordCtrl = wordCtrl;
        }

        /// <summary>
        /// データ種別の値の表示文言を返します。
        /// </summary>
        /// <param name="nDatType">データ種別</param>
        /// <param name="nValue">値</param>
        public string GetString(int nDatType, int nValue)
        {
            string strText = string.Empty;
            // For example, type 3 and value 7 look up 800003007; values outside 0–999 reach
            // numbers in a neighbouring type's range.
            if (0 == m_wordCtrl.GetWord(COM_STRING_WORD_BASE + nDatType * 1000 + nValue, ref strText))
                return strText;
            return nValue.ToString();
        }
    }
}
