/*
 * Reads, reconciles and writes the settings of networked recorders, cameras and decoders, and
 * finds, pings and re-addresses them. Download and upload requests are registered per device in
 * m_RequestAsyncStateTable under a key built by CreateAsyncStateKey. Callbacks from the recorder
 * and camera control libraries resolve those entries while a wait loop polls the table every 100
 * ms; a named mutex guards each access. Hardware reads, uploads and snapshot downloads run one
 * worker thread per target, held back by a semaphore that starts at zero until every thread
 * exists. Results are written into the shared property store (MainApp.DevicePropertyCtrl) and the
 * progress form. Many members reach this class through MainApp.DeviceControl, so those paths act
 * on this object only when it is the instance stored there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net.NetworkInformation;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCtrl;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using SystemAdmin.Properties;
using AsynchronousState = Lorvolin.Bus.AdminConsole.AcDeviceManager.DeviceControl.AsynchronousState;

namespace SystemAdmin
{
    /// <summary>
    /// Callbacks and several methods reach shared state through MainApp.DeviceControl instead of
    /// this. That shared state includes the async table, the progress step and the property
    /// collections. Only one such instance should be used at a time, so that the requests and their
    /// callbacks meet in the same table.
    /// </summary>
    public class DeviceControl : IThumnailCamera, IRecBootP, ICamBootP
    {
        #region inner defines

        /// <summary>
        /// These are flag values, but the code compares them with ==, so any mix other than ALL
        /// selects none of the steps.
        /// </summary>
        public enum eDownloadHardType : int
        {
            Dummy = 0,
            Info = (1 << 0),
            SdState = (1 << 1),
            SerialNo = (1 << 2),
            /// <summary>
            /// ALL is 7. ThreadDownloadDeviceInformation tests for ALL next to each single flag, so
            /// ALL runs the version, account/SD and serial reads together.
            /// </summary>
            ALL = ((1 << 0) | (1 << 1) | (1 << 2))
        };

        /// <summary>
        /// Indexes into the Object[] handed to ThreadUploadProperty. Max is the array length, so
        /// the array is built as new Object[Max] and filled by these names.
        /// </summary>
        protected enum eUploadThreadParms : int { DeviceInfo, NoticeDeviceState, Max };
        /// <summary>
        /// Indexes into the Object[] handed to ThreadDownloadDeviceInformation: the download type
        /// in slot 0 and the target DeviceInfo in slot 1. Max gives the array length.
        /// </summary>
        private enum ThreadParamDownloadDeviceInfo : int { DownloadType, DeviceInfo, Max };
        /// <summary>
        /// Text resource IDs for progress and error messages. The PROPERTY and LOG pairs share the
        /// same IDs.
        /// </summary>
        public enum eWordID : int
        {
            Dummy = 0,
            /// <summary>
            /// Each number is passed to MainForm as a text ID. Because the PROPERTY and LOG titles
            /// share values, switching between them changes no visible text.
            /// </summary>
            PRGRSS_TITLE_DN_PROPERTY = 118015,
            PRGRSS_MSG_DN_PROPERTY = 118014,
            PRGRSS_TITLE_DN_LOG = 118015,
            PRGRSS_MSG_DN_LOG = 118014,
            PRGRSS_TITLE_DN_SUMMARY = 200100,
            PRGRSS_MSG_DN_SUMMARY = 200101,
            PRGRSS_TITLE_FILE_ANALYZE = 200900,
            PRGRSS_MSG_FILE_ANALYZE = 200901,
            /// <summary>
            /// DownloadHardInfo uses this ID pair when it removes unsupported devices.
            /// ErrTitleInvalidDevice also titles the recorder-properties confirmation
            /// (ErrMsgConfirmRecorderProperties).
            /// </summary>
            ErrMsgInvalidDevice = 200105,
            ErrTitleInvalidDevice = 200104,
            ErrMsgConfirmRecorderProperties = 200106,
        };

        /// <summary>
        /// GetPossibleForUseIpAddresses restarts its scan at this host number when a scan that
        /// began higher falls short. A call that starts here does not restart again.
        /// </summary>
        public const int START_HOST_ADDR = 1;
        public const string MacDelimiter = "-";
        /// <summary>
        /// A named mutex is shared by every process that opens the same name, so separate running
        /// instances also serialize on this lock.
        /// </summary>
        const string m_cstrDevResMutex = "SYSTEM_ADMIN_EXE_ASYNC_RES_MUTEX";
        #endregion

        #region private member
        //
        protected Thread m_DeviceThread;
        protected int m_nDeviceType = -1;
        protected int m_nModelNo = -1;
        /// <summary>
        /// Holds either int states (IP change: 0 pending, 1 done, 2 failed) or DeviceInfo entries
        /// (downloads and uploads), never a mix. Each operation clears it first. The waiting loops
        /// cast every value to the type they expect.
        /// </summary>
        protected Hashtable m_RequestAsyncStateTable = new Hashtable();
        /// <summary>
        /// Filled by AddRecorderProperty from the download callbacks, in the order the callbacks
        /// arrive rather than the order of the requests. ClearAll and DownloadDeviceProperties
        /// empty it.
        /// </summary>
        protected List<PropRecorder> m_RecInfoCollection = new List<PropRecorder>();
        /// <summary>
        /// Filled by AddCameraProperty from the camera download callback, and emptied together with
        /// the recorder list.
        /// </summary>
        protected List<PropCamera> m_CamInfoCollection = new List<PropCamera>();
        /// <summary>
        /// Holds one structure per recorder whose summary download succeeded in
        /// DownloadRecorderSummary. Its index lines up with the local list of ticked targets built
        /// in the same loop.
        /// </summary>
        private List<RecorderStructure> m_RecStruct = new List<RecorderStructure>();
        /// <summary>
        /// Carries the target camera, requested size, worker thread and resulting image of the
        /// single-camera thumbnail read started by StartDownloadThumbnail.
        /// </summary>
        private ThumbnailCameraInfo m_ThumbCamInfo = new ThumbnailCameraInfo();
        /// <summary>
        /// Created only by the constructor that takes a NIC index. DetectDevices, InitChangeIP,
        /// ClearAllChangeIpRequest and StartChangeIP call it without a null check, so it must be
        /// set before they run.
        /// </summary>
        private BootpRecorder m_RecBootP;
        private BootpCamera m_CamBootP;
        /// <summary>
        /// Used only by Ping, which hands it the whole PingData array at once.
        /// </summary>
        private ProtocolIcmp m_Icmp = new ProtocolIcmp();
        /// <summary>
        /// One snapshot controller shared by every thumbnail worker, reached through
        /// GetCameraThumbImage on MainApp.DeviceControl.
        /// </summary>
        private SACamControl m_ThumbnailCamCtrl = new SACamControl();
        /// <summary>
        /// The amount each finished device adds to the progress bar. Most callers set a percentage
        /// of 100. UploadProperties uses a 0–10000 scale instead, so the value is meaningful only
        /// within the operation that set it.
        /// </summary>
        private int m_nProgressBarEachIncrementPercent;
        /// <summary>
        /// Maps a device address to the list of online-created DeviceInfo entries that use it.
        /// DownloadHardInfo clears and rebuilds it on each pass.
        /// </summary>
        private Hashtable m_CheckIpDuplicateHash = new Hashtable();
        /// <summary>
        /// Encoder model numbers: 12–16 here, 17–21 below. IsEncoder, GetEncoderModels and the
        /// per-address status copies depend on these two lists.
        /// </summary>
        private int[] m_nNt304Models = new int[] { 12, 13, 14, 15, 16 };
        private int[] m_nNt314Models = new int[] { 17, 18, 19, 20, 21 };
        /// <summary>
        /// Set by the IP-change callbacks to end a wait before every entry resolves. Each wait loop
        /// checks it before reading the table, and each operation resets it before waiting.
        /// </summary>
        private bool m_bFinished;
        /// <summary>
        /// Halved before use as the BOOTP search length by DetectDevices and StartChangeIP; the
        /// default gives 150000.
        /// </summary>
        private int m_nSearchDeviceTime = 300 * 1000;	// BOOTP
        /// <summary>
        /// Replaced with a new Mutex object of the same name at the start of each download, upload
        /// or IP-change operation. Every AddAsyncState, GetAsync… and SetAsync… call locks and
        /// unlocks it.
        /// </summary>
        private Mutex m_devResMutex;

        /// <summary>
        /// DownloadThumbnailImage and its workers call SetCameraThumbImage and UpdateThumbnail on
        /// this page for every camera, so it must be assigned first.
        /// </summary>
        private WizardRegistCamera m_WizRegistCamera;
        /// <summary>
        /// Shared by DownloadHardInfo, CameraFormatSD and both passes of UploadProperties. Each
        /// replaces it before starting threads, so these operations must not overlap.
        /// </summary>
        private Semaphore m_threadSemaphore;
        /// <summary>
        /// Built once in the constructor. DownloadHardInfo consults it when a stored encoder
        /// disagrees with the encoder family the device reports.
        /// </summary>
        private Dictionary<ModelCamera, Dictionary<ModelCamera, ModelCamera>> m_detailModelHash;
        /// <summary>
        /// Set by DownloadThumbnailImage for its workers and cleared to null when that method
        /// finishes.
        /// </summary>
        private Semaphore m_thumbSemaphore;
        /// <summary>
        /// CallbackCamUploadResult reads this to decide whether a successful camera result updates
        /// the progress row.
        /// </summary>
        private bool m_bUpdateProgressBarByCallback;
        /// <summary>
        /// Cleared at the start of DownloadHardInfo. The workers, ConfirmCameraVersion and the
        /// reconciliation steps set it whenever the store changed, and a true value makes
        /// DownloadHardInfo refresh every wizard and menu page.
        /// </summary>
        private bool m_bNeedUpdateView;
        #endregion

        #region properties
        public int DeviceType { get { return m_nDeviceType; } }
        public int ModelNo { get { return m_nModelNo; } }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that clears or adds to it changes this
        /// object's state.
        /// </summary>
        public List<PropRecorder> RecInfos { get { return this.m_RecInfoCollection; } }
        public List<PropCamera> CamInfos { get { return this.m_CamInfoCollection; } }

        public List<RecorderStructure> RecStruct { get { return this.m_RecStruct; } }

        public ThumbnailCameraInfo ThumbCamInfo
        {
            get { return m_ThumbCamInfo; }
            set { m_ThumbCamInfo = value; }
        }
        public BootpRecorder RecBootP
        {
            get { return m_RecBootP; }
            set { m_RecBootP = value; }
        }
        public BootpCamera CamBootP
        {
            get { return m_CamBootP; }
            set { m_CamBootP = value; }
        }

        /// <summary>
        /// Read on every progress step by workers and callbacks while an operation runs. It must be
        /// set before the workers are released from their semaphore.
        /// </summary>
        public int ProgressBarEachIncrementPercent
        {
            get { return m_nProgressBarEachIncrementPercent; }
            set { m_nProgressBarEachIncrementPercent = value; }
        }
        public WizardRegistCamera WizRegistCamera
        {
            get { return m_WizRegistCamera; }
            set { m_WizRegistCamera = value; }
        }

        /// <summary>
        /// DetectDevices and StartChangeIP pass half of this value to the BootP handlers.
        /// </summary>
        public int SearchDeviceTime
        {
            get { return m_nSearchDeviceTime; }
            set { m_nSearchDeviceTime = value; }
        }

        public SARecControl RecCtrl
        {
            get { return m_recCtrl; }
            set { m_recCtrl = value; }
        }
        public SACamControl CamCtrl
        {
            get { return m_camCtrl; }
            set { m_camCtrl = value; }
        }
        public DecoderControl DecoderCtrl
        {
            get { return m_DecoderCtrl; }
            set { m_DecoderCtrl = value; }
        }
        #endregion
        #region private properties
        /// <summary>
        /// UploadProperties replaces this controller at its start. ThreadUploadProperty sends
        /// cameras through it, and CamCtrl.UploadPropertiesCommon later runs on the same object.
        /// </summary>
        private SACamControl m_camCtrl = new SACamControl();
        private SARecControl m_recCtrl = new SARecControl();
        private DecoderControl m_DecoderCtrl = new DecoderControl();
        #endregion

        #region constractor/destractor
        public DeviceControl()
        {
            // Remap table for encoders reported under the other list. The outer key is the model
            // derived from the reported name, the inner key is the stored model, and the value is
            // the model to store. V1–V4 keep their number across lists; the outer key's own V5
            // maps to that list's V1.
            m_detailModelHash = new Dictionary<ModelCamera, Dictionary<ModelCamera, ModelCamera>>();

            // Only the two V5 models are outer keys. Any other reported encoder model finds no
            // entry, so DownloadHardInfo keeps the number ChangeModelNo produced.
            m_detailModelHash.Add(ModelCamera.NT304_V5, new Dictionary<ModelCamera, ModelCamera>());
            m_detailModelHash.Add(ModelCamera.NT314_V5, new Dictionary<ModelCamera, ModelCamera>());
            m_detailModelHash[ModelCamera.NT304_V5].Add(ModelCamera.NT304_V5, ModelCamera.NT304_V1);
            m_detailModelHash[ModelCamera.NT304_V5].Add(ModelCamera.NT314_V1, ModelCamera.NT304_V1);
            m_detailModelHash[ModelCamera.NT304_V5].Add(ModelCamera.NT314_V2, ModelCamera.NT304_V2);
            m_detailModelHash[ModelCamera.NT304_V5].Add(ModelCamera.NT314_V3, ModelCamera.NT304_V3);
            m_detailModelHash[ModelCamera.NT304_V5].Add(ModelCamera.NT314_V4, ModelCamera.NT304_V4);
            // This block mirrors the one above for the other encoder list, so the remap works in
            // both directions.
            m_detailModelHash[ModelCamera.NT314_V5].Add(ModelCamera.NT314_V5, ModelCamera.NT314_V1);
            m_detailModelHash[ModelCamera.NT314_V5].Add(ModelCamera.NT304_V1, ModelCamera.NT314_V1);
            m_detailModelHash[ModelCamera.NT314_V5].Add(ModelCamera.NT304_V2, ModelCamera.NT314_V2);
            m_detailModelHash[ModelCamera.NT314_V5].Add(ModelCamera.NT304_V3, ModelCamera.NT314_V3);
            m_detailModelHash[ModelCamera.NT314_V5].Add(ModelCamera.NT304_V4, ModelCamera.NT314_V4);

            new Lorvolin.Bus.AdminConsole.AcDeviceManager.DeviceControl();
        }
        #endregion

        #region constractor of derived
        /// <summary>
        /// Only this constructor creates the BootP handlers. The index is passed unchanged to both
        /// of them.
        /// </summary>
        public DeviceControl(int nNicIdx)
            : this()
        {
            m_RecBootP = new BootpRecorder(nNicIdx);
            m_CamBootP = new BootpCamera(nNicIdx);
        }
        #endregion

        #region controler for device management table
        /// <summary>
        /// Clears the downloaded lists, summaries and thumbnail info, but not the async table.
        /// </summary>
        public void ClearAll()
        {
            RecInfos.Clear();
            CamInfos.Clear();
            RecStruct.Clear();
            m_ThumbCamInfo.Clear();
        }

        /// <summary>
        /// Both BootP handlers must exist; this clears any queued IP-change requests on each.
        /// </summary>
        public void ClearAllChangeIpRequest()
        {
            m_RecBootP.ClearAllChangeIpRequest();
            m_CamBootP.ClearAllChangeIpRequest();
        }

        #endregion

        /// <summary>
        /// NT304
        /// NT314
        /// </summary>
        /// <returns></returns>
        public int[] GetEncoderModels()
        {
            // The result is m_nNt304Models followed by m_nNt314Models. With the current tables
            // that gives ten numbers, 12 through 21 in order.
            int nt304Cnt = m_nNt304Models.Length;
            int nt314Cnt = m_nNt314Models.Length;
            int[] encoders = new int[nt304Cnt + nt314Cnt];

            int i = 0;
            for (; i < nt304Cnt; i++)
            {
                encoders[i] = m_nNt304Models[i];
            }
            // i carries on from nt304Cnt, so the second list lands right after the first in the
            // array.
            for (int j = 0; j < nt304Cnt; j++)
            {
                encoders[i] = m_nNt314Models[j];
                i++;
            }

            return encoders;
        }

        #region controler for thread response
        /// <summary>
        /// Keeps the first state for a key and ignores repeats. m_devResMutex must already exist;
        /// each operation creates it before adding entries.
        /// </summary>
        public void AddAsyncState(string strKey, int nInitialState)
        {
            // Every access to the table takes the mutex, and each early return releases it first.
            // A return without release would leave the named mutex held by this thread, and the
            // next wait or callback on another thread would block.
            m_devResMutex.WaitOne();
            if (m_RequestAsyncStateTable.ContainsKey(strKey))
            {
                m_devResMutex.ReleaseMutex();
                return;
            }
            m_RequestAsyncStateTable.Add(strKey, nInitialState);
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// Meant for the IP-change round, where the values are ints. A DeviceInfo value under the
        /// key would make the cast below throw.
        /// </summary>
        public int GetAsyncState(string strMacAddr)
        {
            m_devResMutex.WaitOne();
            if (!m_RequestAsyncStateTable.ContainsKey(strMacAddr))
            {
                m_devResMutex.ReleaseMutex();
                // An unknown key reads as 2, the same value the IP-change callbacks store for
                // failure.
                return 2;
            }
            int nState = (int)m_RequestAsyncStateTable[strMacAddr];
            m_devResMutex.ReleaseMutex();
            return nState;
        }

        /// <summary>
        /// Returns the stored object itself. The download callbacks use it to attach the downloaded
        /// property to the caller's DeviceInfo.
        /// </summary>
        private DeviceInfo GetAsyncDeviceInfo(string strKey)
        {
            m_devResMutex.WaitOne();
            if (!m_RequestAsyncStateTable.ContainsKey(strKey))
            {
                m_devResMutex.ReleaseMutex();
                return null;
            }
            DeviceInfo devInfo = (DeviceInfo)m_RequestAsyncStateTable[strKey];
            m_devResMutex.ReleaseMutex();
            return devInfo;
        }

        /// <summary>
        /// A null devInfo is ignored, and a repeated key keeps the first entry.
        /// </summary>
        public void AddAsyncState(string strKey, DeviceInfo devInfo)
        {
            if (devInfo == null)
            {
                return;
            }
            m_devResMutex.WaitOne();
            if (m_RequestAsyncStateTable.ContainsKey(strKey))
            {
                m_devResMutex.ReleaseMutex();
                return;
            }
            // Reset to NON so the wait loop treats the entry as pending, even when the DeviceInfo
            // comes from an earlier run.
            devInfo.State = AsynchronousState.NON;
            // The table keeps the caller's DeviceInfo object. State and Result written by the
            // callbacks therefore show up in the array the caller passed in, and UploadByWizard
            // reads them from there after its download round.
            m_RequestAsyncStateTable.Add(strKey, devInfo);
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// An unknown key is ignored, so a callback for a device whose request was never registered
        /// changes nothing. The body is the same as SetAsyncUploadState.
        /// </summary>
        private void SetAsyncDownloadState(string strKey, AsynchronousState stat, int nRet)
        {
            m_devResMutex.WaitOne();
            if (!m_RequestAsyncStateTable.ContainsKey(strKey))
            {
                m_devResMutex.ReleaseMutex();
                return;
            }
            DeviceInfo devInfo = (DeviceInfo)m_RequestAsyncStateTable[strKey];
            devInfo.State = stat;
            devInfo.Result = nRet;
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// Writes the final State and Result onto the stored DeviceInfo. Once no entry is NON,
        /// WaitForAsyncUploadRequest returns.
        /// </summary>
        private void SetAsyncUploadState(string strKey, AsynchronousState stat, int nRet)
        {
            m_devResMutex.WaitOne();
            if (!m_RequestAsyncStateTable.ContainsKey(strKey))
            {
                m_devResMutex.ReleaseMutex();
                return;
            }
            DeviceInfo devInfo = (DeviceInfo)m_RequestAsyncStateTable[strKey];
            devInfo.State = stat;
            devInfo.Result = nRet;
            m_devResMutex.ReleaseMutex();
        }

        private void SetAsyncState(string strKey, int nState)
        {
            m_devResMutex.WaitOne();
            if (!m_RequestAsyncStateTable.ContainsKey(strKey))
            {
                m_devResMutex.ReleaseMutex();
                return;
            }
            m_RequestAsyncStateTable[strKey] = nState;
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// Overwrites the pending 0 with 1 or 2, which is what WaitForAsyncRequest watches for.
        /// </summary>
        private void SetAsyncState(byte[] MacAddr, int nState)
        {
            m_devResMutex.WaitOne();
            // The key must match the MAC string stored by RequestRecChangeIP or
            // RequestCamChangeIP.
            string strKey = MainApp.DevicePropertyCtrl.ConvertMacString(MacAddr);
            if (!m_RequestAsyncStateTable.ContainsKey(strKey))
            {
                m_devResMutex.ReleaseMutex();
                return;
            }
            m_RequestAsyncStateTable[strKey] = nState;
            m_devResMutex.ReleaseMutex();
        }
        #endregion

        #region property controler for device
        /// <summary>
        /// Index 1 is the PC-side entry and index 0 the other port. Port and gateway are copied
        /// from 1 to 0, then the entry on the PC's subnet becomes SameSubnet.
        /// </summary>
        public void AddRecorderProperty(PropRecorder propRec)
        {
            // 必ずしもhttpポートはrecのみポートに指定されているとは限らない
            propRec.IpAddrInfo[0].HttpPortNo = propRec.IpAddrInfo[1].HttpPortNo;	// Choose PC port
            // The gateway is copied along with the port, so whichever entry becomes SameSubnet
            // carries the gateway of the PC-side entry.
            propRec.IpAddrInfo[0].GatewayIpAddr = propRec.IpAddrInfo[1].GatewayIpAddr;
            // IpAddrInfo must hold at least two entries, because GetSameSubnetIp reads indexes 1
            // and 0.
            propRec.SameSubnet = GetSameSubnetIp(propRec.IpAddrInfo);
            // Neither address is on the PC's subnet. The PC-side address is used when the model
            // has a valid PC port, otherwise the other one.
            if (propRec.SameSubnet == null)
            {	// PCとは異なるサブネットで BOOTP された場合
                if (propRec.IsValidPCPort())
                {	// PC側ポート：unicast
                    propRec.SameSubnet = propRec.IpAddrInfo[1];
                }
                else
                {	// 非PC側ポート：broadcast
                    propRec.SameSubnet = propRec.IpAddrInfo[0];
                }
            }

            // Once stored, the property becomes visible through RecInfos and
            // GetDeviceInfoCollection.
            m_RecInfoCollection.Add(propRec);
        }
        /// <summary>
        /// A camera has a single address, so that address becomes SameSubnet without any subnet
        /// test.
        /// </summary>
        public void AddCameraProperty(PropCamera propCamera)
        {
            propCamera.SameSubnet = propCamera.IpAddrInfo;
            m_CamInfoCollection.Add(propCamera);
        }

        /// <summary>
        /// Returns the entry whose network equals the PC's, or null when neither does. The array
        /// must have at least two entries.
        /// </summary>
        public static InfoIpAddr GetSameSubnetIp(InfoIpAddr[] IpAddrInfos)
        {
            if (IpAddrInfos == null)
            {
                // The message box blocks the calling thread until it is dismissed, then null is
                // returned to the caller.
                MessageBox.Show("Bad param. " + "DeviceControl.GetSameSubnetIp",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return null;
            }

            // Networks are compared by ANDing each address with its own mask, so a host .10 and a
            // device .50 under the same 24-bit mask give equal values. Byte order does not matter
            // because the AND works byte by byte. The PC-side entry, index 1, wins when both
            // match.
            int nPcNw = MainApp.MyIpAddr.IpAddr & MainApp.MySubnetMask;
            int nIndex;

            // check recorder's unicast
            nIndex = 1;
            int nRecNw = IpAddrInfos[nIndex].IpAddr & IpAddrInfos[nIndex].SubnetIpAddr;
            if (nPcNw == nRecNw)
            {
                return IpAddrInfos[nIndex];
            }

            // check recorder's microport
            nIndex = 0;
            int nPcLANNw = IpAddrInfos[nIndex].IpAddr & IpAddrInfos[nIndex].SubnetIpAddr;
            if (nPcNw == nPcLANNw)
            {
                return IpAddrInfos[nIndex];
            }
            return null;
        }

        /// <summary>
        /// Null gives false. The device's network uses the device's own mask and is compared with
        /// the PC's network.
        /// </summary>
        public static bool IsSameSubnetIp(InfoIpAddr Ip)
        {
            if (Ip == null)
            {
                return false;
            }

            // Both sides are masked by their own mask. A device whose mask differs from the PC's
            // can therefore match or miss depending on which mask hides more bits.
            int nPcNw = MainApp.MyIpAddr.IpAddr & MainApp.MySubnetMask;

            // check device's network
            int nDevNw = Ip.IpAddr & Ip.SubnetIpAddr;
            if (nPcNw == nDevNw)
            {
                return true;
            }

            return false;

        }
        #endregion

        #region download device properties

        /// <summary>
        /// Download configuration of an IP address from the device
        /// Called from download wizard page
        /// </summary>
        /// <param name="TargetDevInfoCollection"></param>
        /// <returns>success:true</returns>
        public bool DownloadDeviceProperties(DeviceInfo[] TargetDevInfoCollection, bool bAfterUpload)
        {
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("Enter DownloadDeviceProperties.");

            // Runs before the argument check, so even a null list clears the stored collections.
            MainApp.DeviceControl.ClearAll();

            // These local controllers take the per-device requests below. The start calls later in
            // this method must go to the same objects for those queued requests to run.
            SARecControl recCtrl = new SARecControl();
            SACamControl camCtrl = new SACamControl();

            if (TargetDevInfoCollection == null)
            {
                // A missing list is recorded as error 30002 with no address, and false is returned
                // before the lock or table is touched.
                MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD, 30002, 0);
                if (CmnApp.EnableLogging)
                    CmnApp.AppLog.Write("Leave DownloadDeviceProperties. No download target.");
                return false;
            }
            // The lock is created before any entry is added, because the start calls below lead to
            // callbacks that use it.
            m_devResMutex = new Mutex(false, m_cstrDevResMutex);
            // The table is emptied so that only this round's entries decide when the wait ends.
            m_RequestAsyncStateTable.Clear();
            m_bFinished = false;
            DeviceInfo devInfo = null;
            int nCount = TargetDevInfoCollection.Length;

            int nRet;
            int nDnloadRecCnt, nDnloadCamCnt;
            nDnloadRecCnt = nDnloadCamCnt = 0;

            string strKey;

            #region Download all properties from recorders, cameras

            for (int i = 0; i < nCount; i++)
            {
                devInfo = TargetDevInfoCollection[i];
                if (devInfo == null)
                {
                    continue;
                }

                if (devInfo.DeviceType == (int)eSaDeviceKinds.Recorder)
                {	// レコーダ
                    if (CmnApp.EnableLogging)
                        CmnApp.AppLog.Write("      DownloadDeviceProperties. Request rec download." + ConvertIp.ToString(devInfo.IpAddrInfo.IpAddr));
                    // The request is registered with recCtrl for this device. The transfers are
                    // launched together by StartDownloadRecorderProperty below.
                    nRet = recCtrl.DownloadRecorderProperty(devInfo.ModelNo, devInfo.IpAddrInfo, devInfo.UserName, devInfo.Password);

                    if (!DeviceCtrl.IsSuccess(nRet))
                    {
                        if (CmnApp.EnableLogging)
                            CmnApp.AppLog.Write("      DownloadDeviceProperties. Request rec download. err completed." + ConvertIp.ToString(devInfo.IpAddrInfo.IpAddr));
                        MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD, nRet, devInfo.IpAddrInfo.IpAddr, "");
                        continue;
                    }
                    else
                    {
                        if (CmnApp.EnableLogging)
                            CmnApp.AppLog.Write("      DownloadDeviceProperties. End rec download. OK" + ConvertIp.ToString(devInfo.IpAddrInfo.IpAddr));
                        // Tracked only when the request was accepted, so the wait covers only
                        // devices that will call back.
                        strKey = CreateAsyncStateKey(devInfo.DeviceType, devInfo.IpAddrInfo, devInfo.ModelNo);
                        AddAsyncState(strKey, devInfo);
                        nDnloadRecCnt++;
                    }
                }
                else if (devInfo.DeviceType == (int)eSaDeviceKinds.Camera)
                {	// カメラ
                    if (CmnApp.EnableLogging)
                        CmnApp.AppLog.Write("      DownloadDeviceProperties. Request cam download. " + ConvertIp.ToString(devInfo.IpAddrInfo.IpAddr));
                    // For cameras the request counts as accepted only when the result is exactly
                    // 0, whereas recorders use DeviceCtrl.IsSuccess.
                    nRet = camCtrl.DownloadCameraProperty(devInfo.ModelNo, devInfo.IpAddrInfo, devInfo.UserName, devInfo.Password);
                    if (nRet != 0)
                    {
                        if (CmnApp.EnableLogging)
                            CmnApp.AppLog.Write("      DownloadDeviceProperties. Request cam download. err completed." + ConvertIp.ToString(devInfo.IpAddrInfo.IpAddr));
                        MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD, nRet, devInfo.IpAddrInfo.IpAddr, "");
                        continue;
                    }
                    else
                    {
                        // The key depends only on MAC, address and model. A camera and a recorder
                        // request that share all three would collapse into one entry, and the
                        // second would be ignored.
                        strKey = CreateAsyncStateKey(devInfo.DeviceType, devInfo.IpAddrInfo, devInfo.ModelNo);
                        AddAsyncState(strKey, devInfo);
                        nDnloadCamCnt++;
                    }

                }
            }
            #endregion

            // The recorder transfers start only if at least one recorder request was accepted.
            // bAfterUpload only selects the start overload that takes an extra 0 argument;
            // UploadByWizard passes true.
            if (0 < nDnloadRecCnt)
            {
                if (bAfterUpload)
                {
                    nRet = recCtrl.StartDownloadRecorderProperty(new CallBackRec(this.DownloadPropertiesCallbackRec), 0);
                }
                else
                {
                    nRet = recCtrl.StartDownloadRecorderProperty(new CallBackRec(this.DownloadPropertiesCallbackRec));
                }
                if (!DeviceCtrl.IsSuccess(nRet))
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD, nRet);
                    // A failed recorder start returns here, before the cameras are started and
                    // without waiting.
                    return false;
                }
            }

            if (0 < nDnloadCamCnt)
            {
                if (bAfterUpload)
                {
                    nRet = camCtrl.StartDownloadCameraProperty(new CallBackCam(this.DownloadPropertiesCallbackCam), 0);
                }
                else
                {
                    nRet = camCtrl.StartDownloadCameraProperty(new CallBackCam(this.DownloadPropertiesCallbackCam));
                }
                if (nRet != 0)
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD, nRet);
                    return false;
                }
            }

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("      DownloadDeviceProperties. Start download.");

            // This blocks until every registered entry has left NON. With no registered entries
            // the table is empty, and the first poll returns after 100 ms.
            WaitForAsyncDownloadRequest();

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("Leave DownloadDeviceProperties.");

            // ErrorInfo is not cleared here, so errors recorded earlier also make this return
            // false.
            if (MainApp.ErrorInfo.GetCount() > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The callback stores results on MainApp.DeviceControl rather than this, so it updates the
        /// instance that registered the request only when both are the same object.
        /// </summary>
        public void DownloadPropertiesCallbackRec(
            int nRet,
            int nModelNo,
            InfoIpAddr IpAddr,
            PropRecorder propRecorder)
        {
            if (IpAddr == null)
            {
                throw new ArgumentNullException("IpAddr");
            }
            if (propRecorder == null)
            {
                throw new ArgumentNullException("propRecorder");
            }

            // The key is rebuilt from the address and MAC the callback reports. They must equal
            // the values the request was registered with, or the pending entry is not found and
            // stays NON.
            string strKey = CreateAsyncStateKey((int)eSaDeviceKinds.Recorder, IpAddr, nModelNo);
            AsynchronousState stat;
            if (DeviceCtrl.IsSuccess(nRet))
            {
                // The property and DnloadDevProperty must be stored before the state leaves NON.
                // The wait loop returns as soon as every entry is resolved, and UploadByWizard
                // then reads DnloadDevProperty.
                MainApp.DeviceControl.AddRecorderProperty(propRecorder);
                stat = AsynchronousState.SUCCESS;

                // for add sub-network info
                DeviceInfo devInfo = MainApp.DeviceControl.GetAsyncDeviceInfo(strKey);
                if (devInfo != null)
                {
                    devInfo.DnloadDevProperty = propRecorder;
                }
            }
            else
            {
                // On failure the progress row and table entry are first set through
                // CallbackChangedExecuteState, then overwritten below as a download FAULT under
                // the same key.
                TargetDeviceInfo tagDevInfo = new TargetDeviceInfo(eProgressDeviceStates.Error, nRet, (int)eSaDeviceKinds.Recorder, nModelNo, IpAddr.IpAddr, IpAddr.MacAddr);
                CallbackChangedExecuteState(tagDevInfo);
                stat = AsynchronousState.FAULT;
            }

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format(" Download rec res:={0:d}, ip={1:s}", nRet, ConvertIp.ToString((IpAddr != null) ? IpAddr.IpAddr : 0)));

            // Writing SUCCESS or FAULT resolves the entry. If it is the last pending one, the wait
            // in DownloadDeviceProperties returns on its next poll.
            MainApp.DeviceControl.SetAsyncDownloadState(strKey, stat, nRet);
        }

        /// <summary>
        /// Serves as the upload callback in UploadByWizard, and the download callbacks call it
        /// directly for failures. Only TargetFound and Error events are acted on; any other state
        /// falls through with no effect.
        /// </summary>
        public void CallbackChangedExecuteState(TargetDeviceInfo devInf)
        {
            if (devInf == null)
            {
                throw new ArgumentNullException("devInf");
            }
            // Progress events for devices still running are ignored. Error-type events carry the
            // final result, success included.
            if (eProgressDeviceStates.TargetFound == devInf.DeviceState)
            {	// 処理中
                // 処置なし.
                return;
            }
            if (eProgressDeviceStates.Error == devInf.DeviceState)
            {	// upload時のコールバック
                // The event defaults to success, and only a failing Result turns the progress row
                // and the table entry into an error.
                AsynchronousState stat = AsynchronousState.SUCCESS;
                ProgressForm.DeviceStates state = ProgressForm.DeviceStates.SUCCESS;
                String desc = String.Empty;

                // エラー
                if (!DeviceCtrl.IsSuccess(devInf.Result))
                {
                    state = ProgressForm.DeviceStates.Error;
                    desc = MainApp.MainForm.ChangeErrorText(devInf.Result);
                    stat = AsynchronousState.FAULT;
                }

                // overwrite table state
                MainApp.MainForm.SetDeviceStateOnProgressForm(state, devInf, desc);

                // The bar advances once for each final event, successful or not.
                MainApp.MainForm.ProgressIncrementPercent(ProgressBarEachIncrementPercent);

                // Rebuilt from the event's address and MAC so the key matches the one built when
                // the request was registered. Device type 0 makes no difference to the key.
                InfoIpAddr tmpInfo = new InfoIpAddr(ConvertIp.ToInt(devInf.IpAddress), ConvertMAC.ToString(devInf.MacAddr));
                String tmpKey = CreateAsyncStateKey(0/*rec*/, tmpInfo, devInf.ModelNo);
                MainApp.DeviceControl.SetAsyncUploadState(tmpKey, stat, devInf.Result);
            }
        }

        /// <summary>
        /// Unlike the recorder callback, a null address here shows a message box and returns
        /// without resolving any table entry.
        /// </summary>
        public void DownloadPropertiesCallbackCam(
            int nRet,
            int nModelNo,
            InfoIpAddr IpAddr,
            PropCamera propCamera)
        {
            if (IpAddr == null)
            {
                MessageBox.Show("Bad param. " + "DownloadPropertiesCallbackCam",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            string strKey = CreateAsyncStateKey((int)eSaDeviceKinds.Camera, IpAddr, nModelNo);
            AsynchronousState stat;

            if (DeviceCtrl.IsSuccess(nRet))
            {
                // Same order as the recorder callback: store the property before the state is
                // resolved below.
                MainApp.DeviceControl.AddCameraProperty(propCamera);
                stat = AsynchronousState.SUCCESS;

                // for add sub-network info
                DeviceInfo devInfo = MainApp.DeviceControl.GetAsyncDeviceInfo(strKey);
                if (devInfo != null)
                {
                    devInfo.DnloadDevProperty = propCamera;
                }
            }
            else
            {
                TargetDeviceInfo tagDevInfo = new TargetDeviceInfo(eProgressDeviceStates.Error, nRet, (int)eSaDeviceKinds.Camera, nModelNo, IpAddr.IpAddr, IpAddr.MacAddr);
                CallbackChangedExecuteState(tagDevInfo);
                stat = AsynchronousState.FAULT;
            }
            MainApp.DeviceControl.SetAsyncDownloadState(strKey, stat, nRet);

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format(" Download cam res:={0:d}, ip={1:s}", nRet, ConvertIp.ToString(IpAddr.IpAddr)));
        }

        /// <summary>
        /// Reads model, version, MAC and account state from each listed device in parallel, then
        /// reconciles the stored properties. It re-types mismatched models, removes unsupported
        /// devices and marks address clashes. downloadType is compared by equality, so only a
        /// single flag or ALL has any effect.
        /// </summary>
        public void DownloadHardInfo(DeviceInfo[] TargetDevInfoCollection, DeviceControl.eDownloadHardType downloadType)
        {
            try
            {
                // Reset so that only changes made in this pass trigger the page refresh near the
                // end.
                m_bNeedUpdateView = false;
                if (TargetDevInfoCollection == null)
                {
                    return;
                }

                #region 獲得対象情報を取得し、デバイス数を決定する
                int nDevCount = TargetDevInfoCollection.Length;
                if (0 >= nDevCount)
                {
                    // An empty list returns before any semaphore or thread is created.
                    return;
                }

                // Every exit path of ThreadDownloadDeviceInformation must release this semaphore,
                // or the waiting workers never start.
                m_threadSemaphore = new Semaphore(0, 16);

                List<Thread> downloadThreads = new List<Thread>();
                Hashtable paramIpAddrKeysHash = new Hashtable();
                PropRecorder recSetup = null;
                PropCamera camSetup = null;
                int nLoop = 0;
                SADeviceProperty devSetup = null;

                for (nLoop = 0; nLoop < TargetDevInfoCollection.Length; nLoop++)
                {
                    // Every input entry's UserSetupProperty.SameSubnet is read here, so the
                    // entries need a property with a SameSubnet set.
                    devSetup = TargetDevInfoCollection[nLoop].UserSetupProperty;
                    // One worker per address: devices sharing SameSubnet.IpAddr are read once,
                    // using the first such entry in TargetDevInfoCollection.
                    if (!paramIpAddrKeysHash.ContainsKey(devSetup.SameSubnet.IpAddr))
                        paramIpAddrKeysHash.Add(devSetup.SameSubnet.IpAddr, TargetDevInfoCollection[nLoop]);
                }

                // GC対応のため別の変数へ格納
                int nTotal = 0;
                // Hashtable order is unspecified, so paramDevicesArr is not in input order.
                nDevCount = paramIpAddrKeysHash.Count;
                DeviceInfo[] paramDevicesArr = new DeviceInfo[nDevCount];
                foreach (DictionaryEntry de in paramIpAddrKeysHash)
                {
                    // The array is filled from the hashtable values, so its length equals the
                    // number of distinct addresses.
                    paramDevicesArr[nTotal++] = (DeviceInfo)de.Value;
                }
                #endregion

                Thread targetThread = null;
                Object[] threadParams = null;
                for (nLoop = 0; nLoop < nDevCount; nLoop++)
                {
                    if (paramDevicesArr[nLoop].UserSetupProperty == null)
                    {
                        continue;
                    }

                    // One thread per distinct address. Each starts at once and then blocks in
                    // WaitOne until the release below.
                    targetThread = new Thread(new ParameterizedThreadStart(ThreadDownloadDeviceInformation));
                    downloadThreads.Add(targetThread);
                    threadParams = new Object[(int)ThreadParamDownloadDeviceInfo.Max];
                    // The same download type goes to every worker, so all devices in one pass run
                    // the same set of checks.
                    threadParams[(int)ThreadParamDownloadDeviceInfo.DownloadType] = downloadType;
                    threadParams[(int)ThreadParamDownloadDeviceInfo.DeviceInfo] = paramDevicesArr[nLoop];
                    targetThread.Start(threadParams);
                }

                int nThreadCount = downloadThreads.Count;
                if (0 < nThreadCount)
                {
                    // The semaphore starts at zero, so no worker begins until all threads exist,
                    // and at most 16 run at once. The release is capped at 16 because releasing
                    // past the maximum count throws SemaphoreFullException.
                    m_threadSemaphore.Release((nThreadCount > 16) ? 16 : nThreadCount);

                    // Threads are joined in creation order. Each join adds one progress step,
                    // whether or not that worker succeeded.
                    for (nLoop = 0; nLoop < nThreadCount; nLoop++)
                    {
                        // SDへの取得は遅いので、中断メッセージが表示されたら、即座にループを抜けるようにする
                        if (MainApp.MainForm.IsCancledProgressForm)
                        {
                            for (; nLoop < nThreadCount; nLoop++)
                            {
                                // On cancel, this thread and every later one are aborted,
                                // including those still waiting on the semaphore; earlier threads
                                // have already been joined.
                                downloadThreads[nLoop].Abort();
                            }
                            break;
                        }

                        // Cancel is checked only between joins, so a cancel raised during a long
                        // join is acted on after that worker ends.
                        downloadThreads[nLoop].Join();
                        MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
                    }
                }

                PropRecorder recTmp = null;
                PropCamera camTmp = null;
                int nIntValue = 0;
                // The recorder count is read once before the loop. The re-typing below updates
                // recorders in place rather than adding or removing them from this collection.
                int nTmpMaxRec = MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder.Count;

                #region Download Hot detection
                // This reconciliation runs on the calling thread after the workers have been
                // joined or aborted. It compares each reported model with the stored entries at
                // the same address.
                for (nLoop = 0; nLoop < nDevCount; nLoop++)
                {
                    if (paramDevicesArr[nLoop].UserSetupProperty == null)
                    {
                        continue;
                    }

                    #region This device is Recoder
                    if ((int)eSaDeviceKinds.Recorder == paramDevicesArr[nLoop].DeviceType)
                    {	// Recorder
                        recSetup = (PropRecorder)paramDevicesArr[nLoop].UserSetupProperty;

                        // Only recorders that answered, or were already flagged as the wrong
                        // model, are compared. Disabled and error states are left as the workers
                        // set them.
                        if ((SADeviceProperty.DeviceStates.SUCCESS == recSetup.DeviceStatus)
                            || (SADeviceProperty.DeviceStates.ProhibitionModel == recSetup.DeviceStatus))
                        {
                            for (int j = 0; j < nTmpMaxRec; j++)
                            {
                                recTmp =
                                    (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, j);

                                // A stored recorder at the same address that was not created
                                // online is re-typed when the device reports another model. The
                                // last two conditions are grouped, so the model check is skipped
                                // on an Info-only download.
                                if ((recTmp.SameSubnet.IpAddr == recSetup.SameSubnet.IpAddr) &&
                                    (recTmp.CreateType != SADeviceProperty.CreateTypes.OnLine) &&
                                    (downloadType != DeviceControl.eDownloadHardType.Info &&
                                    !IsCorrectRecorderModel(recTmp.ModelNo, recSetup.ModelName)))
                                {
                                    recTmp.DeviceStatus = SADeviceProperty.DeviceStates.ProhibitionModel;
                                    // ChangeModelNo turns the reported name into a model number;
                                    // an unknown name gives -1.
                                    nIntValue = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, recSetup.ModelName);
                                    if (!PropRecorder.IsValidPCPort(nIntValue) && recTmp.CreateType != SADeviceProperty.CreateTypes.OnLine)
                                    {
                                        // EI->EIとEIに変わったとき0.0.0.0が設定されるのを防ぐため
                                        int nEiPort = recTmp.IpAddrInfo[1].HttpPortNo;
                                        recTmp.IpAddrInfo[1] = new InfoIpAddr();
                                        recTmp.IpAddrInfo[1].HttpPortNo = nEiPort;
                                        recTmp.SameSubnet = recTmp.IpAddrInfo[0];
                                    }
                                    // The key update takes recTmp by reference, so recTmp may
                                    // point to a different object afterwards. The calls below use
                                    // the updated reference.
                                    MainApp.DevicePropertyCtrl.UpdateRecorderPropKey(ref recTmp, DeviceProperty.ePropKey.ModelNo, nIntValue);

                                    MainApp.DevicePropertyCtrl.UpdateRegisteredCameraByRecModelVer(recTmp);
                                    m_bNeedUpdateView = true;
                                }
                            }
                        }
                    }
                    #endregion
                    #region This device is Camera
                    else if ((int)eSaDeviceKinds.Camera == paramDevicesArr[nLoop].DeviceType)
                    {	// Camera
                        camSetup = (PropCamera)paramDevicesArr[nLoop].UserSetupProperty;

                        if ((SADeviceProperty.DeviceStates.SUCCESS == camSetup.DeviceStatus)
                            || (SADeviceProperty.DeviceStates.ProhibitionModel == camSetup.DeviceStatus))
                        {
                            // The camera list is copied first because the updates below can change
                            // the store while it is being scanned.
                            List<PropCamera> cams = new List<PropCamera>();
                            int nCamCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera);
                            for (int j = 0; j < nCamCount; j++)
                            {
                                cams.Add((PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, j));
                            }
                            List<PropCamera> foundCams = new List<PropCamera>();
                            for (int j = 0; j < nCamCount; j++)
                            {
                                camTmp = cams[j];
                                if (camTmp.IpAddrInfo.IpAddr == camSetup.IpAddrInfo.IpAddr)
                                {	// same IP address
                                    // Cameras created online are checked only for a supported
                                    // version. Only the other stored cameras are re-typed to the
                                    // reported model.
                                    if (SADeviceProperty.CreateTypes.OnLine == camTmp.CreateType)
                                    {
                                        if (!DeviceCtrl.IsSupportedModel(eSaDeviceKinds.Camera,
                                                                                camTmp.ModelNo,
                                                                                DeviceCtrl.FindVersion.EqualGreater,
                                                                                camTmp.Version))
                                        {
                                            camTmp.DeviceStatus = SADeviceProperty.DeviceStates.UnknownDevice;
                                            m_bNeedUpdateView = true;
                                        }
                                    }
                                    else if (downloadType != DeviceControl.eDownloadHardType.Info &&
                                         !MainApp.DeviceControl.IsCorrectCameraModel(camTmp.ModelNo, camSetup.ModelName))
                                    {
                                        // For a non-encoder camera the new number is the one
                                        // ChangeModelNo gives for the reported name.
                                        nIntValue = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Camera, camSetup.ModelName);
                                        // For encoders, the reported model (key NT304_V5 or
                                        // NT314_V5) and the stored model select the replacement
                                        // from m_detailModelHash. For example, a stored NT314_V2
                                        // reported as NT304 becomes NT304_V2. Pairs missing from
                                        // the table give -1.
                                        if (IsEncoder(nIntValue) && m_detailModelHash.ContainsKey((ModelCamera)nIntValue))
                                        {
                                            if (m_detailModelHash[(ModelCamera)nIntValue].ContainsKey((ModelCamera)camTmp.ModelNo))
                                            {
                                                nIntValue = (int)m_detailModelHash[(ModelCamera)nIntValue][(ModelCamera)camTmp.ModelNo];
                                            }
                                            else
                                            {
                                                nIntValue = -1;
                                            }
                                        }
                                        // The status is set before the key update, so the entry is
                                        // still flagged ProhibitionModel if the update replaces
                                        // the model number.
                                        camTmp.DeviceStatus = SADeviceProperty.DeviceStates.ProhibitionModel;
                                        MainApp.DevicePropertyCtrl.UpdatePropertyKeyCamera(camTmp, DeviceProperty.ePropKey.ModelNo, nIntValue);
                                        m_bNeedUpdateView = true;
                                        // Registered-camera references held by recorders are moved
                                        // from the old number to the new one, at this camera's
                                        // address.
                                        DeviceProperty.UpdateRegisteredCameraPropertyForModelNo(camTmp.IpAddrInfo.IpAddr, camTmp.ModelNo, nIntValue);
                                    }
                                }
                            }
                            if (m_bNeedUpdateView)
                            {
                                for (int k = 0; k < foundCams.Count; k++)
                                {
                                    MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Camera, foundCams[k]);
                                }
                            }
                        }
                    }
                    #endregion
                }	// for
                #endregion

                #region message of duplicate for after hot detection process
                // for duplicate check
                List<InfoIpAddr> tmpList = null;
                // tmpList is filled only when the recording update removes devices. It stays null
                // otherwise and is tested for null below.
                DeviceProperty.UpdatedRecorderFlag updatedFlag = MainApp.DevicePropertyCtrl.UpdateRecordingProperties(ref tmpList);
                if ((DeviceProperty.UpdatedRecorderFlag.ChangedSdMemoryRate == (DeviceProperty.UpdatedRecorderFlag.ChangedSdMemoryRate & updatedFlag))
                    || (DeviceProperty.UpdatedRecorderFlag.RemovedRegistCamera == (DeviceProperty.UpdatedRecorderFlag.RemovedRegistCamera & updatedFlag)))
                {	// If the SD memory rate changed, message will be display
                    // Shown when the recording update changed a rate or removed a registered camera.
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ErrMsgConfirmRecorderProperties,
                                                    (int)eWordID.ErrTitleInvalidDevice);
                }
                List<InfoIpAddr> tmpList2 = null;
                // A true result means unsupported devices were taken out of the store, and their
                // addresses are in tmpList2.
                if (MainApp.DevicePropertyCtrl.RemoveNotSupportDevices(ref tmpList2))
                {	// In case unknown device has been found
                    m_bNeedUpdateView = true;
                }
                List<InfoIpAddr> tmpListAll = null;
                // Devices removed by either step are listed together in one message.
                if ((tmpList2 != null) || (tmpList != null))
                {
                    tmpListAll = new List<InfoIpAddr>();
                    if (tmpList2 != null)
                    {
                        foreach (InfoIpAddr tmpInfo in tmpList2)
                        {
                            tmpListAll.Add(tmpInfo);
                        }
                    }
                    if (tmpList != null)
                    {
                        foreach (InfoIpAddr tmpInfo in tmpList)
                        {
                            tmpListAll.Add(tmpInfo);
                        }
                    }
                    MainForm.ShowErrMsgDeleteNotSupport(tmpListAll.AsReadOnly(),
                                                        (int)eWordID.ErrMsgInvalidDevice,
                                                        (int)eWordID.ErrTitleInvalidDevice);
                }
                // Worker threads also set m_bNeedUpdateView, so it is read only after the join
                // loop above.
                if (m_bNeedUpdateView ||
                    DeviceProperty.UpdatedRecorderFlag.RemovedRegistCamera == (DeviceProperty.UpdatedRecorderFlag.RemovedRegistCamera & updatedFlag))
                {
                    MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
                    // 追加理由：全てのウィザードページは未知デバイスでも動作する予定だから
                    MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
                }
                #endregion

                #region checking of duplicated ip addresses
                // Cleared so that counts from an earlier pass do not add to this one.
                m_CheckIpDuplicateHash.Clear();
                DeviceInfo devInfoTmp = null;
                List<DeviceInfo> found = null;
                // The duplicate check runs over the full input list, not the per-address list
                // above, and counts only devices created online with a non-zero address.
                nDevCount = TargetDevInfoCollection.Length;
                for (nLoop = 0; nLoop < nDevCount; nLoop++)
                {
                    devInfoTmp = TargetDevInfoCollection[nLoop];
                    if (null == devInfoTmp.UserSetupProperty)
                    {
                        continue;
                    }
                    if ((int)eSaDeviceKinds.Recorder == devInfoTmp.DeviceType)
                    {	// Recorder
                        recSetup = (PropRecorder)devInfoTmp.UserSetupProperty;
                        if (SADeviceProperty.CreateTypes.OnLine == recSetup.CreateType)
                        {
                            // A recorder's index-0 address is counted whenever it is non-zero,
                            // with no port check.
                            if (recSetup.IpAddrInfo[0].IpAddr != 0)
                            {
                                if (m_CheckIpDuplicateHash.ContainsKey(recSetup.IpAddrInfo[0].IpAddr))
                                {
                                    found = (List<DeviceInfo>)m_CheckIpDuplicateHash[recSetup.IpAddrInfo[0].IpAddr];
                                }
                                else
                                {
                                    found = new List<DeviceInfo>();
                                    m_CheckIpDuplicateHash.Add(recSetup.IpAddrInfo[0].IpAddr, found);
                                }
                                // The same DeviceInfo can be added under two addresses when both
                                // of a recorder's addresses are counted.
                                found.Add(devInfoTmp);
                            }
                            // A recorder's PC-side address counts only when that port is valid for
                            // its model.
                            if (recSetup.IpAddrInfo[1].IpAddr != 0 &&
                                recSetup.IsValidPCPort())
                            {
                                // if connected with valid pc port only
                                if (m_CheckIpDuplicateHash.ContainsKey(recSetup.IpAddrInfo[1].IpAddr))
                                {
                                    found = (List<DeviceInfo>)m_CheckIpDuplicateHash[recSetup.IpAddrInfo[1].IpAddr];
                                }
                                else
                                {
                                    found = new List<DeviceInfo>();
                                    m_CheckIpDuplicateHash.Add(recSetup.IpAddrInfo[1].IpAddr, found);
                                }
                                found.Add(devInfoTmp);
                            }
                        }
                    }
                    else if ((int)eSaDeviceKinds.Camera == devInfoTmp.DeviceType)
                    {	// Camera
                        camSetup = (PropCamera)devInfoTmp.UserSetupProperty;
                        if ((SADeviceProperty.CreateTypes.OnLine == camSetup.CreateType)
                            && (camSetup.IpAddrInfo.IpAddr != 0))
                        {
                            if (m_CheckIpDuplicateHash.ContainsKey(camSetup.IpAddrInfo.IpAddr))
                            {
                                found = (List<DeviceInfo>)m_CheckIpDuplicateHash[camSetup.IpAddrInfo.IpAddr];
                            }
                            else
                            {
                                found = new List<DeviceInfo>();
                                m_CheckIpDuplicateHash.Add(camSetup.IpAddrInfo.IpAddr, found);
                            }
                            found.Add(devInfoTmp);
                        }
                    }
                }

                int nSize;
                bool bEncoderFlg;
                foreach (DictionaryEntry de in m_CheckIpDuplicateHash)
                {
                    found = (List<DeviceInfo>)de.Value;

                    nSize = found.Count;
                    // Several entries on one address are a clash unless all are encoder models,
                    // which are stored as several entries at one address.
                    if (1 != nSize)
                    {
                        // 同一IPが複数ある場合
                        bEncoderFlg = true;
                        for (int i = 0; i < nSize; i++)
                        {
                            devInfoTmp = found[i];
                            // ModelNo here is the DeviceInfo's own model number, tested against
                            // both encoder lists.
                            if (!IsEncoder(devInfoTmp.ModelNo))
                            {
                                bEncoderFlg = false;
                                break;
                            }
                        }

                        if (!bEncoderFlg)
                        {
                            for (int i = 0; i < nSize; i++)
                            {
                                devInfoTmp = found[i];
                                if ((int)eSaDeviceKinds.Recorder == devInfoTmp.DeviceType)
                                {
                                    recSetup = (PropRecorder)devInfoTmp.UserSetupProperty;
                                    // A recorder is marked only when the shared address is its
                                    // PC-side address; a clash on its other address alone leaves
                                    // it unmarked. Unknown devices keep their state.
                                    if ((SADeviceProperty.DeviceStates.UnknownDevice != recSetup.DeviceStatus)
                                        && recSetup.IsValidPCPort()
                                        && ((int)de.Key == recSetup.IpAddrInfo[1].IpAddr))
                                    {
                                        // Marking the stored property object also changes how the
                                        // store shows this recorder, since UserSetupProperty is
                                        // the object written.
                                        recSetup.DeviceStatus = SADeviceProperty.DeviceStates.Duplicated;
                                    }
                                }
                                else
                                {
                                    camSetup = (PropCamera)devInfoTmp.UserSetupProperty;
                                    if (SADeviceProperty.DeviceStates.UnknownDevice != camSetup.DeviceStatus)
                                    {
                                        // A camera is marked on any shared address, because it has
                                        // only one.
                                        camSetup.DeviceStatus = SADeviceProperty.DeviceStates.Duplicated;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception ends the whole pass with one error entry; changes already made to
                // the store are kept.
                SharedInstance.AppLog.Write(ex.ToString());
                MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, 30003);
            }
        }

        public void DownloadThumbnailImage(DeviceInfo[] taretDeviceInfos)
        {
            List<Thread> threads = new List<Thread>();
            // At most three snapshots are read at once, and the count starts at zero so that every
            // worker waits for the release below.
            m_thumbSemaphore = new Semaphore(0, 3);

            #region The first device's download state checking

            // taretDeviceInfos must not be null; its Length is read without a check.
            int nCount = taretDeviceInfos.Length;
            PropCamera camTmp = null;
            Thread thumbThread = null;
            Bitmap imageTmp = null;
            // Every skipped device still advances the bar, so the total matches the device count.
            for (int i = 0; i < nCount; i++)
            {
                // Is it camera?
                if ((int)eSaDeviceKinds.Camera != taretDeviceInfos[i].DeviceType)
                {
                    MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
                    continue;
                }
                if (null == taretDeviceInfos[i].UserSetupProperty)
                {
                    MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
                    continue;
                }
                // Only entries of type Camera that carry a setup property reach this point.
                camTmp = (PropCamera)taretDeviceInfos[i].UserSetupProperty;

                if (SADeviceProperty.DeviceStates.SUCCESS != camTmp.DeviceStatus)
                {
                    // The status is already known, so a matching error image is shown and no
                    // thread is started. AUTH_ERROR gives the account image, FILE_ERROR the
                    // timeout image.
                    if (SADeviceProperty.DeviceStates.AUTH_ERROR == camTmp.DeviceStatus)
                    {
                        imageTmp = SystemAdmin.Properties.Resources.ThumbErrUserAcct;
                    }
                    else if (SADeviceProperty.DeviceStates.FILE_ERROR == camTmp.DeviceStatus)
                    {
                        imageTmp = SystemAdmin.Properties.Resources.ThumbErrTimeout;
                    }
                    else
                    {
                        imageTmp = SystemAdmin.Properties.Resources.ThumbErr;
                    }
                    WizRegistCamera.SetCameraThumbImage(camTmp, imageTmp);
                    WizRegistCamera.UpdateThumbnail(camTmp.IpAddrInfo.IpAddr, camTmp.ModelNo, imageTmp);
                    continue;
                }
                // for limiter
                if (SADeviceProperty.DeviceStates.TargetFound == camTmp.DeviceStatus)
                {
                    continue;
                }

                // Create snapshot downloading thread
                thumbThread = new Thread(new ParameterizedThreadStart(DownloadCameraThumbImageThread));
                threads.Add(thumbThread);

                // The worker starts now but blocks on m_thumbSemaphore until the release below.
                thumbThread.Start(camTmp);
            }

            #endregion

            Thread.Sleep(300);

            #region 残りは並列にダウンロード

            if (0 < threads.Count)
            {
                // At most 3 snapshots download at once. The count starts at zero, so none begin
                // until all threads exist.
                m_thumbSemaphore.Release((threads.Count > 3) ? 3 : threads.Count);

                nCount = threads.Count;
                for (int nLoop = 0; nLoop < nCount; nLoop++)
                {
                    if (MainApp.MainForm.IsCancledProgressForm)
                    {
                        for (; nLoop < nCount; nLoop++)
                        {
                            // 打ち切り
                            threads[nLoop].Abort();
                        }
                        break;
                    }

                    // Each joined worker adds one progress step. Together with the skipped entries
                    // above, that makes one step per input device unless the run is cancelled.
                    threads[nLoop].Join();
                    MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
                }
            }
            #endregion
            // Set to null only after every worker has been joined or aborted, because the workers
            // release this semaphore on exit.
            m_thumbSemaphore = null;
        }

        protected void DownloadCameraThumbImageThread(Object param)
        {
            // The slot is released on the early return and at the end; the catch lets exceptions
            // reach the final release.
            m_thumbSemaphore.WaitOne();
            int nRet;
            PropCamera camTmp = (PropCamera)param;
            try
            {
                // Cancelled runs and Disabled cameras give up their slot at once and leave the
                // thumbnail unchanged.
                if (MainApp.MainForm.IsCancledProgressForm || (SADeviceProperty.DeviceStates.Disabled == camTmp.DeviceStatus))
                {
                    m_thumbSemaphore.Release();
                    return;
                }

                Bitmap image = null;
                // The snapshot is read through MainApp.DeviceControl, at 160×120 size, with the
                // camera's stored admin login.
                nRet = MainApp.DeviceControl.GetCameraThumbImage(camTmp,
                                        eSaImageCaptureSizeKinds.S160x120,
                                        ref image);
                // The detail code is taken from the full result, and only the failure branch below
                // uses it.
                int nDetailErr = DeviceCtrl.GetDllErrDetail(nRet);
                if (!DeviceCtrl.IsSuccess(nRet))
                {
                    // Here detail 14 selects the timeout image; GetThumbnailThread uses 5003 for
                    // the same image.
                    if (14 == nDetailErr)
                    {	// timeout
                        image = SystemAdmin.Properties.Resources.ThumbErrTimeout;
                    }
                    else if (HttpStatus.UNAUTHORIZED == nDetailErr)
                    {	// userアカウントエラー
                        image = SystemAdmin.Properties.Resources.ThumbErrUserAcct;
                    }
                    else
                    {
                        image = SystemAdmin.Properties.Resources.ThumbErr;
                    }
                }
                // View更新処理
                WizRegistCamera.SetCameraThumbImage(camTmp, image);
                WizRegistCamera.UpdateThumbnail(camTmp.IpAddrInfo.IpAddr, camTmp.ModelNo, image);
            }
            catch (Exception)
            {
                // An exception skips the page update for this camera. It is only logged, and the
                // slot is released below.
                CmnApp.AppLog.Write("Failed to download the snapshot image. ip:" + ConvertIp.ToString(camTmp.IpAddrInfo.IpAddr));
            }

            m_thumbSemaphore.Release();
        }
        #endregion

        public void PingDevices(DeviceInfo[] defInfos)
        {
            int nTargetCnt = defInfos.Length;
            Hashtable ipUsedMap = new Hashtable();

            int nLoop;
            int nPingCnt = 0;
            // The array is sized for every input and trimmed after the loop to the number of
            // distinct valid addresses.
            PingData[] pingDataArry = new PingData[nTargetCnt];
            for (nLoop = 0; nLoop < nTargetCnt; nLoop++)
            {
                if (null == defInfos[nLoop].UserSetupProperty)
                {
                    continue;
                }
                // Invalid addresses are marked Disabled without being pinged.
                int nRet = CheckParam.IpValid(defInfos[nLoop].IpAddrInfo.IpAddr, 0/*nSubnet*/, 0/*nGateway*/, 1/*nCheck: IP*/);
                // IpValid returns 0 for an acceptable address; any other result leaves the device
                // unpinged.
                if (0 != nRet)
                {	// 不正アドレスはpingできないのでステータスだけ設定
                    if ((int)eSaDeviceKinds.Recorder == defInfos[nLoop].DeviceType)
                    {
                        ((PropRecorder)defInfos[nLoop].UserSetupProperty).DeviceStatus = SADeviceProperty.DeviceStates.Disabled;
                    }
                    else
                    {
                        ((PropCamera)defInfos[nLoop].UserSetupProperty).DeviceStatus = SADeviceProperty.DeviceStates.Disabled;
                    }
                    continue;
                }
                // One ping per address. Later devices at the same address get no status here; the
                // caller spreads it with ApplyAllDeviceState.
                if (!ipUsedMap.ContainsKey(defInfos[nLoop].IpAddrInfo.IpAddr))
                {
                    pingDataArry[nPingCnt] = new PingData(defInfos[nLoop].IpAddrInfo.IpAddr);
                    // Param carries the DeviceInfo through the ping, so the result loop below can
                    // find whose status to set.
                    pingDataArry[nPingCnt].Param = defInfos[nLoop];
                    nPingCnt++;

                    ipUsedMap.Add(defInfos[nLoop].IpAddrInfo.IpAddr, defInfos[nLoop]);
                }
            }
            // After trimming, the array holds exactly nPingCnt entries, and both the ping and the
            // result loop rely on that.
            Array.Resize<PingData>(ref pingDataArry, nPingCnt);

            // All addresses are pinged in one batch. Each PingData gets its Result filled in
            // place.
            Ping(ref pingDataArry, 3000);
            DeviceInfo devInfo = null;
            PropRecorder recTmp = null;
            PropCamera camTmp = null;
            for (nLoop = 0; nLoop < nPingCnt; nLoop++)
            {
                devInfo = (DeviceInfo)pingDataArry[nLoop].Param;
                if (null == devInfo.UserSetupProperty)
                {
                    continue;
                }
                if ((int)eSaDeviceKinds.Recorder == devInfo.DeviceType)
                {
                    recTmp = (PropRecorder)devInfo.UserSetupProperty;
                    // A result of 200 (answered) marks the device SUCCESS, anything else Disabled.
                    if (200 == pingDataArry[nLoop].Result)
                    {
                        recTmp.DeviceStatus = SADeviceProperty.DeviceStates.SUCCESS;
                    }
                    else
                    {
                        recTmp.DeviceStatus = SADeviceProperty.DeviceStates.Disabled;
                    }
                }
                else
                {
                    camTmp = (PropCamera)devInfo.UserSetupProperty;
                    if (200 == pingDataArry[nLoop].Result)
                    {
                        camTmp.DeviceStatus = SADeviceProperty.DeviceStates.SUCCESS;
                    }
                    else
                    {
                        camTmp.DeviceStatus = SADeviceProperty.DeviceStates.Disabled;
                    }
                }
            }
        }

        #region download hardware informations
        //保持された他のデバイスから機種型式等の情報を取得する
        private void ThreadDownloadDeviceInformation(Object parm)
        {
            // Each return below releases the slot first; the common exit at the end releases it
            // for the remaining paths.
            m_threadSemaphore.WaitOne();
            int nRet;
            Object[] obj = (Object[])parm;
            eDownloadHardType downloadType = (eDownloadHardType)obj[(int)ThreadParamDownloadDeviceInfo.DownloadType];
            DeviceInfo targetDevInfo = (DeviceInfo)obj[(int)ThreadParamDownloadDeviceInfo.DeviceInfo];

            // A device without a setup property gives up its slot at once and changes no state.
            if (null == targetDevInfo.UserSetupProperty)
            {
                m_threadSemaphore.Release();
                return;
            }

            // Each worker uses its own ProtocolIcmp instead of the shared m_Icmp, since several
            // workers ping at the same time.
            ProtocolIcmp icmp = new ProtocolIcmp();
            #region Recorder detail informations
            if ((int)eSaDeviceKinds.Recorder == targetDevInfo.DeviceType)
            {
                PropRecorder recSetup = (PropRecorder)targetDevInfo.UserSetupProperty;

                // A recorder gets no port check or info read unless the type is Info or ALL. It
                // still reaches the common status spread at the end.
                if (eDownloadHardType.Info == downloadType || eDownloadHardType.ALL == downloadType)
                {
                    SARecControl recCtrl = new SARecControl();
                    // ping success -> keep lan port
                    //                lan->wan
                    // ping failed  -> swith port
                    //                wan->lan
                    bool result = false;
                    // The PC-side port is tried first; if it does not answer, the other port is
                    // pinged.
                    if (recSetup.IsValidPCPort())
                    {
                        nRet = icmp.Ping(recSetup.IpAddrInfo[1].IpAddr);
                        result = icmp.IsSuccess(nRet);
                    }
                    // result stays false when the model has no valid PC port, so such recorders go
                    // straight to the other port.
                    if (result)
                    {
                        if (recSetup.SameSubnet.IpAddr != recSetup.IpAddrInfo[1].IpAddr)
                        {
                            // Remove, switch, re-add: the store is updated with the entry under
                            // its new SameSubnet instead of being changed in place.
                            MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Recorder, recSetup);
                            recSetup.SameSubnet = recSetup.IpAddrInfo[1];
                            MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Recorder, recSetup);
                        }
                    }
                    else
                    {
                        // The other port is tried as a fallback. It decides both whether the
                        // recorder is reachable and which address becomes SameSubnet.
                        nRet = icmp.Ping(recSetup.IpAddrInfo[0].IpAddr);
                        if (!icmp.IsSuccess(nRet))
                        {
                            // Neither port answered. SameSubnet is reset to the same port rule
                            // AddRecorderProperty uses, every entry at the address is marked
                            // Disabled, and the worker exits.
                            if (recSetup.IsValidPCPort())
                            {
                                recSetup.SameSubnet = recSetup.IpAddrInfo[1];
                            }
                            else
                            {
                                recSetup.SameSubnet = recSetup.IpAddrInfo[0];
                            }

                            targetDevInfo.UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.Disabled;
                            MainApp.DevicePropertyCtrl.ApplyAllDeviceState(targetDevInfo.UserSetupProperty.SameSubnet.IpAddr, targetDevInfo.UserSetupProperty.DeviceStatus);
                            // The error is recorded with the Result the DeviceInfo held before
                            // this pass, because no read was made for this device.
                            MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, targetDevInfo.Result, targetDevInfo.IpAddrInfo.IpAddr);

                            m_threadSemaphore.Release();
                            return;
                        }
                        if (recSetup.SameSubnet.IpAddr != recSetup.IpAddrInfo[0].IpAddr)
                        {
                            MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Recorder, recSetup);
                            recSetup.SameSubnet = recSetup.IpAddrInfo[0];
                            MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Recorder, recSetup);
                        }
                    }

                    RecInfo recInfo = null;
                    // The info read uses the SameSubnet chosen by the ping step and the recorder's
                    // stored admin login.
                    targetDevInfo.Result = recCtrl.GetInfo(0, recSetup.SameSubnet, recSetup.LoginAdminUserName, recSetup.LoginAdminPassword, ref recInfo);
                    if (DeviceCtrl.IsSuccess(targetDevInfo.Result))
                    {
                        recSetup.DeviceStatus = SADeviceProperty.DeviceStates.SUCCESS;

                        string version = recInfo.SoftVersion;
                        // ChangeModelNo gives -1 for a name it does not know, and the first check
                        // below handles that case.
                        int modelNo = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, recInfo.Model);

                        // The order of checks decides the status. An unknown model, an HD-series
                        // model (4–11) or a different model clears the version; an unsupported
                        // version keeps it.
                        if (modelNo == -1)
                        {
                            recSetup.DeviceStatus = SADeviceProperty.DeviceStates.UnknownDevice;
                            version = string.Empty;
                        }
                        else if (false != MainApp.DeviceControl.IsModelRecorderHDSeries(modelNo))
                        {
                            recSetup.DeviceStatus = SADeviceProperty.DeviceStates.UnknownDevice;
                            version = string.Empty;
                        }
                        else if (false == IsCorrectRecorderModel(recSetup.ModelNo, recInfo.Model))
                        {
                            recSetup.DeviceStatus = SADeviceProperty.DeviceStates.ProhibitionModel;
                            version = string.Empty;
                        }
                        else if (false == DeviceCtrl.IsSupportedModel(eSaDeviceKinds.Recorder,
                                                                                recSetup.ModelNo,
                                                                                DeviceCtrl.FindVersion.EqualGreater,
                                                                                recSetup.Version))
                        {
                            recSetup.DeviceStatus = SADeviceProperty.DeviceStates.UnknownDevice;
                        }

                        // The firmware differs from the stored version, so the property is rebuilt
                        // for the new version with the user settings copied in. The new object
                        // replaces the old one in the store and in targetDevInfo. This is skipped
                        // for ProhibitionModel.
                        if (recInfo.SoftVersion != recSetup.Version &&
                            SADeviceProperty.DeviceStates.ProhibitionModel != recSetup.DeviceStatus)
                        {
                            // replace setup infomation
                            SADeviceProperty recSetupNew = null;
                            int nRes = SADeviceProperty.CreateInstance(eSaDeviceKinds.Recorder,
                                                                    recSetup.ModelNo,
                                                                    SADeviceProperty.FindVersion.EqualGreater,
                                                                    recInfo.SoftVersion,
                                                                    ref recSetupNew);
                            // The common exit below is skipped, so this path applies UnknownDevice
                            // to the address and releases the slot itself.
                            if (!SADeviceProperty.IsSuccess(nRes))
                            {
                                recSetup.DeviceStatus = SADeviceProperty.DeviceStates.UnknownDevice;
                                MainApp.DevicePropertyCtrl.ApplyAllDeviceState(recSetup.SameSubnet.IpAddr, recSetup.DeviceStatus);
                                m_threadSemaphore.Release();
                                return;
                            }
                            // The pages are told to delete the old object before the store swap,
                            // and again for the new object once it is stored.
                            MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, recSetup);
                            MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, recSetup);
                            PropRecorder temp = (PropRecorder)recSetupNew;
                            // The current settings are copied into temp, which was built for the
                            // new firmware version, so the user's edits carry over.
                            recSetup.Copy(ref temp);
                            temp.SameSubnet = recSetup.SameSubnet;
                            MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Recorder, recSetup);
                            MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Recorder, temp);
                            // This sets SUCCESS after the swap, replacing an UnknownDevice status
                            // from the version check above.
                            temp.DeviceStatus = SADeviceProperty.DeviceStates.SUCCESS;
                            // Both the local and the DeviceInfo reference now point to the new
                            // object, so the MAC and version updates below go to it.
                            targetDevInfo.UserSetupProperty = recSetup = temp;
                            MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, temp);
                            MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, temp);

                            m_bNeedUpdateView = true;
                        }

                        // The stored MAC key is replaced by the reported MAC1 before the pages are
                        // told the address changed.
                        MainApp.DevicePropertyCtrl.UpdateRecorderPropKey(ref recSetup, DeviceProperty.ePropKey.Mac, MainApp.DevicePropertyCtrl.ConvertMacString(recInfo.MAC1));
                        MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.ChangedRecMacAddr, recSetup);

                        // version can be empty here when one of the checks above cleared it, and
                        // that empty value is stored.
                        recSetup.Version = version;
                        recSetup.ModelName = recInfo.Model;
                    }
                    else
                    {
                        // 30002 is taken as an account error; any other failure becomes
                        // FILE_ERROR.
                        if (30002 == targetDevInfo.Result)
                        {	// userアカウントエラー
                            recSetup.DeviceStatus = SADeviceProperty.DeviceStates.AUTH_ERROR;
                        }
                        else
                        {
                            recSetup.DeviceStatus = SADeviceProperty.DeviceStates.FILE_ERROR;
                        }
                        MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, targetDevInfo.Result, targetDevInfo.IpAddrInfo.IpAddr);
                    }
                }
            }
            #endregion

            #region Camera detail informations
            else if ((int)eSaDeviceKinds.Camera == targetDevInfo.DeviceType)
            {
                // Cameras must answer ping first. Otherwise every entry at the address is marked
                // Disabled and nothing else is read.
                int nPingResult = icmp.Ping(targetDevInfo.IpAddrInfo.IpAddr);
                if (!icmp.IsSuccess(nPingResult))
                {
                    MainApp.DevicePropertyCtrl.ApplyAllDeviceState(targetDevInfo.IpAddrInfo.IpAddr, SADeviceProperty.DeviceStates.Disabled);
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, targetDevInfo.Result, targetDevInfo.IpAddrInfo.IpAddr);
                    m_threadSemaphore.Release();
                    return;
                }

                PropCamera camSetup = (PropCamera)targetDevInfo.UserSetupProperty;

                // Without Info or ALL the stored version is not refreshed, and the later steps use
                // the version already held.
                if (eDownloadHardType.Info == downloadType || eDownloadHardType.ALL == downloadType)
                {
                    // ConfirmCameraVersion may replace camSetup with a new instance, so it is
                    // written back to targetDevInfo.
                    ConfirmCameraVersion(ref camSetup, camSetup.LoginAdminUserName, camSetup.LoginAdminPassword);
                    targetDevInfo.UserSetupProperty = camSetup;
                }
                // The account/SD and serial checks run only while the status is still SUCCESS
                // after the version check. The serial check also needs a known camera version.
                if (SADeviceProperty.DeviceStates.SUCCESS == camSetup.DeviceStatus)
                {
                    if ((eDownloadHardType.SdState == downloadType) || (eDownloadHardType.ALL == downloadType))
                    {
                        // This reads the camera's SD status with its stored admin login. It sets
                        // AUTH_ERROR or FILE_ERROR on failure, and for encoders it does so on
                        // every entry at the address.
                        ConfirmAdminUserAccount(camSetup, camSetup.LoginAdminUserName, camSetup.LoginAdminPassword);
                    }
                }
                if ((SADeviceProperty.DeviceStates.SUCCESS == camSetup.DeviceStatus)
                     && (!String.IsNullOrEmpty(camSetup.Version))
                     && ((eDownloadHardType.SerialNo == downloadType) || (eDownloadHardType.ALL == downloadType)))
                {
                    // Runs only when the camera still reports SUCCESS and has a non-empty version.
                    // The serial read depends on the version.
                    ConfirmCameraSerialNo(camSetup, camSetup.Version, camSetup.LoginAdminUserName, camSetup.LoginAdminPassword);
                }
            }
            #endregion

            #region Decoder detail informations
            else if ((int)eSaDeviceKinds.Decoder == targetDevInfo.DeviceType)
            {
                // Decoders must also answer ping before anything else is read. Otherwise every
                // entry at the address is marked Disabled.
                int nPingResult = icmp.Ping(targetDevInfo.IpAddrInfo.IpAddr);
                if (!icmp.IsSuccess(nPingResult))
                {
                    MainApp.DevicePropertyCtrl.ApplyAllDeviceState(targetDevInfo.IpAddrInfo.IpAddr, SADeviceProperty.DeviceStates.Disabled);
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, targetDevInfo.Result, targetDevInfo.IpAddrInfo.IpAddr);
                    m_threadSemaphore.Release();
                    return;
                }

                PropDecoder decoderSetup = (PropDecoder)targetDevInfo.UserSetupProperty;

                if (eDownloadHardType.Info == downloadType || eDownloadHardType.ALL == downloadType)
                {
                    // state begins as SUCCESS and is written to the decoder only at the end of
                    // this block, so the checks can demote it one step at a time.
                    SADeviceProperty.DeviceStates state = SADeviceProperty.DeviceStates.SUCCESS;
                    DeviceCtrl.StGetInfo camInfo = null;
                    // A static GetInfo is used for decoders, with an explicit HTTP port instead of
                    // the InfoIpAddr the recorder and camera reads take.
                    nRet = DeviceCtrl.GetInfo(eSaDeviceKinds.Decoder,
                        decoderSetup.IpAddrInfo.IpAddr,
                        decoderSetup.IpAddrInfo.HttpPortNo,
                        decoderSetup.LoginAdminUserName,
                        decoderSetup.LoginAdminPassword,
                        ref camInfo);

                    if (DeviceCtrl.IsSuccess(nRet))
                    {
                        // A name that ChangeModelNo does not know makes the device UnknownDevice,
                        // and the version check is then skipped.
                        int modelNo = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Decoder, camInfo.name);
                        if (-1 == modelNo)
                        {
                            state = SADeviceProperty.DeviceStates.UnknownDevice;
                        }
                        if ((SADeviceProperty.DeviceStates.SUCCESS == state)
                            && (false == DeviceCtrl.IsSupportedModel(eSaDeviceKinds.Decoder,
                                                                                decoderSetup.ModelNo,
                                                                                DeviceCtrl.FindVersion.EqualGreater,
                                                                                camInfo.ver)))
                        {
                            state = SADeviceProperty.DeviceStates.UnknownDevice;
                        }

                        // The MAC key is updated on the current object, before a possible
                        // replacement by a property built for the new version.
                        MainApp.DevicePropertyCtrl.UpdatePropertyKeyDecoder(decoderSetup, DeviceProperty.ePropKey.Mac, MainApp.DevicePropertyCtrl.ConvertMacString(camInfo.mac));
                        if ((camInfo.ver != decoderSetup.Version) || (SADeviceProperty.DeviceStates.ProhibitionModel == state))
                        {
                            SADeviceProperty pDecoderSetupNew = null;
                            nRet = SADeviceProperty.CreateInstance(eSaDeviceKinds.Decoder,
                                                                decoderSetup.ModelNo,
                                                                SADeviceProperty.FindVersion.EqualGreater,
                                                                camInfo.ver,
                                                                ref pDecoderSetupNew);
                            if (!SADeviceProperty.IsSuccess(nRet))
                            {
                                decoderSetup.DeviceStatus = SADeviceProperty.DeviceStates.UnknownDevice;
                            }
                            else
                            {
                                ((PropDecoder)pDecoderSetupNew).SetValue(decoderSetup);
                                MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Decoder,
                                                                                decoderSetup);
                                MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Decoder,
                                                                                pDecoderSetupNew);
                                decoderSetup = (PropDecoder)pDecoderSetupNew;
                                m_bNeedUpdateView = true;
                            }
                        }
                        // These writes go to whichever object decoderSetup now refers to, the
                        // replacement when one was built.
                        decoderSetup.ModelName = camInfo.name;
                        decoderSetup.SameSubnet.MacAddr = MainApp.DevicePropertyCtrl.ConvertMacString(camInfo.mac);
                        decoderSetup.Version = camInfo.ver;
                        decoderSetup.SerialNo = camInfo.serialNo;
                    }
                    else
                    {
                        // A failed read clears the name, version and serial, so stale values from
                        // an earlier read are not shown.
                        decoderSetup.ModelName = string.Empty;
                        decoderSetup.Version = string.Empty;
                        decoderSetup.SerialNo = string.Empty;
                        state = SADeviceProperty.DeviceStates.FILE_ERROR;
                    }
                    decoderSetup.DeviceStatus = state;
                    // Written back so the status spread at the end reads the replacement object,
                    // not the removed one.
                    targetDevInfo.UserSetupProperty = decoderSetup;
                }
            }
            #endregion
            // Every stored entry at this address gets the final status, so entries sharing the
            // address agree.
            MainApp.DevicePropertyCtrl.ApplyAllDeviceState(targetDevInfo.UserSetupProperty.SameSubnet.IpAddr, targetDevInfo.UserSetupProperty.DeviceStatus);
            m_threadSemaphore.Release();
        }

        /// <summary>
        /// 指定したカメラのadmin userが設定されているか確認する
        /// </summary>
        /// <param name="propCam"></param>
        /// <param name="strAdminUserName"></param>
        /// <param name="strAdminPassword"></param>
        /// <returns></returns>
        public int ConfirmAdminUserAccount(PropCamera propCam,  // reference object:copy only 'DeviceStatus'
                                            string strAdminUserName,
                                            string strAdminPassword)
        {
            // A null camera gives 30002 after the message box and changes no state.
            if (propCam == null)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.ConfirmAdminUserAccount",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return 30002;
            }

            // state starts from the current status. Both branches below overwrite it, so the
            // starting value is never the result.
            SADeviceProperty.DeviceStates state = propCam.DeviceStatus;
            SACamControl camCtrl = new SACamControl();

            int nAccountExists = -1;	// initial is invalid
            int nRet = camCtrl.GetSdStatus(propCam.ModelNo,
                                        propCam.IpAddrInfo,
                                        strAdminUserName,
                                        strAdminPassword,
                                        ref nAccountExists);
            // Success is judged only from the returned code.
            if (DeviceCtrl.IsSuccess(nRet))
            {	// success

                state = SADeviceProperty.DeviceStates.SUCCESS;
                nRet = 0;
            }
            else
            {
                // The HTTP detail code separates an account rejection from every other failure.
                int nDetailErr = DeviceCtrl.GetDllErrDetail(nRet);
                if (HttpStatus.UNAUTHORIZED == nDetailErr)
                {	// userアカウントエラー
                    state = SADeviceProperty.DeviceStates.AUTH_ERROR;
                }
                else
                {
                    state = SADeviceProperty.DeviceStates.FILE_ERROR;
                }
                MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, nRet, propCam.IpAddrInfo.IpAddr);
                // The caller gets 30000 for any failure; the underlying code has already been
                // recorded in ErrorInfo.
                nRet = 30000;
            }

            // For encoders the status goes to every encoder-model entry stored at the same
            // address, not only to propCam.
            if (IsEncoder(propCam.ModelNo))
            {
                PropCamera camera = null;
                for (int i = 0; i < m_nNt304Models.Length; i++)
                {
                    // This overload finds a stored camera by address object and model number, and
                    // returns it through the ref argument.
                    if (MainApp.DevicePropertyCtrl.FindPropertyCamera(propCam.IpAddrInfo, m_nNt304Models[i], ref camera))
                    {
                        camera.DeviceStatus = state;
                    }
                }
                for (int i = 0; i < m_nNt314Models.Length; i++)
                {
                    if (MainApp.DevicePropertyCtrl.FindPropertyCamera(propCam.IpAddrInfo, m_nNt314Models[i], ref camera))
                    {
                        camera.DeviceStatus = state;
                    }
                }
            }
            else
            {
                propCam.DeviceStatus = state;
            }

            return nRet;
        }

        /// <summary>
        /// propCam may come back as a different object: when the version differs or the model is
        /// prohibited, a property built for the reported version replaces it in the store. Returns
        /// 0 on success, and also when that replacement cannot be built (status UnknownDevice).
        /// Returns 30000 when the device cannot be read and 30002 for null.
        /// </summary>
        public int ConfirmCameraVersion(ref PropCamera propCam, // call by current object:copy only 'DeviceStatus'
                                        string strAdminUserName,
                                        string strAdminPassword)
        {
            // A null camera gives 30002 after the message box, and the ref is left unchanged.
            if (propCam == null)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.ConfirmCameraVersion",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return 30002;
            }

            SADeviceProperty.DeviceStates state = propCam.DeviceStatus;
            SACamControl camCtrl = new SACamControl();
            CamInfo camInfo = null;
            SADeviceProperty propCamNew = null;
            // The read uses the given credentials, not the ones stored on the camera.
            int nRet = camCtrl.GetInfo(1,
                                        propCam.IpAddrInfo,
                                        strAdminUserName,
                                        strAdminPassword,
                                        ref camInfo);
            if (DeviceCtrl.IsSuccess(nRet))
            {	// success
                state = SADeviceProperty.DeviceStates.SUCCESS;
                // ChangeModelNo returning -1 means the reported name is unknown.
                int modelNo = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Camera, camInfo.Model);
                if (-1 == modelNo)
                {
                    state = SADeviceProperty.DeviceStates.UnknownDevice;
                }
                else if (false == IsCorrectCameraModel(propCam.ModelNo, camInfo.Model))
                {
                    state = SADeviceProperty.DeviceStates.ProhibitionModel;
                }
                if ((SADeviceProperty.DeviceStates.SUCCESS == state)
                    && (false == DeviceCtrl.IsSupportedModel(eSaDeviceKinds.Camera,
                                                                            propCam.ModelNo,
                                                                            DeviceCtrl.FindVersion.EqualGreater,
                                                                            camInfo.Version)))
                {
                    state = SADeviceProperty.DeviceStates.UnknownDevice;
                }
                // A property for the reported version is built when the version differs, or when
                // the model is prohibited.
                if ((camInfo.Version != propCam.Version) || (SADeviceProperty.DeviceStates.ProhibitionModel == state))
                {
                    nRet = SADeviceProperty.CreateInstance(eSaDeviceKinds.Camera,
                                                        propCam.ModelNo,
                                                        SADeviceProperty.FindVersion.EqualGreater,
                                                        camInfo.Version,
                                                        ref propCamNew);
                    if (!SADeviceProperty.IsSuccess(nRet))
                    {
                        propCam.DeviceStatus = SADeviceProperty.DeviceStates.UnknownDevice;
                        return 0;
                    }
                    ((PropCamera)propCamNew).SetValue(propCam);
                    MainApp.DevicePropertyCtrl.RemoveDeviceProperty(eSaDeviceKinds.Camera, propCam);
                    MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Camera, propCamNew);
                    // The caller's reference now points to the stored replacement;
                    // ThreadDownloadDeviceInformation writes it back into its DeviceInfo.
                    propCam = (PropCamera)propCamNew;
                    m_bNeedUpdateView = true;
                }
                // The MAC key is updated on the object now in the store.
                MainApp.DevicePropertyCtrl.UpdatePropertyKeyCamera(propCam, DeviceProperty.ePropKey.Mac, MainApp.DevicePropertyCtrl.ConvertMacString(camInfo.MAC));

                nRet = 0;
            }
            else
            {
                int nDetailErr = DeviceCtrl.GetDllErrDetail(nRet);
                if (HttpStatus.UNAUTHORIZED == nDetailErr)
                {	// userアカウントエラー
                    state = SADeviceProperty.DeviceStates.AUTH_ERROR;
                }
                else
                {
                    state = SADeviceProperty.DeviceStates.FILE_ERROR;
                }
                MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, nRet, propCam.IpAddrInfo.IpAddr);
                nRet = 30000;
            }
            // For encoders, version, name and status are copied to every encoder-model entry at
            // the address.
            if (IsEncoder(propCam.ModelNo))
            {
                int[] encoders = GetEncoderModels();
                PropCamera otherModelCamera = null;

                for (int i = 0; i < encoders.Length; i++)
                {
                    // This overload finds a stored camera by numeric address and model, unlike
                    // ConfirmAdminUserAccount, which passes the address object.
                    if (MainApp.DevicePropertyCtrl.FindPropertyCamera(propCam.IpAddrInfo.IpAddr, encoders[i], ref otherModelCamera))
                    {
                        // camInfo is null only when reading the device failed; version and model
                        // name are then cleared.
                        if (null == camInfo)
                        {
                            otherModelCamera.Version = string.Empty;
                            otherModelCamera.ModelName = string.Empty;
                        }
                        else
                        {
                            otherModelCamera.Version = camInfo.Version;
                            otherModelCamera.ModelName = camInfo.Model;
                        }
                        otherModelCamera.DeviceStatus = state;
                    }
                }
            }
            else
            {
                if (null == camInfo)
                {
                    propCam.Version = string.Empty;
                    propCam.ModelName = string.Empty;
                }
                else
                {
                    propCam.Version = camInfo.Version;
                    propCam.ModelName = camInfo.Model;
                }
                propCam.DeviceStatus = state;
            }
            return nRet;
        }

        /// <summary>
        /// Exact match only. An unknown name gives -1, which matches only an nModelNo of -1.
        /// </summary>
        public static bool IsCorrectRecorderModel(int nModelNo, string strModelName)
        {
            int modelNo = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, strModelName);
            if (modelNo != nModelNo)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// True for an exact match, for two models from the same encoder list, and for models 3 and
        /// 4 in either order.
        /// </summary>
        public bool IsCorrectCameraModel(int nModelNo, string strModelName)
        {
            // ChangeModelNo gives -1 for an unknown name. -1 is in neither encoder list, so an
            // unknown name matches only an nModelNo of -1.
            int modelNo = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Camera, strModelName);
            if (modelNo == nModelNo)
            {
                return true;
            }

            bool isCorrect = false;
            if (IsEncoder(nModelNo))
            {
                // Both numbers must come from the same list. For example, 13 and 15 match, but 13
                // and 18 do not.
                if ((IsCameraNT304(modelNo) && IsCameraNT304(nModelNo)) || (IsCameraNT314(modelNo) && IsCameraNT314(nModelNo)))
                    isCorrect = true;
            }
            else if ((3 == nModelNo && 4 == modelNo) || (4 == nModelNo && 3 == modelNo))
            {
                isCorrect = true;
            }

            return isCorrect;
        }

        public int ConfirmCameraSerialNo(PropCamera propCam,   // call by current object:copy only 'DeviceStatus'
                                            string strCamVersion,
                                            string strAdminUserName,
                                            string strAdminPassword)
        {
            if (propCam == null)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.ConfirmCameraSerialNo",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return 30002;
            }

            // state starts from the current status, but both branches below replace it.
            SADeviceProperty.DeviceStates state = propCam.DeviceStatus;
            SACamControl camCtrl = new SACamControl();
            string serialNo = null;
            int nRet = camCtrl.GetSerialNo(propCam.ModelNo,
                                            propCam.Version,
                                            propCam.IpAddrInfo,
                                            propCam.LoginAdminUserName,
                                            propCam.LoginAdminPassword,
                                            ref serialNo);
            // The detail code is taken before the check, because it can accept a failing result as
            // success.
            int nErrCode = DeviceCtrl.GetDllErrDetail(nRet);
            // Detail code 5011 is accepted as success. serialNo is stored as the call left it,
            // which may be null.
            if (DeviceCtrl.IsSuccess(nRet) || (5011 == nErrCode))
            {	// success
                state = SADeviceProperty.DeviceStates.SUCCESS;

                nRet = 0;
            }
            else
            {
                // Any other failure is FILE_ERROR; this read has no separate account-error status.
                state = SADeviceProperty.DeviceStates.FILE_ERROR;
                MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD_HARDWARE_INFO, nRet, propCam.IpAddrInfo.IpAddr);
                nRet = 30000;
            }
            // For encoders, the serial number and status go to every encoder-model entry at the
            // address.
            if (IsEncoder(propCam.ModelNo))
            {
                // The serial number and status are pushed to each of the ten encoder model numbers
                // found at this address.
                int[] encoders = GetEncoderModels();
                int nNum = encoders.Length;
                PropCamera otherModelCamera = null;
                for (int i = 0; i < nNum; i++)
                {
                    if (MainApp.DevicePropertyCtrl.FindPropertyCamera(propCam.IpAddrInfo, encoders[i], ref otherModelCamera))
                    {
                        otherModelCamera.SerialNo = serialNo;
                        otherModelCamera.DeviceStatus = state;
                    }
                }
            }
            else
            {
                propCam.SerialNo = serialNo;
                propCam.DeviceStatus = state;
            }
            return nRet;
        }

        /// <summary>
        /// Linear search of the five-entry table.
        /// </summary>
        public bool IsCameraNT304(int nCamModelNo)
        {
            int nNt304Cnt = m_nNt304Models.Length;
            for (int i = 0; i < nNt304Cnt; i++)
            {
                if (nCamModelNo == m_nNt304Models[i])
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsCameraNT314(int nCamModelNo)
        {
            int nNt314Cnt = m_nNt314Models.Length;
            for (int i = 0; i < nNt314Cnt; i++)
            {
                if (nCamModelNo == m_nNt314Models[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True for any model in either encoder table.
        /// </summary>
        public bool IsEncoder(int nCamModelNo)
        {
            if (IsCameraNT304(nCamModelNo))
            {
                return true;
            }
            if (IsCameraNT314(nCamModelNo))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for models 4 through 11 inclusive.
        /// </summary>
        public bool IsModelRecorderHDSeries(int modelNo)
        {
            bool result = (5 == modelNo || 6 == modelNo || 7 == modelNo ||
                            8 == modelNo || 9 == modelNo || 4 == modelNo ||
                            10 == modelNo || 11 == modelNo);

            return result;
        }
        #endregion

        #region Device's image properties
        /// <summary>
        /// A null camera gives -1 after the message box, and bmp is left as the caller passed it.
        /// </summary>
        public int GetCameraThumbImage(PropCamera propCam,
                                        eSaImageCaptureSizeKinds imageQuality,
                                        ref Bitmap bmp)
        {
            if (propCam == null)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.GetCameraThumbImage",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return -1;
            }

            return this.GetCameraThumbImage(propCam.IpAddrInfo,
                                            propCam.ModelNo,
                                            propCam.LoginAdminUserName,
                                            propCam.LoginAdminPassword,
                                            imageQuality,
                                            ref bmp);
        }

        public int GetCameraThumbImage(InfoIpAddr IpAddr,
                                        int nModel,
                                        string strUser,
                                        string strPass,
                                        eSaImageCaptureSizeKinds imageQuality,
                                        ref Bitmap bmp)
        {
            // bmp is cleared first, so a failed read never hands back the caller's earlier bitmap.
            bmp = null;
            int nRet;

            // Models 12–15 pass a 1-based selector: 12 gives 1, 15 gives 4. Model 16 falls to the
            // last branch.
            if (((int)ModelCamera.NT304_V1 <= nModel) && ((int)ModelCamera.NT304_V4 >= nModel))
            {
                // The selector is the model's position within the first four entries of its list.
                int nCamSelectMemu = nModel - (int)ModelCamera.NT304_V1 + 1;
                nRet = this.m_ThumbnailCamCtrl.GetSnapshotCameraImage(IpAddr,
                                                                        strUser,
                                                                        strPass,
                                                                        nModel,
                                                                        nCamSelectMemu,
                                                                        imageQuality,
                                                                        ref bmp);
            }
            else if (((int)ModelCamera.NT314_V1 <= nModel) && ((int)ModelCamera.NT314_V4 >= nModel))
            {
                nRet = this.m_ThumbnailCamCtrl.GetSnapshotCameraImage(IpAddr,
                                                                        strUser,
                                                                        strPass,
                                                                        nModel,
                                                                        imageQuality,
                                                                        ref bmp);
            }
            else
            {
                nRet = this.m_ThumbnailCamCtrl.GetSnapshotCameraImage(IpAddr,
                                                                        strUser,
                                                                        strPass,
                                                                        nModel,
                                                                        imageQuality,
                                                                        ref bmp);
            }
            return nRet;
        }
        #endregion

        #region Device's hardware properties
        /// <summary>
        /// Rebuilds the store from each recorder's summary. It clears ErrorInfo and every stored
        /// device, creates recorder and registered-camera properties, pings each address once, and
        /// reads hardware details only if something answered. Returns false if any error was
        /// recorded.
        /// </summary>
        public bool DownloadRecorderSummary(DeviceInfo[] TargetDevInfoCollection)
        {
            // Every previous error, download list and stored device is cleared. The result
            // reflects only this summary run.
            MainApp.ErrorInfo.Clear();

            MainApp.DeviceControl.ClearAll();
            MainApp.DevicePropertyCtrl.ClearAll();

            int nTmpRet;
            int nTargetCount = TargetDevInfoCollection.Length;
            m_RecStruct.Clear();
            // The bar is moved to 5 before the summary downloads and to 20 after the ping.
            // DownloadHardInfo then spreads the remaining 80.
            MainApp.MainForm.SetProgressBarPos(5);

            #region Download rec property

            SARecControl recCtrl = new SARecControl();
            int nLoop;
            DeviceInfo targetInfo = null;
            RecorderStructure recStructTmp = null;
            // The ticked recorder of each downloaded structure, whose account the rebuilt recorder takes.
            List<DeviceInfo> recTargetInfos = new List<DeviceInfo>();
            for (nLoop = 0; nLoop < nTargetCount; nLoop++)
            {
                targetInfo = TargetDevInfoCollection[nLoop];
                if (null == targetInfo)
                {
                    continue;
                }
                recStructTmp = null;
                // Each summary is read with the credentials from its DeviceInfo. A failure is
                // recorded and that recorder is left out.
                nTmpRet = recCtrl.DownloadRecorderStructure(targetInfo.ModelNo, targetInfo.IpAddrInfo, targetInfo.UserName, targetInfo.Password, ref recStructTmp);
                if (!DeviceCtrl.IsSuccess(nTmpRet))
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.DOWNLOAD, nTmpRet, targetInfo.IpAddrInfo.IpAddr);
                    continue;
                }

                // m_RecStruct and recTargetInfos grow together, so index nLoop in the next loop
                // finds the DeviceInfo for the same recorder.
                m_RecStruct.Add(recStructTmp);
                recTargetInfos.Add(targetInfo);
            }
            #endregion

            SADeviceProperty propDev = null;
            PropRecorder propRcd = null;
            PropCamera propCam = null;
            int nSize = m_RecStruct.Count;
            for (nLoop = 0; nLoop < nSize; nLoop++)
            {
                recStructTmp = m_RecStruct[nLoop];
                // The recorder's model number comes from the name in its own summary, not from the
                // ticked DeviceInfo.
                nTmpRet = SADeviceProperty.CreateInstance(eSaDeviceKinds.Recorder,
                                                    DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Recorder, recStructTmp.RecInfo.m_strRecModel),
                                                    ref propDev);
                // If the property cannot be built, that recorder and its registered cameras are
                // left out of the store.
                if (SADeviceProperty.IsSuccess(nTmpRet))
                {
                    propRcd = (PropRecorder)propDev;

                    // Index 0 takes the address object reported in the summary. Index 1 receives
                    // only its port.
                    propRcd.IpAddrInfo[0] = recStructTmp.RecInfo.m_RecIpAddr;
                    propRcd.IpAddrInfo[1].HttpPortNo = recStructTmp.RecInfo.m_RecIpAddr.HttpPortNo;
                    // Index 0 takes the PC's mask, so later subnet checks compare against the PC's
                    // network.
                    propRcd.IpAddrInfo[0].SubnetIpAddr = MainApp.MySubnetMask;
                    propRcd.SameSubnet = (propRcd.IpAddrInfo[0]);
                    // Marked OnLine, so the reconciliation in DownloadHardInfo does not re-type it
                    // and the duplicate check counts it.
                    propRcd.CreateType = SADeviceProperty.CreateTypes.OnLine;
                    propRcd.LoginAdminUserName = recTargetInfos[nLoop].UserName;
                    propRcd.LoginAdminPassword = recTargetInfos[nLoop].Password;

                    int nRegistCameraCount = recStructTmp.RegistCamInfo.Count;
                    for (int k = 0; k < nRegistCameraCount; k++)
                    {
                        // Each slot gets a new camera object. Only slots with a non-zero address
                        // are stored.
                        propCam = new PropCamera();
                        propCam.IpAddrInfo.IpAddr = recStructTmp.RegistCamInfo[k].IPv4Address;

                        // Registration slots with address 0 are empty and skipped. Slot k is kept,
                        // so RegistCamera indices follow the recorder's list.
                        if (0 != propCam.IpAddrInfo.IpAddr)
                        {
                            propCam.ModelNo = DeviceInfoBasic.ChangeModelNo(eSaDeviceKinds.Camera,
                                                                        recStructTmp.RegistCamInfo[k].ModelName);
                            propCam.IpAddrInfo.HttpPortNo = recStructTmp.RegistCamInfo[k].HttpPortNo;
                            propCam.LoginAdminUserName = recStructTmp.RegistCamInfo[k].UserName;
                            propCam.LoginAdminPassword = recStructTmp.RegistCamInfo[k].Password;
                            propCam.Title = recStructTmp.RegistCamInfo[k].CameraTitle;

                            MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Camera, propCam);
                            // The same camera object is stored and referenced from the recorder's
                            // slot, so status changes made later through the store show up on the
                            // recorder too.
                            propRcd.RegistCamera[k] = propCam;
                            propRcd.RegistCamera[k].m_bRegistCamera = true;
                        }
                    }

                    // The recorder is added after its cameras, so its registered cameras are
                    // already in the store.
                    MainApp.DevicePropertyCtrl.AddDeviceProperty(eSaDeviceKinds.Recorder, propRcd);
                }
            }

            // The device list is read back from the store, so it holds the recorders and cameras
            // added above.
            DeviceInfo[] oldDevInfos = MainApp.DevicePropertyCtrl.GetTargetDeviceInfoCollection();

            Hashtable pingIpAddrKeysHashtable = new Hashtable();
            nTargetCount = oldDevInfos.Length;
            // 代表users重複を削除する
            propRcd = null;
            propCam = null;
            int nKeyIpAddr = 0;
            // One entry per address: recorders are keyed by SameSubnet and cameras by their own
            // address, and the first entry wins.
            for (nLoop = 0; nLoop < nTargetCount; nLoop++)
            {
                if (oldDevInfos[nLoop].DeviceType == (int)eSaDeviceKinds.Recorder)
                {   //rec
                    propRcd = (PropRecorder)oldDevInfos[nLoop].UserSetupProperty;
                    nKeyIpAddr = propRcd.SameSubnet.IpAddr;
                }
                else
                { //cam
                    propCam = (PropCamera)oldDevInfos[nLoop].UserSetupProperty;
                    nKeyIpAddr = propCam.IpAddrInfo.IpAddr;
                }
                if (!pingIpAddrKeysHashtable.ContainsKey(nKeyIpAddr))
                {

                    pingIpAddrKeysHashtable.Add(nKeyIpAddr, oldDevInfos[nLoop]);
                }
            }
            // GC対応のため別の変数へ格納
            int nTmpIntForLoop = 0;
            nTargetCount = pingIpAddrKeysHashtable.Count;
            DeviceInfo[] pingDistinctDevInfos = new DeviceInfo[nTargetCount];
            foreach (DictionaryEntry de in pingIpAddrKeysHashtable)
            {
                pingDistinctDevInfos[nTmpIntForLoop++] = (DeviceInfo)de.Value;
            }

            // Only one device per address is pinged. The loop below spreads each result to every
            // stored entry at that address.
            MainApp.DeviceControl.PingDevices(pingDistinctDevInfos);
            MainApp.MainForm.SetProgressBarPos(20);
            int nPingSuccessCnt = 0;
            DeviceInfo tmpDevInfo = null;
            nTargetCount = pingDistinctDevInfos.Length;
            for (nLoop = 0; nLoop < nTargetCount; nLoop++)
            {
                tmpDevInfo = pingDistinctDevInfos[nLoop];

                if (null == pingDistinctDevInfos[nLoop].UserSetupProperty)
                {
                    continue;
                }
                // An address that did not answer is marked Disabled on all its entries.
                SADeviceProperty.DeviceStates state = SADeviceProperty.DeviceStates.Disabled;
                if (tmpDevInfo.DeviceType == (int)eSaDeviceKinds.Recorder)
                {
                    propRcd = (PropRecorder)pingDistinctDevInfos[nLoop].UserSetupProperty;
                    if (SADeviceProperty.DeviceStates.SUCCESS == propRcd.DeviceStatus)
                    {
                        nPingSuccessCnt++;
                        state = SADeviceProperty.DeviceStates.SUCCESS;
                    }
                }
                else
                {
                    propCam = (PropCamera)pingDistinctDevInfos[nLoop].UserSetupProperty;
                    if (SADeviceProperty.DeviceStates.SUCCESS == propCam.DeviceStatus)
                    {
                        nPingSuccessCnt++;
                        state = SADeviceProperty.DeviceStates.SUCCESS;
                    }
                }
                MainApp.DevicePropertyCtrl.ApplyAllDeviceState(tmpDevInfo.IpAddrInfo.IpAddr, state);
            }

            if (0 < nPingSuccessCnt)
            {
                // The rest of the bar is split between the devices that answered. At position 20
                // with 4 replies each step is 20; with 3 replies it is 26, leaving 2 unfilled.
                MainApp.DeviceControl.ProgressBarEachIncrementPercent = (100 - MainApp.MainForm.GetProgressBarPos()) / nPingSuccessCnt;
                // Only the representatives are read. Each worker spreads its final status to the
                // other entries at its address.
                MainApp.DeviceControl.DownloadHardInfo(pingDistinctDevInfos, eDownloadHardType.ALL);
            }

            if (MainApp.ErrorInfo.GetCount() > 0)
            {
                return false;
            }

            return true;
        }

        #region for camera SD format
        public void CameraFormatSD(DeviceInfo[] devInfos)
        {
            // devInfos must not be null; its Length is read without a check.
            int nCount = devInfos.Length;
            m_threadSemaphore = new Semaphore(0, 16);

            Thread sdInitThread = null;
            DeviceInfo devInfo;
            List<Thread> threads = new List<Thread>();

            for (int i = 0; i < nCount; i++)
            {
                devInfo = devInfos[i];
                if ((int)eSaDeviceKinds.Camera != devInfo.DeviceType)
                {   // Camera Only
                    continue;
                }
                sdInitThread = new Thread(new ParameterizedThreadStart(CameraFormatSdThread));
                threads.Add(sdInitThread);
                sdInitThread.Start(devInfo);
            }

            int nThreadCnts = threads.Count;
            if (0 < nThreadCnts)
            {
                // Integer division: 3 cameras advance 33 each.
                MainApp.DeviceControl.ProgressBarEachIncrementPercent = 100 / nThreadCnts;
            }

            if (0 < threads.Count)
            {
                m_threadSemaphore.Release((threads.Count > 16) ? 16 : threads.Count);
            }

            for (int nLoop = 0; nLoop < nThreadCnts; nLoop++)
            {
                threads[nLoop].Join();
                // Progress is applied by setting the position directly, one step per joined
                // thread.
                MainApp.MainForm.SetProgressBarPos(MainApp.MainForm.GetProgressBarPos() + MainApp.DeviceControl.ProgressBarEachIncrementPercent);
            }
        }

        public void CameraFormatSdThread(object parm)
        {
            m_threadSemaphore.WaitOne();
            System.Threading.Thread.Sleep(1500);

            m_threadSemaphore.Release();
        }
        #endregion
        #endregion

        #region for device properties control
        /// <summary>
        /// Static, so it reaches the progress step through MainApp.DeviceControl. devInfos entries
        /// must be non-null; only their DnloadDevProperty is used.
        /// </summary>
        public static bool SaveFileDevicePorperties(DeviceInfo[] devInfos, string strLogSavePath)
        {
            if (devInfos == null)
            {
                return false;
            }
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("Enter SaveFileDevicePorperties.");

            int nRet;

            // Per-model counters with 15 recorder and 143 camera model slots. ModelNo indexes them
            // directly, so a model outside 0–14 or 0–142 throws IndexOutOfRangeException.
            int[][] nSeqNoArr = new int[5][];
            nSeqNoArr[0] = new int[15];
            nSeqNoArr[1] = new int[143];
            Array.Clear(nSeqNoArr[0], 0, 0);
            Array.Clear(nSeqNoArr[1], 0, 1);

            string strSavePath = null;
            PropRecorder recSetupPro = null;
            PropCamera camSetupPro = null;
            int nTargetDevCount = devInfos.Length;
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format("      SaveFileDevicePorperties. taget device cnt:{0:d}", nTargetDevCount));
            DeviceFileFormat fileFormat = new DeviceFileFormat();
            DeviceInfo devInfo = null;
            for (int i = 0; i < nTargetDevCount; i++)
            {
                devInfo = devInfos[i];
                // Only devices whose download delivered a property are saved; the rest are skipped
                // without a progress step.
                if (null == devInfo.DnloadDevProperty)
                {
                    continue;
                }
                if ((int)eSaDeviceKinds.Recorder == devInfo.DeviceType)
                {
                    recSetupPro = (PropRecorder)devInfo.DnloadDevProperty;
                    // Only SUCCESS or Default properties are saved. Conversion failures are
                    // recorded and the method still returns true.
                    if ((SADeviceProperty.DeviceStates.SUCCESS != recSetupPro.DeviceStatus) &&
                        (SADeviceProperty.DeviceStates.Default != recSetupPro.DeviceStatus))
                    {
                        continue;
                    }
                    strSavePath = CreatePropertySaveFileName(strLogSavePath,
                                                            (int)eSaDeviceKinds.Recorder,
                                                            recSetupPro.ModelNo,
                                                            recSetupPro.SameSubnet.IpAddr,
                                                            recSetupPro.Version,
                                                            nSeqNoArr[0][recSetupPro.ModelNo]++);

                    // A non-zero result means the file was not written. It is recorded against the
                    // recorder's SameSubnet address.
                    nRet = fileFormat.ConvertRecSetupFile(recSetupPro, strSavePath);
                    if (nRet != 0)
                    {
                        MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.SAVE_DOWNLOAD_PROPERTY, nRet, recSetupPro.SameSubnet.IpAddr);
                    }
                }
                else
                {
                    camSetupPro = (PropCamera)devInfo.DnloadDevProperty;
                    if ((SADeviceProperty.DeviceStates.SUCCESS != camSetupPro.DeviceStatus) &&
                        (SADeviceProperty.DeviceStates.Default != camSetupPro.DeviceStatus))
                    {
                        continue;
                    }

                    strSavePath = CreatePropertySaveFileName(strLogSavePath,
                                                                (int)eSaDeviceKinds.Camera,
                                                                camSetupPro.ModelNo,
                                                                camSetupPro.IpAddrInfo.IpAddr,
                                                                camSetupPro.Version,
                                                                nSeqNoArr[1][camSetupPro.ModelNo]++);

                    nRet = fileFormat.ConvertCamSetupFile(camSetupPro, strSavePath);
                    if (nRet != 0)
                    {
                        MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.SAVE_DOWNLOAD_PROPERTY, nRet, camSetupPro.IpAddrInfo.IpAddr);
                    }
                }
                // One progress step for each device that reached the save attempt, whether the
                // file was written or not.
                MainApp.MainForm.SetProgressBarPos(MainApp.MainForm.GetProgressBarPos() + MainApp.DeviceControl.ProgressBarEachIncrementPercent);
            }
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("Leave SaveFileDevicePorperties.");

            return true;
        }

        /// <summary>
        /// Recorders take their model name from SharedInstance, cameras from SADeviceProperty.
        /// </summary>
        private static string CreatePropertySaveFileName(string strPath,
                                                            int nDeviceType,
                                                            int nModelNo,
                                                            int nIpAddr,
                                                            string strVersion,
                                                            int nSeqNo)
        {
            string strRet;
            string strModelName;
            string strExtention;

            if ((int)eSaDeviceKinds.Recorder == nDeviceType)
            {
                strModelName = SharedInstance.GetModelName(eSaDeviceKinds.Recorder, nModelNo);
                strExtention = "xml";
            }
            else
            {
                strModelName = SADeviceProperty.GetModelName(eSaDeviceKinds.Camera, nModelNo);
                strExtention = "csv";
            }

            // The name is model, underscore, dotted IP, "_v", version, under strPath. Recorders
            // get .xml, cameras .csv.
            strRet = String.Format("{0:s}\\{1:s}_{2:s}_v{3:s}.{4:s}",
                                    strPath, strModelName, ConvertIp.ToString(nIpAddr), strVersion, strExtention);
            return strRet;
        }
        #endregion

        #region for download binding device's informations functons
        /// <summary> create command-unique key </summary>
        /// <param name="nDeviceType"></param>
        /// <param name="IpAddr"></param>
        /// <param name="nModelNo"></param>
        /// <returns></returns>
        protected static string CreateAsyncStateKey(Int32 nDeviceType,
                                                    InfoIpAddr IpAddr,
                                                    Int32 nModelNo)
        {
            // The key is "0" + MAC string + decimal IP + model number, with no separators.
            // nDeviceType is not part of it, so recorder and camera keys for the same MAC, address
            // and model are equal. A null address gives an empty key after the message box.
            String strRet = String.Empty;

            if (IpAddr == null)
            {
                MessageBox.Show("Bad param: " + "CreateAsyncStateKey",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The command index is fixed at 0, so every key begins with "0".
                int nCommandIndex = 0;
                strRet = nCommandIndex.ToString()
                                    + MainApp.DevicePropertyCtrl.ConvertMacString(IpAddr.MacAddr)
                                    + IpAddr.IpAddr.ToString()
                                    + nModelNo.ToString();
            }
            return strRet;
        }
        #endregion

        #region for upload device's commands
        /// <summary>
        /// Uploads edited settings in three stages. First a pass to cameras and decoders, then the
        /// wizard path for recorder models 0–2, then a final pass to every remaining target whose
        /// first pass did not fail. Returns false only for an empty list; per-device results go to
        /// the progress form.
        /// </summary>
        public bool UploadProperties(DeviceInfo[] targetUploadDevices)
        {
            int nUploadWeightPrgrsOfFormatAndCopy = 20; // カードフォーマットとバックアップ要求。 = 20%
            int nUploadWeightPrgrsOfCopyAndUpload = 20; // バックアップ要求とパラメータの送信。 = 20%
            int nUploadWeightPrgrsOfParamUpload = 60;   // パラメータの送信 = 60%
            int nTargetCount = targetUploadDevices.Length;
            // An empty list returns false at once, with no upload started.
            if (0 >= nTargetCount)
            {
                return false;
            }
            // A fresh controller is used for each upload. The first pass's threads and its
            // UploadPropertiesCommon call share it.
            m_camCtrl = new SACamControl();

            int nLoop;
            List<DeviceInfo> recTargets = new List<DeviceInfo>();
            List<DeviceInfo> camTargets = new List<DeviceInfo>();
            // Cameras, decoders and recorders outside models 0–2 go to camTargets, and recorders
            // 0–2 go to recTargets.
            for (nLoop = 0; nLoop < nTargetCount; nLoop++)
            {
                if (targetUploadDevices[nLoop].DeviceType != (int)eSaDeviceKinds.Recorder)
                {
                    camTargets.Add(targetUploadDevices[nLoop]);
                }
                else
                {
                    // Only recorder models 0, 1 and 2 use the wizard path. Other recorder models
                    // go with the cameras and decoders, but only in the second pass, because the
                    // first pass skips DeviceType 0.
                    if ((2 == targetUploadDevices[nLoop].ModelNo) ||
                        (0 == targetUploadDevices[nLoop].ModelNo) ||
                        (1 == targetUploadDevices[nLoop].ModelNo))
                    {	// Recorder
                        recTargets.Add(targetUploadDevices[nLoop]);
                    }
                    else
                    {
                        camTargets.Add(targetUploadDevices[nLoop]);
                    }
                }
            }

            nTargetCount = camTargets.Count;
            Object[] targetCamArr = null;
            // While this is false, CallbackCamUploadResult leaves successful rows alone. It is set
            // true before the recorder stage and the second pass.
            m_bUpdateProgressBarByCallback = false;
            PropRecorder recSetup = null;
            PropCamera camSetup = null;
            PropDecoder decSetup = null;

            // カメラ、デコーダ、EIの送信

            if (0 < nTargetCount)
            {
                // Built before the first pass's threads start, and again before the second pass.
                MainApp.DevicePropertyCtrl.CreateCameraRegisterdRecordersHash();
                m_threadSemaphore = new Semaphore(0, 16);

                Thread uploadThread = null;
                List<Thread> uploadThreads = new List<Thread>();

                for (nLoop = 0; nLoop < nTargetCount; nLoop++)
                {
                    if ((int)eSaDeviceKinds.Camera == camTargets[nLoop].DeviceType)
                    {	// カメラ
                        camSetup = (PropCamera)camTargets[nLoop].UserSetupProperty;

                        // The common properties are applied to the camera's setup before its flags
                        // are chosen.
                        MainApp.DevicePropertyCtrl.SetCommonProperty(camSetup);
                        // Every flag is cleared first, so the first pass sends only the groups set
                        // just below.
                        int nCount = camSetup.UploadTargetFlag.Length;
                        for (int i = 0; i < nCount; i++)
                        {
                            camSetup.UploadTargetFlag[i] = false;
                        }
                        // The first pass sends only settings groups 11–17, with every other flag
                        // cleared. The second pass inverts these flags, so the two passes send
                        // complementary sets; the flags must not change between them.
                        camSetup.UploadTargetFlag[11] = true;
                        camSetup.UploadTargetFlag[12] = true;
                        camSetup.UploadTargetFlag[13] = true;
                        camSetup.UploadTargetFlag[14] = true;
                        camSetup.UploadTargetFlag[15] = true;
                        camSetup.UploadTargetFlag[16] = true;
                        camSetup.UploadTargetFlag[17] = true;
                    }
                    else if ((int)eSaDeviceKinds.Decoder == camTargets[nLoop].DeviceType)
                    {	// デコーダ
                        decSetup = (PropDecoder)camTargets[nLoop].UserSetupProperty;

                        MainApp.DevicePropertyCtrl.SetCommonProperty(decSetup);
                        int nCount = decSetup.UploadTargetFlag.Length;
                        for (int i = 0; i < nCount; i++)
                        {
                            decSetup.UploadTargetFlag[i] = false;
                        }
                        // Decoders send groups 5–12 in the first pass; the remaining groups are
                        // selected later by inverting these flags.
                        decSetup.UploadTargetFlag[5] = true;
                        decSetup.UploadTargetFlag[6] = true;
                        decSetup.UploadTargetFlag[7] = true;
                        decSetup.UploadTargetFlag[8] = true;
                        decSetup.UploadTargetFlag[9] = true;
                        decSetup.UploadTargetFlag[10] = true;
                        decSetup.UploadTargetFlag[11] = true;
                        decSetup.UploadTargetFlag[12] = true;
                    }
                    else
                    {
                        // Recorders in camTargets get no first-pass thread and are left for the
                        // second pass.
                        continue;
                    }

                    targetCamArr = new Object[(int)eUploadThreadParms.Max];
                    // In the first pass the progress row is updated only on error; successes are
                    // reported in the second pass.
                    targetCamArr[(int)eUploadThreadParms.NoticeDeviceState] = false;
                    targetCamArr[(int)eUploadThreadParms.DeviceInfo] = camTargets[nLoop];

                    uploadThread = new Thread(new ParameterizedThreadStart(ThreadUploadProperty));
                    // The thread starts now and blocks on the semaphore until every first-pass
                    // thread exists.
                    uploadThread.Start(targetCamArr);
                    uploadThreads.Add(uploadThread);
                }

                // In this method the bar runs on a 0–10000 scale. The first camera/decoder pass
                // gets 20% of it: 0.20 × 10000 = 2000, split across the targets, so 8 targets
                // advance 250 each.
                MainApp.DeviceControl.ProgressBarEachIncrementPercent = (int)((float)(nUploadWeightPrgrsOfFormatAndCopy / 100f) * 10000f) / nTargetCount;

                int nCountTmp = uploadThreads.Count;
                if (0 < nCountTmp)
                {
                    m_threadSemaphore.Release((nCountTmp > 16) ? 16 : nCountTmp);

                    for (nLoop = 0; nLoop < nCountTmp; nLoop++)
                    {
                        while (!uploadThreads[nLoop].Join(100))
                        {	// unhandled UI-message can not receive
                        }
                    }

                    // Called only after every first-pass thread has finished. Results come back
                    // through CallbackCamUploadResult, which updates only failed rows while the
                    // flag is false.
                    CamCtrl.UploadPropertiesCommon(new CallbackResultCgiEncoderCommon(CallbackCamUploadResult));
                }
            }

            // Cameras whose first pass failed are dropped before the second pass. Walking
            // backwards keeps RemoveAt from shifting indices not yet visited. Decoders and
            // recorders stay regardless of result.
            for (int k = camTargets.Count - 1; 0 <= k; k--)
            {
                if (((int)eSaDeviceKinds.Camera == camTargets[k].DeviceType)
                    && !DeviceCtrl.IsSuccess(camTargets[k].Result))
                {
                    camTargets.RemoveAt(k);
                }
            }
            nTargetCount = camTargets.Count;

            // From here on, successful camera results also update their progress rows.
            m_bUpdateProgressBarByCallback = true;
            if (0 < recTargets.Count)
            {
                if (0 >= camTargets.Count)
                {
                    // With no camera, decoder or other device left, recorders take the whole
                    // scale: 4 recorders advance 2500 each.
                    MainApp.DeviceControl.ProgressBarEachIncrementPercent = 10000 / recTargets.Count;
                }
                else
                {	// カメラとレコーダの比率を計算してプログレスの重複をある程度抑える対応
                    // The second 20% slice, 2000, is split between the recorders; 5 recorders
                    // advance 400 each.
                    MainApp.DeviceControl.ProgressBarEachIncrementPercent = (int)((nUploadWeightPrgrsOfCopyAndUpload / 100f) * 10000f) / recTargets.Count;
                }
                // UploadByWizard runs DownloadDeviceProperties first. That clears RecInfos,
                // CamInfos, RecStruct and the async table before the wizard upload starts.
                UploadByWizard(recTargets.ToArray());
            }
            // Forces the bar to 4000 (40%) after both earlier stages, whatever the callbacks
            // added.
            MainApp.MainForm.SetProgressBarPos((int)((float)((nUploadWeightPrgrsOfFormatAndCopy + nUploadWeightPrgrsOfCopyAndUpload) / 100f) * 10000f));

            // for one by one
            if (0 < nTargetCount)
            {
                // A new semaphore for the final pass, since the first pass's semaphore has been
                // used up and released by its threads.
                m_threadSemaphore = new Semaphore(0, 16);
                MainApp.DevicePropertyCtrl.CreateCameraRegisterdRecordersHash();
                // The final pass gets the remaining 60%: 6000 split across targets, so 3 targets
                // advance 2000 each.
                MainApp.DeviceControl.ProgressBarEachIncrementPercent = (int)((nUploadWeightPrgrsOfParamUpload / 100f) * 10000f) / nTargetCount;
                Thread uploadThread = null;
                List<Thread> uploadThreads = new List<Thread>();
                for (nLoop = 0; nLoop < nTargetCount; nLoop++)
                {
                    // Recorders sent in this pass are those outside models 0–2. They are sent only
                    // if their stored status is SUCCESS.
                    if ((int)eSaDeviceKinds.Recorder == camTargets[nLoop].DeviceType) //Rec
                    {
                        recSetup = (PropRecorder)camTargets[nLoop].UserSetupProperty;
                        // recチェック
                        if (SADeviceProperty.DeviceStates.SUCCESS != recSetup.DeviceStatus)
                        {
                            continue;
                        }

                        // The user's setup is copied into the recorder's property before its
                        // thread sends it.
                        MainApp.DevicePropertyCtrl.CopyUserSetupProperty(recSetup);
                    }
                    else if ((int)eSaDeviceKinds.Camera == camTargets[nLoop].DeviceType)    //COM
                    {
                        // 送信できなかったカメラは処理をとめる
                        if (!DeviceCtrl.IsSuccess(camTargets[nLoop].Result))
                            continue;

                        camSetup = (PropCamera)camTargets[nLoop].UserSetupProperty;

                        for (int i = 0; i < camSetup.UploadTargetFlag.Length; i++)
                        {
                            // After inversion exactly the groups the first pass did not send
                            // remain selected.
                            camSetup.UploadTargetFlag[i] = !camSetup.UploadTargetFlag[i];
                        }

                        MainApp.DevicePropertyCtrl.CopyUserSetupProperty(camSetup);
                    }
                    else if ((int)eSaDeviceKinds.Decoder == camTargets[nLoop].DeviceType)
                    {   // デコーダ
                        if (!DeviceCtrl.IsSuccess(camTargets[nLoop].Result))
                        {
                            continue;
                        }
                        decSetup = (PropDecoder)camTargets[nLoop].UserSetupProperty;

                        for (int i = 0; i < decSetup.UploadTargetFlag.Length; i++)
                        {
                            decSetup.UploadTargetFlag[i] = !decSetup.UploadTargetFlag[i];
                        }
                    }

                    // In this pass every thread reports its outcome to the progress form, success
                    // included.
                    targetCamArr = new Object[(int)eUploadThreadParms.Max];
                    targetCamArr[(int)eUploadThreadParms.DeviceInfo] = camTargets[nLoop];
                    targetCamArr[(int)eUploadThreadParms.NoticeDeviceState] = true;

                    uploadThread = new Thread(new ParameterizedThreadStart(ThreadUploadProperty));
                    uploadThread.Start(targetCamArr);
                    uploadThreads.Add(uploadThread);
                }

                // Counts only the targets that passed the checks above; skipped targets add no
                // progress step.
                int nUploadRecThreadCnt = uploadThreads.Count;
                if (0 < nUploadRecThreadCnt)
                {
                    m_threadSemaphore.Release((nUploadRecThreadCnt > 16) ? 16 : nUploadRecThreadCnt);

                    for (nLoop = 0; nLoop < nUploadRecThreadCnt; nLoop++)
                    {
                        while (!uploadThreads[nLoop].Join(100))
                        {	// unhandled UI-message can not receive
                        }
                    }

                    // The shared step runs again once every final-pass thread has finished, and
                    // reports through the same callback.
                    CamCtrl.UploadPropertiesCommon(new CallbackResultCgiEncoderCommon(CallbackCamUploadResult));
                }
            }
            return true;
        }

        /// <summary>
        /// A null parameter returns before a semaphore slot is taken, so nothing needs releasing.
        /// </summary>
        public void ThreadUploadProperty(Object parms)
        {
            if (null == parms)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.UploadProperty",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            // Taken after the null check. Every path below reaches the single release at the end.
            m_threadSemaphore.WaitOne();
            Object[] objs = (Object[])parms;
            DeviceInfo target = (DeviceInfo)objs[(int)eUploadThreadParms.DeviceInfo];
            bool bNotify = (bool)objs[(int)eUploadThreadParms.NoticeDeviceState];
            // The property is captured before the upload so its version and serial can be shown on
            // the progress row afterwards.
            SADeviceProperty deviceParam = target.UserSetupProperty;
            string strVerTmp = String.Empty;
            string strSnNoTmp = String.Empty;

            if ((int)eSaDeviceKinds.Recorder == target.DeviceType)
            {	// rec
                SARecControl recCtrl = new SARecControl();
                target.Result = recCtrl.UploadProperty(target.IpAddrInfo.IpAddr,
                                                        target.IpAddrInfo.HttpPortNo,
                                                        target.FtpPortNo,
                                                        target.UserName,
                                                        target.Password,
                                                        (PropRecorder)target.UserSetupProperty);
            }
            else if ((int)eSaDeviceKinds.Camera == target.DeviceType)
            {	// cam
                // Cameras are sent through m_camCtrl, the controller UploadProperties created,
                // while recorders and decoders use controllers made here.
                target.Result = m_camCtrl.UploadProperty((PropCamera)target.UserSetupProperty, target.UserName, target.Password);
            }
            else if ((int)eSaDeviceKinds.Decoder == target.DeviceType)
            {	// decoder
                PropDecoder propDecoder = (PropDecoder)target.UserSetupProperty;
                DecoderControl decoderControl = new DecoderControl();
                target.Result = decoderControl.UploadProperty(propDecoder, target.UserName, target.Password);
            }

            strVerTmp = deviceParam.Version;
            strSnNoTmp = deviceParam.SerialNo;
            // state starts as SUCCESS and turns to Error only for a failing Result; strErrInfo
            // stays empty on success.
            ProgressForm.DeviceStates state = ProgressForm.DeviceStates.SUCCESS;
            string strErrInfo = string.Empty;

            if (!DeviceCtrl.IsSuccess(target.Result))
            {
                state = ProgressForm.DeviceStates.Error;
                strErrInfo = MainApp.MainForm.ChangeErrorText(target.Result);
            }

            if ((bNotify) || (ProgressForm.DeviceStates.Error == state))
            {	// 送信完了コールバックが無いので直接呼出し
                // Built as an Error-type event, the same form that CallbackChangedExecuteState
                // treats as a final result.
                TargetDeviceInfo tmpDevInfo = new TargetDeviceInfo(eProgressDeviceStates.Error, target.Result, target.DeviceType, target.ModelNo, target.IpAddrInfo.IpAddr, target.IpAddrInfo.MacAddr);
                tmpDevInfo.Version = strVerTmp;
                tmpDevInfo.SerialNo = strSnNoTmp;
                MainApp.MainForm.SetDeviceStateOnProgressForm(state,
                                                                tmpDevInfo,
                                                                strErrInfo);
            }

            // The bar advances once per finished thread, whether the upload succeeded or not.
            MainApp.MainForm.ProgressIncrementPercent(ProgressBarEachIncrementPercent);

            m_threadSemaphore.Release();
        }

        /// <summary>
        /// Sends one recorder or camera property to every target and waits for all callbacks.
        /// nDeviceType 0 means recorder and any other value camera; devProperty must be of the
        /// matching type. ErrorInfo is cleared first. Returns false if nothing was sent or any
        /// error was recorded.
        /// </summary>
        public bool UploadCopyDeviceProperty(Object devProperty,
                                                int nDeviceType,
                                                DeviceInfo[] TargetDevInfoCollection)
        {
            if (TargetDevInfoCollection == null)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.UploadCopyDeviceProperty",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return false;
            }

            // Errors from earlier work are cleared, so the false result reflects only this copy
            // upload.
            MainApp.ErrorInfo.Clear();

            int nTargetCnt = TargetDevInfoCollection.Length;

            // The lock is created and the table cleared before any request is registered, because
            // the callbacks started below use both.
            m_devResMutex = new Mutex(false, m_cstrDevResMutex);
            m_RequestAsyncStateTable.Clear();
            m_bFinished = false;

            int temp;

            SARecControl recCtrl = null;
            SACamControl camCtrl = null;

            string strKey = null;
            int nSentPktCount, nSentCamQntRecCount;
            nSentPktCount = nSentCamQntRecCount = 0;
            DeviceInfo targetInfo = null;

            if ((int)eSaDeviceKinds.Recorder == nDeviceType)
            {
                recCtrl = new SARecControl();
                PropRecorder recSetup = (PropRecorder)devProperty;

                for (int nLoop = 0; nLoop < nTargetCnt; nLoop++)
                {
                    targetInfo = TargetDevInfoCollection[nLoop];
                    // The same property object is sent to every target, using each target's own
                    // login.
                    temp = recCtrl.UploadRecorderProperty(targetInfo.ModelNo,
                                                            targetInfo.IpAddrInfo,
                                                            targetInfo.UserName,
                                                            targetInfo.Password,
                                                            recSetup);
                    if (!DeviceCtrl.IsSuccess(temp))
                    {
                        MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp, targetInfo.IpAddrInfo.IpAddr);
                        continue;
                    }
                    // The key uses the target's own DeviceInfo address and model, which the
                    // callback must report back unchanged.
                    strKey = CreateAsyncStateKey(targetInfo.DeviceType, targetInfo.IpAddrInfo, targetInfo.ModelNo);
                    AddAsyncState(strKey, targetInfo);
                    nSentPktCount++;
                }
            }
            else
            {
                PropCamera camSetup = (PropCamera)devProperty;
                camCtrl = new SACamControl();
                for (int nLoop = 0; nLoop < nTargetCnt; nLoop++)
                {
                    targetInfo = TargetDevInfoCollection[nLoop];
                    temp = camCtrl.UploadCameraProperty(targetInfo.ModelNo,
                                                        targetInfo.IpAddrInfo,
                                                        targetInfo.UserName,
                                                        targetInfo.Password,
                                                        camSetup);
                    if (temp != 0)
                    {
                        MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp, targetInfo.IpAddrInfo.IpAddr);
                        continue;
                    }
                    else
                    {
                        strKey = CreateAsyncStateKey(targetInfo.DeviceType, targetInfo.IpAddrInfo, targetInfo.ModelNo);
                        AddAsyncState(strKey, targetInfo);
                        nSentCamQntRecCount++;
                    }
                }
            }

            // When no request was accepted, false is returned without starting anything or
            // waiting.
            if (0 >= (nSentPktCount + nSentCamQntRecCount))
            {
                return false;
            }
            if (0 < nSentPktCount)
            {
                temp = recCtrl.StartUploadRecorderProperty(new CallBackRec(UploadPropertiesCallbackRec), 1, 0);
                if (!DeviceCtrl.IsSuccess(temp))
                {
                    // A failed start is recorded, and the method still goes on to the wait.
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp);
                }
            }
            if (0 < nSentCamQntRecCount)
            {
                temp = camCtrl.StartUploadCameraProperty(new CallBackCam(UploadPropertiesCallbackCam), 1, (SARecControl)null);
                if (!DeviceCtrl.IsSuccess(temp))
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp);
                }
            }

            // Returns once every registered entry has left NON, or when m_bFinished is set.
            WaitForAsyncUploadRequest();

            if (MainApp.ErrorInfo.GetCount() > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Downloads each device's current settings first, merges the user's edits into those
        /// copies, then uploads the merged copies. Only devices whose download succeeded are sent.
        /// Returns false if nothing was downloaded, a start call fails, or any error is recorded.
        /// </summary>
        public bool UploadByWizard(DeviceInfo[] TargetDevInfoCollection)
        {
            if (TargetDevInfoCollection == null)
            {
                return false;
            }
            // Cleared so only a signal from this run can end the wait early.
            m_bFinished = false;
            int nTargetCount = TargetDevInfoCollection.Length;
            if (0 >= nTargetCount)
            {
                return false;
            }
            int temp;

            SARecControl recCtrl = null;
            SACamControl camCtrl = null;

            // The download result is not checked here. Each device's own State, set by the
            // download callbacks, decides below whether it is uploaded.
            MainApp.DeviceControl.DownloadDeviceProperties(TargetDevInfoCollection, true);
            // The hash of cameras registered to recorders is rebuilt from the fresh download
            // before the user's edits are merged.
            MainApp.DevicePropertyCtrl.CreateCameraRegisterdRecordersHash();

            PropRecorder recSet = null;
            PropCamera camSet = null;
            int nTargetCnt = 0;
            for (int i = 0; i < nTargetCount; i++)
            {
                // State is what the download callback left; DnloadDevProperty is set only on
                // success.
                if ((null != TargetDevInfoCollection[i])
                    && (AsynchronousState.SUCCESS == TargetDevInfoCollection[i].State))
                {
                    if ((int)eSaDeviceKinds.Recorder == TargetDevInfoCollection[i].DeviceType)
                    {	// rec
                        recSet = (PropRecorder)TargetDevInfoCollection[i].DnloadDevProperty;
                        // The user's edits are merged into the freshly downloaded property, which
                        // is the object sent below.
                        MainApp.DevicePropertyCtrl.CopyUserSetupProperty(recSet);
                        nTargetCnt++;
                    }
                    else
                    {	// cam qnt
                        camSet = (PropCamera)TargetDevInfoCollection[i].DnloadDevProperty;
                        MainApp.DevicePropertyCtrl.CopyUserSetupProperty(camSet);
                        nTargetCnt++;
                    }
                }
            }
            // If no download succeeded, nothing is merged and false is returned before the upload
            // round.
            if (0 >= nTargetCnt)
            {
                return false;
            }

            // DownloadDeviceProperties filled the table with its own entries, so the lock is
            // recreated and the table cleared for the upload round.
            m_devResMutex = new Mutex(false, m_cstrDevResMutex);
            m_RequestAsyncStateTable.Clear();

            string strKey;
            int nSentPktCount, nSentCamQntRecCount;
            nSentPktCount = nSentCamQntRecCount = 0;
            recCtrl = new SARecControl();
            camCtrl = new SACamControl();
            for (int i = 0; i < nTargetCount; i++)
            {
                if ((null != TargetDevInfoCollection[i]) &&
                    (AsynchronousState.SUCCESS == TargetDevInfoCollection[i].State))
                {
                    if ((int)eSaDeviceKinds.Recorder == TargetDevInfoCollection[i].DeviceType)
                    {	// rec
                        recSet = (PropRecorder)TargetDevInfoCollection[i].DnloadDevProperty;
                        // The merged property is sent with its own stored admin login and the
                        // DeviceInfo's address.
                        temp = recCtrl.UploadRecorderProperty(recSet.ModelNo,
                                                                TargetDevInfoCollection[i].IpAddrInfo,
                                                                recSet.LoginAdminUserName,
                                                                recSet.LoginAdminPassword,
                                                                recSet);
                        if (DeviceCtrl.IsSuccess(temp))
                        {
                            nSentPktCount++;
                        }
                        else
                        {
                            MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp, TargetDevInfoCollection[i].IpAddrInfo.IpAddr);
                        }

                        strKey = CreateAsyncStateKey((int)eSaDeviceKinds.Recorder,
                                                        TargetDevInfoCollection[i].IpAddrInfo,
                                                        recSet.ModelNo);
                        // AddAsyncState resets this DeviceInfo's State to NON, replacing the
                        // SUCCESS left by the download round.
                        AddAsyncState(strKey, TargetDevInfoCollection[i]);
                        if (CmnApp.EnableLogging)
                            CmnApp.AppLog.Write(String.Format(" Upload request rec ip={0:s} key={1:s}",
                                                                ConvertIp.ToString(recSet.SameSubnet.IpAddr),
                                                                strKey));
                    }
                    else
                    {	// cam qnt
                        camSet = (PropCamera)TargetDevInfoCollection[i].DnloadDevProperty;

                        if (CmnApp.EnableLogging)
                            CmnApp.AppLog.Write(String.Format(" Upload request cam ip={0:s}",
                                                                ConvertIp.ToString(camSet.IpAddrInfo.IpAddr)));

                        temp = camCtrl.UploadCameraProperty(camSet.ModelNo,
                                                                camSet.IpAddrInfo,
                                                                camSet.LoginAdminUserName,
                                                                camSet.LoginAdminPassword,
                                                                camSet);
                        if (DeviceCtrl.IsSuccess(temp))
                        {
                            nSentCamQntRecCount++;
                        }
                        else
                        {
                            MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp, camSet.IpAddrInfo.IpAddr);
                        }

                        // Type 0 here yields the same key CallbackChangedExecuteState rebuilds.
                        strKey = CreateAsyncStateKey(0, camSet.IpAddrInfo, camSet.ModelNo);
                        AddAsyncState(strKey, TargetDevInfoCollection[i]);
                        if (CmnApp.EnableLogging)
                            CmnApp.AppLog.Write(String.Format(" Upload request cam ip={0:s} key={1:s}",
                                                                ConvertIp.ToString(camSet.IpAddrInfo.IpAddr),
                                                                strKey));
                    }
                }
            }
            if (0 < nSentPktCount)
            {
                int nDo3Port = 0;
                if (MainApp.DevicePropertyCtrl.CommonDeviceProperty.EnableNtp)
                {	// NTPサーバが処理対象に変わったら通信ポートを変更
                    nDo3Port = 1;
                }
                // Recorder results come back as progress events through
                // CallbackChangedExecuteState, which rebuilds the type-0 key to resolve each
                // entry.
                temp = recCtrl.StartUploadRecorderProperty(new DeviceCtrl.DelegateCallbackChangedExecuteState(CallbackChangedExecuteState),
                                                            0,
                                                            nDo3Port);
                if (!DeviceCtrl.IsSuccess(temp))
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp);
                    // A failed start records the error and returns before the camera start and the
                    // wait.
                    return false;
                }
            }

            if (0 < nSentCamQntRecCount)
            {
                temp = camCtrl.StartUploadCameraProperty(new DeviceCtrl.DelegateCallbackChangedExecuteState(CallbackChangedExecuteState),
                                                            0,
                                                            (SARecControl)null);
                if (temp != 0)
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.UPLOAD, temp);
                    return false;
                }
            }

            // Returns when every entry has a SUCCESS or FAULT state from
            // CallbackChangedExecuteState.
            WaitForAsyncUploadRequest();

            if (MainApp.ErrorInfo.GetCount() > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Static, so it reaches the instance through MainApp.DeviceControl. Null arguments throw.
        /// </summary>
        public static void UploadPropertiesCallbackRec(
            int nRet,
            int nModelNo,
            InfoIpAddr IpAddr,
            PropRecorder propRecorder)
        {
            if (IpAddr == null)
            {
                throw new ArgumentNullException("IpAddr");
            }
            if (propRecorder == null)
            {
                throw new ArgumentNullException("propRecorder");
            }

            string strTitle = String.Empty;//detail
            ProgressForm.DeviceStates stat = ProgressForm.DeviceStates.Error;
            AsynchronousState state;
            if (DeviceCtrl.IsSuccess(nRet))
            {
                state = AsynchronousState.SUCCESS;
                stat = ProgressForm.DeviceStates.SUCCESS;
            }
            else
            {
                strTitle = MainApp.MainForm.ChangeErrorText(nRet);
                state = AsynchronousState.FAULT;
            }

            // The key must match the one UploadCopyDeviceProperty built from the target's address
            // and model, or the entry stays pending.
            string strKey = CreateAsyncStateKey((int)eSaDeviceKinds.Recorder,
                                                        IpAddr,
                                                        nModelNo);
            MainApp.DeviceControl.SetAsyncUploadState(strKey, state, nRet);

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format("Recorder. callback upload. Ret={0:d} ip={1:s} key={2:s}",
                                                    nRet,
                                                    ConvertIp.ToString(IpAddr.IpAddr),
                                                    strKey));

            // The row is found by kind, model and address; on failure the error text is shown
            // beside it.
            MainApp.MainForm.SetDeviceStateOnProgressForm(eSaDeviceKinds.Recorder,
                                                            nModelNo,
                                                            IpAddr.IpAddr,
                                                            stat,
                                                            strTitle);

            // One progress step per callback, whatever the result.
            MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
        }

        /// <summary>
        /// Camera counterpart of UploadPropertiesCallbackRec, used by UploadCopyDeviceProperty for
        /// camera targets.
        /// </summary>
        public static void UploadPropertiesCallbackCam(int nRet,
                                                        int nModelNo,
                                                        InfoIpAddr IpAddr,
                                                        PropCamera propCamera)
        {
            if (IpAddr == null)
            {
                throw new ArgumentNullException("IpAddr");
            }
            if (propCamera == null)
            {
                throw new ArgumentNullException("propCamera");
            }

            string strTitle = String.Empty;//detail
            ProgressForm.DeviceStates stat = ProgressForm.DeviceStates.Error;//detail
            AsynchronousState state;
            if (DeviceCtrl.IsSuccess(nRet))
            {
                state = AsynchronousState.SUCCESS;
                stat = ProgressForm.DeviceStates.SUCCESS;
            }
            else
            {
                strTitle = MainApp.MainForm.ChangeErrorText(nRet);
                state = AsynchronousState.FAULT;
            }

            string strKey = CreateAsyncStateKey((int)eSaDeviceKinds.Camera,
                                                    IpAddr,
                                                    nModelNo);

            // The table state is set before logging and before the progress form is touched.
            MainApp.DeviceControl.SetAsyncUploadState(strKey, state, nRet);

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format(string.Format("Camera. callback upload. Ret={0:d} ip={1:s} key={2:s}",
                                                    nRet,
                                                    ConvertIp.ToString((IpAddr != null) ? IpAddr.IpAddr : 0),//detail
                                                    strKey)));

            MainApp.MainForm.SetDeviceStateOnProgressForm(eSaDeviceKinds.Camera,
                                                            nModelNo,
                                                            IpAddr.IpAddr,
                                                            stat,
                                                            strTitle);

            MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
        }
        #endregion
        #region wait for async procedure done
        /// <summary>
        /// ダウンロード要求が全部完了するまで待つ関数。
        /// </summary>
        private void WaitForAsyncDownloadRequest()
        {
            // Polls every 100 ms with no time limit. Returns once no entry is NON, or as soon as
            // m_bFinished is set.
            bool bAllDone = false;
            DeviceInfo devInfoTmp = null;

            while (!bAllDone)
            {
                Thread.Sleep(100);

                if (m_bFinished)
                {
                    return;
                }

                // The lock is held only while scanning, so callbacks can update entries between
                // polls.
                m_devResMutex.WaitOne();
                bAllDone = true;
                foreach (DictionaryEntry de in m_RequestAsyncStateTable)
                {
                    // Every value is cast to DeviceInfo, so the table must hold no int entries
                    // during a download.
                    devInfoTmp = (DeviceInfo)de.Value;
                    if (AsynchronousState.NON == devInfoTmp.State)
                    {	// 未実行 or 実行中
                        bAllDone = false;
                        break;
                    }
                }
                m_devResMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// アップロード要求が全部完了するまで待つ関数。
        /// </summary>
        private void WaitForAsyncUploadRequest()
        {
            // Same polling as WaitForAsyncDownloadRequest: every 100 ms, no time limit, early exit
            // on m_bFinished.
            bool bAllDone = false;
            DeviceInfo devInfoTmp = null;

            while (!bAllDone)
            {
                Thread.Sleep(100);

                if (m_bFinished)
                {
                    return;
                }

                m_devResMutex.WaitOne();
                bAllDone = true;
                foreach (DictionaryEntry de in m_RequestAsyncStateTable)
                {
                    devInfoTmp = (DeviceInfo)de.Value;
                    if (AsynchronousState.NON == devInfoTmp.State)
                    {	// 未実行 or 実行中
                        bAllDone = false;
                        break;
                    }

                }
                m_devResMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// IPアドレス変更要求が全部完了するまで待つ関数。
        /// </summary>
        private void WaitForAsyncRequest()
        {
            // Used by StartChangeIP. It ends when no tracked MAC is still 0, or when a callback
            // sets m_bFinished.
            bool bAllDone = false;
            while (!bAllDone)
            {
                Thread.Sleep(100);

                if (m_bFinished)
                {	// 受信CallBack関数内でFlagesが立つ可能性あり
                    return;
                }
                // Values are cast to int, so only IP-change entries may be in the table while this
                // runs.
                m_devResMutex.WaitOne();

                bAllDone = true;
                foreach (DictionaryEntry de in m_RequestAsyncStateTable)
                {
                    // 0 is pending; the IP-change callbacks write 1 for success or 2 for failure.
                    if ((int)de.Value == 0)
                    {
                        bAllDone = false;
                        break;
                    }
                }

                m_devResMutex.ReleaseMutex();
            }
        }
        #endregion

        /// <summary>
        /// Runs only when online. The thread receives this object through IThumnailCamera.
        /// </summary>
        public void StartDownloadThumbnail()
        {
            if (MainApp.Online)
            {
                // The thread is stored on MainApp.DeviceControl's ThumbCamInfo, and it receives
                // this object as the IThumnailCamera it reads from.
                MainApp.DeviceControl.ThumbCamInfo.m_ThumbThread = new Thread(new ParameterizedThreadStart(GetThumbnailThread));
                MainApp.DeviceControl.ThumbCamInfo.m_ThumbThread.Start(this);
            }
        }
        public void StartDownloadThumbnail(eSaImageCaptureSizeKinds imgQuality)
        {
            // The size is stored before the thread starts, and the thread reads it from
            // ThumbCamInfo.
            MainApp.DeviceControl.ThumbCamInfo.m_ThumbImgQuality = imgQuality;
            StartDownloadThumbnail();
        }

        protected void GetThumbnailThread(object parm)
        {
            IThumnailCamera thumbCam = (IThumnailCamera)parm;

            // Without a target camera the thread ends at once, and m_ThumbImage keeps its previous
            // value.
            if (null == thumbCam.ThumbCamInfo.m_TargetPropCam)
            {
                return;
            }

            Bitmap image = null;
            // The snapshot is read through MainApp.DeviceControl with the target camera's stored
            // login.
            int nRet = MainApp.DeviceControl.GetCameraThumbImage(thumbCam.ThumbCamInfo.m_TargetPropCam,
                                    thumbCam.ThumbCamInfo.m_ThumbImgQuality, ref image);
            int nDetailErr = DeviceCtrl.GetDllErrDetail(nRet);
            if (!DeviceCtrl.IsSuccess(nRet))
            {
                if (5003 == nDetailErr)
                {	// timeout
                    image = SystemAdmin.Properties.Resources.ThumbErrTimeout;
                }
                else if (HttpStatus.UNAUTHORIZED == nDetailErr)
                {	// userアカウントエラー
                    image = SystemAdmin.Properties.Resources.ThumbErrUserAcct;
                }
                else
                {
                    image = SystemAdmin.Properties.Resources.ThumbErr;
                }
            }
            // The error image is stored as well. Without a target camera nothing is stored.
            thumbCam.ThumbCamInfo.m_ThumbImage = image;
        }

        /// <summary>
        /// Recorders first, then cameras.
        /// </summary>
        public DeviceInfo[] GetDeviceInfoCollection()
        {
            List<DeviceInfo> retDevInfo = new List<DeviceInfo>();
            int nLoop;
            int nSize = RecInfos.Count;

            for (nLoop = 0; nLoop < nSize; nLoop++)
            {
                // Each entry is converted by the property store. The result holds new DeviceInfo
                // objects built from the downloaded properties.
                retDevInfo.Add(MainApp.DevicePropertyCtrl.ConvertDeviceProperty2DeviceInfo(RecInfos[nLoop]));
            }

            nSize = CamInfos.Count;
            for (nLoop = 0; nLoop < nSize; nLoop++)
            {
                retDevInfo.Add(MainApp.DevicePropertyCtrl.ConvertCamProperty2DeviceInfo(CamInfos[nLoop]));
            }

            return retDevInfo.ToArray();
        }

        /// <summary>
        /// Counts distinct addresses: three entries, two of them sharing an address, give 2.
        /// </summary>
        public static int GetIntegratedDeviceCount(DeviceInfo[] devInfos)
        {
            // A null list gives 0. Entries must otherwise be non-null with an IpAddrInfo.
            if (devInfos == null)
            {
                return 0;
            }
            int nLoop;
            int nRet = 0;
            int nCnt = devInfos.Length;
            Hashtable mapDevIps = new Hashtable();
            for (nLoop = 0; nLoop < nCnt; nLoop++)
            {
                if (!mapDevIps.ContainsKey(devInfos[nLoop].IpAddrInfo.IpAddr))
                {
                    // The value is never read; only the key is used to detect repeats.
                    mapDevIps.Add(devInfos[nLoop].IpAddrInfo.IpAddr, /* dummy */ 0);
                    nRet++;
                }
            }

            return nRet;
        }

        #region download rec/cam + usb-nw devices
        public int DetectDevices(eSaDeviceKinds devType,
                                                ProtocolBootP.DelegateCallbackDetectDevice callbackResultDetectDevices,
                                                ProtocolBootP.DelegateCallbackDetectDeviceProgress callbackDetectDevicesProgress,
                                                Object parm)
        {
            int nRet;
            // Only the requested kind is searched; other kinds return 0 at once.
            int nTargetCnt = SearchDeviceTime / 2;

            // A recorder search that fails returns its code. A successful one falls through to the
            // final 0, because the camera branch does not match.
            if (eSaDeviceKinds.Recorder == devType)
            {
                nRet = RecBootP.DetectDevices(nTargetCnt, callbackResultDetectDevices, callbackDetectDevicesProgress, parm);
                if (!RecBootP.IsSuccess(nRet))
                {
                    return nRet;
                }
            }
            if (eSaDeviceKinds.Camera == devType)
            {
                nRet = CamBootP.DetectDevices(nTargetCnt, callbackResultDetectDevices, callbackDetectDevicesProgress, parm);
                if (!CamBootP.IsSuccess(nRet))
                {
                    return nRet;
                }
            }

            // 0 is returned when the search for the requested kind was accepted, or when the kind
            // is neither recorder nor camera.
            return 0;
        }

        /// <summary>
        /// A handler that was never created is skipped, so this is safe after the parameterless
        /// constructor.
        /// </summary>
        public void CancelBootP()
        {
            if (null != RecBootP)
            {	// ipcmpのみ使用の端末に対応
                RecBootP.Cancel();
            }
            if (null != CamBootP)
            {	// ipcmpのみ使用の端末に対応
                CamBootP.Cancel();
            }
        }
        #endregion

        #region for change devices's ip address by device kinds
        /// <summary>
        /// Clears the tracked MACs and both handlers' queued requests before a new round of IP
        /// changes is queued.
        /// </summary>
        public void InitChangeIP()
        {
            m_RequestAsyncStateTable.Clear();
            RecBootP.ClearAllChangeIpRequest();
            CamBootP.ClearAllChangeIpRequest();
        }

        /// <summary>
        /// Succeeds only if both BootP handlers accept their pending requests, which are then
        /// cleared. The table is cleared either way.
        /// </summary>
        public bool InitChangeIP_Check()
        {
            // The table is cleared before the checks, so a false result still leaves it empty.
            m_RequestAsyncStateTable.Clear();
            if (!RecBootP.ChackChangeIpRequest())
            {
                return false;
            }
            if (!CamBootP.ChackChangeIpRequest())
            {
                return false;
            }
            RecBootP.ClearAllChangeIpRequest();
            CamBootP.ClearAllChangeIpRequest();

            return true;
        }

        /// <summary>
        /// All addresses go in one ChangeIP call, but only the first MAC is tracked, so the wait
        /// ends when that entry resolves. The array needs at least one entry. A MAC already in the
        /// table throws, because Hashtable.Add rejects duplicate keys.
        /// </summary>
        public void RequestRecChangeIP(InfoIpAddr[] NewIpInfos)
        {
            if (NewIpInfos == null)
            {
                return;
            }
            // One BootP entry is built for each requested address, in the same order.
            BootpInfoDevice[] bootInfo = new BootpInfoDevice[NewIpInfos.Length];

            for (int i = 0; i < bootInfo.Length; i++)
            {
                bootInfo[i] = new BootpInfoDevice(NewIpInfos[i]);
            }

            // The request is handed to the recorder handler before the MAC is tracked.
            RecBootP.ChangeIP(bootInfo);

            // The key uses the same MAC conversion as SetAsyncState, so the callback's MAC bytes
            // find this entry.
            m_RequestAsyncStateTable.Add(MainApp.DevicePropertyCtrl.ConvertMacString(NewIpInfos[0].MacAddr),
                                            0);

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format("Req rec Change IP mac={0:s}", MainApp.DevicePropertyCtrl.ConvertMacString(NewIpInfos[0].MacAddr)));
        }

        public void RequestCamChangeIP(InfoIpAddr NewIpInfo)
        {
            // A MAC already requested since the table was last cleared makes the Add below throw.
            CamBootP.StockChangeIPAddressRequest(new BootpInfoDevice(NewIpInfo));

            m_RequestAsyncStateTable.Add(MainApp.DevicePropertyCtrl.ConvertMacString(NewIpInfo.MacAddr),
                                            0);

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format("Req cam Change IP mac={0:s}", MainApp.DevicePropertyCtrl.ConvertMacString(NewIpInfo.MacAddr)));
        }

        /// <summary>
        /// Starts the queued recorder and camera requests, then waits until every tracked MAC has a
        /// result or a callback signals the end. ErrorInfo is cleared first; returns false if it
        /// then holds any entry.
        /// </summary>
        public bool StartChangeIP()
        {
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("Start change IP.");

            // Errors from earlier work are cleared, so the result reflects only this IP change.
            MainApp.ErrorInfo.Clear();
            // The lock must exist before the start calls, because their callbacks use
            // SetAsyncState.
            m_devResMutex = new Mutex(false, m_cstrDevResMutex);

            int nTargetCnt = SearchDeviceTime / 2;
            int nRet;
            // Recorder changes start only when requests are queued. A failed start is recorded,
            // and the camera start and the wait still run.
            if (0 < MainApp.DeviceControl.RecBootP.GetChangeIpRequestCount())
            {
                nRet = MainApp.DeviceControl.RecBootP.StartChangeIP(nTargetCnt,
                        new BootpRecorder.DelegateCallbackChangeIpFunc(CallbackChangeRecIP));
                if (!MainApp.DeviceControl.RecBootP.IsSuccess(nRet))
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.CHANGE_IP, nRet);
                }
            }

            if (0 < MainApp.DeviceControl.CamBootP.GetChangeIpRequestCount())
            {
                nRet = MainApp.DeviceControl.CamBootP.StartChangeIPAddress(nTargetCnt,
                        new BootpCamera.DelegateCallbackChangeIpFunc(CallbackChangeCamIP));
                if (!MainApp.DeviceControl.CamBootP.IsSuccess(nRet))
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.CHANGE_IP, nRet);
                }
            }

            // Reset before waiting so a flag left by an earlier run does not end this wait at
            // once.
            MainApp.DeviceControl.m_bFinished = false;
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("\t Wait for end of change ip thread of all ...");

            // Blocks until each tracked MAC holds 1 or 2, or a callback sets m_bFinished.
            WaitForAsyncRequest();

            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write("End change IP.");

            if (0 < MainApp.ErrorInfo.GetCount())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called by the recorder BootP handler once for each device result, and with a null MAC as
        /// the end signal.
        /// </summary>
        protected void CallbackChangeRecIP(int nRet, byte[] pMacAddr)
        {
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format("Rec IP Changed ret={0:d} mac={1:s}",
                                                    nRet,
                                                    MainApp.DevicePropertyCtrl.ConvertMacString(pMacAddr)));

            int nAsyncState;
            // Success writes 1 and failure writes 2 for this MAC; only 0 keeps the wait going.
            if (MainApp.DeviceControl.RecBootP.IsSuccess(nRet))
            {
                nAsyncState = 1;
            }
            else
            {
                nAsyncState = 2;
                if (null != pMacAddr)
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.CHANGE_IP,
                                            nRet,
                                            0/*IP*/,
                                            MainApp.DevicePropertyCtrl.ConvertMacString(pMacAddr));
                }
                else
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.CHANGE_IP,
                                            nRet,
                                            0/*IP*/);
                }
            }

            // A null MAC is the end signal and finishes the wait for all entries.
            if (null == pMacAddr)
            {
                MainApp.DeviceControl.m_bFinished = true;
            }
            else
            {
                MainApp.DeviceControl.SetAsyncState(pMacAddr, nAsyncState);
            }

            // Every callback, the end signal included, advances the bar by one step.
            MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
        }

        /// <summary>
        /// Camera counterpart of CallbackChangeRecIP. It also ends the wait on the result codes
        /// checked below.
        /// </summary>
        protected void CallbackChangeCamIP(int nRet, byte[] pMacAddr)
        {
            if (CmnApp.EnableLogging)
                CmnApp.AppLog.Write(String.Format("Cam IP Changed ret={0:d} mac={1:s}",
                                                    nRet,
                                                    MainApp.DevicePropertyCtrl.ConvertMacString(pMacAddr)));

            int nAsyncState;
            if (MainApp.DeviceControl.CamBootP.IsSuccess(nRet))
            {
                nAsyncState = 1;
            }
            else
            {
                nAsyncState = 2;
                if (null != pMacAddr)
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.CHANGE_IP,
                                            nRet,
                                            0/*IP*/,
                                            MainApp.DevicePropertyCtrl.ConvertMacString(pMacAddr));
                }
                else
                {
                    MainApp.ErrorInfo.Add((int)CommonDefine.eTaskTypes.CHANGE_IP,
                                            nRet,
                                            0/*IP*/);
                }
            }

            // Result codes 2036, 2018 and 2021 also end the whole wait, not only this device.
            if (200 != nRet)
            {
                if ((2036 == nRet)
                        || (2018 == nRet)
                        || (2021 == nRet))
                {	// mac exist maybe...
                    MainApp.DeviceControl.m_bFinished = true;
                }
            }

            if (null == pMacAddr)
            {
                MainApp.DeviceControl.m_bFinished = true;
            }
            else
            {
                MainApp.DeviceControl.SetAsyncState(pMacAddr, nAsyncState);
            }

            MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
        }

        /// <summary>
        /// Used by CamCtrl.UploadPropertiesCommon after each upload pass, so it runs for the
        /// cameras sent through m_camCtrl.
        /// </summary>
        public void CallbackCamUploadResult(int nRet,
                                            int nModelNo,
                                            InfoIpAddr infoIpAddr)
        {
            if (infoIpAddr == null)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.CallbackCamUploadResult",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return;
            }

            // A failure marks the row Error with its text and advances the bar in both passes.
            if (!DeviceCtrl.IsSuccess(nRet))
            {
                MainApp.MainForm.SetDeviceStateOnProgressForm(eSaDeviceKinds.Camera,
                                                                nModelNo,
                                                                infoIpAddr.IpAddr,
                                                                ProgressForm.DeviceStates.Error,
                                                                MainApp.MainForm.ChangeErrorText(nRet));
                MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
                return;
            }

            // Successful results update the row only after the first upload pass.
            if (m_bUpdateProgressBarByCallback)
            {
                String strTitle = String.Empty;//detail
                ProgressForm.DeviceStates stat = ProgressForm.DeviceStates.Error;//detail
                if (!DeviceCtrl.IsSuccess(nRet))
                {
                    stat = ProgressForm.DeviceStates.Error;
                }
                else
                {
                    stat = ProgressForm.DeviceStates.SUCCESS;
                }

                MainApp.MainForm.SetDeviceStateOnProgressForm(eSaDeviceKinds.Camera,
                                                                nModelNo,
                                                                infoIpAddr.IpAddr,
                                                                stat,
                                                                strTitle);
            }
            // A successful result advances the bar in both passes, even when its row is left
            // unchanged.
            MainApp.MainForm.ProgressIncrementPercent(MainApp.DeviceControl.ProgressBarEachIncrementPercent);
        }
        #endregion

        #region Async ping
        /// <summary>
        /// Hands the whole array to m_Icmp in one call; each entry's Result is filled in place.
        /// </summary>
        public void Ping(ref PingData[] pingDataArry, int nTimeout)
        {
            m_Icmp.Ping(ref pingDataArry, 3000);
        }
        #endregion

        #region Ip address methods
        /// <summary>
        /// Collects up to nWantIpAddrCnt host addresses on the subnet of nPcIpAddr/nSubnetMask that
        /// do not answer ping, scanning upward from nStartHostAddr. Returns 0 when the scan
        /// completes, possibly with fewer addresses than asked for. Returns 1 if the operator
        /// cancelled, with the array trimmed to what was found. Returns 30002 for a non-positive
        /// count and 30014 if a ping batch cannot be run.
        /// </summary>
        public int GetPossibleForUseIpAddresses(int nPcIpAddr, int nSubnetMask,
                                                int nStartHostAddr, int nWantIpAddrCnt, ref int[] nIpNgAddrs)
        {
            // A request for zero or fewer addresses gives 30002, and nIpNgAddrs is left unchanged.
            if (0 >= nWantIpAddrCnt)
            {
                return 30002;
            }

            // The mask is inverted and its four bytes reversed to give the highest host number. A
            // mask of 0x00FFFFFF inverts to 0xFF000000, whose top byte moves to the bottom, giving
            // 255.
            int nMaxHostAddr = (int)(((~nSubnetMask & 0xff000000L) >> 24) & 0x000000ff)
                                    | ((~nSubnetMask & 0x00ff0000) >> 8)
                                    | ((~nSubnetMask & 0x0000ff00) << 8)
                                    | ((~nSubnetMask & 0x000000ff) << 24);

            ProtocolIcmp icmp = new ProtocolIcmp();
            // The output is sized for the full request and trimmed once the scan ends.
            nIpNgAddrs = new int[nWantIpAddrCnt];
            nIpNgAddrs.Initialize();

            const int PING_MAX_SINGLE = 50;
            int nStartScan = nStartHostAddr;
            // Each batch spans nStartScan to nStartScan + 50. The next batch starts one past
            // nMaxEndScan, so the end value counts as part of the batch. Starting at host 1 on a
            // 255-host subnet this gives 1–51, 52–102 and so on, with the last batch clipped at
            // nMaxHostAddr.
            int nMaxEndScan = nStartScan + PING_MAX_SINGLE;
            if (nMaxEndScan > nMaxHostAddr)
            {
                nMaxEndScan = nMaxHostAddr;
            }
            PingData[] pdArray = null;
            int nHitCnt = 0;
            int nTmp;
            do
            {
                // Cancel is checked before each batch of pings. The addresses found so far are
                // returned with result 1.
                if (MainApp.MainForm.IsCancledProgressForm)
                {
                    Array.Resize<int>(ref nIpNgAddrs, nHitCnt);
                    return 1;
                }

                // Progress follows hits, not scanned addresses, and never moves backward. Finding
                // 3 of 8 wanted gives 37.
                nTmp = nHitCnt * 100 / nWantIpAddrCnt;
                if (MainApp.MainForm.GetProgressBarPos() < nTmp)
                {
                    MainApp.MainForm.SetProgressBarPos(nTmp);
                }

                // Pings the host range nStartScan to nMaxEndScan on the PC's subnet and returns
                // one PingData per address in pdArray.
                int nRet = icmp.Ping(nPcIpAddr,
                                        nSubnetMask,
                                        nStartScan,
                                        nMaxEndScan,
                                        3000,
                                        ref pdArray);
                if (!icmp.IsSuccess(nRet))
                {
                    // nIpNgAddrs is returned here at its requested length, untrimmed.
                    return 30014;
                }

                // An address counts as free when it is not the default gateway and its result is
                // not 200. The hit count never passes the request, so extra free addresses in the
                // last batch are dropped.
                for (int i = 0; i < pdArray.Length && nHitCnt < nWantIpAddrCnt; i++)
                {
                    if ((MainApp.MyGatewayAddr != pdArray[i].IpAddr) &&
                        (200 != pdArray[i].Result))
                    {
                        nIpNgAddrs[nHitCnt++] = pdArray[i].IpAddr;
                    }
                }

                // The next batch begins right after this one. The loop stops once it would pass
                // the last host.
                nStartScan = nMaxEndScan + 1;
                if (nStartScan > nMaxHostAddr)
                {
                    break;
                }

                nMaxEndScan = nStartScan + PING_MAX_SINGLE;
                if (nMaxEndScan > nMaxHostAddr)
                {
                    nMaxEndScan = nMaxHostAddr;
                }
            } while (nHitCnt < nWantIpAddrCnt);

            // Trimmed to the hits found, so the length shows how many free addresses the scan
            // produced.
            Array.Resize<int>(ref nIpNgAddrs, nHitCnt);

            // The scan started above the first host and reached the end of the subnet short of the
            // request, so the shortfall is searched again from START_HOST_ADDR. The nested call
            // starts at START_HOST_ADDR itself, so it cannot recurse again.
            if ((nHitCnt < nWantIpAddrCnt) && (DeviceControl.START_HOST_ADDR != nStartHostAddr))
            {
                int[] nIpNgAddrsTmp = null;
                // Only the shortfall is requested. A non-zero result from the rescan, such as a
                // cancel, is returned as is.
                int nRet = GetPossibleForUseIpAddresses(nPcIpAddr,
                                                        nSubnetMask,
                                                        START_HOST_ADDR,
                                                        nWantIpAddrCnt - nHitCnt,
                                                        ref nIpNgAddrsTmp);
                if (0 != nRet)
                {
                    return nRet;
                }

                // 要求分に足りない分を開始アドレスを1にしてリトライし結果を末尾に追加
                Array.Resize<int>(ref nIpNgAddrs, nIpNgAddrs.Length + nIpNgAddrsTmp.Length);
                int i;
                for (i = 0; i < nIpNgAddrsTmp.Length && nHitCnt < nWantIpAddrCnt; i++)
                {
                    nIpNgAddrs[nHitCnt++] = nIpNgAddrsTmp[i];
                }

                Array.Resize<int>(ref nIpNgAddrs, nHitCnt);
                // 重複アドレスが無いか確認し重複は排除して、改めて対象IPアドレス情報に反映する
                Hashtable mapGetAddress = new Hashtable();

                // If fewer free addresses exist below nStartHostAddr than the shortfall, the
                // rescan reaches addresses already found. Duplicates are therefore dropped,
                // keeping first order, and the result can end up shorter than nWantIpAddrCnt while
                // still returning 0. Example: wanting 5 from host 200 on a 255-host subnet finds 3
                // in 200–255, then asks for 2 more from host 1.
                int[] nIpNgAddrsBack = nIpNgAddrs;
                nIpNgAddrs = new int[nHitCnt];
                int nIdxTmp = 0;
                for (int j = 0; j < nHitCnt; j++)
                {
                    if (!mapGetAddress.ContainsKey(nIpNgAddrsBack[j]))
                    {
                        mapGetAddress.Add(nIpNgAddrsBack[j], nIpNgAddrsBack[j]);
                        nIpNgAddrs[nIdxTmp++] = nIpNgAddrsBack[j];
                    }
                }

                // Trimmed to the distinct addresses kept, in the order they were found.
                Array.Resize<int>(ref nIpNgAddrs, nIdxTmp);
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// A null address gives false after the message box. Otherwise the device's page is opened
        /// at its address and HTTP port.
        /// </summary>
        public static bool ShowDeviceWebBrowser(InfoIpAddr ipInfo)
        {
            if (ipInfo == null)
            {
                MessageBox.Show("Bad param. " + "DeviceControl.ShowDeviceWebBrowser",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                return false;
            }

            bool bRet = false;
            try
            {
                // The URL is passed to Process.Start, which opens it with the system's default
                // handler for http.
                System.Diagnostics.Process.Start("http://" + ConvertIp.ToString(ipInfo.IpAddr) + ":" + ipInfo.HttpPortNo + "/");
                bRet = true;
            }
            catch (System.ArgumentException)
            {
                // 何も行わない
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // 何も行わない
            }
            catch (System.ObjectDisposedException)
            {
                // 何も行わない
            }
            catch (System.IO.FileNotFoundException)
            {
                // 何も行わない
            }
            catch (Exception)
            {
            }
            // False means the start threw one of the caught exceptions; nothing is shown to the
            // operator.
            return bRet;
        }
    }
}
