/*
 * A wizard page (page 4) that shows and edits the emergency recording settings of the selected
 * recorder. It has a recording-time combo box and a list of the recorder's registered cameras,
 * showing each camera's emergency recording, sound and SD memory values. Load, Shown and
 * UpdateWizardPage ask the urgency recording menu page for the selected recorder and pass it to
 * ChangedSelectRecorder. That method first writes the combo value back into the previous recorder
 * through ApplyDeviceProperty, then rebuilds the combo and the list. The Edit button opens a
 * dialog for the selected camera, can copy its settings to matching cameras, and then rebuilds the
 * list through the same path.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// ウィザード画面_緊急録画設定
    /// </summary>
    public class WizardUrgencyRecordingUserCtrl : CommonWizardUserControl
    {
        /// <summary>
        /// ウィザード画面_緊急録画設定ラベル定義
        /// </summary>
        private enum eLabelUrgencyRecording
        {
            /// <summary>
            /// Each non-dummy value is a word ID given to CmnApp.WordCtrl.GetWord, which returns
            /// the localized text for a label, the button or the "/" placeholder.
            /// </summary>
            Dummy = 0,
            _ellblRecTime = 11510042,   // 録画時間
            _elblEmergencyRec = 304002, // 緊急録画設定
            _elblSetProgramNo = 200096, // 設定台数
            ButtonEdit = 30000103,      // 編集
            BarBar = 10000002,          // "/"
        }
        /// <summary>
        /// ウィザード画面_緊急録画設定_緊急録画設定リスト
        /// </summary>
        private enum elstVwEmergencyRec
        {
            /// <summary>
            /// Column header word IDs, listed in the same order as the constructor adds the columns
            /// and as ChangedSelectRecorder adds each row's sub-items.
            /// </summary>
            Dummy = 0,
            elstVwEmergencyRec_No = 30000121,   //No.
            elstVwEmergencyRec_CAMERA = 30000122,   //CAMERA
            elstVwEmergencyRec_IP = 10230003,   //IPアドレス
            elstVwEmergencyRec_Compression = 200345,    //画像圧縮方式
            elstVwEmergencyRec_Audio = 10300016, //音声
            elstVwEmergencyRec_EmergencyRec = 304015,  //緊急録画記録
            elstVwEmergencyRec_RecSound = 304016,    //録音
            elstVwEmergencyRec_SD = 201237,   //SDメモリーカード
        }
        /// <summary>
        /// ウィザード画面_緊急録画設定 文字列取得タイプ
        /// </summary>
        private enum eUrgencyGetStringType
        {
            _eUrgency_ComString = 0,
            _eUrgency_RecString = 1,
        }

        /// <summary>
        /// 選択レコーダ変更デリゲート
        /// </summary>
        /// <param name="propRec">選択レコーダプロパティクラス</param>
        public delegate void ChangedSelectRecorderDelegate(PropRecorder propRec);
        /// <summary>選択レコーダプロパティクラス</summary>
        protected PropRecorder m_propRec = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRecTime;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds the recorder's emergency recording time as an internal value; InitForm and
        /// unsupported models set it to -1 and disable it.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbRecTime;
        private System.Windows.Forms.Label lblEmergencyRec;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblSetProgramSum;
        /// <summary>
        /// Each row's Text is the 1-based slot number in RegistCamera, and its Tag holds the
        /// matching PropCamera; btnEdit_Click relies on both.
        /// </summary>
        private System.Windows.Forms.ListView lstVwEmergencyRec;
        /// <summary>
        /// Shows the recorder's model and IP name, set by ChangedSelectRecorder and cleared by
        /// InitForm.
        /// </summary>
        private System.Windows.Forms.Label lblNDRname;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WizardUrgencyRecordingUserCtrl()
        {
            // The controls are created here, so this call must come before the font update and the
            // label assignments that use them.
            InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            // 静的ラベル表示          
            this.lblRecTime.Text = CmnApp.WordCtrl.GetWord((int)eLabelUrgencyRecording._ellblRecTime);
            this.lblEmergencyRec.Text = CmnApp.WordCtrl.GetWord((int)eLabelUrgencyRecording._elblEmergencyRec);
            this.btnEdit.Text = CmnApp.WordCtrl.GetWord((int)eLabelUrgencyRecording.ButtonEdit);
            // 画面内容初期化
            this.InitForm();
            // 緊急録画設定リスト ヘッダ設定
            string header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_No);
            // Widths are in pixels; the eight columns must stay in the order that
            // ChangedSelectRecorder adds sub-items, or values land under the wrong headers.
            int nColumnWidth = 35;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_CAMERA);
            nColumnWidth = 85;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_IP);
            nColumnWidth = 110;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_Compression);
            nColumnWidth = 100;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_Audio);
            nColumnWidth = 70;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_EmergencyRec);
            nColumnWidth = 100;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_RecSound);
            nColumnWidth = 70;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            header = CmnApp.WordCtrl.GetWord((int)elstVwEmergencyRec.elstVwEmergencyRec_SD);
            nColumnWidth = 110;
            this.lstVwEmergencyRec.Columns.Add(header, nColumnWidth);
            //Visibleプロパティに明示的にFalseを設定しときます。
            this.Visible = false;
        }

        /// <summary>
        /// ウィザードページ番号取得
        /// </summary>
        /// <returns>ページ番号(4)</returns>
        public override int GetPageNo()
        {
            // Fixed page number of this page within the wizard.
            return 4;
        }

        /// <summary>
        /// 画面上のデバイスプロパティに入力された値を適用する
        /// </summary>
        public override void ApplyDeviceProperty()
        {
            // No recorder is held, either because none is selected or because its model is not
            // supported, so there is nothing to write back.
            if (m_propRec == null)
            {
                return;
            }
            // Stores the combo's internal value, not its display text; ChangedSelectRecorder calls
            // this before replacing m_propRec so a pending choice is not lost.
            m_propRec.EmergencyRecTime = cmbRecTime.GetInternalVal();
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">呼出し元から渡されるデータを格納するオブジェクト</param>
        private void WizardUrgencyRecordingUserCtrl_Load(object sender, EventArgs e)
        {
            // The constructor sets Visible to false, and ChangedSelectRecorder returns early while
            // the control is hidden, so this call only fills the page if the control is already
            // visible.
            UpdateWizardPage(CommonDefine.eUpdateRecTypes.UpdateRecorder, null);
        }
        
        /// <summary>
        /// 選択レコーダ変更
        /// </summary>
        /// <param name="propRec">選択レコーダプロパティクラス</param>
        public void ChangedSelectRecorder(PropRecorder propRec)
        {
            // Single-argument form used after editing; it forwards with REC_APPLY_ALL as the
            // update type.
            ChangedSelectRecorder(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, propRec);
            return;
        }
        /// <summary>
        /// 選択レコーダ変更
        /// </summary>
        /// <param name="updtTyp">更新タイプ</param>
        /// <param name="propRec">選択レコーダプロパティクラス</param>
        public void ChangedSelectRecorder(CommonDefine.eUpdateRecTypes updtTyp, PropRecorder propRec)
        {
            // A hidden page skips everything, including the write-back, so m_propRec keeps the old
            // recorder until the page is refreshed while visible.
            if (this.Visible == false)
            {
                return;
            }
            // Edit stays disabled until a row is selected; selecting the first row below raises
            // SelectedIndexChanged, which enables it again.
            this.btnEdit.Enabled = false;
            if (m_propRec != null)
            {
                // Saves the combo value into the recorder being left. When the same recorder is
                // passed again, this saves the current combo choice before the combo is rebuilt
                // from it.
                ApplyDeviceProperty();

            }
            m_propRec = propRec;
            // 緊急録画設定リストクリア
            lstVwEmergencyRec.Items.Clear();
            // The combo stays disabled and the list stays empty when no recorder is given.
            this.cmbRecTime.Enabled = false;
            if (propRec == null)
            {
                return;
            }
            this.cmbRecTime.Enabled = true;

            // Option type whose entries supply the choices for the recording-time combo.
            int nDatType = (int)(eSaOptionsRecorder.RECODER_URGENT_EXTABLISH_TM);
            int nDatCount = 0;
            int nDatStart = 0;
            int nSetVal = 0;
            // Each supported model uses its own slice of the option entries: NV_SP2500 and
            // NV_SP2000 use entries 0 to 28, NV_SP1500 uses 29 to 40 (start 29, count 12), and
            // NV_SP500 uses 41 to 52.
            if (((ModelRecorder)propRec.ModelNo == ModelRecorder.NV_SP2500 ) || ((ModelRecorder)propRec.ModelNo == ModelRecorder.NV_SP2000 ))
            {
                nDatStart = 0;
                nDatCount = 29;
            }
            else if ((ModelRecorder)propRec.ModelNo == ModelRecorder.NV_SP1500)
            {
                nDatStart = 29;
                nDatCount = 12;
            }
            else if ((ModelRecorder)propRec.ModelNo == ModelRecorder.NV_SP500)
            {
                nDatStart = 41;
                nDatCount = 12;
            }
            else
            {
                // Any other model empties and disables the combo and drops m_propRec, so later
                // ApplyDeviceProperty calls do nothing and the list stays empty.
                this.cmbRecTime.SetInternalVal(-1);
                this.cmbRecTime.Enabled = false;
                m_propRec = null;
                return;
            }

            // 緊急録画時間
            nSetVal = propRec.EmergencyRecTime;
            // Passes the model, option type, slice start and count, and the recorder's stored
            // value to the base-class helper that fills cmbRecTime.
            AddItem((ModelRecorder)propRec.ModelNo, (eSaOptionsRecorder)nDatType, cmbRecTime, nDatStart, nDatCount, nSetVal, 1);

            // 緊急録画設定リストへ追加
            ListViewItem item = null;
            PropCamera pc = null;
            // The index i selects both the RegistCamera slot and the EmergencyRecRate slot, and is
            // shown as i + 1. Skipped slots leave gaps in the numbering: with only slots 0 and 2
            // registered, the rows show 1 and 3.
            for (int i = 0; i < propRec.RegistCamera.Length; i++)
            {
                RegistCameraInfo record = propRec.RegistCamera[i];
                if (record.m_bRegistCamera == false)
                    continue;
                // A camera whose property record cannot be found gets no row, so the row count can
                // be lower than the number of registered slots.
                if (MainApp.DevicePropertyCtrl.FindPropertyCamera(record.IpAddrInfo, record.ModelNo, ref pc) == false)
                    continue;
                // "{0,2:d}" right-aligns the number to width 2, so i = 0 gives " 1"; btnEdit_Click
                // parses this text back into a slot index, and the leading space is accepted.
                item = new ListViewItem(String.Format("{0,2:d}", i + 1));
                item.SubItems.Add(PropRecorder.GetModelName(eSaDeviceKinds.Camera, pc.ModelNo));//機種
                item.SubItems.Add(ConvertIp.ToString(pc.IpAddrInfo.IpAddr));//IPアドレス

                item.SubItems.Add(pc.GetValueToString((int)ePropCameraProperty.CAMERA_IMAGE_COMPRESSION, record.ImageCompression));//画像圧縮方式
                string sAudio = string.Empty;
                // Cameras that do not support audio recording show the "/" word instead of an
                // audio value.
                if (pc.IsSupportProperty((int)ePropCameraProperty.CAMERA_RECORD_AUDIO) == true)
                {
                    sAudio = pc.GetValueToString((int)ePropCameraProperty.CAMERA_RECORD_AUDIO);       
                }
                else
                {
                    sAudio = CmnApp.WordCtrl.GetWord((int)eLabelUrgencyRecording.BarBar);
                }
                item.SubItems.Add(sAudio);//音声

                //緊急録画記録
                item.SubItems.Add(MainApp.RecString.GetString((ModelRecorder)m_propRec.ModelNo, eSaOptionsRecorder.RECODER_URGENT_EXTABLISH_REC_TM, m_propRec.EmergencyRecRate[i].EmergencyRecRate));
                
                //録音
                item.SubItems.Add(MainApp.RecString.GetString((ModelRecorder)m_propRec.ModelNo, eSaOptionsRecorder.RECODER_URGENT_EXTABLISH_SEC, m_propRec.EmergencyRecRate[i].SoundRec));                

                //SDメモリーカード
                if (record.ImageCompression == 0)
                {
                    // The stored SD rate is shown only for cameras with compression value 0.
                    item.SubItems.Add(MainApp.RecString.GetString((ModelRecorder)m_propRec.ModelNo, eSaOptionsRecorder.RECODER_URGENT_EXTABLISH_SD_TM, m_propRec.EmergencyRecRate[i].SDMemoryRecRate));
                }
                else
                {
                    // Cameras with any other compression value always show the text for fixed
                    // value 14, the same value that btnEdit_Click treats specially when copying.
                    item.SubItems.Add(MainApp.RecString.GetString((ModelRecorder)m_propRec.ModelNo, eSaOptionsRecorder.RECODER_URGENT_EXTABLISH_SD_TM, 14));
                }

                // Stores the camera so the edit dialog gets it without another lookup.
                item.Tag = pc;

                this.lstVwEmergencyRec.Items.Add(item);
            }
            this.lblNDRname.Text = CommonControl.ConvertRecModelIPName(propRec.ModelNo,propRec.IpAddrInfo);
            // With a count word W, 3 rows and 16 slots, the label reads "W  3/ 16"; the total is
            // the slot count, not the number of registered cameras.
            this.lblSetProgramSum.Text = string.Format("{0:s}  {1:d}/ {2:d}", CmnApp.WordCtrl.GetWord((int)eLabelUrgencyRecording._elblSetProgramNo), lstVwEmergencyRec.Items.Count, propRec.RegistCamera.Length.ToString());
            if (0 < lstVwEmergencyRec.Items.Count)
            {
                // Selecting the first row raises SelectedIndexChanged, which enables Edit.
                lstVwEmergencyRec.Items[0].Selected = true;
                lstVwEmergencyRec.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// "編集"ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">呼出し元から渡されるデータを格納するオブジェクト</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // With no row selected there is nothing to edit.
            if (0 >= lstVwEmergencyRec.SelectedItems.Count)
            {
                return;
            }
            ListViewItem selectedItem = lstVwEmergencyRec.SelectedItems[0];
            int selectedIndex = selectedItem.Index;
            PropCamera pc = (PropCamera)selectedItem.Tag;
            // The slot index comes from the No. column, not from the row position, so it stays
            // correct when slots are skipped: the row showing " 3" gives nIdx 2.
            int nIdx = Convert.ToInt32(lstVwEmergencyRec.SelectedItems[0].Text) - 1;

            EditSubEmergencyRecForm editSubForm = new EditSubEmergencyRecForm(m_propRec, nIdx, pc);
            // On Cancel the dialog is disposed and neither the copy step nor the list rebuild
            // runs.
            if (DialogResult.Cancel == editSubForm.ShowDialog())
            {
                editSubForm.Dispose();
                return;
            }
            //すべてのカメラに適用
            if (editSubForm.chkAllCam.Checked)
            {
                // Other slots receive the copy only if they are flagged for emergency recording
                // and have the same compression value as the edited slot.
                for (int i = 0; i < m_propRec.EmergencyRecRate.Length; i++)
                {
                   
                    // Copies the edited camera's settings to every other emergency-recording camera
                    // with the same compression value.
                    if ((i != nIdx) && (m_propRec.EmergencyRecRate[i].m_bEmergencyRecording == true) && (m_propRec.RegistCamera[i].ImageCompression == m_propRec.RegistCamera[nIdx].ImageCompression))
                    {
                        //録画時間
                        m_propRec.EmergencyRecRate[i].EmergencyRecRate = m_propRec.EmergencyRecRate[nIdx].EmergencyRecRate;

                        //録音
                        int SoundRec;
                        // A source sound value of 2 is copied as 1; any other value is copied
                        // unchanged.
                        if (2== m_propRec.EmergencyRecRate[nIdx].SoundRec)
                        { 
                            SoundRec=1;
                        }
                        else
                        {
                            SoundRec = m_propRec.EmergencyRecRate[nIdx].SoundRec;
                        }
                        
                        // Only cameras that pass chkAudio for this recorder receive the sound
                        // value.
                        if (CommonWizardUserControl.chkAudio(m_propRec.RegistCamera[i].ModelNo,m_propRec))
                            m_propRec.EmergencyRecRate[i].SoundRec = SoundRec;

                        //SD設定
                        int nSDRec;
                        // A source SD value of 14 is not copied directly but replaced by a
                        // model-dependent value: 6 for ND200, 0 for ND300 and ND300A, and 10 for
                        // any other model.
                        if (14 == m_propRec.EmergencyRecRate[nIdx].SDMemoryRecRate)
                        {
                            if ((int)ModelRecorder.ND200 == m_propRec.ModelNo)
                            {
                                nSDRec = 6;
                            }
                            else if (m_propRec.ModelNo == (int)ModelRecorder.ND300 || (int)ModelRecorder.ND300A == m_propRec.ModelNo)
                            {
                                nSDRec = 0;
                            }
                            else 
                            {
                                nSDRec = 10;
                            }
                        }
                        else
                        {
                            nSDRec = m_propRec.EmergencyRecRate[nIdx].SDMemoryRecRate;
                        }

                        // Only cameras that pass chkSDMemory for their model, compression and
                        // address receive the SD value.
                        if (CommonWizardUserControl.chkSDMemory(m_propRec.RegistCamera[i].ModelNo,m_propRec.RegistCamera[i].ImageCompression,m_propRec.RegistCamera[i].IpAddrInfo))
                            m_propRec.EmergencyRecRate[i].SDMemoryRecRate = nSDRec;

                     }
                }
            }
            // Disposed only after chkAllCam has been read above.
            editSubForm.Dispose();
            //リストの更新
            this.ChangedSelectRecorder(m_propRec);
            // Restores the selection by row position, guarded in case the rebuilt list has fewer
            // rows.
            if (selectedIndex < lstVwEmergencyRec.Items.Count)
            {
                this.lstVwEmergencyRec.Items[selectedIndex].Selected = true;
            }
        }
        /// <summary>
        /// リスト表示値変換
        /// </summary>
        /// <param name="sSubItem">サブアイテム</param>
        private string ConvertSubUserManageString(object sSubItem)
        {
            // Returns the argument's ToString(); a null argument throws NullReferenceException.
            string sRes = sSubItem.ToString();

            return (sRes);
        }
        /// <summary>
        /// 「緊急録画設定」リスト選択変更
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">呼出し元から渡されるデータを格納するオブジェクト</param>
        private void lstVwEmergencyRec_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アイテムが選択されている場合のみ編集ボタンを有効にする
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                // Edit is enabled exactly when a row is selected; MultiSelect is false, so at most
                // one row can be selected.
                this.btnEdit.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
            }
        }
        /// <summary>
        /// ウィザード画面更新
        /// <remarks>オブジェクト、シンプルの更新を行う</remarks>
        /// </summary>
        /// <param name="updtTyp">更新タイプ</param>
        /// <param name="chgInfo">更新情報</param>
        public override void UpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            // On recorder deletion the page is cleared and the recorder is dropped without writing
            // the combo value back.
            if (CommonDefine.eUpdateRecTypes.DeleteRecorder == updtTyp)
            {
                //レコーダ削除時
                this.InitForm();
                m_propRec = null;
                return;
            }

            // The urgency recording menu page supplies the currently selected recorder.
            MenuPageUrgencyRec menuPage = (MenuPageUrgencyRec)MainApp.MainForm.GetMenuPage((int)WizardPageInfomation.eWizardPageNo.WIZARD_URGENCY_REC);
            // Every other update type re-reads the selection and rebuilds the page from it.
            ChangedSelectRecorder(updtTyp, menuPage.GetSelectedRecorder());
            return;
        }
        /// <summary>
        /// 画面内容クリア
        /// </summary>
        protected void InitForm()
        {
            // Returns the page to its empty state: no name, combo set to -1 and disabled, no rows,
            // Edit disabled and a bare "/" count.
            this.lblNDRname.Text = string.Empty;
            this.cmbRecTime.SetInternalVal(-1);
            this.cmbRecTime.Enabled = false;
            this.lstVwEmergencyRec.Items.Clear();
            this.btnEdit.Enabled = false;
            this.lblSetProgramSum.Text = "/";
        }

        /// <summary>
        /// 画面が表示されたときの呼出し
        /// </summary>
        public override void Shown()
        {
            // Each time the page is shown it is rebuilt from the current selection, first saving
            // any combo choice into the previously held recorder.
            UpdateWizardPage(CommonDefine.eUpdateRecTypes.UpdateRecorder, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on explicit disposal and only if the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで作成されたコード
        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRecTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbRecTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblEmergencyRec = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblSetProgramSum = new System.Windows.Forms.Label();
            this.lstVwEmergencyRec = new System.Windows.Forms.ListView();
            this.lblNDRname = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRecTime
            // 
            this.lblRecTime.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblRecTime.ForeColor = System.Drawing.Color.White;
            this.lblRecTime.Location = new System.Drawing.Point(13, 61);
            this.lblRecTime.Name = "lblRecTime";
            this.lblRecTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblRecTime.Size = new System.Drawing.Size(270, 32);
            this.lblRecTime.TabIndex = 0;
            this.lblRecTime.Text = "録画時間";
            this.lblRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel1.Controls.Add(this.cmbRecTime);
            this.panel1.Location = new System.Drawing.Point(283, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 32);
            this.panel1.TabIndex = 0;
            // 
            // cmbRecTime
            // 
            this.cmbRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecTime.FormattingEnabled = true;
            this.cmbRecTime.Location = new System.Drawing.Point(6, 6);
            this.cmbRecTime.Name = "cmbRecTime";
            this.cmbRecTime.Size = new System.Drawing.Size(171, 20);
            this.cmbRecTime.TabIndex = 0;
            // 
            // lblEmergencyRec
            // 
            this.lblEmergencyRec.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblEmergencyRec.ForeColor = System.Drawing.Color.White;
            this.lblEmergencyRec.Location = new System.Drawing.Point(13, 118);
            this.lblEmergencyRec.Name = "lblEmergencyRec";
            this.lblEmergencyRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblEmergencyRec.Size = new System.Drawing.Size(712, 32);
            this.lblEmergencyRec.TabIndex = 2;
            this.lblEmergencyRec.Text = "緊急録画設定";
            this.lblEmergencyRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel2.Controls.Add(this.btnEdit);
            this.panel2.Controls.Add(this.lblSetProgramSum);
            this.panel2.Controls.Add(this.lstVwEmergencyRec);
            this.panel2.Location = new System.Drawing.Point(13, 148);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(712, 418);
            this.panel2.TabIndex = 1;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(625, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblSetProgramSum
            // 
            this.lblSetProgramSum.AutoSize = true;
            this.lblSetProgramSum.ForeColor = System.Drawing.Color.Black;
            this.lblSetProgramSum.Location = new System.Drawing.Point(3, 398);
            this.lblSetProgramSum.Name = "lblSetProgramSum";
            this.lblSetProgramSum.Size = new System.Drawing.Size(19, 12);
            this.lblSetProgramSum.TabIndex = 2;
            this.lblSetProgramSum.Text = " / ";
            // 
            // lstVwEmergencyRec
            // 
            this.lstVwEmergencyRec.FullRowSelect = true;
            this.lstVwEmergencyRec.HideSelection = false;
            this.lstVwEmergencyRec.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwEmergencyRec.Location = new System.Drawing.Point(5, 1);
            this.lstVwEmergencyRec.MultiSelect = false;
            this.lstVwEmergencyRec.Name = "lstVwEmergencyRec";
            this.lstVwEmergencyRec.Size = new System.Drawing.Size(610, 386);
            this.lstVwEmergencyRec.TabIndex = 0;
            this.lstVwEmergencyRec.UseCompatibleStateImageBehavior = false;
            this.lstVwEmergencyRec.View = System.Windows.Forms.View.Details;
            this.lstVwEmergencyRec.SelectedIndexChanged += new System.EventHandler(this.lstVwEmergencyRec_SelectedIndexChanged);
            // 
            // lblNDRname
            // 
            this.lblNDRname.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.lblNDRname.ForeColor = System.Drawing.Color.White;
            this.lblNDRname.Location = new System.Drawing.Point(13, 1);
            this.lblNDRname.Name = "lblNDRname";
            this.lblNDRname.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNDRname.Size = new System.Drawing.Size(712, 33);
            this.lblNDRname.TabIndex = 5;
            this.lblNDRname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WizardUrgencyRecordingUserCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(54, 83, 120);
            this.Controls.Add(this.lblNDRname);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblEmergencyRec);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblRecTime);            
            this.Name = "WizardUrgencyRecordingUserCtrl";
            this.Size = new System.Drawing.Size(738, 585);
            this.Load += new System.EventHandler(this.WizardUrgencyRecordingUserCtrl_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
