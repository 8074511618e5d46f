/*
 * Registers and unregisters device property objects (recorders, decoders, cameras, unknown and MNO
 * devices) in this DeviceProperty instance's tables. An add sets the object's same-subnet
 * interface (for recorders, decoders and cameras) and its device status (for every kind but
 * cameras). It then builds a key with CreatePropertyKeyString and stops if that key already
 * exists; otherwise it fills the kind's key hash, the kind's property collection and the shared
 * MAC-keyed table. A removal marks the object Deleted and takes it out of the MAC table, the kind
 * hash and the collection. For cameras and decoders, a MAC-and-model search is used when the
 * stored key no longer matches. RemoveNotSupportDevices sweeps cameras and decoders before
 * recorders, so the recorder channel checks see the camera list after those removals, and it
 * returns the IP addresses it dropped.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace SystemAdmin
{
    /// <summary>
    /// デバイスプロパティクラス
    /// </summary>
    internal partial class DeviceProperty : IDeviceProperty
    {
        #region プロパティ追加メソッド

        /// <summary>
        /// プロパティに検知情報を追加する
        /// </summary>
        private void AddDetectMNO(DetectedDeviceInfoCamera mnoInfo, SADeviceProperty newProperty)
        {
            // A null detection record or a null target property makes the call a no-op. Otherwise
            // the property is stamped as bootp-created, the detection record itself becomes its
            // same-subnet interface, and its model name is copied. AddPropertyMNO then sets the
            // status and does the registration.
            if ((null == mnoInfo) || (null == newProperty))
            {
                return;
            }

            // 作成種別：bootp検出
            newProperty.CreateType = SADeviceProperty.CreateTypes.Bootp;

            // 同一サブネットIPアドレス
            newProperty.SameSubnet = mnoInfo;

            // 機種名
            newProperty.ModelName = mnoInfo.ModelName;

            // プロパティルートに追加(ハッシュテーブル内のキーも設定される)
            AddPropertyMNO(newProperty);

        }

        /// <summary>
        /// 指定されたレコーダープロパティをリストに追加する
        /// </summary>
        /// <param name="newPropRec">レコーダープロパティ</param>
        private void AddPropertyRecorder(PropRecorder newPropRec)
        {
            // A null recorder is ignored. Otherwise the recorder gets a same-subnet interface if
            // it lacks one, a status, and aligned interface settings. It is then registered in
            // m_PropRecHash, the recorder collection and the MAC table, in that order.
            if (null == newPropRec)
            {
                return;
            }

            // 同一サブネットIPアドレスが未設定ならば
            // 第１優先インタフェースを同一サブネットIPアドレスに認定する
            if (null == newPropRec.SameSubnet)
            {
                // Without a valid PC port, interface 0 becomes the same-subnet interface.
                // Otherwise the interface on the console PC's subnet is chosen, and interface 1 is
                // used when none matches.
                if (!newPropRec.IsValidPCPort())
                {
                    // Indexing interfaces 0 and 1 here and further down assumes IpAddrInfo holds
                    // at least two entries.
                    newPropRec.SameSubnet = newPropRec.IpAddrInfo[0];
                }
                else
                {
                    // AdminConsole動作PCが1O2なら、その同一サブネットインタフェースを認定する
                    newPropRec.SameSubnet = DeviceControl.GetSameSubnetIp(newPropRec.IpAddrInfo);
                    if (null == newPropRec.SameSubnet)
                    {
                        // 該当インタフェースがない時 初期設定のを取得
                        newPropRec.SameSubnet = newPropRec.IpAddrInfo[1];
                    }
                }
            }
            //機種名
            if (-1 == newPropRec.ModelNo)
            {
                // Recorders with ModelNo -1 become NotSupport, the state RemoveNotSupportDevices
                // sweeps out. Any other recorder starts as Unload, whereas decoders, unknown and
                // MNO devices start as Alive.
                newPropRec.DeviceStatus = SADeviceProperty.DeviceStates.NotSupport;
            }
            else
            {
                newPropRec.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
            }
            // CASE bootp検出
            if (SADeviceProperty.CreateTypes.Bootp == newPropRec.CreateType)
            {
                // CASE MNO機
                if (2 == newPropRec.ModelNo)
                {
                    // MNO機のポートNo取得を除外する
                    newPropRec.IpAddrInfo[1].HttpPortNo = newPropRec.IpAddrInfo[0].HttpPortNo;
                    // MNO機のゲートウェイ設定を取得しない
                    newPropRec.IpAddrInfo[1].GatewayIpAddr = newPropRec.IpAddrInfo[0].GatewayIpAddr;
                }
            }
            else
            {
                // 第１優先インタフェースをBus機と認定する
                newPropRec.IpAddrInfo[0].HttpPortNo = newPropRec.IpAddrInfo[1].HttpPortNo;
                // With the line above, interface 0 takes interface 1's HTTP port and gateway for
                // any recorder not created by bootp. A bootp recorder with ModelNo 2 is aligned
                // the other way round, and other bootp recorders keep separate values per
                // interface.
                newPropRec.IpAddrInfo[0].GatewayIpAddr = newPropRec.IpAddrInfo[1].GatewayIpAddr;
            }

            //2015.12.24 Proxy対応 Start =========================================== //
            String key = CreatePropertyKeyString(
                                eSaDeviceKinds.Recorder, newPropRec);
            //2015.12.24 Proxy対応 End   =========================================== //

            lock (m_PropRecHash)
            {
                // A duplicate key leaves the existing entry in place. The new recorder is then
                // added neither to the collection nor to the MAC table.
                if (m_PropRecHash.ContainsKey(key))
                {
                    //ハッシュキーが既存するとき、追加しない。
                    return;
                }
                // The ContainsKey test and the Add sit in one lock, so two threads running this
                // method with the same key cannot both pass the test.
                this.m_PropRecHash.Add(key, newPropRec);
            }

            //プロパティコレクションに追加
            lock (DependencyPropertyCollectionRecorder)
            {
                // The collection is reached only after the hash add succeeded. Because of this,
                // the collection holds at most one recorder per key added through this method.
                this.DependencyPropertyCollectionRecorder.Add(newPropRec);
            }
            //2015.12.24 Proxy対応 Start =========================================== //
            key = MainApp.DevicePropertyCtrl.ConvertMacString(newPropRec.SameSubnet.MacAddr);
            // The MAC key comes from the interface chosen as same-subnet above.
            // RemovePropertyRecorder builds its MAC key from the same interface. When a property
            // is already indexed under this MAC string, the table is left unchanged.
            if (!m_PropertyMacHash.ContainsKey(key))
            {
                AddPropertyMacHash(key, newPropRec);
            }
            //2015.12.24 Proxy対応 End   =========================================== //
        }

        /// <summary>
        /// 指定されたデコーダープロパティをリストに追加する
        /// </summary>
        /// <param name="newPropDecoder">デコーダープロパティ</param>
        private void AddPropertyDecoder(PropDecoder newPropDecoder)
        {
            // A null decoder is ignored.
            if (null == newPropDecoder)
            {
                return;
            }

            // A decoder has a single interface, so that interface is its same-subnet address.
            newPropDecoder.SameSubnet = newPropDecoder.IpAddrInfo;
            //機種名
            if (-1 == newPropDecoder.ModelNo)
            {
                // Decoders with ModelNo -1 become NotSupport and are later removed by
                // RemoveNotSupportDevices. Any other model number is marked Alive at once.
                newPropDecoder.DeviceStatus = SADeviceProperty.DeviceStates.NotSupport;
            }
            else
            {
                newPropDecoder.DeviceStatus = SADeviceProperty.DeviceStates.Alive;
            }
            //2015.12.25 Proxy対応 Start =========================================== //
            String key = CreatePropertyKeyString(
                                eSaDeviceKinds.Decoder, newPropDecoder);
            //2015.12.25 Proxy対応 End   =========================================== //
            if (m_PropDecHash.ContainsKey(key))
            {
                // ハッシュキーが既存するとき、追加しない。
                return;
            }
            lock (m_PropDecHash)
            {
                this.m_PropDecHash.Add(key, newPropDecoder);
            }
            //2015.12.24 Proxy対応 Start =========================================== //
            if (!IsExistDeviceProperty(newPropDecoder.IpAddrInfo.MacAddr))
            {
                // The decoder is indexed in the MAC table by its single interface's MAC, and only
                // when IsExistDeviceProperty reports no property for that MAC.
                AddPropertyMacHash(
                            MainApp.DevicePropertyCtrl.ConvertMacString(
                                                newPropDecoder.IpAddrInfo.MacAddr), newPropDecoder);
            }
            //2015.12.24 Proxy対応 End   =========================================== //

            //プロパティコレクションに追加
            lock (DependencyPropertyCollectionDecoder)
            {
                // A duplicate key returns before any table changes, so the collection and the hash
                // never disagree over which object owns that key.
                this.DependencyPropertyCollectionDecoder.Add(newPropDecoder);
            }
        }

        /// <summary>
        /// 指定された種別不明プロパティをリストに追加する
        /// </summary>
        /// <param name="newPropUnknown">種別不明プロパティ</param>
        private void AddPropertyUnknown(SADeviceProperty newPropUnknown)
        {
            // A null property is ignored. Unlike recorders and decoders, SameSubnet is not
            // assigned in this method, so the caller must set it before calling.
            if (null == newPropUnknown)
            {
                return;
            }
            //機種名
            if (-1 == newPropUnknown.ModelNo)
            {
                // ModelNo -1 marks the device NotSupport, and any other value marks it Alive.
                newPropUnknown.DeviceStatus = SADeviceProperty.DeviceStates.NotSupport;
            }
            else
            {
                newPropUnknown.DeviceStatus = SADeviceProperty.DeviceStates.Alive;
            }
            //2015.12.24 Proxy対応 Start =========================================== //
            String key = CreatePropertyKeyString(
                                    eSaDeviceKinds.Unknown, newPropUnknown);
            //2015.12.24 Proxy対応 End   =========================================== //
            if (m_PropUnknownHash.ContainsKey(key))
            {
                // ハッシュキーが既存するとき、追加しない。
                return;
            }

            //2015.12.24 Proxy対応 Start =========================================== //

            lock (m_PropUnknownHash)
            {
                this.m_PropUnknownHash.Add(key, newPropUnknown);
            }

            // The MAC table is keyed by the same-subnet interface's MAC, which this method reads
            // but never sets.
            if (!IsExistDeviceProperty(newPropUnknown.SameSubnet.MacAddr))
            {
                AddPropertyMacHash(MainApp.DevicePropertyCtrl.ConvertMacString(
                                                        newPropUnknown.SameSubnet.MacAddr), newPropUnknown);
            }
            //2015.12.24 Proxy対応 End   =========================================== //

            //プロパティコレクションに追加
            lock (DependencyPropertyCollectionUnknown)
            {
                this.DependencyPropertyCollectionUnknown.Add(newPropUnknown);
            }
        }
        /// <summary>
        /// 指定されたMNOプロパティをリストに追加する
        /// </summary>
        /// <param name="newPropMNO">MNOプロパティ</param>
        private void AddPropertyMNO(SADeviceProperty newPropMNO)
        {
            // A null property is ignored. SameSubnet must already be set, as AddDetectMNO does by
            // using the detection record.
            if (null == newPropMNO)
            {
                return;
            }
            //機種名
            if (-1 == newPropMNO.ModelNo)
            {
                // The status follows the same rule as for unknown devices: ModelNo -1 gives
                // NotSupport, and anything else gives Alive.
                newPropMNO.DeviceStatus = SADeviceProperty.DeviceStates.NotSupport;
            }
            else
            {
                newPropMNO.DeviceStatus = SADeviceProperty.DeviceStates.Alive;
            }

            //2015.12.24 Proxy対応 Start =========================================== //
            String key = CreatePropertyKeyString(
                                   eSaDeviceKinds.MultiCamera, newPropMNO);
            //2015.12.24 Proxy対応 End   =========================================== //
            if (m_PropMnoHash.ContainsKey(key))
            {
                // ハッシュキーが既存するとき、追加しない。
                return;
            }

            //2015.12.24 Proxy対応   Start =========================================== //
            lock (m_PropMnoHash)
            {
                this.m_PropMnoHash.Add(key, newPropMNO);
            }

            // For bootp detections this MAC is the detected device's, because AddDetectMNO made
            // the detection record the same-subnet interface.
            if (!IsExistDeviceProperty(newPropMNO.SameSubnet.MacAddr))
            {
                AddPropertyMacHash(MainApp.DevicePropertyCtrl.ConvertMacString(
                                            newPropMNO.SameSubnet.MacAddr), newPropMNO);
            }
            //2015.12.24 Proxy対応 End   =========================================== //

            //プロパティコレクションに追加
            lock (DependencyPropertyCollectionMNO)
            {
                // The collection is updated last, after both hash tables.
                this.DependencyPropertyCollectionMNO.Add(newPropMNO);
            }
        }
        #endregion
        #region プロパティ削除メソッド

        /// <summary>
        /// プロパティから該当デバイスを削除する
        /// </summary>
        /// <param name="delPropRec">削除対象となるレコーダー</param>
        public void RemovePropertyRecorder(
                                PropRecorder delPropRec)
        {
            // Passing false leaves the cameras' alarm-notice entries untouched. Only the
            // recorder's own table and collection entries are removed.
            RemovePropertyRecorder(delPropRec, false);
        }

        /// <summary>
        /// プロパティから該当デバイスを削除する
        /// </summary>
        /// <param name="delPropRec">削除対象となるレコーダー</param>
        /// <param name="bRemoveCameraAlarmNoticeInformation">カメラアラーム通知情報もクリアしたい場合はtrue。
        /// <para>デフォルトはfalse。</para></param>
        public void RemovePropertyRecorder(
                                PropRecorder delPropRec, bool bRemoveCameraAlarmNoticeInformation)
        {
            // A null recorder is ignored.
            if (null == delPropRec)
            {
                return;
            }

            int nDevices, i;
            //2013/12/26 SDカード対応 START-----------↓↓↓
            // SD専用機に　カメラIPを含む場合の動作を追加
            nDevices = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera);
            delPropRec.DeviceStatus = SADeviceProperty.DeviceStates.Deleted; // 次のFor文の中で使用しているので先に変更する。
            // SD登録機をを削除する場合
            if (bRemoveCameraAlarmNoticeInformation)
            {
                // カメラを検索
                PropCamera propCam = null;
                // Each camera's alarm-notice slots are walked from 0 up to its maximum item count
                // for the AlarmNotice type. Slots that return null are skipped.
                for (i = 0; i < nDevices; i++)
                {
                    // The cast assumes every Camera-kind property in the list is a PropCamera.
                    propCam = (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, i);
                    AlarmNoticeInformation alarmNoticeInformation = null;
                    int maximumPropertyItemCount = propCam.GetMaximumPropertyItemCount((int)PropertyItemType.AlarmNotice);

                    for (int index = 0; index < maximumPropertyItemCount; index++)
                    {
                        alarmNoticeInformation = (AlarmNoticeInformation)propCam.GetValue((int)PropertyItemType.AlarmNotice, index);
                        if (alarmNoticeInformation != null)
                        {
                            // 同じIPアドレスのデバイスがあったら
                            if ((alarmNoticeInformation.EnableAlarm == true) && (delPropRec.SameSubnet.IpAddr == alarmNoticeInformation.IPAddress))
                            {
                                // A slot matches when it is enabled and its IPAddress integer
                                // equals the recorder's same-subnet IP. Clearing the address and
                                // both flags detaches the slot from the removed recorder.
                                alarmNoticeInformation.IPAddress = 0;
                                alarmNoticeInformation.EnableAlarm = false;
                                alarmNoticeInformation.EnableDiagnosis = false;
                                // Only the first enabled alarm entry that matches the recorder's
                                // address is cleared for each camera. Any later entries that hold
                                // the same address stay as they are.
                                break;
                            }
                        }
                    }
                }
            }
            //2015.12.25 Proxy対応 Start =========================================== //
            String key = MainApp.DevicePropertyCtrl.ConvertMacString(delPropRec.SameSubnet.MacAddr);
            // The MAC key uses the same-subnet interface's MAC, the same source
            // AddPropertyRecorder used when it added the entry.
            if (m_PropertyMacHash.ContainsKey(key))
            {
                RemovePropertyMacHash(key, delPropRec);
            }

            // The key is rebuilt by hand as MAC string plus decimal IP. It has to match the key
            // CreatePropertyKeyString produced at add time, or the recorder is left behind in
            // m_PropRecHash.
            String macAddr = MainApp.DevicePropertyCtrl.ConvertMacString(delPropRec.SameSubnet.MacAddr);
            int ipAddr = delPropRec.SameSubnet.IpAddr;
            // For an IpAddr of 16909060, the key is the formatted MAC string followed directly by
            // "16909060".
            key = macAddr + ipAddr.ToString();

            // A missing key is not an error here. The hash step is skipped, and the collection
            // removal below still runs.
            lock (m_PropRecHash)
            {
                //ハッシュキーが存在する時削除
                if (m_PropRecHash.ContainsKey(key))
                {
                    this.m_PropRecHash.Remove(key);
                }
            }
            //2015.12.25 Proxy対応 End   =========================================== //
            //プロパティコレクションから削除
            lock (DependencyPropertyCollectionRecorder)
            {
                // Removal from the collection is by the object passed in, whether or not its hash
                // key was found.
                this.DependencyPropertyCollectionRecorder.Remove(delPropRec);
            }
        }

        /// <summary>
        /// レコーダープロパティから登録カメラプロパティを削除する(各インターフェースともに削除)
        /// </summary>
        /// <param name="propRec">削除対象となるカメラ情報を持っているレコーダープロパティ</param>
        /// <param name="propCam">削除対象となるカメラプロパティ</param>
        public void RemoveRegistCamera(
                                PropRecorder propRec, PropCamera propCam)
        {
            if (null == propRec)
            {
                throw new ArgumentNullException("propRec");
            }
            if (null == propCam)
            {
                throw new ArgumentNullException("propCam");
            }
            // This overload throws on null arguments, whereas most of the methods in this class
            // return quietly.
            if (null == propRec.RegistCamera)
            {
                throw new ArgumentException("propRec.RegistCamera");
            }

            // Every registered channel matching the camera's IP, MAC and model is cleared, not
            // just the first one.
            for (int i = 0, iterationCount = propRec.RegistCamera.Length; i < iterationCount; i++)
            {
                // Channels not flagged as registered are skipped. For a channel to be cleared, its
                // IP, MAC (compared by IsMatchMacAddr) and model must all equal the camera's.
                if (!propRec.RegistCamera[i].m_bRegistCamera)
                {
                    continue;
                }
                if (propCam.IpAddrInfo.IpAddr != propRec.RegistCamera[i].IpAddrInfo.IpAddr)
                {
                    continue;
                }
                if (!ProtocolCommon.IsMatchMacAddr(
                            propCam.IpAddrInfo.MacAddr, propRec.RegistCamera[i].IpAddrInfo.MacAddr))
                {
                    continue;
                }
                if (propCam.ModelNo != propRec.RegistCamera[i].ModelNo)
                {
                    continue;
                }

                // Only the registration flag is cleared. The channel's stored address and model
                // stay in the array.
                propRec.RegistCamera[i].m_bRegistCamera = false;
            }
        }

        /// <summary>
        /// レコーダープロパティからカメラプロパティを削除する(指定チャンネルのみ)
        /// </summary>
        /// <param name="propRec">削除対象となるカメラ情報を持っているレコーダープロパティ</param>
        /// <param name="nChNo">削除チャンネル番号</param>
        public void RemoveRegistCamera(
                                PropRecorder propRec, int nChNo)
        {
            if (null == propRec)
            {
                return;
            }
            // A negative channel or one past the array length is ignored without error. Unlike the
            // overload above, a null propRec just returns.
            if (0 > nChNo)
            {
                return;
            }
            // A channel equal to or greater than the array length is treated as beyond the maximum
            // number of registrations.
            if (nChNo >= propRec.RegistCamera.Length)
            {
                return; // 最大登録台数を超えるとき
            }
            // Only the flag changes, so the channel's IpAddrInfo stays readable.
            // RemoveNotSupportDevices relies on this: it reads the address right after clearing
            // the channel.
            propRec.RegistCamera[nChNo].m_bRegistCamera = false;
        }

        /// <summary>
        /// 対応外デバイスをプロパティコレクションから削除する
        /// </summary>
        /// <param name="removedUnsupportDevices">取得した対応外デバイスをAdminConsole動作環境のサブネットとMACアドレスで集約したのです</param>
        /// <returns>削除対象対応外デバイスがあったらtrue</returns>
        public bool RemoveNotSupportDevices(
                                ref List<InfoIpAddr> removedUnsupportDevices)
        {
            // The table is keyed by IP address, so an address is reported once even when several
            // removed devices or channels share it. The first InfoIpAddr seen for that address is
            // the one kept.
            Hashtable tempHash = new Hashtable(); // 対応外デバイスを別ハッシュに退避する
            // tempProp is reused by all three device loops.
            SADeviceProperty tempProp = null;

            // カメラ
            int nDevices = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera) - 1;
            // The loop runs from the last index down to zero because RemoveDeviceProperty shrinks
            // the camera list as it goes. With the list 0..4, removing index 3 leaves indices 0..2
            // untouched and still valid.
            for (; 0 <= nDevices; nDevices--)
            {
                tempProp = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, nDevices);
                // Only cameras in the NotSupport state are removed. Supported cameras stay, and
                // the recorder pass below checks them.
                if (SADeviceProperty.DeviceStates.NotSupport == tempProp.DeviceStatus)
                {
                    if (!tempHash.ContainsKey(tempProp.SameSubnet.IpAddr))
                    {
                        tempHash.Add(tempProp.SameSubnet.IpAddr, new InfoIpAddr(tempProp.SameSubnet));
                    }
                    // RemoveDeviceProperty shortens the camera list. Index nDevices is not read
                    // again, so the descending walk stays valid.
                    RemoveDeviceProperty(eSaDeviceKinds.Camera, tempProp);
                }
            }
            // デコーダー
            nDevices = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Decoder) - 1;
            // Decoders are swept the same way, from the last index down to zero, with their
            // same-subnet IPs recorded for the report.
            for (; 0 <= nDevices; nDevices--)
            {
                tempProp = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Decoder, nDevices);
                if (SADeviceProperty.DeviceStates.NotSupport == tempProp.DeviceStatus)
                {
                    if (!tempHash.ContainsKey(tempProp.SameSubnet.IpAddr))
                    {
                        tempHash.Add(tempProp.SameSubnet.IpAddr, new InfoIpAddr(tempProp.SameSubnet));
                    }
                    RemoveDeviceProperty(eSaDeviceKinds.Decoder, tempProp);
                }
            }
            //カメラの削除処理が完了した後にレコーダーを処理する

            PropRecorder recorder = null;
            int Remove_ch, RegistCameraLen;

            // レコーダー
            nDevices = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder) - 1;
            PropCamera cameraPropWork;
            // Recorders are processed after cameras and decoders, so their channel checks see the
            // camera list with the unsupported cameras already gone.
            for (; 0 <= nDevices; nDevices--)
            {
                tempProp = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, nDevices);
                // 対応外またはレコーダーＨＤ系なら
                if ((SADeviceProperty.DeviceStates.NotSupport == tempProp.DeviceStatus) ||
                     MainApp.DeviceControl.IsModelRecorderHDSeries(tempProp.ModelNo))
                {
                    if (!tempHash.ContainsKey(tempProp.SameSubnet.IpAddr))
                    {
                        tempHash.Add(tempProp.SameSubnet.IpAddr, new InfoIpAddr(tempProp.SameSubnet));
                    }
                    // Passing true also clears alarm-notice slots in the remaining cameras that
                    // point at this recorder's same-subnet IP.
                    RemovePropertyRecorder((PropRecorder)tempProp, true);
                }
                else
                {
                    // そうじゃなければ,レコーダーの登録カメラ情報から削除したカメラをはずす
                    recorder = (PropRecorder)tempProp;
                    RegistCameraLen = recorder.RegistCamera.Length;

                    // cameraPropWork is reset once per recorder. FindPropertyCamera fills it
                    // through ref for each channel it finds.
                    cameraPropWork = null;

                    // 登録カメラ情報を検索して同一の情報があったらはずす
                    // 個別通知先情報までは検索しない
                    for (Remove_ch = 0; Remove_ch < RegistCameraLen; Remove_ch++)
                    {
                        // Only channels flagged as registered are checked. An unflagged channel is
                        // neither reported nor touched.
                        if (recorder.RegistCamera[Remove_ch].m_bRegistCamera)
                        {
                            // カメラがなければ、登録カメラ情報もはずす
                            if (!FindPropertyCamera(recorder.RegistCamera[Remove_ch].IpAddrInfo.IpAddr,
                                                    recorder.RegistCamera[Remove_ch].ModelNo, ref cameraPropWork))
                            {
                                // No camera in the list matches this channel's IP and model, which
                                // includes cameras removed above. The channel is unregistered, and
                                // its address is still added to the report below.
                                MainApp.DevicePropertyCtrl.RemoveRegistCamera(recorder, Remove_ch);

                                if (!tempHash.ContainsKey(recorder.RegistCamera[Remove_ch].IpAddrInfo.IpAddr))
                                {
                                    tempHash.Add(recorder.RegistCamera[Remove_ch].IpAddrInfo.IpAddr, new InfoIpAddr(recorder.RegistCamera[Remove_ch].IpAddrInfo));
                                }
                            }
                            else
                            {
                                // The camera exists, but when CanRegistCamera(cameraPropWork,
                                // true) refuses it, the channel's address is reported and the
                                // channel is unregistered.
                                if (!recorder.CanRegistCamera(cameraPropWork, true))
                                {
                                    if (!tempHash.ContainsKey(recorder.RegistCamera[Remove_ch].IpAddrInfo.IpAddr))
                                    {
                                        tempHash.Add(recorder.RegistCamera[Remove_ch].IpAddrInfo.IpAddr, new InfoIpAddr(recorder.RegistCamera[Remove_ch].IpAddrInfo));
                                    }
                                    MainApp.DevicePropertyCtrl.RemoveRegistCamera(recorder, Remove_ch);
                                }
                            }
                        }
                    }
                }
            }

            bool bResult = false;
            // The ref list is replaced only when something was removed. If nothing was removed,
            // the caller's list is left as it was and the method returns false.
            if (0 < tempHash.Count)
            {
                removedUnsupportDevices = new List<InfoIpAddr>();
                // Each entry's value is the InfoIpAddr stored when its address was first seen. The
                // key is the integer IP.
                IDictionaryEnumerator enm = tempHash.GetEnumerator();
                // The report follows Hashtable enumeration order, so it is not sorted by address
                // or by device kind.
                while (enm.MoveNext())
                {
                    removedUnsupportDevices.Add((InfoIpAddr)enm.Value);
                }
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 種別に依らないデバイスプロパティリストに、カメラプロパティを登録する
        /// </summary>
        /// <param name="newPropCam">カメラプロパティ</param>
        private void AddPropertyCamera(PropCamera newPropCam)
        {
            // A null camera returns before the member lock is taken.
            if (null == newPropCam)
            {
                return;
            }

            try
            {
                // The whole add runs under LockMemberProperties. The finally block releases it
                // even on the early return when the key already exists.
                LockMemberProperties(true);

                // 同一サブネットIPアドレスにIPアドレス情報を設定する
                newPropCam.SameSubnet = newPropCam.IpAddrInfo;

                //2015.12.24 Proxy対応 Start =========================================== //
                // 更新するときに同一IPアドレスを一意で検索してデバイスリストに入れているためキーもMAC:IPアドレスとする。
                String key = CreatePropertyKeyString(
                                eSaDeviceKinds.Camera, newPropCam);

                // This first duplicate check uses the key built from the camera's own IpAddrInfo.
                if (m_PropCamHash.ContainsKey(key))
                {
                    // ハッシュキーが既存するとき、追加しない。
                    return;
                }

                //2015.12.24 Proxy対応 End   =========================================== //

                if (MainApp.DeviceControl.IsEncoder(newPropCam.ModelNo))
                {
                    // For encoder models, a listed camera with the same IP that is also an encoder
                    // provides its IpAddrInfo. The key is then rebuilt from it, so the new camera
                    // is stored under the listed camera's interface key.
                    PropCamera findedProp = null;
                    if (MainApp.DevicePropertyCtrl.FindPropertyCamera(newPropCam.IpAddrInfo.IpAddr,
                                                                        ref findedProp))
                    {
                        if (MainApp.DeviceControl.IsEncoder(findedProp.ModelNo))
                        {
                            // SameSubnet was set from the previous IpAddrInfo above and is not
                            // reassigned here, so after this line the two can differ.
                            newPropCam.IpAddrInfo = findedProp.IpAddrInfo;
                            key = CreatePropertyKeyString(
                                                                    eSaDeviceKinds.Camera, newPropCam);
                        }
                    }
                }

                //プロパティコレクションに追加
                lock (DependencyPropertyCollectionCamera)
                {
                    this.DependencyPropertyCollectionCamera.Add(newPropCam);
                }
                // The hash entry is added after the collection entry, under the key that may have
                // been rebuilt for the encoder case.
                AddPropertyCamHash(key, newPropCam);

                //2015.12.24 Proxy対応 Start =========================================== //
                key = MainApp.DevicePropertyCtrl.ConvertMacString
                                                    (newPropCam.IpAddrInfo.MacAddr);
                // The MAC key is taken from IpAddrInfo after any encoder substitution. No
                // existence check comes first here, unlike the other kinds, so an already present
                // MAC is handled by AddPropertyMacHash.
                AddPropertyMacHash(key, newPropCam);
                //2015.12.24 Proxy対応 End   =========================================== //
            }
            catch (ArgumentException e)
            {
                // All three catch blocks do the same thing: the exception text goes to the
                // application log and the method returns normally.
                SharedInstance.AppLog.Write(e.ToString());
            }
            catch (AdminConsoleException e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
            catch (Exception e)
            {
                // Errors are only logged and never reach the caller. A failure partway through can
                // leave the camera in the collection without its hash entries.
                SharedInstance.AppLog.Write(e.ToString());
            }
            finally
            {
                LockMemberProperties(false);
            }
        }

        /// <summary>
        /// 種別に依らないデバイスプロパティリストから、カメラプロパティを削除する
        /// </summary>
        /// <param name="propCam">カメラプロパティ</param>
        private void RemovePropertyCamera(PropCamera propCam)
        {
            // No null check comes first. A null propCam throws at the status assignment, and that
            // exception is caught and logged like any other.
            try
            {
                LockMemberProperties(true);

                // The caller's object is marked Deleted before any substitution. A replacement
                // found by MAC keeps its own status.
                propCam.DeviceStatus = SADeviceProperty.DeviceStates.Deleted;

                //2015.12.24 Proxy対応 Start =========================================== //
                String key = CreatePropertyKeyString(
                                    eSaDeviceKinds.Camera, propCam);

                //2015.12.24 Proxy対応 End   =========================================== //
                //ハッシュキーを変更した対策
                //カメラプロパティにIPアドレスが書かれているが、レコーダー登録以前に検知されたカメラは、
                //ネットワーク情報がシリアルポートから取得されたデータのままとなっているために、IPアドレスが記録されていない
                //このままの状態でRemovePropertyCamera()が呼ばれると、同一サブネットの正しいIPアドレスが埋められていないために、
                //削除するつもりのハッシュが見つからず、よってデータ上に削除したはずのカメラが残り続けてしまう。
                //
                //もし、同じMACアドレスでハッシュキーが検知されず、MACアドレスがゼロでない時は、カメラリストから該当するカメラをここでもう一度探し出すように変更する
                SADeviceProperty findedProp = null;
                // The key is computed before any substitution, so the hash removal further down
                // uses the caller's key even when propCam is replaced by the MAC lookup.
                if (!m_PropCamHash.ContainsKey(key))
                {
                    // An all-zero MAC cannot tell devices apart, so the MAC fallback is skipped
                    // for it.
                    if (!IsMacAllZero(propCam.IpAddrInfo.MacAddr))
                    {
                        // FindDeviceProperty searches by MAC and model. On success propCam becomes
                        // the listed object, so the reference removal below can find it.
                        if (FindDeviceProperty(propCam.IpAddrInfo.MacAddr, propCam.ModelNo, ref findedProp)) // IPがなくても削除できるようにMACから削除を行う。
                        {
                            propCam = (PropCamera)findedProp;
                        }
                    }
                }

                bool removed = false;
                //プロパティコレクションから削除
                lock (DependencyPropertyCollectionCamera)
                {
                    // Remove reports whether the object was in the collection. False sends the
                    // method into the index scan below.
                    removed = this.DependencyPropertyCollectionCamera.Remove(propCam);
                }
                // When the instance is not in the collection, the list is scanned for a camera
                // with the same MAC and model. Only the first match is removed.
                if (!removed)
                {
                    PropCamera workCamProp;
                    //単純な削除に失敗したので、Mac検索で削除する
                    workCamProp = (PropCamera)findedProp;
                    // The count is read once before the loop, and each element is read under the
                    // collection lock.
                    for (int i = 0, iterationCount = GetDevicePropertyCount(eSaDeviceKinds.Camera); i < iterationCount; i++)
                    {
                        lock (DependencyPropertyCollectionCamera)
                        {
                            workCamProp = DependencyPropertyCollectionCamera[i];
                        }
                        if (ProtocolCommon.IsMatchMacAddr(workCamProp.IpAddrInfo.MacAddr,
                                                            propCam.IpAddrInfo.MacAddr))
                        {
                            if (propCam.ModelNo == workCamProp.ModelNo)
                            {
                                // The matching camera is fetched again by index and removed
                                // through RemoveDeviceProperty. propCam then points to it, so the
                                // MAC-table removal below uses the removed camera's MAC.
                                workCamProp = (PropCamera)GetDeviceProperty(eSaDeviceKinds.Camera, i);
                                RemoveDeviceProperty(eSaDeviceKinds.Camera, workCamProp);
                                propCam = workCamProp;
                                break;
                            }
                        }
                    }
                }

                // The hash removal uses the key built from the caller's object at the start, not
                // from any substitute.
                RemovePropertyCamHash(key);

                //2015.12.25 Proxy対応 Start =========================================== //
                key = MainApp.DevicePropertyCtrl.ConvertMacString(
                                                propCam.IpAddrInfo.MacAddr);
                // The MAC key comes from propCam after any substitution, so it names the camera
                // that was actually removed.
                if (m_PropertyMacHash.ContainsKey(key))
                {
                    RemovePropertyMacHash(key, propCam);
                }
                //2015.12.25 Proxy対応 End   =========================================== //
            }
            catch (AdminConsoleException e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
            catch (Exception e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
            finally
            {
                // The member lock taken at the start is released here on every path, including
                // after a caught exception.
                LockMemberProperties(false);
            }
        }

        /// <summary>
        /// Unlike camera removal, this method runs without LockMemberProperties and without a try
        /// block, so exceptions reach the caller. A null decoder throws at the first line.
        /// </summary>
        private void RemovePropertyDecoder(PropDecoder propDecoder)
        {
            // The caller's decoder is marked Deleted before any MAC-based substitution.
            propDecoder.DeviceStatus = SADeviceProperty.DeviceStates.Deleted;
            //2015.12.25 Proxy対応 Start=========================================== //
            String key = CreatePropertyKeyString(
                                        eSaDeviceKinds.Decoder, propDecoder);
            //2015.12.25 Proxy対応 End=========================================== //

            //ハッシュキーを変更した対策
            //デコーダープロパティにIPアドレスが書かれているが、検知されてからデバイス登録(削除)するまでの間にIPアドレスの変更が行われたデコーダーは、
            //ネットワーク情報が初期状態のまま(IPアドレスにはゾーン値がっ記録されている)のままとなっているため、
            //IPアドレスには何も記録されていない
            //このままの状態でRemovePropertyDecoder()が呼ばれると、同一サブネットのIPアドレスが埋められていないために、
            //削除するつもりのハッシュが見つからず、よってデータ上に削除したはずのデコーダーが残り続けてしまう。
            //
            //もし、同じMACアドレスでハッシュキーが検知されず、MACアドレスがゼロでない時は、デコーダーリストから該当するデコーダーをここでもう一度探し出すように変更する
            SADeviceProperty findedDecoder = null;
            // Decoders follow the camera logic: the key comes from the given object, and a MAC and
            // model lookup is the fallback when that key is missing.
            if (!m_PropDecHash.ContainsKey(key))
            {
                // An all-zero MAC cannot identify a decoder, so in that case no fallback search is
                // made.
                if (!IsMacAllZero(propDecoder.IpAddrInfo.MacAddr))
                {
                    if (FindDeviceProperty(propDecoder.IpAddrInfo.MacAddr, propDecoder.ModelNo, ref findedDecoder))
                    {
                        // The listed decoder replaces the argument, so the collection removal
                        // below works by reference.
                        propDecoder = (PropDecoder)findedDecoder;
                    }
                }
            }

            bool removed = false;
            //プロパティコレクションから削除
            lock (DependencyPropertyCollectionDecoder)
            {
                removed = this.DependencyPropertyCollectionDecoder.Remove(propDecoder);
            }
            // When the reference removal fails, the scan looks for the first decoder whose MAC
            // (compared by IsMatchMacAddr) and model both match, and removes it.
            if (!removed)
            {
                PropDecoder workDecoderProp;
                //単純な削除に失敗したので、Mac検索で削除する
                workDecoderProp = (PropDecoder)findedDecoder;
                // Unlike the camera scan, each element here is read through GetDeviceProperty, not
                // under the collection lock.
                for (int i = 0, iterationCount = GetDevicePropertyCount(eSaDeviceKinds.Decoder); i < iterationCount; i++)
                {
                    workDecoderProp = (PropDecoder)GetDeviceProperty(eSaDeviceKinds.Decoder, i);
                    if (ProtocolCommon.IsMatchMacAddr(workDecoderProp.IpAddrInfo.MacAddr,
                                                        propDecoder.IpAddrInfo.MacAddr))
                    {
                        if (propDecoder.ModelNo == workDecoderProp.ModelNo)
                        {
                            workDecoderProp = (PropDecoder)GetDeviceProperty(eSaDeviceKinds.Decoder, i);
                            RemoveDeviceProperty(eSaDeviceKinds.Decoder, workDecoderProp);
                            // propDecoder now names the removed decoder, so its MAC drives the
                            // MAC-table removal below.
                            propDecoder = workDecoderProp;
                            break;
                        }
                    }
                }
            }

            lock (m_PropDecHash)
            {
                // The key used here is the one built from the decoder as passed in, before any
                // substitution.
                m_PropDecHash.Remove(key);
            }
            //2015.12.25 Proxy対応 Start =========================================== //

            key = MainApp.DevicePropertyCtrl.ConvertMacString(
                                                propDecoder.IpAddrInfo.MacAddr);
            // The MAC entry is removed only when the formatted MAC of the decoder finally chosen
            // is present in the table.
            if (m_PropertyMacHash.ContainsKey(key))
            {
                RemovePropertyMacHash(key, propDecoder);
            }
            //2015.12.25 Proxy対応 End   =========================================== //
        }
        #endregion
    }

}
