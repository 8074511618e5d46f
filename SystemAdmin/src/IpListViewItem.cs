/*
 * Defines list view rows for the IP address list. A base row carries the device kind, the device
 * property object and an IP-changed flag. Two subclasses add the pending new address data: an
 * array for recorders and a single entry for other devices. ListViewItemComparer reads these
 * fields to sort the rows.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// リストビューアイテムを拡張クラス
    /// </summary>
    class IPListItem : ListViewItem
    {
        /// <summary>
        /// リストビューアイテム拡張クラスにデバイスの情報を付加してソート等に用いる
        /// </summary>
        private eSaDeviceKinds m_deviceType; //デバイスの種類
        /// <summary>
        /// Held as object, so RecorderProperty and DeviceProperty in the subclasses cast it back;
        /// an object of a mismatched type makes that cast throw.
        /// </summary>
        private object m_DeviceInfo; // デバイスのObject型でデバイスの情報を格納してそれを取り出して用いる
        /// <summary>
        /// Starts false, and the comparer only reads the new address data while this is true.
        /// </summary>
        private bool m_bIpModified; // IPアドレスが変更されているのかどうか

        public eSaDeviceKinds DeviceType // デバイスの種類
        {
            get { return m_deviceType; }
            set { m_deviceType = value; }
        }
        public object DeviceInfo // デバイスの情報
        {
            get { return m_DeviceInfo; }
            set { m_DeviceInfo = value; }
        }
        public bool IpModified // IPアドレスが切り替わっているかどうか
        {
            get { return m_bIpModified; }
            set { m_bIpModified = value; }
        }

        /// <summary>
        /// Sets no text or subitems, so the row shows nothing until they are added.
        /// </summary>
        public IPListItem(eSaDeviceKinds deviceType, SADeviceProperty deviceInfo)
        {
            m_deviceType = deviceType;
            m_DeviceInfo = deviceInfo;
        }
    }

    /// <summary>
    /// リストビューアイテムの拡張クラスに レコーダ情報を付加するIpRecItem
    /// </summary>
    class IpRecItem : IPListItem
    {
        /// <summary>
        /// リストビューアイテムの拡張クラスに レコーダ情報を付加するIpRecItem
        /// </summary>
        private InfoIpAddr[] m_newIpAddrInfos; // 変更されているIPアドレスの情報(New IP Address)
        /// <summary>
        /// The comparer reads element 1 of this array when IpModified is true, so the array must
        /// then hold at least two entries.
        /// </summary>
        public InfoIpAddr[] NewIpAddrInfos
        {
            get { return m_newIpAddrInfos; }
            set { m_newIpAddrInfos = value; }
        }

        /// <summary>
        /// Throws InvalidCastException if DeviceInfo was replaced with something that is not a
        /// PropRecorder.
        /// </summary>
        public PropRecorder RecorderProperty
        {
            //IPListItemのDeviceInfoはObject型なので
            //レコーダのプロパティとして直接使う為の用意
            get { return (PropRecorder)DeviceInfo; }
        }

        /// <summary>
        /// レコーダ用のリストビューアイテムを生成する
        /// </summary>
        /// <param name="propRec">レコーダの情報</param>
        public IpRecItem(PropRecorder propRec)
            : base(eSaDeviceKinds.Recorder, propRec)  // デバイス種別はレコーダ
        {
        }

    }

    /// <summary>
    /// RemoteViewer・DNR用のリストビューアイテム
    /// </summary>
    class IpDeviceItem : IPListItem
    {
        /// <summary>
        /// 変更されているIPアドレスの情報
        /// </summary>
        private InfoIpAddr m_newIpAddrInfo;
        public InfoIpAddr NewIpAddrInfo
        {
            get { return m_newIpAddrInfo; }
            set { m_newIpAddrInfo = value; }
        }

        public SADeviceProperty DeviceProperty
        {
            get { return (SADeviceProperty)DeviceInfo; }
        }

        /// <summary>
        /// Any device kind may be passed here, but the comparer treats every row whose kind is not
        /// Recorder as an IpDeviceItem.
        /// </summary>
        public IpDeviceItem(eSaDeviceKinds deviceType, SADeviceProperty deviceProperty)
            : base(deviceType, deviceProperty)
        {
        }
    }
}
