/*
 * Shows a fixed menu of link labels and reports the user's choice to the owner through one
 * callback delegate passed to the constructor. Each link is given a numeric BtnID, and a link
 * click reaches ClickedLinkBtnCallbak, which forwards the ID it receives. The close button sends
 * 3, and closing the form sends -1. The link texts and the window title are looked up by word ID
 * during construction.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    public partial class MainMenuForm : CommonForm
    {
        public delegate void SelectedMenuCallbackDelegate(int nManuNo);
        private SelectedMenuCallbackDelegate m_pSelectedMenuCallbakFunc;

        /// <summary>
        /// InitializeComponent must run first, because it creates the links with BtnID -1 and a
        /// null callback, which the assignments below overwrite. SelectedMenuCallback must not be
        /// null, since every handler calls it without a check.
        /// </summary>
        public MainMenuForm(CmnForm ownerForm, SelectedMenuCallbackDelegate SelectedMenuCallback)
        {
            InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            this.Owner = ownerForm;
            m_pSelectedMenuCallbakFunc = SelectedMenuCallback;

            this.Text = CmnApp.WordCtrl.GetWord((int)eWordID.WindowTitle);
            // The IDs are not consecutive, and no link uses 3 or -1. Those two values stay free
            // for the close button and form closing, so the owner can tell them apart from every
            // link.
            lnklblNewSetup.BtnID = 0;
            lnklblOpenSetupFile.BtnID = 2;
            lnklblGetLog.BtnID = 4;
            lnklblConfirmConnection.BtnID = 5;
            lnklblUpload.BtnID = 6;
            lnklblDownload.BtnID = 7;
            lnklblChgSysUser.BtnID = 8;
            lnklblFormatSD.BtnID = 16;

            lnklblNewSetup.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelNew);
            lnklblOpenSetupFile.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelOpen);
            lnklblGetLog.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelGetLog);
            lnklblConfirmConnection.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelConfirmConnection);
            lnklblUpload.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelUpload);
            lnklblDownload.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelDownload);            
            lnklblChgSysUser.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelChangeSystemUser);
            lnklblFormatSD.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelFormatSD);
            btnClose.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonClose);

            // All eight links share one handler, which forwards whatever ID it receives to the
            // owner's callback unchanged.
            lnklblNewSetup.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
            lnklblOpenSetupFile.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
            lnklblGetLog.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
            lnklblConfirmConnection.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
            lnklblUpload.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
            lnklblDownload.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
            lnklblFormatSD.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
            lnklblChgSysUser.ClickedCallbackFunc = new CommonLinkLabel.ClickedCallbackDelegate(ClickedLinkBtnCallbak);
        }

        public void ClickedLinkBtnCallbak(int nBtnID)
        {
            m_pSelectedMenuCallbakFunc( nBtnID );
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            m_pSelectedMenuCallbakFunc( 3 );
        }

        /// <summary>
        /// Runs for every close of the form, whatever its cause, so the owner learns of the close
        /// as -1.
        /// </summary>
        private void MainMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_pSelectedMenuCallbakFunc(-1);

        }

        /// <summary>
        /// These values are word IDs handed to CmnApp.WordCtrl.GetWord to fetch display text, not
        /// menu IDs.
        /// </summary>
        protected enum eWordID : int
        {
            Dummy = 0,
            LabelNew = 200150,
            LabelOpen = 200152,
            LabelGetLog = 200153,
            LabelConfirmConnection = 200154,
            LabelUpload = 200155,
            LabelDownload = 200156,
            LabelChangeSystemUser = 200157,
            LabelFormatSD = 200158,
            ButtonClose = 30000108,
            WindowTitle = 700103,
        }
    }
}
