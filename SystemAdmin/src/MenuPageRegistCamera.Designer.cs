using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
	partial class MenuPageRegistCamera
	{
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

	    #region Windows フォーム デザイナで生成されたコード

	    /// <summary>
	    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	    /// コード エディタで変更しないでください。
	    /// </summary>
	    private void InitializeComponent()
	    {
            this.splitpnlDevice = new System.Windows.Forms.SplitContainer();
            this.treeRecorder = new SystemAdmin.RegistCameraTreeRecorder();
            this.treeAllCamera = new SystemAdmin.RegistCameraTreeAllCamera();
            this.splitpnlDevice.Panel1.SuspendLayout();
            this.splitpnlDevice.Panel2.SuspendLayout();
            this.splitpnlDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitpnlDevice
            // 
            this.splitpnlDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitpnlDevice.Location = new System.Drawing.Point(0, 0);
            this.splitpnlDevice.Name = "splitpnlDevice";
            this.splitpnlDevice.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitpnlDevice.Panel1.Controls.Add(this.treeRecorder);
            this.splitpnlDevice.Panel2.BackColor = System.Drawing.Color.FromArgb(178, 205, 248);
            this.splitpnlDevice.Panel2.Controls.Add(this.treeAllCamera);
            this.splitpnlDevice.Size = new System.Drawing.Size(253, 472);
            this.splitpnlDevice.SplitterDistance = 233;
            this.splitpnlDevice.TabIndex = 2;
            // 
            // treeRecorder
            // 
            this.treeRecorder.AllowDrop = true;
            this.treeRecorder.BackColor = System.Drawing.Color.FromArgb(178, 200, 220);
            this.treeRecorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeRecorder.DragNode = null;
            this.treeRecorder.FullRowSelect = true;
            this.treeRecorder.HideSelection = false;
            this.treeRecorder.Location = new System.Drawing.Point(0, 0);
            this.treeRecorder.Name = "treeRecorder";
            this.treeRecorder.ParentForm = null;
            this.treeRecorder.Size = new System.Drawing.Size(253, 233);
            this.treeRecorder.TabIndex = 0;
            this.treeRecorder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeRecorder_MouseDown);
            // 
            // treeAllCamera
            // 
            this.treeAllCamera.AllowDrop = true;
            this.treeAllCamera.BackColor = System.Drawing.Color.FromArgb(178, 200, 220);
            this.treeAllCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAllCamera.DragNode = null;
            this.treeAllCamera.FullRowSelect = true;
            this.treeAllCamera.HideSelection = false;
            this.treeAllCamera.Location = new System.Drawing.Point(0, 0);
            this.treeAllCamera.Name = "treeAllCamera";
            this.treeAllCamera.ParentForm = null;
            this.treeAllCamera.Size = new System.Drawing.Size(253, 235);
            this.treeAllCamera.TabIndex = 1;
            this.treeAllCamera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeAllCamera_MouseDown);
            // 
            // MenuPageRegistCamera
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.splitpnlDevice);
            this.Name = "MenuPageRegistCamera";
            this.Size = new System.Drawing.Size(253, 472);
            this.splitpnlDevice.Panel1.ResumeLayout(false);
            this.splitpnlDevice.Panel2.ResumeLayout(false);
            this.splitpnlDevice.ResumeLayout(false);
            this.ResumeLayout(false);

	    }

	    #endregion

	    private System.Windows.Forms.SplitContainer splitpnlDevice;
	    private RegistCameraTreeRecorder treeRecorder;
	    private RegistCameraTreeAllCamera treeAllCamera;

	    protected enum WordPopupRootMenu : int
	    {
		    Dummy = 0,
		    [ AssociatedWord( WordType.System, 101020 ) ]	// 新規登録
		    New = 101020,
		    [ AssociatedWord( WordType.Common, 30000104 ) ]	// 削除
		    Del = 30000104,
		    [ AssociatedWord( WordType.System, 101022 ) ]	// 詳細
		    Property = 101022
	    }

	    protected enum WordPopupNewSubMenu : int
	    {
		    Dummy = 0,
		    [ AssociatedWord( WordType.Common, -1 ) ]		// レコーダ
		    Recorder = 101023,	    //メニューのwordidを指定する
		    [ AssociatedWord( WordType.Common, -1 ) ]		// カメラ
		    Camera = 101024,
		    [ AssociatedWord( WordType.Common, -1 ) ]		// エンコーダ
		    Encoder = 101025,
		    [ AssociatedWord( WordType.Common, -1 ) ]		// デコーダ
		    Decoder = 101026
	    }

        public enum eWordID
        {
            Dummy = 0,

	        [ AssociatedWord( WordType.System, 10000206 ) ]			// カメラ一覧
            DEVNAME_CAM_ALL = 10000206,

	        [ AssociatedWord( WordType.System, 200370 ) ]			// カメラ削除
	        TITLE_CONFIRM_DELETE_CAMERA = 200370,	// カメラ削除タイトル

	        [ AssociatedWord( WordType.System, 200371 ) ]			// この選択されているカメラを登録情報から削除しますか？
	        MSG_CONFIRM_DELETE_CAMERA = 200371,	    // カメラ削除メッセージ

	        [AssociatedWord(WordType.System, 200353)]				//ルートのレコーダ部分の文言
	        TopNodeNameRecorder = 200353,

	        [AssociatedWord(WordType.System, 200354)]				//ルートのデコーダ部分の文言
	        TopNodeNameDecoder = 200354,

	        [AssociatedWord(WordType.System, 200104)]                // 機器種別に指定がありません
	        ErrTitleInvalidDevice = 200104,     // エラー「機器情報取得失敗」ボタン表示

	        [AssociatedWord(WordType.System, 200106)]	                // レコーダのプロパティを更新しますか
	        ErrMsgConfirmRecorderProperties = 200106
        }
    }
}
