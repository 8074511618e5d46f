/*
 * Keeps the device property store consistent: the per-kind lists, the camera, decoder and MAC hash
 * tables, and each recorder's table of registered camera channels. A MAC address, model number or
 * IPv4 key change is applied in a fixed order. First the matching recorder channels are patched.
 * Then the old hash entries are removed while the keys can still be built from the old values.
 * Then the value is changed, and finally the entries are re-added under the new values. ClearAll
 * and ClearDependencyProperties reset this shared state, and CopyUserSetupProperty fills a
 * recorder from the common settings and from a stored recorder found by subnet key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcCommon;
using AcCommon = Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    internal partial class DeviceProperty : IDeviceProperty
    {
        /// <summary>
        /// Adds a camera entry to m_PropCamHash only when the key is absent, so a duplicate key
        /// leaves the existing entry in place. Every exception is written to the application log
        /// rather than thrown to the caller.
        /// </summary>
        private void AddPropertyCamHash(string strKey, SADeviceProperty deviceProperty)
        {
            try
            {
                // The matching LockMemberProperties(false) call is in the finally block, so it
                // runs even when Add or ContainsKey throws.
                LockMemberProperties(true);
                if (m_PropCamHash.ContainsKey(strKey) == false)
                {
                    m_PropCamHash.Add(strKey, deviceProperty);
                }
            }
            catch (ArgumentException argEx)
            {
                AcCommon.SharedInstance.AppLog.Write(argEx.ToString());
            }
            catch (AdminConsoleException acEx)
            {
                AcCommon.SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (Exception ex)
            {
                AcCommon.SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {
                LockMemberProperties(false);
            }
        }

        /// <summary>
        /// Removes a camera entry if present. A missing key is a no-op, and exceptions are logged
        /// rather than rethrown.
        /// </summary>
        private void RemovePropertyCamHash(string strKey)
        {
            try
            {
                // This locks on the Hashtable object itself, not through LockMemberProperties.
                // ClearDependencyProperties clears the table in place rather than replacing it, so
                // the lock object stays the same across a reset.
                lock (m_PropCamHash)
                {
                    if (m_PropCamHash.ContainsKey(strKey) == true)
                    {
                        m_PropCamHash.Remove(strKey);
                    }
                }
            }
            catch (System.NotSupportedException notsupporttEx)
            {
                AcCommon.SharedInstance.AppLog.Write(notsupporttEx.ToString());
            }
            catch (AdminConsoleException acEx)
            {
                AcCommon.SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (Exception ex)
            {
                AcCommon.SharedInstance.AppLog.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Applies a changed key value to a camera and to every index that refers to it. Only
        /// IPv4Addr, Mac and ModelNo are accepted, and a null camera or null new value returns
        /// without any change. Failures, including a newKey of the wrong boxed type, are logged and
        /// not rethrown.
        /// </summary>
        public void UpdatePropertyKeyCamera(PropCamera propCam, ePropKey kindKey, object newKey)
        {
            if (kindKey != ePropKey.IPv4Addr && kindKey != ePropKey.Mac && kindKey != ePropKey.ModelNo)
            {
                return;
            }
            if (propCam == null || newKey == null)
            {
                return;
            }
            try
            {
                int iChCount = 0;
                int i = 0;
                PropRecorder propRec = null;

                //レコーダの登録カメラ情報を更新する
                int iRecCnt = this.GetDevicePropertyCount(eSaDeviceKinds.Recorder);    // 登録数
                // Each recorder's registered channels are patched first, matching on the camera's
                // current IP address and model number, because after this method runs those old
                // values may no longer identify the camera.
                for (int iLoop = 0; iLoop < iRecCnt; iLoop++)
                {
                    propRec = (PropRecorder)this.GetDeviceProperty(eSaDeviceKinds.Recorder, iLoop);
                    iChCount = propRec.RegistCamera.Length;
                    for (i = 0; i < iChCount; i++)
                    {
                        if (propRec.RegistCamera[i].m_bRegistCamera == true)
                        {
                            // For an IPv4Addr change neither branch below runs, so recorder
                            // channels are left untouched.
                            if (propRec.RegistCamera[i].IpAddrInfo.IpAddr == propCam.IpAddrInfo.IpAddr
                                && propRec.RegistCamera[i].ModelNo == propCam.ModelNo)
                            {
                                if (ePropKey.Mac == kindKey)
                                {
                                    propRec.RegistCamera[i].IpAddrInfo.MacAddr = (byte[])newKey;
                                }
                                else if (ePropKey.ModelNo == kindKey)
                                {
                                    propRec.RegistCamera[i].ModelNo = (int)newKey;
                                }
                            }
                        }//if
                    }//for
                }//for

                //Macアドレスハッシュから情報を削除
                string strKey = string.Empty;
                // The MAC key is built from the MAC still on the instance. It must be computed
                // before the MAC is overwritten further down, or the old hash entry could not be
                // found.
                strKey = MainApp.DevicePropertyCtrl.ConvertMacString(propCam.IpAddrInfo.MacAddr);
                if (m_PropertyMacHash.ContainsKey(strKey))
                {
                    RemovePropertyMacHash(strKey, propCam);
                }

                // カメラだった場合はアドレスが同じ別/に所属するカメラを削除する
                if (MainApp.DeviceControl.IsEncoder(propCam.ModelNo) == true)
                {
                    // An encoder stands for four camera channels at one IP address. The first
                    // channel index depends on the model, and channels run consecutively from
                    // there.
                    int iChIdx = (int)ePropIndex.NtChannelA;
                    if (MainApp.DeviceControl.IsCameraNT314(propCam.ModelNo))
                    {
                        iChIdx = (int)ePropIndex.NT314MTChannelA;
                    }
                    PropCamera keyPropCam=null;
                    // With iChIdx = NtChannelA the loop looks up NtChannelA, NtChannelA+1,
                    // NtChannelA+2 and NtChannelA+3 at the same IP address, and removes the camera
                    // key of each one found.
                    for (int n = 0; n < 4; n++)
                    {
                        if (FindPropertyCamera(propCam.IpAddrInfo.IpAddr, (iChIdx + n), ref keyPropCam) == true)
                        {
                            strKey = CreatePropertyKeyString(eSaDeviceKinds.Camera,keyPropCam);
                            if (m_PropCamHash.ContainsKey(strKey))
                            {
                                RemovePropertyCamHash(strKey);
                            }
                        }
                    }
                }
                else
                {
                    // A non-encoder camera owns a single key, built from its own current values.
                    strKey = CreatePropertyKeyString(eSaDeviceKinds.Camera,propCam);
                    if (m_PropCamHash.ContainsKey(strKey))
                    {
                        RemovePropertyCamHash(strKey);
                    }
                }
                // A MAC change can be written into the existing instance. A newKey that is not a
                // byte array leaves the MAC unchanged, and the old entries are then re-added under
                // the same values.
                if (ePropKey.Mac == kindKey)
                { // 既存インスタンスにて変更反映可能
                    if (typeof(byte[]) == newKey.GetType())
                    {
                        propCam.IpAddrInfo.MacAddr = (Byte[])newKey;
                    }
                }
                else if (ePropKey.ModelNo == kindKey)
                { // 既存インスタンスでは対応不可
                    // A model change needs an instance of the new model's type. The new instance
                    // copies the values and status of the old one, and the old camera is replaced
                    // through RemovePropertyCamera and AddPropertyCamera. The early return skips
                    // the re-adding below. If CreateInstance fails, the method returns with the
                    // old hash entries already removed.
                    SADeviceProperty sadevice = null;
                    int iRet = SADeviceProperty.CreateInstance(eSaDeviceKinds.Camera, (int)newKey, ref sadevice);
                    if (SADeviceProperty.IsSuccess(iRet) == false)
                    {
                        return;
                    }
                    PropCamera propCamNew = (PropCamera)sadevice;
                    propCamNew.SetValue(propCam);
                    propCamNew.DeviceStatus = propCam.DeviceStatus;
                    RemovePropertyCamera(propCam);
                    AddPropertyCamera(propCamNew);
                    return;
                }
                // Re-adds the MAC entry and the camera keys, now built from the updated values.
                // For an IPv4Addr change these are the same values that were removed above.
                strKey = MainApp.DevicePropertyCtrl.ConvertMacString(propCam.IpAddrInfo.MacAddr);
                AddPropertyMacHash(strKey, propCam);
                // カメラキーリストへキー情報を登録する
                if (MainApp.DeviceControl.IsEncoder(propCam.ModelNo) == true)
                {
                    int iChIdx = (int)ePropIndex.NtChannelA;
                    if (MainApp.DeviceControl.IsCameraNT314(propCam.ModelNo))
                    {
                        iChIdx = (int)ePropIndex.NT314MTChannelA;
                    }
                    PropCamera propCamMAC = null;
                    for (int n = 0; n < 4; n++)
                    {
                        if (FindPropertyCamera(propCam.IpAddrInfo.IpAddr, (iChIdx+n), ref propCamMAC) == true)
                        {
                            strKey = CreatePropertyKeyString(eSaDeviceKinds.Camera, propCamMAC);
                            // AddPropertyCamHash skips a key that is already present, so a channel
                            // found twice is not added twice.
                            AddPropertyCamHash(strKey, propCamMAC);
                        }
                    }
                }
                else
                {
                    strKey = CreatePropertyKeyString(eSaDeviceKinds.Camera,propCam);
                    AddPropertyCamHash(strKey, propCam);
                }
            }
            catch (ArgumentException argEx)
            {
                AcCommon.SharedInstance.AppLog.Write(argEx.ToString());
            }
            catch (AdminConsoleException acEx)
            {
                AcCommon.SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (Exception ex)
            {
                // InvalidCastException from an unboxing such as (int)newKey lands here and is only
                // logged.
                AcCommon.SharedInstance.AppLog.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Decoder counterpart of UpdatePropertyKeyCamera, with the same accepted key kinds, null
        /// guards and steps: remove the old entries, change the value, re-add the entries. There is
        /// no recorder-channel pass and no multi-channel encoder case.
        /// </summary>
        public void UpdatePropertyKeyDecoder(PropDecoder propDec, ePropKey kindKey, object newKey)
        {
            if (kindKey != ePropKey.IPv4Addr && kindKey != ePropKey.Mac && kindKey != ePropKey.ModelNo)
            {
                return;
            }
            if (propDec == null || newKey == null)
            {
                return;
            }
            try
            {
                string strKey = string.Empty;

                //Macアドレスハッシュから情報を削除
                strKey = MainApp.DevicePropertyCtrl.ConvertMacString(propDec.IpAddrInfo.MacAddr);
                // The MAC key again comes from the MAC before the change, so the existing entry
                // can be found.
                if (m_PropertyMacHash.ContainsKey(strKey))
                {
                    RemovePropertyMacHash(strKey, propDec);
                }

                // デコーダキーリストからキー情報を削除する
                strKey = CreatePropertyKeyString(eSaDeviceKinds.Decoder,propDec);
                // The unlocked ContainsKey skips taking the lock when the key is absent. The check
                // is repeated under the lock because the table may change between the two checks.
                if (m_PropDecHash.ContainsKey(strKey) == true)
                {
                    lock (m_PropDecHash)
                    {
                        if (m_PropDecHash.ContainsKey(strKey) == true)
                        {
                            m_PropDecHash.Remove(strKey);
                        }
                    }
                }

                // Only a byte array is written as the new MAC. Any other type leaves the MAC as it
                // was.
                if (ePropKey.Mac == kindKey)
                { // 既存インスタンスにて変更反映可能
                    if (typeof(byte[]) == newKey.GetType())
                    {
                        propDec.IpAddrInfo.MacAddr = (Byte[])newKey;
                    }
                }
                else if (ePropKey.ModelNo == kindKey)
                { // 既存インスタンスでは対応不可
                    SADeviceProperty sadevice = null;
                    // As for cameras, a model change replaces the instance. The replacement goes
                    // through the generic Remove/AddDeviceProperty for the Decoder kind, and the
                    // method returns before the hash entries are re-added here.
                    int iRet = SADeviceProperty.CreateInstance(eSaDeviceKinds.Decoder, (int)newKey, ref sadevice);
                    if (SADeviceProperty.IsSuccess(iRet) == false)
                    {
                        return;
                    }
                    PropDecoder propDecNew = (PropDecoder)sadevice;
                    propDecNew.SetValue(propDec);
                    propDecNew.DeviceStatus = propDec.DeviceStatus;
                    RemoveDeviceProperty(eSaDeviceKinds.Decoder, propDec);
                    AddDeviceProperty(eSaDeviceKinds.Decoder, propDecNew);
                    return;
                }
                // Re-adds the MAC entry under the MAC now on the decoder.
                strKey = MainApp.DevicePropertyCtrl.ConvertMacString(propDec.IpAddrInfo.MacAddr);
                AddPropertyMacHash(strKey, propDec);

                // デコーダキーリストへキー情報を追加する
                strKey = CreatePropertyKeyString(eSaDeviceKinds.Decoder,propDec);
                // Add runs only when the key is absent, so a duplicate key keeps the first decoder
                // stored under it.
                LockMemberProperties(true);
                if (m_PropDecHash.ContainsKey(strKey) == false)
                {
                    m_PropDecHash.Add(strKey, propDec);
                }
                LockMemberProperties(false);
            }
            catch (ArgumentException argEx)
            {
                AcCommon.SharedInstance.AppLog.Write(argEx.ToString());
            }
            catch (AdminConsoleException acEx)
            {
                AcCommon.SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (Exception ex)
            {
                AcCommon.SharedInstance.AppLog.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Resets all stored properties and rebuilds the common recorder settings from the system
        /// admin XML: time zone, summer-time periods, NTP polling time, summer-time switch, and the
        /// date and time display formats.
        /// </summary>
        public void ClearAll()
        {
            m_CommonRecorderProperty = new CommonPropRecorder();
            // Clearing runs after the new CommonPropRecorder is created and before the XML values
            // are loaded into it.
            ClearDependencyProperties();

            m_CommonRecorderProperty.TimeZoneCam = MainApp.xmlSystemAdmin.GetTimeZone();
            int iSummerCnt = m_CommonRecorderProperty.SummerTimeSwitchCollection.Length;
            DateTime[][] LocalSummers = MainApp.xmlSystemAdmin.GetSummerTimes();
            int iSummerMaxCnt = LocalSummers.Length;
            int iAddCount = 0;
            // Only periods whose start and end years are both at or after MainApp.CurrentYear are
            // kept, packed from slot 0 with iAddCount. If the first of three XML periods ended in
            // an earlier year and the other two did not, those two fill slots 0 and 1. Slots past
            // iAddCount keep the values of the new CommonPropRecorder. At most min(XML count, slot
            // count) periods are examined.
            for (int i = 0; (i < iSummerMaxCnt && i < iSummerCnt); i++)
            {
                if (MainApp.CurrentYear <= LocalSummers[i][0].Year && MainApp.CurrentYear <= LocalSummers[i][1].Year)
                {
                    m_CommonRecorderProperty.SummerTimeSwitchCollection[iAddCount].SetDateFrom(
                        LocalSummers[i][0]);
                    m_CommonRecorderProperty.SummerTimeSwitchCollection[iAddCount].SetDateTo(
                        LocalSummers[i][1]);
                    iAddCount++;
                }
            }
            // These settings are read after the summer-time loop and do not depend on it.
            m_CommonRecorderProperty.NtpPollingTime = MainApp.xmlSystemAdmin.GetNtpPollingTime();
            m_CommonRecorderProperty.SummerTimeSwitch = MainApp.xmlSystemAdmin.GetSummerTimeSwitch();
            m_CommonRecorderProperty.FmtViewDate = MainApp.xmlSystemAdmin.GetFmtDate();
            m_CommonRecorderProperty.FmtViewTime = MainApp.xmlSystemAdmin.GetFmtTime();
        }

        /// <summary>
        /// Empties the five per-kind lists and the six hash tables, including the MAC table.
        /// </summary>
        public void ClearDependencyProperties()
        {
            // The lists are replaced by new instances. A caller that still holds an old list keeps
            // its old contents, and later locks use the new list objects.
            m_DependencyPropertyCollectionRecorder = new List<PropRecorder>();
            m_DependencyPropertyCollectionCamera = new List<PropCamera>();
            m_DependencyPropertyCollectionDecoder = new List<PropDecoder>();
            m_DependencyPropertyCollectionUnknown = new List<SADeviceProperty>();
            m_DependencyPropertyCollectionMNO = new List<SADeviceProperty>();

            // The hash tables are cleared in place when they already exist, so code that locks on
            // them keeps locking the same object.
            if (m_PropRecHash == null) { m_PropRecHash = new Hashtable(); }
            else { m_PropRecHash.Clear(); }
            if (m_PropCamHash == null) { m_PropCamHash = new Hashtable(); }
            else { m_PropCamHash.Clear(); }
            if (m_PropDecHash == null) { m_PropDecHash = new Hashtable(); }
            else { m_PropDecHash.Clear(); }
            if (m_PropUnknownHash == null) { m_PropUnknownHash = new Hashtable(); }
            else { m_PropUnknownHash.Clear(); }
            if (m_PropMnoHash == null) { m_PropMnoHash = new Hashtable(); }
            else { m_PropMnoHash.Clear(); }
            if (m_PropertyMacHash == null) { m_PropertyMacHash = new Hashtable(); }
            else { m_PropertyMacHash.Clear(); }
        }

        /// <summary>
        /// Returns the property at nIdx in the list for deviceType. It returns null when nIdx is
        /// not below the current count, when that list is null, or when deviceType is not one of
        /// the five listed kinds. A negative nIdx passes the count check and reaches the List
        /// indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public SADeviceProperty GetDeviceProperty(eSaDeviceKinds deviceType, int nIdx)
        {
            // For a kind not handled by GetDevicePropertyCount the count is 0, so every index
            // returns null here.
            if (nIdx >= this.GetDevicePropertyCount(deviceType))
            {
                return null;
            }

            SADeviceProperty propResult = null;
            // Each read takes the lock of its own list. Reads of different kinds do not block each
            // other.
            switch (deviceType)
            {
                case eSaDeviceKinds.Recorder:
                    if (m_DependencyPropertyCollectionRecorder == null)
                    {
                        return null;
                    }
                    lock (m_DependencyPropertyCollectionRecorder)
                    {
                        propResult = m_DependencyPropertyCollectionRecorder[nIdx];
                    }
                    break;

                case eSaDeviceKinds.Camera:
                    if (m_DependencyPropertyCollectionCamera == null)
                    {
                        return null;
                    }
                    lock (m_DependencyPropertyCollectionCamera)
                    {
                        propResult = m_DependencyPropertyCollectionCamera[nIdx];
                    }
                    break;

                case eSaDeviceKinds.Decoder:
                    if (m_DependencyPropertyCollectionDecoder == null)
                    {
                        return null;
                    }
                    lock (m_DependencyPropertyCollectionDecoder)
                    {
                        propResult = m_DependencyPropertyCollectionDecoder[nIdx];
                    }
                    break;
                case eSaDeviceKinds.MultiCamera:
                    if (m_DependencyPropertyCollectionMNO == null)
                    {
                        return null;
                    }
                    lock (m_DependencyPropertyCollectionMNO)
                    {
                        propResult = m_DependencyPropertyCollectionMNO[nIdx];
                    }
                    break;
                case eSaDeviceKinds.Unknown:
                    if (m_DependencyPropertyCollectionUnknown == null)
                    {
                        return null;
                    }
                    lock (m_DependencyPropertyCollectionUnknown)
                    {
                        propResult = m_DependencyPropertyCollectionUnknown[nIdx];
                    }
                    break;
            }

            return propResult;
        }


        /// <summary>
        /// Unlike GetDeviceProperty there is no bounds or null check. An index outside the list
        /// makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        private PropRecorder GetDependencyRecorderProperty(int nIdx)
        {
            PropRecorder propResult = null;
            lock (m_DependencyPropertyCollectionRecorder)
            {
                propResult = m_DependencyPropertyCollectionRecorder[nIdx];
            }
            return propResult;
        }

        /// <summary>
        /// Same as the recorder accessor, but public and for the camera list, again without a
        /// bounds check.
        /// </summary>
        public PropCamera GetDependencyCameraProperty(int nIdx)
        {
            PropCamera propResult = null;
            lock (m_DependencyPropertyCollectionCamera)
            {
                propResult = m_DependencyPropertyCollectionCamera[nIdx];
            }
            return propResult;
        }

        /// <summary>
        /// Returns the size of the list for deviceType under that list's lock. A null list or an
        /// unlisted kind returns 0.
        /// </summary>
        public int GetDevicePropertyCount(eSaDeviceKinds deviceType)
        {
            int nCount = 0;

            switch (deviceType)
            {
                case eSaDeviceKinds.Recorder: 
                    if (m_DependencyPropertyCollectionRecorder == null)
                    {
                        return 0;
                    }
                    lock (m_DependencyPropertyCollectionRecorder)
                    {
                        nCount = m_DependencyPropertyCollectionRecorder.Count;
                    }
                    break;

                case eSaDeviceKinds.Camera: 
                    if (m_DependencyPropertyCollectionCamera == null)
                    {
                        return 0;
                    }
                    lock (m_DependencyPropertyCollectionCamera)
                    {
                        nCount = m_DependencyPropertyCollectionCamera.Count;
                    }
                    break;

                case eSaDeviceKinds.Decoder:
                    if (m_DependencyPropertyCollectionDecoder == null)
                    {
                        return 0;
                    }
                    lock (m_DependencyPropertyCollectionDecoder)
                    {
                        nCount = m_DependencyPropertyCollectionDecoder.Count;
                    }
                    break;

                case eSaDeviceKinds.MultiCamera:
                    if (m_DependencyPropertyCollectionMNO == null)
                    {
                        return 0;
                    }
                    lock (m_DependencyPropertyCollectionMNO)
                    {
                        nCount = m_DependencyPropertyCollectionMNO.Count;
                    }
                    break;
                case eSaDeviceKinds.Unknown:
                    if (m_DependencyPropertyCollectionUnknown == null)
                    {
                        return 0;
                    }
                    lock (m_DependencyPropertyCollectionUnknown)
                    {
                        nCount = m_DependencyPropertyCollectionUnknown.Count;
                    }
                    break;
            }
            return nCount;
        }

        /// <summary>
        /// Maps a recorder model number to a fixed value: 2 gives 10, 0 or 1 give 0, 3 gives 14,
        /// and every other number, including negative ones, gives 18.
        /// </summary>
        public static int GetSDMemoryRecRateOFF(int nRecModelNo)
        {
            int nValue;
            if (2 == nRecModelNo)
            {//SuperHT
                nValue = 10;
            }
            else if (nRecModelNo == 0 || 1 == nRecModelNo)
            {//Super,Normal
                nValue = 0;
            }
            else if (3 == nRecModelNo)
            {//MagFile
                nValue = 14;
            }
            else
            {//D5500
                nValue = 18;
            }
            return nValue;
        }


        /// <summary>
        /// Linear search that returns the index of the first entry whose IP address and model
        /// number both equal the arguments, or -1 when none does. The m_bRegistCamera flag is not
        /// checked, so an unregistered slot that holds matching values also counts. A null array
        /// throws NullReferenceException.
        /// </summary>
        public int FindRegistCamera(RegistCameraInfo[] RegCamInfos, int nIpAddr, int nModelNo)
        {
            int nCount = RegCamInfos.Length;
            for (int i = 0; i < nCount; i++)
            {
                if (nIpAddr == RegCamInfos[i].IpAddrInfo.IpAddr
                    && nModelNo == RegCamInfos[i].ModelNo)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Registers the camera in the first channel whose m_bRegistCamera is false and returns
        /// that channel index. It returns -1 when all channels are taken, and throws on a null
        /// recorder or a null channel array.
        /// </summary>
        public int RegistCamera(PropRecorder propRec, PropCamera propCam)
        {
            if (propRec == null)
            {
                throw new ArgumentNullException("propRec");
            }
            if (propRec.RegistCamera == null)
            {
                throw new ArgumentException("propRec.RegistCamera");
            }
            //未設定のチャンネルに登録する
            int nLen = propRec.RegistCamera.Length;
            // Channels are scanned from 0 upward. For example, with channels 0 and 1 taken and 2
            // free, the camera goes to channel 2 and 2 is returned.
            for (int i = 0; i < nLen; i++)
            {
                if (propRec.RegistCamera[i].m_bRegistCamera == false)
                {
                    // The static overload below does the copying and sets the registered flag, so
                    // this slot is no longer free for the next call.
                    RegistCamera(propRec, i, propCam);
                    return i;
                }
            }
            return -1;
        }

        /// <param name="nChNo">登録するチャンネルのインデックス</param>
        public static void RegistCamera(PropRecorder propRec, int nChNo, PropCamera propCam)
        {
            // Writes the camera into channel nChNo of the recorder. An index at or past the array
            // length throws ArgumentException. A negative index is not checked and fails at the
            // array access.
            if (propRec == null)
            {
                throw new ArgumentNullException("propRec");
            }
            if (propRec.RegistCamera == null || nChNo >= propRec.RegistCamera.Length)
            {
                throw new ArgumentException("propRec.RegistCamera is nothing.");
            }
            //ProCamera->RegistCameraInfo
            propRec.RegistCamera[nChNo].op_Assign((RegistCameraInfo)propCam);
            //管理者パスワードはコードが違うので、クユーザー名とパスワードはここでコピー
            propRec.RegistCamera[nChNo].UserAccountInfo.UserName = propCam.LoginAdminUserName;
            // The admin user name and password are copied separately from op_Assign, as the
            // existing comment above explains.
            propRec.RegistCamera[nChNo].UserAccountInfo.Password = propCam.LoginAdminPassword;
            // The channel time zone is read from the camera's Cmn_TimeZone value and unboxed to
            // int, so a value of another boxed type throws InvalidCastException. The registered
            // flag is set only after all fields have been written.
            propRec.RegistCamera[nChNo].TimeZone = (int)propCam.GetValue((int)ePropIndex.Cmn_TimeZone);
            //ここはカメラインデックスではないので、詳細リストはセットしない
            propRec.RegistCamera[nChNo].m_bRegistCamera = true;
        }

        /// <summary>
        /// ユーザーが設定可能な接続情報の設定データを共通プロパティからレコーダに設定する
        /// </summary>
        /// <param name="propRec"></param>
        public void CopyUserSetupProperty(PropRecorder propRec)
        {
            // Copies the user-settable connection settings from the common device property onto
            // the recorder. The recorder-specific settings are copied only when the lookup below
            // succeeds.
            propRec.FmtViewDate = MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewDate;
            propRec.FmtViewTime = MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewTime;
            propRec.LineSpeed = MainApp.DevicePropertyCtrl.CommonDeviceProperty.LineSpeed;
            propRec.NtpPollingTime = MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpPollingTime;
            propRec.NtpSvrIpAddr = MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpSvrIpAddr;
            // NTP is enabled exactly when a server address is set. A null or empty address turns
            // it off.
            if (string.IsNullOrEmpty(propRec.NtpSvrIpAddr))
            {
                propRec.EnableNtp = false;
            }
            else
            {
                propRec.EnableNtp = true;
            }
            propRec.SummerTimeSwitch = MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitch;
            propRec.SummerTime = MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitchCollection;
            propRec.TimeZone = MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZone;
            propRec.UserAcc = MainApp.DevicePropertyCtrl.CommonDeviceProperty.RecorderUserAcctCollection;
            propRec.AdminUserAcct.UserName = MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.UserName;
            propRec.AdminUserAcct.Password = MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.Password;

            int iCount; // proprec配列カウンタ

            // キーを検索し別/プロパティレコーダを取得
            PropRecorder keyPropRec = null;
            // The first lookup uses the full key. When it fails, the lookup is repeated with the
            // MAC bytes zeroed, which is the key form of a recorder registered by IP address
            // alone. A match from this second lookup is used only if its CreateType is ManualAdd;
            // otherwise nothing past the shared settings is copied.
            if (false == this.FindPropRecorderExt(propRec.SameSubnet, ref keyPropRec))
            {
                //単独接続
                InfoIpAddr stKey;
                // Works on a clone, so zeroing the MAC bytes does not change propRec.SameSubnet.
                stKey = propRec.SameSubnet.Clone();
                // For example, a key whose MAC is six nonzero bytes becomes the same key with six
                // zero bytes.
                for (int i = 0; i < stKey.MacAddr.Length; i++)
                {
                    stKey.MacAddr[i] = 0;
                }
                if (false == this.FindPropRecorderExt(stKey, ref keyPropRec))
                {
                    return;
                }
                if (SADeviceProperty.CreateTypes.ManualAdd != keyPropRec.CreateType)
                {
                    return;
                }
            }

            // The channel count is read from propRec's own array before RegistCamera is reassigned
            // two lines below.
            int iCamCount = propRec.RegistCamera.Length;
            // 変更を反映
            propRec.UploadTargetFlag = 0xFFFFFFFF;
            propRec.EmergencyRecTime = keyPropRec.EmergencyRecTime;
            propRec.EventBuzzer = keyPropRec.EventBuzzer;
            propRec.FtpPortNo = keyPropRec.FtpPortNo;
            propRec.IpAddrInfo = keyPropRec.IpAddrInfo;
            propRec.RegistCamera = keyPropRec.RegistCamera;
            // Each registered channel gets the common time zone and the recorder's admin account
            // that was just copied in, overriding whatever keyPropRec's channels held.
            for (int i = 0; i < iCamCount; i++)
            {
                if (propRec.RegistCamera[i].m_bRegistCamera)
                {
                    propRec.RegistCamera[i].TimeZone = MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZone;
                    propRec.RegistCamera[i].UserAccountInfo.UserName = propRec.AdminUserAcct.UserName;
                    propRec.RegistCamera[i].UserAccountInfo.Password = propRec.AdminUserAcct.Password;
                }
            }
            propRec.Version = keyPropRec.Version;
            propRec.LoginAdminUserName = keyPropRec.LoginAdminUserName;
            propRec.LoginAdminPassword = keyPropRec.LoginAdminPassword;
            propRec.ConnectASM100IpHosts = keyPropRec.ConnectASM100IpHosts;
            propRec.EmergencyRecRate = keyPropRec.EmergencyRecRate;
            propRec.SchRecDay = keyPropRec.SchRecDay;
            propRec.SchRecProgram = keyPropRec.SchRecProgram;
            bool bInner = false;
            // bInner becomes true once any ASM100 host entry is non-empty, and stays true. For
            // hosts {"", "h", ""} it is set at index 1.
            iCount = propRec.ConnectASM100IpHosts.Length;
            for (int i = 0; i < iCount; i++)
            {
                if (false == bInner)
                {
                    bInner = !string.IsNullOrEmpty(propRec.ConnectASM100IpHosts[i]);
                }
            }
            // Every schedule slot that is not empty gets AlmProtocol set to bInner. Empty slots
            // are left as they are.
            iCount = propRec.SchRecDay.Length;
            for (int iDay = 0; iDay < iCount; iDay++)
            {
                int iSubCount = propRec.SchRecDay[iDay].SchRecTime.Length;
                for (int iTime = 0; iTime < iSubCount; iTime++)
                {
                    if (false == propRec.SchRecDay[iDay].SchRecTime[iTime].IsEmpty())
                    {
                        propRec.SchRecDay[iDay].SchRecTime[iTime].AlmProtocol = bInner;
                    }
                }
            }

            PropCamera keyPropCam = null;
            RegistCameraInfo keyRegCam = null;
            // Links each registered channel to the stored camera that matches its IP address
            // information and model number. A channel with no match keeps its previous
            // DeviceProperty.
            for (int iChNo = 0; iChNo < iCamCount; iChNo++)
            {
                keyRegCam = propRec.RegistCamera[iChNo];
                if (keyRegCam.m_bRegistCamera &&
                    MainApp.DevicePropertyCtrl.FindPropertyCamera(keyRegCam.IpAddrInfo, keyRegCam.ModelNo, ref keyPropCam))
                {
                    // keyRegCam is an element of propRec.RegistCamera, so this assignment updates
                    // that channel directly.
                    keyRegCam.DeviceProperty = keyPropCam;
                }
            }
        }
    }
}
