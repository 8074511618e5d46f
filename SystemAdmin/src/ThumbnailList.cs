/*
 * Shows a scrollable, left-to-right panel of thumbnail controls held in an array whose index is
 * the channel number. CreateThumnail must run first: it builds the array, keeps the camera
 * interface given to each control and makes the panel visible, and most other members index that
 * array directly. RegistCamera fills the first unused slot, and SetImage routes a bitmap from any
 * thread to each used slot whose camera matches the IP address and model number. ExchangeChannel
 * and ResizeThumbnailCount swap or add and remove slots while keeping array order and
 * child-control order aligned. m_nCurSel and m_OrgBackColor track the highlighted thumbnail across
 * focus changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.XPath;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// サムネイルリストクラス
    /// </summary>
    public class ThumbnailList : FlowLayoutPanel, IThumbnailCtrlCallback
    {
        /// <summary>
        /// サムネイルUIコントロールコレクション
        /// </summary>
        private ThumbnailUserCtrl[] m_ThumbnailUserCtrlCollection = null;
        // サムネール数
        public int ThumbnailCount
        {
            get
            {
                // Gives 0 before CreateThumnail has built the array, unlike Count, which reads
                // Length directly.
                if (m_ThumbnailUserCtrlCollection == null)
                {
                    return 0;
                }
                else
                {
                    return m_ThumbnailUserCtrlCollection.Length;
                }
            }
        }
        /// <summary>
        /// 選択されているサムネイル
        /// </summary>
        private int m_nCurSel = -1;

        /// <summary>
        /// サムネイル背景色
        /// </summary>
        private Color m_OrgBackColor;


        /// <summary>
        /// Kept so that controls added later by ResizeThumbnailCount get the same camera interface
        /// as those built in CreateThumnail.
        /// </summary>
        private ICameraThumnail m_ICameraThumbnail = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThumbnailList()
        {
            // コントロール配下のFontを更新
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            // サムネイルリストパネルのプロパティ設定
            this.Margin = new Padding(0);
            this.FlowDirection = FlowDirection.LeftToRight;
            this.Dock = DockStyle.Fill;
            this.AutoScroll = true;
            this.TabStop = true;
            // Starts hidden, and CreateThumnail shows the panel only after its thumbnails have
            // been added.
            this.Visible = false;
            this.BackColor = Color.FromArgb(57, 85, 123);
        }

        /// <summary>
        /// サムネイルをクリアする。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Visible = false;

            // Disposes each thumbnail in the array before handing over to the base panel, and
            // skips this step if CreateThumnail never ran.
            if (m_ThumbnailUserCtrlCollection != null)
            {
                int nCount = m_ThumbnailUserCtrlCollection.Length;
                for (int i = 0; i < nCount; ++i)
                {
                    m_ThumbnailUserCtrlCollection[i].Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 事前に件数を決めてサムネールを生成する。
        /// </summary>
        /// <param name="nItemCnt">件数</param>
        public void CreateThumnail(int nItemCnt, ICameraThumnail CamThumb)
        {
            // Defaults to drag and drop enabled and channel numbers shown.
            CreateThumnail(nItemCnt, CamThumb, true, true);
        }

        /// <summary>
        /// Builds nItemCnt new controls, each constructed with its slot index, this list and
        /// CamThumb, then cleared and given the drag-and-drop and channel-number settings, all
        /// inside one layout suspension. With nItemCnt 0 the panel is still shown, but it is empty.
        /// </summary>
        public void CreateThumnail(int nItemCnt, ICameraThumnail CamThumb, bool bEnableDragDataDrop, bool VisibleChNo)
        {
            // レイアウトのロック
            this.SuspendLayout();

            // カメラ情報格納
            m_ICameraThumbnail = CamThumb;

            // サムネールを追加する。
            m_ThumbnailUserCtrlCollection = new ThumbnailUserCtrl[nItemCnt];
            for (int i = 0; i < nItemCnt; ++i)
            {
                m_ThumbnailUserCtrlCollection[i] = new ThumbnailUserCtrl(i, this, m_ICameraThumbnail);
                m_ThumbnailUserCtrlCollection[i].Clear();
                m_ThumbnailUserCtrlCollection[i].EnableDragDataDrop = bEnableDragDataDrop;
                m_ThumbnailUserCtrlCollection[i].VisibleChNo = VisibleChNo;
                this.Controls.Add(m_ThumbnailUserCtrlCollection[i]);
            }

            // フォントのリフレッシュ
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, 8);

            // 除外色の初期設定
            if (0 < nItemCnt)
            {
                // The background of slot 0 right after Clear becomes the normal colour that
                // FocusedThumbnailCtrl restores when the selection moves. With zero items it stays
                // the default Color.
                m_OrgBackColor = m_ThumbnailUserCtrlCollection[0].BackgroundColor;
            }

            // レイアウトのロック解除
            this.ResumeLayout();

            this.Visible = true;    // コントロール表示
        }

        /// <summary>
        /// リストビューのチャンネル入れ替え
        /// </summary>
        public void ExchangeChannel(int nCh1, int nCh2)
        {
            //----------- サムネイルリスト交換 -------------------
            ThumbnailUserCtrl clsTemp = m_ThumbnailUserCtrlCollection[nCh1];
            // Both controls are read before anything changes. For example, ExchangeChannel(1, 3)
            // moves the old control 1 to child position and array slot 3, and the old control 3 to
            // slot 1.
            ThumbnailUserCtrl clsNext = m_ThumbnailUserCtrlCollection[nCh2];

            // Child indexes are swapped along with the array because the FlowLayoutPanel lays
            // controls out in Controls order, so the on-screen order follows channel order.
            this.Controls.SetChildIndex(clsTemp, nCh2);
            this.Controls.SetChildIndex(clsNext, nCh1);

            m_ThumbnailUserCtrlCollection[nCh1] = clsNext;
            m_ThumbnailUserCtrlCollection[nCh2] = clsTemp;

            // Each control's ChNo is set to the slot it now occupies, so its index and ChNo stay
            // equal.
            clsTemp.ChNo = nCh2;
            clsNext.ChNo = nCh1;

            // 色々配置が変わるので表示更新
            clsTemp.UpdateDispIpAddress();
            clsNext.UpdateDispIpAddress();
        }

        /// <summary>
        /// 件数を取得
        /// </summary>
        public int Count
        {
            // Needs CreateThumnail to have run, whereas ThumbnailCount gives 0 when no array
            // exists.
            get { return m_ThumbnailUserCtrlCollection.Length; }
        }

        /// <summary>
        /// 特定のノードをクリアする。
        /// </summary>
        /// <param name="nChNo">チャンネル番号</param>
        public void Clear(int nChNo)
        {
            // nChNo is used as an array index, so it must lie between 0 and Count - 1.
            m_ThumbnailUserCtrlCollection[nChNo].Clear();
        }

        /// <summary>
        /// 選択中のサムネイルIndex取得
        /// </summary>
        public int GetCurSel()
        {
            // Is -1 until FocusedThumbnailCtrl first sets a channel.
            return this.m_nCurSel;
        }

        public delegate ThumbnailUserCtrl GetThumbCtrlDelegate(int nIdx);
        /// <summary>
        /// 特定のノードを取得する
        /// </summary>
        /// <param name="nIdx">インデックス</param>
        /// <returns>ノード</returns>
        public ThumbnailUserCtrl GetThumbCtrl(int nIdx)
        {
            // Negative or too-large indexes give null instead of throwing, so callers such as
            // GetCameraProperty can test for null.
            if (0 > nIdx || m_ThumbnailUserCtrlCollection.Length <= nIdx)
            {
                return null;
            }

            return m_ThumbnailUserCtrlCollection[nIdx];
        }

        /// <summary>
        /// 指定したチャンネルのPropCameraを返却する。
        /// </summary>
        /// <param name="nIdx">チャンネル</param>
        /// <returns>ノード</returns>
        public PropCamera GetCameraProperty(int nIdx)
        {
            ThumbnailUserCtrl ctrl = GetThumbCtrl(nIdx);
            if (ctrl == null)
            {
                return null;
            }
            // Null when nIdx is out of range. Otherwise it is whatever the control holds, which
            // RegistCamera sets.
            return ctrl.CameraProperty;
        }

        /// <summary>
        /// Matches SetImage's signature so the call can be posted again onto the control's thread.
        /// </summary>
        public delegate void SetImageDelegate(int nIpAddr, int nModelNo, Bitmap bmp);
        /// <summary>
        /// いろんなスレッドから来るのでイベントハンドラ用のや特別処理が必要。
        /// </summary>
        /// <param name="nIpAddr"></param>
        public void SetImage(int nIpAddr, int nModelNo, Bitmap bmp)
        {
            // A null bitmap is dropped before any thread switch, so nothing is queued for it.
            if (bmp == null)
            {
                return;
            }

            // BeginInvoke queues the call on the control's thread and returns at once, so the
            // calling thread does not wait for the thumbnails to update.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetImageDelegate(SetImage), nIpAddr, nModelNo, bmp);
                return;
            }

            int nCnt = this.m_ThumbnailUserCtrlCollection.Length;
            // Every matching slot gets the bitmap, not just the first one. Because of the &&
            // order, the two casts on CameraProperty are evaluated only for slots that are in use.
            for (int i = 0; i < nCnt; ++i)
            {
                // チャンネル使用中か？IPアドレスが一致するか？
                if (this.m_ThumbnailUserCtrlCollection[i].Used == true &&
                    (((RegistCameraInfo)m_ThumbnailUserCtrlCollection[i].CameraProperty).IpAddrInfo.IpAddr == nIpAddr) &&
                    (((SADeviceProperty)m_ThumbnailUserCtrlCollection[i].CameraProperty).ModelNo == nModelNo))
                {
                    this.m_ThumbnailUserCtrlCollection[i].Image = bmp;
                }
            }
        }

        /// <summary>
        /// カメラの登録
        /// </summary>
        /// <param name="cam">カメラ情報</param>
        public void RegistCamera(PropCamera propCam)
        {
            // ユーザコントロールをさがす
            int nCnt = m_ThumbnailUserCtrlCollection.Length;
            ThumbnailUserCtrl ctrl = null;
            // Takes the first slot whose Used is false, so cameras fill the free channels in
            // ascending index order.
            for (int i = 0; i < nCnt; ++i)
            {
                if (m_ThumbnailUserCtrlCollection[i].Used == false)
                {
                    ctrl = m_ThumbnailUserCtrlCollection[i];
                    break;
                }
            }

            // With no free slot the method returns without storing propCam.
            if (ctrl == null)
            {
                return;
            }

            ctrl.Used = true;
            ctrl.CameraProperty = propCam;
        }

        public delegate void ResizeThumbnailCountDelegate(int nNewCamCnt);
        /// <summary>
        /// サムネイル数を変更する
        /// </summary>
        public void ResizeThumbnailCount(int nNewCamCnt)
        {
            // Unlike SetImage's BeginInvoke, Invoke blocks the calling thread until the resize has
            // run on the control's thread, so the new count is in place when this returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new ResizeThumbnailCountDelegate(ResizeThumbnailCount), nNewCamCnt);
                return;
            }

            int nOrgCnt = m_ThumbnailUserCtrlCollection.Length;
            // サイズが増える場合
            if (nOrgCnt < nNewCamCnt)
            {
                // For example, growing from 4 to 6 keeps slots 0 to 3 and appends controls for
                // slots 4 and 5 after the existing ones in Controls.
                Array.Resize(ref m_ThumbnailUserCtrlCollection, nNewCamCnt);
                for (int i = nOrgCnt; i < nNewCamCnt; ++i)
                {
                    m_ThumbnailUserCtrlCollection[i] = new ThumbnailUserCtrl(i, this, m_ICameraThumbnail);
                    this.Controls.Add(m_ThumbnailUserCtrlCollection[i]);
                }
            }
            // サイズが減る場合
            else
            {
                // For example, shrinking from 6 to 4 removes slots 5 and then 4 from Controls
                // before truncating the array. An unchanged count also lands here, where the loop
                // does nothing.
                for (int i = nOrgCnt - 1; i >= nNewCamCnt; --i)
                {
                    this.Controls.Remove(m_ThumbnailUserCtrlCollection[i]);
                }
                Array.Resize(ref m_ThumbnailUserCtrlCollection, nNewCamCnt);
            }
        }

        /// <summary>
        /// フォーカスがあたったときのハンドラ
        /// </summary>
        /// <param name="nChNo">チャンネル番号</param>
        public void FocusedThumbnailCtrl(int nChNo)
        {
            // 変更がある場合、前回チャンネルの背景色を戻す
            if (0 <= m_nCurSel && m_nCurSel < m_ThumbnailUserCtrlCollection.Length && nChNo != m_nCurSel)
            {
                // The range check covers both -1 before any selection and a selection left past
                // the end by ResizeThumbnailCount, and choosing the same channel again skips the
                // restore. For example, moving from 2 to 5 resets slot 2 to m_OrgBackColor and
                // removes its border, and then slot 5 gets a single border.
                m_ThumbnailUserCtrlCollection[m_nCurSel].BackgroundColor = m_OrgBackColor;
                m_ThumbnailUserCtrlCollection[m_nCurSel].BorderStyle = BorderStyle.None;
            }
            // 新しく選択したチャンネルのボーダーを変更する
            m_nCurSel = nChNo;
            m_ThumbnailUserCtrlCollection[m_nCurSel].BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// フォーカスが解除されたときのハンドラ
        /// </summary>
        /// <param name="nChNo">チャンネル番号</param>
        public void LostFocusedThumnailCtrl(int nChNo)
        {
            // Leaves a silver background on nChNo and a border on m_nCurSel. FocusedThumbnailCtrl
            // later restores the stored colour and removes the border when another channel is
            // chosen.
            m_ThumbnailUserCtrlCollection[nChNo].BackgroundColor = Color.Silver;
            m_ThumbnailUserCtrlCollection[m_nCurSel].BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Propを返却
        /// </summary>
        /// <returns>property</returns>
        public PropRecorder GetPropRecorder()
        {
            // The recorder comes from the control's Tag: a null Tag gives null, and a Tag of any
            // other type throws InvalidCastException.
            return (PropRecorder)this.Tag;
        }
    }
}
