/*
 * A label that forwards its focus, mouse and drag-and-drop events to its parent, which must be a
 * ThumbnailUserCtrl, so that the thumbnail control reacts the same way whether the user acts on
 * the label or on the control. The constructor subscribes every handler and enables dropping. Most
 * events are posted to the parent with BeginInvoke, so the parent's handler runs on the UI thread
 * after the label's own handler has returned. Drag-enter uses Invoke, which runs the parent's
 * handler before the event returns. Every handler casts Parent, which throws if the label is
 * placed in any other container or has no parent.
 */
using System;
using System.Windows.Forms;

namespace SystemAdmin
{
    /// <summary>ラベル</summary>
    public class ThumbnailLabel : Label
    {
        #region constractor

        /// <summary>コンストラクタ</summary>
        public ThumbnailLabel()
        {
            // Each handler dereferences Parent, so the label must be added to a ThumbnailUserCtrl
            // before any of these events can fire.
            Click += new EventHandler(OnClick);
            GotFocus += new EventHandler(OnGetFocus);
            LostFocus += new EventHandler(OnLostFocus);
            MouseDown += new MouseEventHandler(OnMouseDown);
            MouseUp += new MouseEventHandler(OnMouseUp);
            MouseMove += new MouseEventHandler(OnMouseMove);
            DragEnter += new DragEventHandler(OnDragEnter);
            DragDrop += new DragEventHandler(OnDragDrop);
            QueryContinueDrag += new QueryContinueDragEventHandler(OnQueryContinueDrag);
            GiveFeedback += new GiveFeedbackEventHandler(OnGiveFeedback);
            // Without AllowDrop the DragEnter and DragDrop handlers would never be raised on the
            // label.
            AllowDrop = true;
        }

        #endregion  constractor

        #region eventhandler

        #region OnClick
        private void OnClick(object sender, EventArgs e)
        {
            // Requesting focus on click lets the GotFocus forwarding below run when the focus
            // change succeeds.
            Focus();
        }
        #endregion  OnClick


        #region OnGetFocus

        private void OnGetFocus(object sender, EventArgs e)
        {
            // An EventHandler posted with no arguments is called by Windows Forms with the
            // invoking control as sender and EventArgs.Empty.
            Parent.BeginInvoke(new EventHandler(((ThumbnailUserCtrl)Parent).OnGetFocus));
        }
        #endregion  OnGetFocus


        #region OnLostFocus

        private void OnLostFocus(object sender, EventArgs e)
        {
            Parent.BeginInvoke(new EventHandler(((ThumbnailUserCtrl)Parent).OnLostFocus));
        }
        #endregion  OnLostFocus


        #region OnMouseDown

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // The label is passed as sender, so the mouse coordinates the parent receives are
            // relative to the label, not to the parent.
            System.Object[] param = { sender, e };
            Parent.BeginInvoke(new ThumbnailUserCtrl.DelegateOnMouseDown(((ThumbnailUserCtrl)Parent).OnMouseDown), param);
        }
        #endregion  OnMouseDown


        #region OnMouseUp

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            System.Object[] param = { sender, e};
            Parent.BeginInvoke(new ThumbnailUserCtrl.OnMouseUpDelegate(((ThumbnailUserCtrl)Parent).OnMouseUp), param );
        }
        #endregion  OnMouseUp


        #region OnMouseMove

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            System.Object[] param = { sender, e };
            Parent.BeginInvoke(new ThumbnailUserCtrl.OnMouseMoveDelegate(((ThumbnailUserCtrl)Parent).OnMouseMove), param);
        }
        #endregion  OnMouseMove


        #region OnDragEnter

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            System.Object[] param = { sender, e };
            // Invoke waits for the parent's handler, so any drop Effect it sets is already on the
            // event arguments when this event returns.
            Parent.Invoke(new ThumbnailUserCtrl.DelegateOnDragEnter(((ThumbnailUserCtrl)Parent).OnDragEnter), param);
        }
        #endregion  OnDragEnter


        #region OnDragDrop

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            System.Object[] param = { sender, e };
            // Posted, so the parent handles the drop after this event has returned.
            Parent.BeginInvoke(new ThumbnailUserCtrl.DelegateOnDragDrop(((ThumbnailUserCtrl)Parent).OnDragDrop), param);
        }
        #endregion  OnDragDrop


        #region OnQueryContinueDrag

        private void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            System.Object[] param = { sender, e };
            // Posted, so the parent sees these arguments only after the drag loop has moved on
            // from this event.
            Parent.BeginInvoke(new ThumbnailUserCtrl.DelegateOnQueryContinueDrag(((ThumbnailUserCtrl)Parent).OnQueryContinueDrag), param);
        }
        #endregion  OnQueryContinueDrag


        #region OnGiveFeedback

        private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            System.Object[] param = { sender, e };
            // Posted like the other forwarded events, so the parent's feedback handling runs after
            // this event has returned.
            Parent.BeginInvoke(new ThumbnailUserCtrl.OnGiveFeedbackDelegate(((ThumbnailUserCtrl)Parent).OnGiveFeedback), param);
        }
        #endregion  OnGiveFeedback

        #endregion  eventhandler
    }
}
