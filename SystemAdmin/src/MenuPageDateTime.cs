using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace SystemAdmin
{
    /// <summary>
    /// 日時メインメニュー画面用クラス
    /// </summary>
    public partial class MenuPageDateTime : SystemAdmin.CommonMenuPage
    {
        /// <summary>
        ///    言語ID
        /// </summary>
        public enum eWordID : int
        {
            ///<summary>
            /// DUMMY
            /// </summary>
            Dummy = 0,
            ///<summary>
            /// 緊急録画
            /// </summary>
            LBLMENUPAGEDATETIME = 700201,
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuPageDateTime()
        {
            // The controls must exist before the font and caption can be set, so
            // InitializeComponent runs first.
            InitializeComponent();
            // フォントを変更する
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            // ラベルを更新する
            this.lblMenuPageDateTime.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LBLMENUPAGEDATETIME);
        }
        #region ----- イベント -----

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="e">イベント発生時パラメータ</param>
        private void MenuPageDateTime_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 破棄処理

        /// <summary>
        /// リソースの後処理を実行します
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the label goes with the Controls
            // collection in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
