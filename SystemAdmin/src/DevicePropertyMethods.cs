/*
 * Keeps the device lookup tables of this partial class consistent when devices are removed or
 * rekeyed, and fills per-camera recording settings inside a recorder. The two removal methods mark
 * a multi-camera or unknown entry as deleted, remove it from its collection or its kind list, and
 * then remove it from its kind's key hash and from the MAC hash. They do this between
 * LockMemberProperties(true) and LockMemberProperties(false). UpdateRecorderPropKey takes a
 * recorder out of the MAC hash and the recorder hash, applies the edit, and puts it back under
 * newly computed keys. In the MAC hash, each key maps to a list of every property sharing that
 * MAC, and the two MacHash helpers maintain those lists. The registered-camera methods read or
 * swap slot values in a recorder's schedule programs and emergency settings.
 */
using System;
using System.Data;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Collections.Generic;


// 機能概要   ： 本ファイルは、装置プロパティ管理I/F内のメソッドを管理する。

namespace SystemAdmin
{
    internal partial class DeviceProperty : IDeviceProperty
    {
        #region 関数 新機能

        /// <summary>
        /// Removes a multi-camera entry from every place it is held. First it works out which
        /// stored instance to remove. Then it removes that instance from the dependency collection
        /// or, failing that, from the MultiCamera kind list. After that it removes it from
        /// m_PropMnoHash and from the MAC hash. Errors are logged and not passed to the caller.
        /// </summary>
        private void RemovePropertyMNO(SADeviceProperty propMNO)
        {
            // The finally block below releases the member lock even when a step throws, so every
            // exit path pairs the LockMemberProperties(true) call with a release.
            try
            {
                // this function is "iCube station" even 
                // ▽2007.10.19 multi cast V1.5 add
                LockMemberProperties(true);

                // set status -> "ルータ以外の機器削除"
                propMNO.DeviceStatus = SADeviceProperty.DeviceStates.Deleted;

                // get MNO ...
                // for dialog close
                string modelNoKey = CreatePropertyKeyString(eSaDeviceKinds.MultiCamera, propMNO);
                // Stays null unless FindDeviceProperty succeeds, so the loop further down may
                // start with a null placeholder.
                SADeviceProperty propMNOcompare = null;
                // The argument is swapped for a stored instance only when three conditions hold:
                // the argument's key is not in m_PropMnoHash, IsMacAllZero rejects its subnet MAC,
                // and FindDeviceProperty finds an entry by that MAC and model number.
                if ((!m_PropMnoHash.ContainsKey(modelNoKey)) // not found
                    && (!IsMacAllZero(propMNO.SameSubnet.MacAddr))
                    && (FindDeviceProperty(propMNO.SameSubnet.MacAddr, propMNO.ModelNo, ref propMNOcompare)))
                {
                    // Later removals act on the found stored reference. modelNoKey was already
                    // computed from the argument, so the hash removal further down still uses the
                    // argument's key.
                    propMNO = propMNOcompare;
                }

                // delete MNO from RouterProperty if exist and length of list > 0  
                bool isRemoved = false;
                // The collection is locked only for the Remove call. The lock object is the
                // collection itself.
                lock (DependencyPropertyCollectionMNO)
                {
                    // isRemoved is false when the collection does not hold this exact instance.
                    // The code then falls back to searching the MultiCamera list.
                    isRemoved = DependencyPropertyCollectionMNO.Remove(propMNO);
                }

                // When nothing was removed from the collection, the loop below searches the Mno
                // list for an entry with the same subnet MAC and model number. The model number is
                // read from propMNO.
                if (!isRemoved)  // this is camera
                {
                    // Whatever this starts as is overwritten inside the loop before it is read.
                    SADeviceProperty objTemp = propMNOcompare;

                    // MNO count, but if not device, count is zero
                    int nCount = GetDevicePropertyCount(eSaDeviceKinds.MultiCamera);

                    // Does a camera belonging to the subnet of a device exist ?
                    for (int i = 0; i < nCount; i++)
                    {
                        // Index i runs up to the count taken before the loop, so entries are read
                        // by position in the MultiCamera list.
                        objTemp = GetDeviceProperty(eSaDeviceKinds.MultiCamera, i);
                        // A match needs the same subnet MAC and the same model number. Only the
                        // first matching entry is handled, because of the break below.
                        if ((ProtocolCommon.IsMatchMacAddr(propMNO.SameSubnet.MacAddr, objTemp.SameSubnet.MacAddr))
                            && (propMNO.ModelNo == objTemp.ModelNo))
                        {
                            // camera exist
                            objTemp = GetDeviceProperty(eSaDeviceKinds.MultiCamera, i);
                            // this camera change to router if exsit camera
                            RemoveDeviceProperty(eSaDeviceKinds.MultiCamera, objTemp);
                            // From here on propMNO refers to the matched entry, so the MAC-hash
                            // removal below uses that entry's subnet MAC and reference.
                            propMNO = objTemp;
                            // Leaving right after RemoveDeviceProperty means the loop never reads
                            // past an index in a list that has just shrunk by one.
                            break;
                        }
                    }
                }

                //delete mno model
                if (m_PropMnoHash.ContainsKey(modelNoKey))
                {
                    // Uses the key built from the original argument, so the hash entry goes away
                    // even when propMNO was later replaced.
                    m_PropMnoHash.Remove(modelNoKey);
                }

                // get key
                modelNoKey = MainApp.DevicePropertyCtrl.ConvertMacString(propMNO.SameSubnet.MacAddr);

                // remove MNO from the Hash
                if (true == m_PropertyMacHash.ContainsKey(modelNoKey))
                {
                    // If several properties share this MAC key, only this reference is dropped
                    // from the list. If not, the whole key is removed.
                    RemovePropertyMacHash(modelNoKey, propMNO);
                }
            }
            catch (AdminConsoleException ace)
            {
                // Removal failures are only logged. The caller gets no result, and the finally
                // block still releases the lock.
                SharedInstance.AppLog.Write(ace.ToString());
            }
            catch (Exception e)
            {
                // Any other exception is logged in the same way, and the removal stops at whatever
                // step threw.
                SharedInstance.AppLog.Write(e.ToString());
            }
            finally
            {
                // ▽2007.10.19 multi cast V1.5 delete L
                LockMemberProperties(false);
            }
        }

        /// <summary>
        /// Does the same removal as RemovePropertyMNO, but for Unknown devices. It uses
        /// DependencyPropertyCollectionUnknown, m_PropUnknownHash and the Unknown kind list, and it
        /// removes from the MAC hash as well.
        /// </summary>
        private void RemovePropertyUnknown(SADeviceProperty propUnknown)
        {
            // this function is new for Scalability
            try
            {
                // The lock is taken inside the try. The finally block below releases it on every
                // exit.
                LockMemberProperties(true);

                // set status -> "ルータ以外の機器削除"
                propUnknown.DeviceStatus = SADeviceProperty.DeviceStates.Deleted;

                // get unknown ...
                // for dialog close
                string unknownKey = CreatePropertyKeyString(eSaDeviceKinds.Unknown, propUnknown);
                // Remains null unless FindDeviceProperty finds a stored entry with this subnet MAC
                // and model number.
                SADeviceProperty propUnknowncompare = null;
                // The key is tested against m_PropUnknownHash, the same hash it is later removed
                // from. A change to either lookup changes when the MAC-based
                // substitution happens.
                if ((!m_PropUnknownHash.ContainsKey(unknownKey)) // not found
                    && (!IsMacAllZero(propUnknown.SameSubnet.MacAddr))
                    && (FindDeviceProperty(propUnknown.SameSubnet.MacAddr, propUnknown.ModelNo, ref propUnknowncompare)))
                {
                    // From here on the stored instance replaces the argument. unknownKey still
                    // comes from the argument.
                    propUnknown = propUnknowncompare;
                }


                // delete Unknown from  PropertyUnknown if exist and length of list > 0  
                bool isRemoved = false;
                // The collection is locked only while it is being modified.
                lock (DependencyPropertyCollectionUnknown)
                {
                    // false means this reference was not in the collection. The code then searches
                    // the Unknown kind list instead.
                    isRemoved = DependencyPropertyCollectionUnknown.Remove(propUnknown);
                }

                // The model-number comparison in the loop reads the model number from
                // propUnknown.
                if (!isRemoved)  // this is camera
                {
                    // Overwritten on the first loop pass. The initial value is never used.
                    SADeviceProperty objTemp = propUnknowncompare;

                    // Unknown count, but if not device, count is zero
                    int nCount = GetDevicePropertyCount(eSaDeviceKinds.Unknown);

                    // Does a camera belonging to the subnet of a device exist ?
                    for (int i = 0; i < nCount; i++)
                    {
                        // Reads the entry at position i of the Unknown list. nCount was fixed
                        // before the loop began.
                        objTemp = GetDeviceProperty(eSaDeviceKinds.Unknown, i);
                        // Only the first entry matching both subnet MAC and model number is
                        // removed.
                        if ((ProtocolCommon.IsMatchMacAddr(propUnknown.SameSubnet.MacAddr,
                            objTemp.SameSubnet.MacAddr))
                            && (propUnknown.ModelNo == objTemp.ModelNo))
                        {
                            // camera exist
                            objTemp = (PropUnknown)GetDeviceProperty(eSaDeviceKinds.Unknown, i);
                            // this camera change to router if exsit camera
                            RemoveDeviceProperty(eSaDeviceKinds.Unknown, objTemp);
                            // The cast just above throws InvalidCastException for an entry that is
                            // not a PropUnknown. So by this point the as-conversion gives back the
                            // same reference, and the MAC-hash step uses it.
                            propUnknown = objTemp as PropUnknown;
                            // Stops after one removal, so the loop never reads by index beyond the
                            // shortened list.
                            break;
                        }
                    }
                }

                //delete unknown model
                if (m_PropUnknownHash.ContainsKey(unknownKey))
                {
                    // The key built from the original argument is removed, whichever instance was
                    // finally used.
                    m_PropUnknownHash.Remove(unknownKey);
                }

                // get key
                unknownKey = MainApp.DevicePropertyCtrl.ConvertMacString(propUnknown.SameSubnet.MacAddr);

                // remove unknown from the Hash
                if (m_PropertyMacHash.ContainsKey(unknownKey))
                {
                    // Drops only this reference when the MAC list holds more than one property;
                    // otherwise the MAC key itself is removed.
                    RemovePropertyMacHash(unknownKey, propUnknown);
                }
            }
            catch (AdminConsoleException ace)
            {
                // Logged and swallowed. The caller is not told the removal was incomplete.
                SharedInstance.AppLog.Write(ace.ToString());
            }
            catch (Exception e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
            finally
            {
                // Always runs, so a failure part-way through never leaves the member lock held.
                LockMemberProperties(false);
            }
        }
        #endregion
    
        #region 関数 更新系

        /// <summary>
        /// 機能：登録カメラプロパティを更新する。
        /// モデルNoから更新
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="propCam"></param>
        /// <param name="nRegIdx"></param>
        public void UpdateRegisteredCameraProperty(PropRecorder propRec, PropCamera propCam, int nRegIdx)
        {
            // Fills slot nRegIdx of every schedule program, and of the emergency settings, with
            // defaults looked up from the rate tables. It also points one alarm notice of the
            // camera at the recorder. propCam is not null-checked, and nRegIdx must be a valid
            // slot index.
            if (null == propRec)
            {
                throw new ArgumentNullException("propRec");
            }
            else if (null == propRec.SchRecProgram)
            {
                throw new ArgumentException("propRec.SchRecProgram");
            }

            // The recorder's model number indexes m_nLiveTbl and m_nPostEmeTbl directly, so it
            // must lie within those table dimensions.
            int rModel = propRec.ModelNo;
            // The image compression of the registered slot is the grade index used in all the rate
            // tables below.
            int nGrade = propRec.RegistCamera[nRegIdx].ImageCompression;


            // Row selector for m_nSdTbl, with a value from 0 to 3 as chosen below.
            int nMovieMode = 0;
            // A camera without proNewInfo support gets row 3 whatever the recorder model is.
            if (!propCam.IsSupportProperty(eSaDevicePropTypes.proNewInfo))
            //● 新情報を持たない旧カメラ
            {
                nMovieMode = 3;     // old WV-NC352, NC352W
            }
            else
            {
                // For cameras with the new information, the row depends on the recorder model:
                // NewModelNC352_1 gives 1, NewModelNC352_2 or NewModelBB385 gives 0, and any other
                // model gives 2.
                if (rModel == (int)RegistCamModelList.NewModelNC352_1)
                {
                    nMovieMode = 1;
                }
                else if ((rModel == (int)RegistCamModelList.NewModelNC352_2)
                    || (rModel == (int)RegistCamModelList.NewModelBB385))
                {
                    nMovieMode = 0;
                }
                else
                {
                    nMovieMode = 2;
                }

            }

            // Compatibility between Model & Version 2 -> Voice
            int nVoiceMode = 0;
            // Row selector for m_nVoiceTbl: 0 when CheckModelVersion accepts the combination of
            // recorder model, recorder version and camera model, otherwise 1.
            if (CheckModelVersion.IsValidVoiceOfRegistCam(rModel,
                                                          propRec.Version,
                                                          propCam.ModelNo) == true)
            {
                nVoiceMode = 0;
            }
            else
            {
                nVoiceMode = 1;
            }

            // Every schedule program gets the same values for this slot. Each enable flag is set
            // to true together with its value.
            for (int i = 0, len = propRec.SchRecProgram.Length; i < len; i++)
            {
                // 映像を表示
                propRec.SchRecProgram[i].m_bRateLiveCollection[nRegIdx] = true;
                // The first index of the live table is fixed at 0. The value depends on the
                // recorder model and the grade.
                propRec.SchRecProgram[i].RateLive[nRegIdx]
                    = m_nLiveTbl[0, rModel, nGrade];

                // 手動録画
                propRec.SchRecProgram[i].m_bRateManualRecCollection[nRegIdx] = true;
                // The manual recording rate depends only on the grade.
                propRec.SchRecProgram[i].RateManualRec[nRegIdx]
                    = m_nManSchTbl[0, nGrade];

                // 定時録画
                propRec.SchRecProgram[i].m_bRateScheduleRecCollection[nRegIdx] = true;
                // The scheduled recording rate is a one-dimensional lookup by grade.
                propRec.SchRecProgram[i].RateScheduleRec[nRegIdx]
                    = m_nSchTbl[nGrade];

                // イベント録画（記録レート）
                propRec.SchRecProgram[i].m_bRateEventPostRecCollection[nRegIdx] = true;
                // m_nPostEmeTbl is read at column 0 for the post-event rate, column 1 for the
                // post-event time, and column 2 for the emergency rate.
                propRec.SchRecProgram[i].RateEventPostRec[nRegIdx]
                    = m_nPostEmeTbl[rModel, nGrade, 0];

                // イベント録画（記録時間）
                propRec.SchRecProgram[i].m_bTimeEventPostRecCollection[nRegIdx] = true;
                // Same model and grade cell as the line above, but column 1.
                propRec.SchRecProgram[i].TimeEventPostRec[nRegIdx]
                    = m_nPostEmeTbl[rModel, nGrade, 1];

                // SDメモリー記録コマ数
                propRec.SchRecProgram[i].m_bRateSdMemoryRecCollection[nRegIdx] = true;
                // Column 0 of the SD row chosen by nMovieMode is used for schedule programs. The
                // emergency settings use column 1.
                propRec.SchRecProgram[i].RateSdMemoryRec[nRegIdx]
                    = m_nSdTbl[nMovieMode, 0];

                // 音声録音 #2
                propRec.SchRecProgram[i].m_bSoundRecCollection[nRegIdx] = true;
                // Column 0 of the voice row is used for schedule programs, and column 1 for
                // emergency.
                propRec.SchRecProgram[i].SoundRec[nRegIdx]
                    = m_nVoiceTbl[nVoiceMode, 0];
            }

            // 緊急録画
            propRec.EmergencyRecRate[nRegIdx].m_bEmergencyRecording =
                true;
            // Emergency settings are stored once per slot, not per program, so they are written
            // outside the loop.
            propRec.EmergencyRecRate[nRegIdx].EmergencyRecRate
                = m_nPostEmeTbl[rModel, nGrade, 2];

            // SDメモリー記録コマ数
            propRec.EmergencyRecRate[nRegIdx].SDMemoryRecRate
                = m_nSdTbl[nMovieMode, 1];

            // 音声録音
            propRec.EmergencyRecRate[nRegIdx].SoundRec
                = m_nVoiceTbl[nVoiceMode, 1];

            // アラーム通知
            InfoIpAddr ipaddr
                = GetSameSubnetInRec(propRec.IpAddrInfo, propCam.IpAddrInfo, 1);

            // The loop bound is the camera's maximum number of alarm notice items. The recorder
            // address used is the one GetSameSubnetInRec returned from the recorder's and camera's
            // address info.
            int nMax = propCam.GetMaximumPropertyItemCount(
            (int)PropertyItemType.AlarmNotice);
            // Stops at the first enabled entry that already holds the recorder address, or fills
            // the first disabled entry. Example: [enabled other, disabled, disabled] fills the
            // second entry. If every entry is enabled with other addresses, nothing is written.
            for (int nCnt = 0; nCnt < nMax; nCnt++)
            {
                // Each notice is fetched by type and position. The cast requires the stored value
                // to be an AlarmNoticeInformation.
                AlarmNoticeInformation objTmp
                    = (AlarmNoticeInformation)propCam.GetValue(
                    (int)PropertyItemType.AlarmNotice,
                    nCnt);

                // Enabled entries are never overwritten. Only disabled ones are taken as free
                // slots.
                if (true == objTmp.EnableAlarm)
                {
                    // The address is already present, so no second entry is added.
                    if (ipaddr.IpAddr == objTmp.IPAddress)
                    {
                        break;
                    }
                }
                else
                {
                    // The free entry is enabled for alarm and diagnosis and aimed at the recorder
                    // address.
                    objTmp.EnableAlarm = true;
                    objTmp.EnableDiagnosis = true;
                    objTmp.IPAddress = ipaddr.IpAddr;
                    break;
                }
            }

            // Settings are written into propRec in place, so no result is returned.
            return;
        }

        /// <summary>
        /// 機能：登録カメラプロパティを更新する。
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="nRegIdx1"></param>
        /// <param name="nRegIdx2"></param>
        /// <param name="nActFlg"></param>
        public void UpdateRegisteredCameraProperty(
            PropRecorder propRec,
            int nRegIdx1,
            int nRegIdx2,
            int nActFlg)
        {
            // With nActFlg equal to 1, this swaps every recording setting between slots nRegIdx1
            // and nRegIdx2. With any other value, it copies slot nRegIdx2 over slot nRegIdx1. Both
            // indices must be valid for every per-slot array used here.
            if (null == propRec)
            {
                throw new ArgumentNullException("propRec");
            }
            else if (null == propRec.SchRecProgram)
            {
                throw new ArgumentException("propRec.SchRecProgram");
            }


            // 入れ替え
            if (1 == nActFlg)
            {
                // Temporaries for the three-step swap of each flag and each value.
                Boolean bTmp;
                int nTmp;

                // Every schedule program swaps the same pair of slots. Example: RateLive 5 in slot
                // 0 and 10 in slot 3 become 10 and 5.
                int nCnt = propRec.SchRecProgram.Length;
                for (int i = 0; i < nCnt; i++)
                {
                    // 映像を表示
                    bTmp = propRec.SchRecProgram[i].m_bRateLiveCollection[nRegIdx1];
                    propRec.SchRecProgram[i].m_bRateLiveCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateLiveCollection[nRegIdx2];
                    propRec.SchRecProgram[i].m_bRateLiveCollection[nRegIdx2] = bTmp;

                    // Each value is swapped separately from its enable flag, so flag and value
                    // move together only because both swaps run.
                    nTmp = propRec.SchRecProgram[i].RateLive[nRegIdx1];
                    propRec.SchRecProgram[i].RateLive[nRegIdx1]
                        = propRec.SchRecProgram[i].RateLive[nRegIdx2];
                    propRec.SchRecProgram[i].RateLive[nRegIdx2] = nTmp;

                    // 手動録画
                    bTmp = propRec.SchRecProgram[i].m_bRateManualRecCollection[nRegIdx1];
                    propRec.SchRecProgram[i].m_bRateManualRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateManualRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].m_bRateManualRecCollection[nRegIdx2] = bTmp;

                    nTmp = propRec.SchRecProgram[i].RateManualRec[nRegIdx1];
                    propRec.SchRecProgram[i].RateManualRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateManualRec[nRegIdx2];
                    propRec.SchRecProgram[i].RateManualRec[nRegIdx2] = nTmp;

                    // 定時録画
                    bTmp = propRec.SchRecProgram[i].m_bRateScheduleRecCollection[nRegIdx1];
                    propRec.SchRecProgram[i].m_bRateScheduleRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateScheduleRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].m_bRateScheduleRecCollection[nRegIdx2] = bTmp;

                    nTmp = propRec.SchRecProgram[i].RateScheduleRec[nRegIdx1];
                    propRec.SchRecProgram[i].RateScheduleRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateScheduleRec[nRegIdx2];
                    propRec.SchRecProgram[i].RateScheduleRec[nRegIdx2] = nTmp;

                    // イベント録画（記録レート）
                    bTmp = propRec.SchRecProgram[i].m_bRateEventPostRecCollection[nRegIdx1];
                    propRec.SchRecProgram[i].m_bRateEventPostRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateEventPostRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].m_bRateEventPostRecCollection[nRegIdx2] = bTmp;

                    nTmp = propRec.SchRecProgram[i].RateEventPostRec[nRegIdx1];
                    propRec.SchRecProgram[i].RateEventPostRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateEventPostRec[nRegIdx2];
                    propRec.SchRecProgram[i].RateEventPostRec[nRegIdx2] = nTmp;

                    // イベント録画（記録時間）
                    bTmp = propRec.SchRecProgram[i].m_bTimeEventPostRecCollection[nRegIdx1];
                    propRec.SchRecProgram[i].m_bTimeEventPostRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bTimeEventPostRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].m_bTimeEventPostRecCollection[nRegIdx2] = bTmp;

                    nTmp = propRec.SchRecProgram[i].TimeEventPostRec[nRegIdx1];
                    propRec.SchRecProgram[i].TimeEventPostRec[nRegIdx1]
                        = propRec.SchRecProgram[i].TimeEventPostRec[nRegIdx2];
                    propRec.SchRecProgram[i].TimeEventPostRec[nRegIdx2] = nTmp;

                    // SDメモリー記録／動画
                    bTmp = propRec.SchRecProgram[i].m_bRateSdMemoryRecCollection[nRegIdx1];
                    propRec.SchRecProgram[i].m_bRateSdMemoryRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateSdMemoryRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].m_bRateSdMemoryRecCollection[nRegIdx2] = bTmp;

                    nTmp = propRec.SchRecProgram[i].RateSdMemoryRec[nRegIdx1];
                    propRec.SchRecProgram[i].RateSdMemoryRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateSdMemoryRec[nRegIdx2];
                    propRec.SchRecProgram[i].RateSdMemoryRec[nRegIdx2] = nTmp;

                    // 音声録音
                    bTmp = propRec.SchRecProgram[i].m_bSoundRecCollection[nRegIdx1];
                    propRec.SchRecProgram[i].m_bSoundRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bSoundRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].m_bSoundRecCollection[nRegIdx2] = bTmp;

                    nTmp = propRec.SchRecProgram[i].SoundRec[nRegIdx1];
                    propRec.SchRecProgram[i].SoundRec[nRegIdx1]
                        = propRec.SchRecProgram[i].SoundRec[nRegIdx2];
                    propRec.SchRecProgram[i].SoundRec[nRegIdx2] = nTmp;
                }

                // 緊急録画
                bTmp = propRec.EmergencyRecRate[nRegIdx1].m_bEmergencyRecording;
                // The emergency settings are swapped once per slot, outside the program loop.
                propRec.EmergencyRecRate[nRegIdx1].m_bEmergencyRecording =
                    propRec.EmergencyRecRate[nRegIdx2].m_bEmergencyRecording;
                propRec.EmergencyRecRate[nRegIdx2].m_bEmergencyRecording = bTmp;

                // Emergency rate, SD count and sound are swapped one at a time. Only the first of
                // them has an enable flag.
                nTmp = propRec.EmergencyRecRate[nRegIdx1].EmergencyRecRate;
                propRec.EmergencyRecRate[nRegIdx1].EmergencyRecRate
                    = propRec.EmergencyRecRate[nRegIdx2].EmergencyRecRate;
                propRec.EmergencyRecRate[nRegIdx2].EmergencyRecRate = nTmp;

                // SDメモリー記録コマ数
                nTmp = propRec.EmergencyRecRate[nRegIdx1].SDMemoryRecRate;
                propRec.EmergencyRecRate[nRegIdx1].SDMemoryRecRate
                    = propRec.EmergencyRecRate[nRegIdx2].SDMemoryRecRate;
                propRec.EmergencyRecRate[nRegIdx2].SDMemoryRecRate = nTmp;

                // 音声録音
                nTmp = propRec.EmergencyRecRate[nRegIdx1].SoundRec;
                propRec.EmergencyRecRate[nRegIdx1].SoundRec
                    = propRec.EmergencyRecRate[nRegIdx2].SoundRec;
                propRec.EmergencyRecRate[nRegIdx2].SoundRec = nTmp;
            }

            // 初期化
            else
            {
                // Copy mode leaves slot nRegIdx2 untouched, so afterwards both slots hold the same
                // settings. If the indices are equal, neither mode changes anything.
                int nCnt = propRec.SchRecProgram.Length;
                for (int i = 0; i < nCnt; i++)
                {
                    // 映像を表示
                    propRec.SchRecProgram[i].m_bRateLiveCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateLiveCollection[nRegIdx2];
                    // The value is copied together with its flag, so the target slot matches the
                    // source exactly.
                    propRec.SchRecProgram[i].RateLive[nRegIdx1]
                        = propRec.SchRecProgram[i].RateLive[nRegIdx2];

                    // 手動録画
                    propRec.SchRecProgram[i].m_bRateManualRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateManualRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].RateManualRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateManualRec[nRegIdx2];

                    // 定時録画
                    propRec.SchRecProgram[i].m_bRateScheduleRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateScheduleRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].RateScheduleRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateScheduleRec[nRegIdx2];

                    // イベント録画（記録レート）
                    propRec.SchRecProgram[i].m_bRateEventPostRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateEventPostRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].RateEventPostRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateEventPostRec[nRegIdx2];

                    // イベント録画（記録時間）
                    propRec.SchRecProgram[i].m_bTimeEventPostRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bTimeEventPostRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].TimeEventPostRec[nRegIdx1]
                        = propRec.SchRecProgram[i].TimeEventPostRec[nRegIdx2];

                    // SDメモリー記録／動画
                    propRec.SchRecProgram[i].m_bRateSdMemoryRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bRateSdMemoryRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].RateSdMemoryRec[nRegIdx1]
                        = propRec.SchRecProgram[i].RateSdMemoryRec[nRegIdx2];

                    // #2 音声録音
                    propRec.SchRecProgram[i].m_bSoundRecCollection[nRegIdx1]
                        = propRec.SchRecProgram[i].m_bSoundRecCollection[nRegIdx2];
                    propRec.SchRecProgram[i].SoundRec[nRegIdx1]
                        = propRec.SchRecProgram[i].SoundRec[nRegIdx2];
                }

                // 緊急録画
                propRec.EmergencyRecRate[nRegIdx1].m_bEmergencyRecording
                    = propRec.EmergencyRecRate[nRegIdx2].m_bEmergencyRecording;

                // 緊急録画時に記録するフレームレート
                propRec.EmergencyRecRate[nRegIdx1].EmergencyRecRate
                    = propRec.EmergencyRecRate[nRegIdx2].EmergencyRecRate;

                // SDメモリーカードへの記録コマ数
                propRec.EmergencyRecRate[nRegIdx1].SDMemoryRecRate
                    = propRec.EmergencyRecRate[nRegIdx2].SDMemoryRecRate;

                // 緊急録画時の音声録音
                propRec.EmergencyRecRate[nRegIdx1].SoundRec
                    = propRec.EmergencyRecRate[nRegIdx2].SoundRec;
            }
            // All changes are made in place on propRec.
            return;
        }

        // ▽2007.10.13 MultiCast V1.5 -> modified
        /// <summary>
        /// 機能：登録カメラプロパティを更新する
        ///       機能：機種情報を更新する機能呼び出し元のAddDeviceと
        ///       同時に呼ばれるように実装してあります。
        /// </summary>
        /// <param name="propRec"></param>
        /// <returns></returns>
        public bool UpdateRegisteredCameraByRecModelVer(PropRecorder propRec)
        {
            // Checks every slot marked as registered and unregisters those whose camera is unknown
            // or not accepted by the recorder. It returns false if at least one slot was removed,
            // and true when nothing was removed, including when no slot is registered.
            int nCamCnt = propRec.RegistCamera.Length;
            bool bRslt = true;
            PropCamera propCam = null;

            // RemoveRegistCamera is called while the loop runs, but the loop reads the array
            // length only once, at the start.
            for (int i = 0; i < nCamCnt; i++)
            {
                // Unregistered slots are skipped without checks.
                if (propRec.RegistCamera[i].m_bRegistCamera == true)
                {
                    // 登録機器が存在しない
                    if (false
                        == FindPropertyCamera(propRec.RegistCamera[i].IpAddrInfo,
                        propRec.RegistCamera[i].ModelNo,
                        ref propCam))
                    {
                        // The slot is then skipped, so CanRegistCamera below does not run for it.
                        MainApp.DevicePropertyCtrl.RemoveRegistCamera(propRec, i);
                        // A single failing slot makes the whole result false, but the loop goes on
                        // with the remaining slots.
                        bRslt = false;
                        // The slot was already removed, so there is no camera to pass to
                        // CanRegistCamera.
                        continue;
                    }

                    // 登録機器を登録できない
                    if (false
                        == propRec.CanRegistCamera(propCam, true))
                    {
                        // The camera exists, but the recorder (called with its second argument set
                        // to true) refuses it, so the slot is cleared.
                        MainApp.DevicePropertyCtrl.RemoveRegistCamera(propRec, i);
                        // No continue is needed here because this is the last check in the loop
                        // body.
                        bRslt = false;
                    }
                }
            }

            // true means every registered slot passed both checks.
            return bRslt;
        }

        /// <summary>
        /// 機能：同一画面でのMacAddr, ModelNoの編集をサポートする。
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="kindKey"></param>
        /// <param name="newKey"></param>
        public void UpdateRecorderPropKey(ref PropRecorder propRec,
                                                 ePropKey kindKey,
                                                 object newKey)
        {

            // Only an IPv4 address, MAC or model number edit is handled. Any other kind returns
            // without touching the hashes.
            if ((kindKey != ePropKey.IPv4Addr)
                && (kindKey != ePropKey.Mac)
                && (kindKey != ePropKey.ModelNo))
            {
                // This returns silently, so the caller cannot tell an ignored key kind from an
                // applied one.
                return;
            }
            else if ((propRec == null)
                     || (newKey == null))
            {
                // A null recorder or value also returns without changes.
                return;
            }


            try
            {
                // The same variable holds first the MAC key and then the recorder key. Each is
                // recomputed from the current state before use.
                string strKey = string.Empty;

                // For Hash 
                // ・memberhash  key
                // ・IP address  key

                strKey = MainApp.DevicePropertyCtrl.ConvertMacString(((PropRecorder)propRec).SameSubnet.MacAddr);
                // The old entry is removed before the edit, because the MAC key depends on the MAC
                // that may be about to change.
                if (true == m_PropertyMacHash.ContainsKey(strKey))
                {
                    // Leaves other properties that share this MAC in the list.
                    RemovePropertyMacHash(strKey, propRec);
                }

                // The recorder key is computed from the values before the edit, so the old entry
                // can be found and removed.
                strKey = CreatePropertyKeyString(eSaDeviceKinds.Recorder, propRec);

                // For Hash 
                // ・memberhash  key
                // ・IP address  key
            
                lock (m_PropRecHash)
                {
                    // The ContainsKey check and the Remove run under one lock on the hash.
                    if (true == m_PropRecHash.ContainsKey(strKey))
                    {
                        // Once removed, the recorder is outside both hashes until they are
                        // refilled at the end of the try.
                        m_PropRecHash.Remove(strKey);
                    }
                }

                // The new MAC goes into IP2 when the PC port is valid, otherwise into IP1. newKey
                // must be a byte array; if it is not, the cast throws into the catch after the old
                // entries were removed and before they are added back.
                if (ePropKey.Mac == kindKey)
                {
                    // ▽2007.10.15 MultiCast V1.5 modified

                    // port : 2ndce MAC address -> set IP1
                    // if PC port is valid, PC MAC address -> set IP2
                    if (propRec.IsValidPCPort() == true)
                    {
                        //PC mode
                        propRec.IpAddrInfo[(int)IpIndex.IP2].MacAddr = (byte[])newKey;
                    }
                    else
                    {
                        //2nd CE mode
                        propRec.IpAddrInfo[(int)IpIndex.IP1].MacAddr = (byte[])newKey;
                    }
                    // △2007.10.15 MultiCast V1.5 modified
                }
                else if (ePropKey.ModelNo == kindKey)
                {
                    // For property data when model no convert
                    string strModelName = ((PropRecorder)propRec).ModelName;
                    // Model name, version and status are saved before the recorder is replaced by
                    // a new instance for the new model.
                    string strVersion = ((PropRecorder)propRec).Version;
                    // The saved status is put on the replacement only after AddPropertyRecorder
                    // has run.
                    SADeviceProperty.DeviceStates tmpState = ((PropRecorder)propRec).DeviceStatus;

                    // Receives the instance that CreateInstance builds for the new model.
                    SADeviceProperty tmpCam = null;

                    // Create property element
                    int nRslt = SADeviceProperty.CreateInstance(eSaDeviceKinds.Recorder, (int)newKey, ref tmpCam);
                    // When no instance can be made for the new model, the recorder keeps its
                    // model, and the hash entries removed above are added back below.
                    if (SADeviceProperty.IsSuccess(nRslt))
                    {
                        // CreateInstance was called for the Recorder kind, so the result is cast
                        // to PropRecorder.
                        PropRecorder tmpRec = (PropRecorder)tmpCam;

                        // Copy the model-independent data
                        // ・sub net
                        propRec.Copy(ref tmpRec);
                        // The subnet information is assigned explicitly to the new instance after
                        // the copy.
                        tmpRec.SameSubnet = propRec.SameSubnet;

                        // UnRegist Rec or MNO from DeviceTree Menu (Rules Page...)
                        MainApp.MainForm.UpdateAllWizardPages(
                                    CommonDefine.eUpdateRecTypes.DeleteRecorder, propRec);
                        // Wizard and menu pages are told the old recorder is deleted before it
                        // leaves the property store.
                        MainApp.MainForm.UpdateAllMenuPages(
                                    CommonDefine.eUpdateRecTypes.DeleteRecorder, propRec);
                        // The old recorder is removed before the new one is added.
                        RemovePropertyRecorder(propRec);

                        // Move the model data
                        tmpRec.ModelNo = (int)newKey;

                        propRec.ModelName = strModelName;
                        propRec.Version = strVersion;
                        // Adds the replacement first and then restores the saved status onto it.
                        AddPropertyRecorder(tmpRec);
                        tmpRec.DeviceStatus = tmpState;

                        // propRec is passed by ref, so from here on the caller holds the new
                        // instance. The re-hashing below also uses it.
                        propRec = tmpRec;
                    }
                }

                // The MAC key is taken from the recorder as it is now, which may be the new
                // instance or the edited MAC.
                strKey = MainApp.DevicePropertyCtrl.ConvertMacString(((PropRecorder)propRec).SameSubnet.MacAddr);
                // Appends to the list under this MAC, or starts a new list.
                AddPropertyMacHash(strKey, propRec);

                // The recorder key is recomputed from the edited values.
                strKey = CreatePropertyKeyString(eSaDeviceKinds.Recorder, propRec);

                // For Hash 
                // ・memberhash  key
                // ・IP address  key
                lock (m_PropRecHash)
                {
                    // If another recorder already holds this key, the existing entry is kept and
                    // this recorder is not added under it.
                    if (false == m_PropRecHash.ContainsKey(strKey))
                    {
                        m_PropRecHash.Add(strKey, propRec);
                    }
                }
            }
            catch (ArgumentException ae)
            {
                // ArgumentException, AdminConsoleException and any other exception are only
                // logged. Any hash removal that had already happened stays in effect.
                SharedInstance.AppLog.Write(ae.ToString());
            }
            catch (AdminConsoleException ace)
            {
                SharedInstance.AppLog.Write(ace.ToString());
            }
            catch (Exception e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
        }

        // MacAddrを管理するHash処理の実施
        private void AddPropertyMacHash(string strKey, SADeviceProperty deviceProperty)
        {
            // Appends the property to the list for its MAC key, so several devices can share one
            // MAC. Duplicates are not checked, so adding the same reference twice stores it twice.
            try
            {
                lock (m_PropertyMacHash)
                {
                    if (true == m_PropertyMacHash.ContainsKey(strKey))
                    {
                        // The stored value is cast back to the list type. Adding to that list
                        // updates the hash entry without storing it again.
                        List<SADeviceProperty> tmpList
                            = (List<SADeviceProperty>)m_PropertyMacHash[strKey];
                        tmpList.Add(deviceProperty);
                    }
                    else
                    {
                        List<SADeviceProperty> tmpList = new List<SADeviceProperty>();
                        tmpList.Add(deviceProperty);
                        // The first property seen for a MAC creates a one-item list under that
                        // key.
                        m_PropertyMacHash.Add(strKey, tmpList);
                    }
                }
            }
            catch (ArgumentException ae)
            {
                // Failures are logged and not rethrown.
                SharedInstance.AppLog.Write(ae.ToString());
            }
            catch (AdminConsoleException ace)
            {
                SharedInstance.AppLog.Write(ace.ToString());
            }
            catch (Exception e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
        }

        // MacAddrを管理するHash処理の実施
        private void RemovePropertyMacHash(string strKey, SADeviceProperty deviceProperty)
        {
            // Removes a property from the list for its MAC. A key whose list has one item is
            // deleted outright.
            try
            {
                lock (m_PropertyMacHash)
                {
                    if (true == m_PropertyMacHash.ContainsKey(strKey))
                    {
                        List<SADeviceProperty> tmpList
                            = (List<SADeviceProperty>)m_PropertyMacHash[strKey];

                        // Only a list with two or more items is edited in place. Example: [A, B]
                        // with A removed leaves [B].
                        if (1 < tmpList.Count)
                        {
                            // List.Remove takes out only the first matching reference and does
                            // nothing if the reference is absent.
                            tmpList.Remove(deviceProperty);
                        }
                        else
                        {
                            // A one-item list drops the whole key without checking which property
                            // it holds. Example: [B] with C passed in removes the key.
                            m_PropertyMacHash.Remove(strKey);
                        }
                    }
                }
            }
            catch (NotSupportedException nse)
            {
                // NotSupportedException and all other exceptions are logged and not passed on.
                SharedInstance.AppLog.Write(nse.ToString());
            }
            catch (AdminConsoleException ace)
            {
                SharedInstance.AppLog.Write(ace.ToString());
            }
            catch (Exception e)
            {
                SharedInstance.AppLog.Write(e.ToString());
            }
        }

        /// <summary>
        /// 機能：登録カメラのモデルNoを更新する。
        /// </summary>
        /// <param name="nIpAddr"></param>
        /// <param name="nCurModelNo"></param>
        /// <param name="nNewModelNo"></param>
        public static void UpdateRegisteredCameraPropertyForModelNo(int nIpAddr,
                                                                    int nCurModelNo,
                                                                    int nNewModelNo)
        {
            // Walks every recorder known to the device controller and updates every
            // registered-camera slot whose IP address and current model match. It can change slots
            // in more than one recorder in a single call.
            int nCnt = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(
                eSaDeviceKinds.Recorder);
            PropRecorder prop = null;
            for (int i = 0; i < nCnt; i++)
            {
                // Every Recorder-kind entry is cast to PropRecorder.
                prop = (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty(
                    eSaDeviceKinds.Recorder, i);
                // Every slot is compared, including slots whose m_bRegistCamera flag is false.
                for (int j = 0; j < prop.RegistCamera.Length; j++)
                {
                    // Both the IP address and the old model number must match. Example: IP x with
                    // model 5, when called with (x, 5, 7), becomes model 7.
                    if ((prop.RegistCamera[j].IpAddrInfo.IpAddr == nIpAddr)
                        && (prop.RegistCamera[j].ModelNo == nCurModelNo))
                    {
                        // Only the slot's model number changes. Rate settings already stored for
                        // the slot are left as they are.
                        prop.RegistCamera[j].ModelNo = nNewModelNo;
                    }
                }
            }

            // Results are written in place, so nothing is returned.
            return;
        }
        #endregion

    }
}
