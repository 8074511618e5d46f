using System.Windows.Forms;

namespace SystemAdmin
{
    /// <summary>
    /// SystemAdminエラーコード参照用文言ID
    /// </summary>
    enum eErrWordID
    {
        /// <summary>
        /// Message IDs used to look up error texts; the values must match the text table.
        /// </summary>
        RUNNING_ASM100 = 40000212, // ASM100起動中
        ERR_FAIL_OPEN_FILE = 40000201 // ファイルのオープンに失敗した
    }
}
