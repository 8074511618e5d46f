/*
 * Extends a link label so that a click passes an integer ID to a callback, letting one handler
 * serve many labels and tell them apart by ID.
 */
using System.Windows.Forms;

namespace SystemAdmin
{
    /** @class CommonLinkLabel 
 * @brief Wrapper class for LinkLabel with ID member variable
 *
 */
    public class CommonLinkLabel : LinkLabel
    {
        private int m_nBtnID = -1;

        public int BtnID
        {
            get { return m_nBtnID; }
            set { m_nBtnID = value; }
        }

        private ClickedCallbackDelegate m_ClickedCallbackFunc = null;

        public ClickedCallbackDelegate ClickedCallbackFunc
        {
            get { return m_ClickedCallbackFunc; }
            set { m_ClickedCallbackFunc = value; }
        }

        public CommonLinkLabel()
            : base()
        {
            // Subscribing in the constructor routes every instance's clicks to ButtonClicked.
            this.LinkClicked += new LinkLabelLinkClickedEventHandler(ButtonClicked);
        }

        private void ButtonClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no callback set, clicks do nothing; an unassigned BtnID is reported as -1.
            if(m_ClickedCallbackFunc != null)
            {
                m_ClickedCallbackFunc(this.BtnID);
            }
        }

        public delegate void ClickedCallbackDelegate(int nBtnID);
    }
}
