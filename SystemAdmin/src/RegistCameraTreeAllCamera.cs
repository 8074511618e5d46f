/*
 * Tree of all cameras on the camera-registration page, working as both a drag source and a drop
 * target. Dragging a camera node out builds RegCameraDragData with no recorder and stores it on
 * the wizard's shared DragData. A drop is accepted only when the data names a source recorder, and
 * UnregistCamera then removes that camera from the device properties, the recorder tree and the
 * thumbnails. The mouse-down node and position come from TreeViewExt. Until SetCallbackInterface
 * has been called, selection, dragging and unregistering do nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SystemAdmin
{
    /// <summary>
    /// カメラ登録ページの「カメラ一覧」ツリー。
    /// ここからレコーダへカメラをドラッグし、登録済みカメラをここへドロップすると登録を解除する。
    /// </summary>
    internal class RegistCameraTreeAllCamera : TreeViewExt
    {
        #region Attribute
        /// <summary>
        /// カメラ登録ページ
        /// </summary>
        protected IMenuPageRegistCamera m_IMenuPage = null;

        /// <summary>
        /// カメラ登録ウィザード
        /// </summary>
        protected IWizTreeCamera m_IWizTreeCamera = null;
        #endregion

        #region Method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegistCameraTreeAllCamera() : base()
        {
            this.AfterSelect += new TreeViewEventHandler(this.OnAfterSelect);
        }

        /// <summary>
        /// コールバックインターフェイスを設定する
        /// </summary>
        /// <param name="menuPage">カメラ登録ページ</param>
        /// <param name="owner">カメラ登録ウィザード</param>
        public void SetCallbackInterface(IMenuPageRegistCamera menuPage, IWizTreeCamera owner)
        {
            // Either interface may be null. Every use of it is guarded, so leaving one unset only
            // disables the matching behaviour.
            m_IMenuPage = menuPage;
            m_IWizTreeCamera = owner;
        }

        /// <summary>
        /// 選択中のカメラのアイテムを取得する
        /// </summary>
        /// <returns>ツリーアイテム（未選択時は null）</returns>
        public TreeItem GetSelectedCamera()
        {
            if (null == this.SelectedNode)
            {
                return null;
            }
            // Also returns null when the node's Tag is not a TreeItem.
            return this.SelectedNode.Tag as TreeItem;
        }

        /// <summary>
        /// 登録済みカメラの登録を解除する（レコーダ、ツリー、サムネイルから外す）
        /// </summary>
        /// <param name="dragData">ドラッグデータ（登録元レコーダとチャンネル）</param>
        public void UnregistCamera(RegCameraDragData dragData)
        {
            // Data dragged from this tree has a null PropRec, so dropping it back here removes
            // nothing.
            if ((null == dragData) || (null == dragData.PropRec) || (null == m_IMenuPage))
            {
                return;
            }
            // Registration is removed from the device properties first, then from the recorder
            // tree.
            MainApp.DevicePropertyCtrl.RemoveRegistCamera(dragData.PropRec, dragData.ChNo);
            m_IMenuPage.RemoveCameraItemOnRecTree(dragData);
            // A negative channel number means the camera had no thumbnail control; the recorder
            // tree sends -1 in that case, so there is no thumbnail to remove.
            if ((null != m_IWizTreeCamera) && (0 <= dragData.ChNo))
            {
                m_IWizTreeCamera.RemoveThumbnailCamera(dragData);
            }
        }
        #endregion

        #region Event Bindings
        /// <summary>
        /// カメラ一覧を選択したら全カメラのサムネイルを表示する
        /// </summary>
        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (null != m_IWizTreeCamera)
            {
                // Any selection in this tree, whatever the node, switches the thumbnails to the
                // all-camera view.
                m_IWizTreeCamera.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
            }
        }

        /// <summary>
        /// カメラのノードからドラッグを始める
        /// </summary>
        protected override void OnMouseMove(object sender, MouseEventArgs e)
        {
            if ((null == m_IWizTreeCamera) || (null == m_DragNode) || (Point.Empty == m_MouseDownPos))
            {
                return;
            }
            // The rectangle is the system drag threshold centred on the press point. With a 4 x 4
            // drag size and a press at (100, 50), it spans x 98..101 and y 48..51, and moves
            // inside it do not start a drag.
            Rectangle rect = new Rectangle(m_MouseDownPos.X - SystemInformation.DragSize.Width / 2,
                                           m_MouseDownPos.Y - SystemInformation.DragSize.Height / 2,
                                           SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
            TreeItemCamera camItem = m_DragNode.Tag as TreeItemCamera;
            // Only nodes tagged with a camera that has properties can be dragged.
            if (rect.Contains(e.X, e.Y) || (null == camItem) || (null == camItem.CamProp))
            {
                return;
            }
            // The data goes on the wizard so the drop target can read it; the recorder is null
            // because the camera comes from the unregistered list.
            m_IWizTreeCamera.DragData = new RegCameraDragData(RegCameraDragData.eDragTarget.CAM_TREE_ITEM, null, camItem.CamProp);
            // ドラッグ中のマウス移動で次のドラッグを始めないように、先に押下位置を消す
            m_MouseDownPos = Point.Empty;
            // DoDragDrop returns only when the drag ends, by a drop or by cancelling.
            this.DoDragDrop(m_IWizTreeCamera.DragData, DragDropEffects.Copy);
        }

        /// <summary>
        /// 登録済みカメラのドラッグだけを受け付ける
        /// </summary>
        protected override void OnDragEnter(object sender, DragEventArgs e)
        {
            // Entering reuses the drag-over test so the cursor effect is right from the start.
            OnDragOver(sender, e);
        }

        /// <summary>
        /// 登録済みカメラのドラッグだけを受け付ける
        /// </summary>
        protected override void OnDragOver(object sender, DragEventArgs e)
        {
            m_bDragEnter = true;
            RegCameraDragData dragData = e.Data.GetData(typeof(RegCameraDragData)) as RegCameraDragData;
            // Copy only for a camera dragged out of a recorder, which carries PropRec; a camera
            // dragged from this tree gets None.
            SetDragState(e, ((null != dragData) && (null != dragData.PropRec)) ? DragDropEffects.Copy : DragDropEffects.None);
        }

        /// <summary>
        /// ドロップされた登録済みカメラの登録を解除する
        /// </summary>
        protected override void OnDragDrop(object sender, DragEventArgs e)
        {
            // GetData gives null for other kinds of data, and UnregistCamera ignores null.
            UnregistCamera(e.Data.GetData(typeof(RegCameraDragData)) as RegCameraDragData);
            if (null != m_IWizTreeCamera)
            {
                // The shared drag data is cleared even when nothing was unregistered, and
                // ClearDragInfo then runs on every drop.
                m_IWizTreeCamera.DragData = null;
            }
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
