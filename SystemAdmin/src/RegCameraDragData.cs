/*
 * Carries the data for one camera-registration drag and drop: the recorder, the camera, an
 * optional channel number and the kind of item the drag started from. The three-argument
 * constructor leaves the channel at -1. The four-argument constructor chains to it and then sets
 * the channel.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// カメラ登録ドラック＆ドロップ用のデータクラス定義
    /// </summary>
    public class RegCameraDragData
    {
        public enum eDragTarget
        {
            UNKNOWN = -1,
            REC_TREE_ITEM = 0,
            CAM_TREE_ITEM = 1,
            THUMB_ITEM = 2
        }
        public PropRecorder m_PropRec;   // レコーダ
        public PropCamera m_PropCam;    // カメラ
        /// <summary>
        /// Stays -1 when the three-argument constructor is used, so -1 means no channel was
        /// supplied.
        /// </summary>
        public int m_nChNo = -1;        // チャンネル
        public int m_nDragTarget;       // 起動元選択（詳細はeDragTarget参照）

        public RegCameraDragData(RegCameraDragData.eDragTarget dragTarget, PropRecorder prpRec, PropCamera prpCam)
        {
            m_PropRec = prpRec;
            m_PropCam = prpCam;
            // The enum is stored as its int value, so REC_TREE_ITEM becomes 0, CAM_TREE_ITEM 1 and
            // THUMB_ITEM 2, and DragTarget reads and writes it as a plain int.
            m_nDragTarget = (int)dragTarget;
        }

        public RegCameraDragData(RegCameraDragData.eDragTarget dragTarget, PropRecorder prpRec, PropCamera prpCam, int nChNo)
            : this(dragTarget, prpRec, prpCam)
        {
            // Runs after the chained constructor has stored the recorder, camera and target, and
            // replaces the -1 default channel through ChNo.
            this.ChNo = nChNo;
        }

        public PropRecorder PropRec
        {
            get { return m_PropRec; }
            set { m_PropRec = value; }
        }

        public PropCamera PropCam
        {
            get { return m_PropCam; }
            set { m_PropCam = value; }
        }

        public int DragTarget
        {
            get { return m_nDragTarget; }
            set { m_nDragTarget = value; }
        }

        public int ChNo
        {
            get { return m_nChNo; }
            set { m_nChNo = value; }
        }
    }
}
