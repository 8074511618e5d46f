/*
 * Closes a wizard with a fixed dialog that offers three radio choices: save then upload, save
 * only, or upload only. At construction it takes its texts from word IDs and reports each outcome
 * to the main form through NoticeFromEndWizardForm. OK sends Ok with the mode read from the
 * radios, Cancel sends Cancel, and the Close button or a user close asks for confirmation before
 * sending Close. The m_bCloseRequest flag, shared by CloseRequest, btnClose_Click and
 * OnFormClosing, lets the main form close the dialog with no prompt and no notice. UpdateForm ties
 * the upload choices to MainApp.Online and can be called again when that state changes.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using CC = SystemAdmin.CommonControl;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;
using Lorvolin.Bus.AdminConsole.AcDocument;
using AC = Lorvolin.Bus.AdminConsole.AcCommon;

#endregion

namespace SystemAdmin
{
    /// <summary>
    /// WizardEndForm.cs : ウィザード終了フォーム
    /// </summary>
    public class WizardEndForm : CommonForm
    {
        #region List

        /// <summary>
        /// アップロードモード
        /// </summary>
        public enum eUploadMode
        {
            NONE,       // なんの処理もしない
            UPLOAD,     // アップロードのみ実施
            SAVE,       // 保存のみ実施
            ALL,        // 保存とアップロードを実施
        }

        /// <summary>
        /// このフォーム上で使用する各文言の単語ID
        /// </summary>
        public enum eWordIDs
        {
            /// <summary>Word ID</summary>
            Dummy = 0,
            /// <summary>Word ID</summary>
            Title = 201100,
            /// <summary>Word ID</summary>
            LabelSelectStep = 201101,
            /// <summary>Word ID</summary>
            LabelImportant = 201102,
            /// <summary>Word ID</summary>
            RADIO_SAVEUPLOAD = 201103,
            /// <summary>Word ID</summary>
            RADIO_SAVE = 201104,
            /// <summary>Word ID</summary>
            RADIO_UPLOAD = 201105,
            /// <summary>Word ID</summary>
            LabelSavePath = 201106,
            /// <summary>Word ID</summary>
            LabelSaveFile = 201107,
            /// <summary>Word ID</summary>
            ButtonBrowse = 30000113,
            /// <summary>Word ID</summary>
            ButtonStart = 30000107,
            /// <summary>Word ID</summary>
            ButtonCancel = 114050,
            /// <summary>Word ID</summary>
            SLBLSAVEPATH = 201109,
            /// <summary>Word ID</summary>
            LabelSetupLoad = 201110,
            /// <summary>Word ID</summary>
            ButtonSetDetail = 10240009,
            /// <summary>Word ID</summary>
            ButtonClose = 30000108,
            /// <summary>Word ID</summary>
            ErrorFailSaveSetupFile = 40000203,
            /// <summary>Word ID</summary>
            ErrorPathTooLong = 40000108,
            /// <summary>Word ID</summary>
            ErrorTitle = 10212002,
            /// <summary>Word ID</summary>
            ConfirmMsgCloseForm = 400214,
            /// <summary>Word ID</summary>
            ConfirmTitle = 10212004,
            /// <summary>Word ID</summary>
            WAR_CONFIRMATION = 10211004,
            /// <summary>Word ID</summary>
            WAR_FILE_EXIST = 40000300,
            /// <summary>Word ID</summary>
            ErrNotFoundFolder = 40000308,
        }

        #endregion

        #region Member valiables

        /// <summary>最大のパス長</summary>
        private const int MaxFolderLength = 180;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null unless other code
        /// sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioUpload;
        private System.Windows.Forms.Label lblSelectSteps;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.RadioButton radioSave;
        private System.Windows.Forms.RadioButton radioSaveUpload;
        private System.Windows.Forms.Label lblImportant;
        private System.Windows.Forms.Label lblSetUPload;
        private System.Windows.Forms.Button btnSetDetail;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// 親フォームからフォームの閉じる指示が来た
        /// </summary>
        private bool m_bCloseRequest = false;

        #endregion

        #region Destructor

        /// <summary>
        /// デストラクタ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so the managed container
            // is not touched there.
            if (disposing)
            {
                // The null check is what keeps Dispose from throwing while the container is
                // unassigned.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.radioUpload = new System.Windows.Forms.RadioButton();
            this.lblSelectSteps = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.radioSave = new System.Windows.Forms.RadioButton();
            this.radioSaveUpload = new System.Windows.Forms.RadioButton();
            this.lblImportant = new System.Windows.Forms.Label();
            this.lblSetUPload = new System.Windows.Forms.Label();
            this.btnSetDetail = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioUpload
            // 
            this.radioUpload.BackColor = System.Drawing.Color.Transparent;
            this.radioUpload.Location = new System.Drawing.Point(14, 145);
            this.radioUpload.Name = "radioUpload";
            this.radioUpload.Size = new System.Drawing.Size(465, 35);
            this.radioUpload.TabIndex = 4;
            this.radioUpload.Text = "The created/edited will be uploaded to the network disk recorder or the network camera.";
            this.radioUpload.UseVisualStyleBackColor = false;
            // 
            // lblSelectSteps
            // 
            this.lblSelectSteps.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectSteps.Location = new System.Drawing.Point(12, 5);
            this.lblSelectSteps.Name = "lblSelectSteps";
            this.lblSelectSteps.Size = new System.Drawing.Size(412, 24);
            this.lblSelectSteps.TabIndex = 0;
            this.lblSelectSteps.Text = "Select next steps from the following.";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(208, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStart.ForeColor = System.Drawing.Color.Black;
            this.btnStart.Location = new System.Drawing.Point(127, 202);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 10;
            this.btnStart.Text = "OK";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // radioSave
            // 
            this.radioSave.BackColor = System.Drawing.Color.Transparent;
            this.radioSave.Location = new System.Drawing.Point(14, 110);
            this.radioSave.Name = "radioSave";
            this.radioSave.Size = new System.Drawing.Size(465, 35);
            this.radioSave.TabIndex = 3;
            this.radioSave.Text = "The created/edited as a setup file will bi saved.";
            this.radioSave.UseVisualStyleBackColor = false;
            // 
            // radioSaveUpload
            // 
            this.radioSaveUpload.BackColor = System.Drawing.Color.Transparent;
            this.radioSaveUpload.Checked = true;
            this.radioSaveUpload.Location = new System.Drawing.Point(14, 71);
            this.radioSaveUpload.Name = "radioSaveUpload";
            this.radioSaveUpload.Size = new System.Drawing.Size(465, 35);
            this.radioSaveUpload.TabIndex = 2;
            this.radioSaveUpload.TabStop = true;
            this.radioSaveUpload.Text = "The created/edited will be uploaded to the network disk recorder or the network" +
                " camera after saving it as a setup file.";
            this.radioSaveUpload.UseVisualStyleBackColor = false;
            // 
            // lblImportant
            // 
            this.lblImportant.BackColor = System.Drawing.Color.Transparent;
            this.lblImportant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblImportant.Location = new System.Drawing.Point(12, 33);
            this.lblImportant.Name = "lblImportant";
            this.lblImportant.Size = new System.Drawing.Size(467, 35);
            this.lblImportant.TabIndex = 1;
            this.lblImportant.Text = "Important: If you select the unit to be uploaded, check the checkbox on this sys" +
                "tem configuration.";
            // 
            // lblSetUPload
            // 
            this.lblSetUPload.AutoSize = true;
            this.lblSetUPload.Enabled = false;
            this.lblSetUPload.Location = new System.Drawing.Point(352, 203);
            this.lblSetUPload.Name = "lblSetUPload";
            this.lblSetUPload.Size = new System.Drawing.Size(187, 14);
            this.lblSetUPload.TabIndex = 5;
            this.lblSetUPload.Text = "アップロードする/しない項目を設定する";
            this.lblSetUPload.Visible = false;
            // 
            // btnSetDetail
            // 
            this.btnSetDetail.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSetDetail.Enabled = false;
            this.btnSetDetail.ForeColor = System.Drawing.Color.Black;
            this.btnSetDetail.Location = new System.Drawing.Point(416, 202);
            this.btnSetDetail.Name = "btnSetDetail";
            this.btnSetDetail.Size = new System.Drawing.Size(72, 23);
            this.btnSetDetail.TabIndex = 7;
            this.btnSetDetail.Text = "詳細設定";
            this.btnSetDetail.UseVisualStyleBackColor = true;
            this.btnSetDetail.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(289, 202);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // WizardEndForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(491, 238);
            this.Controls.Add(this.btnSetDetail);
            this.Controls.Add(this.lblSetUPload);
            this.Controls.Add(this.lblImportant);
            this.Controls.Add(this.radioUpload);
            this.Controls.Add(this.lblSelectSteps);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.radioSave);
            this.Controls.Add(this.radioSaveUpload);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WizardEndForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ウィザード終了";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WizardEndForm()
        {
            //このフォームは SystemAdmin が起動するものであり、
            //起動時は AdminConsole は起動されていない場合があるため、
            //標準フォントはこの時点で直接設定する
            InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            //フォームの位置微調整
            this.Owner = MainApp.MainForm;
            // Setting Owner first keeps the dialog above the main form, which the location is then
            // worked out from.
            this.Location = this.LocationCenterParent(MainApp.MainForm);

            // 文章の設定
            // WORD ID : 201100 タイトル
            this.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.Title);
            // WORD ID : 201101 ラベル「
            this.lblSelectSteps.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelSelectStep);
            // WORD ID : 201102 ラベル
            this.lblImportant.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelImportant);
            // WORD ID : 201104 ラジオボタン 保存のみ
            this.radioSave.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RADIO_SAVE);
            // WORD ID : 201105 ラジオボタン アップロードのみ
            this.radioUpload.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RADIO_UPLOAD);
            // WORD ID : 201103 ラジオボタン 両方
            this.radioSaveUpload.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RADIO_SAVEUPLOAD);

            // WORD ID : 30000107 OK
            this.btnStart.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonStart);
            // WORD ID : 114050 キャンセル
            this.btnCancel.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonCancel);
            // アップロードする/しない項目を設定する
            this.lblSetUPload.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelSetupLoad);
            // The detail button and its label get their texts even though the designer leaves both
            // hidden and disabled.
            this.btnSetDetail.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonSetDetail);
            this.btnClose.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonClose);

            //ユーザーが AdminConsole にて操作を行う場合を考慮し、
            //一部のコントロールの表示形態をパブリックメソッドにて制御と、
            //コントロールを作成する都度更新を行う
            UpdateForm();
        }
        #endregion

        #region GetUploadMode

        /// <summary>
        /// アップロードモードを取得する
        /// </summary>
        /// <returns></returns>
        public eUploadMode GetUploadMode()
        {
            // Only one radio in the group can be checked, so the order of the checks only decides
            // which mode is returned. NONE comes back only when no radio is checked at all.
            if (radioSaveUpload.Checked)
            {
                return eUploadMode.ALL;
            }
            if (radioSave.Checked)
            {
                return eUploadMode.SAVE;
            }
            else if (radioUpload.Checked)
            {
                return eUploadMode.UPLOAD;
            }
            else
            {
                return eUploadMode.NONE;
            }
        }

        #endregion

        #region Window button / Window event

        /// <summary>
        /// 開始ボタン押下
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // The mode is read at click time, so it reflects any choice UpdateForm forced while
            // offline.
            eUploadMode eMode = this.GetUploadMode();
            MainApp.MainForm.NoticeFromEndWizardForm(CommonDefine.eWizardResults.Ok, eMode);
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel asks for no confirmation and sends no upload mode.
            MainApp.MainForm.NoticeFromEndWizardForm(CommonDefine.eWizardResults.Cancel);
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // The flag is set only by CloseRequest. Returning here keeps a close ordered by the
            // main form from prompting the user or sending a second Close notice back to it.
            if (m_bCloseRequest)
            {//closingなどでClose要求した場合は通る
                return;
            }
            // If the user declines, the dialog stays open and the main form is not notified.
            if (!ConfirmCloseForm())
            {
                return;
            }
            MainApp.MainForm.NoticeFromEndWizardForm(CommonDefine.eWizardResults.Close);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// フォームを閉じる確認
        /// </summary>
        private bool ConfirmCloseForm()
        {
            // Button2 is No under YesNo, so pressing Enter keeps the form open. Any answer other
            // than No counts as agreement to close.
            DialogResult ret = MainApp.MainForm.ShowConfirmMsg((int)eWordIDs.ConfirmMsgCloseForm, (int)eWordIDs.ConfirmTitle
                , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
            if (ret == DialogResult.No)
            {
                // Focus is given back to this dialog once the message box is dismissed, so the
                // user can carry on choosing.
                this.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 閉じる要求するメソッド
        /// </summary>
        public void CloseRequest()
        {
            // OnFormClosing and btnClose_Click both read this flag to skip the prompt and the
            // Close notice, so it must be set before Close is called.
            m_bCloseRequest = true;
            this.Close();
        }

        /// <summary>
        /// フォームクロージング
        /// </summary>
        protected override void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // A close requested by the main form goes straight to the base handler without asking
            // the user.
            if (m_bCloseRequest)
            { //閉じる要求されて閉じる場合
                base.OnFormClosing(sender, e);
                return;
            }
            if (!ConfirmCloseForm())
            {
                // Setting Cancel keeps the form open when the user answers No.
                e.Cancel = true;
                return;
            }
            // The main form is told of the close only after the user has confirmed it.
            MainApp.MainForm.NoticeFromEndWizardForm(CommonDefine.eWizardResults.Close);
        }

        #endregion

        #region User'interface

        /// <summary>
        /// このフォームの UI 更新を行う
        /// </summary>
        public void UpdateForm()
        {
            // The online state is read once, so the enabling and forced selection below both use
            // the same value.
            bool bOnline = MainApp.Online;

            // Going offline disables both upload options. Coming back online enables them again
            // but keeps whatever radio is checked, so Save stays selected after an offline spell.
            radioSaveUpload.Enabled = radioUpload.Enabled = bOnline;
            if (!bOnline)
            {//オンラインでなければ「保存のみ」を強制選択
                // Because the radios are exclusive, checking Save unchecks any upload option
                // chosen before, so GetUploadMode returns SAVE while offline.
                radioSave.Checked = true;
            }
        }

        #endregion

    }
}
