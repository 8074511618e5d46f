/*
 * Shows a dialog that lists the errors held in an error information controller, one row per entry
 * with a sequence number, a device IP address or file name, and a localized message.
 * ApplyErrorList walks the controller's entries and asks the two GetErrorText overloads for each
 * message. The object overload handles file errors with row and column positions and delegates to
 * the code overload. The code overload picks a word ID by task category and error code. Visible
 * texts come from WordCtrl using the numeric IDs in eWordIDs, and m_errInfoCtrl must be set before
 * ApplyErrorList runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnApp;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnDefine;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcDocument;


namespace SystemAdmin
{
    public class ErrorInfoForm : CmnErrInfoForm
    {
        #region 型定義部
        /// <summary>
        /// Word IDs passed to WordCtrl.GetWord; each name tells which text the ID fetches from the
        /// word table.
        /// </summary>
        private enum eWordIDs : int
        {
            #region 一般語句
            COLTXT_NO = 30000121,
            COLTXT_ITEM = 30000119,
            COLTXT_ERR_CONTENTS = 10215002,
            WIN_TITLE = 70100141,
            BTNOK = 10200040,
            BTNSAVE = 10215001,
            TEXT_FORM = 70100301,
            #endregion
            #region エラータスク
            ERR_UNEXPECT = 40000101,
            ERR_FAIL_CHANGEIP = 40000102,
            ERR_CONNECT = 40000103,
            ERR_FAIL_GETRECCAM = 40000105,
            ErrUpDownload = 40000106,

            ErrSaveFile = 40000007,
            ErrLoadFile = 40000214,
            ErrPathNotFound = 40000308,
            ErrFileNotFound = 40000309,
            ErrNotSupportProperty = 40000215,
            ErrNotSupportModel = 40000216,

            #endregion

            /// <summary>
            /// Format strings used by the object overload of GetErrorText: the first when a file
            /// error carries a row or column, the second when both are zero.
            /// </summary>
            ErrDevicePropertySaveLoadForm = 401000,
            ErrDevicePropertySaveLoadFormNoRowCol = 401001
        };
        #endregion


        #region コンストラクタ

        private IContainer components;
        

        /// <summary>
        /// Hands everything to the base form, builds the controls, then stores the controller that
        /// ApplyErrorList reads; the standard font and the button and title words are set only by
        /// the parameterless constructor.
        /// </summary>
        public ErrorInfoForm(ErrorInfoCtrl errInfo, ErrorInformationFormStyle style, Form ownerForm)
            : base(errInfo, style, ownerForm)
        {
            InitializeComponent();
            Owner = ownerForm;
            //エラー情報コントローラー設定
            this.m_errInfoCtrl = errInfo;
        }

        #region ErrorInfoForm コンストラクタ
        /// <summary>
        /// ErrorInfoForm コンストラクタ
        /// </summary>
        public ErrorInfoForm()
        {
            InitializeComponent();
            // The font is applied to every control first, then the button texts and the title
            // replace the designer defaults "OK", "保存" and "WizardConfirmErrorForm".
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize); 

            btnOK.Text = WordCtrl.GetWord((int)eWordIDs.BTNOK);
            btnSave.Text = WordCtrl.GetWord((int)eWordIDs.BTNSAVE);

            // 言語情報からタイトル設定
            this.Text = WordCtrl.GetWord((int)eWordIDs.WIN_TITLE);
        } // ErrorInfoForm()

        /// <summary>
        /// Runs the parameterless constructor, then sets the owner so the dialog belongs to that
        /// form.
        /// </summary>
        public ErrorInfoForm(Form owner)
            : this()
        {
            this.Owner = owner;
        } // ErrorInfoForm()
        #endregion ErrorInfoForm コンストラクタ

        #endregion コンストラクタ


        #region 操作部
        #region GetErrorText    エラーテキスト取得
        /// <summary>
        /// エラーテキスト取得
        /// </summary>
        /// <param name="taskCode"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public override string GetErrorText(int taskCode, int errorCode)
        {
            string messageWord = string.Empty;

            // Categories are tested in order and the first match decides; an unknown category
            // falls back to the bare code, so errorCode 57 yields "57".
            if (ErrorInformationCategory.SaveFile == taskCode)
            {
                // ファイル保存エラー
                messageWord = WordCtrl.GetWord((int)eWordIDs.ErrSaveFile);
            }
            else if (ErrorInformationCategory.LoadFile == taskCode)
            {
                // Each listed load-file code maps to its own word, and any other code gets the
                // generic load-file word; no code is inserted into these texts.
                switch (errorCode)
                {
                    case 3015:
                        // 機種名非対応
                        messageWord = WordCtrl.GetWord((int)eWordIDs.ErrNotSupportModel);
                        break;
                    case 3019:
                        // パス不明
                        messageWord = WordCtrl.GetWord((int)eWordIDs.ErrPathNotFound);
                        break;
                    case 3021:
                        // ファイル名不明
                        messageWord = WordCtrl.GetWord((int)eWordIDs.ErrFileNotFound);
                        break;
                    case 3031:
                        // プロパティ非対応
                        messageWord = WordCtrl.GetWord((int)eWordIDs.ErrNotSupportProperty);
                        break;
                    default:
                        // ファイル読み込みエラー
                        messageWord = WordCtrl.GetWord((int)eWordIDs.ErrLoadFile);
                        break;
                }
            }
            else if (ErrorInformationCategory.RecCamConnect == taskCode)
            {
                // 録画装置接続テストエラー
                int errClass = ProtocolCommon.GetDllErrClass(errorCode);
                // The first test uses the class from GetDllErrClass, while the second compares the
                // raw errorCode; either match gives the fixed connect word, otherwise the code is
                // formatted into the parameter-fetch text.
                if (2015 == errClass || 2021 == errorCode)
                {
                    messageWord = WordCtrl.GetWord((int)eWordIDs.ERR_CONNECT);
                }
                else
                {
                    messageWord = string.Format(WordCtrl.GetWord((int)eWordIDs.ERR_FAIL_GETRECCAM), errorCode);
                }

            }
            else if (ErrorInformationCategory.RecCamChangeIP == taskCode)
            {
                // 録画装置ネットワーク設定変更エラー
                messageWord = string.Format(WordCtrl.GetWord((int)eWordIDs.ERR_FAIL_CHANGEIP));

            }
            else if (ErrorInformationCategory.RecCamGetParam == taskCode)
            {
                // 録画装置パラメータ取得エラー
                messageWord = string.Format(WordCtrl.GetWord((int)eWordIDs.ERR_FAIL_GETRECCAM), errorCode);

            }
            else if (ErrorInformationCategory.BldDevControllerCommunication.SearchSendReq == taskCode || ErrorInformationCategory.BldDevControllerCommunication.SearchDevice == taskCode)
            {
                // Both search categories share the up/download word, with the error code passed as
                // the only format argument.
                string errorText = WordCtrl.GetWord((int)eWordIDs.ErrUpDownload);
                messageWord = string.Format(errorText, errorCode);
            }
            else
            {
                messageWord = errorCode.ToString();
            }

            return messageWord;

        } // GetErrorText

        public override string GetErrorText(int taskCode, object errorInformation)
        {
            string errorMessage = string.Empty;
            // This is an exact type match, so a subclass of FileErrorInformation falls through to
            // ToString; ApplyErrorList calls this only when ErrorObject is non-null.
            if (typeof(FileErrorInformation) == errorInformation.GetType())
            {

                FileErrorInformation err = (FileErrorInformation)errorInformation;
                // The base text comes from the code overload with the same task code, then it is
                // wrapped in a format together with the additional text.
                string message = GetErrorText(taskCode,  err.ErrorCode);
                string format;
                // Row 0 and column 0 together mean no position is known, so the short format gets
                // only the message and additional text; for row 12, column 3 the long format
                // receives the message, 12, 3 and the additional text.
                if (err.RowNo == 0 && err.ColNo == 0)
                {
                    format = WordCtrl.GetWord((int)eWordIDs.ErrDevicePropertySaveLoadFormNoRowCol);
                    errorMessage = string.Format(format, message, err.AddtionalErrorText);
                }
                else
                {
                    format = WordCtrl.GetWord((int)eWordIDs.ErrDevicePropertySaveLoadForm);
                    errorMessage = String.Format(format, 
                        message, err.RowNo,
                        err.ColNo,
                        err.AddtionalErrorText);
                }
            }
            else
            {
                // Any other object type is shown through its own ToString.
                errorMessage = errorInformation.ToString();
            }
            return errorMessage;
        }

        #endregion



        #region ApplyErrorList  エラー情報ListViewに反映
        /// <summary>
        /// エラー情報ListViewに反映
        /// </summary>
        protected override void ApplyErrorList()
        {
            // The count is read once and indexes 0 to maxCount-1 are tried; entries for which
            // GetErrInfo returns false are skipped, but numbering uses i, so row numbers can jump.
            int maxCount = m_errInfoCtrl.GetCount();
            ListViewItem subItem = null;
            ErrorInformation errInfo = null;

            for (int i = 0; i < maxCount; i++)
            {
                // This is reset on each pass so an earlier entry's message never carries over; it
                // stays null when the entry has no ErrorObject.
                StringBuilder messageWord = null;
                if (m_errInfoCtrl.GetErrInfo(i, ref errInfo))
                {
                    // A new ListViewItem already holds one subitem for its own text, and adding
                    // three more gives four; indexes 0 to 2 fill the No., address or file name,
                    // and message columns.
                    subItem = new ListViewItem();

                    // 列の数を設定
                    for (int setCols = 0; setCols < 3; setCols++)
                        subItem.SubItems.Add(string.Empty);

                    // No.列 1～
                    subItem.SubItems[0].Text = Convert.ToString(i + 1);
                    // 機器IPアドレス列
                    if (null == errInfo.ErrorObject)
                    {
                        // With no error object, the address column shows the entry's IPv4 address.
                        subItem.SubItems[1].Text = ConvertIp.ToString(errInfo.IPv4Address);
                    }
                    else
                    {
                        // Error objects other than file errors leave this column empty but still
                        // supply the message below.
                        if (typeof(FileErrorInformation) == errInfo.ErrorObject.GetType())
                        {
                            FileErrorInformation fileInfo = (FileErrorInformation)errInfo.ErrorObject;
                            subItem.SubItems[1].Text = fileInfo.FileName;
                        }
                        messageWord = new StringBuilder(GetErrorText(errInfo.TaskCode, errInfo.ErrorObject));
                        
                    }

                    // Only entries without an error object reach the code overload here.
                    if (messageWord == null)
                    {
                        // エラー内容：詳細 のワードを取得
                        messageWord = new StringBuilder(GetErrorText(errInfo.TaskCode, errInfo.ErrorCode));
                    }
                    // The extra text is appended directly, with no separator.
                    if (!string.IsNullOrEmpty(errInfo.ErrorText))
                    {
                        messageWord.Append(errInfo.ErrorText);
                    }

                    subItem.SubItems[2].Text = messageWord.ToString();
                    // Rows are added in controller order.
                    this.lstVwError.Items.Add(subItem);

                } // if

            } // for

        } // ApplyErrorList
        #endregion ApplyErrorList

        #endregion

        #region Disposeメソッド

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on managed disposal; the base class then
            // disposes the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lstVwError = new ListView();
            this.btnOK = new Button();
            this.btnSave = new Button();
            this.SuspendLayout();
            // 
            // lstVwError
            // 
            this.lstVwError.FullRowSelect = true;
            this.lstVwError.Location = new System.Drawing.Point(13, 13);
            this.lstVwError.Name = "lstVwError";
            this.lstVwError.Size = new System.Drawing.Size(560, 265);
            this.lstVwError.TabIndex = 0;
            this.lstVwError.UseCompatibleStateImageBehavior = false;
            this.lstVwError.View = View.Details;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(255, 293);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(498, 293);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ErrorInfoForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(54, 84, 120);
            this.ClientSize = new System.Drawing.Size(585, 331);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstVwError);
            this.Font = new System.Drawing.Font("Arial", 8);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorInfoForm";
            this.ShowInTaskbar = false;
            this.Text = "WizardConfirmErrorForm";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
