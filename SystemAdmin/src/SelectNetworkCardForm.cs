/*
 * Modal dialog that lists network interfaces as "address (description)". The first row is
 * preselected, and after the dialog closes the caller reads NicNo as an index into the array it
 * passed. OK and Cancel close the dialog through their DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// 使用するネットワークカードを選ぶダイアログ。OKで閉じた時 NicNo が選んだカードの番号です。
    /// </summary>
    public class SelectNetworkCardForm : CmnForm
    {
        #region 型定義
        private enum eWordIDs : int
        {
            Title = 700901,
            LabelSelect = 700902,
            ButtonOK = 10200040,
            ButtonCancel = 114050,
        }
        #endregion

        #region メンバー変数
        private ListBox lstCards;
        private Label lblSelect;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        /// <summary>選んだカードの番号（GetNetworkCardInfo の配列の添字）</summary>
        public int NicNo
        {
            // -1 when no row is selected, e.g. an empty card array. Rows are added in array order,
            // so the index matches cardInfos.
            get { return lstCards.SelectedIndex; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cardInfos">選択肢のカード</param>
        public SelectNetworkCardForm(NetworkInterfaceInfo[] cardInfos)
        {
            InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            Text = GetWord((int)eWordIDs.Title);
            lblSelect.Text = GetWord((int)eWordIDs.LabelSelect);
            btnOK.Text = GetWord((int)eWordIDs.ButtonOK);
            btnCancel.Text = GetWord((int)eWordIDs.ButtonCancel);
            // A null array throws here.
            foreach (NetworkInterfaceInfo info in cardInfos)
                lstCards.Items.Add(string.Format("{0}  ({1})", ConvertIp.ToString(info.IPv4Address), info.Description));
            // Preselecting row 0 means OK returns card 0 unless the user changes it.
            if (0 < lstCards.Items.Count)
                lstCards.SelectedIndex = 0;
        }

        /// <summary>
        /// Enter and Esc act as OK and Cancel via AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            lblSelect = new Label();
            lstCards = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblSelect.Location = new Point(12, 9);
            lblSelect.Size = new Size(360, 20);
            lstCards.Location = new Point(12, 32);
            lstCards.Size = new Size(360, 95);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.BackColor = SystemColors.ButtonFace;
            btnOK.ForeColor = SystemColors.ControlText;
            btnOK.Location = new Point(216, 137);
            btnOK.Size = new Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.BackColor = SystemColors.ButtonFace;
            btnCancel.ForeColor = SystemColors.ControlText;
            btnCancel.Location = new Point(297, 137);
            btnCancel.Size = new Size(75, 23);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            BackColor = CommonDefine.DefaultFormBackColor;
            ForeColor = Color.White;
            ClientSize = new Size(384, 172);
            Controls.Add(lblSelect);
            Controls.Add(lstCards);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectNetworkCardForm";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
