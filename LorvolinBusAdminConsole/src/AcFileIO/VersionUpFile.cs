/*
 * Checks that an update file starts with a "type version" header line and reads the version from
 * it. Only the first 256 bytes are read, as ASCII, and the header must end with an LF inside them.
 * The result object is replaced only when the header is valid.
 */
using System;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// バージョンアップファイル（ファームウェア .img/.bin、アプリケーションパッケージ）。
    /// ファイルの先頭行がヘッダーです: ASCII で "種別 バージョン"、改行(LF)で終わります。
    /// 例: "FIRMWARE 1.30"。2行目以降がデータです。
    /// </summary>
    public class VersionUpFile
    {
        /// <summary>
        /// ファイルの種別（ヘッダーの先頭の語）
        /// </summary>
        public enum VersionUpFileType
        {
            /// <summary>ファームウェア</summary>
            FIRMWARE,
        }

        /// <summary>ヘッダーとして読む最大バイト数</summary>
        private const int HEADER_MAX = 256;

        private string m_strFileName;

        /// <summary>
        /// バージョンアップファイルを指定します。
        /// </summary>
        /// <param name="strFileName">ファイルのパス</param>
        public VersionUpFile(string strFileName)
        {
            m_strFileName = strFileName;
        }

        /// <summary>
        /// ファイルのヘッダーを検査し、バージョンを読みます。
        /// </summary>
        /// <param name="type">期待する種別</param>
        /// <param name="result">検査結果（成功時にバージョンが入る）</param>
        /// <returns>0:正しい書式 1:読めない・書式違い</returns>
        public int CheckValidFormatVersionUpFile(VersionUpFileType type, ref ResultCheckFirmwareFileName result)
        {
            string strHeader;
            try
            {
                byte[] head = new byte[HEADER_MAX];
                int nRead;
                using (FileStream fs = File.OpenRead(m_strFileName))
                {
                    // A file shorter than 256 bytes returns fewer bytes, and only nRead of them
                    // are decoded.
                    nRead = fs.Read(head, 0, head.Length);
                }
                strHeader = Encoding.ASCII.GetString(head, 0, nRead);
            }
            catch (IOException)
            {
                // A missing file raises FileNotFoundException, which is an IOException, so it also
                // returns 1.
                return 1;
            }
            catch (UnauthorizedAccessException)
            {
                return 1;
            }

            int nEnd = strHeader.IndexOf('\n');
            if (nEnd < 0)
            {
                return 1;
            }
            // Trim drops a CR before the LF: "FIRMWARE 1.30\r\n" gives the words FIRMWARE and
            // 1.30, so the version is "1.30".
            string[] words = strHeader.Substring(0, nEnd).Trim().Split(' ');
            // Because the split is on single spaces, two spaces between the words give three words
            // and fail; the type name is compared case-sensitively.
            if (words.Length != 2 || words[0] != type.ToString())
            {
                return 1;
            }
            result = new ResultCheckFirmwareFileName();
            result.Version = words[1];
            return 0;
        }
    }
}
