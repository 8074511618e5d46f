/*
 * Recorder tree on the camera-registration page. Selecting a node shows the thumbnails of the
 * recorder it belongs to. A registered camera node can be dragged out with its recorder and
 * channel. A dragged camera is accepted only over a node whose recorder passes CanRegistCamera.
 * GetNodeRecorder is the shared step: selection, drag start, drag-over and drop all resolve a node
 * to its recorder by walking up the tree. The actual registration is handed to the IDeviceTree
 * owner, which also holds the shared DragData.
 */
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// カメラ登録ページのレコーダ・デコーダツリー。
    /// カメラのドロップでレコーダへ登録し、選択でサムネイル表示を切り替える。
    /// </summary>
    internal class RegistCameraTreeRecorder : TreeViewExt
    {
        #region Attribute
        /// <summary>
        /// 機器ツリーのコールバック（カメラ登録ウィザード）
        /// </summary>
        protected IDeviceTree m_IDeviceTree = null;
        #endregion

        #region Method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegistCameraTreeRecorder() : base()
        {
            this.AfterSelect += new TreeViewEventHandler(this.OnAfterSelect);
        }

        /// <summary>
        /// コールバックインターフェイスを設定する
        /// </summary>
        /// <param name="owner">カメラ登録ウィザード</param>
        public void SetCallbackInterface(IDeviceTree owner)
        {
            // A null owner leaves selection, dragging and dropping without effect, because each
            // handler checks it first.
            m_IDeviceTree = owner;
        }

        /// <summary>
        /// 選択中のノードのアイテムを取得する
        /// </summary>
        /// <returns>ツリーアイテム（未選択時は null）</returns>
        public TreeItem GetSelectedDeviceItem()
        {
            if (null == this.SelectedNode)
            {
                return null;
            }
            return this.SelectedNode.Tag as TreeItem;
        }

        /// <summary>
        /// ノードが属するレコーダを取得する
        /// </summary>
        /// <param name="node">レコーダまたはその登録カメラのノード</param>
        /// <returns>レコーダプロパティ（レコーダ以外は null）</returns>
        protected PropRecorder GetNodeRecorder(TreeNode node)
        {
            // Walks from the node up through its parents. A camera under a recorder yields that
            // recorder. A null node (empty space) or a node with no recorder ancestor yields null.
            for (; null != node; node = node.Parent)
            {
                TreeItemRecorder item = node.Tag as TreeItemRecorder;
                if ((null != item) && (null != item.RecProp))
                {
                    return item.RecProp;
                }
            }
            return null;
        }
        #endregion

        #region Event Bindings
        /// <summary>
        /// 選択したレコーダのサムネイルを表示する
        /// </summary>
        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (null == m_IDeviceTree)
            {
                return;
            }
            PropRecorder propRec = GetNodeRecorder(e.Node);
            if (null == propRec)
            {
                // A node with no recorder ancestor shows all cameras.
                m_IDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
            }
            else
            {
                m_IDeviceTree.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.Recorder, propRec);
            }
        }

        /// <summary>
        /// 登録カメラのノードからドラッグを始める
        /// </summary>
        protected override void OnMouseMove(object sender, MouseEventArgs e)
        {
            if ((null == m_IDeviceTree) || (null == m_DragNode) || (Point.Empty == m_MouseDownPos))
            {
                return;
            }
            // Same centred drag-threshold box as the press point check: moves inside it are
            // treated as clicks.
            Rectangle rect = new Rectangle(m_MouseDownPos.X - SystemInformation.DragSize.Width / 2,
                                           m_MouseDownPos.Y - SystemInformation.DragSize.Height / 2,
                                           SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
            TreeItemCamera camItem = m_DragNode.Tag as TreeItemCamera;
            if (rect.Contains(e.X, e.Y) || (null == camItem) || (null == camItem.CamProp))
            {
                return;
            }
            // -1 when the camera has no thumbnail control; the all-camera tree then skips
            // thumbnail removal on unregister.
            int nChNo = (null == camItem.ThumbnailCtrl) ? -1 : camItem.ThumbnailCtrl.ChNo;
            // The owning recorder is included, so a drop on the all-camera tree can unregister the
            // camera from it.
            m_IDeviceTree.DragData = new RegCameraDragData(RegCameraDragData.eDragTarget.REC_TREE_ITEM,
                                                           GetNodeRecorder(m_DragNode), camItem.CamProp, nChNo);
            // ドラッグ中のマウス移動で次のドラッグを始めないように、先に押下位置を消す
            m_MouseDownPos = Point.Empty;
            this.DoDragDrop(m_IDeviceTree.DragData, DragDropEffects.Copy);
        }

        /// <summary>
        /// カメラのドラッグをレコーダの上でだけ受け付ける
        /// </summary>
        protected override void OnDragEnter(object sender, DragEventArgs e)
        {
            m_bDragEnter = true;
            OnDragOver(sender, e);
        }

        /// <summary>
        /// カメラのドラッグをレコーダの上でだけ受け付ける
        /// </summary>
        protected override void OnDragOver(object sender, DragEventArgs e)
        {
            m_bDragEnter = true;
            // Event coordinates are in screen space and must be converted before hit-testing a
            // node.
            Point pt = this.PointToClient(new Point(e.X, e.Y));
            PropRecorder propRec = GetNodeRecorder(this.GetNodeAt(pt));
            RegCameraDragData dragData = e.Data.GetData(typeof(RegCameraDragData)) as RegCameraDragData;
            // Copy only when the pointer is over a recorder or one of its children and that
            // recorder accepts the dragged camera; elsewhere, including empty space, the effect is
            // None.
            SetDragState(e, ((null != propRec) && (null != dragData) && propRec.CanRegistCamera(dragData.PropCam, true)) ? DragDropEffects.Copy : DragDropEffects.None);
        }

        /// <summary>
        /// レコーダにドロップされたカメラを登録する
        /// </summary>
        protected override void OnDragDrop(object sender, DragEventArgs e)
        {
            Point pt = this.PointToClient(new Point(e.X, e.Y));
            TreeNode node = this.GetNodeAt(pt);
            PropRecorder propRec = GetNodeRecorder(node);
            RegCameraDragData dragData = e.Data.GetData(typeof(RegCameraDragData)) as RegCameraDragData;
            if ((null != propRec) && (null != dragData) && (null != m_IDeviceTree))
            {
                // The owner does the registration and also receives the hit node. DragData is
                // cleared only when the drop was handed over like this.
                m_IDeviceTree.OnDragDrop(node, propRec, dragData);
                m_IDeviceTree.DragData = null;
            }
            // Runs on every drop, accepted or not.
            ClearDragInfo();
        }

        /// <summary>
        /// ドラッグ中の表示（ドラッグ画像はこのツリーでは使わない）
        /// </summary>
        protected override void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }
        #endregion
    }
}
