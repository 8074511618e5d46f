using System.Windows.Forms;

namespace SystemAdmin
{
    /// <summary>
    /// I2ウィザードセットアップメニュークラス。
    /// </summary>
    interface I2WizardSetupMenu
    {
        /// <summary>
        /// メニューページ取得
        /// </summary>
        /// <param name="nPageNo">ページ番号</param>
        /// <returns>ページ</returns>
        CommonMenuPage GetMenuPage(int nPageNo);

        /// <summary>
        /// メニューページ更新。
        /// </summary>
        /// <param name="updtTyp">更新タイプ。</param>
        /// <param name="chgInfo">変更情報。</param>
        void UpdateAllMenuPages(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo);
    }
}
