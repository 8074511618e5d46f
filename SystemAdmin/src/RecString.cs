/*
 * Turns a recorder option type and value into display text by looking up a numbered entry in the
 * loaded wording. It tries the model's own number first, then the model 0 number, and finally
 * falls back to the value's digits.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace SystemAdmin
{
    /// <summary>
    /// レコーダーの選択肢（オプション種別と値）の表示文言。
    /// 文言番号は REC_STRING_WORD_BASE + 機種 * 100000 + 種別 * 100 + 値 で、その機種の文言が無ければ
    /// 機種 0 の文言、それも無ければ数字のまま表示します。
    /// </summary>
    public class RecString
    {
        /// <summary>レコーダー選択肢文言の文言番号の起点</summary>
        public const int REC_STRING_WORD_BASE = 900000000;

        private WordingCtrl m_wordCtrl;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wordCtrl">読み込み済みの文言</param>
        public RecString(WordingCtrl wordCtrl)
        {
            // A null wording control is rejected here, so GetString never has to check it.
            if (null == wordCtrl)
                throw new ComStringException("RecString: no word control.");
            m_wordCtrl = wordCtrl;
        }

        /// <summary>
        /// レコーダー機種のオプション値の表示文言を返します。
        /// </summary>
        /// <param name="modelNo">レコーダー機種</param>
        /// <param name="nDatType">オプション種別</param>
        /// <param name="nValue">値</param>
        public string GetString(ModelRecorder modelNo, eSaOptionsRecorder nDatType, int nValue)
        {
            string strText = string.Empty;
            // Example: type 3 and value 2 give 900000302. For model 5, the first lookup adds 5 *
            // 100000 to make 900500302.
            int nId = REC_STRING_WORD_BASE + (int)nDatType * 100 + nValue;
            // A GetWord result of 0 counts as found, and strText then holds the text.
            if (0 == m_wordCtrl.GetWord(nId + (int)modelNo * 100000, ref strText))
                return strText;
            if (0 == m_wordCtrl.GetWord(nId, ref strText))
                return strText;
            // When neither number is found, the bare value is shown, e.g. "2".
            return nValue.ToString();
        }
    }
}
