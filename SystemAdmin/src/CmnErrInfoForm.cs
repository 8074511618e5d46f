/*
 * Base for error list forms. Derived forms create lstVwError, btnOK and btnSave and fill rows in
 * ApplyErrorList, while OnLoad here adds the three column headers, calls ApplyErrorList and shows
 * or hides btnSave according to the style. The parameterless constructor uses the application-wide
 * error set with OK and Save, and the other takes an explicit error set, style and owner.
 * btnSave_Click is protected so that a derived form can wire it to its own button.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// エラー一覧フォームの基底。派生フォームが一覧の行と文言を作り、この基底が列の見出し、
    /// OK/保存ボタンの表示と一覧の保存を受け持ちます。
    /// </summary>
    public class CmnErrInfoForm : CmnForm
    {
        #region 型定義
        private enum eWordIDs : int
        {
            COLTXT_NO = 30000121,
            COLTXT_ITEM = 30000119,
            COLTXT_ERR_CONTENTS = 10215002,
        }
        #endregion

        #region メンバー変数
        /// <summary>エラー一覧</summary>
        protected ListView lstVwError;
        /// <summary>OKボタン</summary>
        protected Button btnOK;
        /// <summary>保存ボタン</summary>
        protected Button btnSave;
        /// <summary>表示するエラー</summary>
        protected ErrorInfoCtrl m_errInfoCtrl;

        /// <summary>
        /// Starts as OK_SAVE, which the parameterless constructor keeps, so Save is shown unless
        /// another style is passed.
        /// </summary>
        private ErrorInformationFormStyle m_style = ErrorInformationFormStyle.OK_SAVE;
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ。アプリケーションのエラー一覧を表示します。</summary>
        public CmnErrInfoForm()
        {
            m_errInfoCtrl = MainApp.ErrorInfo;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="errInfo">表示するエラー</param>
        /// <param name="style">ボタンの形式</param>
        /// <param name="ownerForm">親フォーム</param>
        public CmnErrInfoForm(ErrorInfoCtrl errInfo, ErrorInformationFormStyle style, Form ownerForm)
        {
            m_errInfoCtrl = errInfo;
            m_style = style;
            Owner = ownerForm;
        }
        #endregion

        #region 派生フォームが書き換える処理
        /// <summary>処理とエラーコードのエラー文言</summary>
        public virtual string GetErrorText(int taskCode, int errorCode)
        {
            // Base fallbacks show the raw code, or the detail's ToString, until a derived form
            // supplies worded text.
            return errorCode.ToString();
        }

        /// <summary>処理とエラー詳細のエラー文言</summary>
        public virtual string GetErrorText(int taskCode, object errorInformation)
        {
            return errorInformation.ToString();
        }

        /// <summary>エラーを一覧に反映します。</summary>
        protected virtual void ApplyErrorList()
        {
        }
        #endregion

        #region イベント
        /// <summary>
        /// 表示の前に列の見出しを付け、エラーを一覧に反映します。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (null != lstVwError)
            {
                // The headers are number, item and content, at widths 40, 130 and 370; they exist
                // before ApplyErrorList adds rows.
                lstVwError.Columns.Add(GetWord((int)eWordIDs.COLTXT_NO), 40);
                lstVwError.Columns.Add(GetWord((int)eWordIDs.COLTXT_ITEM), 130);
                lstVwError.Columns.Add(GetWord((int)eWordIDs.COLTXT_ERR_CONTENTS), 370);
                // Rows are added only when both the list view and the error set exist; a null
                // error set leaves the list empty.
                if (null != m_errInfoCtrl)
                    ApplyErrorList();
            }
            if (null != btnSave)
                btnSave.Visible = (ErrorInformationFormStyle.OK_SAVE == m_style);
            // base.OnLoad runs last, so Load event handlers already see the headers and rows.
            base.OnLoad(e);
        }

        /// <summary>
        /// 一覧をタブ区切りのテキストファイルに保存します。
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Text (*.txt)|*.txt";
                dlg.FileName = "ErrorInformation.txt";
                // Any result other than OK, such as closing the dialog, writes nothing.
                if (DialogResult.OK != dlg.ShowDialog(this))
                    return;
                StringBuilder sb = new StringBuilder();
                foreach (ListViewItem item in lstVwError.Items)
                {
                    // Sub-item 0 is the item's own text, so each line starts with the first column
                    // and tabs separate the rest; for example, "1", "Camera" and "Timeout" become
                    // "1\tCamera\tTimeout" followed by a line break.
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (0 < i)
                            sb.Append('\t');
                        sb.Append(item.SubItems[i].Text);
                    }
                    sb.AppendLine();
                }
                // The chosen file is replaced if it exists, and Encoding.UTF8 writes a byte-order
                // mark at its start.
                File.WriteAllText(dlg.FileName, sb.ToString(), Encoding.UTF8);
            }
        }
        #endregion
    }
}
