/*
 * Lets the user edit the emergency-recording settings of one recorder channel: the emergency
 * recording rate, voice recording on or off, and the SD memory recording rate. The constructor
 * stores the recorder and camera property objects and the channel index, builds the window title,
 * and points the shared thumbnail state in MainApp.DeviceControl.ThumbCamInfo at this camera. The
 * Load handler fills both combo boxes from the recorder options, selects the stored values, and
 * then enables or disables controls through PossibleSetVoice and PossibleSetSdRate. The three
 * change handlers keep applying those rules once m_bLoadCombo is true, and btnSave_Click writes
 * the result back into m_PropRec. The thumbnail is fetched in the background: btnUpdate_Click
 * starts the watch timer, and OnWatchTimerTick shows the image and stops the timer.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SystemAdmin.Properties;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;

using AcDocument = Lorvolin.Bus.AdminConsole.AcDocument;
using AcProtocol = Lorvolin.Bus.AdminConsole.AcProtocol;


namespace SystemAdmin
{
    /// <summary>
    /// 緊急録画データ編集
    /// </summary>
    public partial class EditSubEmergencyRecForm : CommonForm
    {
        /// <summary>
        /// WordID
        /// </summary>
        public enum eWordID
        {
            Dummy = 0,
            /// <summary>
            /// Values are word IDs passed to CmnApp.WordCtrl.GetWord; NO and WINTITLE_VOICE supply
            /// the fixed words of the window title built in the constructor.
            /// </summary>
            WINTITLE_VOICE = 10300016,                 // 音声
            NO = 30000121,
        }

        /// <summary>
        /// Word IDs for the localized captions that the Load handler assigns, one member per label,
        /// radio button, check box or button.
        /// </summary>
        private enum eLabelEmergencRec
        {
            _elblEmergencyRecRate = 304015,
            _elblVoice = 304016,
            _elblSDRec = 201237,
            _eradioVoiceON = 10200003,
            _eradioVoiceOFF = 10200004,
            _echkAllCam = 201238,
            _ebtnSave = 30000110,
            _ebtnCancel = 10200041,
        }

        /// <summary>
        /// 言語取得先の指定
        /// </summary>
        private enum eUrgencyGetStringType
        {
            _eUrgency_ComString = 0,            // パソコン共通データから取得
            _eUrgency_RecString,                // 本体バージョンアップ時に使用するデータから取得
        }

        /// <summary>
        /// Recorder property whose RegistCamera and EmergencyRecRate arrays are indexed by m_nChNo;
        /// btnSave_Click writes the edited values straight into this object, so the caller sees the
        /// changes on the instance it passed in.
        /// </summary>
        private AcDocument.PropRecorder m_PropRec;
        /// <summary>
        /// Zero-based channel index; the title shows it plus one.
        /// </summary>
        private int m_nChNo;
        /// <summary>
        /// Camera property used for the support checks in Load, PossibleSetSdRate and
        /// btnSave_Click, and set as the thumbnail target in the constructor.
        /// </summary>
        private AcDocument.PropCamera m_PropCam;
        /// <summary>
        /// Stays false while Load fills and first selects the combo boxes; all three change
        /// handlers return at once while it is false, so selections made during filling do not
        /// apply the cross-control rules to half-built lists.
        /// </summary>
        private bool m_bLoadCombo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="nChNo"></param>
        public EditSubEmergencyRecForm(AcDocument.PropRecorder propRec, int nChNo, AcDocument.PropCamera propCam)
            : this()
        {
            // プロパティ/録画機
            m_PropRec = propRec;

            // 現在編集中のチャンネル
            m_nChNo = nChNo;

            // プロパティ/カメラ
            m_PropCam = propCam;

            // タイトル作成
            string strTitle = CmnApp.WordCtrl.GetWord((int)eWordID.NO) + "{0,2:d}";
            // The format pads the channel number to width 2 with spaces, e.g. m_nChNo 4 gives " 5"
            // after the NO word.
            string strNo = string.Format(strTitle, m_nChNo + 1);
            // These parts default to empty so the title can still be built when a property object
            // is null.
            string strFormat = "";
            string strModel = "";
            string strIpAddr = "";
            string strVoice = CmnApp.WordCtrl.GetWord((int)eWordID.WINTITLE_VOICE);
            if (null != m_PropRec)
            {
                // The compression text and the model/IP text both come from the recorder's
                // registered-camera entry for this channel.
                strFormat = m_PropCam.GetValueToString((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_ImageCompression, m_PropRec.RegistCamera[nChNo].ImageCompression);
                strIpAddr = CommonControl.ConvertModelIPName(eSaDeviceKinds.Recorder, m_PropRec.RegistCamera[m_nChNo].ModelNo, m_PropRec.RegistCamera[m_nChNo].IpAddrInfo);
            }
            if (null != m_PropCam)
            {
                // If the camera reports the AllowVoice property, its value text is shown;
                // otherwise the text is read from the recorder string table for this recorder
                // model with option index 2.
                if (m_PropCam.IsSupportProperty((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_AllowVoice))
                    strModel = m_PropCam.GetValueToString((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_AllowVoice);
                else
                    strModel = MainApp.RecString.GetString((ModelRecorder)m_PropRec.ModelNo, eSaOptionsRecorder._ProtRecCamComOption, 2);
            }
            // Yields a title of the form "<NO> 5 <model/IP> / <compression> / <voice word> :
            // <voice text>".
            this.Text = strNo + " " + strIpAddr + " / " + strFormat + " / " + strVoice + " : " + strModel;

            // チャンネル指定による録画静止画を要求する
            MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam = m_PropCam;

            // 画質は WEBイメージ:160*120 を取得
            MainApp.DeviceControl.ThumbCamInfo.m_ThumbImgQuality = eSaImageCaptureSizeKinds._WEB;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditSubEmergencyRecForm()
        {
            // InitializeComponent must run first, because UpdateFontAll walks the controls it
            // creates; the parameterized constructor calls this one through this() so the controls
            // exist before the title is set.
            InitializeComponent();

            // Replaces the designer's Arial 8 font on every control with the application's
            // standard face and size.
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
        }

        /// <summary>
        /// ユーザーコントロールロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditSubEmergencyRecUserCtrl_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues btnUpdate_Click to run after Load returns, so the thumbnail
            // download starts once the form is up; the null arguments are not used by the handler.
            if (MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam != null)
                BeginInvoke(new btnUpdate_ClickDelegate(btnUpdate_Click), new object[] { null, null });

            // The designer texts are only defaults and are replaced here by the localized words.
            lblEmergencyRecRate.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._elblEmergencyRecRate);
            lblVoice.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._elblVoice);
            lblSDRec.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._elblSDRec);
            radioVoiceON.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._eradioVoiceON);
            radioVoiceOFF.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._eradioVoiceOFF);
            chkAllCam.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._echkAllCam);
            btnSave.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._ebtnSave);
            btnCancel.Text = CmnApp.WordCtrl.GetWord((int)eLabelEmergencRec._ebtnCancel);

            // リコーダーオプション生成
            RecorderOptionControl coptrec = new RecorderOptionControl();
            // Filled by reference by each option call; the SD call below reuses the same variable.
            int[] nOption = null;
            // Keeps the change handlers inert until both lists are filled and first selected.
            m_bLoadCombo = false;

            // 録画の許容量及び機種.圧縮方式に対応したカメラのオプション取得
            bool bRet = coptrec.GetOptionsByCompress((int)AcProtocol.ProtocolVAST.eRecOptionKind._OptEmergencyRecRate, m_PropRec.RegistCamera[m_nChNo].ImageCompression, ref nOption);
            // When the option lookup fails, this combo gets no items.
            if (bRet)
            {
                for (int ii = 0; ii < nOption.Length; ii++)
                {
                    // Each option value is shown with its text from the recorder string table for
                    // this recorder model; ComboItem keeps the numeric Value, which is later
                    // matched against stored settings and saved.
                    string strValue = MainApp.RecString.GetString((ModelRecorder)m_PropRec.ModelNo, eSaOptionsRecorder._ProtRecGetEmergRecRateList, nOption[ii]);
                    cmbEmergencyRecRate.Items.Add(new ComboItem(nOption[ii], strValue));
                }
            }

            // 録画の許容量及び機種に対応したリコーダーのオプション取得
            bRet = coptrec.GetOptionsByRecCamCompress(
                    (int)AcProtocol.ProtocolVAST.eRecOptionKind._OptRecCamCompress,
                    m_PropRec.ModelNo,
                    m_PropRec.RegistCamera[m_nChNo].ImageCompression,
                    m_PropRec.RegistCamera[m_nChNo].ModelNo,
                    ref nOption);
            // Same filling for the SD rate list, using options chosen by recorder model,
            // compression and camera model.
            if (bRet)
            {
                for (int ii = 0; ii < nOption.Length; ii++)
                {
                    string strValue = MainApp.RecString.GetString((ModelRecorder)m_PropRec.ModelNo, eSaOptionsRecorder._ProtRecGetSdmRecRateList, nOption[ii]);
                    cmbSDRec.Items.Add(new ComboItem(nOption[ii], strValue));
                }
            }

            // Both lists must hold at least one item here; setting index 0 on an empty ComboBox
            // throws ArgumentOutOfRangeException.
            cmbEmergencyRecRate.SelectedIndex = 0;
            cmbSDRec.SelectedIndex = 0;

            // 初期データ設定
            cmbEmergencyRecRate.SelectedIndexChanged += new EventHandler(cmbEmergencyRecRate_SelectedIndexChanged);
            cmbEmergencyRecRate_SelectedIndexChanged(null, new EventArgs());

            cmbSDRec.SelectedIndexChanged += new EventHandler(cmbSDRec_SelectedIndexChanged);
            cmbSDRec_SelectedIndexChanged(null, new EventArgs());

            // From here on, selection changes run the handlers, so the stored rate selected just
            // below can change the SD selection and the voice buttons before the stored SD value
            // is applied.
            m_bLoadCombo = true;

            // Finds the list position of the stored value; if it is not found, nTarget stays 0 and
            // the first item is used. For example, with item values [1, 5, 12] and a stored value
            // of 12, index 2 is selected.
            int nTarget = 0;
            int nRec = m_PropRec.EmergencyRecRate[m_nChNo].EmergencyRecRate;
            for (int ii = 0; ii < cmbEmergencyRecRate.Items.Count; ii++)
            {
                ComboItem item = (ComboItem)cmbEmergencyRecRate.Items[ii];
                if (item.Value == nRec)
                {
                    nTarget = ii;
                    break;
                }
            }
            // Checks that the list is not empty before selecting.
            if (cmbEmergencyRecRate.Items.Count > nTarget)
                cmbEmergencyRecRate.SelectedIndex = nTarget;

            // Same lookup for the stored SD memory rate.
            nRec = m_PropRec.EmergencyRecRate[m_nChNo].SDMemoryRecRate;
            nTarget = 0;
            for (int ii = 0; ii < cmbSDRec.Items.Count; ii++)
            {
                ComboItem item = (ComboItem)cmbSDRec.Items[ii];
                if (item.Value == nRec)
                {
                    nTarget = ii;
                    break;
                }
            }
            if (cmbSDRec.Items.Count > nTarget)
                cmbSDRec.SelectedIndex = nTarget;


            // SDメモリー録画フレームレートの設定コンボボックス無効
            if (1 == cmbSDRec.Items.Count)
            {
                cmbSDRec.SelectedIndex = 0;
                cmbSDRec.Enabled = false;
            }
            else
            {
                // 機種判別に使用
                // 圧縮記録
                if (m_PropRec.RegistCamera[m_nChNo].ImageCompression == 0)
                {
                    // サポートしている音声設定・画像圧縮の場合
                    if ((m_PropCam.IsSupportProperty((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_EnaVoice)) &&
                        (m_PropCam.IsSupportProperty((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_ImageQualityMode)))
                    {
                        // With compression 0, a camera whose voice setting is 1 and whose quality
                        // mode is 3 (JPEG, per the comment below) gets the first SD option,
                        // locked.
                        int nVoiceRec = (int)m_PropCam.GetValue((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_EnaVoice);
                        int nMjpeg = (int)m_PropCam.GetValue((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_ImageQualityMode);

                        // カメラの音声記録が「記録する」かつ記録モードがJPEGの時
                        if ((1 == nVoiceRec) && (3 == nMjpeg))
                        {
                            cmbSDRec.SelectedIndex = 0;
                            cmbSDRec.Enabled = false;
                        }
                    }
                }
            }

            // 設定録画機の音声データで分岐(音声記録設定有無が「記録しない」の場合 SDメモリー録画／音声記録のみ処理)
            if (m_PropRec.EmergencyRecRate[m_nChNo].SoundRec == 0)
            {
                // A stored SoundRec of zero checks ON and any other value checks OFF; because the
                // guard is now true, this fires radioVoiceON_CheckedChanged, which may change and
                // lock the SD selection.
                radioVoiceON.Checked = true;
            }
            else
            {
                radioVoiceOFF.Checked = true;
            }

            // 音声設定有無が「記録しない」の場合は、以下の処理は行わない
            // オプション設定可否の確認(緊急録画情報のみ)
            if (m_PropRec.EmergencyRecRate[m_nChNo].SoundRec != 0)
            {
                // 録画機の仕様と音声記録の設定によって、音声ボタンの有効・無効を切替える
                if (!PossibleSetVoice(m_PropRec.ModelNo, m_PropRec.Version, m_PropRec.RegistCamera[m_nChNo].ModelNo,
                                    m_PropRec.EmergencyRecRate[m_nChNo].EmergencyRecRate, m_PropRec.EmergencyRecRate[m_nChNo].SDMemoryRecRate))
                {
                    // When voice cannot be set, both buttons are locked and OFF is forced.
                    radioVoiceON.Enabled = false;
                    radioVoiceOFF.Enabled = false;
                    radioVoiceOFF.Checked = true;
                }
                else
                {
                    radioVoiceON.Enabled = true;
                    radioVoiceOFF.Enabled = true;
                }
            }

            // SDメモリー録画フレームレート
            // SDメモリー録画フレームレートが「記録しない」以外のみ処理
            nRec = m_PropRec.EmergencyRecRate[m_nChNo].SDMemoryRecRate;
            // The SD check below runs only when the stored SD value is 0, 6, 10 or 14.
            if (nRec == 0 ||
                (nRec == 6 ||
                (nRec == 10 ||
                (nRec == 14))))
            {
                if (!PossibleSetSdRate(m_PropRec.RegistCamera[m_nChNo].ModelNo, m_PropRec.RegistCamera[m_nChNo].ImageCompression, m_PropRec.RegistCamera[m_nChNo].IpAddrInfo,
                                    m_PropRec.EmergencyRecRate[m_nChNo].EmergencyRecRate, m_PropRec.EmergencyRecRate[m_nChNo].SoundRec))
                {
                    // 緊急録画で音声記録の場合 音声記録で「記録しない」の場合は、SD録画無しかSD録画最低レートの設定
                    cmbSDRec.Enabled = false;
                    // The fallback SD value depends on the recorder model: 6 for model 2, 10 for
                    // model 3, otherwise 0; FindComboItem returns -1 when the value is missing,
                    // which clears the selection.
                    if (m_PropRec.ModelNo == 2)
                    {
                        cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 6);
                    }
                    else if (m_PropRec.ModelNo == 3)
                    {
                        cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 10);
                    }
                    else
                    {
                        cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 0);
                    }
                }
                else
                {
                    cmbSDRec.Enabled = true;
                }
            }
            // Refreshing the thumbnail is only offered while online.
            btnUpdate.Enabled = MainApp.Online;
        }

        /// <summary>
        /// 緊急録画記録状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbEmergencyRecRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ロード時のコンボ順番でそれぞれの処理が呼ばれるので、ここで整合が崩れる。
            // SelectedIndexChangedイベント発生時、まだcmbEmergencyRecRate.SelectedIndexは0を設定されてはいるが、
            // cmbEmergencyRecRate.SelectedItemは -1 になっているようだった。
            // よって、cmbEmergencyRecRateで選択されているのは0よりだが、cmbSDRecは-1にされている。
            if (!m_bLoadCombo)
                return;

            // Runs only after Load has finished filling the lists, so a selected item is expected.
            ComboItem item = (ComboItem)cmbEmergencyRecRate.SelectedItem;
            // 緊急録画記録状態(上限フレーム)が"録画しない","前画像"の際にはSDメモリー録画は"記録しない"にし、
            // SD記録フレームレートが使用できない様にする
            if ((item.Value == 1) ||                                  //「記録しない」

                (item.Value == 12))                               //「前画像」
            {
                // For values 1 and 12 (per the comments, "do not record" and "previous image"),
                // voice is forced OFF and the SD selection moves to the recorder model's fallback
                // value, as in Load.
                radioVoiceOFF.Checked = true;
                // 録画機のモデルをチェック
                if (m_PropRec.ModelNo == 2)
                    cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 6);    // 6ips
                else if (m_PropRec.ModelNo == 3)
                    cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 10);      // 15ips
                else
                    cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 0);       // 記録しない
            }
            else if (item.Value == 9) //M型カメラ「VGA(4XGA)圧縮」
            {
                // For value 9, only voice is forced OFF; the SD selection is left as it is.
                radioVoiceOFF.Checked = true;
            }

            // Read after the possible SD change above, so the voice check uses the updated SD
            // value.
            ComboItem itemS = (ComboItem)cmbSDRec.SelectedItem;

            // 音声設定の可不可を設定
            // オプションの指定を有効にする
            if (!PossibleSetVoice(m_PropRec.ModelNo, m_PropRec.Version, m_PropRec.RegistCamera[m_nChNo].ModelNo, item.Value, itemS.Value))
            {
                radioVoiceON.Enabled = false;
                radioVoiceOFF.Enabled = false;
            }
            else
            {
                radioVoiceON.Enabled = true;
                radioVoiceOFF.Enabled = true;
            }

            // SDメモリー録画フレームレートの設定を有効にする
            int nVoice;
            // Taken after the forced OFF above, so a rate that disallows voice is checked with
            // voice disabled.
            if (radioVoiceON.Checked)
            {
                nVoice = (int)eUseVoice.enable;
            }
            else
            {
                nVoice = (int)eUseVoice.disable;
            }

            // The SD combo is enabled only when every condition in PossibleSetSdRate passes for
            // the new rate.
            if (!PossibleSetSdRate(m_PropRec.RegistCamera[m_nChNo].ModelNo, m_PropRec.RegistCamera[m_nChNo].ImageCompression, m_PropRec.RegistCamera[m_nChNo].IpAddrInfo,
                                item.Value, nVoice))
            {
                cmbSDRec.Enabled = false;
                return;
            }
            else
            {
                cmbSDRec.Enabled = true;
            }
        }

        /// <summary>
        /// 音声記録チェック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioVoiceON_CheckedChanged(object sender, EventArgs e)
        {
            // ロード時のコンボ順番でそれぞれの処理が呼ばれるので、ここで整合が崩れる。
            if (!m_bLoadCombo)
            {
                return;
            }

            // Voice ON moves the SD selection to the model's fallback value and locks it, so the
            // user cannot pick an SD rate while voice is on.
            if (radioVoiceON.Checked)
            {
                // 録画機のモデルをチェック
                if (m_PropRec.ModelNo == 2)
                {
                    // 6ips
                    cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 6);
                }
                else if (m_PropRec.ModelNo == 3)
                {
                    cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 10);     // 15ips
                }
                else
                {
                    cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 0);      // 記録しない
                }

                // 音声記録を「記録する」=SDメモリー記録ありとするため 変更不可
                cmbSDRec.Enabled = false;
                return;
            }

            if (!radioVoiceON.Checked)
            {
                // Voice OFF checks the SD rule again with voice disabled and the current emergency
                // rate, either unlocking SD or locking it on the fallback value.
                ComboItem itemE = (ComboItem)cmbEmergencyRecRate.SelectedItem;

                if (!PossibleSetSdRate(m_PropRec.RegistCamera[m_nChNo].ModelNo, m_PropRec.RegistCamera[m_nChNo].ImageCompression, m_PropRec.RegistCamera[m_nChNo].IpAddrInfo, itemE.Value,
                                    (int)eUseVoice.disable))
                {
                    cmbSDRec.Enabled = false;

                    // 録画機のモデルをチェック
                    if (m_PropRec.ModelNo == 2)
                    {
                        // 6ips
                        cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 6);
                    }
                    else if (m_PropRec.ModelNo == 3)
                    {
                        cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 10);      // 15ips
                    }
                    else
                    {
                        cmbSDRec.SelectedIndex = FindComboItem(cmbSDRec, 0);       // 記録しない
                    }
                    return;
                }
                else
                {
                    cmbSDRec.Enabled = true;
                }
            }
        }

        /// <summary>
        /// SDメモリー録画設定変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSDRec_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ロード時のコンボ順番でそれぞれの処理が呼ばれるので、ここで整合が崩れる。
            if (!m_bLoadCombo)
            {
                return;
            }

            // An SD change only updates whether the voice buttons are enabled; it does not change
            // which one is checked.
            ComboItem itemE = (ComboItem)cmbEmergencyRecRate.SelectedItem;
            ComboItem itemS = (ComboItem)cmbSDRec.SelectedItem;

            // 音声設定の可不可を設定
            // オプションの指定を有効にする
            if (!PossibleSetVoice(m_PropRec.ModelNo, m_PropRec.Version, m_PropRec.RegistCamera[m_nChNo].ModelNo, itemE.Value, itemS.Value))
            {
                radioVoiceON.Enabled = false;
                radioVoiceOFF.Enabled = false;
            }
            else
            {
                radioVoiceON.Enabled = true;
                radioVoiceOFF.Enabled = true;
            }
        }

        /// <summary>
        /// 保存ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 緊急録画記録状態(フレームレート)
            ComboItem itemE = (ComboItem)cmbEmergencyRecRate.SelectedItem;
            // The emergency rate is saved from the combo in all cases.
            m_PropRec.EmergencyRecRate[m_nChNo].EmergencyRecRate = itemE.Value;

            // 記録音声モード
            // 音声対応カメラの場合
            if (AcDocument.CheckModelVersion.IsValidVoiceOfRegistCam(
                    m_PropRec.ModelNo, m_PropRec.Version, m_PropCam.ModelNo))
            {
                // The radio choice is saved only when the camera supports voice for this recorder
                // model and version; otherwise the stored value is eUseVoice.unuse, whatever the
                // radio shows.
                if (radioVoiceON.Checked)
                {
                    m_PropRec.EmergencyRecRate[m_nChNo].SoundRec = (int)eUseVoice.enable;
                }
                else
                {
                    m_PropRec.EmergencyRecRate[m_nChNo].SoundRec = (int)eUseVoice.disable;
                }
            }
            // 音声記録機能を持たないカメラの場合
            else
            {
                m_PropRec.EmergencyRecRate[m_nChNo].SoundRec = (int)eUseVoice.unuse;
            }

            // SDメモリー録画の未設定チェック
            bool bSupportImgAuth = true;

            // 認証サポート判定
            if (!m_PropCam.IsSupportProperty((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_Auth))
            {
                // The SD rate is taken from the combo only if the camera supports the Auth
                // property and compression is 0, the same first two tests as in PossibleSetSdRate.
                bSupportImgAuth = false;
            }

            // 圧縮モード
            if (m_PropRec.RegistCamera[m_nChNo].ImageCompression != 0)
            {
                bSupportImgAuth = false;
            }

            // 画像圧縮して音声記録をサポートしているか
            if (bSupportImgAuth)
            {
                // SDメモリー録画フレームレート
                itemE = (ComboItem)cmbSDRec.SelectedItem;
                m_PropRec.EmergencyRecRate[m_nChNo].SDMemoryRecRate = itemE.Value;
            }
            else
            {
                // In every other case, the fixed value 14 is stored as the SD memory rate.
                m_PropRec.EmergencyRecRate[m_nChNo].SDMemoryRecRate = 14;
            }

            // OK tells the caller to keep the edits; m_PropRec is only written in this method, so
            // cancelling leaves it unchanged.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so the caller receives Cancel.
            this.Close();
        }

        /// <summary>
        /// 通信タイマー動作時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnWatchTimerTick(object sender, EventArgs e)
        {
            // 静止画装置からの静止画データが前回の受信から変更されていたら表示する
            if (MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage != null)
            {
                // The received image is shown as the picture box background, stretched to fit by
                // the designer layout.
                picCameraThumb.BackgroundImage = MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage;
            }

            // 受信済みなら再取得しない (再取得するのはチャンネル切替で 即ダイアログ作り直しに対応)
            // タイマー監視対象
            if (MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage != null)
            {
                // Once an image is present, polling stops; btnUpdate_Click turns the timer on
                // again for a new fetch.
                base.WatchTimer.Enabled = false;
            }
        }

        /// <summary>
        /// 更新ボタン処理のデリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private delegate void btnUpdate_ClickDelegate(object sender, EventArgs e);

        /// <summary>
        /// 更新ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Nothing is done unless the constructor has set a thumbnail target camera.
            if (MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam != null)
            {
                // タイマー開始
                m_WatchTimer.Interval = 1000;
                // Polls OnWatchTimerTick once per second until an image arrives.
                m_WatchTimer.Enabled = true;

                // The download result is picked up by the timer tick, not returned here.
                MainApp.DeviceControl.StartDownloadThumbnail();
            }
        }

        /// <summary>
        /// 音声設定可否判定
        /// </summary>
        /// <param name="nRecModel">録画機機種</param>
        /// <param name="strRecVer">録画機バージョン</param>
        /// <param name="nCamModel">カメラ機種</param>
        /// <param name="nEmeRecRate">緊急録画記録状態のオプションデータ</param>
        /// <param name="nSdRate">SD録画フレームレートのオプションデータ</param>
        /// <returns></returns>
        private static bool PossibleSetVoice(int nRecModel, string strRecVer, int nCamModel, int nEmeRecRate, int nSdRate)
        {
            // Starts true, and any failing check clears it; all three checks are always evaluated.
            // For example, a voice-capable camera with a rate for which
            // ChkValue.IsPossibleSetVoice returns nonzero gives false.
            bool bRet = true;

            // 音声対応のカメラかどうか判定
            if (!AcDocument.CheckModelVersion.IsValidVoiceOfRegistCam(nRecModel, strRecVer, nCamModel))
                bRet = false;

            // 緊急録画記録状態オプション上の音声可能 判定
            if (ChkValue.IsPossibleSetVoice(nEmeRecRate) != 0)
                bRet = false;

            // SDメモリー録画フレームレートオプション上の音声可能 判定
            if (ChkValue.IsPossibleSetVoice(1, nSdRate) != 0)
                bRet = false;

            // True only if the camera supports voice and neither the emergency rate nor the SD
            // rate rules it out.
            return bRet;
        }

        /// <summary>
        /// 録画機のSD録画可否判定
        /// </summary>
        /// <param name="nCamModel">登録カメラの機種情報</param>
        /// <param name="nCompress">圧縮方式</param>
        /// <param name="ipAddr">登録カメラのIP情報</param>
        /// <param name="nEmeRecRate">緊急録画記録状態のオプションデータ</param>
        /// <param name="nEnaVoice">音声記録のオプションデータ</param>
        /// <returns></returns>
        private bool PossibleSetSdRate(int nCamModel, int nCompress, InfoIpAddr ipAddr, int nEmeRecRate, int nEnaVoice)
        {
            // Starts true, and each failing condition clears it; the camera lookup below runs only
            // if all four pass.
            bool bRet = true;

            // 認証機能サポート
            if (!m_PropCam.IsSupportProperty((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_Auth))
                bRet = false;

            // 圧縮方式
            if (nCompress != 0)
                bRet = false;

            // 緊急録画記録状態オプション上の音声可能 判定
            if (ChkValue.IsPossibleSetVoice(nEmeRecRate) != 0)
                bRet = false;

            // 音声記録オプション上の音声可能 判定
            if (ChkValue.IsPossibleSetSdMem((int)eCameraMode.CPMODE_CAPTURE_VOICE_ARRAY, nEnaVoice) != 0)
                bRet = false;

            // SDメモリーを設定するカメラが  mjpeg かつ 音声対応なら判定
            if (bRet)
            {
                // Finds the registered camera property by IP and model; if it is not found, SD
                // cannot be set.
                AcDocument.PropCamera propCam = null;
                if (!MainApp.DevicePropertyCtrl.FindPropertyCamera(ipAddr, nCamModel, ref propCam))
                {
                    return false;
                }

                // mjpeg＆音声対応なら判定
                if (nCompress == 0)
                {
                    // Same rule as in Load: a camera with voice setting 1 and quality mode 3
                    // blocks SD rate selection.
                    if ((propCam.IsSupportProperty((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_EnaVoice)) &&
                        (propCam.IsSupportProperty((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_ImageQualityMode)))
                    {
                        int nVoiceRec = (int)propCam.GetValue((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_EnaVoice);
                        int nMjpeg = (int)propCam.GetValue((int)AcProtocol.ProtocolVAST.eSACmdID._Cmd_CamSet_ImageQualityMode);

                        // カメラの音声記録が「記録する」かつ記録モードがJPEGの時
                        if ((nVoiceRec == 1) && (nMjpeg == 3))
                        {
                            bRet = false;
                        }
                    }
                }
            }

            // True only when all conditions passed and the camera lookup succeeded.
            return bRet;
        }

        /// <summary>
        /// 指定した値の項目の位置を取得する
        /// </summary>
        /// <param name="cmb">ComboItem を持つコンボボックス</param>
        /// <param name="nValue">値</param>
        /// <returns>項目の位置（無い場合は -1）</returns>
        private static int FindComboItem(ComboBox cmb, int nValue)
        {
            // Linear search that returns the first match; items that are not ComboItem are skipped
            // by the as cast.
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                ComboItem item = cmb.Items[i] as ComboItem;
                if ((null != item) && (nValue == item.Value))
                {
                    return i;
                }
            }
            // -1 means absent; assigning it to SelectedIndex clears the selection.
            return -1;
        }
    }
}
