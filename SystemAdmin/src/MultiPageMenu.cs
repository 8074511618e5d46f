/*
 * Builds an accordion-style wizard menu on a one-column TableLayoutPanel. Each added page becomes
 * a row Panel that holds a ChangePageButton header at control index 0 and the page itself at index
 * 1, and the row stays at header height until it is expanded. Create must run before AddPage,
 * because it stores the open and closed bitmaps, the template header box and the host's
 * page-change callback that AddPage and clicks rely on. A header click goes to BtnClickedCallbak,
 * which lets the host veto the change and then calls ExpandMenuPage to collapse the open row and
 * expand the chosen one.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace SystemAdmin
{
    public class MultiPageMenu : TableLayoutPanel
    {
        //**************************************************************
        //  デリゲート
        //**************************************************************
        public delegate void BtnClickedCallbakDelegate(int nPageNo);
        private delegate bool DelegateExpandMenuPage(int nPageNo);

        //**************************************************************
        //  Enum
        //**************************************************************
        private enum eBtnBmpTypes
        {
            OPEN = 0,
            CLOSE,
            NO_OF_TYPES,
        };

        private enum eBtnProperty
        {
            Height = 26,
        };

        private enum eContents
        {
            BUTTON = 0,
            PAGE
        };

        //**************************************************************
        //  メンバ変数
        //**************************************************************
        private Bitmap[] m_btnBmp = new Bitmap[(int)eBtnBmpTypes.NO_OF_TYPES];
        /// <summary>
        /// Template whose size, size mode, image and back colour CloneButton copies into every
        /// header; Create replaces it with one sized to the target's width and the header height.
        /// </summary>
        private PictureBox m_BasePicBox = new PictureBox();
        private MainForm.WizardPageChangeCallbakDelegate m_PageChangeCallback;
        /// <summary>
        /// Row Panels in page order; a page's number is its index in this list.
        /// </summary>
        private ArrayList m_gnPageCtlList = new ArrayList();
        /// <summary>
        /// -1 means no row has been expanded yet.
        /// </summary>
        private int m_nActivePage = -1;
        private Label m_MenuLabel = new Label();
        private Font m_BtnFont;

        public int PageCount
        {
            get { return m_gnPageCtlList.Count; }
        }
        public int ActivePageNo
        {
            get { return m_nActivePage; }
        }
        public Label MenuTitle
        {
            get { return m_MenuLabel; }
        }
        public Font ButtonFont
        {
            get { return m_BtnFont; }
            set { m_BtnFont = value; }
        }

        //**************************************************************
        //  メソッド
        //**************************************************************
        public MultiPageMenu()
        {
            m_gnPageCtlList.Clear();

            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            // Captured after the standard font is applied, so headers use that font unless
            // ButtonFont is set before AddPage runs.
            m_BtnFont = this.Font;
        }

        public void Create(Panel pasteTareget, MainForm.WizardPageChangeCallbakDelegate pageChangeCallback, Bitmap openBmp, Bitmap closeBmp)
        {
            if(pasteTareget == null)
            {
                MessageBox.Show("Bad param. MultiPageMenu.Create", "Error",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            // Slots 0 and 1 match eBtnBmpTypes OPEN and CLOSE.
            m_btnBmp[0] = openBmp;
            m_btnBmp[1] = closeBmp;

            Width = pasteTareget.Width;
            Margin = new Padding(0, 0, 0, 0);

            m_BasePicBox = new PictureBox();
            m_BasePicBox.Size = new Size(pasteTareget.Width, (int)eBtnProperty.Height);
            m_BasePicBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_BasePicBox.Image = m_btnBmp[(int)eBtnBmpTypes.CLOSE];

            m_MenuLabel.Size = new Size(Width, (int)eBtnProperty.Height);
            m_MenuLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_MenuLabel.Margin = new Padding(0, 0, 0, 0);
            Controls.Add(m_MenuLabel);

            ColumnCount = 1;
            // AddPage uses RowCount as the next page number before incrementing it, so starting at
            // 0 keeps page numbers equal to their indexes in m_gnPageCtlList.
            RowCount = 0;

            pasteTareget.Controls.Add(this);
            this.Dock = DockStyle.Fill;

            m_PageChangeCallback = pageChangeCallback;

            Show();
        }

        public void AddPage(UserControl newPage)
        {
            if(newPage == null)
            {
                MessageBox.Show("Bad param. AddPage", "Error",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            ChangePageButton labelPicBox = CloneButton(RowCount, m_BasePicBox);
            labelPicBox.Image = m_btnBmp[(int)eBtnBmpTypes.CLOSE];
            labelPicBox.Location = new Point(0, 0);
            labelPicBox.Margin = new Padding(0, 0, 0, 0);
            // The page sits just below the 26-pixel header, at y = 27.
            newPage.Location = new Point(0, (int)eBtnProperty.Height + 1);
            newPage.Margin = new Padding(0, 0, 0, 0);

            Panel WizardPageRow = new Panel();
            WizardPageRow.Size = new Size(Width, (int)eBtnProperty.Height + newPage.Height);
            WizardPageRow.Margin = new Padding(0, 0, 0, 0);
            // The header must be added before the page so that the eContents indexes, BUTTON = 0
            // and PAGE = 1, find the right controls.
            WizardPageRow.Controls.Add(labelPicBox);
            WizardPageRow.Controls.Add(newPage);

            labelPicBox.Visible = true;
            newPage.Visible = true;
            WizardPageRow.Visible = true;
            Visible = true;

            // Collapses the row to header height once the page is in place, e.g. a 200-pixel page
            // gives a 226-pixel row that shrinks to 26 until it is expanded.
            WizardPageRow.Size = new Size(WizardPageRow.Width, (int)eBtnProperty.Height);

            RowCount++;
            m_gnPageCtlList.Add(WizardPageRow);
            Controls.Add(WizardPageRow);

            UpdateStyles();
        }

        public string GetPageTitle(int nPageNo)
        {
            // nPageNo must be a valid index; the returned text includes the numbering prefix that
            // SetPageTitle adds.
            Panel WidzardPageRow         = (Panel)m_gnPageCtlList[nPageNo];
            ChangePageButton wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
            return wizardBtn.LabelText;
        }

        public void SetPageTitle(int nPageNo, string strTitle)
        {
            Panel WidzardPageRow = (Panel)m_gnPageCtlList[nPageNo];
            ChangePageButton wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
            // Prefixes a one-based, two-digit number, so page 0 titled Setup shows as "01. Setup"
            // and page 11 shows as "12. ...".
            wizardBtn.LabelText = (nPageNo + 1).ToString("00") + ". " + strTitle;
        }

        public void SetLabelLeftMargin(int nPageNo, int nAlign)
        {
            Panel WidzardPageRow = (Panel)m_gnPageCtlList[nPageNo];
            ChangePageButton wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
            wizardBtn.SetLabelLeftMargin(nAlign);
        }

        public void SetLabelBackColor(int nPageNo, Color bkColor)
        {
            Panel WidzardPageRow = (Panel)m_gnPageCtlList[nPageNo];
            ChangePageButton wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
            wizardBtn.LabelBackColor = bkColor;
        }

        public void SetLabelTextColor(int nPageNo, Color textColor)
        {
            Panel WidzardPageRow = (Panel)m_gnPageCtlList[nPageNo];
            ChangePageButton wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
            wizardBtn.LabelTextColor = textColor;

        }

        public void SetLabelTextAlign(int nPageNo, ContentAlignment align)
        {
            Panel WidzardPageRow = (Panel)m_gnPageCtlList[nPageNo];
            ChangePageButton wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
            wizardBtn.LabelTextAlign = align;
        }

        public bool ExpandMenuPage(int nPageNo)
        {
            // When called off the UI thread, runs itself again on the control's thread through
            // Invoke and waits for the result.
            if (InvokeRequired)
            {
                DelegateExpandMenuPage CallbackMethod = new DelegateExpandMenuPage(ExpandMenuPage);
                object[] args = { nPageNo };
                return (bool)Invoke(CallbackMethod, args);
            }

            int nPageCount = PageCount;
            // An index past the last page returns false and changes nothing.
            if (nPageNo >= nPageCount)
            {
                return false;
            }

            Panel WidzardPageRow = null;
            // Collapses the open row first, so that only one row is expanded at a time.
            if (-1 != ActivePageNo)
            {
                WidzardPageRow = (Panel)m_gnPageCtlList[m_nActivePage];
                WidzardPageRow.Size = new Size(WidzardPageRow.Width, (int)eBtnProperty.Height);
            }
            WidzardPageRow = (Panel)m_gnPageCtlList[nPageNo];
            // The expanded height is the header height plus the page control's height.
            WidzardPageRow.Size = new Size(WidzardPageRow.Width, (int)eBtnProperty.Height + WidzardPageRow.Controls[(int)eContents.PAGE].Height);
            ChangePageButton wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
            wizardBtn.Image = m_btnBmp[(int)eBtnBmpTypes.OPEN];

            // The previous header gets the closed image back after the new header has received the
            // open image.
            if (0 <= ActivePageNo)
            {
                WidzardPageRow = (Panel)m_gnPageCtlList[ActivePageNo < 0 ? 0 : ActivePageNo];
                wizardBtn = (ChangePageButton)WidzardPageRow.Controls[(int)eContents.BUTTON];
                wizardBtn.Image = m_btnBmp[(int)eBtnBmpTypes.CLOSE];
            }

            m_nActivePage = nPageNo;
            return true;
        }

        private ChangePageButton CloneButton(int nPageNo, PictureBox OrgPicBox)
        {
            // Each header calls back into this menu with its own page number.
            ChangePageButton newPageBtn = new ChangePageButton(nPageNo, ButtonFont, new BtnClickedCallbakDelegate(BtnClickedCallbak));
            newPageBtn.SetSize(OrgPicBox.Size.Width, OrgPicBox.Size.Height);
            newPageBtn.SizeMode = OrgPicBox.SizeMode;
            newPageBtn.Image = OrgPicBox.Image;
            newPageBtn.LabelBackColor = OrgPicBox.BackColor;

        return newPageBtn;
        }

        public void BtnClickedCallbak(int nPageNo)
        {
            // Clicking the header of the page that is already open does nothing.
            if(ActivePageNo == nPageNo)
            {
              return;
            }

            // The host callback can refuse the change by returning false, which leaves the current
            // page open.
            if (false == m_PageChangeCallback(nPageNo))
            {
                return;
            }

            ExpandMenuPage(nPageNo);
        }
    }
}
