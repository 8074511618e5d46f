/*
 * Asks for the first two octets of a base multicast address, checks them and packs them into one
 * integer for the caller. The constructor builds the layout, sets the translated texts and the
 * camera's model name as title, and fills in the defaults 239 and 0. The OK handler checks both
 * boxes and closes the dialog with OK only when both pass. After that, the caller reads
 * BasicMulticastIPv4Address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// マルチキャストアドレス自動割当ての基本アドレス（上位2オクテット）を入力するダイアログ。
    /// 残りのオクテットは DeviceProperty.AutomaticallySetMulticastIPv4Address が機器から算出します。
    /// </summary>
    public class MulticastForm : CommonForm
    {
        #region const and enum
        /// <summary>語句ID</summary>
        private enum eWordID : int
        {
            LabelBasicAddress = 20990015,
            ButtonOK = 10200040,
            ButtonCancel = 30000111,
            ErrTitle = 40000002,
            ErrText = 40000003,
        }

        /// <summary>マルチキャストアドレスの第1オクテットの範囲</summary>
        private const int MULTICAST_FIRST_MIN = 224;
        private const int MULTICAST_FIRST_MAX = 239;
        #endregion

        #region コンポーネント
        private Label lblBasicAddress;
        private TextBoxExt txtIP1;
        private TextBoxExt txtIP2;
        private Label lblRest;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region メンバ変数
        /// <summary>
        /// Stays 0 until OK succeeds, so it has meaning only when the dialog returned OK.
        /// </summary>
        private int m_nBasicMulticastIPv4Address;
        #endregion

        #region プロパティ
        /// <summary>
        /// 入力された基本アドレス（第1オクテットが最下位バイト、下位2オクテットは0）。
        /// </summary>
        public int BasicMulticastIPv4Address
        {
            get { return m_nBasicMulticastIPv4Address; }
        }
        #endregion

        #region コンストラクタ
        /// <param name="cameraProperty">割り当て対象のカメラ（タイトル表示用）</param>
        public MulticastForm(SADeviceProperty cameraProperty)
        {
            lblBasicAddress = new Label();
            txtIP1 = new TextBoxExt();
            txtIP2 = new TextBoxExt();
            lblRest = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblBasicAddress.Location = new Point(12, 14);
            lblBasicAddress.Size = new Size(280, 20);
            txtIP1.Location = new Point(12, 40);
            txtIP1.Size = new Size(36, 20);
            txtIP1.Name = "txtIP1";
            txtIP2.Location = new Point(60, 40);
            txtIP2.Size = new Size(36, 20);
            txtIP2.Name = "txtIP2";
            // Both boxes are set to numeric input with at most three characters; the range checks
            // in btnOK_Click still decide what is accepted.
            foreach (TextBoxExt txt in new TextBoxExt[] { txtIP1, txtIP2 })
            {
                txt.SetInputMode(TextBoxExt.InputMode.Numeric);
                txt.MaxLength = 3;
            }
            // The label starts where the first box ends and shows the dots between octets and an
            // asterisk for each octet the dialog does not ask for.
            lblRest.Location = new Point(48, 43);
            lblRest.Size = new Size(120, 20);
            lblRest.Text = ".          . * . *";

            btnOK.Location = new Point(132, 76);
            btnOK.Size = new Size(78, 26);
            btnOK.Name = "btnOK";
            // OK has no DialogResult, unlike Cancel, so the dialog stays open when a check fails
            // and closes only when the handler sets DialogResult.
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(214, 76);
            btnCancel.Size = new Size(78, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";

            Controls.AddRange(new Control[] { lblBasicAddress, txtIP2, txtIP1, lblRest, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(304, 114);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "MulticastForm";
            ResumeLayout(false);

            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            lblBasicAddress.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelBasicAddress);
            btnOK.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonOK);
            btnCancel.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonCancel);
            // Without a camera the title is not set.
            if (cameraProperty != null)
            {
                Text = SADeviceProperty.GetModelName(cameraProperty.DeviceType, cameraProperty.ModelNo);
            }
            txtIP1.Text = MULTICAST_FIRST_MAX.ToString();
            txtIP2.Text = "0";
        }
        #endregion

        #region イベント
        /// <summary>
        /// 第1オクテットがマルチキャストの範囲、第2オクテットが0～255なら基本アドレスを確定します。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int nIP1, nIP2;
            // TryParse fails on empty or non-numeric text, so an empty box is reported the same
            // way as an out-of-range value, and the failing box is passed along with the message.
            if (!int.TryParse(txtIP1.Text, out nIP1) || nIP1 < MULTICAST_FIRST_MIN || MULTICAST_FIRST_MAX < nIP1)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrText, (int)eWordID.ErrTitle, txtIP1);
                return;
            }
            if (!int.TryParse(txtIP2.Text, out nIP2) || nIP2 < 0 || 255 < nIP2)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrText, (int)eWordID.ErrTitle, txtIP2);
                return;
            }
            // Packs the octets with the first one in the lowest byte, the same layout
            // Network.ToInt gives addresses. For example, 239 and 1 give 239 | (1 << 8) = 495,
            // which is 0x000001EF, and the upper two bytes stay 0.
            m_nBasicMulticastIPv4Address = nIP1 | (nIP2 << 8);
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
