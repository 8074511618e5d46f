/*
 * Collects error records from any thread into one list, and every member locks that list, so an
 * add from a worker thread and a read from the UI never run inside the list at the same time. The
 * shorter Add overloads pass 0 for the address and an empty text, and ErrorObject is left null.
 */
using System.Collections.Generic;

namespace SystemAdmin
{
    /// <summary>
    /// 処理中に起きたエラーの一覧。作業スレッドからも追加されます。
    /// </summary>
    public class ErrorInfoCtrl
    {
        private List<ErrorInformation> m_errors = new List<ErrorInformation>();

        /// <summary>エラーを追加します。</summary>
        public void Add(int nTaskCode, int nErrorCode)
        {
            Add(nTaskCode, nErrorCode, 0, string.Empty);
        }

        /// <summary>機器のエラーを追加します。</summary>
        public void Add(int nTaskCode, int nErrorCode, int nIpAddr)
        {
            Add(nTaskCode, nErrorCode, nIpAddr, string.Empty);
        }

        /// <summary>機器のエラーを追加文言とともに追加します。</summary>
        public void Add(int nTaskCode, int nErrorCode, int nIpAddr, string strErrorText)
        {
            ErrorInformation info = new ErrorInformation();
            info.TaskCode = nTaskCode;
            info.ErrorCode = nErrorCode;
            info.IPv4Address = nIpAddr;
            info.ErrorText = strErrorText;
            lock (m_errors)
                m_errors.Add(info);
        }

        /// <summary>一覧を空にします。</summary>
        public void Clear()
        {
            lock (m_errors)
                m_errors.Clear();
        }

        /// <summary>エラーの件数</summary>
        public int GetCount()
        {
            lock (m_errors)
                return m_errors.Count;
        }

        /// <summary>nIndex 番目のエラーを返します。</summary>
        /// <returns>true:取得した false:範囲外</returns>
        public bool GetErrInfo(int nIndex, ref ErrorInformation errInfo)
        {
            lock (m_errors)
            {
                // The count and the item are read under separate locks. A Clear between GetCount
                // and this call makes it return false and leaves errInfo unchanged. The stored
                // object itself is returned, not a copy.
                if (nIndex < 0 || nIndex >= m_errors.Count)
                    return false;
                errInfo = m_errors[nIndex];
                return true;
            }
        }
    }
}
