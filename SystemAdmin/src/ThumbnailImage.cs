using System.ComponentModel;
using System.Windows.Forms;

namespace SystemAdmin
{
    /// <summary>
    /// サムネイルコントロールのスナップショット画像
    /// </summary>
    public class ThumbnailImage : PictureBox
    {
        /// <summary>
        /// 初期化の開始
        /// </summary>
        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        /// <summary>
        /// 初期化の終了
        /// </summary>
        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }
    }
}
