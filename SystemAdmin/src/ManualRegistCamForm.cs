/*
 * Runs the manual camera registration dialog. Load builds tabs that depend on the model, then
 * shows the camera's IPv4 and IPv6 address and its voice and VMD settings. On save the input is
 * checked and written back into a PropCamera, and chosen settings can be copied to other
 * registered cameras and to an encoder's other channels. The form keeps two PropCamera objects:
 * m_PropCam, which is edited and saved, and a work copy that takes the screen values whenever the
 * user leaves a tab. ManualRegistCamForm_Load must run before CheckValues or SaveValues, because
 * it creates the tab page arrays they index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Collections.ObjectModel;

namespace SystemAdmin
{
    /// <summary>
    /// 手動登録カメラダイアログクラス
    /// </summary>
    public partial class ManualRegistCamForm : CommonForm
    {
        /// <summary>
        /// The camera being edited. Load replaces it with a new default instance in New mode, or
        /// when the camera constructor received null. btnSave_Click writes the validated input into
        /// it through the CameraProperty getter.
        /// </summary>
        private PropCamera m_PropCam = null;
        /// <summary>
        /// Scratch copy created in Load. In Edit mode it starts as a copy of m_PropCam.
        /// tabCamera_Deselecting saves the current screen into it, so the live audio list can be
        /// rebuilt without touching m_PropCam before the user saves.
        /// </summary>
        private PropCamera m_WorkCameraProperty = null;
        /// <summary>
        /// Model number used to create property instances, to look up combo options and in the
        /// duplicate address checks. It is -1 when the camera constructor gets null.
        /// </summary>
        private int m_nModelNo = -1;
        /// <summary>
        /// 詳細ダイアログの表示モード
        /// </summary>
        protected enum DisplayMode
        {
            New = 0,                // 新規登録
            Edit,                   // 編集
        }

        /// <summary>
        /// 「すべてのカメラにコピー」のチェックボックスを保持しているテーブル
        /// </summary>
        Hashtable m_copyTargetCheckBoxes = new Hashtable();

        /// <summary>
        /// Selects the New or Edit path in Load and CheckValues. After the integer constructor it
        /// keeps its default value New (0); only the PropCamera constructor sets Edit.
        /// </summary>
        protected DisplayMode m_dispMode;


        /// <summary>
        /// タブ番号（NP304）
        /// </summary>
        protected enum eTabPages
        {
            /// <summary>
            /// These positions match the order in which the designer adds pages to tabCamera. They
            /// index TabPages directly until Load inserts or removes pages.
            /// </summary>
            Basic = 0,
            Jpeg,
            Mpeg,
            Voice,
            VMD,
            MAX,
        }

        /// <summary>
        /// タブ番号（NP502）
        /// </summary>
        protected enum eTabPagesNP502
        {
            /// <summary>
            /// Positions after Load inserts the common MPEG page at 2 and a second MPEG page at 4.
            /// The designer's MPEG page moves to 3 (Mpeg1), and Voice and VMD move to 5 and 6.
            /// </summary>
            Basic = 0,
            Jpeg,
            MpegCommon,
            Mpeg1,
            Mpeg2,
            Voice,
            VMD,
            MAX,
        }

        /// <summary>
        /// Basicタブのサブ番号
        /// </summary>
        private enum BasicTabType
        {
            Page1 = 0,  // ページ1
            Max,
        }
        /// <summary>
        /// Jpegタブのサブ番号
        /// </summary>
        private enum JpegTabType
        {
            Page1 = 0,  // ページ1
            Max,
        }
        /// <summary>
        /// Mpegタブのサブ番号
        /// </summary>
        private enum MpegTabType
        {
            /// <summary>
            /// Max (2) sets the size of m_mpegTabs in the two-page NP502 layout. The encoder and
            /// generic layouts create one-element arrays.
            /// </summary>
            Page1 = 0,  // ページ1
            Page2,      // ページ2
            Max,
        }

        /// <summary>
        /// カメラ詳細登録製品名表示文字 添え字
        /// </summary>
        private enum eNT304_1Item
        {
            Dummy,
            NOTSET = 10000002, //未設定
        }

        /// <summary>
        /// 基本タブ[]
        /// </summary>
        private ManualRegistCamTabPageBasic[] m_basicTabs;

        /// <summary>
        /// JPEGタブ[]
        /// </summary>
        private ManualRegistCamTabPageJpeg[] m_jpegTabs;

        /// <summary>
        /// MPEG共通タブ
        /// </summary>
        private ManualRegistCamTabPageMpegCommon m_mpegCommonTab;

        /// <summary>
        /// MPEGタブ[]
        /// </summary>
        private ManualRegistCamTabPageMpeg[] m_mpegTabs;

        /// <summary>
        /// Word ids passed to MainApp.WordCtrl.GetWord for labels, tab names and error messages.
        /// Only the int value matters, and two members can share one id, as SLBLVOICE and TABPAGE2
        /// do.
        /// </summary>
        private enum eWordID
        {
            Dummy = 0,
            LblIPv4Addr = 200373,
            LblIPv6Addr = 200374,
            TabNameMpeg = 200388,
            TabNameMpegH264 = 200389,
            TabNameMpegCommon = 200390,

             LblExplainVmdAlarm=200347,//「VMDアラームをONに設定したカメラに対し、以下を自動的に設定します。」＋「状態： 有効」＋「種類： 検出（NP1000のみ）」＋「検出感度： 中」＋「検出エリア：エリア１「全領域」」

            RadioON= 10200003,
            RadioOFF= 10200004,

            TABPAGE1 = 10300011,
            TABPAGE2 = 10300016,
            TABPAGE3 = 200341,

            SLBLCOMPRESSION = 200345,

             SLBLVOICE=10300016,
             SLBLBITRATE=11230002,
             LBLVOICEPC=100030,//受話音量(PCで開く)
            LBLRATEPC=100031,//受話間隔(PCで開く)

             LBLVMDARAM=11510005,//VMDｱﾗｰﾑ
             LblVmdAddInfo=100036,// VMD付加情報

            ButtonSave = 30000110,
            ButtonCancel = 10200041,
            ButtonSetAndApply=100037,

            /// <summary>
            /// This placeholder word fills combos for unsupported settings and the IPv6 field when
            /// IPv6 is off.
            /// </summary>
            BarBar=10000002,//--

            lblCamVer=100034,
            defaultCamVer=100035,

            ErrDuplicateTitle = 40000000,
            ErrDuplicateText =40000001,
            ErrTitle = 40000002,
            ErrText=40000003,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nModelNo">モデル番号</param>
        public ManualRegistCamForm( int nModelNo ) : base()
        {
            // InitializeComponent must run first, because every later line writes to controls it
            // creates.
            InitializeComponent();

            m_nModelNo = nModelNo;

            // 基本項目
            lblIPv4Addr.Text = MainApp.WordCtrl.GetWord( (int)eWordID.LblIPv4Addr );
            lblIPv6Addr.Text = MainApp.WordCtrl.GetWord( (int)eWordID.LblIPv6Addr);

            // ラジオボタンのテキスト設定
            rdioVmdOn.Text        = MainApp.WordCtrl.GetWord( (int)eWordID.RadioON);
            rdioVmdOff.Text       = MainApp.WordCtrl.GetWord( (int)eWordID.RadioOFF);

            // The VMD add-info radios reuse the ON and OFF texts already looked up for the alarm
            // radios, so both pairs always read the same.
            rdioVmdAddInfoOn.Text = rdioVmdOn.Text;
            rdioVmdAddInfoOff.Text = rdioVmdOff.Text;

            // 各共通ボタンの設定
            tabBasic.Text = MainApp.WordCtrl.GetWord( (int)eWordID.TABPAGE1 );
            tabVoice.Text = MainApp.WordCtrl.GetWord( (int)eWordID.TABPAGE2 );
            tabVmd.Text = MainApp.WordCtrl.GetWord( (int)eWordID.TABPAGE3 );

            // 音声設定
            lblVoice.Text = MainApp.WordCtrl.GetWord( (int)eWordID.SLBLVOICE );
            lblVoicePC.Text = MainApp.WordCtrl.GetWord( (int)eWordID.LBLVOICEPC );//受話音量(PCで開く)
            lblRatePC.Text = MainApp.WordCtrl.GetWord( (int)eWordID.LBLRATEPC );//受話間隔(PCで開く)

            // VMDアラーム
            lblVmdAram.Text = MainApp.WordCtrl.GetWord( (int)eWordID.LBLVMDARAM );
            lblVmdAddInfo.Text = MainApp.WordCtrl.GetWord((int)eWordID.LblVmdAddInfo);// VMD付加情報
            lblExplainVmdAlarm.Text = MainApp.WordCtrl.GetWord((int)eWordID.LblExplainVmdAlarm);

            // 共通ボタン設定
            btnSave.Text = MainApp.WordCtrl.GetWord( (int)eWordID.ButtonSave);           // 設定保存
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)eWordID.ButtonCancel );        // キャンセル
            btnSaveAndApply.Text = MainApp.WordCtrl.GetWord((int)eWordID.ButtonSetAndApply);  //設定保存 && 他の機器へコピー

            //コーデックラジオボタン設定
            lblVoiceBitRate.Text = MainApp.WordCtrl.GetWord((int)eWordID.SLBLBITRATE);

            //入力形式とテキスト長さの設定
            txtIP1.SetInputMode(TextBoxExt.InputMode.Numeric);
            // Numeric mode plus a three-character limit keeps each box to one decimal octet's
            // width, such as 255. The whole address is checked later, in CheckValues.
            txtIP1.MaxLength = 3;
            txtIP2.SetInputMode(TextBoxExt.InputMode.Numeric);
            txtIP2.MaxLength = 3;
            txtIP3.SetInputMode(TextBoxExt.InputMode.Numeric);
            txtIP3.MaxLength = 3;
            txtIP4.SetInputMode(TextBoxExt.InputMode.Numeric);
            txtIP4.MaxLength = 3;

            //保存時にすべてのカメラにコピーのチェックボックスと変数の紐付け
            AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.LiveAudio, chkBoxCopyVoice);//音声
            // Each DeviceProperty is mapped to the check box that decides whether
            // ApplyCameraPropertyToOtherDevices copies it to other cameras. Load ticks every
            // registered box at its end.
            AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.EncodingVoiceType, chkBoxCopyVoiceBitRate);//音声ビットレート
            AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.RecvoiceOptimization, chkBoxCopyVoicePC);//受話音量(PCで開く)
            AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.RecvOpenPollingMs, chkBoxCopyRatePC);//受話間隔(PCで開く)
            AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.AutoTrackingEnabled, chkBoxCopyVmdAram);//VMDアラーム
            AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.VmdInfo, chkBoxCopyVmdAddInfo);//VMD付加情報


            // IPv4アドレスのLostFocusイベントハンドラ設定
            txtIP1.LostFocus += new EventHandler(this.OnIPv4AddressTextBoxLostFocus);
            // All four octet boxes share one handler, which rebuilds and stores the whole address
            // whenever any box loses focus.
            txtIP2.LostFocus += new EventHandler(this.OnIPv4AddressTextBoxLostFocus);
            txtIP3.LostFocus += new EventHandler(this.OnIPv4AddressTextBoxLostFocus);
            txtIP4.LostFocus += new EventHandler(this.OnIPv4AddressTextBoxLostFocus);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="propCam"></param>
        public ManualRegistCamForm(PropCamera propCam) : this(propCam != null ? propCam.ModelNo : -1)
        {
            // This body runs after the chained constructor. The model number therefore comes from
            // propCam, or is -1 for null, while this body stores the camera and switches to Edit
            // mode.
            m_PropCam = propCam;
            m_dispMode = DisplayMode.Edit;

        }// end of ManualRegistCamForm()

        /// <summary>
        /// Returns m_PropCam. In New mode this is the default instance Load created, not an object
        /// passed in, and btnSave_Click saves into it.
        /// </summary>
        public PropCamera CameraProperty
        {
            get
            {
                return m_PropCam;
            }
        }

        /// <summary>
        /// Null until Load creates the work copy.
        /// </summary>
        public PropCamera WorkCameraProperty
        {
            get
            {
                return m_WorkCameraProperty;
            }
        }

        /// <summary>
        /// 設定された圧縮形式を取得する
        /// </summary>
        public MpegVideoEncodingFormat VideoEncodingFormat
        {
            get
            {
                // Without a common MPEG tab, which only the NP502 layout creates, the getter
                // returns the value -1 cast to the enum.
                if (m_mpegCommonTab == null)
                {
                    return (MpegVideoEncodingFormat)(-1);
                }

                return m_mpegCommonTab.VideoEncodingForma;
            }
        }

        /// <summary>
        /// プロパティ値に応じてMPEGタブの名前とタブコントロールの可視状態を制御する
        /// </summary>
        public void AdjustCameraProperty()
        {
            // Before Load builds the tabs m_mpegTabs is null, so a call from tabCamera_Deselecting
            // at that point does nothing.
            if (m_mpegTabs == null)
            {
                return;
            }
            foreach (ManualRegistCamTabPageJpeg pageJpeg in m_jpegTabs)
            {
                pageJpeg.AdjustCameraProperty();
            }
            if (m_mpegCommonTab != null)
            {
                m_mpegCommonTab.AdjustCameraProperty();
            }

            // Mpegタブ
            // ComboBoxの選択変化でタブ名称を変更する
            if (2 <= m_mpegTabs.Length)
            {
                // Only the two-page layout renames tabs. The looked-up word is used as a composite
                // format string, and its first placeholder receives the page number.
                string strName;
                if (this.VideoEncodingFormat == MpegVideoEncodingFormat.H264)
                {
                    // H264 picks the H.264 name. Any other format, including the -1 returned when
                    // there is no common tab, picks the plain MPEG name.
                    strName = MainApp.WordCtrl.GetWord((int)eWordID.TabNameMpegH264);
                }
                else
                {
                    strName = MainApp.WordCtrl.GetWord((int)eWordID.TabNameMpeg);
                }

                for (int i = 0; i < m_mpegTabs.Length; i++)
                {
                    // Page i goes to tab index Mpeg1 + i. Pages 0 and 1 therefore land on indexes
                    // 3 and 4 and are numbered 1 and 2.
                    tabCamera.TabPages[(int)eTabPagesNP502.Mpeg1 + i].Text = 
                        string.Format(null, strName, i + 1);
                }
            }

            // Each MPEG page then runs its own adjustment, after its tab text has been set.
            foreach (ManualRegistCamTabPageMpeg pageMpeg in m_mpegTabs)
            {
                pageMpeg.AdjustCameraProperty();
            }
            if (m_mpegCommonTab != null)
            {
                m_mpegCommonTab.AdjustCameraProperty();
            }

        }// end of AdjustCameraProperty()

        /// <summary>
        /// 「すべてのカメラにコピー」のチェックボックスと変数の紐付け
        /// </summary>
        /// <param name="cameraPropertyType">カメラで定義されている設定変数</param>
        /// <param name="item">紐付けするチェックボックス</param>
        public void AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty cameraPropertyType, CheckBox item)
        {
            //重複確認
            if (m_copyTargetCheckBoxes.ContainsKey(cameraPropertyType))
            {
                // A property already in the table keeps its first check box. Later registrations
                // for the same property are ignored, so Hashtable.Add never meets a duplicate key.
                return;
            }

            // The keys are boxed DeviceProperty values. ApplyCameraPropertyToOtherDevices casts
            // them back to int to index its flag array.
            m_copyTargetCheckBoxes.Add(cameraPropertyType, item);
        }// end of AddCopyTargetCheckBoxInstance()

        /// <summary>
        /// コンボに対する項目追加
        /// </summary>
        protected void SetupComboBoxItems()
        {
            // Load calls this before inserting the NP502 pages, so index 3 (eTabPages.Voice) is
            // still the voice page. Without live audio the whole page is removed, and the other
            // voice combos are left unfilled.
            if (!CameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.LiveAudio))
            {
                this.tabCamera.TabPages.Remove(this.tabCamera.TabPages[(int)eTabPages.Voice]);
                return;
            }
            // The live audio combo is disabled when SetComboItems cannot get an option list for
            // it.
            this.cmbLiveAudio.Enabled = SetComboItems(PropCamera.DeviceProperty.LiveAudio, cmbLiveAudio);

            cmbRecvVolumePC.Clear();
            if (!CameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.RecvoiceOptimization))
            {
                // An unsupported setting gets one placeholder item. Load later selects that item
                // as index 0 and disables the box.
                cmbRecvVolumePC.Items.Add(MainApp.WordCtrl.GetWord((int)eWordID.BarBar));
            }
            else
            {
                SetComboItems(PropCamera.DeviceProperty.RecvoiceOptimization, cmbRecvVolumePC);
            }

            // なし
            if (!CameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.RecvOpenPollingMs))
            {
                cmbRecvPollingPC.Items.Add(MainApp.WordCtrl.GetWord((int)eWordID.BarBar));
            }
            else
            {
                SetComboItems(PropCamera.DeviceProperty.RecvOpenPollingMs, cmbRecvPollingPC);
            }
        }// end of SetupComboBoxItems()

        /// <summary>
        /// コンボボックスアイテム追加
        /// </summary>
        /// <param name="propTyp">カメラプロパティタイプ</param>
        /// <param name="cmb">対象コンボボックス</param>
        /// <returns>処理結果</returns>
        public bool SetComboItems(PropCamera.DeviceProperty propTyp, ComboBoxExt cmb)
        {
            if (cmb == null)
            {
                throw new ArgumentNullException("cmb");
            }

            // The combo is emptied first. A failed or null option lookup below therefore leaves it
            // with no items, and the method returns false.
            cmb.Clear();

            ReadOnlyCollection<int> ret = null;
            // GetOption fills ret with the internal values allowed for this model. Each value
            // becomes one item, whose text comes from GetValueToString. For example, options 0 and
            // 1 produce two items in that order.
            int iRet = CameraProperty.GetOption(m_nModelNo, (int)propTyp, ref ret);
            if (!SADeviceProperty.IsSuccess(iRet))
            {
                return false;
            }

            if (ret == null)
            {
                return false;
            }

            int cnt = ret.Count;
            for (int i = 0; i < cnt; i++)
            {
                cmb.Add(ret[i], CameraProperty.GetValueToString((int)propTyp, ret[i]));
            }

            return true;

        }// end of SetComboItems()

        /// <summary>
        /// 設定保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click( object sender, EventArgs e )
        {
            // Both btnSave and btnSaveAndApply are wired to this handler. It does nothing when no
            // camera is loaded.
            if ( CameraProperty == null )
            {
                return;
            }

            // A failed check has already shown its own message. Returning here leaves the dialog
            // open with DialogResult unset.
            if ( CheckValues() == false )
            {
                return;
            }

            // 値を設定する
            SaveValues(CameraProperty);

            // sender tells which button was pressed. The apply button copies the checked settings
            // to every other camera. The plain save only passes this camera to
            // ApplyRecAllRegistCamInfo for its recorders.
            if(sender.Equals(btnSaveAndApply))
            {// 設定保存 && 他の機器へ反映ボタン押下時
                ApplyCameraPropertyToOtherDevices();// すべてのカメラに共通設定を反映
            }
            else
            {// 設定保存ボタン押下時
                MainApp.DevicePropertyCtrl.ApplyRecAllRegistCamInfo(CameraProperty);// 接続記録装置も適用
            }

            // IPアドレスの設定はエンコーダー全チャンネルへ反映
            if (MainApp.DeviceControl.IsEncoder(CameraProperty.ModelNo))
            {
                // For encoder models this runs after either button and copies a few fields to the
                // other channels at the same address.
                ApplyEncoderPropertyToOtherCH(CameraProperty);
            }

            // ダイアログボックス（DialogReslt.OK）を閉じる
            DialogResult = DialogResult.OK;

        }// btnSave_Click()

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckValues()
        {
            // 1.IP4の入力チェック
            // IPv4アドレスの取得
            int iCheckIpFormat = CheckParam.IpFormat( this.txtIP1.Text + "." + this.txtIP2.Text + "." + this.txtIP3.Text + "." + this.txtIP4.Text );

            // IP4個が正常に取得できなかったか?
            if ( ( iCheckIpFormat & 5 ) != 5 && ( iCheckIpFormat & 6 ) != 6 )
            {
                // Reached when IpFormat's result has neither all bits of 5 nor all bits of 6 set.
                // For example, 7 passes, while 4 or 1 end here.
                MainApp.MainForm.ShowErrMsg( (int)eWordID.ErrText, (int)eWordID.ErrTitle , txtIP1);
                return false;
            }

            CameraProperty.IpAddrInfo.IpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtIP1.Text, this.txtIP2.Text, this.txtIP3.Text, this.txtIP4.Text);

            // 文字コードからアドレスに変換
            int iIpAddress = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtIP1.Text, this.txtIP2.Text, this.txtIP3.Text, this.txtIP4.Text);

            // IPアドレスの有効性確認
            if ( CheckParam.IpValid( iIpAddress, 0, 0, 1 ) != 0 )
            {
                // Any nonzero result from IpValid counts as invalid. Every address error uses the
                // same word ids and passes txtIP1 as the control for the message.
                MainApp.MainForm.ShowErrMsg( (int)eWordID.ErrText, (int)eWordID.ErrTitle ,txtIP1);
                return false;
            }

            // 自分自身のIPアドレスは登録できない
            if ( MainApp.MyIpAddr.IpAddr == iIpAddress || MainApp.MyGatewayAddr == iIpAddress )
            {
                // The configured gateway address is rejected as well as this PC's own address.
                MainApp.MainForm.ShowErrMsg( (int)eWordID.ErrText, (int)eWordID.ErrTitle, txtIP1 );
                return false;
            }

            // Duplicate checks run only for new registrations. In Edit mode Load has disabled the
            // address boxes.
            if ( m_dispMode == DisplayMode.New )
            {
                // 経由なしの録画装置として登録済みなら、登録不可
                PropRecorder propRec = null;
                if ( MainApp.DevicePropertyCtrl.FindPropRecorderExtByIP( iIpAddress, ref propRec ) != false )
                {
                    MainApp.MainForm.ShowErrMsg( (int)eWordID.ErrDuplicateText, (int)eWordID.ErrDuplicateTitle ,txtIP1);
                    return false;
                }

                // 同じIPのカメラがあるときはエラー表示
                PropCamera cam = null;
                if ( MainApp.DevicePropertyCtrl.FindPropertyCamera( iIpAddress, ref cam ) != false )
                {
                    // エンコーダでないとき
                    if ( MainApp.DeviceControl.IsEncoder( m_nModelNo ) == false )
                    {
                        // A camera that is not an encoder may never share an address with a
                        // registered camera.
                        MainApp.MainForm.ShowErrMsg( (int)eWordID.ErrDuplicateText, (int)eWordID.ErrDuplicateTitle, txtIP1 );
                        return false;
                    }
                    else
                    {
                        // 同一機種の登録済み、NT304とNT314の組み合わせ、または同じモデルで登録済みのときはエラー
                        if ( ( MainApp.DeviceControl.IsCameraNT304( cam.ModelNo ) && MainApp.DeviceControl.IsCameraNT304( m_nModelNo ) && cam.ModelNo == m_nModelNo )
                            || ( MainApp.DeviceControl.IsCameraNT314( cam.ModelNo ) && MainApp.DeviceControl.IsCameraNT314( m_nModelNo ) && cam.ModelNo == m_nModelNo )
                            || ( MainApp.DeviceControl.IsCameraNT304( cam.ModelNo ) && MainApp.DeviceControl.IsCameraNT314( m_nModelNo ) )
                            || ( MainApp.DeviceControl.IsCameraNT314( cam.ModelNo ) && MainApp.DeviceControl.IsCameraNT304( m_nModelNo ) )
                            || MainApp.DevicePropertyCtrl.FindPropertyCamera( iIpAddress, m_nModelNo, ref cam ) )
                        {
                            // For encoders, a shared address is refused in these cases: both
                            // models are the same NT304 or the same NT314 model, one is NT304 and
                            // the other NT314, or a camera of this exact model already has the
                            // address. Any other pairing passes.
                            MainApp.MainForm.ShowErrMsg( (int)eWordID.ErrDuplicateText, (int)eWordID.ErrDuplicateTitle, txtIP1 );
                            return false;
                        }
                    }
                }
            }// if ( m_dispMode == DisplayMode.New )

            // ctrlError receives the control that a tab page reports as invalid, and that control
            // is passed to the error message.
            Control ctrlError = null;
            // bCheckMPEG starts false and is set by each MPEG page in turn. The loop stops at the
            // first failing page, so ctrlError still holds that page's control.
            bool bCheckMPEG = false;
            // 2.Basicタブの入力チェック
            if (!m_basicTabs[0].CheckValues(ref ctrlError))
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrText, (int)eWordID.ErrTitle, ctrlError);
                return false;
            }


            // 2.MPEG共通タブの入力チェック
            if (m_mpegCommonTab != null)
            {
                if (!m_mpegCommonTab.CheckValues(ref ctrlError))
                {
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ErrText, (int)eWordID.ErrTitle, ctrlError);
                    return false;
                }
            }
            // 2-3.MPEGタブの入力チェック
            foreach (ManualRegistCamTabPageMpeg pageMpeg in m_mpegTabs)
            {
                bCheckMPEG = pageMpeg.CheckValues(ref ctrlError);
                if (!bCheckMPEG)
                {
                    break;
                }
            }
            if (!bCheckMPEG)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrText, (int)eWordID.ErrTitle, ctrlError);
                return false;
            }

            return true;

        }// CheckValues()

        /// <summary>
        /// プロパティ変数をインスタンスに格納する
        /// </summary>
        /// <param name="cameraProperty">保存するカメラプロパティ</param>
        public void SaveValues(PropCamera cameraProperty)
        {
            // encodeVoiceType and bTrack are scratch values, reused for each radio pair written
            // below.
            int encodeVoiceType = 0;
            bool bTrack = false;

            // 入力したIPアドレスで接続していた録画装置を記録しておく(変更しても切らなくされるので)
            MainApp.DevicePropertyCtrl.CreateCameraRegisterdRecordersHash();

            // 4個のエディットボックスからIPアドレスを作る
            cameraProperty.IpAddrInfo.IpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtIP1.Text, this.txtIP2.Text, this.txtIP3.Text, this.txtIP4.Text);

            // m_basicTabs and m_jpegTabs are indexed without a null check on the arrays
            // themselves, so this method needs Load to have built them. This also holds when
            // tabCamera_Deselecting calls it.
            if (m_basicTabs[0] != null)
            {
                m_basicTabs[0].SaveValues(cameraProperty);
            }

            if (m_jpegTabs[0] != null)
            {
                m_jpegTabs[0].SaveValues(cameraProperty);
            }
            
            if (m_mpegCommonTab != null)
            {
                m_mpegCommonTab.SaveValues(cameraProperty);
            }
            if (m_mpegTabs != null)
            {
                foreach (ManualRegistCamTabPageMpeg pageMpeg in m_mpegTabs)
                {
                    if (pageMpeg != null)
                    {
                        pageMpeg.SaveValues(cameraProperty);
                    }
                }
            }
            // 音声関係
            if (cameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.LiveAudio))
            {
                // Voice fields are written only when the model supports live audio, and each PC
                // setting only when that setting is supported. Unsupported properties keep their
                // stored values.
                cameraProperty.SetValue(
                    (int)PropCamera.DeviceProperty.LiveAudio, cmbLiveAudio.GetInternalVal());

                // 「16 kbps」が選んでいたら(「32 kbps」を選んでいないなら)、ここで0をいれる。
                // 「32 kbps」が選んでいたら、ここで1をいれる。
                if (this.radioVoiceBitRate16k.Checked == true)
                {
                    encodeVoiceType = 0;
                }
                else
                {
                    encodeVoiceType = 1;
                }
                cameraProperty.SetValue((int)PropCamera.DeviceProperty.EncodingVoiceType, encodeVoiceType);

                if (cameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.RecvoiceOptimization))
                {
                    cameraProperty.SetValue(
                        (int)PropCamera.DeviceProperty.RecvoiceOptimization, cmbRecvVolumePC.GetInternalVal());
                }

                if (cameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.RecvOpenPollingMs))
                {
                    cameraProperty.SetValue(
                        (int)PropCamera.DeviceProperty.RecvOpenPollingMs, cmbRecvPollingPC.GetInternalVal());
                }
            }
            // 「VMDｱﾗｰﾑ」と「VMD付加情報」設定
            if (4 <= this.tabCamera.TabPages.Count)
            {
                // VMD values are written whenever tabCamera holds at least four pages. That is
                // five pages in the default layout, four after SetupComboBoxItems removes the
                // voice page, and more in the NP502 layout.
                bTrack = false;
                if (rdioVmdOn.Checked == true)
                {
                    bTrack = true;
                }

                // The ON radio maps to true. Anything else, including neither radio being checked,
                // maps to false.
                cameraProperty.SetValue((int)PropCamera.DeviceProperty.AutoTrackingEnabled, bTrack);

                bTrack = false;
                if (rdioVmdAddInfoOn.Checked == true)
                {
                    bTrack = true;
                }

                cameraProperty.SetValue((int)PropCamera.DeviceProperty.VmdInfo, bTrack);
            }

        }// end of SaveValues()

        /// <summary>
        /// 共通設定の値をすべてのカメラにコピーする
        /// </summary>
        private void ApplyCameraPropertyToOtherDevices()
        {
            if (MainApp.DevicePropertyCtrl.IsRegistCameraOnAnyRecorder(CameraProperty))
            {
                // 反映ボタンを押して設定を保存したとき、接続していた機器を切る
                MainApp.DevicePropertyCtrl.ApplyRecAllRegistCamInfo(CameraProperty);
            }
            // 接続記録装置にすべて適用
            MainApp.DevicePropertyCtrl.ApplyRecAllRegistCamInfo(CameraProperty);

            // カメラ登録数を取得し、登録カメラ1台ずつ処理
            int nCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera);

            // 各カメラのプロパティで値をコピーするかどうかを保存する
            bool[] bCopyVariable = new bool[77];

            // 「すべてのカメラにコピー」のチェックボックスの状態を配列にいれなおす
            foreach (DictionaryEntry item in m_copyTargetCheckBoxes)
            {
                // The flag array is indexed by each DeviceProperty's int value. Properties without
                // a registered check box stay false and are not copied, and a null box is skipped.
                CheckBox chk = (CheckBox)item.Value;
                if (chk != null)
                {
                    bCopyVariable[(int)item.Key] = chk.Checked;
                }
            }

            // 自分以外のカメラに値をコピーする
            PropCamera propCamTmp = null;
            // Every registered camera other than this one receives only the flagged values through
            // SetValue(source, flags). It is then passed to its recorders if any recorder holds
            // it.
            for (int i = 0; i < nCount; i++)
            {
                propCamTmp = (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, i);

                if (!CameraProperty.Equals(propCamTmp))
                {
                    propCamTmp.SetValue(CameraProperty, bCopyVariable);

                    if (MainApp.DevicePropertyCtrl.IsRegistCameraOnAnyRecorder(propCamTmp))
                    {
                        // 反映ボタンを押して設定を保存したとき、接続していた機器を切る
                        MainApp.DevicePropertyCtrl.ApplyRecAllRegistCamInfo(propCamTmp);
                    }
                }
            }

            // マルチキャストアドレス(MPEG1)をコピーするとき、各カメラのアドレスを自動設定する
            if (bCopyVariable[(int)PropCamera.DeviceProperty.MulticastIpAddress1])
            {
                MainApp.DevicePropertyCtrl.AutomaticallySetMulticastIPv4Address(PropCamera.DeviceProperty.MulticastIpAddress1, m_mpegTabs[0].BasicMulticastAddress);
            }

            // マルチキャストアドレス(MPEG2)をコピーするとき、各カメラのアドレスを自動設定する
            if (bCopyVariable[(int)PropCamera.DeviceProperty.MulticastIpAddress2] && 2 <= m_mpegTabs.Length)
            {
                // The second multicast address is handled only when a second MPEG page exists,
                // because m_mpegTabs[1] exists only in the two-page layout.
                MainApp.DevicePropertyCtrl.AutomaticallySetMulticastIPv4Address(PropCamera.DeviceProperty.MulticastIpAddress2, m_mpegTabs[1].BasicMulticastAddress);
            }
        }// end of ApplyCameraPropertyToOtherDevices()

        /// <summary>
        /// エンコーダー装置の共通設定値をすべてのチャンネルにコピーする
        /// </summary>
        /// <param name="encoderProperty"></param>
        private void ApplyEncoderPropertyToOtherCH(PropCamera encoderProperty)
        {
            if ( encoderProperty == null )
            {
                return;
            }

            // The model family sets the first of four consecutive camera numbers looked up at the
            // encoder's address: 12 to 15 for NT304, 17 to 20 for NT314. Other models copy
            // nothing.
            int nStartCameraNo = 0;
            if (MainApp.DeviceControl.IsCameraNT304(encoderProperty.ModelNo))
            {
                nStartCameraNo = 12;
            }
            else if (MainApp.DeviceControl.IsCameraNT314(encoderProperty.ModelNo))
            {
                nStartCameraNo = 17;
            }
            else
            {
                return;
            }

            // 各カメラのプロパティで値をコピーするかどうかを保存する
            int nPropNum = encoderProperty.NoOfProperty;
            // The flags are sized from the property count and all cleared. Then exactly three are
            // set, so only CameraActive, UseDisconnectAlarm and EncoderIndex reach the other
            // channels.
            bool[] bCopyVariables = new bool[nPropNum];

            for (int i = 0; i < nPropNum; i++)
            {
                bCopyVariables[i] = false;
            }
            bCopyVariables[(int)PropCamera.DeviceProperty.CameraActive] = true;
            bCopyVariables[(int)PropCamera.DeviceProperty.UseDisconnectAlarm] = true;
            bCopyVariables[(int)PropCamera.DeviceProperty.EncoderIndex] = true;

            PropCamera propCam = null;

            // 内蔵4チャンネル分
            for (int i = 0; i < 4; i++)
            {
                // Each lookup matches the encoder's address and one camera number. A channel that
                // is not found is skipped, and the channel being edited is never overwritten with
                // itself.
                if (MainApp.DevicePropertyCtrl.FindPropertyCamera(encoderProperty.IpAddrInfo, nStartCameraNo + i, ref propCam))
                {
                    if (encoderProperty.Equals(propCam))
                    {
                        continue;
                    }
                    propCam.SetValue(encoderProperty, bCopyVariables);
                }
            }

        }// end of ApplyEncoderPropertyToOtherCH()

        /// <summary>
        /// 音声録音ラジオボタンのon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdioVoiceOn_CheckedChanged(object sender, EventArgs e)
        {
            // モデル番号12の機種は受話音量を使用不可
            this.radioVoiceBitRate16k.Enabled = true;
            this.radioVoiceBitRate32k.Enabled = true;
            if (12 == m_PropCam.ModelNo)
            {
                this.cmbRecvVolumePC.Enabled = false;
            }
            else
            {
                this.cmbRecvVolumePC.Enabled = true;
            }
            this.cmbRecvPollingPC.Enabled = true;
        }// end of rdioVoiceOn_CheckedChanged()

        /// <summary>
        /// 音声録音ラジオボタンのoff
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdioVoiceOff_CheckedChanged(object sender, EventArgs e)
        {
            // Turning voice off disables the bit rate radios and both PC combos. The On handler
            // enables them again, except the receive volume combo for model 12.
            this.radioVoiceBitRate16k.Enabled = false;
            this.radioVoiceBitRate32k.Enabled = false;
            this.cmbRecvVolumePC.Enabled = false;
            this.cmbRecvPollingPC.Enabled = false;
        }// end of rdioVoiceOff_CheckedChanged()

        /// <summary>
        /// 手動登録カメラ詳細画面のロード時の初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManualRegistCamForm_Load(object sender, EventArgs e)
        {
            #region プロパティ取得

            // 詳細データがない場合はデフォルト値を作る
            if (m_dispMode == DisplayMode.New || m_PropCam == null)
            {
                // In New mode, or when the camera constructor got null, a default camera of
                // m_nModelNo is created. It gets a preset address plus this PC's subnet mask and
                // gateway.
                SADeviceProperty propNew = null;
                SADeviceProperty.CreateInstance(eSaDeviceKinds.Camera, m_nModelNo, ref propNew);
                if (propNew == null)
                {
                    // If the factory cannot create an instance for the model, loading stops with
                    // AdminConsoleException.
                    throw new AdminConsoleException();
                }

                m_PropCam = (PropCamera)propNew;
                // ConvertIp.ToInt gives the default address the same packed integer form that the
                // octet boxes display below.
                m_PropCam.IpAddrInfo.IpAddr = ConvertIp.ToInt("192.168.0.10");
                m_PropCam.IpAddrInfo.SubnetIpAddr = MainApp.MySubnetMask;
                m_PropCam.IpAddrInfo.GatewayIpAddr = MainApp.MyGatewayAddr;
                m_PropCam.CreateType = PropCamera.CreateTypes.Wizard;

            }

            // 作業用のプロパティを作る
            SADeviceProperty workNew = null;
            // The work copy always has the same model. Only Edit mode fills it from the camera; in
            // New mode it keeps factory defaults.
            SADeviceProperty.CreateInstance(eSaDeviceKinds.Camera, m_nModelNo, ref workNew);
            if (workNew == null)
            {
                throw new AdminConsoleException();
            }

            // 取得したプロパティを退避
            m_WorkCameraProperty = (PropCamera)workNew;

            if (m_dispMode == DisplayMode.Edit)
            {
                // SetValue(CameraProperty) copies every value of the edited camera, so both
                // objects start equal in Edit mode.
                m_WorkCameraProperty.SetValue(CameraProperty);
            }

            // The title comes from the model name of m_PropCam, which in New mode is the default
            // instance created above.
            string strCaption = WizardRegistCamera.CreateCameraModelName(m_PropCam);
            // ダイアログボックスのタイトル
            this.Text = strCaption;

            // 「ライブ画音声」等々、項目をコンボボックスに追加
            // コンボボックスに追加してから、値を追加する必要がある(でなければ規定値となる）
            SetupComboBoxItems();

            #endregion ( プロパティ取得 )

            // 4個のエディットボックスからIPアドレスを表示させる
            this.txtIP1.Text = ( CameraProperty.IpAddrInfo.IpAddr & (int)0xFF ).ToString();
            // The first octet sits in the low byte, so IpAddr 0x0A00A8C0 displays as 192, 168, 0,
            // 10. The 0xFF mask after each shift removes the sign bits that >> copies in when the
            // top octet is 128 or more.
            this.txtIP2.Text = ( ( CameraProperty.IpAddrInfo.IpAddr >> 8 ) & (int)0xff ).ToString();
            this.txtIP3.Text = ( ( CameraProperty.IpAddrInfo.IpAddr >> 16 ) & (int)0xff ).ToString();
            this.txtIP4.Text = ( ( CameraProperty.IpAddrInfo.IpAddr >> 24 ) & (int)0xff ).ToString();

            if ( CameraProperty.IpAddrInfo.EnableIPv6 == true )
            {
                // The IPv6 address is only displayed, never edited. With IPv6 disabled, the
                // placeholder word is shown instead.
                this.lblIPv6AddrText.Text = ConvertIp.ToString( CameraProperty.IpAddrInfo.IPv6Address );
            }
            else
            {
                this.lblIPv6AddrText.Text = MainApp.WordCtrl.GetWord( (int)eWordID.BarBar );
            }

            CheckBox copyCheckBox;
            #region 表示モードごとの処理

            // 表示モードをみて、登録・変更ボタンの表示のいずれかに切り替える
            if ( m_dispMode == DisplayMode.New )
            {
                // ファームウェアバージョン欄にデフォルトテキストを表示
                lblCamVer.Text = string.Format(null , MainApp.WordCtrl.GetWord((int)eWordID.lblCamVer 
                                                                            ) ,  MainApp.WordCtrl.GetWord((int)eWordID.defaultCamVer) );
            }
            else if ( m_dispMode == DisplayMode.Edit )
            {
                // IPv4アドレスの変更不可
                this.pnlIPv4.Enabled = false;

                // サムネイルのダウンロードを開始し、タイマーで表示を更新する
                MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam = CameraProperty;
                // Edit mode points the shared thumbnail info at this camera and starts polling
                // every 1000 ms. OnWatchTimerTick shows the result and stops the timer.
                m_WatchTimer.Interval = 1000;
                m_WatchTimer.Enabled = true;
                MainApp.DeviceControl.StartDownloadThumbnail();

                // The version word is a format string. Its first placeholder gets
                // CameraProperty.Version here, and a default word in New mode.
                lblCamVer.Text = string.Format(null, MainApp.WordCtrl.GetWord((int)eWordID.lblCamVer
                                                                            ), CameraProperty.Version);
            }

            #endregion ( 表示モードごとの処理 )

            // 設定開始
            // 基本を取得するタブ
            m_basicTabs = new ManualRegistCamTabPageBasic[1];
            // Each tab page control receives the form and the camera and is added inside the
            // designer's TabPage, which keeps eTabPages indexing valid.
            m_basicTabs[(int)BasicTabType.Page1]
                = new ManualRegistCamTabPageBasic(this, CameraProperty);
            this.tabCamera.TabPages[(int)eTabPages.Basic].Controls.Add(m_basicTabs[(int)BasicTabType.Page1]);

            // JPEGを取得するタブ
            m_jpegTabs = new ManualRegistCamTabPageJpeg[1];

            // NP502のみ
            if (10 == m_PropCam.ModelNo || 11 == m_PropCam.ModelNo)
            {
                // Model numbers 10 and 11 use the NP502 JPEG page; every other model uses the
                // generic one.
                m_jpegTabs[(int)JpegTabType.Page1]
                    = new ManualRegistCamTabPageJpegNP502(this, CameraProperty);
                this.tabCamera.TabPages[(int)eTabPages.Jpeg].Controls.Add(m_jpegTabs[(int)JpegTabType.Page1]);
            }
            // NP502以外
            else
            {
                m_jpegTabs[(int)JpegTabType.Page1]
                    = new ManualRegistCamTabPageJpeg(this, CameraProperty);
                this.tabCamera.TabPages[(int)eTabPages.Jpeg].Controls.Add(m_jpegTabs[(int)JpegTabType.Page1]);
            }

            // NP502のみ
            if (10 == m_PropCam.ModelNo ||
                 11 == m_PropCam.ModelNo)
            {
                // MPEG共通を取得するタブ
                m_mpegCommonTab = new ManualRegistCamTabPageMpegCommon(this, CameraProperty);
                // Order matters. Inserting the common page at 2 moves the designer MPEG page to 3
                // (Mpeg1), and the second page is then inserted at 4, giving the eTabPagesNP502
                // positions.
                this.tabCamera.TabPages.Insert((int)eTabPagesNP502.MpegCommon, MainApp.WordCtrl.GetWord((int)eWordID.TabNameMpegCommon));
                this.tabCamera.TabPages[(int)eTabPagesNP502.MpegCommon].Controls.Add(m_mpegCommonTab);

                // MPEGを取得するタブ
                m_mpegTabs = new ManualRegistCamTabPageMpeg[(int)MpegTabType.Max];
                m_mpegTabs[(int)MpegTabType.Page1]
                    = new ManualRegistCamTabPageMpeg1NP502(this, CameraProperty);
                m_mpegTabs[(int)MpegTabType.Page2]
                    = new ManualRegistCamTabPageMpeg2NP502(this, CameraProperty);

                // Both MPEG page texts start empty. AdjustCameraProperty fills them from the
                // selected encoding format.
                this.tabCamera.TabPages[(int)eTabPagesNP502.Mpeg1].Text = string.Empty;
                this.tabCamera.TabPages[(int)eTabPagesNP502.Mpeg1].Controls.Add(m_mpegTabs[(int)MpegTabType.Page1]);

                this.tabCamera.TabPages.Insert((int)eTabPagesNP502.Mpeg2, string.Empty);
                this.tabCamera.TabPages[(int)eTabPagesNP502.Mpeg2].Controls.Add(m_mpegTabs[(int)MpegTabType.Page2]);

                //　プロパティ値に応じてMPEGタブの名前とタブコントロールの可視状態を制御する
                AdjustCameraProperty();
            }
            // エンコーダーの場合
            else if (MainApp.DeviceControl.IsEncoder(CameraProperty.ModelNo))
            {
                // MPEGを取得するタブ
                m_mpegTabs = new ManualRegistCamTabPageMpegEncoder[1];
                // Encoders get one encoder-specific MPEG page. Array covariance lets m_mpegTabs
                // hold it, so the shared loops treat it like any MPEG page.
                m_mpegTabs[(int)MpegTabType.Page1] = new ManualRegistCamTabPageMpegEncoder(this, CameraProperty);
                this.tabCamera.TabPages[(int)eTabPages.Mpeg].Controls.Add(m_mpegTabs[(int)MpegTabType.Page1]);
            }
            else
            {
                // MPEGを取得するタブ
                m_mpegTabs = new ManualRegistCamTabPageMpeg[1];
                m_mpegTabs[(int)MpegTabType.Page1] = new ManualRegistCamTabPageMpeg(this, CameraProperty);
                this.tabCamera.TabPages[(int)eTabPages.Mpeg].Controls.Add(m_mpegTabs[(int)MpegTabType.Page1]);
            }

            // RTSPポート設定をサポートする場合、MPEGタブの高さをRTSPポートエリア分縮める
            if (WorkCameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.RtspPortNo))
            {
                // When RTSP port setting is supported, each MPEG page shrinks by the height of its
                // RTSP port panel. For example, a 400-pixel page with a 40-pixel panel becomes
                // 360.
                foreach (ManualRegistCamTabPageMpeg pageMpeg in m_mpegTabs)
                {
                    pageMpeg.Height = pageMpeg.Height - pageMpeg.pnlCtlsRtspPortNo.Height;
                }
            }

            //// ●ここから音声関係
            if ( CameraProperty.IsSupportProperty( (int)PropCamera.DeviceProperty.LiveAudio ) )
            {
                // ライブ画音声
                cmbLiveAudio.SetInternalVal( (int)m_PropCam.GetValue( (int)PropCamera.DeviceProperty.LiveAudio ) );
                //「音声ビットレート」
                if ( (int)m_PropCam.GetValue( (int)PropCamera.DeviceProperty.EncodingVoiceType ) == 0 )
                {
                    // EncodingVoiceType 0 selects 16 kbps and any other value selects 32 kbps.
                    // This matches SaveValues, which writes 0 or 1.
                    this.radioVoiceBitRate16k.Checked = true;
                }
                else
                {
                    this.radioVoiceBitRate32k.Checked = true;
                }

                // 受話音量(PCで開く)
                if ( false == CameraProperty.IsSupportProperty( (int)PropCamera.DeviceProperty.RecvoiceOptimization ) )
                {
                    // Index 0 is the placeholder that SetupComboBoxItems added for an unsupported
                    // setting, so the box shows it and stays disabled.
                    cmbRecvVolumePC.SelectedIndex = 0;//なし
                    cmbRecvVolumePC.Enabled = false;
                }
                else
                {
                    cmbRecvVolumePC.SetInternalVal( (int)m_PropCam.GetValue( (int)PropCamera.DeviceProperty.RecvoiceOptimization ) );
                }

                //「受話間隔(PCで開く)」
                if ( false == CameraProperty.IsSupportProperty( (int)PropCamera.DeviceProperty.RecvOpenPollingMs ) )
                {
                    cmbRecvPollingPC.SelectedIndex = 0;//なし
                    cmbRecvPollingPC.Enabled = false;
                }
                else
                {
                    cmbRecvPollingPC.SetInternalVal( (int)m_PropCam.GetValue( (int)PropCamera.DeviceProperty.RecvOpenPollingMs ) );
                }
            }

            // エンコーダーの場合
            if ( true == MainApp.DeviceControl.IsEncoder( CameraProperty.ModelNo ) )
            {
                if ( true == CameraProperty.IsSupportProperty( (int)PropCamera.DeviceProperty.AutoTrackingEnabled ) )
                {
                    //「VMDアラーム設定」
                    if ( (bool)m_PropCam.GetValue((int)PropCamera.DeviceProperty.AutoTrackingEnabled ) == true )
                    {
                        rdioVmdOn.Checked = true;
                    }
                    else
                    {
                        rdioVmdOff.Checked = true;
                    }
                }
                else
                {
                    // Hiding the alarm row moves the add-info row up by its height: with the
                    // designer's 32-pixel rows it goes from y 48 to 16.
                    this.pnlVmdAlarm.Visible = false;
                    this.pnlVmdAddInfo.Top -= this.pnlVmdAlarm.Height;
                }
            }
            // エンコーダー以外の場合
            else
            {
                if ( true == CameraProperty.IsSupportProperty( (int)PropCamera.DeviceProperty.AutoTrackingEnabled ) )
                {
                    //「VMDアラーム設定」
                    if ( (bool)m_PropCam.GetValue( (int)PropCamera.DeviceProperty.AutoTrackingEnabled ) == true )
                    {
                        rdioVmdOn.Checked = true;
                    }
                    else
                    {
                        rdioVmdOff.Checked = true;
                    }
                }
                else
                {
                    // For models that are not encoders, the explanation label is hidden along with
                    // the alarm row. The encoder branch above leaves it visible.
                    pnlVmdAlarm.Visible = false;
                    this.lblExplainVmdAlarm.Visible = false;
                    this.pnlVmdAddInfo.Top -= this.pnlVmdAlarm.Height;
                }
            }

             //「VMD付加情報」設定
             if ( CameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.VmdInfo) )
             {
                 if ((bool)m_PropCam.GetValue((int)PropCamera.DeviceProperty.VmdInfo) == true)
                 {
                    rdioVmdAddInfoOn.Checked = true;
                }
                else
                {
                    rdioVmdAddInfoOff.Checked = true;
                }
            }
            else
            {
                this.pnlVmdAddInfo.Visible = false;
                // Without add-info support the explanation label moves up one 32-pixel row, for
                // example from y 98 to 66.
                this.lblExplainVmdAlarm.Top -= this.pnlVmdAddInfo.Height;
            }

            // タブページの背景色を共通化
            foreach(TabPage tab in this.tabCamera.TabPages)
            {
                // This overrides the designer colours, including those of the pages inserted at
                // run time above.
                tab.BackColor = CommonDefine.DefaultFormBackColor;
            }

            // 接続中以外は更新ボタンをDisableとする
            btnUpdate.Enabled = MainApp.Online;

            //「すべてのカメラにコピー」のチェックボックスを全チェックにする。
            foreach (DictionaryEntry item in m_copyTargetCheckBoxes)
            {
                // Every registered copy box starts ticked, so the apply button copies all
                // registered settings unless the user clears some.
                copyCheckBox = (CheckBox)item.Value;
                if (copyCheckBox != null)
                {
                    copyCheckBox.Checked = true;
                }
            }

        }// end of ManualRegistCamForm_Load()

        /// <summary>
        /// Each tick reads the shared thumbnail info and shows an available image. The timer stops
        /// once either the image or the version string has arrived, so a version alone also stops
        /// it.
        /// </summary>
        public override void OnWatchTimerTick(Object sender, EventArgs e)
        {
            if (MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage != null)
            {
                this.picBxThumbnail.BackgroundImage = MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage;
            }
            if (MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage != null ||
                MainApp.DeviceControl.ThumbCamInfo.m_strVersion != null)
            {
                this.WatchTimer.Enabled = false;
            }
        } // end of  OnWatchTimerTick(

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The download restarts only when the shared thumbnail info has a target camera, which
            // Load sets in Edit mode. The button itself is enabled only while online.
            if (MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam != null)
            {
                m_WatchTimer.Interval = 1000;
                m_WatchTimer.Enabled = true;
                MainApp.DeviceControl.StartDownloadThumbnail();
            }
        }

        private void tabCamera_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Leaving any tab first copies the current screen into the work copy, so it matches
            // the screen before the live audio list is rebuilt from it. m_PropCam stays untouched
            // until save.
            SaveValues(WorkCameraProperty);
            int nVoice = 0;
            ReadOnlyCollection<int> ret = null;
            int iRet = WorkCameraProperty.GetOption(m_nModelNo, (int)PropCamera.DeviceProperty.LiveAudio, ref ret);
            // When the option lookup fails or returns no list, the combo is left as it is and
            // AdjustCameraProperty is skipped too.
            if (!SADeviceProperty.IsSuccess(iRet))
            {
                return;
            }
            if (ret == null)
            {
                return;
            }
            // The current selection is saved before Clear and restored afterwards. If the rebuilt
            // list no longer offers it, internal value 1 is selected instead; for example, a
            // selected 3 that is gone becomes 1.
            nVoice = cmbLiveAudio.GetInternalVal();

            cmbLiveAudio.Clear();

            int cnt = ret.Count;
            for (int i = 0; i < cnt; i++)
            {
                cmbLiveAudio.Add(ret[i], WorkCameraProperty.GetValueToString((int)PropCamera.DeviceProperty.LiveAudio, ret[i]));
            }
            if (!cmbLiveAudio.SetInternalVal(nVoice))
            {   //選択値が無くなった場合は既定の値に設定を変更する
                cmbLiveAudio.SetInternalVal(1);
            }
            AdjustCameraProperty();
        }
        /// <summary>
        /// ライブ音声のコンボボックス選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLiveAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bCheck = true;
            // Any live audio value except 1 enables the four dependent voice controls; 1 disables
            // them.
            if(1 == cmbLiveAudio.GetInternalVal())
            {//録音しないを選択
                bCheck = false;
            }

            // These four controls depend on the live audio choice, so one loop applies the same
            // Enabled flag to all of them.
            Control[] objVoice = new Control[] { radioVoiceBitRate16k, radioVoiceBitRate32k, cmbRecvVolumePC, cmbRecvPollingPC };

            foreach (Control obj in objVoice)
            {
                obj.Enabled = bCheck;
            }
        }

        #region IPアドレスのLostFocusイベントハンドラ
        /// <summary>
        /// 基本タブ「IPv4アドレス」が入力状態からフォーカスを失ったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OnIPv4AddressTextBoxLostFocus(Object sender, EventArgs e)
        {
            // IPv4アドレスの取得
            int iCheckIpFormat = CheckParam.IpFormat(this.txtIP1.Text + "." + this.txtIP2.Text + "." + this.txtIP3.Text + "." + this.txtIP4.Text);

            // IP4個が正常に取得できなかったときは、何もしない
            if ((iCheckIpFormat & 5) != 5 && (iCheckIpFormat & 6) != 6)
            {
                // A malformed address is ignored here and reported only when the user saves. A
                // valid one is written straight into CameraProperty, not into the work copy.
                return;
            }

            // インスタンスにIPアドレス値を設定する
            CameraProperty.IpAddrInfo.IpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtIP1.Text, this.txtIP2.Text, this.txtIP3.Text, this.txtIP4.Text);

        }// end of OnIPv4AddressTextBoxLostFocus()
        #endregion IPアドレスのLostFocusイベントハンドラ
    }
}
