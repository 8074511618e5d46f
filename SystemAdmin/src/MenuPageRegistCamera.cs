/*
 * Drives a side panel of two trees: one lists recorders with their registered cameras plus a
 * decoder branch, the other is a flat camera list, and both are rebuilt from
 * MainApp.DevicePropertyCtrl. SetCallbackInterface must run first, because it supplies the wizard
 * that names nodes and owns thumbnails. Clear must run before any add, because it creates the top
 * nodes stored in m_topNodes, and every other method looks them up through GetTopNode.
 * UpdateMenuPage receives change notices, moves them onto the UI thread and routes each update
 * type to add, remove or rebuild helpers. Right-clicks build a context menu whose handlers open
 * registration dialogs, change the property store, then broadcast the change to the pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcForms;
using SystemAdmin.Properties;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using System.Collections.ObjectModel;
namespace SystemAdmin
{
    /// <summary>
    /// メニューの表示
    /// </summary>
    public partial class MenuPageRegistCamera : CommonMenuPage,
    IMenuPageRegistCamera
    {
        /// <summary>
        /// ツリーの分類
        /// </summary>
        protected enum TreeType : int
        {
            /// <summary>
            /// Values index m_topNodes. The Recorder and Decoder top nodes both live in
            /// treeRecorder, and the Camera top node lives in treeAllCamera.
            /// </summary>
            Recorder = 0,
            Decoder,
            Camera,

            /// <summary>
            /// Max is the element count (3) used to size m_topNodes, not a tree kind.
            /// </summary>
            Max
        }

        /// <summary>
        /// Payload stored in the Tag of a New submenu item. OnNewDevicePopup reads MenuType to pick
        /// the dialog and unboxes Parm as the model number. For example, MenuType 101024 with Parm
        /// 3 opens the camera form for model 3.
        /// </summary>
        private class RclickMenuItem
        {
            public RclickMenuItem(int nMenuType, object parm)
            {
                m_menuType = nMenuType;
                m_parm = parm;
            }
            public int MenuType //メニューのWORDID
            {
                get { return m_menuType; }
            }
            public object Parm
            {
                get { return m_parm; }
            }
            public object m_parm;
		    /// <summary>
		    /// The constructor always overwrites this default with nMenuType.
		    /// </summary>
		    public int m_menuType = (int)(WordPopupNewSubMenu.Recorder);	//メニューのwordIdを指定する
        }

        /// <summary>
        /// スレッドセーフなコールでカメラ一覧ツリーのアイコンを更新する
        /// </summary>
        public delegate void DelegateUpdateTreeIconCamera();   // 上記デリゲートのメソッド定義
        /// <summary>
        /// スレッドセーフなコールでデコーダツリーのアイコンを更新する
        /// </summary>
        public delegate void DelegateUpdateTreeIconDecoder();   // 上記デリゲートのメソッド定義
        /// <summary>
        /// スレッドセーフなコールでレコーダツリーのアイコンを更新する
        /// </summary>
        public delegate void DelegateUpdateTreeIconRecorder();   // 上記デリゲートのメソッド定義

        /// <summary>
        /// 機器保守画面。
        /// </summary>
        protected IDeviceTree m_IWizDeviceTree = null;

        /// <summary>
        /// サムネイル。
        /// </summary>
        protected ICameraThumnail m_ICamThumbnail = null;

        /// <summary>
        /// Rclick：カメラ一覧に表示するカメラの定義
        /// </summary>
        protected int[] RClickCamModels = new int[] {
			 0		// NTXXXシリーズ
			,1		// NPXXXシリーズ
			,2		// NFXXXシリーズ
			,3		// NVXXXシリーズ
			,4		// NEXXXシリーズ
			,5		// NW683/NW784
			,6		// NW652/3/4
			,7		// NW684/NW784S
			,8		// NW555/6/9
			,9		// NW656/NW659-DN
			,10		// NW758/9/60
			,11		// NS202(A)
		};
		/// <summary>
		/// Rclick：カメラ一覧に表示するエンコーダの定義
		/// </summary>
		protected int[] RClickEncoderModels = new int[] {
			12		// NDX00 Series
			,13		// NE201
		    ,14		// NQ601
			,15		// NE202 ～VN800
			,17		// BB-ST161/BB-ST171
			,18		// BB-HCA6/BB-HCM580
			,19		// BB-HCM515/BB-HCM525/BB-HCM531/BB-HCM535/BB-HCM547
			,20		// HL-V510
		};
		/// <summary>
		/// Rclick：カメラ一覧に表示するデコーダの定義
		/// </summary>
		protected int[] RClickDecoderModels = new int[1];

        /// <summary>
        /// ポップアップメニュー：新規
        /// </summary>
        protected int[] m_nPopupMenuNewWordIds = new int[] {
            (int)(WordPopupNewSubMenu.Recorder)
            ,(int)(WordPopupNewSubMenu.Camera)
            ,(int)(WordPopupNewSubMenu.Encoder)
            ,(int)(WordPopupNewSubMenu.Decoder)
        };

        /// <summary>
        /// ポップアップメニュー用
        /// </summary>
        protected enum eRClickMenu
        {
            /// <summary>
            /// Values are used as indexes into m_popupMenuTopImageList, so their order must match
            /// the three images added in the constructor.
            /// </summary>
            New = 0,		// 新規
            Del,			// 削除
            Property		// プロパティ
        }

        /// <summary>
        /// 右クリックメニュー：新規画像リスト
        /// </summary>
        private ImageList m_popupMenuNewImageList;
        /// <summary>
        /// 右クリックメニュー：全体画像リスト
        /// </summary>
        private ImageList m_popupMenuTopImageList;

        /// <summary>
        /// ツリー情報
        /// </summary>
        private TreeNode[] m_topNodes = new TreeNode[(int)(TreeType.Max)];


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuPageRegistCamera()
        {
            // Must run first: the designer code creates treeRecorder and treeAllCamera, which
            // every other member touches.
            InitializeComponent();

            // リソースから画像作成
            this.m_popupMenuNewImageList = new ImageList();
            // Images are added in the same order as m_nPopupMenuNewWordIds (recorder, camera,
            // encoder, decoder), because ShowPopupMenuDeviceMaint picks the image by submenu index
            // i. The NT304 bitmap is added twice so that indexes 2 and 3 both exist.
            this.m_popupMenuNewImageList.TransparentColor = Color.Magenta;
            this.m_popupMenuNewImageList.Images.Add(Resources.REC_ND300_OK);
            this.m_popupMenuNewImageList.Images.Add(Resources.CAM_NP244_NF284_NP1000_OK);
            this.m_popupMenuNewImageList.Images.Add(Resources.CAM_NT304_OK);
            this.m_popupMenuNewImageList.Images.Add(Resources.CAM_NT304_OK);
            // The order New, Del, Property matches the eRClickMenu values 0, 1 and 2, which are
            // used as image indexes.
            this.m_popupMenuTopImageList = new ImageList();
            this.m_popupMenuTopImageList.TransparentColor = Color.Magenta;
            this.m_popupMenuTopImageList.Images.Add(Resources.DeviceNew);
            this.m_popupMenuTopImageList.Images.Add(Resources.DeviceDel);
            this.m_popupMenuTopImageList.Images.Add(Resources.DeviceProperty);
        }

        #region コールバック設定

        /// <summary>
        /// オンマウスの時のツリーへのコールバック関数設定
        /// </summary>
        /// <param name="owner"></param>
        public void SetCallbackInterface(WizardRegistCamera owner)
        {
            // The same WizardRegistCamera object serves as the device-tree callback (it names
            // nodes and switches thumbnail views) and as the thumbnail source. Most tree-building
            // methods dereference m_IWizDeviceTree or m_ICamThumbnail without a check, so this
            // call has to happen before any update arrives.
            m_IWizDeviceTree = owner;
            m_ICamThumbnail = owner;
            // Each tree control gets the wizard as well; treeAllCamera also receives this page.
            treeRecorder.SetCallbackInterface(owner);
            treeAllCamera.SetCallbackInterface(this, owner);

            return;
        }

        #endregion 

        #region 固有関数

        /// <summary>
        /// デコーダのツリーを作成する
        /// </summary>
        /// <param name="propDecoder"></param>
        /// <returns>true=追加成功 false=追加失敗</returns>
        private bool AddToDecoderTree(PropDecoder propDecoder)
        {
            // 0初期化の際、実行されないけど、最初に処理しないと落ちる
            if (-1 == propDecoder.ModelNo)
            {
                // Returns false before any node is created, so the tree is left unchanged.
                return false;
            }
            
            // This is null until Clear has run, which is why it is checked together with the
            // callback below.
            TreeNode DecoderTopNode = GetTopNode(TreeType.Decoder);
            
            if (null == DecoderTopNode || null == m_IWizDeviceTree)
            {
                return false;
            }
            int nMainImageIndex;
            // The node is added before its icon is known; its text comes from the wizard's decoder
            // naming method.
            TreeNode NewNode = DecoderTopNode.Nodes.Add(m_IWizDeviceTree.CreateItemNameDecoder(propDecoder));
            // Maps the device state to a thumbnail state that picks the icon variant. ON and OFF
            // map directly, and any other state becomes UNKNOWN.
            if (SADeviceProperty.DeviceStates.ON == propDecoder.DeviceStatus)
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.ON;
            }
            else if (SADeviceProperty.DeviceStates.OFF == propDecoder.DeviceStatus)
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.OFF;
            }
            else
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.UNKNOWN;
            }
            // The index combines device kind, model and state, and refers to the shared image list
            // that Clear assigns to the trees. The selected image is set to the same index so the
            // icon does not change when the node is selected.
            NewNode.ImageIndex = MainApp.MainForm.GetDeviceImageIndex((int)CommonDefine.eDeviceType.CAMERA, propDecoder.ModelNo, nMainImageIndex);
            NewNode.SelectedImageIndex = NewNode.ImageIndex;
            // The Tag is how later lookups (RemoveDecoderItemOnTree, UpdateTreeIconDecoder, the
            // right-click menu) get the property back from the node.
            NewNode.Tag = new TreeItemDecoder(propDecoder);

            DecoderTopNode.Expand();
            // The decoder branch lives in treeRecorder, so the new decoder is selected there.
            treeRecorder.SelectedNode = NewNode;
            return true;
        }
        /// <summary>
        /// カメラ一覧にツリーを作成する。
        /// </summary>
        /// <param name="propCam"></param>
        /// <returns>true=追加成功 false=追加失敗</returns>
        private bool AddToAllCameraTree(PropCamera propCam)
        {
            // カメラ一覧に何か存在していなければ、表示しない
            if (0 >= treeAllCamera.Nodes.Count)
            {
                // An empty tree means Clear has not built the camera list root yet, so there is
                // nowhere to attach the node.
                return false;
            }
            // 0初期化の際、実行されないけど、最初に処理しないと落ちる
            if (-1 == propCam.ModelNo)
            {
                return false;
            }

            TreeNode treeCameraTopNode = GetTopNode(TreeType.Camera);
            if (null == treeCameraTopNode || null == m_IWizDeviceTree)
            {
                return false;
            }

            // Camera list nodes carry no thumbnail control. Only nodes under a recorder get one,
            // through GetThumbnailCtrl.
            ThumbnailUserCtrl thumbCtrl = null;

            // Both arguments are known to be non-null and the model is not -1 at this point. So
            // AddCameraToTree neither throws nor skips, and a node is appended to the root.
            AddCameraToTree( treeCameraTopNode, propCam, thumbCtrl);

            return true;
        }

        #endregion 

        #region Public interface

        /// <summary>
        /// ツリーを初期化する。
        /// </summary>
        public override void Clear()
        {
            // Dropping every device node here means callers such as the REC_APPLY_ALL branch must
            // re-add all devices afterwards. This method is also what creates the three top nodes
            // that GetTopNode returns.
            treeRecorder.Clear();
            treeAllCamera.Clear();

            // Both trees share MainForm's common image list, which is what the indexes from
            // GetDeviceImageIndex refer to.
            treeRecorder.ImageList = MainApp.MainForm.CmnImageList;
            treeAllCamera.ImageList = MainApp.MainForm.CmnImageList;

            // カメラ一覧
			TreeNode topAllCamera = treeAllCamera.Nodes.Add(CmnApp.WordCtrl.GetWord((int)eWordID.DEVNAME_CAM_ALL));
            if (null != treeAllCamera.ImageList)
            {
                // Model -1 asks GetDeviceImageIndex for a generic camera icon in the OFF state for
                // the root.
                topAllCamera.ImageIndex = MainApp.MainForm.GetDeviceImageIndex((int)CommonDefine.eDeviceType.CAMERA, -1, (int)MenuPageThumbnail.eDeviceTimeState.OFF);
                topAllCamera.SelectedImageIndex = topAllCamera.ImageIndex;
            }
            // The root carries an item built without a property, so casts of Tag to TreeItemCamera
            // also succeed on it.
            topAllCamera.Tag = new TreeItemCamera();
            SetTopNode(TreeType.Camera, topAllCamera);
        
            // レコーダ
            TreeNode topRecorder = treeRecorder.Nodes.Add(CmnApp.WordCtrl.GetWord((int)eWordID.TopNodeNameRecorder));
            // The recorder root is added before the decoder root, so it is the first node of
            // treeRecorder.
            topRecorder.ImageIndex = MainApp.MainForm.GetDeviceImageIndex((int)CommonDefine.eDeviceType.CAMERA, -1, (int)MenuPageThumbnail.eDeviceTimeState.OFF);
            topRecorder.SelectedImageIndex = topRecorder.ImageIndex;
            topRecorder.Tag = new TreeItemRecorder();
            SetTopNode(TreeType.Recorder, topRecorder);

            // デコーダ
            TreeNode topDecoder = treeRecorder.Nodes.Add(CmnApp.WordCtrl.GetWord((int)eWordID.TopNodeNameDecoder));
            topDecoder.ImageIndex = MainApp.MainForm.GetDeviceImageIndex((int)CommonDefine.eDeviceType.CAMERA, -1, (int)MenuPageThumbnail.eDeviceTimeState.OFF);
            topDecoder.SelectedImageIndex = topDecoder.ImageIndex;
            // The decoder root sits beside the recorder root in the same tree; AddToDecoderTree
            // builds its children.
            topDecoder.Tag = new TreeItemDecoder();
            SetTopNode(TreeType.Decoder, topDecoder);


            // ツリー初期化後の選択ノード
            treeRecorder.SelectedNode = topRecorder;
        }

        /// <summary>
        /// メニューページを更新する。
        /// </summary>
        /// <param name="updtTyp"></param>
        /// <param name="chgInfo"></param>
        public override void UpdateMenuPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            //スレッドセーフなコールか
            if (InvokeRequired)
            {
                // When called from another thread, the call is re-run synchronously on the
                // control's thread with the same arguments and this invocation returns. This keeps
                // every tree edit below on the UI thread.
                DelegateUpdateMenuPage callback = new DelegateUpdateMenuPage(UpdateMenuPage);
                Invoke(callback, new object[] { updtTyp, chgInfo });
                return;
            }

            // chgInfo is cast according to updtTyp; an object that does not match the type throws
            // InvalidCastException.
            PropRecorder PropRec = null;

            // レコーダ追加
            if (CommonDefine.eUpdateRecTypes.AddRecorder == updtTyp)
            {
                PropRec = (PropRecorder)chgInfo;
                // AddRecorderTree adds nothing and returns false when the property is null, has
                // model -1 or the wizard callback is missing.
                AddRecorderTree((PropRecorder)chgInfo);
            }
            // レコーダ削除
            else if (CommonDefine.eUpdateRecTypes.DeleteRecorder == updtTyp)
            {
                // The node is removed first, so the selection examined next reflects the tree
                // after deletion.
                PropRec = (PropRecorder)chgInfo;
                // レコーダのツリー上のノードを削除する
                RemoveRecorderItemOnTree(PropRec);

                // What is still selected decides the thumbnail view. No item, or an item that is
                // not a recorder, switches to the all-camera list; a recorder shows that
                // recorder's thumbnails.
                TreeItem item = treeRecorder.GetSelectedDeviceItem();
                if (null == item)
                {
                    m_IWizDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
                    return;
                }
                if (typeof(TreeItemRecorder) != item.GetType())
                {
                    m_IWizDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
                    return;
                }
                TreeItemRecorder recDeleted = (TreeItemRecorder)item;
                m_IWizDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.Recorder, recDeleted.RecProp);
            }
            // レコーダ更新
            else if (CommonDefine.eUpdateRecTypes.UpdateRecorder == updtTyp)
            {
                // レコーダを表すノードを探す
                TreeNode recNode = treeRecorder.SelectedNode;
                // カメラが選択状態の場合、親要素を取得する。
                if (typeof(TreeItemRecorder) != recNode.Tag.GetType())
                {
                    // A camera node was selected, so its parent recorder node is used instead.
                    // This relies on the selection being at most one level below a recorder.
                    // chgInfo is not read in this branch.
                    recNode = recNode.Parent;
                }
                
                TreeItemRecorder recNodeTag = (TreeItemRecorder)recNode.Tag;
                // Rebuilds that recorder's camera children from the property the node already
                // holds, then refreshes the camera list.
                UpdateRecorderTree(recNode, recNodeTag.RecProp);

                UpdateAllCameraTree();
            }
            // 全アップデート
            else if (CommonDefine.eUpdateRecTypes.REC_APPLY_ALL == updtTyp)
            {
                // Full rebuild. Clear recreates the roots, then recorders, decoders and cameras
                // are re-added by index from the property store, in that order. Null entries are
                // skipped here, and entries with model -1 are dropped by the add helpers.
                Clear();

                SADeviceProperty propDevice = null;
                int nDevCount;

                //レコーダ
                nDevCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder);
                for (int i = 0; i < nDevCount; i++)
                {
                    propDevice = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, i);
                    if (null != propDevice)
                    {
                        AddRecorderTree((PropRecorder)propDevice);
                    }
                }

                //デコーダ
                nDevCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Decoder);
                for (int i = 0; i < nDevCount; i++)
                {
                    propDevice = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Decoder, i);
                    if (null != propDevice)
                    {
                        AddToDecoderTree((PropDecoder)propDevice);
                    }
                }

                // カメラ一覧
                nDevCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera);
                for (int i = 0; i < nDevCount; i++)
                {
                    propDevice = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, i);
                    if (null != propDevice)
                    {
                        AddToAllCameraTree((PropCamera)propDevice);
                    }
                }

                // カメラ一覧ツリーを展開する
                if (0 < treeAllCamera.Nodes.Count)
                {
                    // Node 0 is the camera list root created by Clear.
                    treeAllCamera.Nodes[0].Expand();
                }

                // カメラ一覧
                if (0 < treeAllCamera.Nodes.Count)
                {
                    treeAllCamera.SelectedNode = treeAllCamera.TopNode;
                }
                // レコーダ
                TreeNode topRecNode = GetTopNode(TreeType.Recorder);
                // If any recorder exists, the first one is selected; otherwise the camera list
                // root is. For example, three recorders leave treeRecorder on the first recorder
                // node.
                if (0 < topRecNode.Nodes.Count)
                {
                    treeRecorder.SelectedNode = topRecNode.Nodes[0];
                }
                else
                {
                    // レコーダなし
                    treeAllCamera.SelectedNode = treeAllCamera.TopNode;
                }
                // Reset only by this full-rebuild branch; the other update types leave it as it
                // is.
                this.FirstShown = false;
            }
            // IPアドレス変更
            else if (CommonDefine.eUpdateRecTypes.RECCAM_CHANGED_IP == updtTyp)
            {
                // Each recorder in the store is refreshed in place: its node is renamed and its
                // camera children are rebuilt. The count and the collection are expected to line
                // up index for index.
                int nDevCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder);
                for (int i = 0; i < nDevCount; i++)
                {
                    this.RefreshRecorderTree(MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder[i]);
                }
            }
            // デコーダ追加
            else if (CommonDefine.eUpdateRecTypes.AddDecoder == updtTyp)
            {
                // A null notice is ignored here, because AddToDecoderTree would dereference it.
                if (null == chgInfo)
                {
                    return;
                }
                AddToDecoderTree((PropDecoder)chgInfo);
            }
        }
        /// <summary>
        /// 登録レコーダのツリーを更新
        /// </summary>
        /// <param name="propRec"></param>
        public void RefreshRecorderTree(PropRecorder propRec)
        {
            // A null argument shows a modal error box and returns instead of throwing.
            if (null == propRec)
            {
                System.Windows.Forms.MessageBox.Show("Bad param. MenuPageRegistCamera.RefreshRecorderTree", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            TreeNode treeRecordeTopNode = GetTopNode(TreeType.Recorder);
            int nNodeCount = treeRecordeTopNode.Nodes.Count;
            // Nothing to refresh when no recorders are shown.
            if (0 >= nNodeCount)
            {
                return;
            }
            TreeItemRecorder treeRecorerItem = null;
            for (int i = 0; i < nNodeCount; ++i)
            {
                if (null != treeRecordeTopNode.Nodes[i].Tag)
                {
                    treeRecorerItem = (TreeItemRecorder)treeRecordeTopNode.Nodes[i].Tag;
                    // Nodes are matched by Equals against the property on the node. Every node
                    // that matches is processed, not just the first.
                    if (true == treeRecorerItem.RecProp.Equals(propRec))
                    {
                        treeRecordeTopNode.Nodes[i].Text = m_IWizDeviceTree.CreateRecorderItemName(propRec);

                        //レコーダのツリーの子要素をクリア！
                        for (int j = treeRecordeTopNode.Nodes[i].Nodes.Count-1; 0 <= j; --j)
                        {
                            // Children are removed from the last index down so that earlier
                            // indexes stay valid.
                            treeRecordeTopNode.Nodes[i].Nodes[j].Remove();
                        }

                        // 登録カメラを追加
                        if (null != propRec.RegistCamera)
                        {
                            ThumbnailUserCtrl thumbCtrl = null;
                            PropCamera propCam = null;
                            // RegistCamera is indexed by slot, and j also selects the slot's
                            // thumbnail control below.
                            int nMaxRegistCam = propRec.RegistCamera.Length;
                            for (int j = 0; j < nMaxRegistCam; j++)
                            {
                                if(!(propRec.RegistCamera[j].m_bRegistCamera))
                                {
                                    continue;
                                }
                                // The camera is looked up first by the full address info and then,
                                // failing that, by the plain IP address with the same model. If
                                // both lookups fail, the slot is skipped silently; AddRecorderTree
                                // instead logs error 30003.
                                if (!MainApp.DevicePropertyCtrl.FindPropertyCamera(propRec.RegistCamera[j].IpAddrInfo, propRec.RegistCamera[j].ModelNo, ref propCam)
                                    && !MainApp.DevicePropertyCtrl.FindPropertyCamera(propRec.RegistCamera[j].IpAddrInfo.IpAddr, propRec.RegistCamera[j].ModelNo, ref propCam))
                                {
                                    continue;
                                }
                                // The thumbnail control for slot j comes from m_ICamThumbnail,
                                // which ties the tree node to that channel's thumbnail.
                                thumbCtrl = m_ICamThumbnail.GetThumbnailCtrl(propRec, j);
                                AddCameraToTree(treeRecordeTopNode.Nodes[i], propCam, thumbCtrl);
                            }
                        }
                    }
                }
            }
            // The drag state is cleared once the nodes it could point at have been replaced.
            this.treeRecorder.ClearDragInfo();
        }
        /// <summary>
        /// 登録レコーダをツリーに追加
        /// </summary>
        /// <param name="PropRec"></param>
        private bool AddRecorderTree(PropRecorder PropRec)
        {
            // Returns false without touching the tree when there is no property or no wizard
            // callback.
            if ((null == PropRec) || (null == m_IWizDeviceTree))
            {
                return false;
            }
            // 0初期化の際、実行されないけど、最初に処理しないと落ちる
            if (-1 == PropRec.ModelNo)
            {
                return false;
            }

            // レコーダの文字列作成
            string strRecItemName = m_IWizDeviceTree.CreateRecorderItemName(PropRec);

            // Relies on Clear having run; the recorder root is null otherwise.
            TreeNode treeRecorderTopNode = GetTopNode(TreeType.Recorder);
            TreeNode RecNode = treeRecorderTopNode.Nodes.Add(strRecItemName);
            // The icon index comes from model, creation type and device state, so a ManualAdd
            // recorder can get a different icon from one of another creation type.
            int nIconIndex = GetRecorderIconIndex(PropRec.ModelNo, PropRec.CreateType, PropRec.DeviceStatus);
            RecNode.ImageIndex = nIconIndex;
            RecNode.SelectedImageIndex = nIconIndex;
            RecNode.Tag = new TreeItemRecorder(PropRec);

            // 登録カメラをツリー上に追加する
            PropCamera propCam = null;
            RegistCameraInfo registCam = null;
            // Every slot is visited, including unregistered ones, which are filtered out below.
            int nMaxRegistCam = PropRec.RegistCamera.Length;
            ThumbnailUserCtrl thumbCtrl = null;
            for (int i = 0; i < nMaxRegistCam; i++)
            {
                // A negative result from GetRegistCamera skips slot i, and slots whose
                // m_bRegistCamera is false are ignored. For example, RegistCamera.Length 4 with
                // slots 0 and 2 registered gives at most two camera children.
                if (0 > PropRec.GetRegistCamera(i, out registCam))
                {
                    continue;
                }
                if (registCam.m_bRegistCamera)
                {
                    // カメラを一覧から取得する
                    if (!MainApp.DevicePropertyCtrl.FindPropertyCamera(registCam.IpAddrInfo, registCam.ModelNo, ref propCam))
                    {
                        // A registered camera that is missing from the camera store is reported
                        // through MainApp.ErrorInfo with its IP address, and the slot is skipped.
                        MainApp.ErrorInfo.Add((int)SystemAdmin.ErrorManager.eErrIdSystem.EI_SYSTEM, 30003, registCam.IpAddrInfo.IpAddr);
                        continue;
                    }
                    // Here the thumbnail control comes from m_IWizDeviceTree, the same owner
                    // object that was stored as m_ICamThumbnail.
                    thumbCtrl = m_IWizDeviceTree.GetThumbnailCtrl(PropRec, i);
                    AddCameraToTree(RecNode, propCam, thumbCtrl);
                }
            }

            RecNode.Expand();
            treeRecorderTopNode.Expand();
            // With a single recorder, Nodes[0] is the node just added, so in both branches the new
            // recorder ends up selected.
            if (1 == treeRecorderTopNode.Nodes.Count)
            {
                treeRecorder.SelectedNode = treeRecorderTopNode.Nodes[0];
            }
            else
            {
                treeRecorder.SelectedNode = RecNode;
            }
            return true;
        }

        /// <summary>
        /// レコーダ配下のノードを更新
        /// </summary>
        /// <param name="RecNode"></param>
        /// <param name="propRec"></param>
        private void UpdateRecorderTree(TreeNode RecNode, PropRecorder propRec)
        {
            // このレコーダの登録カメラを一度クリアして
            int nNodeCount = RecNode.Nodes.Count;
            // Existing camera children are removed from the end so indexes stay valid, before they
            // are re-added from propRec.
            for (int i = nNodeCount - 1; 0 <= i; --i)
            {
                RecNode.Nodes[i].Remove();
            }

            // 更新する
            // レコーダの文字列作成
            string strRecItemName = m_IWizDeviceTree.CreateRecorderItemName(propRec);
            // The node keeps its Tag and only its text and children change, so propRec is expected
            // to be the property already on the node.
            RecNode.Text = strRecItemName;
            
            // 登録カメラをツリー上に追加する
            RegistCameraInfo registCam = null;
            PropCamera propCam = null;
            // Same slot walk, registration filter and error logging as AddRecorderTree.
            int nMaxRegistCam = propRec.RegistCamera.Length;
            ThumbnailUserCtrl thumbCtrl = null;
            for (int i = 0; i < nMaxRegistCam; i++)
            {
                if (0 > propRec.GetRegistCamera(i, out registCam))
                {
                    continue;
                }
                if (registCam.m_bRegistCamera)
                {
                    // カメラを一覧から取得する
                    if (!MainApp.DevicePropertyCtrl.FindPropertyCamera(registCam.IpAddrInfo, registCam.ModelNo, ref propCam))
                    {
                        MainApp.ErrorInfo.Add((int)SystemAdmin.ErrorManager.eErrIdSystem.EI_SYSTEM, 30003, registCam.IpAddrInfo.IpAddr);
                        continue;
                    }
                    thumbCtrl = m_IWizDeviceTree.GetThumbnailCtrl(propRec, i);
                    AddCameraToTree(RecNode, propCam, thumbCtrl);
                }
            }

            // After the rebuild, the thumbnail area switches to this recorder.
            m_IWizDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.Recorder, propRec);
            RecNode.Expand();
        }
        /// <summary>
        /// カメラ一覧ツリーの表示名を更新する
        /// </summary>
        private void UpdateAllCameraTree()
        {
            // カメラ一覧がからであれば、処理はしない。
            if (0 >= treeAllCamera.Nodes.Count)
            {
                // Returns when Clear has not built the camera list yet.
                return;
            }
            TreeItemCamera camera = null;
            for (TreeNode camNode = treeAllCamera.Nodes[0]; null == camNode; camNode = camNode.NextNode)
            {
                camera = (TreeItemCamera)camNode.Tag;
                camNode.Text = m_IWizDeviceTree.CreateCameraItemName(camera.CamProp);
            }
        }

        #endregion

        #region タグ別処理メソッド

        /// <summary>
        /// レコーダを新規登録
        /// </summary>
        /// <param name="nModelNo">機種番号</param>
        protected void OnNewRecorder(int nModelNo)
        {
            // The form is created for the chosen model number. On Cancel it is disposed and
            // nothing is stored.
            ManualRegistRecForm recForm = new ManualRegistRecForm(nModelNo);

            if (DialogResult.Cancel == recForm.ShowDialog())
            {
                recForm.Dispose();
                return;
            }
            PropRecorder propRec = recForm.PropRec;
            // The same CreateType feeds the icon choice in AddRecorderTree through
            // GetRecorderIconIndex.
            propRec.CreateType = PropRecorder.CreateTypes.ManualAdd;

            // 変更情報を追加
            MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Recorder, propRec);
            // ウィザードや、メニューページの再描画
            MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.AddRecorder, propRec);
            // No node is added here directly; on this page, the AddRecorder branch of
            // UpdateMenuPage is what builds a recorder node.
            MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.AddRecorder, propRec);

            recForm.Dispose();
        }
        /// <summary>
        /// カメラを新規登録
        /// </summary>
        /// <param name="nModelNo">機種番号</param>
        protected void OnNewCamera(int nModelNo)
        {
            ManualRegistCamForm camForm = new ManualRegistCamForm(nModelNo);
            if (DialogResult.Cancel == camForm.ShowDialog())
            {
                camForm.Dispose();
                return;
            }
            // Cast with as, so the code relies on the form returning a PropCamera; otherwise the
            // next line dereferences null.
            PropCamera propCam = camForm.CameraProperty as PropCamera;
            propCam.CreateType = PropCamera.CreateTypes.ManualAdd;
            // 変更情報を追加
            MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Camera, propCam);

            // カメラ一覧にノードを追加する
            AddToAllCameraTree(propCam);
            //ここからサムネイルの登録処理を追加する
            this.m_IWizDeviceTree.AddThumbnailToAllCamera(propCam);

            // ウィザードや、メニューページの再描画
            MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.AddCamera, propCam);
            // UpdateMenuPage has no AddCamera branch, so this notice does not add a second camera
            // list node on this page. The node and thumbnail were added directly above.
            MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.AddCamera, propCam);
            camForm.Dispose();
        }

        /// <summary>
        /// デコーダを新規登録
        /// </summary>
        /// <param name="nModelNo">機種番号</param>
        protected void OnNewDecoder(int nModelNo)
        {
            ManualRegistDecForm decoderForm = new ManualRegistDecForm(nModelNo);
            if (DialogResult.Cancel == decoderForm.ShowDialog())
            {
                decoderForm.Dispose();
                return;
            }

            PropDecoder propDecoder = decoderForm.DeviceProperty as PropDecoder;
            propDecoder.CreateType = PropDecoder.CreateTypes.ManualAdd;

            // 変更情報を追加
            MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Decoder, propDecoder);

            // ウィザードや、メニューページの再描画
            MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.AddDecoder, propDecoder);
            // UpdateMenuPage handles AddDecoder by calling AddToDecoderTree, so the decoder node
            // appears through this notice.
            MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.AddDecoder, propDecoder);
            decoderForm.Dispose();
        }

        /// <summary>
        /// レコーダをプロパティ編集
        /// </summary>
        /// <param name="propRec"></param>
        public void OnEditRecorder(PropRecorder propRec)
        {
            // The form is opened on the existing property rather than on a model number.
            ManualRegistRecForm recForm = new ManualRegistRecForm(propRec);
            if (DialogResult.Cancel == recForm.ShowDialog())
            {
                recForm.Dispose();
                return;
            }
            // レコーダ・カメラのツリー情報を更新する。
            propRec = (PropRecorder)recForm.PropRec;
            // Menu pages are notified before wizard pages. The collection later passed as chgInfo
            // with REC_APPLY_ALL is not read by that branch.
            MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.UpdateRecorder, propRec);
            // ウィザードページ経由で、サムネイルのツリーを更新する
            MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.UpdateRecorder, propRec);

            // レコーダのプロパティを変更したら、カメラのプロパティを変更する可能性があるので、一覧を更新する。
            this.UpdateMenuPage(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
            
            recForm.Dispose();
        }
        /// <summary>
        /// カメラをプロパティ編集
        /// </summary>
        /// <param name="propCam"></param>
        private void OnEditCamera(PropCamera propCam)
        {
            ManualRegistCamForm camForm = new ManualRegistCamForm(propCam);
            if (DialogResult.Cancel == camForm.ShowDialog())
            {
                camForm.Dispose();
                return;
            }
            List<InfoIpAddr> removeAdrs = null;
            // UpdateRecordingProperties returns bit flags and lists addresses through removeAdrs.
            // ChangedSdMemoryRate is tested first, so RemovedRegistCamera is only acted on when it is not set.
            DeviceProperty.UpdatedRecorderFlag byUpdRecFlag = MainApp.DevicePropertyCtrl.UpdateRecordingProperties(ref removeAdrs);
            // 上書き呼び出し
            if (DeviceProperty.UpdatedRecorderFlag.ChangedSdMemoryRate == (DeviceProperty.UpdatedRecorderFlag.ChangedSdMemoryRate & byUpdRecFlag))
            {
                // Both flagged cases show the same confirmation text and then reload all menu
                // pages. Only the ChangedSdMemoryRate case also reloads the camera registration
                // wizard page.
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrMsgConfirmRecorderProperties, (int)eWordID.ErrTitleInvalidDevice);
                MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
                MainApp.MainForm.UpdateWizardPage(WizardPageInfomation.eWizardPageNo.WIZARD_REGIST_CAMERA, CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
            }
            // 削除呼吸
            else if (DeviceProperty.UpdatedRecorderFlag.RemovedRegistCamera == (DeviceProperty.UpdatedRecorderFlag.RemovedRegistCamera & byUpdRecFlag))
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrMsgConfirmRecorderProperties, (int)eWordID.ErrTitleInvalidDevice);
                MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
            }
            // Any addresses returned in removeAdrs are reported in a separate message, whatever
            // the flags were.
            if (null != removeAdrs)
            {
                MainForm.ShowErrMsgDeleteNotSupport(new ReadOnlyCollection<InfoIpAddr>(removeAdrs), (int)ErrorControl.eErrorWordID.ErrIdDeleteCamera1, (int)ErrorControl.eErrorWordID.ErrTitleInvalidDevice);
            }
            camForm.Dispose();
        }



        /// <summary>
        /// Decoderをプロパティ編集
        /// </summary>
        /// <param name="decoderProperty"></param>
        private void OnEditDecoder(PropDecoder decoderProperty)
        {
            // Either dialog result only disposes the form; no store or tree update follows in this
            // method.
            ManualRegistDecForm recForm = new ManualRegistDecForm(decoderProperty);
            if (DialogResult.Cancel == recForm.ShowDialog())
            {
                recForm.Dispose();
                return;
            }
            recForm.Dispose();
        }

        /// <summary>
        /// レコーダを削除
        /// </summary>
        /// <param name="propRec"></param>
        private void OnDelRecorder(PropRecorder propRec)
        {
            // The store is updated before the notices, so pages that rebuild from it no longer see
            // the recorder. The DeleteRecorder notice then lets UpdateMenuPage drop the node.
            MainApp.DevicePropertyCtrl.RemovePropertyRecorder(propRec, true);

            // 変更情報を更新
            MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, propRec);
            // ウィザードや、メニューページの再描画
            MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, propRec);

            // Forces the all-camera view whatever view UpdateMenuPage chose from the remaining
            // selection.
            m_IWizDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
        }
        /// <summary>
        /// カメラを削除し、ウィザードに、変更情報を通知する
        /// </summary>
        /// <param name="propCam"></param>
        private void OnDelCamera(PropCamera propCam)
        {
            //カメラ削除を行った場合、
            //カメラをどのレコーダが登録しているかを調べるハッシュテーブルを作成しておく
            MainApp.DevicePropertyCtrl.CreateCameraRegisterdRecordersHash();
            // プロパティから対象カメラを登録しているレコーダがないかを調べる
            if (MainApp.DevicePropertyCtrl.IsRegistCameraOnAnyRecorder(propCam))
            {
                // For every recorder that registers the camera, the registration is removed from
                // its property, the matching nodes are removed from its tree branch, and its
                // thumbnail page is refreshed.
                List<PropRecorder> recList = MainApp.DevicePropertyCtrl.GetRecListByRegistCamera(propCam);
                int nMaxCount = recList.Count;
                PropRecorder propRec = null;
                for (int i = 0; i < nMaxCount; i++)
                {
                    propRec = recList[i];
                    MainApp.DevicePropertyCtrl.RemoveRegistCamera(propRec, propCam);    // プロパティから除外
                    RemoveCameraItemOnRecTree(propRec, propCam);        // ツリービューから除外
                    //サムネイル画面も更新する
                    this.m_IWizDeviceTree.UpdateThumbnailPage(propRec);
                }
            }

            // The camera list node is removed before the property, matching on IP, MAC and model
            // rather than on reference.
            RemoveCameraItemOnAllCamTree(propCam);                  // カメラ一覧ツリーから除外
            
            MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Camera, propCam);	// プロパティから除外


            // プロパティの整合性を取る必要があるため、更新呼出し。
            List<InfoIpAddr> removeAdrs = null;
            // Reconciles the recorder properties with the store once the camera is gone, before
            // the thumbnail list is rebuilt from the camera collection.
            MainApp.DevicePropertyCtrl.UpdateRecordingProperties(ref removeAdrs);
            //削除したことで、サムネイルに表示される情報もかわるので更新する
            this.m_IWizDeviceTree.UpdateAllCameraThumbnailList(MainApp.DevicePropertyCtrl.DependencyPropertyCollectionCamera);
        }

        /// <summary>
        /// Decoderを削除
        /// </summary>
        /// <param name="propDec"></param>
        private void OnDelDecoder(PropDecoder propDec)
        {
            if (null == propDec)
            {
                // A null argument is ignored.
                return;
            }
            // The tree node goes first, then the property, then the thumbnail area returns to the
            // all-camera view.
            RemoveDecoderItemOnTree(propDec);
            MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Decoder, propDec);	// プロパティから除外
            m_IWizDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
        }

        #endregion

        #region デバイス一覧ツリー操作

        //<!-- デバイスの追加	-->

        /// <summary>
        /// 選択されたツリーアイテムへカメラを追加
        /// </summary>
        /// <param name="selNode">ツリーアイテム</param>
        /// <param name="propCam">カメラプロパティ</param>
        /// <param name="thumbCtrl">サムネイルコントロール</param>
        public void AddCameraToTree(TreeNode selNode, PropCamera propCam, ThumbnailUserCtrl thumbCtrl)
        {
            if (null == selNode)
            {
                // Unlike most helpers here, null arguments throw instead of returning.
                throw new ArgumentNullException("selNode");
            }
            if (null == propCam)
            {
                throw new ArgumentNullException("propCam");
            }
            // 0初期化の際、実行されないけど、最初に処理しないと落ちる
            if (-1 == propCam.ModelNo)
            {
                // Model -1 returns without a node, and the void result gives callers no sign that
                // nothing was added.
                return;
            }
            // ツリーにカメラを追加
            TreeNode camNode = selNode.Nodes.Add(m_IWizDeviceTree.CreateCameraItemName(propCam));

            int nMainImageIndex;
            // Same state-to-icon mapping as AddToDecoderTree: ON and OFF map directly, and
            // everything else becomes UNKNOWN.
            if (SADeviceProperty.DeviceStates.ON == propCam.DeviceStatus)
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.ON;
            }
            else if (SADeviceProperty.DeviceStates.OFF == propCam.DeviceStatus)
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.OFF;
            }
            else
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.UNKNOWN;
            }
            camNode.ImageIndex = MainApp.MainForm.GetDeviceImageIndex((int)CommonDefine.eDeviceType.CAMERA, propCam.ModelNo, nMainImageIndex);
            camNode.SelectedImageIndex = camNode.ImageIndex;
            // thumbCtrl is null for camera list nodes; nodes under recorders get the control for
            // their slot.
            camNode.Tag = new TreeItemCamera(propCam, thumbCtrl);

            // 追加したら、ツリーを展開する
            camNode.Expand();
            // The parent is expanded as well, so a newly added camera is visible.
            selNode.Expand();
        }
        /// <summary>
        /// レコーダが持つツリーにカメラを追加する
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="propCam"></param>
        /// <param name="thumbCtrl"></param>
        public void AddCameraToRecTree(PropRecorder propRec, PropCamera propCam, ThumbnailUserCtrl thumbCtrl)
        {
            if (null == this.treeRecorder)
            {
                // This guard throws ArgumentNullException with the field name rather than a
                // parameter name.
                throw new ArgumentNullException("treeRecorder");
            }
            if (null == propRec)
            {
                throw new ArgumentNullException("propRec");
            }
            if (null == propRec.SameSubnet)
            {
                // The recorder's SameSubnet is required because its IpAddr is compared below.
                throw new ArgumentException("propRec.SameSubnet is null.");
            }
            // レコーダ表示一覧から目的のレコーダを探す
            TreeNode treeRecorderTopNode = GetTopNode(TreeType.Recorder);
            TreeNode nodeRec = null;
            TreeItemRecorder item = null;
            int nNodeCount = treeRecorderTopNode.Nodes.Count;
            // The count is taken once; the loop only adds children and never removes recorder
            // nodes, so the count stays valid.
            for (int i = 0; i < nNodeCount; ++i )
            {
                nodeRec = treeRecorderTopNode.Nodes[i];
                if (null != nodeRec)
                {
                    // A recorder node matches by Equals or by the same SameSubnet IP. The camera
                    // is added under every matching node, so two recorder entries with the same
                    // address both receive it.
                    item = (TreeItemRecorder)(nodeRec.Tag);
                    // 参照が同じか、あるいはIPアドレスが同じか
                    if (true == item.RecProp.Equals(propRec) || item.RecProp.SameSubnet.IpAddr == propRec.SameSubnet.IpAddr)
                    {
                        AddCameraToTree(nodeRec, propCam, thumbCtrl);
                    }
                }
            }
        }
        /// <summary>
        /// レコーダ表示一覧からカメラを表示から消す
        /// </summary>
        /// <param name="dragData"></param>
        public void RemoveCameraItemOnRecTree(RegCameraDragData dragData)
        {
            if (null == dragData)
            {
                // A null argument is ignored, and the drag state is not cleared.
                return;
            }
            // リレーショナルのツリーだった場合はノードを消す
            if (null != treeRecorder.DragNode)
            {
                // If a drag started from a node, that node itself is removed and no search
                // happens.
                treeRecorder.DragNode.Remove();
            }
            //レコーダのツリーから、
            else
            {
                // レコーダ表示一覧から目的のレコーダを探す
                TreeNode treeRecorderTopNode = GetTopNode(TreeType.Recorder);
                TreeNode nodeRec = null;
                TreeItemRecorder item = null;
                for (int i = 0; i < treeRecorderTopNode.Nodes.Count; ++i)
                {
                    nodeRec = treeRecorderTopNode.Nodes[i];
                    item = (TreeItemRecorder)(nodeRec.Tag);
                    // 参照が同じか
                    if (true == item.RecProp.Equals(dragData.PropRec))
                    {
                        TreeItemCamera treeItemCam = null;
                        for (int j = 0; j < nodeRec.Nodes.Count; ++j)
                        {
                            treeItemCam = (TreeItemCamera)nodeRec.Nodes[j].Tag;
                            // Within the recorder found by Equals, the first camera whose property
                            // equals the dragged one and whose thumbnail channel number matches is
                            // removed. The outer loop then stops, so at most one node is removed.
                            if (treeItemCam.CamProp.Equals(dragData.PropCam) && treeItemCam.ThumbnailCtrl.ChNo == dragData.ChNo)
                            {
                                nodeRec.Nodes[j].Remove();
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            // The drag state is cleared on both paths.
            this.treeRecorder.ClearDragInfo();
        }
        /// <summary>
        /// レコーダ表示一覧からカメラを表示から消す
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="propCam"></param>
        public void RemoveCameraItemOnRecTree(PropRecorder propRec, PropCamera propCam)
        {
            if (null == propRec)
            {
                throw new ArgumentNullException("propRec");
            }
            if (null == propCam)
            {
                throw new ArgumentNullException("propCam");
            }
            // レコーダ表示一覧から目的のレコーダを探す
            TreeNode treeRecorderTopNode = GetTopNode(TreeType.Recorder);
            TreeNode nodeRec = null;
            TreeItemRecorder item = null;
            for (int i = 0; i < treeRecorderTopNode.Nodes.Count; ++i)
            {
                nodeRec = treeRecorderTopNode.Nodes[i];
                item = (TreeItemRecorder)(nodeRec.Tag);
                // 参照が同じか
                if (true == item.RecProp.Equals(propRec))
                {
                    TreeItemCamera treeItemCam = null;
                    // Children are walked from the last index down because matches are removed
                    // during the loop, and nodes whose Tag is not a camera item are skipped. Every
                    // match is removed; for example, the same camera registered on channels 1 and
                    // 3 loses both nodes.
                    for (int j = nodeRec.Nodes.Count - 1; 0 <= j; --j)
                    {
                        // カメラのノードでなければスキップする
                        if (typeof(TreeItemCamera) != nodeRec.Nodes[j].Tag.GetType())
                        {
                            continue;
                        }
                        treeItemCam = (TreeItemCamera)nodeRec.Nodes[j].Tag;
                        // A camera matches on IP address, MAC (through IsMatchMacAddr) and model
                        // number, not on property reference. A re-created property for the same
                        // device therefore still matches.
                        if (treeItemCam.CamProp.IpAddrInfo.IpAddr == propCam.IpAddrInfo.IpAddr
                            && ProtocolCommon.IsMatchMacAddr(treeItemCam.CamProp.IpAddrInfo.MacAddr, propCam.IpAddrInfo.MacAddr)
                            && treeItemCam.CamProp.ModelNo == propCam.ModelNo)
                        {
                            nodeRec.Nodes[j].Remove();
                        }
                    }
                    // Only the first recorder that Equals propRec is processed.
                    break;
                }
            }
        }
        /// <summary>
        /// すべてのカメラのツリーからカメラを表示から消す
        /// </summary>
        /// <param name="propCam"></param>
        public void RemoveCameraItemOnAllCamTree(PropCamera propCam)
        {
            if (null == propCam)
            {
                // A null argument shows an error box instead of throwing.
                System.Windows.Forms.MessageBox.Show("Bad param. MenuPageRegistCamera.RemoveCameraItemOnAllCamTree", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            //すべてのカメラのツリーからカメラを削除する、ただし、コレはＵＩ操作なので
            //プロパティには影響を与えない
            if (0 >= treeAllCamera.Nodes.Count)
            {
                return;
            }
            //すべてのカメラのツリー
            TreeNode node = null;
            TreeItemCamera treeItemCam = null;
            //削除させるときは、後ろのほうから削除させていく
            for (int i = treeAllCamera.Nodes[0].Nodes.Count-1; 0 <= i; --i)
            {
                node = treeAllCamera.Nodes[0].Nodes[i];
                //カメラツリーでかつすべてのカメラの場合
                if ( (null != node.Tag && typeof(TreeItemCamera) == node.Tag.GetType()))
                {
                    // Same IP, MAC and model match as in the recorder tree, applied to the
                    // children of the camera list root from the end so removals don't shift
                    // unvisited nodes. The Tag type check above skips anything that is not a
                    // camera item.
                    treeItemCam = (TreeItemCamera)node.Tag;
                    // IPアドレス・MACアドレス・機種が同じか
                    if (propCam.IpAddrInfo.IpAddr == treeItemCam.CamProp.IpAddrInfo.IpAddr
                        && ProtocolCommon.IsMatchMacAddr(propCam.IpAddrInfo.MacAddr, treeItemCam.CamProp.IpAddrInfo.MacAddr)
                        && (propCam.ModelNo == treeItemCam.CamProp.ModelNo))
                    {
                        treeAllCamera.Nodes[0].Nodes[i].Remove();
                    }
                }
            }
        }
        /// <summary>
        /// レコーダのツリーから一致するノードを削除する
        /// </summary>
        /// <param name="propRec"></param>
        public void RemoveRecorderItemOnTree(PropRecorder propRec)
        {
            if (null == propRec)
            {
                return;
            }
            TreeNode treeRecordeTopNode = GetTopNode(TreeType.Recorder);
            //スキャン処理
            for (int j = treeRecordeTopNode.Nodes.Count, i = 0; i < j; ++i)
            {
                if (null != treeRecordeTopNode.Nodes[i].Tag)
                {
                    TreeItemRecorder recFromTree = (TreeItemRecorder)treeRecordeTopNode.Nodes[i].Tag;
                    //プロパティが参照を持っているかを調べる
                    if (true == propRec.Equals(recFromTree.RecProp))
                    {
                        // Returning right after RemoveAt stops the loop from going on with the
                        // cached count j against the shortened collection. Only the first node
                        // whose property Equals propRec is removed.
                        treeRecordeTopNode.Nodes.RemoveAt(i);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Decoderのツリーから一致するノードを削除する
        /// </summary>
        /// <param name="propDecoder"></param>
        public void RemoveDecoderItemOnTree(PropDecoder propDecoder)
        {
            if (null == propDecoder)
            {
                return;
            }
            TreeNode DecoderTopNode = GetTopNode(TreeType.Decoder);
            //スキャン処理
            for (int j = DecoderTopNode.Nodes.Count, i = 0; i < j; ++i)
            {
                if (null != DecoderTopNode.Nodes[i].Tag)
                {
                    TreeItemDecoder DecoderFromTree = (TreeItemDecoder)DecoderTopNode.Nodes[i].Tag;
                    //プロパティが参照を持っているかを調べる
                    if (true == propDecoder.Equals(DecoderFromTree.DeviceProperty))
                    {
                        // Breaking right after RemoveAt likewise stops before the cached count
                        // could run past the shortened collection.
                        DecoderTopNode.Nodes.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        // <!-- デバイスの削除	-->
        #endregion

        /// <summary>
        /// ツリーバーのアイコン更新
        /// </summary>
        public void UpdateTreeIconRecorder()
        {
            //スレッドセーフなコールか
            if (InvokeRequired)
            {
                // Re-runs on the UI thread with no arguments and returns.
                DelegateUpdateTreeIconRecorder callback = new DelegateUpdateTreeIconRecorder(UpdateTreeIconRecorder);
                Invoke(callback, new object[] { });
                return;
            }

            TreeNode recordeTopNode = GetTopNode(TreeType.Recorder);
            int nNodeCount = recordeTopNode.Nodes.Count;
            TreeNode nodeRec = null;
            TreeNode nodeCam = null;
            TreeItemRecorder recItem = null;
            TreeItemCamera camItem = null;
            for (int i = 0; i < nNodeCount; ++i )
            {
                nodeRec = recordeTopNode.Nodes[i];
                // Recorder nodes are expected to carry TreeItemRecorder tags. A null tag skips
                // only the recorder's own icon; its camera children are still updated.
                recItem = (TreeItemRecorder)nodeRec.Tag;
                if (null != recItem)
                {
                    UpdateTreeIcon((int)CommonDefine.eDeviceType.RECORDER, nodeRec, (int)recItem.RecProp.DeviceStatus, recItem.RecProp.ModelNo);
                }
                int nCamCount = nodeRec.Nodes.Count;
                for (int j = 0; j < nCamCount; ++j)
                {
                    nodeCam = nodeRec.Nodes[j];
                    // Every child of a recorder node is treated as a camera item.
                    camItem = (TreeItemCamera)nodeCam.Tag;
                    UpdateTreeIcon((int)CommonDefine.eDeviceType.CAMERA, nodeCam, (int)camItem.CamProp.DeviceStatus, camItem.CamProp.ModelNo);
                }
            }

        }
        /// <summary>
        /// ツリーバーのアイコン更新
        /// </summary>
        public void UpdateTreeIconCamera()
        {
            //スレッドセーフなコールか
            if (InvokeRequired)
            {
                DelegateUpdateTreeIconCamera callback = new DelegateUpdateTreeIconCamera(UpdateTreeIconCamera);
                Invoke(callback, new object[] { });
                return;
            }

            if (0 >= treeAllCamera.Nodes.Count)
            {
                // Nothing to update before Clear has built the camera list root.
                return;
            }
            int nCamCount = treeAllCamera.Nodes[0].Nodes.Count;
            TreeNode nodeCam = null;
            TreeItemCamera camItem = null;
            for (int i = 0; i < nCamCount; ++i )
            {
                // Only direct children of the root are visited, which is where AddToAllCameraTree
                // puts cameras.
                nodeCam = treeAllCamera.Nodes[0].Nodes[i];
                camItem = (TreeItemCamera)nodeCam.Tag;
                UpdateTreeIcon((int)CommonDefine.eDeviceType.CAMERA, nodeCam, (int)camItem.CamProp.DeviceStatus, camItem.CamProp.ModelNo);
            }
            
        }
        /// <summary>
        /// ツリーバーのアイコン更新
        /// </summary>
        public void UpdateTreeIconDecoder()
        {
            //スレッドセーフなコールか
            if (InvokeRequired)
            {
                DelegateUpdateTreeIconDecoder callback = new DelegateUpdateTreeIconDecoder(UpdateTreeIconDecoder);
                Invoke(callback, new object[] { });
                return;
            }
            TreeNode topDecNode = GetTopNode(TreeType.Decoder);
            int nNodeCount = topDecNode.Nodes.Count;
            TreeItemDecoder decItem = null;
            TreeNode nodeDec = null;
            for (int i = 0; i < nNodeCount; ++i)
            {
                nodeDec = topDecNode.Nodes[i];
                // Null nodes and null tags are skipped.
                if (null != nodeDec && null != nodeDec.Tag)
                {
                    decItem = (TreeItemDecoder)nodeDec.Tag;
                    if (null != decItem)
                    {
                        // Decoder icons use the DECODER device type in this refresh.
                        UpdateTreeIcon((int)CommonDefine.eDeviceType.DECODER, nodeDec, (int)decItem.DeviceProperty.DeviceStatus, decItem.DeviceProperty.ModelNo);
                    }
                }
            }

        }
        /// <summary>
        /// ツリーバーのアイコン更新
        /// </summary>
        protected delegate void UpdateTreeIconDelegate(int nDeviceType, TreeNode cameraNode, int nDeviceState, int nModelNo);
        /// <summary>
        /// ノードに表示されるデバイスアイコンを更新する
        /// </summary>
        /// <param name="nDeviceType"></param>
        /// <param name="treeNode"></param>
        /// <param name="nDeviceState"></param>
        /// <param name="nModelNo"></param>
        protected void UpdateTreeIcon(int nDeviceType, TreeNode treeNode, int nDeviceState, int nModelNo)
        {
            if (null == treeNode.Tag)
            {
                throw new ArgumentException("treeNode.Tag is nothing.");
            }
            if (null == treeNode)
            {
                throw new ArgumentNullException("treeNode");
            }
            if (InvokeRequired)
            {
                UpdateTreeIconDelegate uti = new UpdateTreeIconDelegate(UpdateTreeIcon);
                Invoke(uti, new object[] { treeNode, nDeviceType, nDeviceState, nModelNo });
            }
            
            int nMainImageIndex;
            // nDeviceState is the integer value of DeviceStatus: 1 selects the ON icon, 2 the OFF
            // icon, and any other value UNKNOWN. For example, a status of 2 gives the OFF image
            // for that model and device type.
            if (1 == nDeviceState)
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.ON;
            }
            else if (2 == nDeviceState)
            {
                nMainImageIndex =(int)MenuPageThumbnail.eDeviceTimeState.OFF;
            }
            else
            {
                nMainImageIndex = (int)MenuPageThumbnail.eDeviceTimeState.UNKNOWN;
            }
            // SelectedImageIndex follows, so selecting the node does not swap the icon.
            treeNode.ImageIndex = MainApp.MainForm.GetDeviceImageIndex(nDeviceType, nModelNo, nMainImageIndex);
            treeNode.SelectedImageIndex = treeNode.ImageIndex;
        }

        #region 右クリックメニュー

        /// <summary>
        /// ツリー上の右クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeRecorder_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button)
            {
                // Only the right button opens the menu. It acts on the item already selected in
                // treeRecorder.
                return;
            }

            TreeItem item = treeRecorder.GetSelectedDeviceItem();
            if (null == item)
            {
                // With no selected item, no menu is shown at all.
                return;
            }
            // The item's property, which may be null, becomes the target of Delete and Properties.
            ShowPopupMenuDeviceMaint(item.DeviceProperty);
        }
        /// <summary>
        /// ツリー上の右クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeAllCamera_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button)
            {
                return;
            }

            // The camera list uses GetSelectedCamera; otherwise the flow is the same as for
            // treeRecorder.
            TreeItem item = treeAllCamera.GetSelectedCamera();
            if (null == item)
            {
                return;
            }
            ShowPopupMenuDeviceMaint(item.DeviceProperty);
        }

        /// <summary>
        /// コンテキストメニューを表示する。
        /// </summary>
        /// <param name="RClickItem"></param>
        public void ShowPopupMenuDeviceMaint(object RClickItem)
        {
            // A new menu is built on every right-click, so device counts and model lists are read
            // again each time.
            ContextMenuStrip popupMenu = new ContextMenuStrip();

            int nMaxSubMenu = m_nPopupMenuNewWordIds.Length;
            ToolStripMenuItem[] tmpPopupItems = new ToolStripMenuItem[nMaxSubMenu];
            // i runs over m_nPopupMenuNewWordIds: 0 is recorder, 1 camera, 2 encoder and 3
            // decoder. The same i picks the branch below, the word and the image from
            // m_popupMenuNewImageList.
            for( int i = 0; i < nMaxSubMenu; ++i )
            {
   				bool bItemEnable = true;
   				ToolStripMenuItem[] tmpSubMenuItems = null;
                // レコーダ
                if (0 == i )
                {
                    // 最大登録レコーダ数チェック
                    if (8 > MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder))
                    {
                        // The recorder submenu is built only while fewer than 8 recorders are
                        // stored; at 8 or more, the entry is disabled. Model numbers 0 to 13 are
                        // tried.
                        int maxRecorders = 14;	// レコーダの機種数

                        tmpSubMenuItems = new ToolStripMenuItem[maxRecorders];
                        //レコーダを追加する
                        int k = 0;
                        int nModelCount;
                        nModelCount = maxRecorders;
                        for (int j = 0; j < nModelCount; ++j)
                        {
                            // HD-series models are left out, so k counts only the entries actually
                            // created. For example, if 3 of the 14 are HD-series, k ends at 11.
                            if (false == MainApp.DeviceControl.IsModelRecorderHDSeries(j))
                            {
							    string strModelName = SharedInstance.GetModelName(eSaDeviceKinds.Recorder, j);
                                tmpSubMenuItems[k] = new ToolStripMenuItem(strModelName, null, new EventHandler(OnNewDevicePopup));
							    tmpSubMenuItems[k].Tag = new RclickMenuItem((int)(WordPopupNewSubMenu.Recorder), j);	// レコーダ
                                ++k;
                            }
                        }
                        // Trims the array to k so that no null entries reach the submenu.
                        System.Array.Resize(ref tmpSubMenuItems, k);
                    }
                    else
                    {
                        bItemEnable = false;
                    }
                }
                // カメラ、エンコーダ
                else if (1 == i || 2 == i)
                {
                    //登録できる機器の最大値に満たない場合、登録できる
                    if (256 > MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera))
                    {
						// Camera and encoder entries share one limit: both are enabled only while
						// fewer than 256 cameras are stored, because OnNewDevicePopup registers
						// encoders through OnNewCamera into the camera store.
						switch ( i )
						{
							case 1:
								{
									int[] cameraModels = this.RClickCamModels;
									int nMaxCameras = cameraModels.Length;
									tmpSubMenuItems = new ToolStripMenuItem[nMaxCameras];
									for (int j = 0; j < nMaxCameras; ++j)
									{
										// Each entry's Tag records the submenu type and model
										// number for OnNewDevicePopup.
										tmpSubMenuItems[j] = new ToolStripMenuItem(PropCamera.GetModelName(eSaDeviceKinds.Camera, cameraModels[j]), null, new EventHandler(OnNewDevicePopup));
										tmpSubMenuItems[j].Tag = new RclickMenuItem((int)(WordPopupNewSubMenu.Camera), cameraModels[j]);	//カメラ
									}
								}
								break;
							case 2:
								{
									int[] encoderModels = this.RClickEncoderModels;
									int nMaxEncoders = encoderModels.Length;
									tmpSubMenuItems = new ToolStripMenuItem[nMaxEncoders];
									for (int j = 0; j < nMaxEncoders; ++j)
									{
										tmpSubMenuItems[j] = new ToolStripMenuItem(PropCamera.GetModelName(eSaDeviceKinds.Camera, encoderModels[j]), null, new EventHandler(OnNewDevicePopup));
										tmpSubMenuItems[j].Tag = new RclickMenuItem((int)(WordPopupNewSubMenu.Encoder), encoderModels[j]);	//エンコーダ
									}
								}
								break;
						}
                    }
                    else
                    {
                        //ここはスルー
                        bItemEnable = false;
                    }
                }
                // デコーダ
                else if (3 == i)
                {
                    // The decoder submenu has no count limit and is always enabled.
                    // RClickDecoderModels has one element with default value 0, so one entry for
                    // model 0 is built.
                    int[] decoderModels = this.RClickDecoderModels;
                    int nMaxDecoders = decoderModels.Length;
                    tmpSubMenuItems = new ToolStripMenuItem[nMaxDecoders];
                    for (int j = 0; j < nMaxDecoders; ++j)
                    {
                        tmpSubMenuItems[j] = new ToolStripMenuItem(PropDecoder.GetModelName(eSaDeviceKinds.Decoder, decoderModels[j]), null, new EventHandler(OnNewDevicePopup));
                        tmpSubMenuItems[j].Tag = new RclickMenuItem((int)(WordPopupNewSubMenu.Decoder), decoderModels[j]);	// デコーダ
                    }
                }
                // A disabled type keeps a null submenu array and gets Enabled false; the Tag holds
                // the index i.
                tmpPopupItems[i] = new ToolStripMenuItem(CmnApp.WordCtrl.GetWord(this.m_nPopupMenuNewWordIds[i]), this.m_popupMenuNewImageList.Images[i], tmpSubMenuItems);
                tmpPopupItems[i].Tag = i;
                tmpPopupItems[i].Enabled = bItemEnable;
            }
            ToolStripMenuItem popupItem;
            // The top-level New item wraps the four type entries, and eRClickMenu.New picks its
            // image.
            popupItem = new ToolStripMenuItem(CmnApp.WordCtrl.GetWord((int)(WordPopupRootMenu.New)), this.m_popupMenuTopImageList.Images[(int)(eRClickMenu.New)], tmpPopupItems);
            // コンテキストメニュー追加
            popupMenu.Items.Add(popupItem);
            // 削除
            popupItem = new ToolStripMenuItem(CmnApp.WordCtrl.GetWord((int)(WordPopupRootMenu.Del)), this.m_popupMenuTopImageList.Images[(int)(eRClickMenu.Del)], new EventHandler(OnDelDevicePopup));
            // Delete and Properties carry the right-clicked property in Tag. Their handlers cast
            // it to SADeviceProperty and dispatch on DeviceType.
            popupItem.Tag = RClickItem;	// 削除
            // コンテキストメニュー追加
            popupMenu.Items.Add(popupItem);
            // 該当なしなら、削除はディアクティブ
            if (null == RClickItem)
            {
                // Without a property, Delete is shown but disabled.
                popupItem.Enabled = false;
            }
            // プロパティ
            popupItem = new ToolStripMenuItem(CmnApp.WordCtrl.GetWord((int)(WordPopupRootMenu.Property)), this.m_popupMenuTopImageList.Images[(int)(eRClickMenu.Property)], new EventHandler(OnEditDevicePopup));
            popupItem.Tag = RClickItem;	// プロパティ
            // コンテキストメニュー追加
            popupMenu.Items.Add(popupItem);
            // 該当なしなら、プロパティはディアクティブ
            if (null == RClickItem)
            {
                // Properties is likewise disabled without a property.
                popupItem.Enabled = false;
            }
            // The cursor's screen position is converted to this page's client coordinates, because
            // Show positions the menu relative to the given control.
            popupMenu.Show(this, PointToClient(Cursor.Position));
        }

        /// <summary>
        /// 右クリック新規メニュー選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNewDevicePopup(object sender, EventArgs e)
        {
			// The sender is the submenu item whose Tag was set to an RclickMenuItem in
			// ShowPopupMenuDeviceMaint.
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            RclickMenuItem rclickMenu = (RclickMenuItem)menuItem.Tag;
			if ((int)WordPopupNewSubMenu.Recorder == rclickMenu.MenuType)
			{
				OnNewRecorder((int)rclickMenu.Parm);
				return;
			}
			if ((int)WordPopupNewSubMenu.Camera == rclickMenu.MenuType)
			{
				OnNewCamera((int)rclickMenu.Parm);
				return;
			}
			// Encoders are registered through the camera form and stored as cameras; only the
			// model number differs.
			if ((int)WordPopupNewSubMenu.Encoder == rclickMenu.MenuType)
			{
				OnNewCamera((int)rclickMenu.Parm);
				return;
			}
			if ((int)WordPopupNewSubMenu.Decoder == rclickMenu.MenuType)
			{
				// Any other MenuType falls through without action.
				OnNewDecoder((int)rclickMenu.Parm);
				return;
			}
        }

        /// <summary>
        /// 右クリック削除メニュー選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDelDevicePopup(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            if (null == menuItem.Tag)
            {
                // Matches the disabled state: there is nothing to delete without a property.
                return;
            }

            // 削除してよい場合
            if (DialogResult.Cancel == MainApp.MainForm.ShowMsg((int)eWordID.MSG_CONFIRM_DELETE_CAMERA, (int)eWordID.TITLE_CONFIRM_DELETE_CAMERA,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // Cancel, which is also the default button, leaves everything unchanged.
                return;
            }

            // Dispatch is by DeviceType; a kind other than recorder, camera or decoder does
            // nothing.
            SADeviceProperty delDeviceInfo = (SADeviceProperty)menuItem.Tag;
            if (eSaDeviceKinds.Recorder == delDeviceInfo.DeviceType)
            {
                OnDelRecorder((PropRecorder)delDeviceInfo);
            }
            else if (eSaDeviceKinds.Camera == delDeviceInfo.DeviceType)
            { 
                OnDelCamera((PropCamera)delDeviceInfo);
            }
            else if (eSaDeviceKinds.Decoder == delDeviceInfo.DeviceType)
            {
                OnDelDecoder((PropDecoder)delDeviceInfo);
            }
        }

        /// <summary>
        /// 右クリックプロパティメニュー選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditDevicePopup(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            if (null == menuItem.Tag)
            {
                return;
            }
            // Same dispatch as for delete, but it opens the edit form for that kind.
            SADeviceProperty delDeviceInfo = (SADeviceProperty)menuItem.Tag;
            if (eSaDeviceKinds.Recorder == delDeviceInfo.DeviceType)
            {
                OnEditRecorder((PropRecorder)delDeviceInfo);
            }
            else if (eSaDeviceKinds.Camera == delDeviceInfo.DeviceType)
            {
                OnEditCamera((PropCamera)delDeviceInfo);
            }
            else if (eSaDeviceKinds.Decoder == delDeviceInfo.DeviceType)
            {
                OnEditDecoder((PropDecoder)delDeviceInfo);
            }
        }

        #endregion

        #region プライベート関数群

        /// <summary>
        /// ツリーの項目を取得する
        /// </summary>
        /// <param name="treeType"></param>
        /// <returns></returns>
        private TreeNode GetTopNode(TreeType treeType)
        {
            // Returns null until Clear has stored the node. Callers that dereference the result
            // rely on Clear having run.
            return m_topNodes[(int)treeType];
        }

        /// <summary>
        /// ツリーの項目を設定する
        /// </summary>
        /// <param name="treeType"></param>
        /// <param name="node"></param>
        private void SetTopNode(TreeType treeType, TreeNode node)
        {
            // Only Clear calls this, once per TreeType, each time the trees are rebuilt.
            this.m_topNodes[(int)treeType] = node;
        }

        #endregion
    }
}
