/*
 * Shows a wizard page that lays out camera thumbnails by recorder channel and lets cameras be
 * assigned to channels by drag and drop. Load builds one panel and ThumbnailList pair for each
 * registered recorder, keyed in two hashtables by the decimal string of the recorder object's hash
 * code, plus one 256-slot list of all cameras; ChangeViewThumbnailList shows one of them at a time
 * and keeps the shown recorder in m_ActivePropRec. UpdateWizardPage takes change notices from any
 * thread, moves them to the UI thread and rebuilds the affected pages. DownloadDeviceInformation
 * starts a worker thread that downloads device info and thumbnails under a progress form, and
 * bitmaps are cached per camera in m_CameraThumbImgHash behind a named mutex. The OnDragDrop
 * overloads write the active recorder's RegistCamera array, then redraw its page from that array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;                         // Required of EventWaitHandle
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using eSaDeviceKinds = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds;
using eSaImageCaptureSizeKinds = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaImageCaptureSizeKinds;



namespace SystemAdmin
{
    /// <summary>
    /// 台帳設定ウィザードページ用UIのユーザコントロール
    /// </summary>
    public class WizardRegistCamera : CommonWizardUserControl, IDeviceTree, IWizTreeCamera, ICameraThumnail
    {

        #region メンバ変数

        /// <summary>
        /// サイズ関連の定数
        /// </summary>
        protected enum eSize : int
        {
            /// <summary>
            /// Zero member of the layout constants; only MarginThumbListBottom is read, by
            /// ChangedSizeProperty.
            /// </summary>
            Dummy = 0,
            
            /// <summary>
            /// Pixels left free below pnlThumbnailList when ChangedSizeProperty resizes it; with
            /// the designer layout (panel top 35, control height 546) the panel gets 546 - (35 +
            /// 10) = 501 pixels of height.
            /// </summary>
            MarginThumbListBottom = 10,

        }

        /// <summary>
        /// 文言のID
        /// </summary>
        public enum eWordID : int
        {
            /// <summary>
            /// Zero value of the word IDs; it is also the value left in every slot of
            /// m_nCamNameWordIds and m_nCamModelWordIds that the constructor does not assign.
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// ダウンロードの進捗メッセージタイトル
            /// </summary>
            PRGRSS_TITLE_DN_SUMMARY = 200100,
            /// <summary>
            /// ダウンロードの進捗メッセージ
            /// </summary>
            PRGRSS_MSG_DN_SUMMARY = 200101,
            /// <summary>
            /// 「故障」タイトル
            /// </summary>
            ErrTitleInvalidDevice = 200104,
            /// <summary>
            /// 「サポートされていないため、機器台帳から同IPアドレスの機器を削除します。」
            /// </summary>
            ErrMsgInvalidDevice = 200105,

            /// <summary>
            /// DEVNAME_REC_ND300
            /// </summary>
            DEVNAME_REC_ND300 = 10000150,
            /// <summary>
            /// DEVNAME_REC_ND300A
            /// </summary>
            DEVNAME_REC_ND300A = 10000151,
            /// <summary>
            /// DEVNAME_REC_ND200
            /// </summary>
            DEVNAME_REC_ND200 = 10000152,
            /// <summary>
            /// DEVNAME_REC_ND400
            /// </summary>
            DEVNAME_REC_ND400 = 10000153,

            /// <summary>
            /// DEVNAME_CAM_ALL
            /// </summary>
            DEVNAME_CAM_ALL = 10000206,
            /// <summary>
            /// DEVNAME_CAM_NF28X
            /// </summary>
            DEVNAME_CAM_NF28X = 10000207,
            /// <summary>
            /// DEVNAME_CAM_NS202
            /// </summary>
            DEVNAME_CAM_NS202 = 10000208,
            /// <summary>
            /// DEVNAME_CAM_NW484
            /// </summary>
            DEVNAME_CAM_NW484 = 10000209,
            /// <summary>
            /// DEVNAME_CAM_NP24X
            /// </summary>
            DEVNAME_CAM_NP24X = 10000210,
            /// <summary>
            /// DEVNAME_CAM_NP100X
            /// </summary>
            DEVNAME_CAM_NP100X = 10000211,
            /// <summary>
            /// DEVNAME_CAM_NT304_1
            /// </summary>
            DEVNAME_CAM_NT304_1 = 10000212,
            /// <summary>
            /// DEVNAME_CAM_NT304_2
            /// </summary>
            DEVNAME_CAM_NT304_2 = 10000212,
            /// <summary>
            /// DEVNAME_CAM_NT304_3
            /// </summary>
            DEVNAME_CAM_NT304_3 = 10000212,
            /// <summary>
            /// DEVNAME_CAM_NT304_4
            /// </summary>
            DEVNAME_CAM_NT304_4 = 10000212,
            /// <summary>
            /// DEVNAME_CAM_NS950
            /// </summary>
            DEVNAME_CAM_NS950 = 10000213,
            /// <summary>
            /// DEVNAME_CAM_NW960
            /// </summary>
            DEVNAME_CAM_NW960 = 10000214,
            /// <summary>
            /// DEVNAME_CAM_NF302
            /// </summary>
            DEVNAME_CAM_NF302 = 10000215,
            /// <summary>
            /// DEVNAME_CAM_NP304
            /// </summary>
            DEVNAME_CAM_NP304 = 10000216,
            /// <summary>
            /// DEVNAME_CAM_NM100
            /// </summary>
            DEVNAME_CAM_NM100 = 10000217,

            /// <summary>
            /// These camera-name IDs continue the sequence without summaries; the constructor
            /// writes the same numbers as literals into m_nCamNameWordIds, so changing a value here
            /// does not change that table.
            /// </summary>
            DEVNAME_CAM_NM210F = 10000218,
            DEVNAME_CAM_NP472 = 10000219,
            DEVNAME_CAM_NS32X = 10000220,
            DEVNAME_CAM_NW47X = 10000221,
            /// <summary>
            /// HCM381 and HCM481 get separate name IDs, 10000222 and 10000223; in the constructor's
            /// tables they sit at indices 22 and 37.
            /// </summary>
            DEVNAME_CAM_HCM381 = 10000222,
            DEVNAME_CAM_HCM481 = 10000223,
            DEVNAME_CAM_AX241S = 10000224,
            /// <summary>
            /// Each AX241Q channel entry has its own name ID, unlike the four NT304 entries above,
            /// which all hold 10000212 and so are aliases of a single enum value.
            /// </summary>
            DEVNAME_CAM_AX241Q1 = 10000225,
            DEVNAME_CAM_AX241Q2 = 10000226,
            DEVNAME_CAM_AX241Q3 = 10000227,
            DEVNAME_CAM_AX241Q4 = 10000228,
            DEVNAME_CAM_AX210 = 10000229,
            DEVNAME_CAM_AX23XD = 10000230,

            /// <summary>
            /// WV NF28X 機器名
            /// </summary>
            MODELNAME_CAM_NF28X = 10000626,
            /// <summary>
            /// WV NS202 機器名
            /// </summary>
            MODELNAME_CAM_NS202 = 10000629,
            /// <summary>
            /// WV NS202A 機器名
            /// </summary>
            MODELNAME_CAM_NS202A = 10000630,
            /// <summary>
            /// WV NW484 機器名
            /// </summary>
            MODELNAME_CAM_NW484 = 10000631,
            /// <summary>
            /// WV NP244 機器名
            /// </summary>
            MODELNAME_CAM_NP24X = 10000627,
            /// <summary>
            /// WV NP1004 機器名
            /// </summary>
            MODELNAME_CAM_NP100X = 10000628,
            /// <summary>
            /// WV NT304
            /// </summary>
            MODELNAME_CAM_NT304_1 = 10000632,
            /// <summary>
            /// WV NT304
            /// </summary>
            MODELNAME_CAM_NT304_2 = 10000633,
            /// <summary>
            /// WV NT304
            /// </summary>
            MODELNAME_CAM_NT304_3 = 10000634,
            /// <summary>
            /// WV NT304
            /// </summary>
            MODELNAME_CAM_NT304_4 = 10000635,
            /// <summary>
            /// WV NS950 機器名
            /// </summary>
            MODELNAME_CAM_NS950 = 10000642,
            /// <summary>
            /// WV NW960 機器名
            /// </summary>
            MODELNAME_CAM_NW960 = 10000643,
            /// <summary>
            /// WV NF302 機器名
            /// </summary>
            MODELNAME_CAM_NF302 = 10000644,
            /// <summary>
            /// WV NP304 機器名
            /// </summary>
            MODELNAME_CAM_NP304 = 10000645,
            /// <summary>
            /// WV NP502 機器名
            /// </summary>
            MODELNAME_CAM_NP502 = 10000646,
            /// <summary>
            /// WV NW502S 機器名
            /// </summary>
            MODELNAME_CAM_NW502S = 10000647,
            /// <summary>
            /// WV NM100 機器名
            /// </summary>
            MODELNAME_CAM_NM100 = 10000648,
            /// <summary>
            /// WV NM210F 機器名
            /// </summary>
            MODELNAME_CAM_NM210F = 10000649,
            /// <summary>
            /// WV NP472 機器名
            /// </summary>
            MODELNAME_CAM_NP472 = 10000650,
            /// <summary>
            /// WV NS32X 機器名
            /// </summary>
            MODELNAME_CAM_NS32X = 10000651,
            /// <summary>
            /// WV NW47X 機器名
            /// </summary>
            MODELNAME_CAM_NW47X = 10000652,
            /// <summary>
            /// WV HCM381(PoE給電モデル)
            /// </summary>
            MODELNAME_CAM_HCM381 = 10000653,
            /// <summary>
            /// WV HCM481(非PoE給電モデル)
            /// </summary>
            MODELNAME_CAM_HCM481 = 10000654,
            /// <summary> AX241S </summary>
            MODELNAME_CAM_AX241S = 10000655,
            /// <summary> AX241Q(ch1) </summary>
            MODELNAME_CAM_AX241Q1 = 10000656,
            /// <summary> AX241Q(ch2) </summary>
            MODELNAME_CAM_AX241Q2 = 10000657,
            /// <summary> AX241Q(ch3) </summary>
            MODELNAME_CAM_AX241Q3 = 10000658, 
            /// <summary> AX241Q(ch4) </summary>
            MODELNAME_CAM_AX241Q4 = 10000659,
            /// <summary> AX210(ch0) </summary>
            MODELNAME_CAM_AX210 = 10000660,
            /// <summary> AX23XD </summary>
            MODELNAME_CAM_AX23XD = 10000661,
        };

        /// <summary>
        /// カメラ登録の機器の一覧
        /// </summary>
        public enum ThumbnailType : int
        {
            /// <summary>
            /// 全てのカメラ
            /// </summary>
            AllCamera = 0,
            /// <summary>
            /// Recordder
            /// </summary>
            Recorder = 1,
            /// <summary>
            /// デコーダー
            /// </summary>
            Decoder = 2,
        }

        /// <summary>
        /// デバイスの応答確認を行う対象範囲の種類
        /// </summary>
        public enum ePingTargetRange : int
        {
            /// <summary>全検索対象</summary>
            ALL = 0,
            /// <summary>新規登録のみ</summary>
            NEW_DETECT,
        }

        /// <summary>
        /// 進捗表示のパーセント
        /// </summary>
        protected enum eProgressPercent : int
        {
            /// <summary>
            /// REC_PING and CAM_PING below share the value 20 and are aliases; only CAM_THUMB is
            /// read, and ThreadDownloadDeviceInformation adds it to a bar whose range is 0 to
            /// 10000, so adding 60 moves the bar by 0.6 percent of its length.
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// 全レコーダの応答確認が完了した時点のパーセント。
            /// </summary>
            REC_PING = 20,
            /// <summary>
            /// 全カメラの応答確認が完了した時点のパーセント。
            /// </summary>
            CAM_PING = 20,

            /// <summary>
            /// 全てのカメラのサムネイル画像の取得が完了した時点で
            /// のパーセント。
            /// </summary>
            CAM_THUMB = 60,
        }

        /// <summary>
        /// Designer component container; Dispose disposes it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Caption above the thumbnails; ChangeViewThumbnailList sets it to the recorder or decoder
        /// name, or to the DEVNAME_CAM_ALL word for the all-camera view, and UpdateWizardPage
        /// rebuilds it after a full recorder update.
        /// </summary>
        private System.Windows.Forms.Label lblDeviceName;
        /// <summary>
        /// Opens RegCameraZoomForm for the selected camera; SelectedCameraThumbnail enables it only
        /// while the visible list has a selected slot that holds a camera property.
        /// </summary>
        private System.Windows.Forms.Button btnZoom;
        /// <summary>
        /// Starts a download of all devices (ePingTargetRange.ALL); its Enabled state follows
        /// MainApp.Online through the ChangeLineState notice.
        /// </summary>
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// Host of every thumbnail page: each recorder panel and the all-camera panel are added
        /// here with DockStyle.Fill, so they overlap and ChangeViewThumbnailList decides which one
        /// is visible by Show and Hide.
        /// </summary>
        private System.Windows.Forms.Panel pnlThumbnailList;

        /// <summary>
        /// このユーザコントロールが使用しているサムネイル一覧表示用パネルの一覧。
        /// </summary>
        private List<Panel> m_ThumnailPageCollection = new List<Panel>();
        /// <summary>
        /// 上記パネル類と対応付けられたレコーダとのペアを格納したハッシュテーブル。
        /// キーにはレコーダのデバイスプロパティのハッシュコード文字列をセットしてある。
        /// </summary>
        private Hashtable m_ThumbnailPageHash = new Hashtable();
        /// <summary>
        /// このユーザコントロールが使用しているサムネイルリストの一覧。
        /// </summary>
        private List<ThumbnailList> m_ThumbnailListCollection = new List<ThumbnailList>();
        /// <summary>
        /// 上記サムネイルリストのリストと対応付けられたレコーダとのペアを格納しているハッシュテーブル。
        /// キーにはレコーダのデバイスプロパティのハッシュコード文字列をセットしてある。
        /// </summary>
        private Hashtable m_ThumbnailListHash = new Hashtable();

        /// <summary>
        /// スレッド同士の排他用のイベントオブジェクト
        /// </summary>
        private EventWaitHandle m_DataLockEvent = new EventWaitHandle(true, EventResetMode.AutoReset);


        /// <summary>
        /// Recorder whose page is shown; null while the all-camera list or a decoder is shown.
        /// GetSelectedCamera and btnZoom_Click pick their list from it, and OnDragDrop does nothing
        /// while it is null.
        /// </summary>
        private PropRecorder m_ActivePropRec = null;

        /// <summary>
        /// Panel holding the all-camera list; created in Load, so before that it is null and an
        /// AllCamera switch returns early.
        /// </summary>
        private Panel m_ThumnailPageAllCamera = null;
        /// <summary>
        /// Created in Load with 256 fixed slots; cameras are packed from slot 0, and a camera
        /// arriving when no slot is free is not shown.
        /// </summary>
        private ThumbnailList m_ThumbnailListAllCamera = null;

        /// <summary>
        /// カメラのサムネイル画像のハッシュテーブル。
        /// PropCameraのハッシュコード文字列をkey、System.Drawing.Bitmapをvalueに設定する。
        /// </summary>
        private Hashtable m_CameraThumbImgHash = null;
        /// <summary>
        /// サムネイル画像処理用のミューテックス
        /// </summary>
        private Mutex m_thumbnailImgTblMutex = new Mutex(false, "SYSTEMADMIN_CAM_THUMB_TBL");
        /// <summary>
        /// ThumbnailList処理用のミューテックス。（UpdateThumbnail処理を呼び出すスレッド同士での排他処理。）
        /// </summary>
        private Mutex m_thumbnailListMutex = new Mutex(false, "SYSTEMADMIN_THUMB_LIST");

        /// <summary>
        /// DDメニューのユーザコントロール
        /// </summary>
        private MenuPageRegistCamera m_MenuPgRegCam = null;

        /// <summary>
        /// カメラのドラック情報
        /// </summary>
        private RegCameraDragData m_DragData = null; 

        /// <summary>
        /// フォームのロードが完了したか
        /// </summary>
        private bool m_bFormLoaded = false;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// サムネイル一覧表示用パネルのリスト
        /// </summary>
        private List<Panel> ThumnailPages
        {
            get { return m_ThumnailPageCollection; }
            set { m_ThumnailPageCollection = value; }
        }

        /// <summary>
        /// サムネイル一覧表示用パネルのハッシュ
        /// </summary>
        private Hashtable ThumnailPagesHash
        {
            get { return m_ThumbnailPageHash; }
            set { m_ThumbnailPageHash = value; }
        }

        /// <summary>
        /// サムネイルリストのリスト
        /// </summary>
        private List<ThumbnailList> ThumbnailLists
        {
            get { return m_ThumbnailListCollection; }
            set { m_ThumbnailListCollection = value; }
        }

        /// <summary>
        /// ThumnailPageAllCamera
        /// </summary>
        private Panel ThumnailPageAllCamera
        {
            get { return m_ThumnailPageAllCamera; }
            set { m_ThumnailPageAllCamera = value; }
        }

        /// <summary>
        /// 全てのカメラのためのサムネイルリスト
        /// </summary>
        private ThumbnailList ThumbnailListAllCamera
        {
            get { return m_ThumbnailListAllCamera; }
            set { m_ThumbnailListAllCamera = value; }
        }

        /// <summary>
        /// カメラのドラック情報
        /// </summary>
        public RegCameraDragData DragData
        {
            // Only stores the value; the OnDragDrop overloads take their drag data as a parameter
            // instead of reading this property.
            set { m_DragData = value; }

            get { return m_DragData; }
        }

        /// <summary>
        /// このユーザコントロール自身
        /// </summary>
        public WizardRegistCamera ThisPtr
        {
            // Returns the reference stored by the constructor, which is this same object.
            get { return m_thisPtr; }
        }

        /// <summary>
        /// フォームのロードが完了したか
        /// </summary>
        public bool IsFormLoaded
        {
            // Becomes true only at the end of WizardRegistCamera_Load; UpdateWizardPage and Shown
            // return at once while it is false.
            get { return m_bFormLoaded; }
        }
        
        #endregion

        #region プライベートフィールド

        /// <summary>
        /// Assigned this in the constructor and exposed through ThisPtr.
        /// </summary>
        private WizardRegistCamera m_thisPtr = null;

        /// <summary>
        /// Camera-name word IDs taken from eWordID, placed by the constructor at fixed indices; all
        /// other indices of the 143 slots stay 0.
        /// </summary>
        int[] m_nCamNameWordIds;
        /// <summary>
        /// Model-name counterpart of m_nCamNameWordIds with the same 143 slots and the same
        /// indices, so index i of both tables describes the same camera entry.
        /// </summary>
        public int[] m_nCamModelWordIds;

        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WizardRegistCamera()
            : base()
        {
            // The designer controls must exist before UpdateFontAll is handed this control, so the
            // label, buttons and panel get the standard font too.
            InitializeComponent();

            //フォントの更新
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            m_thisPtr = this;

            // Slots 0 to 142; only the indices set below are nonzero. Index 0 holds 10000207
            // (DEVNAME_CAM_NF28X), indices 3 and 4 both hold 10000208, and indices 12 to 15 all
            // hold 10000212, the shared NT304 name.
            m_nCamNameWordIds = new int[143];
            m_nCamNameWordIds[0] = 10000207;
            m_nCamNameWordIds[1] = 10000210;
            m_nCamNameWordIds[2] = 10000211;
            m_nCamNameWordIds[3] = 10000208;
            m_nCamNameWordIds[4] = 10000208;
            m_nCamNameWordIds[5] = 10000209;
            m_nCamNameWordIds[12] = 10000212;
            m_nCamNameWordIds[13] = 10000212;
            m_nCamNameWordIds[14] = 10000212;
            m_nCamNameWordIds[15] = 10000212;
            m_nCamNameWordIds[6] = 10000213;
            m_nCamNameWordIds[7] = 10000214;
            m_nCamNameWordIds[8] = 10000215;
            m_nCamNameWordIds[9] = 10000216;
            m_nCamNameWordIds[32] = 10000217;
            m_nCamNameWordIds[33] = 10000218;
            m_nCamNameWordIds[34] = 10000219;
            m_nCamNameWordIds[35] = 10000220;
            m_nCamNameWordIds[36] = 10000221;
            m_nCamNameWordIds[22] = 10000222;
            m_nCamNameWordIds[37] = 10000223;
            m_nCamNameWordIds[38] = 10000224;
            m_nCamNameWordIds[39] = 10000225;
            m_nCamNameWordIds[40] = 10000226;
            m_nCamNameWordIds[41] = 10000227;
            m_nCamNameWordIds[42] = 10000228;
            m_nCamNameWordIds[43] = 10000229;
            m_nCamNameWordIds[44] = 10000230;

            // Same indices as the name table but with model IDs, so the two can differ where names
            // are shared: index 3 gives model 10000629 (MODELNAME_CAM_NS202) and index 4 gives
            // 10000630 (MODELNAME_CAM_NS202A) for the same name 10000208. MODELNAME_CAM_NP502 and
            // MODELNAME_CAM_NW502S exist in eWordID but are not placed here.
            m_nCamModelWordIds = new int[143];
            m_nCamModelWordIds[0] = 10000626;
            m_nCamModelWordIds[1] = 10000627;
            m_nCamModelWordIds[2] = 10000628;
            m_nCamModelWordIds[3] = 10000629;
            m_nCamModelWordIds[4] = 10000630;
            m_nCamModelWordIds[5] = 10000631;
            m_nCamModelWordIds[12] = 10000632;
            m_nCamModelWordIds[13] = 10000633;
            m_nCamModelWordIds[14] = 10000634;
            m_nCamModelWordIds[15] = 10000635;
            m_nCamModelWordIds[6] = 10000642;
            m_nCamModelWordIds[7] = 10000643;
            m_nCamModelWordIds[8] = 10000644;
            m_nCamModelWordIds[9] = 10000645;
            m_nCamModelWordIds[32] = 10000648;
            m_nCamModelWordIds[33] = 10000649;
            m_nCamModelWordIds[34] = 10000650;
            m_nCamModelWordIds[35] = 10000651;
            m_nCamModelWordIds[36] = 10000652;
            m_nCamModelWordIds[22] = 10000653;
            m_nCamModelWordIds[37] = 10000654;
            m_nCamModelWordIds[38] = 10000655;
            m_nCamModelWordIds[39] = 10000656;
            m_nCamModelWordIds[40] = 10000657;
            m_nCamModelWordIds[41] = 10000658;
            m_nCamModelWordIds[42] = 10000659;
            m_nCamModelWordIds[43] = 10000660;
            m_nCamModelWordIds[44] = 10000661;

            // Hidden at construction; the Load handler, which builds every thumbnail page and sets
            // IsFormLoaded, runs only when the control is first shown.
            this.Visible = false;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Drops the focused child before the child pages below are disposed.
            this.ActiveControl = null;

            // Every page ever created is disposed, including pages of removed recorders, because
            // RemoveThumbnailPage only drops hash entries and leaves the panel in
            // m_ThumnailPageCollection.
            if (m_ThumnailPageCollection != null)
            {
                int nPageCnt = m_ThumnailPageCollection.Count;
                for (int i = 0; i < nPageCnt; ++i)
                {
                    m_ThumnailPageCollection[i].Dispose();
                }
            }

            // Lists are disposed through their own collection as well; lists of removed recorders
            // are still in it for the same reason as the pages.
            if (ThumbnailLists != null)
            {
                int nListCnt = ThumbnailLists.Count;
                for (int i = 0; i < nListCnt; ++i)
                {
                    ThumbnailLists[i].Dispose();
                }
            }

            // The all-camera panel and list exist only after Load, hence the null checks.
            if (m_ThumnailPageAllCamera != null)
            {
                m_ThumnailPageAllCamera.Dispose();
            }

            if (m_ThumbnailListAllCamera != null)
            {
                m_ThumbnailListAllCamera.Dispose();
            }

            // The event and both mutexes are closed whatever the value of disposing. The mutexes
            // are named, so Close only releases this control's handle to them.
            if (m_DataLockEvent != null)
            {
                m_DataLockEvent.Close();
            }

            if (m_thumbnailImgTblMutex != null)
            {
                m_thumbnailImgTblMutex.Close();
            }

            if (m_thumbnailListMutex != null)
            {
                m_thumbnailListMutex.Close();
            }

            // サムネイル画像の破棄
            //-------------------------------------------------
            if (m_CameraThumbImgHash != null)
            {
                // Bitmaps stored by SetCameraThumbImage belong to this control and are disposed
                // here; m_CameraThumbImgHash is null when Load never ran.
                Bitmap bmp = null;
                foreach (DictionaryEntry dcItem in m_CameraThumbImgHash)
                {
                    bmp = (Bitmap)dcItem.Value;
                    if (bmp != null)
                    {
                        bmp.Dispose();
                    }
                }
            }

            // Standard designer pattern: the component container is disposed only on an explicit
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardRegistCamera));
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.btnZoom = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlThumbnailList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblDeviceName.ForeColor = System.Drawing.Color.White;
            this.lblDeviceName.Location = new System.Drawing.Point(9, 1);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblDeviceName.Size = new System.Drawing.Size(712, 33);
            this.lblDeviceName.TabIndex = 7;
            this.lblDeviceName.Text = "label1";
            this.lblDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnZoom
            // 
            this.btnZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoom.BackgroundImage")));
            this.btnZoom.Location = new System.Drawing.Point(634, 4);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(42, 27);
            this.btnZoom.TabIndex = 9;
            this.btnZoom.UseVisualStyleBackColor = true;
            this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
            this.btnRefresh.Location = new System.Drawing.Point(586, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(42, 27);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlThumbnailList
            // 
            this.pnlThumbnailList.Location = new System.Drawing.Point(9, 35);
            this.pnlThumbnailList.Name = "pnlThumbnailList";
            this.pnlThumbnailList.Size = new System.Drawing.Size(714, 507);
            this.pnlThumbnailList.TabIndex = 10;
            // 
            // WizardRegistCamera
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.pnlThumbnailList);
            this.Controls.Add(this.btnZoom);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblDeviceName);
            this.Name = "WizardRegistCamera";
            this.Size = new System.Drawing.Size(731, 546);
            this.Load += new System.EventHandler(this.WizardRegistCamera_Load);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Wizard ページ番号設定
        /// </summary>
        /// <returns>固有の設定番号を返します。</returns>
        override public int GetPageNo()
        {
            // Fixed number that identifies this page to the wizard.
            return 2;
        }


        /// <summary>
        /// ユーザコントロールで保持しているデバイスプロパティを各スレッドに反映する。
        /// </summary>
        override public void ApplyDeviceProperty()
        {

        }

        /// <summary>
        /// 動作中のスレッドからデータが変更された通知を受けるためのメソッド。
        /// フォーム独自の更新処理を実装する。
        /// </summary>
        /// <param name="updtTyp">更新された情報の種類</param>
        /// <param name="chgInfo">更新された情報の値</param>
        override public void UpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            //---------------------------------------------------
            // このメソッドを他のスレッドより呼び出す場合は直接的にまたは
            // 間接的にいかなるフォームコントロールのメソッドも呼び出して
            // はならない。同メソッドより間接的または直接的にフォームの
            // コントロールのメソッドを呼び出す場合は Invokeメソッドを
            // 使用すること。
            //---------------------------------------------------
            if (InvokeRequired == true)
            {
                // Arguments in the delegate's order, update type first, then the changed value.
                object[] prms = new object[] { updtTyp, chgInfo };

                // Invoke blocks the calling thread until the UI thread has run this same method
                // with the same arguments, where InvokeRequired is false.
                Invoke(new CommonWizardUserControl.DelegateUpdateWizardPage(this.UpdateWizardPage), prms);
            }
            else
            {

                // このCtrlがロードされていない場合
                //-------------------------------------------------
                if (IsFormLoaded == false)
                {
                    // Before Load the pages and the all-camera list do not exist, so notices are
                    // dropped; Load later builds everything from MainApp.DevicePropertyCtrl.
                    return;
                }
                
                // カメラまたはレコーダを個別にサムネイル情報を更新する。
                //-------------------------------------------------
                if (updtTyp == CommonDefine.eUpdateRecTypes.AddRecorder)
                {
                    // chgInfo must be the PropRecorder that was added; null is ignored.
                    if (chgInfo == null)
                    {
                        return;
                    }

                    //レコーダ グループの登録場所を追加する
                    CreateThumbnailPage((PropRecorder)chgInfo);

                    // 1 is ePingTargetRange.NEW_DETECT, so only devices still in the Unload state
                    // are downloaded; the call returns at once when offline and otherwise runs on
                    // a new thread.
                    DownloadDeviceInformation(1);
                }
                // レコーダを削除した場合。
                else if (CommonDefine.eUpdateRecTypes.DeleteRecorder == updtTyp)
                {
                    if (chgInfo == null)
                    {
                        return;
                    }
                    // Only unhooks the recorder's page from both hashes and from pnlThumbnailList;
                    // see RemoveThumbnailPage.
                    RemoveThumbnailPage((PropRecorder)chgInfo);
                }
                else if( CommonDefine.eUpdateRecTypes.UpdateRecorder == updtTyp)
                {
                    if( chgInfo == null)
                    {
                        return;
                    }
                    // Refills the recorder's slots from its RegistCamera array; a recorder without
                    // a page is ignored, since GetThumbnailList returns null for it.
                    UpdateThumbnailPage((PropRecorder)chgInfo);
                }
                else if (CommonDefine.eUpdateRecTypes.REC_APPLY_ALL == updtTyp)
                {
                    // レコーダサムネイルの情報をすべて更新する
                    //-------------------------------------------------
                    if (chgInfo != null)
                    {
                        // chgInfo only acts as a switch here; recorders are re-read by index from
                        // MainApp.DevicePropertyCtrl. CreateThumbnailPage updates existing pages
                        // and adds new ones, and hashList gathers the keys still in use. Unlike
                        // Load, recorders with ModelNo -1 are not skipped.
                        int nCnt = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder);
                        PropRecorder propRec = null;
                        Hashtable hashList = new Hashtable();
                        for (int i = 0; i < nCnt; ++i)
                        {
                            propRec = (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, i);

                            if (propRec != null)
                            {
                                CreateThumbnailPage(propRec);

                                // Hashtable.Add throws ArgumentException if two recorders yield
                                // the same hash-code string.
                                hashList.Add(propRec.GetHashCode().ToString(), propRec);
                            }
                        }

                        // With at least one recorder, stale pages are pruned one by one; with
                        // none, the else branch switches to the all-camera view and empties both
                        // hashes at once.
                        if (0 < nCnt)
                        {
                            //表示されなくなったレコーダのページの削除

                            IDictionaryEnumerator enumPage = m_ThumbnailPageHash.GetEnumerator();
                            // Removing from m_ThumbnailPageHash while enumerating it invalidates
                            // the enumerator, so after each removal a fresh one is taken and the
                            // scan restarts from the first key; with keys A, B and C where only B
                            // is stale, B is removed and A and C are walked again unchanged.
                            while (enumPage.MoveNext())
                            {
                                string key = (string)enumPage.Key;
                                if (!hashList.ContainsKey(key))
                                {
                                    pnlThumbnailList.Controls.Remove((Panel)enumPage.Value);
                                    m_ThumbnailPageHash.Remove(key);
                                    m_ThumbnailListHash.Remove(key);
                                    // The hash entries are dropped and the panel leaves
                                    // pnlThumbnailList's controls.
                                    enumPage = m_ThumbnailPageHash.GetEnumerator();
                                }
                            }
                        }
                        else
                        {
                            //レコーダが無くなったのでページをクリアー

                            ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
                            // The AllCamera switch above hides every page still in
                            // m_ThumbnailPageHash, so it must run before the hashes are cleared;
                            // the panels themselves stay in pnlThumbnailList.
                            m_ThumbnailPageHash.Clear();
                            m_ThumbnailListHash.Clear();

                        }

                    }

                    // カメラのサムネイル情報をすべて更新する
                    //-------------------------------------------------
                    UpdateAllCameraThumbnailList(MainApp.DevicePropertyCtrl.DependencyPropertyCollectionCamera);

                    // The shown recorder's model or IP may have changed, so its caption is
                    // rebuilt.
                    if (m_ActivePropRec != null)
                    {
                        lblDeviceName.Text = CreateRecorderItemName(m_ActivePropRec);
                    }
                }
                else if (CommonDefine.eUpdateRecTypes.ChangedRecMacAddr == updtTyp)
                {
                }
                else if (CommonDefine.eUpdateRecTypes.ChangedRecModel == updtTyp)
                {
                }
                else if (CommonDefine.eUpdateRecTypes.RECCAM_CHANGED_IP == updtTyp)
                {
                    // IPアドレス情報。

                    UpdateAllThumbnailIpAddress();
                }
                else if (CommonDefine.eUpdateRecTypes.AddCamera == updtTyp)
                {
                    // Value 1 again, NEW_DETECT: only devices not yet loaded are downloaded.
                    DownloadDeviceInformation(1);
                }
                else if (CommonDefine.eUpdateRecTypes.ChangeLineState == updtTyp)
                {
                    // The refresh button follows the online state; DownloadDeviceInformation also
                    // returns early while offline.
                    btnRefresh.Enabled = MainApp.Online;
                }
                else if (CommonDefine.eUpdateRecTypes.AddDecoder == updtTyp)
                {
                    // Same NEW_DETECT download as for an added recorder or camera.
                    DownloadDeviceInformation(1);
                }


            }//if (InvokeRequired == true)
        }

        /// <summary>
        /// すべてのサムネイルのIPアドレスを表示情報として更新する。
        /// </summary>
        private void UpdateAllThumbnailIpAddress()
        {
            // Refreshes the shown IP address of every slot in every list, including lists of
            // recorders whose pages were removed, because m_ThumbnailListCollection never shrinks.
            ThumbnailList ctrlThmbLst = null;

            ThumbnailUserCtrl ctrlThmbnail = null;

            // レコーダ
            //-------------------------------------------------
            if (m_ThumbnailListCollection != null)
            {
                // Each list reports its own slot count, which UpdateThumbnailPage may have changed
                // through ResizeThumbnailCount.
                int nLstCnt = m_ThumbnailListCollection.Count;
                int nThCnt = -1;
                for (int i = 0; i < nLstCnt; ++i)
                {
                    ctrlThmbLst = m_ThumbnailListCollection[i];
                    nThCnt = ctrlThmbLst.Count;
                    for (int j = 0; j < nThCnt; ++j)
                    {
                        ctrlThmbnail = ctrlThmbLst.GetThumbCtrl(j);
                        ctrlThmbnail.UpdateDispIpAddress();
                    }
                }
            }

            // 全てのカメラ
            //-------------------------------------------------
            if (m_ThumbnailListAllCamera != null)
            {
                // All slots of the all-camera list are visited, used or not.
                int nThCnt = m_ThumbnailListAllCamera.Count;
                for (int j = 0; j < nThCnt; ++j)
                {
                    ctrlThmbnail = m_ThumbnailListAllCamera.GetThumbCtrl(j);
                    if (ctrlThmbnail != null)
                    {
                        ctrlThmbnail.UpdateDispIpAddress();
                    }
                }

            }
        }



        /// <summary>
        /// 指定したレコーダが、サムネイル情報を保持しているか判定する。
        /// </summary>
        /// <param name="propRec">レコーダのデバイスプロパティオブジェクト</param>
        /// <returns>指定したレコーダのサムネイル情報が存在したらtrue、存在しなかったらfalse。</returns>
        protected bool IsExistRecorderThumbnail(PropRecorder propRec)
        {
            // A null recorder counts as having no page.
            if (propRec == null)
            {
                return false;
            }

            // Key format used by every lookup in this class: the decimal string of the object's
            // GetHashCode, for example a hash of -12345 gives the key "-12345".
            string strRootNodeHash = propRec.GetHashCode().ToString();

            //ルートノードより導かれるデバイスプロパティが存在するか判定する。
            //-------------------------------------------------
            if (
                (m_ThumbnailPageHash.ContainsKey(strRootNodeHash) == true && m_ThumbnailListHash.ContainsKey(strRootNodeHash) == true)
                )
            {
                // Both hashes must hold the key; CreateThumbnailPage adds to both and every
                // removal in this class drops from both.
                return true;
            }
            return false;
        }


        /// <summary>
        /// 左右同時に見ることのできるパネル（PageRegCameraフィールド）を追加する。
        /// </summary>
        protected delegate void CreateThumbnailPageDelegate(PropRecorder propRec);
        /// <summary>
        /// Adds a page for a recorder, or refreshes it if one exists; callable from any thread,
        /// since it moves itself to the UI thread.
        /// </summary>
        protected void CreateThumbnailPage(PropRecorder propRec)
        {
            if(this.InvokeRequired == true)
            {
                object[] prms = new object[]{ propRec };
                Invoke(new WizardRegistCamera.CreateThumbnailPageDelegate(this.CreateThumbnailPage), prms);
            }
            else
            {
                // 存在している場合はアップデートして終了
                if (IsExistRecorderThumbnail(propRec) == true)
                {
                    // A second call for the same recorder therefore refreshes instead of adding,
                    // which would make Hashtable.Add throw on the duplicate key.
                    UpdateThumbnailPage(propRec);
                    return;
                }

                // The initial slot count comes from GetMaximumPropertyItemCount(REGIST_CAMERA).
                // UpdateThumbnailPage then resizes the list to the recorder's real channel count.
                int nMaxPropCamCnt = propRec.GetMaximumPropertyItemCount((int)Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.ePropDevCommon.REGIST_CAMERA);

                //サムネイルパネル作成
                ThumnailPages.Add(new Panel());

                // The new panel and list are appended together, so index nTopIdx names this
                // recorder's pair in both collections; code that removes from one collection must
                // also remove from the other to keep the indices paired.
                int nTopIdx = ThumnailPages.Count - 1;
                //パネルドック設定
                ThumnailPages[nTopIdx].Dock = DockStyle.Fill;
                //サムネイルリスト作成
                ThumbnailLists.Add(new ThumbnailList());
                // The list is a child of its panel and the panel a child of pnlThumbnailList, so
                // showing or hiding the panel shows or hides the list.
                ThumnailPages[nTopIdx].Controls.Add(ThumbnailLists[nTopIdx]);

                // The list is built with nMaxPropCamCnt slots and this control as its owner.
                ThumbnailLists[nTopIdx].CreateThumnail(nMaxPropCamCnt, this);

                //サムネイルリストパネル追加
                pnlThumbnailList.Controls.Add(ThumnailPages[nTopIdx]);
                //サムネイルパネルハッシュテーブル
                string hashcode = propRec.GetHashCode().ToString();
                // Both hashes get the same key so IsExistRecorderThumbnail, GetThumbnailList and
                // ChangeViewThumbnailList can find the pair.
                m_ThumbnailPageHash.Add(hashcode, ThumnailPages[nTopIdx]);
                //サムネイルリストハッシュ
                m_ThumbnailListHash.Add(hashcode, ThumbnailLists[nTopIdx]);
                //サムネイルリスストコントロールに対するデバイスプロパティを関連付ける
                ThumbnailLists[nTopIdx].Tag = propRec;


                // Fills the slots from RegistCamera and resizes the list to RegistCamera.Length.
                UpdateThumbnailPage(propRec);
            }
        }

        /// <summary>
        /// レコーダに関する左右同時に見ることのできるパネル（ペイン）を削除する
        /// </summary>
        protected delegate void RemoveThumbnailPageDelegate(PropRecorder propRec);
        /// <summary>
        /// The panel and list stay in ThumnailPages and ThumbnailLists after removal and are
        /// disposed only with this control.
        /// </summary>
        private void RemoveThumbnailPage(PropRecorder propRec)
        {
            
            if(this.InvokeRequired == true)
            {
                object[] prms = new object[]{ propRec };
                Invoke(new WizardRegistCamera.RemoveThumbnailPageDelegate(this.RemoveThumbnailPage), prms);
            }
            else
            {
                // サムネイルペイン（コントロール）リストが存在しない場合
                //-------------------------------------------------
                if (IsExistRecorderThumbnail(propRec) == false)
                {
                    return;
                }
                // パネルのクリア
                //-------------------------------------------------
                string hashcode = propRec.GetHashCode().ToString();
                if (m_ThumbnailPageHash.ContainsKey(hashcode))
                {
                    // Controls.Remove takes the panel off screen without disposing it.
                    pnlThumbnailList.Controls.Remove((Panel)m_ThumbnailPageHash[hashcode]);
                }

                // コレクション削除
                //-------------------------------------------------
                m_ThumbnailPageHash.Remove(hashcode);
                // From now on GetThumbnailList returns null for this recorder, so later drops or
                // refreshes aimed at it find no list.
                m_ThumbnailListHash.Remove(hashcode);
            }
        }

        /// <summary>
        /// すべてのカメラを表示する場合の、サムネイル情報を更新する。
        /// </summary>
        /// <param name="propCamList">カメラのデバイスプロパティのリスト</param>
        public void UpdateAllCameraThumbnailList(List<PropCamera> propCamList)
        {
            // サムネイルリストオブジェクトが存在チェック
            //-------------------------------------------------
            if (m_ThumbnailListAllCamera == null)
            {
                // Before Load there is no list, so the call is ignored.
                return;
            }

            // サムネイルリストクリアー
            //-------------------------------------------------
            int nCount = propCamList.Count;

            // All slots are cleared first, then refilled from slot 0 in the order of propCamList.
            ClearAllCameraThumbnail();

            // サムネイルリストへサムネイル情報を追加
            //-------------------------------------------------
            for (int i = 0; i < nCount; ++i)
            {
                if (propCamList[i] != null)
                {
                    
                    // 未登録カメラはリストに表示しない
                    if(propCamList[i].ModelNo == -1){
                        // ModelNo -1 marks a camera that is not registered; such cameras are not
                        // shown, as in Load.
                        continue;
                    }
                    
                    // Each call takes the first slot whose Used is false; when none is free the
                    // camera is not shown.
                    AddThumbnailToAllCamera(propCamList[i]);
                }
            }
        }

        /// <summary>
        /// 全てのカメラのサムネイル情報のクリアー
        /// </summary>
        protected void ClearAllCameraThumbnail()
        {
            // The list must exist; UpdateAllCameraThumbnailList checks m_ThumbnailListAllCamera
            // before calling this.
            int nCount = ThumbnailListAllCamera.Count;
            ThumbnailUserCtrl userThumb = null;
            for (int j = 0; j < nCount; ++j)
            {
                userThumb = ThumbnailListAllCamera.GetThumbCtrl(j);
                userThumb.Clear();
            }
        }


        /// <summary>
        /// 指定したレコーダに関する左右同時に見ることのできるパネル（PageRegCameraフィールド）に表示しているサムネイルを更新する。
        /// </summary>
        /// <param name="propRec">レコーダのデバイスプロパティオブジェクト</param>
        public void UpdateThumbnailPage(PropRecorder propRec)
        {
            if (propRec == null)
            {
                return;
            }

            UpdateThumbnailPageHashKey(propRec);

            // サムネイルリストを取得。
            //-------------------------------------------------
            ThumbnailList objThumbnailList = GetThumbnailList(propRec);
            // No page for this recorder means nothing to redraw.
            if (objThumbnailList == null)
            {
                return;
            }

            // Tag is set again so the list points at this propRec object.
            objThumbnailList.Tag = propRec;

            //サムネイル総数を取得
            int nRecCamCnt = propRec.RegistCamera.Length;
            int nMaxCnt;
            // The slot count follows RegistCamera.Length: a list made with 4 slots for a recorder
            // whose RegistCamera has 8 entries is resized to 8, and the loop then visits indices 0
            // to 7.
            if (nRecCamCnt != objThumbnailList.ThumbnailCount)
            {
                objThumbnailList.ResizeThumbnailCount(nRecCamCnt);
            }


            nMaxCnt = nRecCamCnt;
            ThumbnailUserCtrl ctrlThmbnail = null;
            PropCamera sCam = null;
            // Every slot is rebuilt: cleared, given its channel number, and filled only when the
            // channel is registered and its camera is found.
            for (int i = 0; i < nMaxCnt; ++i)
            {
                ctrlThmbnail = objThumbnailList.GetThumbCtrl(i);
                if (ctrlThmbnail != null)
                {
                    ctrlThmbnail.Clear();
                    ctrlThmbnail.ChNo = i;


                    // Unregistered channels stay cleared. The lookup tries the full IpAddrInfo
                    // with the model first, then the bare IP address with the model; because &&
                    // short-circuits, the second search runs only when the first fails.
                    if (propRec.RegistCamera[i].m_bRegistCamera == true)
                    {
                        //カメラが見つからない場合
                        if (
                            (MainApp.DevicePropertyCtrl.FindPropertyCamera(
                            propRec.RegistCamera[i].IpAddrInfo, 
                            propRec.RegistCamera[i].ModelNo,
                            ref sCam) == false) &&

                            (MainApp.DevicePropertyCtrl.FindPropertyCamera(
                            propRec.RegistCamera[i].IpAddrInfo.IpAddr,
                            propRec.RegistCamera[i].ModelNo,
                            ref sCam) == false)
                        )
                        {
                            // Camera not found: the slot stays empty, and the IP is logged when
                            // logging is on.
                            if (CmnApp.EnableLogging)
                            {
                                CmnApp.AppLog.Write("\tUpdateThumbnailPage. cam prop not found. ip:=" + ConvertIp.ToString(propRec.RegistCamera[i].IpAddrInfo.IpAddr));
                            }
                        }
                        else
                        {
                            ctrlThmbnail.CameraProperty = sCam;
                            // Image comes from the cache, so it is null until a bitmap for this
                            // camera has been stored by SetCameraThumbImage.
                            ctrlThmbnail.Image = GetThumbnailImage(sCam);
                            ctrlThmbnail.Used = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ThumnailPagesHashとThumbnailListHashに対して、引数で指定したデバイスプロパティを表示している場合、
        /// そのキーをデバイスプロパティのハッシュコードに更新する。
        /// </summary>
        /// <param name="propRec">レコーダのデバイスプロパティオブジェクト</param>
        public void UpdateThumbnailPageHashKey(PropRecorder propRec)
        {
            if (propRec == null)
            {
                return;
            }

            Panel thumnailPage = null;
            ThumbnailList thumbnailList = null;

            // キーはデバイスプロパティのハッシュコード文字列
            string key = propRec.GetHashCode().ToString();

            // キーが存在するか判定する。
            //-------------------------------------------------
            if (m_ThumbnailPageHash.ContainsKey(key) == true)
            {
                // Returns at once when m_ThumbnailPageHash already holds the recorder's key, the
                // state CreateThumbnailPage leaves.
                return;
            }

            thumnailPage = (Panel)m_ThumbnailPageHash[key];
            thumbnailList = (ThumbnailList)m_ThumbnailListHash[key];

            // ハッシュテーブルへ値を追加する。
            //-------------------------------------------------
            if (thumnailPage != null)
            {
                m_ThumbnailPageHash.Add(key, thumnailPage);
            }

            // ハッシュテーブルへ値を追加する。
            //-------------------------------------------------
            if (thumbnailList != null)
            {
                m_ThumbnailListHash.Add(key, thumbnailList);
            }
        }

        /// <summary>
        /// レコーダのアイテムの文字列名を取得する。
        /// </summary>
        /// <param name="propRec">レコーダのデバイスプロパティオブジェクト</param>
        /// <returns>引数のデバイスプロパティに対するアイテムの文字列名を返します。</returns>
        public string CreateRecorderItemName(PropRecorder propRec)
        {
            if (propRec == null)
            {
                return string.Empty;
            }

            // Caption text built by CommonControl.ConvertRecModelIPName from the model number and
            // IP info.
            return CommonControl.ConvertRecModelIPName(propRec.ModelNo, propRec.IpAddrInfo);
        }


        /// <summary>
        /// レコーダの機種名を取得する
        /// </summary>
        /// <param name="propRec"></param>
        /// <returns></returns>
        public static string CreateRecorderModelName(PropRecorder propRec)
        {
            if (propRec == null)
            {
                return string.Empty;
            }

            // Same call and arguments as CreateRecorderItemName, so both give the same text; this
            // one is static and needs no instance.
            return CommonControl.ConvertRecModelIPName(propRec.ModelNo, propRec.IpAddrInfo);
        }

        /// <summary>
        /// カメラの機種名
        /// </summary>
        /// <param name="propCam">カメラプロパティ</param>
        /// <returns>プロパティ IPアドレス付きの機種名</returns>
        public string CreateCameraItemName(PropCamera propCam)
        {
            if (propCam == null)
            {
                return string.Empty;
            }

            // Camera text from model number and IP info via CommonControl.ConvertModelIPName with
            // eSaDeviceKinds.Camera.
            return CommonControl.ConvertModelIPName(eSaDeviceKinds.Camera, propCam.ModelNo, propCam.IpAddrInfo);
        }

        /// <summary>
        /// カメラの機種名
        /// </summary>
        /// <param name="registCamInfo">登録カメラ情報</param>
        /// <returns>プロパティ IPアドレス付きの機種名</returns>
        public string CreateCameraItemName(RegistCameraInfo registCamInfo)
        {
            if (registCamInfo == null)
            {
                return string.Empty;
            }

            // Names a channel entry from its own ModelNo and IpAddrInfo without a PropCamera;
            // CreateItemName uses it for RegistCameraInfo objects.
            return CommonControl.ConvertModelIPName(eSaDeviceKinds.Camera, registCamInfo.ModelNo, registCamInfo.IpAddrInfo);
        }


        /// <summary>
        /// デコーダのIPアドレス付きの機種名
        /// </summary>
        /// <param name="propDecoder">デコーダのデバイスプロパティ</param>
        /// <returns>プロパティ IPアドレス付きの機種名</returns>
        public string CreateItemNameDecoder(PropDecoder propDecoder)
        {
            if (propDecoder == null)
            {
                return string.Empty;
            }

            // Decoder text via the same helper with eSaDeviceKinds.Decoder.
            return CommonControl.ConvertModelIPName(eSaDeviceKinds.Decoder, propDecoder.ModelNo, propDecoder.IpAddrInfo);
        }

        /// <summary>
        /// カメラの機種名を取得する
        /// </summary>
        /// <param name="propCam">カメラプロパティ</param>
        public static string CreateCameraModelName(PropCamera propCam)
        {
            if (propCam == null)
            {
                return string.Empty;
            }

            // Same arguments as CreateCameraItemName(PropCamera), so both give the same text.
            return CommonControl.ConvertModelIPName(eSaDeviceKinds.Camera, propCam.ModelNo, propCam.IpAddrInfo);
        }

        /// <summary>
        /// デコーダの機種名だけを取得する
        /// </summary>
        /// <param name="propDec">デコーダのデバイスプロパティ</param>
        public static string CreateDecoderModelName(SADeviceProperty propDec)
        {
            if (propDec == null)
            {
                return string.Empty;
            }

            // Passes SameSubnet instead of IpAddrInfo and accepts any SADeviceProperty, always
            // named as a decoder.
            string sName = CommonControl.ConvertModelIPName(eSaDeviceKinds.Decoder, propDec.ModelNo, propDec.SameSubnet);

            return sName;
        }

        /// <summary>
        /// オブジェクト文字列取得 デバイスのオブジェクトのIPアドレス付きのモデル名
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>IPアドレス付きのモデル名</returns>
        public string CreateItemName(object obj)
        {
            if (obj == null)
            {
                // Unlike the typed helpers, a null object throws ArgumentNullException instead of
                // returning an empty string.
                throw new ArgumentNullException("obj");
            }

            //カメラ台帳一覧の選択候補のカメラの IPアドレスに接続できていないカメラのオブジェクト
            if (
              (typeof(RegistCameraInfo) == obj.GetType())
              )
            {
                 // The type tests compare GetType exactly, so an object of a class derived from
                 // RegistCameraInfo or DeviceInfo skips these branches and reaches the
                 // SADeviceProperty cast.
                 return CreateCameraItemName((RegistCameraInfo)obj);
               
            }
            // デバイス情報ならば、その設定情報の要素を返す。
            //
            if (typeof(DeviceInfo) == obj.GetType())
			{
                DeviceInfo devInfo = (DeviceInfo)obj;
                if (devInfo.UserSetupProperty != null)
                {
                    // Recurses on the DeviceInfo's UserSetupProperty, which lands in the else
                    // branch; a DeviceInfo without one yields string.Empty.
                    return CreateItemName(devInfo.UserSetupProperty);
                }
            }
            else
            {

                // Any other object must be an SADeviceProperty or the cast throws
                // InvalidCastException; a device type other than recorder, camera or decoder
                // yields string.Empty.
                SADeviceProperty Prop = (SADeviceProperty)obj;

                // 機器台帳プロパティならば
                //-------------------------------------------------
                if (Prop.DeviceType == eSaDeviceKinds.Recorder)
                {
                    //レコーダー
                    return CreateRecorderItemName((PropRecorder)obj);
                }
                else if (
                        eSaDeviceKinds.Camera == Prop.DeviceType
                        )
                {
                    //カメラ
                    return CreateCameraItemName((PropCamera)obj);
                }
                else if (
                        eSaDeviceKinds.Decoder == Prop.DeviceType
                        )
                {
                    return CreateItemNameDecoder((PropDecoder)obj);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// レコーダのチャンネルにカメラのサムネイル情報を追加する。
        /// </summary>
        /// <param name="propRec">レコーダのデバイスプロパティ</param>
        /// <param name="nChNo">チャンネル番号</param>
        /// <param name="propCam">カメラのデバイスプロパティ</param>
        public void AddThumbnailToRecorder(PropRecorder propRec, int nChNo, PropCamera propCam)
        {
            // Both arguments are required; null throws ArgumentNullException.
            if (propRec == null)
            {
                throw new ArgumentNullException("propRec");
            }

            if (propCam == null)
            {
                throw new ArgumentNullException("propCam");
            }
            // 有効チャンネルに設定
            //-------------------------------------------------
            ThumbnailList thumbnailList = GetThumbnailList(propRec);

            // 指定したチャンネルをいったんクリア
            thumbnailList.Clear(nChNo);

            // Precondition: the recorder must have a page, since GetThumbnailList returns null
            // otherwise and the Clear call above throws NullReferenceException.
            ThumbnailUserCtrl thumbnail = thumbnailList.GetThumbCtrl(nChNo);
            thumbnail.Used = true;

            thumbnail.CameraProperty = propCam;

            //サムネイル設定
            string hashcode = propCam.GetHashCode().ToString();
            // The cache is read directly rather than through GetThumbnailImage, so a camera
            // without a cached bitmap leaves the slot with no image.
            if (m_CameraThumbImgHash.ContainsKey(hashcode) == true)
            {
                thumbnail.Image = (Bitmap)m_CameraThumbImgHash[hashcode];
            }
        }

        /// <summary>
        /// すべてのカメラのリストに、カメラのサムネイル情報を追加する。
        /// </summary>
        /// <param name="propCam">カメラのデバイスプロパティ</param>
        public void AddThumbnailToAllCamera(PropCamera propCam)
        {
            // Linear scan for the first free slot: with slots 0 and 1 used and slot 2 free, the
            // camera goes to slot 2. Nothing happens when all slots are used.
            int nCount = ThumbnailListAllCamera.Count;
            ThumbnailUserCtrl ctrlThmbnail = null;

            for (int i = 0; i < nCount; ++i)
            {
                ctrlThmbnail = ThumbnailListAllCamera.GetThumbCtrl(i);
                if (ctrlThmbnail.Used == false)
                {
                    // The indexed overload checks Used again and moves to the UI thread if needed.
                    AddThumbnailToAllCamera(propCam, i);
                    return;
                }
            }
        }

        /// <summary>
        /// 指定したインデックスに対して、カメラのドラック情報を追加する。
        /// </summary>
        /// <param name="propCam">カメラのデバイスプロパティ</param>
        /// <param name="nIdx">カメラリストコントロールのインデックス</param>
        private delegate void AddThumbnailToAllCameraDelegate(PropCamera propCam, int nIdx);
        public void AddThumbnailToAllCamera(PropCamera propCam, int nIdx)
        {
            if (this.InvokeRequired == true)
            {
                object[] prms = new object[]{ propCam, nIdx};
                Invoke(new WizardRegistCamera.AddThumbnailToAllCameraDelegate(this.AddThumbnailToAllCamera), prms);
            }
            else
            {
                int nCount = ThumbnailListAllCamera.Count;
                ThumbnailUserCtrl ctrlThmbnail = null;

                // An index at or past the slot count is ignored, such as 256 for a 256-slot list.
                if (nIdx >= nCount)
                {
                    return;
                }

                ctrlThmbnail = ThumbnailListAllCamera.GetThumbCtrl(nIdx);
                // An occupied slot is never overwritten; the caller must clear it first.
                if (ctrlThmbnail.Used == true)
                {
                    return;
                }

                // クリア
                ctrlThmbnail.Clear();
                ctrlThmbnail.ChNo = nIdx;
                ctrlThmbnail.CameraProperty = propCam;
                // Cached bitmap for the camera, or null if none has been stored yet.
                ctrlThmbnail.Image = GetThumbnailImage(propCam);
                ctrlThmbnail.Used = true;
                // Repaints the slot at once.
                ctrlThmbnail.Update();
            }
        }



        #region Eventハンドラ

        /// <summary>
        /// フォームのロード時
        /// </summary>
        /// <param name="sender">object型のコントロールオブジェクト</param>
        /// <param name="e">EventArgs型のパラメータ</param>
        private void WizardRegistCamera_Load(object sender, EventArgs e)
        {
            // The cache must exist before CreateThumbnailPage runs, because UpdateThumbnailPage
            // reads it through GetThumbnailImage.
            m_CameraThumbImgHash = new Hashtable();

            int nCnt = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder);
            PropRecorder propRec = null;
            //左右同時に見ることのできるパネルを追加する。
            // 未登録の機器は表示しない。
            for (int i = 0; i < nCnt; ++i)
            {
                propRec = (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, i);

                // ModelNo -1 marks a recorder that is not registered, and no page is built for it;
                // a null entry would throw here.
                if (propRec.ModelNo != -1)
                {
                    CreateThumbnailPage(propRec);
                }
            }

            //全てのカメラのサムネイル情報。
            //-------------------------------------------------
            m_ThumnailPageAllCamera = new Panel();
            m_ThumnailPageAllCamera.Dock = DockStyle.Fill;
            pnlThumbnailList.Controls.Add(ThumnailPageAllCamera);
            m_ThumbnailListAllCamera = new ThumbnailList();
            // Fixed 256 slots for all cameras.
            m_ThumbnailListAllCamera.CreateThumnail(256, this, false, false);
            ThumnailPageAllCamera.Controls.Add(ThumbnailListAllCamera);
            
            // 未登録はすべて表示しない。
            int nCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera);
            // nSetCnt counts only shown cameras, so they are packed into slots 0, 1, 2 without
            // gaps: cameras with ModelNo 5, -1 and 7 go to slots 0 and 1.
            int nSetCnt = 0;
            for (int nCamIdx = 0; nCamIdx < nCount; ++nCamIdx)
            {
                PropCamera propCam = null;
                propCam = (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, nCamIdx);
                if (propCam.ModelNo != -1)
                {
                    AddThumbnailToAllCamera(propCam, nSetCnt++);
                }
            }

            //メニューのコントロール
            m_MenuPgRegCam = (MenuPageRegistCamera)MainApp.MainForm.GetMenuPage((int)WizardPageInfomation.eWizardPageNo.WIZARD_REGIST_CAMERA);

            //DDメニューにインターフェースを渡す。
            m_MenuPgRegCam.SetCallbackInterface(this);

            // The menu page is given this control as its callback and filled with all recorders
            // before the first view is chosen.
            m_MenuPgRegCam.UpdateMenuPage(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
          
            // The recorder at index 0 is shown when any exist, otherwise the all-camera list.
            if (0 < MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder))
            {
                ChangeViewThumbnailList(ThumbnailType.Recorder, 
                    MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, 0));
            }
            else
            {
                ChangeViewThumbnailList(ThumbnailType.AllCamera, null);
            }

            // Set only after every page exists, so notices from other threads are applied from now
            // on.
            m_bFormLoaded = true;

            // Hands this page to MainApp.DeviceControl through its WizRegistCamera property.
            MainApp.DeviceControl.WizRegistCamera = this;

            // Runs the ChangeLineState branch once so btnRefresh starts in step with
            // MainApp.Online.
            UpdateWizardPage(CommonDefine.eUpdateRecTypes.ChangeLineState, null);

            // The page change that made the page visible (and so loaded it) calls Shown next: a
            // second call here would start a second download of the same devices at the same time.
        }


        /// <summary>
        /// サムネイルリストを表示を変更す。
        /// </summary>
        /// <param name="thumbnailType">表示するサムネイルの種類</param>
        /// <param name="deviceProperty">デバイスの種類がレコーダかデコーダのときはデバイスのプロパティ。カメラのときはnull</param>
        public void ChangeViewThumbnailList(ThumbnailType thumbnailType, SADeviceProperty deviceProperty)
        {
            // AllCamera clears m_ActivePropRec, so later selection, zoom and drops use the
            // all-camera list or do nothing.
            if (thumbnailType == ThumbnailType.AllCamera)
            {
                m_ActivePropRec = null;

                lblDeviceName.Text = CmnApp.WordCtrl.GetWord((int)eWordID.DEVNAME_CAM_ALL);

                if (ThumnailPageAllCamera == null)
                {
                    // Before Load the all-camera panel does not exist, so only the caption
                    // changes.
                    return;
                }

                //サムネイル用パネルのすべて非表示にする。
                //-------------------------------------------------
                Panel cthumnailPage = null;
                // Every recorder page is hidden before the all-camera page is shown, since all
                // pages fill the same panel.
                foreach (DictionaryEntry dcItem in ThumnailPagesHash)
                {
                    cthumnailPage = (Panel)dcItem.Value;
                    cthumnailPage.Hide();
                }

                pnlThumbnailList.Show();
                ThumnailPageAllCamera.Show();
                ThumbnailListAllCamera.Show();
            }
            else if (ThumbnailType.Recorder == thumbnailType)
            {
                if (deviceProperty == null)
                {
                    return;
                }

                PropRecorder propRec = (PropRecorder)deviceProperty;
                //同じレコーダのサムネイルペインだった場合には
                if (m_ActivePropRec != null)
                {
                    // Selecting the recorder already shown returns here, before the zoom-button
                    // update at the end.
                    if (m_ActivePropRec.Equals(propRec) == true)
                    {
                        return;
                    }
                }

                // Recorders that are not registered are never shown.
                if (propRec.ModelNo == -1)
                {
                    return;
                }

                lblDeviceName.Text = CreateRecorderItemName(propRec);

                // Set before the pages are switched so GetSelectedCamera at the end reads the new
                // recorder's list.
                m_ActivePropRec = propRec;

                // Precondition: Load must have run, or ThumnailPageAllCamera is null and this
                // throws NullReferenceException.
                ThumnailPageAllCamera.Hide();
                ThumbnailListAllCamera.Hide();

                //サムネイル用パネルのすべて非表示にする。
                //-------------------------------------------------
                Panel cthumnailPage = null;

                foreach (DictionaryEntry dcItem in ThumnailPagesHash)
                {
                    cthumnailPage = (Panel)dcItem.Value;
                    cthumnailPage.Hide();
                }

                //指定したレコーダのサムネイル用パネルのみを表示する
                //-------------------------------------------------
                string hashcode = m_ActivePropRec.GetHashCode().ToString();
                // A recorder without a page leaves every page hidden.
                if (ThumnailPagesHash.ContainsKey(hashcode) == true)
                {
                    ((Panel)ThumnailPagesHash[hashcode]).Show();
                }

                pnlThumbnailList.Show();
            }
            else if (ThumbnailType.Decoder == thumbnailType)
            {
                if (deviceProperty == null)
                {
                    return;
                }

                // Decoders have no thumbnails: the whole pnlThumbnailList is hidden and
                // m_ActivePropRec is cleared, so drops do nothing while a decoder is shown.
                PropDecoder propDec = (PropDecoder)deviceProperty;
                lblDeviceName.Text = CreateItemNameDecoder(propDec);


                m_ActivePropRec = null;

                pnlThumbnailList.Hide();
            }

            // Zoom is enabled only when the now visible list has a selected slot holding a camera
            // property.
            bool bUsedFlg = false;
            if (GetSelectedCamera() != null)
            {
                bUsedFlg = true;
            }
            SelectedCameraThumbnail(bUsedFlg);

        }

        /// <summary>
        /// レコーダのデバイスプロパティに表示しているサムネイルリストに
        /// 対するデバイスプロパティオブジェクトを取得する。
        /// </summary>
        public PropRecorder ActiveProtRec
        {
            // Null while the all-camera list or a decoder is shown.
            get { return m_ActivePropRec; }
        }
        /// <summary>
        /// 指定したデバイスの指定したチャンネルのサムネイルを削除する。
        /// </summary>
        /// <param name="dragData">ドラッグ情報オブジェクト</param>
        public void RemoveThumbnailCamera(RegCameraDragData dragData)
        {
            if (dragData == null)
            {
                throw new ArgumentNullException("dragData");
            }

            // Clears only the thumbnail slot at dragData.ChNo; the recorder's RegistCamera data is
            // not changed here, and a recorder without a page is ignored.
            ThumbnailList thbLst = GetThumbnailList(dragData.PropRec);
            if (thbLst == null)
            {
                return;
            }

            thbLst.Clear(dragData.ChNo);

        }

        /// <summary>
        /// 表示しているサムネイルで選択しているカメラのデバイスプロパティを返す。
        /// メニューを有効/無効にするときに使用する。
        /// </summary>
        /// <returns>カメラのデバイスプロパティオブジェクト</returns>
        public PropCamera GetSelectedCamera()
        {
            ThumbnailList thbLst = null;

             //レコーダが選択されていた場合
            if (m_ActivePropRec != null)
            {
                // With a recorder shown, its list is looked up by key; otherwise the all-camera
                // list is used, which is null before Load.
                string key = m_ActivePropRec.GetHashCode().ToString();
                if (!m_ThumbnailListHash.ContainsKey(key))
                {
                    return null;
                }
                thbLst = (ThumbnailList)m_ThumbnailListHash[key];
                if (thbLst == null)
                {
                    return null;
                }
            }
            else
            {
                thbLst = m_ThumbnailListAllCamera;
            }


            if (thbLst == null)
            {
                return null;
            }

            // 選択されているサムネイルに対するデバイスプロパティを取得する
            //-------------------------------------------------
            int nSelIdx = thbLst.GetCurSel();
            // A negative GetCurSel means no slot is selected.
            if (nSelIdx < 0)
            {
                return null;
            }
            ThumbnailUserCtrl ctrlThmbnail = thbLst.GetThumbCtrl(nSelIdx);
            if (ctrlThmbnail != null)
            {
                // May be null for a selected but empty slot.
                return ctrlThmbnail.CameraProperty;
            }
            return null;
        }

        /// <summary>
        /// カメラのサムネイルの選択状態に応じてズームボタンを有効/無効にする。
        /// </summary>
        public void SelectedCameraThumbnail(bool bUsedCh)
        {
            // Disables the button when no used channel is selected, enables it otherwise.
            if (!bUsedCh)
            {
                btnZoom.Enabled = false;
                return;
            }

            btnZoom.Enabled = true;
        }



        /// <summary>
        /// DD メニューの表示を要求する。
        /// </summary>
        /// <param name="RClickItem">右クリックしたアイテム</param>
        public void ShowPopupMenuDeviceMaint(Object RClickItem)
        {
            // Forwards the right-clicked item to the menu page; m_MenuPgRegCam is set in Load, so
            // a call before Load throws NullReferenceException.
            m_MenuPgRegCam.ShowPopupMenuDeviceMaint(RClickItem);

        }

        /// <summary>
        /// 表示時
        /// </summary>
        override public void Shown()
        {
            // Before Load there is nothing to redraw.
            if (IsFormLoaded == false)
            {
                return;
            }

            // 表示名更新
            //-------------------------------------------------
            if (m_ActivePropRec != null)
            {
                // When m_ActivePropRec is passed back in, ChangeViewThumbnailList returns on its
                // Equals check, so this redraws nothing for a recorder.
                ChangeViewThumbnailList(ThumbnailType.Recorder, m_ActivePropRec);
            }
            else
            {
                ChangeViewThumbnailList(ThumbnailType.AllCamera, null);
            }

            if (MainApp.EnableDownloadDeviceInformation == true)
            {
                // (int)ThumbnailType.Recorder is 1, the same number as
                // ePingTargetRange.NEW_DETECT, so each showing downloads only devices still
                // unloaded, and only when MainApp.EnableDownloadDeviceInformation is true.
                DownloadDeviceInformation((int)ThumbnailType.Recorder);
            }

        }
        #endregion

        /// <summary>
        /// 機器情報の取得
        /// </summary>
        /// <param name="nDownloadTargetRange">
        /// WizardRegistCamera.ePingTargetRange.ALL の場合
        /// すべて検索する。WizardRegistCamera.ePingTargetRange.NEW_DETECT の
        /// 場合、情報がダウンロードされていない機器だけだとを検索する。
        /// </param>
        public void DownloadDeviceInformation(int nDownloadTargetRange)
        {
            // オフラインならチェックしない
            if (!MainApp.Online)
            {
                // Offline: no thread is started and no progress form is shown.
                return;
            }

            // キャンセルされない限り、別スレッドで動作する。
            //-------------------------------------------------
            Thread thd = new Thread(new ParameterizedThreadStart(ThreadDownloadDeviceInformation));
            // Each call starts a new thread; IsBackground stays false, so the process does not end
            // until it finishes. The int is boxed here and unboxed to ePingTargetRange in the
            // worker.
            thd.Start(nDownloadTargetRange);
        }

        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        /// <param name="param">
        /// WizardRegistCamera.ePingTargetRange.ALL の場合すべて検索する。
        /// WizardRegistCamera.ePingTargetRange.NEW_DETECT の場合、情報がダウンロード
        /// されていない機器だけだとを検索する。</param>
        protected void ThreadDownloadDeviceInformation(object param)
        {
            //対象の機器プロパティのコレクショを取得する。
            //-------------------------------------------------
            DeviceInfo[] copys = MainApp.DevicePropertyCtrl.GetTargetDeviceInfoCollection();
            // No target devices: returns before the progress form is shown, so no form needs
            // hiding.
            if (copys.Length <= 0)
            {
                return;
            }

            // 進捗表示
            //-------------------------------------------------
            MainApp.MainForm.ShowProgressForm(CmnDefine.ProgressFormStyle.NO_CANCEL, (int)eWordID.PRGRSS_TITLE_DN_SUMMARY, (int)eWordID.PRGRSS_MSG_DN_SUMMARY);
            // Progress runs from 0 to 10000.
            MainApp.MainForm.SetProgressBarRange(0, 10000);


            // すべてダウンロード対象か指定する。
            ePingTargetRange eRange = (ePingTargetRange)param;

            // ダウンロード対象IPアドレスをリストに追加する。
            //-------------------------------------------------
            int nCnt = copys.Length;
            // listDI collects the devices chosen by the range rule below.
            List<DeviceInfo> listDI = new List<DeviceInfo>();
            bool bAdd;
            for (int i = 0; i < nCnt; ++i)
            {
                if (copys[i].UserSetupProperty != null)
                {
                    bAdd = false;
                    // With NEW_DETECT, only devices still in the Unload state (added cameras and
                    // recorders that nothing has downloaded yet) are downloaded.
                    // Any other value, including ALL, takes every device that has a
                    // UserSetupProperty.
                    if (eRange == ePingTargetRange.NEW_DETECT)
                    {
                        if (copys[i].UserSetupProperty.DeviceStatus == SADeviceProperty.DeviceStates.Unload)
                        {
                            bAdd = true;
                        }
                    }
                    else
                    {
                        bAdd = true;
                    }

                    if (bAdd == true)
                    {
                        listDI.Add(copys[i]);
                    }
                }
            }

            nCnt = listDI.Count;

            // ダウンロードにかける時間を抑えるために、対象がなければ
            // 時間のかかる処理は行わない。 
            //-------------------------------------------------
            if (0 < nCnt)
            {
                // Half the range, 5000, is split over the devices and truncated to int: 4 devices
                // give 1250 each and 3 give 1666. nCnt is above 0 here, so there is no division by
                // zero.
                MainApp.DeviceControl.ProgressBarEachIncrementPercent = (int)(5000f / nCnt);

                // Downloads hardware info for the chosen devices on this worker thread.
                MainApp.DeviceControl.DownloadHardInfo(listDI.ToArray(), DeviceControl.eDownloadHardType.Info);

                // 異常ソフトのIPアドレスがあった場合
                //-------------------------------------------------
                List<InfoIpAddr> invalidIpList = null;
                // After the info download, unsupported devices are removed; when any were, their
                // IP addresses are shown to the user and every menu and wizard page, this one
                // included, is rebuilt through REC_APPLY_ALL.
                if (MainApp.DevicePropertyCtrl.RemoveNotSupportDevices(ref invalidIpList) == true)
                {
                    if (invalidIpList != null)
                    {
                        MainForm.ShowErrMsgDeleteNotSupport(invalidIpList.AsReadOnly(), (int)eWordID.ErrMsgInvalidDevice, (int)eWordID.ErrTitleInvalidDevice);
                    }
                    // メニュー画面とウィザード画面の更新
                    MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, (object)MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
                    MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, (object)MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);

                }

                // サムネイル情報の収集。
                //-------------------------------------------------
                MainApp.DeviceControl.DownloadThumbnailImage(listDI.ToArray());

                // Thumbnails are fetched after the info download, then CAM_THUMB is added to the
                // bar position.
                MainApp.MainForm.SetProgressBarPos(MainApp.MainForm.GetProgressBarPos() + (int)eProgressPercent.CAM_THUMB);

                // 機種名等反映
                //-------------------------------------------------
                m_MenuPgRegCam.UpdateTreeIconRecorder();
                m_MenuPgRegCam.UpdateTreeIconDecoder();
                // Tree icons are refreshed for recorders, decoders and cameras after the download.
                m_MenuPgRegCam.UpdateTreeIconCamera();
            }
            else
            {
                // 異常ソフトのIPアドレスがあった場合
                //-------------------------------------------------
                List<InfoIpAddr> invalidIpList = null;
                // The unsupported-device check also runs when nothing needed downloading.
                if (MainApp.DevicePropertyCtrl.RemoveNotSupportDevices(ref invalidIpList) == true)
                {
                    if (invalidIpList != null)
                    {
                        MainForm.ShowErrMsgDeleteNotSupport(invalidIpList.AsReadOnly(), (int)eWordID.ErrMsgInvalidDevice, (int)eWordID.ErrTitleInvalidDevice);
                    }
                    // メニュー画面とウィザード画面の更新
                    MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, (object)MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
                    MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, (object)MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);

                }

            }

            // The bar is set to its end whatever the increments reached, then the form is hidden.
            MainApp.MainForm.SetProgressBarPos(10000);

            MainApp.MainForm.HideProgressForm();
        }




        /// <summary>
        /// サムネイル情報を登録する
        /// </summary>
        /// <param name="propCam">カメラのデバイスプロパティ</param>
        /// <param name="bmp">ビットマップ</param>
        public void SetCameraThumbImage(PropCamera propCam, Bitmap bmp)
        {
            if (propCam == null)
            {
                // A null camera only raises a warning box; nothing is stored.
                MessageBox.Show(
                 "Bad param. WizardRegistCameraUserCtrl.SetCameraThumbImage",
                 "Error",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Warning);
                return;
            }

            // The mutex is named, so it is one system-wide object: every holder of the same name,
            // in this process or another, waits on the same lock. WaitOne has no timeout.
            m_thumbnailImgTblMutex.WaitOne();

            // キーを作る
            //-------------------------------------------------
            string key = propCam.GetHashCode().ToString();

            // サムネイルを登録する
            //-------------------------------------------------
            if (m_CameraThumbImgHash.ContainsKey(key) == true)
            {
                // The camera's hash-code string is the key, the same scheme used for recorder
                // pages; an existing entry is replaced by the new reference.
                m_CameraThumbImgHash[key] = bmp;
            }
            else
            {
                m_CameraThumbImgHash.Add(key, bmp);
            }

            m_thumbnailImgTblMutex.ReleaseMutex();
        }

        /// <summary>
        /// 指定したカメラに対応する保持しているサムネイル情報を返す。
        /// </summary>
        /// <param name="propCam">カメラのデバイスプロパティ</param>
        /// <returns>指定したカメラのBitmap</returns>
        protected Bitmap GetThumbnailImage(PropCamera propCam)
        {
            if(propCam == null){
                MessageBox.Show(
                 "Bad param. WizardRegistCameraUserCtrl.GetThumbnailImage",
                 "Error",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Warning);
                return null;
            }

            // Same named lock as SetCameraThumbImage, held only for the lookup.
            m_thumbnailImgTblMutex.WaitOne();

            // キーを作る
            //-------------------------------------------------
            string key = propCam.GetHashCode().ToString();

            // キーがあるか判定する
            //-------------------------------------------------
            Bitmap bmt = null;
            if (m_CameraThumbImgHash.ContainsKey(key) == true)
            {
                bmt = (Bitmap)m_CameraThumbImgHash[key];
            }

            m_thumbnailImgTblMutex.ReleaseMutex();

            // Null when no bitmap is cached for the camera.
            return bmt;
        }

        /// <summary>
        /// Delegate used to move UpdateThumbnail onto the UI thread.
        /// </summary>
        private delegate void UpdateThumbnailDelegate(int nIpAddr, int nModelNo, Bitmap bmp);
        /// <summary>
        /// コレクションが保持している指定したカメラに対するサムネイルを更新する。
        /// </summary>
        /// <param name="nIpAddr">IPアドレス</param>
        /// <param name="nModelNo">機種番号</param>
        /// <param name="bmp">サムネイルのビットマップ</param>
        public void UpdateThumbnail(int nIpAddr, int nModelNo, Bitmap bmp)
        {
            // From another thread the call is moved to the UI thread, and Invoke blocks the caller
            // until it is done.
            if (this.InvokeRequired == true)
            {
                object[] prms = new object[] { nIpAddr, nModelNo, bmp };

                Invoke(new WizardRegistCamera.UpdateThumbnailDelegate(this.UpdateThumbnail), prms);
            }
            else
            {
                // Second named lock, held while every list is updated and released afterward.
                m_thumbnailListMutex.WaitOne();


                // レコーダ
                //-------------------------------------------------
                int nCntTblCnt = m_ThumbnailListCollection.Count;
                for (int i = 0; i < nCntTblCnt; ++i)
                {
                    // Every recorder list, including lists of removed pages, gets SetImage with
                    // the IP address and model number to match.
                    m_ThumbnailListCollection[i].SetImage(nIpAddr, nModelNo, bmp);
                }

                // 全てのカメラ
                //-------------------------------------------------
                ThumbnailUserCtrl thumbctl = null;
                int nLstCnt = m_ThumbnailListAllCamera.Count;
                for (int j = 0; j < nLstCnt; ++j)
                {
                    thumbctl = m_ThumbnailListAllCamera.GetThumbCtrl(j);
                    // In the all-camera list only the first used slot whose camera matches both IP
                    // address and model is updated, then the loop stops.
                    if (
                        (thumbctl.Used == true) &&
                        (nIpAddr == thumbctl.CameraProperty.IpAddrInfo.IpAddr) &&
                        (nModelNo == thumbctl.CameraProperty.ModelNo					)
					  )
					{
                        thumbctl.Image = bmp;
                        thumbctl.Update();
                        break;
                    }
                }
                m_thumbnailListMutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// 台帳設定ツリービューからサムネイルリスにドラグドロップイベント
        /// </summary>
        /// <param name="selNode">ツリーノード</param>
        /// <param name="droppedPropRec">対象レコーダ情報</param>
        /// <param name="dragData">ドラッグ情報オブジェクト</param>
        public void OnDragDrop(TreeNode selNode, PropRecorder droppedPropRec, RegCameraDragData dragData)
        {
            // Forwards with nTemp, a throwaway channel variable that starts at -1.
            int nTemp = -1;
            OnDragDrop(droppedPropRec, dragData, ref nTemp);
        }

        /// <summary>
        /// 台帳設定ツリービューからサムネイルリスにドラグドロップイベント
        /// </summary>
        /// <param name="droppedPropRec">対象レコーダ情報</param>
        /// <param name="dragData">ドラッグ情報オブジェクト</param>
        /// <param name="nAddedChNo">追加されたチャンネル番号</param>
        public void OnDragDrop(PropRecorder droppedPropRec, RegCameraDragData dragData, ref int nAddedChNo)
        {
            //レコーダを選択した場合は
            ChangeViewThumbnailList(ThumbnailType.Recorder, droppedPropRec);

            // The view switches first so m_ActivePropRec becomes the dropped-on recorder, unless
            // its ModelNo is -1, in which case the previous recorder stays active. A drop channel
            // of -1 then means no slot was targeted, so the camera is placed in a channel chosen
            // by DevicePropertyCtrl.RegistCamera.
            OnDragDrop(dragData, -1, ref nAddedChNo);
        }


        /// <summary>
        /// サムネイルリストコントロールにドラグドロップイベント
        /// </summary>
        /// <param name="dragData">ドラッグ情報オブジェクト</param>
        /// <param name="nDropedChNo">ドロップしたアイテムのインデックス。</param>
        /// <param name="nAddedChNo">追加されたチャンネル番号</param>
        public void OnDragDrop(RegCameraDragData dragData, int nDropedChNo, ref int nAddedChNo)
        {
            // Null drag data throws ArgumentNullException.
            if (dragData == null)
            {
                throw new ArgumentNullException("dragData");
            }

            // レコーダーが選択されていない場合
            //-------------------------------------------------
            if (m_ActivePropRec == null)
            {
                // No recorder shown means there is no channel to drop into.
                return;
            }

            // Three cases follow, chosen by the drag source: no source recorder (dragData.PropRec
            // null), a source recorder whose SameSubnet IP equals the active one's (the else
            // before the comment binds to that test), or any other recorder. nAddedChNo is written
            // only where a camera is registered or placed into a channel; otherwise it keeps the
            // caller's value.
            int nUseCh;
            //同じレコーダかどうかの判定
            if (dragData.PropRec == null)
            {
                // 次のサムネイルリストへ表示する。
                if (nDropedChNo >= 0)
                {
                    //登録済みのカメラがドラッグされた場合
                    int nDragChNo = dragData.ChNo;
                    // A negative ChNo means the camera did not come from a channel: it is copied
                    // into the drop channel with op_Assign and marked registered. The drop channel
                    // must be below RegistCamera.Length.
                    if (nDragChNo < 0)
                    {
                        // 登録
                        m_ActivePropRec.RegistCamera[nDropedChNo].op_Assign(dragData.PropCam);
                        m_ActivePropRec.RegistCamera[nDropedChNo].m_bRegistCamera = true;

                    }
                    else
                    {
                        // DragTarget 1 copies the camera into the drop channel like a new
                        // registration; any other value swaps the two channel entries of the
                        // active recorder, so dragging channel 2 onto channel 5 puts 5's entry at
                        // 2 and 2's entry at 5.
                        if (dragData.DragTarget == 1)
                        {
                            // 追加（含 Decoder情報クリア）
                            m_ActivePropRec.RegistCamera[nDropedChNo].op_Assign(dragData.PropCam);
                            m_ActivePropRec.RegistCamera[nDropedChNo].m_bRegistCamera = true;
                        }
                        else
                        {
                            // 移動
                            RegistCameraInfo regCamInfo = m_ActivePropRec.RegistCamera[nDragChNo];
                            m_ActivePropRec.RegistCamera[nDragChNo] = m_ActivePropRec.RegistCamera[nDropedChNo];
                            m_ActivePropRec.RegistCamera[nDropedChNo] = regCamInfo;
                        }
                        ThumbnailList thbLst = GetThumbnailList(m_ActivePropRec);
                        // The source slot's thumbnail is cleared; the final UpdateThumbnailPage
                        // redraws both slots from RegistCamera.
                        thbLst.Clear(nDragChNo);

                    }
                    // ツリー更新
                    m_MenuPgRegCam.RefreshRecorderTree(m_ActivePropRec);
                    // nAddedChNo is not set on this path; the drop channel is used for the
                    // property update.
                    nUseCh = nDropedChNo;
                }
                else
                {
                    //登録
                    nAddedChNo = MainApp.DevicePropertyCtrl.RegistCamera(m_ActivePropRec, dragData.PropCam);

                    // ツリー更新
                    m_MenuPgRegCam.RefreshRecorderTree(m_ActivePropRec);

                    // The channel chosen by RegistCamera is reported through nAddedChNo and used
                    // for the property update below.
                    nUseCh = nAddedChNo;
                }

                // 登録カメラのプロパティ更新
                //-------------------------------------------------
                MainApp.DevicePropertyCtrl.UpdateRegisteredCameraProperty(m_ActivePropRec, dragData.PropCam, nUseCh);


            }
            else

            // 同一スサブネットのレコーダ。
            //-------------------------------------------------
            if (m_ActivePropRec.SameSubnet.IpAddr == dragData.PropRec.SameSubnet.IpAddr)
            {
                // 未登録の場合
                //-------------------------------------------------
                int nMethod;
                // nMethod is 0 for a registration into a free channel and 1 for the swap path;
                // both go to UpdateRegisteredCameraProperty with the used channel and the source
                // channel.
                if (nDropedChNo <= -1)
                {
                    nAddedChNo = MainApp.DevicePropertyCtrl.RegistCamera(m_ActivePropRec, dragData.PropCam);
                    nUseCh = nAddedChNo;
                    // メソッド選択
                    nMethod = 0;
                }
                else
                {
                    // Swaps channel dragData.ChNo and the drop channel within the active recorder,
                    // both in RegistCamera and in the thumbnail list through ExchangeChannel.
                    RegistCameraInfo spCamtemp = m_ActivePropRec.RegistCamera[dragData.ChNo];
                    RegistCameraInfo spCaminlist = m_ActivePropRec.RegistCamera[nDropedChNo];

                    // 入れ替え
                    //-------------------------------------------------
                    m_ActivePropRec.RegistCamera[dragData.ChNo] = spCaminlist;
                    m_ActivePropRec.RegistCamera[nDropedChNo] = spCamtemp;


                    // サムネイル移動
                    ThumbnailList thbLst = GetThumbnailList(m_ActivePropRec);
                    thbLst.ExchangeChannel(dragData.ChNo, nDropedChNo);

                    nUseCh = nDropedChNo;

                    // メソッド選択
                    nMethod = 1;
                }
                // ツリー更新
                m_MenuPgRegCam.RefreshRecorderTree(m_ActivePropRec);

                // 登録カメラのプロパティ更新
                //-------------------------------------------------
                MainApp.DevicePropertyCtrl.UpdateRegisteredCameraProperty(m_ActivePropRec, nUseCh, dragData.ChNo, nMethod);


            }
            else
            {
                // 未登録の場合
                //-------------------------------------------------
                if (nDropedChNo <= -1)
                {
                    // A camera from a recorder on another subnet, dropped without a target
                    // channel, is registered into a channel chosen by
                    // DevicePropertyCtrl.RegistCamera.
                    nAddedChNo = MainApp.DevicePropertyCtrl.RegistCamera(m_ActivePropRec, dragData.PropCam);
                    // ツリー更新
                    m_MenuPgRegCam.RefreshRecorderTree(m_ActivePropRec);

                    // 登録カメラのプロパティ更新
                    //-------------------------------------------------
                    MainApp.DevicePropertyCtrl.UpdateRegisteredCameraProperty(m_ActivePropRec, dragData.PropCam, nAddedChNo);


                }
                else
                {
                    // With a target channel the camera goes into that exact channel: the thumbnail
                    // first through AddThumbnailToRecorder, then the data through the static
                    // DeviceProperty.RegistCamera; nAddedChNo reports the drop channel.
                    nAddedChNo = nDropedChNo;
                    AddThumbnailToRecorder(m_ActivePropRec, nDropedChNo, dragData.PropCam);

                    DeviceProperty.RegistCamera(m_ActivePropRec, nDropedChNo, dragData.PropCam);


                    // ツリー更新
                    //-------------------------------------------------
                    m_MenuPgRegCam.RefreshRecorderTree(m_ActivePropRec);

                    // 登録カメラのプロパティ更新
                    //-------------------------------------------------
                    MainApp.DevicePropertyCtrl.UpdateRegisteredCameraProperty(m_ActivePropRec, dragData.PropCam, nAddedChNo);

                }
            }

            //カメラが移動またはコピーされた後のサムネイルを更新する。
            UpdateThumbnailPage(m_ActivePropRec);

            // The final redraw from RegistCamera covers every path, then the main form repaints.
            MainApp.MainForm.Update();
        }

        /// <summary>
        /// 引数のデバイスプロパティを表示しているサムネイルリストを返す。
        /// </summary>
        /// <param name="propRec">レコーダのデバイスプロパティオブジェクト</param>
        /// <returns>サムネイルリスト</returns>
        public ThumbnailList GetThumbnailList(PropRecorder propRec)
        {
            if (propRec == null)
            {
                // A null recorder raises a warning box and returns null; a recorder without a page
                // returns null silently.
                MessageBox.Show(
                 "Bad param. WizardRegistCameraUserCtrl.GetThumbnailList",
                 "Error",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Warning);
                return null;
            }
            string key = propRec.GetHashCode().ToString();
            if (!m_ThumbnailListHash.ContainsKey(key))
            {
                return null;
            }
            return (ThumbnailList)m_ThumbnailListHash[key];
        }

        /// <summary>
        /// 指定レコーダとチャンネル番号に合致するサムネイルコントロールを取得
        /// </summary>
        /// <param name="propRec">レコーダのデバイスプロパティオブジェクト</param>
        /// <param name="nChNo">チャンネル番号</param>
        /// <returns>サムネイルコントロール</returns>
        public ThumbnailUserCtrl GetThumbnailCtrl(PropRecorder propRec, int nChNo)
        {
            // Null when the recorder has no page; otherwise the list's control at nChNo.
            ThumbnailList thbLst = GetThumbnailList(propRec);
            if (thbLst == null)
            {
                return null;
            }
            return thbLst.GetThumbCtrl(nChNo);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // 0 is ePingTargetRange.ALL, so every device with a UserSetupProperty is downloaded
            // again.
            DownloadDeviceInformation(0);
        }

        private void btnZoom_Click(object sender, EventArgs e)
        {
            ThumbnailList lstThumbnail = null;

            // レコーダ選択している場合
            //-------------------------------------------------
            if (m_ActivePropRec != null)
            {
                lstThumbnail = GetThumbnailList(m_ActivePropRec);
            }
            else
            {
                lstThumbnail = m_ThumbnailListAllCamera;
            }
            // No selection: nothing opens.
            int nSelIdx = lstThumbnail.GetCurSel();
            if (nSelIdx < 0)
            {
                return;
            }

            PropCamera tempProp = lstThumbnail.GetCameraProperty(nSelIdx);

            // サムネイル表示フォーム
            //-------------------------------------------------
            RegCameraZoomForm form = new RegCameraZoomForm(tempProp, eSaImageCaptureSizeKinds.Small);
            // The dialog is modal, for the selected camera at the small capture size; this handler
            // waits until it closes.
            form.ShowDialog();

            // DeviceControl's ThumbCamInfo is cleared after the dialog closes, whether or not an
            // image was taken.
            MainApp.DeviceControl.ThumbCamInfo.Clear();

            // サムネイル取得
            //-------------------------------------------------
            if (form.ThumbnailImage != null)
            {
                // An image from the dialog is cached for the camera and pushed into the list now
                // shown, matched by IP address and model; other lists pick it up on their next
                // UpdateThumbnail or UpdateThumbnailPage.
                SetCameraThumbImage(tempProp, form.ThumbnailImage);
                lstThumbnail.SetImage(tempProp.IpAddrInfo.IpAddr, tempProp.ModelNo, form.ThumbnailImage);
            }

            form.Dispose();
        }

        override protected void ChangedSizeProperty(object sender, EventArgs e)
        {
            // Width loses the left offset on both sides (X << 1 doubles X), and height loses the
            // top offset plus the bottom margin: at 731 x 546 with the panel at (9, 35), the panel
            // becomes 731 - 18 = 713 wide and 546 - 45 = 501 high.
            pnlThumbnailList.Size = new Size(Width - (pnlThumbnailList.Location.X << 1), Height - (pnlThumbnailList.Location.Y + (int)eSize.MarginThumbListBottom));
            
            // The caption keeps its height and takes the panel's width.
            lblDeviceName.Size = new Size(pnlThumbnailList.Size.Width, lblDeviceName.Size.Height);
        }
    }
}
