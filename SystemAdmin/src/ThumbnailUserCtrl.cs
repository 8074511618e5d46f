/*
 * Draws one channel tile in a camera thumbnail list, showing the channel number, a snapshot image
 * and a model-and-IP label for the camera assigned to that channel. The tile reports focus changes
 * to the list callback and to the camera thumbnail owner, and on right click asks that owner to
 * show its device maintenance popup. It acts as both drag source and drop target for camera
 * registration. Drag state is shared as one RegCameraDragData through the owner's DragData
 * property. The visible drag image is driven by DragImage imagelist calls: begun in OnMouseMove,
 * moved in OnQueryContinueDrag, and ended on mouse up or after DoDragDrop returns.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SystemAdmin
{
  public class ThumbnailUserCtrl : UserControl
  {
    private const string DEFAULT_MODEL_IP = "-----";
    /// <summary>
    /// Where the left button went down; Point.Empty means no drag is armed, so a press exactly at
    /// client point (0,0) never starts a drag.
    /// </summary>
    private Point m_MouseDownPos = Point.Empty;
    /// <summary>
    /// Holds the single snapshot of this tile used as the drag image; it is emptied and refilled at
    /// each drag start.
    /// </summary>
    private ImageList m_imageList = new ImageList();
    private bool m_bEnableDragDataDrop = true;
    private bool m_bEnablePopupMenu = true;
    private IContainer components;
    private ThumbnailImage picSnapshotImg;
    private ThumbnailLabel lblModelIP;
    private Label lblChNo;
    /// <summary>
    /// Background colour captured after layout and restored when focus is lost, undoing the Beige
    /// highlight.
    /// </summary>
    private Color m_BackColor;
    private Form m_ParentForm;
    /// <summary>
    /// Marks whether the tile holds a camera; only a used tile can start a drag, and the flag is
    /// passed to the owner on focus.
    /// </summary>
    private bool m_bUsed;
    private PropCamera m_PropCam;
    private ICameraThumnail m_ICameraThumnail;
    private IThumbnailCtrlCallback m_IThumbListCallback;

    public bool EnableDragDataDrop
    {
      get
      {
        return this.m_bEnableDragDataDrop;
      }
      set
      {
        this.m_bEnableDragDataDrop = value;
      }
    }

    public bool EnablePopupMenu
    {
      get
      {
        return this.m_bEnablePopupMenu;
      }
      set
      {
        this.m_bEnablePopupMenu = value;
      }
    }

    public Color BackgroundColor
    {
      get
      {
        return this.BackColor;
      }
      set
      {
        this.BackColor = value;
      }
    }

    public Image Image
    {
      get
      {
        return this.picSnapshotImg.BackgroundImage;
      }
      set
      {
        this.picSnapshotImg.BackgroundImage = value;
      }
    }

    public bool Used
    {
      get
      {
        return this.m_bUsed;
      }
      set
      {
        this.m_bUsed = value;
      }
    }

    /// <summary>
    /// Setting the camera immediately refreshes the model/IP label, falling back to the dash
    /// placeholder when set to null.
    /// </summary>
    public PropCamera CameraProperty
    {
      get
      {
        return this.m_PropCam;
      }
      set
      {
        this.m_PropCam = value;
        this.UpdateDispIpAddress();
      }
    }

    /// <summary>
    /// Stored 1-based in the label text and exposed 0-based: setting 0 shows "1", and reading
    /// parses the text and subtracts one.
    /// </summary>
    public int ChNo
    {
      get
      {
        return Convert.ToInt32(this.lblChNo.Text) - 1;
      }
      set
      {
        this.lblChNo.Text = (value + 1).ToString();
      }
    }

    public bool VisibleChNo
    {
      get
      {
        return this.lblChNo.Visible;
      }
      set
      {
        this.lblChNo.Visible = value;
      }
    }

    public ThumbnailUserCtrl(int nChNo, IThumbnailCtrlCallback thumbListCallback, ICameraThumnail CamThumb)
    {
      // Layout is built before ChNo is set, because ChNo writes into the label that
      // InitializeComponent creates.
      this.InitializeComponent();
      this.ChNo = nChNo;
      this.GotFocus += new EventHandler(this.OnGetFocus);
      this.LostFocus += new EventHandler(this.OnLostFocus);
      this.MouseDown += new MouseEventHandler(this.OnMouseDown);
      this.MouseUp += new MouseEventHandler(this.OnMouseUp);
      this.MouseMove += new MouseEventHandler(this.OnMouseMove);
      this.DragEnter += new DragEventHandler(this.OnDragEnter);
      this.DragDrop += new DragEventHandler(this.OnDragDrop);
      this.QueryContinueDrag += new QueryContinueDragEventHandler(this.OnQueryContinueDrag);
      this.GiveFeedback += new GiveFeedbackEventHandler(this.OnGiveFeedback);
      // AllowDrop lets the tile receive drag events, and TabStop lets it take focus, which
      // triggers the highlight in OnGetFocus.
      this.AllowDrop = true;
      this.TabStop = true;
      this.m_ICameraThumnail = CamThumb;
      this.m_IThumbListCallback = thumbListCallback;
      // Captured here, after InitializeComponent has set the colour, so OnLostFocus restores the
      // designer colour.
      this.m_BackColor = this.BackColor;
      // The drag image is drawn over this form, so cursor positions are converted to its client
      // coordinates.
      this.m_ParentForm = MainApp.MainForm;
      this.lblModelIP.Text = DEFAULT_MODEL_IP;
      this.Image = Properties.Resources.ThumbDef;
    }

    private void InitializeComponent()
    {
      this.lblModelIP = new ThumbnailLabel();
      this.picSnapshotImg = new ThumbnailImage();
      this.lblChNo = new Label();
      this.picSnapshotImg.BeginInit();
      this.SuspendLayout();
      this.lblModelIP.AllowDrop = true;
      this.lblModelIP.Location = new Point(2, 105);
      this.lblModelIP.Name = "lblModelIP";
      this.lblModelIP.Size = new Size(159, 16);
      this.lblModelIP.TabIndex = 1;
      this.lblModelIP.Text = "255.255.255.255";
      this.lblModelIP.TextAlign = ContentAlignment.MiddleLeft;
      this.picSnapshotImg.BackColor = SystemColors.GradientActiveCaption;
      this.picSnapshotImg.BackgroundImageLayout = ImageLayout.Stretch;
      this.picSnapshotImg.Location = new Point(32, 3);
      this.picSnapshotImg.Name = "picSnapshotImg";
      this.picSnapshotImg.Size = new Size(128, 99);
      this.picSnapshotImg.TabIndex = 0;
      this.picSnapshotImg.TabStop = false;
      this.picSnapshotImg.Click += new EventHandler(this.picSnapshotImg_Click);
      this.lblChNo.AutoSize = true;
      this.lblChNo.Location = new Point(5, 13);
      this.lblChNo.Name = "lblChNo";
      this.lblChNo.Size = new Size(23, 12);
      this.lblChNo.TabIndex = 2;
      this.lblChNo.Text = "999";
      this.lblChNo.TextAlign = ContentAlignment.MiddleRight;
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.BackColor = Color.FromArgb(189, 211, 255);
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Controls.Add(this.lblChNo);
      this.Controls.Add(this.lblModelIP);
      this.Controls.Add(this.picSnapshotImg);
      this.Name = "ThumbnailUserCtrl";
      this.Size = new Size(163, 123);
      this.picSnapshotImg.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      // The snapshot image control and the model label are disposed explicitly, in addition to the
      // components container.
      this.picSnapshotImg.Dispose();
      this.lblModelIP.Dispose();
      base.Dispose(disposing);
    }

    public void Clear()
    {
      // When called from another thread, the reset is marshalled onto the UI thread with a
      // blocking Invoke.
      if (this.InvokeRequired)
      {
        this.Invoke(new ThumbnailUserCtrl.ClearDelegate(this.Clear));
      }
      else
      {
        this.lblModelIP.Text = DEFAULT_MODEL_IP;
        this.Used = false;
        this.Image = Properties.Resources.ThumbDef;
        // Setting CameraProperty to null calls UpdateDispIpAddress, which writes the same
        // placeholder again.
        this.CameraProperty = null;
        this.Tag = null;
      }
    }

    public void UpdateDispIpAddress()
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new ThumbnailUserCtrl.UpdateDispIpAddressDelegate(this.UpdateDispIpAddress));
      }
      else
      {
        if (this.m_PropCam == null)
        {
          this.lblModelIP.Text = DEFAULT_MODEL_IP;
        }
        else
        {
          string modelName = SADeviceProperty.GetModelName(Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds.Camera, this.m_PropCam.ModelNo);
          string strIpAddr = Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(this.m_PropCam.IpAddrInfo.IpAddr);
          // The label reads as the model name, a dash, then the IP text from ConvertIp; for a
          // model "X" the result is "X - " followed by that text.
          this.lblModelIP.Text = string.Format("{0:s} - {1:s}", modelName, strIpAddr);
        }
      }
    }

    private void picSnapshotImg_Click(object sender, EventArgs e)
    {
      // Click is cast to MouseEventArgs; only a left click focuses the tile, which then runs
      // OnGetFocus.
      if (((MouseEventArgs) e).Button != MouseButtons.Left)
        return;
      this.Focus();
    }

    /// <summary>
    /// Highlights the tile, tells the list which channel now has focus, and tells the owner whether
    /// that channel holds a camera.
    /// </summary>
    public void OnGetFocus(object sender, EventArgs e)
    {
      this.BackColor = Color.Beige;
      this.m_IThumbListCallback.FocusedThumbnailCtrl(this.ChNo);
      this.m_ICameraThumnail.SelectedCameraThumbnail(this.Used);
    }

    public void OnLostFocus(object sender, EventArgs e)
    {
      this.BackColor = this.m_BackColor;
      this.m_IThumbListCallback.LostFocusedThumnailCtrl(this.ChNo);
    }

    public void OnMouseDown(object sender, MouseEventArgs e)
    {
      if (sender == null)
        throw new ArgumentNullException("sender");
      if (e == null)
        throw new ArgumentNullException("e");
      // A left press only records the origin for a possible drag. A right press, when popups are
      // enabled, opens the owner's maintenance popup for this tile's camera, which is null on a
      // cleared tile. Either way the tile takes focus afterwards.
      if (e.Button == MouseButtons.Left)
        this.m_MouseDownPos = new Point(e.X, e.Y);
      else if (e.Button == MouseButtons.Right && this.EnablePopupMenu)
        this.m_ICameraThumnail.ShowPopupMenuDeviceMaint(this.CameraProperty);
      this.Focus();
    }

    public void OnMouseUp(object sender, MouseEventArgs e)
    {
      // EndDrag is called only if a drag was armed; the origin is then reset so a later move
      // cannot start a drag.
      if (Point.Empty != this.m_MouseDownPos)
        DragImage.ImageList_EndDrag();
      this.m_MouseDownPos = Point.Empty;
    }

    public void OnMouseMove(object sender, MouseEventArgs e)
    {
      if (sender == null)
        throw new ArgumentNullException("sender");
      if (e == null)
        throw new ArgumentNullException("e");
      this.Cursor = Cursors.Arrow;
      if (Point.Empty == this.m_MouseDownPos)
        return;
      // A drag starts only once the pointer leaves the system drag box centred on the press point,
      // and only for a used tile. If DragSize were 4 by 4 and the press at (50,60), the box would
      // cover x 48 to 51 and y 58 to 61, so a move to (52,60) starts the drag.
      Rectangle rectangle = new Rectangle(this.m_MouseDownPos.X - SystemInformation.DragSize.Width / 2, this.m_MouseDownPos.Y - SystemInformation.DragSize.Height / 2, SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
      if (rectangle.Contains(e.X, e.Y) || !this.Used)
        return;
      PropCamera propCamera = this.CameraProperty;
      // The shared payload marks this tile as a THUMB_ITEM source and carries the list's recorder,
      // this camera and this channel, so drop targets can read it from the owner as well as from
      // the data object.
      this.m_ICameraThumnail.DragData = new RegCameraDragData(RegCameraDragData.eDragTarget.THUMB_ITEM, this.m_IThumbListCallback.GetPropRecorder(), propCamera, this.ChNo);
      this.m_imageList.Images.Clear();
      // The whole tile is rendered into one bitmap of its own size and used as image 0 of the drag
      // list, with the hotspot at its top-left corner.
      this.m_imageList.ImageSize = new Size(this.Width, this.Height);
      Bitmap bitmap = new Bitmap(this.Width, this.Height);
      Rectangle srcRect = new Rectangle(new Point(0, 0), this.m_imageList.ImageSize);
      this.DrawToBitmap(bitmap, srcRect);
      this.m_imageList.Images.Add(bitmap);
      // DoDragDrop blocks until the drop completes or is cancelled, so EndDrag runs after the drag
      // has finished; if BeginDrag fails, no drag takes place.
      if (DragImage.ImageList_BeginDrag(this.m_imageList.Handle, 0, 0, 0))
      {
        this.DoDragDrop(this.m_ICameraThumnail.DragData, DragDropEffects.Copy);
        DragImage.ImageList_EndDrag();
      }
      // Clearing the origin stops further moves from starting a second drag until the button is
      // pressed again.
      this.m_MouseDownPos = Point.Empty;
    }

    public void OnDragEnter(object sender, DragEventArgs e)
    {
      // Any exception in this handler, including those from the null checks, is caught and
      // dropped, so entering a drag never throws out of it.
      try
      {
        if (sender == null)
          throw new ArgumentNullException("sender");
        if (e == null)
          throw new ArgumentNullException("e");
        // Drops are considered when the tile is unused or drops are enabled; otherwise entry is
        // refused. Copy is granted only for a RegCameraDragData whose camera the owner's active
        // recorder accepts through CanRegistCamera.
        if (!this.Used || this.EnableDragDataDrop)
        {
          e.Effect = DragDropEffects.None;
          this.Cursor = Cursors.No;
          if (e.Data.GetDataPresent(typeof (RegCameraDragData)) && this.m_ICameraThumnail.ActiveProtRec.CanRegistCamera(((RegCameraDragData) e.Data.GetData(typeof (RegCameraDragData))).PropCam))
          {
            e.Effect = DragDropEffects.Copy;
            this.Cursor = Cursors.Arrow;
          }
        }
        else
        {
          e.Effect = DragDropEffects.None;
          this.Cursor = Cursors.No;
        }
        Point client = this.m_ParentForm.PointToClient(Cursor.Position);
        // The drag image is shown over the main form at the cursor position, converted to that
        // form's client coordinates.
        DragImage.ImageList_DragEnter(this.m_ParentForm.Handle, client.X, client.Y);
      }
      catch (Exception)
      {
      }
    }

    public void OnDragDrop(object sender, DragEventArgs e)
    {
      if (sender == null)
        throw new ArgumentNullException("sender");
      if (e == null)
        throw new ArgumentNullException("e");
      // The drag image is hidden before the drop is handed on, so the owner's handling runs
      // without it on screen.
      DragImage.ImageList_DragLeave(this.m_ParentForm.Handle);
      if (e.Data.GetDataPresent(typeof (RegCameraDragData)) && this.EnableDragDataDrop)
      {
        RegCameraDragData dragData = (RegCameraDragData) e.Data.GetData(typeof (RegCameraDragData));
        // errNo starts at -1 and is passed by reference to the owner's OnDragDrop, together with
        // this tile's channel.
        int errNo = -1;
        this.m_ICameraThumnail.OnDragDrop(dragData, this.ChNo, ref errNo);
      }
      // The shared payload and the press origin are cleared whether or not the drop was handed on.
      this.m_ICameraThumnail.DragData = null;
      this.m_MouseDownPos = Point.Empty;
    }

    /// <summary>
    /// Raised on the drag source while dragging; it picks the cursor and moves the drag image to
    /// follow the pointer.
    /// </summary>
    public void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
    {
      if (sender == null || e == null)
        return;
      if (this.m_ICameraThumnail.DragData == null)
      {
        this.Cursor = Cursors.No;
      }
      else
      {
        this.m_MouseDownPos = Point.Empty;
        // GetType is compared exactly, so a subclass of RegCameraDragData also gets the No cursor,
        // as do unused tiles and tiles with drops disabled.
        if (typeof (RegCameraDragData) != this.m_ICameraThumnail.DragData.GetType() || !this.Used || !this.EnableDragDataDrop)
          this.Cursor = Cursors.No;
        else
          this.Cursor = Cursors.Arrow;
        // The No cursor is also forced when the payload's recorder already has the payload camera
        // registered, according to IsRegistCamera.
        if (this.m_ICameraThumnail.DragData.PropRec != null && MainApp.DevicePropertyCtrl.IsRegistCamera(this.m_ICameraThumnail.DragData.PropRec.RegistCamera, this.m_ICameraThumnail.DragData.PropCam))
          this.Cursor = Cursors.No;
        Point client = this.m_ParentForm.PointToClient(Cursor.Position);
        DragImage.ImageList_DragMove(client.X, client.Y);
      }
    }

    public void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
    {
      if (sender == null)
        throw new ArgumentNullException("sender");
      if (e == null)
        throw new ArgumentNullException("e");
      this.Cursor = Cursors.Arrow;
      // Turning off default cursors keeps the cursor set by this control instead of the system
      // drag cursors.
      e.UseDefaultCursors = false;
    }

    /// <summary>
    /// Used by Clear and UpdateDispIpAddress to re-enter themselves through Invoke on the UI
    /// thread.
    /// </summary>
    private delegate void ClearDelegate();

    private delegate void UpdateDispIpAddressDelegate();

    public delegate void OnMouseMoveDelegate(object sender, MouseEventArgs e);

    public delegate void DelegateOnMouseDown(object sender, MouseEventArgs e);

    public delegate void OnMouseUpDelegate(object sender, MouseEventArgs e);

    public delegate void DelegateOnDragEnter(object sender, DragEventArgs e);

    public delegate void DelegateOnDragDrop(object sender, DragEventArgs e);

    public delegate void DelegateOnQueryContinueDrag(object sender, QueryContinueDragEventArgs e);

    public delegate void OnGiveFeedbackDelegate(object sender, GiveFeedbackEventArgs e);
  }
}
