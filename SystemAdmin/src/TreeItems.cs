/*
 * Holds the data behind each device node in a tree view. TreeItem keeps the stored device property
 * and a model number, and the recorder, camera and decoder subclasses add typed access to that one
 * shared property. Each subclass can be built from a device kind alone, which leaves
 * DeviceProperty null and takes ModelNo from the kind's numeric value. It can also be built from a
 * property object, which supplies ModelNo. Cameras may also carry a thumbnail control.
 */
using AcCommon = Lorvolin.Bus.AdminConsole.AcCommon;
using AcDocument = Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// TreeViewに表示するアイテムのbase class
    /// </summary>
    public abstract class TreeItem
    {
        protected AcDocument.SADeviceProperty m_deviceProperty; 
        /// <summary>
        /// デバイスのプロパティ（保存データ）
        /// </summary>
        public AcDocument.SADeviceProperty DeviceProperty
        {
            set {
                m_deviceProperty = value;
            }
            get {
                return this.m_deviceProperty;
            }
        }

        //このTreeItemが何か
        protected int m_modelNo;
        /// <summary>
        /// このModelの「機種」です。
        /// デバイスではありません。
        /// デバイスは「型番」から「機種」へ変換したものです。
        /// </summary>
        public int ModelNo
        {
            get
            {
                return this.m_modelNo;
            }
        }

        public TreeItem(AcCommon.SystemAdmin.eSaDeviceKinds deviceType)
        {
            // Only the kind is known here, so m_deviceProperty keeps its default of null.
            this.m_modelNo = (int)deviceType;
        }

        public TreeItem(AcDocument.SADeviceProperty deviceProperty)
        {
            this.DeviceProperty = deviceProperty;
            // A null deviceProperty throws NullReferenceException here when its ModelNo is read.
            this.m_modelNo = deviceProperty.ModelNo;
        }

    }

    public class TreeItemRecorder : TreeItem
    {
        public AcDocument.PropRecorder RecProp { 
            set {
                this.DeviceProperty = value;
            }
            get {
                // Throws InvalidCastException if the base DeviceProperty holds a property of
                // another type, as CamProp does too; a null property returns null.
                return (AcDocument.PropRecorder)this.DeviceProperty;
            }
        }

        public TreeItemRecorder() :base((AcCommon.SystemAdmin.eSaDeviceKinds)AcCommon.SystemAdmin.eSaDeviceKinds.Recorder) {}
        public TreeItemRecorder(AcDocument.PropRecorder propRec) : base((AcDocument.SADeviceProperty)propRec) { }
    }

    public class TreeItemCamera : TreeItem
    {
        private ThumbnailUserCtrl m_ThumbnailCtrl;

        public AcDocument.PropCamera CamProp
        {
            set
            {
                this.DeviceProperty = value;
            }
            get
            {
                return (AcDocument.PropCamera)this.DeviceProperty;
            }
        }

        public ThumbnailUserCtrl ThumbnailCtrl
        {
            set
            {
                m_ThumbnailCtrl = value;
            }
            get
            {
                return m_ThumbnailCtrl;
            }
        }

        public TreeItemCamera() : base((AcCommon.SystemAdmin.eSaDeviceKinds)AcCommon.SystemAdmin.eSaDeviceKinds.Camera) { }
        public TreeItemCamera(AcDocument.PropCamera propCam) 
            : base((AcDocument.SADeviceProperty)propCam) { }
        public TreeItemCamera(AcDocument.PropCamera propCam, ThumbnailUserCtrl thumbCtrl)
            : base((AcDocument.SADeviceProperty)propCam)
        {
            // Runs after the base constructor has stored the property, so the camera item ends up
            // holding both the property and the thumbnail control.
            ThumbnailCtrl = thumbCtrl;
        }
    }

    public class TreeItemDecoder : TreeItem
    {
        public TreeItemDecoder() : base((AcCommon.SystemAdmin.eSaDeviceKinds)AcCommon.SystemAdmin.eSaDeviceKinds.Decoder) { }
        public TreeItemDecoder(AcDocument.PropDecoder deviceProperty)
            : base((AcDocument.SADeviceProperty)deviceProperty) { }
    }

}
