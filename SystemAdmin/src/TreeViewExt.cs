/*
 * A TreeView that lets the text of a node be dragged as a string and dropped on a tree, where it
 * becomes a new node. A left press records the node and point, and moving past the system drag
 * rectangle builds a picture of the node's icon and text. That picture is handed to DragImage and
 * DoDragDrop starts with the text as a Copy. The enter, leave and query-continue handlers move or
 * hide that picture in the client coordinates of ParentForm. On drop the text is added under the
 * node hit, or at the root, and the drag state is reset. m_MouseDownPos, m_DragNode and
 * m_bDragEnter are shared by all handlers, and Point.Empty in m_MouseDownPos means no press is
 * pending.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SystemAdmin
{
    /// <summary>
    /// 拖拽支持的TreeView子类
    /// </summary>
    internal class TreeViewExt : System.Windows.Forms.TreeView
    {
        #region Attribute
        /// <summary>
        /// Set by a left press or by DragEnter, and reset to Point.Empty on mouse up, on drop and
        /// once a drag has been started.
        /// </summary>
        protected System.Drawing.Point m_MouseDownPos = System.Drawing.Point.Empty;
        /// <summary>
        /// Node under the last left press; its Text is what gets dragged, and it is null when the
        /// press hit empty space.
        /// </summary>
        protected System.Windows.Forms.TreeNode m_DragNode;
        /// <summary>
        /// Form whose handle and client coordinates the drag picture uses; OnLayout assigns it.
        /// </summary>
        protected System.Windows.Forms.Form m_ParentForm;
        /// <summary>
        /// Holds the one drag bitmap, and is rebuilt at each drag start.
        /// </summary>
        protected ImageList m_ImgLst = new ImageList();
        /// <summary>
        /// True from DragEnter or DragOver until DragLeave or drop.
        /// </summary>
        protected bool m_bDragEnter = false;
        /// <summary>
        /// Turns on selection tracking in WndProc, but OnLayout sets it to false on every layout
        /// pass.
        /// </summary>
        protected bool m_bSelHitTest = true;
        /// <summary>
        /// Static, so shared by all instances: it is cleared before each drag and set on each
        /// QueryContinueDrag.
        /// </summary>
        protected static bool s_bStartDrawDragImage = false;

        /// <summary>
        /// Win32 Window Message
        /// </summary>
        protected enum eWinMsg
        {
            /// <summary>
            /// Sent as the mouse moves over the window; WndProc uses it to follow the cursor during
            /// a drag.
            /// </summary>
            WM_NCHITTEST = 0x84,
        }

        /// <summary>
        /// 拖拽时绘制类型
        /// </summary>
        protected enum eDragImageDrawState
        {
            /// <summary>
            /// 停止绘制
            /// </summary>
            Stop,

            /// <summary>
            /// 开始后台线程绘制
            /// </summary>
            Draw,
        }
        #endregion

        #region Property
        /// <summary>
        /// Gets a value indicating whether it is dragging.
        /// </summary>
        protected virtual bool IsDragging
        {
            get
            {
                // Either a pressed node or a drag that has entered is enough to count as dragging.
                if ((null == m_DragNode) &&
                    (!m_bDragEnter))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets or sets拖拽起始节点.
        /// </summary>
        public System.Windows.Forms.TreeNode DragNode
        {
            get
            {
                return m_DragNode;
            }
            set
            {
                m_DragNode = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent form.
        /// </summary>
        public System.Windows.Forms.Form ParentForm
        {
            get
            {
                return m_ParentForm;
            }
            set
            {
                m_ParentForm = value;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeViewExt"/> class.
        /// </summary>
        public TreeViewExt() : base()
        {
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.DragLeave += new System.EventHandler(this.OnDragLeave);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.OnQueryContinueDrag);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.OnGiveFeedback);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
        }

        /// <summary>
        /// 清除控件, 实现类似"Un-Load"操作.
        /// </summary>
        public void Clear()
        {
            // Full reset: drag state, a fresh image list and every node; ClearDragInfo keeps the
            // nodes.
            m_MouseDownPos = Point.Empty;
            m_ImgLst = new ImageList();
            DragNode = null;
            m_bDragEnter = false;
            this.RemoveAllTreeItems();
        }

        /// <summary>
        /// 清除中间数据
        /// </summary>
        public void ClearDragInfo()
        {
            DragNode = null;
            m_bDragEnter = false;
            m_MouseDownPos = Point.Empty;
        }

        /// <summary>
        /// 设置拖拽状态
        /// </summary>
        protected void SetDragState(DragEventArgs e, DragDropEffects eEffect)
        {
            if (eEffect == DragDropEffects.None)
            {
                Cursor = Cursors.No;
            }
            else
            {
                Cursor = Cursors.Arrow;
            }

            e.Effect = eEffect;
        }

        /// <summary>
        /// 删除控件中所有节点
        /// </summary>
        private void RemoveAllTreeItems()
        {
            // Removes from the last index down, so the remaining indices stay valid: with 3 nodes
            // it removes 2, 1, then 0.
            int iCounts = Nodes.Count;
            for (int i = iCounts - 1; i >= 0; i--)
            {

                TreeNode node = Nodes[i];
                Nodes.Remove(node);
            }
        }
        #endregion

        #region Event Bindings

        /// <summary>
        /// Ons the mouse down.
        /// </summary>
        private void OnMouseDown(System.Object sender, MouseEventArgs e)
        {
            // A right click selects its node first, so that the pop-up menu acts on it.
            if (MouseButtons.Right == e.Button && null != this.GetNodeAt(e.X, e.Y))
                this.SelectedNode = this.GetNodeAt(e.X, e.Y);

            // Only the left button can start a drag.
            if (MouseButtons.Left != e.Button)
            {
                return;
            }

            System.Windows.Forms.TreeView tv = (System.Windows.Forms.TreeView)sender;
            System.Windows.Forms.TreeViewHitTestInfo hitInfo = tv.HitTest(e.X, e.Y);
            if (null == hitInfo)
            {
                return;
            }

            // May be null when the press is on empty space; OnMouseMove then starts no drag.
            m_DragNode = hitInfo.Node;
            m_MouseDownPos = new System.Drawing.Point(e.X, e.Y);
        }

        /// <summary>
        /// Ons the mouse up.
        /// </summary>
        protected virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
            DragNode = null;
            m_MouseDownPos = Point.Empty;
        }

        /// <summary>
        /// Ons the mouse move.
        /// </summary>
        protected virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
            // With no pending press, moving does nothing.
            Cursor = Cursors.Arrow;
            if (Point.Empty == m_MouseDownPos)
            {
                return;
            }

            // The drag threshold is a rectangle centred on the press point. With DragSize 4x4 and
            // a press at (100,50), it covers x 98..101 and y 48..51, so a move to (102,50) starts
            // the drag.
            System.Drawing.Size jszDragSize = SystemInformation.DragSize;
            System.Drawing.Rectangle jRect =
                new System.Drawing.Rectangle(
                m_MouseDownPos.X - jszDragSize.Width / 2,
                m_MouseDownPos.Y - jszDragSize.Height / 2,
                jszDragSize.Width,
                jszDragSize.Height);

            if (!jRect.Contains(e.X, e.Y))
            {
                // A drag needs both a node under the cursor now and a node that was pressed.
                TreeViewHitTestInfo jHitInfo = this.HitTest(e.X, e.Y);
                if (jHitInfo.Node == null)
                {
                    return;
                }

                if (m_DragNode == null)
                {
                    return;
                }

                string strItemName = m_DragNode.Text;

                # region 绘制拖拽图片
                // The bitmap is the control's width, at most 256, by 32: a 32x32 icon at the left
                // and the node text from x = 32.
                this.m_ImgLst.Images.Clear();
                // The list's image size must match the bitmap width (control width, at most 256, by
                // 32), or the picture is rescaled when added.
                int iImgWidth = Math.Min(this.Width, 256);
                this.m_ImgLst.ImageSize = new Size(iImgWidth, 32);

                Bitmap jBmp = new Bitmap(iImgWidth, 32);
                Graphics jGraphics = Graphics.FromImage(jBmp);
                jGraphics.DrawImage(new Bitmap(Properties.Resources.b_openpanel_close, 32, 32), new Point(0, 0));
                jGraphics.DrawString(strItemName, this.Font, new SolidBrush(this.ForeColor), 32, 0);
                m_ImgLst.Images.Add(jBmp);

                jGraphics.Dispose();

                # endregion 绘制拖拽图片

                s_bStartDrawDragImage = false;
                int iImageIndex = 0;
                // Hot spot (-10,-10) from the image's top-left corner. DoDragDrop blocks until
                // drop or cancel, and only then is the picture drag ended.
                if (DragImage.ImageList_BeginDrag(this.m_ImgLst.Handle, iImageIndex, -10, -10))
                {
                    this.DoDragDrop(strItemName, DragDropEffects.Copy);
                    DragImage.ImageList_EndDrag();
                }

                // Clears the press even if BeginDrag failed, so the next move doesn't start again.
                m_MouseDownPos = Point.Empty;
            }
        }

        /// <summary>
        /// Ons the drag enter.
        /// </summary>
        protected virtual void OnDragEnter(object sender, DragEventArgs e)
        {
            // Only string data is accepted, as Copy; other data gets the No cursor, but the drag
            // picture is still shown.
            if (e.Data.GetDataPresent(typeof(System.String)))
            {
                e.Effect = DragDropEffects.Copy;
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                this.Cursor = Cursors.No;
            }

            m_bDragEnter = true;
            // Form coordinates, because the picture is drawn on the form's window. Storing them
            // keeps m_MouseDownPos non-empty, which WndProc needs during a drag that comes from
            // outside.
            System.Drawing.Point pt = ParentForm.PointToClient(System.Windows.Forms.Cursor.Position);
            DragImage.ImageList_DragEnter(ParentForm.Handle, pt.X, pt.Y);
            m_MouseDownPos = new Point(pt.X, pt.Y);
        }

        /// <summary>
        /// Ons the drag leave.
        /// </summary>
        protected virtual void OnDragLeave(object sender, System.EventArgs e)
        {
            // Hides the drag picture once the cursor leaves the tree.
            DragImage.ImageList_DragLeave(ParentForm.Handle);
            m_bDragEnter = false;
        }

        /// <summary>
        /// Ons the drag over.
        /// </summary>
        protected virtual void OnDragOver(object sender, DragEventArgs e)
        {
            // The effect chosen in DragEnter is left as it is.
            m_bDragEnter = true;
        }

        /// <summary>
        /// Ons the drag drop.
        /// </summary>
        protected virtual void OnDragDrop(object sender, DragEventArgs e)
        {
            // The picture is hidden before the tree changes, so it doesn't stay on screen.
            DragImage.ImageList_DragLeave(ParentForm.Handle);

            if (e.Data.GetDataPresent(typeof(System.String)))
            {
                // Drop coordinates are in screen space and must be made client-relative before the
                // hit test.
                System.Drawing.Point pt = this.PointToClient(new Point(e.X, e.Y));
                System.Windows.Forms.TreeViewHitTestInfo jHitInfo = this.HitTest(pt.X, pt.Y);

                string strItemName = (string)(e.Data.GetData(typeof(System.String)));

                // A drop on empty space adds a root node and expands TopNode, the first visible
                // node, which is not always the new one. A drop on a node adds a child and expands
                // that node.
                if (jHitInfo.Node == null)
                {
                    this.Nodes.Add(strItemName);
                    this.TopNode.Expand();
                }
                else
                {
                    jHitInfo.Node.Nodes.Add(strItemName);
                    jHitInfo.Node.Expand();
                }
            }

            // Same reset as ClearDragInfo, so a later move can't restart the drag.
            DragNode = null;
            m_bDragEnter = false;
            m_MouseDownPos = Point.Empty;
        }

        /// <summary>
        /// Ons the WNDPROC.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base runs first, so its hit-test result is kept; the extra work only moves the
            // selection.
            base.WndProc(ref m);
            if (((int)eWinMsg.WM_NCHITTEST) == m.Msg &&
                m_bSelHitTest &&
                (Point.Empty != m_MouseDownPos) &&
                IsDragging)
            {
                // During a drag the selection follows the cursor, marking the drop target.
                System.Drawing.Point pt = this.PointToClient(System.Windows.Forms.Cursor.Position);
                System.Windows.Forms.TreeViewHitTestInfo jHitInfo = this.HitTest(pt.X, pt.Y);
                if (jHitInfo.Node == null)
                {
                    return;
                }

                // Skipping the node that is already selected avoids a repaint on every mouse
                // message.
                if (this.SelectedNode.Equals(jHitInfo.Node))
                {
                    return;
                }

                this.SelectedNode = jHitInfo.Node;
                // Invalidate and Update repaint at once, so the highlight keeps up while the drag
                // loop runs.
                this.Invalidate();
                this.Update();
            }
        }

        /// <summary>
        /// Ons the query continue drag.
        /// </summary>
        protected virtual void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            Cursor = Cursors.Arrow;

            // Raised again and again during DoDragDrop; each call moves the picture to the cursor
            // in form coordinates.
            System.Drawing.Point pt = ParentForm.PointToClient(System.Windows.Forms.Cursor.Position);
            DragImage.ImageList_DragMove(pt.X, pt.Y);
            s_bStartDrawDragImage = true;
        }

        /// <summary>
        /// Ons the give feedback.
        /// </summary>
        protected virtual void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            // Keeps the arrow cursor set above in place of the system drag cursors.
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// Ons the layout.
        /// </summary>
        private void OnLayout(object sender, LayoutEventArgs e)
        {
            // Layout runs many times, so these settings are put back each time. ParentForm is
            // overwritten with MainApp.MainForm, so a value set from outside lasts only until the
            // next layout.
            this.AllowDrop = true;
            m_bSelHitTest = false;
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.m_ParentForm = MainApp.MainForm;
        }

        #endregion
    }
}
