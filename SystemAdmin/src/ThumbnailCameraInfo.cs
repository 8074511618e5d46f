/*
 * Holds one camera's thumbnail state and the two worker threads that fill it; Clear resets every
 * field and stops both threads, and the constructor calls it so a new instance starts in that
 * reset state.
 */
using System.Threading;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    public class ThumbnailCameraInfo
    {
        #region メンバ変数
        #region public変数
        public Image m_ThumbImage;                                              //!< イメージ
        public PropCamera m_TargetPropCam;                                      //!< 対象カメラ
        public string m_strVersion;                                             //!< バージョン情報
        /// <summary>
        /// Clear sets this to INVALID, so INVALID means no capture size is set.
        /// </summary>
        public eSaImageCaptureSizeKinds m_ThumbImgQuality;           //!<  画像クオリティ
        public Thread m_ThumbThread;                                            //!< カメラ画像取得用スレッド
        public Thread m_DevThread;                                              //!< Dev情報取得用スレッド
        #endregion

        #endregion

        #region コンストラクタ
        public ThumbnailCameraInfo()
        {
            Clear();
        }
        #endregion


        #region メソッド
        public void Clear()
        {
            m_ThumbImage = null;
            m_ThumbImgQuality = eSaImageCaptureSizeKinds.INVALID;
            m_TargetPropCam = null;
            m_strVersion = null;
            if (m_ThumbThread != null)
            {
                // Join after Abort blocks the caller until the thread has ended, so the reference
                // is dropped only once the thread has stopped.
                m_ThumbThread.Abort();
                m_ThumbThread.Join();
            }
            m_ThumbThread = null;
            if (m_DevThread != null)
            {
                m_DevThread.Abort();
                m_DevThread.Join();
            }
            m_DevThread = null;
        }
        #endregion
    }
}
