/*
 * Checks a user name against a fixed list of reserved account names and returns the matching eUser
 * code as an int, or ERR_USER_OK (0) when the name is not reserved.
 */
namespace SystemAdmin
{
    public class ChkUser
    {

        /// <summary>
        /// ERR_USER_OK is 0, so each later member's value minus one is the index of its name in
        /// strUser; members and array entries must stay in the same order.
        /// </summary>
        public enum eUser
        {
            ERR_USER_OK = 0,
            ERR_USER_ROOT,
            ERR_USER_ND200,
            ERR_USER_ND400,
            ERR_USER_BIN,
            ERR_USER_DAEMON,
            ERR_USER_FTP,
            ERR_USER_NOBODY
        }


        public static int ChkInvalidUser(string strName)
        {
            string[] strUser = {
                                "root",
	                            "nd200",
	                            "nd400",
	                            "bin",
	                            "daemon",
	                            "ftp",
	                            "nobody"
							};


            // ERR_USER_ROOT is 1, so this compares against strUser[0], "root"; the comparison is
            // exact and case-sensitive, and a null name matches nothing.
            if (strName == strUser[(int)eUser.ERR_USER_ROOT - 1])
            {
                return (int)eUser.ERR_USER_ROOT;
            }
            else if (strName == strUser[(int)eUser.ERR_USER_ND200 - 1])
            {
                return (int)eUser.ERR_USER_ND200;
            }
            else if (strName == strUser[(int)eUser.ERR_USER_ND400 - 1])
            {
                return (int)eUser.ERR_USER_ND400;
            }
            else if (strName == strUser[(int)eUser.ERR_USER_BIN - 1])
            {
                return (int)eUser.ERR_USER_BIN;
            }
            else if (strName == strUser[(int)eUser.ERR_USER_DAEMON - 1])
            {
                return (int)eUser.ERR_USER_DAEMON;
            }
            else if (strName == strUser[(int)eUser.ERR_USER_FTP - 1])
            {
                return (int)eUser.ERR_USER_FTP;
            }
            else if (strName == strUser[(int)eUser.ERR_USER_NOBODY - 1])
            {
                return (int)eUser.ERR_USER_NOBODY;
            }

            // Reached for any name not in the list, including null, empty or differently cased
            // names.
            return (int)eUser.ERR_USER_OK;
        }

    }
}
