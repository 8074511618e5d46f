using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// 録画の設定値の可否を判定するクラス
    /// </summary>
    public class ChkValue
    {
        /// <summary>
        /// 値が録画機・画質の選択肢にあるか
        /// </summary>
        /// <param name="nKind">選択肢の種類（RecorderOptionControl のキー）</param>
        public bool ChkOptionsByRecCompress(int nKind, int nRecModelNo, int nCompression, int nValue)
        {
            int[] options = null;
            return new RecorderOptionControl().GetOptionsByRecCompress(nKind, nRecModelNo, nCompression, ref options)
                && 0 <= System.Array.IndexOf(options, nValue);
        }

        /// <summary>
        /// 記録レートで音声を記録できるか
        /// </summary>
        /// <returns>0:記録しない（レート 0） 2:記録する（音声も記録できる） 1:不正なレート</returns>
        public static int IsPossibleSetVoice(int nRate)
        {
            return (0 == nRate) ? 0 : ((0 < nRate) ? 2 : 1);
        }

        /// <summary>
        /// SD 記録レートで音声を記録できるか
        /// </summary>
        /// <param name="nType">0:スケジュールの SD 記録 1:緊急録画の SD 記録</param>
        /// <returns>IsPossibleSetVoice(int) と同じ</returns>
        public static int IsPossibleSetVoice(int nType, int nRate)
        {
            return IsPossibleSetVoice(nRate);
        }

        /// <summary>
        /// SD メモリーの記録モードに音声の設定ができるか
        /// </summary>
        /// <param name="nMode">記録モード</param>
        /// <param name="nEnableVoice">0:音声なし 1:音声あり</param>
        /// <returns>0:設定できる 1:できない</returns>
        public static int IsPossibleSetSdMem(int nMode, int nEnableVoice)
        {
            return (0 == nEnableVoice || 1 == nEnableVoice) ? 0 : 1;
        }
    }
}
