/*
 * Pairs an integer value with its display text, so a list control can show the text while code
 * reads the number back from the selected item.
 */
namespace SystemAdmin
{
    public class ComboItem
    {
        public int m_nValue;
        public string m_strValue;

        public int Value
        {
            get { return m_nValue; }
            set { m_nValue = value; }
        }

        public string ValueString
        {
            get { return m_strValue; }
            set { m_strValue = value; }
        }

        public ComboItem(int nval, string strvalue)
        {
            Value = nval;
            ValueString = strvalue;
        }

        /// <summary>
        /// List controls display each item through ToString, so the shown text is ValueString.
        /// </summary>
        public override string ToString()
        {
            return ValueString;
        }
    }
}
