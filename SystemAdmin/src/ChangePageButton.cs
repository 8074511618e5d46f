/*
 * Provides a clickable page header for the menu: a PictureBox whose image fills the header, with a
 * ChangePageLabel laid over it that carries the title. Both controls hold the same page number and
 * callback, and either one reports that number when clicked, so a click anywhere on the header
 * reaches the menu. The label's size and position are derived from the button's, so SetSize should
 * run before SetLabelLeftMargin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SystemAdmin
{
    public class ChangePageButton : PictureBox
    {
        private enum eLabelSize
        {
            TopMargin = 2,
            BottomMargin = 2,
            LeftMargin = 2,
            RightMargin = 2,
        };

        private MultiPageMenu.BtnClickedCallbakDelegate m_BtnClickedCallback;
        private int m_nPageNo = -1;

        private ChangePageLabel m_Label;

        public string LabelText
        {
            get { return m_Label.Text; }
            set { m_Label.Text = value; }
        }

        // Constructor
        public ChangePageButton(int nPageNo, Font font, MultiPageMenu.BtnClickedCallbakDelegate BtnClickedcallbak)
        {
            this.Click += new EventHandler(btnBack_Click);
            m_nPageNo = nPageNo;
            m_BtnClickedCallback = BtnClickedcallbak;
            // The label covers nearly the whole button and would take its clicks, so it gets the
            // same page number and callback and raises them itself.
            m_Label = new ChangePageLabel(m_nPageNo, m_BtnClickedCallback);
            m_Label.Font = font;
            this.Controls.Add(m_Label);
        }

        public void SetSize(int nWidth, int nHeight)
        {
            this.Size = new Size(nWidth, nHeight);
            // The label is 4 pixels narrower and shorter than the button and is centred
            // vertically, e.g. SetSize(300, 26) gives a 296x22 label at y = 2; its X is left
            // unchanged.
            m_Label.Size = new Size(nWidth - 4, nHeight - 4);
            m_Label.Location = new Point(m_Label.Location.X, (this.Size.Height - m_Label.Size.Height) / 2);
        }
        public Color LabelBackColor
        {
            get { return m_Label.BackColor; }
            set { m_Label.BackColor = value; }
        }
        public Color LabelTextColor
        {
            get { return m_Label.ForeColor; }
            set { m_Label.ForeColor = value; }
        }
        public ContentAlignment LabelTextAlign
        {
            get { return m_Label.TextAlign; }
            set { m_Label.TextAlign = value; }
        }
        public void SetLabelLeftMargin(int nAlign)
        {
            // Moves the label's left edge to nAlign and trims the same amount from its current
            // width, e.g. 296 wide with nAlign 10 becomes x = 10 and 286 wide; a second call trims
            // again, because the width is read from the current size.
            m_Label.Location = new Point(nAlign, m_Label.Location.Y);
            m_Label.Size = new Size(m_Label.Width - nAlign, m_Label.Size.Height);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Reports this header's page number to the owner; MultiPageMenu supplies its
            // BtnClickedCallbak here.
            m_BtnClickedCallback(m_nPageNo);
        }
    }
//======================================== クリック用ラベル 
    public class ChangePageLabel : Label
    {
        private MultiPageMenu.BtnClickedCallbakDelegate m_BtnClickedCallback;
        private int m_nPageNo = -1;

        public ChangePageLabel(int nPageNo, MultiPageMenu.BtnClickedCallbakDelegate callback)
        {
            this.Click += new EventHandler(btnBack_Click);
            m_nPageNo = nPageNo;

            m_BtnClickedCallback = callback;
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            m_BtnClickedCallback(m_nPageNo);
        }
    }
}
