/*
 * Merges detected devices into the stored device properties reached through
 * MainApp.DevicePropertyCtrl. Recorder and camera tables are handled by separate paths. Each path
 * first looks for a stored entry by MAC address and then by IP address. If the stored entry has
 * the same model, its network fields are refreshed in place. If the model differs, a new instance
 * is created, the old settings are copied into it, and the old entry is removed before the new one
 * is added. If nothing is found, a new instance is created, with an unknown-model fallback when
 * creation fails. Camera-side results go to AddDetectCamera, AddDetectDecoder,
 * AddDetectUnknownDevice or AddDetectMNO according to the device kind, and the method ends by
 * giving a default admin account to any device that has none.
 */
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;

using SaDefine = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace SystemAdmin
{
    /// <summary>
    /// 検出した装置情報に対しての属性情報を処理するためのクラスです。
    /// </summary>
    partial class DeviceProperty : IDeviceProperty
    {
        /// <summary>
        /// Devices is cast to Hashtable with no type check, so the two accepted kinds need a
        /// Hashtable or null. The account back-fill at the end runs for both accepted kinds even
        /// when Devices is null, because only the kind check returns early.
        /// </summary>
        public void AddDetectDevices(int nDeviceType, object Devices)
        {
            // 0 means a recorder table and 1 means a camera/decoder table. In both cases Devices
            // is a Hashtable whose values are the detected-info objects. Any other type, or a null
            // table, changes nothing.
            if (nDeviceType != (int)SaDefine.eSaDeviceKinds.Recorder                        // 検出したデバイスがレコーダー？
                && nDeviceType != (int)SaDefine.eSaDeviceKinds.Camera)                   // 検出したデバイスがカメラ／デコーダー？
            {
                //　レコーダー、カメラ、デコーダー以外を検出した？
                // なら、何もしない！
                return ;
            }

            /******************************************/
            // レコーダーの場合
            int                             iChangeCamNo;

            // Holds the instance that CreateInstance fills. The recorder path uses it directly.
            // The camera path sets it back to null at the start of every entry and treats null as
            // "not yet decided".
            SADeviceProperty                pNewProperty = null;
            // Receives whatever FindDeviceProperty matched, by MAC or by IP. It is never reset
            // between entries, so it is read only right after a lookup that succeeded for the same
            // entry.
            SADeviceProperty                pPresentProperty = null;
            
            // One variable serves both tables, because a single call takes either the recorder
            // path or the camera path, never both.
            System.Collections.Hashtable    pHashArray = null;
            // In is the stored recorder found by the lookup. Out is the entry that gets added: a
            // new model instance, the unknown fallback, or a brand-new recorder.
            PropRecorder                    pRecorderInProp, pRecorderOutProp;
            DetectedDeviceInfoRecorder      infoRecorder;

            // レコーダー情報？
            if (nDeviceType == (int)SaDefine.eSaDeviceKinds.Recorder && Devices != null)
            {
                // 検出した情報から取り出した機種文字列を、機種コードに変換する。失敗なら情報保持しない。
                pHashArray = (System.Collections.Hashtable)Devices;
                // Cleared once before the loop, not per entry. Every branch that reads these
                // variables assigns them first within the same entry.
                pRecorderInProp  = null;
                pRecorderOutProp = null;
                infoRecorder       = null;

                // Each entry takes the first of three outcomes: a stored property matched by MAC,
                // a stored recorder matched by camera-port IP, or no match, which creates a new
                // recorder. Only the values are read. A MAC match whose stored entry is not a
                // recorder does nothing for that entry and adds nothing.
                foreach( System.Collections.DictionaryEntry infoObject in pHashArray)
                {
                    // レコーダー検出情報を取り出す。
                    infoRecorder = (DetectedDeviceInfoRecorder)infoObject.Value;

                    // 機種コードへ変換する。
                    iChangeCamNo = DeviceInfoBasic.ChangeModelNo(SaDefine.eSaDeviceKinds.Recorder, infoRecorder.RecPortCamera.ModelName);
                                        
                    // 保存されているデバイスプロパティの検索。
                    if (MainApp.DevicePropertyCtrl.FindDeviceProperty(infoRecorder.RecPortCamera.MacAddr, ref pPresentProperty))
                    {
                        // HRY_TYPE_RECなデバイスプロパティなら処理する。
                        if (pPresentProperty.DeviceType == SaDefine.eSaDeviceKinds.Recorder)
                        {
                            // 検索したプロパティをレコーダー用にキャストする。
                            pRecorderInProp = (PropRecorder)pPresentProperty;
                            
                            // 機種コードが違うかの判定。
                            if (pRecorderInProp.ModelNo == iChangeCamNo)
                            {
                                // レコーダーに変更はない。
                                // 現在のネットワーク情報で更新する。
                                pRecorderInProp.IpAddrInfo[0] = infoRecorder.RecPortCamera;
                                // Index 0 is filled from the camera-side port record and index 1
                                // from the PC-side port record. The added-entry branches below use
                                // the same layout.
                                pRecorderInProp.IpAddrInfo[1] = infoRecorder.RecPortPC;
                                // Every branch that keeps or adds a recorder sets CreateType to
                                // Decision.
                                pRecorderInProp.CreateType = SADeviceProperty.CreateTypes.Decision;
                                // In this same-model branch SameSubnet is left as it was. Only the
                                // branches that add an entry choose it from the ports.
                                pRecorderInProp.ModelName = infoRecorder.RecPortCamera.ModelName;
                            }
                            else
                            {
                                // レコーダーが違うので、ドキュメントにある領域を確保しなおします。
                                iChangeCamNo = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Recorder, iChangeCamNo, ref pNewProperty);
                                // CreateInstance returns a status code, which overwrites
                                // iChangeCamNo. After this line the variable no longer holds the
                                // model code.
                                if (!SADeviceProperty.IsSuccess(iChangeCamNo))
                                {
                                    // 失敗した場合は、Unknown機種として扱う。
                                    pRecorderOutProp = new PropRecorder(-1);
                                    // In this fallback the detected addresses are set here and
                                    // nothing is copied from the stored recorder. That stored
                                    // recorder is neither announced to the pages nor removed on
                                    // this path, so it stays in the store alongside the one added
                                    // below.
                                    pRecorderOutProp.IpAddrInfo[0] = infoRecorder.RecPortCamera;
                                    pRecorderOutProp.IpAddrInfo[1] = infoRecorder.RecPortPC;
                                }
                                else
                                {
                                    // The cast holds because CreateInstance was asked for the
                                    // Recorder kind and reported success.
                                    pRecorderOutProp = (PropRecorder)pNewProperty;       // プロパティのキャスト
                                    // Copy is called on the stored recorder with the new instance
                                    // passed by ref. Whatever it leaves in pRecorderOutProp is
                                    // what gets added. IpAddrInfo is not set from the detection on
                                    // this branch, so it holds what Copy carried over.
                                    pRecorderInProp.Copy(ref pRecorderOutProp);          // 複製して、
                                    // The wizard and menu pages are told the old recorder is being
                                    // deleted before it is removed from the property store, so
                                    // they can drop references to it while it still exists.
                                    MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, pRecorderInProp);   // 現在保持している設定値のなかで、
                                    // The menu pages get the same DeleteRecorder notice as the
                                    // wizard pages, with the old instance.
                                    MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, pRecorderInProp);
                                    // The old entry is removed before the AddDeviceProperty call
                                    // below, so on this branch the store does not hold both
                                    // instances for the recorder at the same time.
                                    MainApp.DevicePropertyCtrl.RemoveDeviceProperty(SaDefine.eSaDeviceKinds.Recorder, pRecorderInProp);  // 古い設定値は削除する。
                                }

                                // These fields are set on both the copied instance and the unknown
                                // fallback, so both are marked and named the same way.
                                pRecorderOutProp.CreateType = SADeviceProperty.CreateTypes.Decision;
                                // The display name comes from the camera-side port record, which
                                // is also the source the model code was converted from.
                                pRecorderOutProp.ModelName  = infoRecorder.RecPortCamera.ModelName;               // ユーザーに表示する機種名
                                // SameSubnet prefers the PC port when it is valid, otherwise the
                                // camera port. A recorder can only be identified through whichever
                                // of its ports is usable.
                                if (pRecorderOutProp.IsValidPCPort())
                                {
                                    // Recorader的には、Pcポートがあるかどうか。で判断するしかない。。。
                                    // ならば、有効なポートのどちらかで識別できるよう、PC-portを優先する。
                                    pRecorderOutProp.SameSubnet = pRecorderOutProp.IpAddrInfo[1];
                                }
                                else
                                {
                                    // SameSubnet is chosen after the ports are filled and before
                                    // the add, so the stored entry is complete when it goes in.
                                    pRecorderOutProp.SameSubnet = pRecorderOutProp.IpAddrInfo[0];
                                }

                                // レコーダーの情報の追加（新規分を追加したということで）
                                MainApp.DevicePropertyCtrl.AddDeviceProperty(SaDefine.eSaDeviceKinds.Recorder, pRecorderOutProp);                   
                            }
                        }

                    }
                    //  同じMacアドレスが見つかなかったので、IPアドレスで再検索。
                    else if (MainApp.DevicePropertyCtrl.FindDeviceProperty(SaDefine.eSaDeviceKinds.Recorder, infoRecorder.RecPortCamera.IpAddr, ref pPresentProperty))
                    {
                        // HRY_TYPE_RECなデバイスプロパティなら処理する。
                        if (pPresentProperty.DeviceType != SaDefine.eSaDeviceKinds.Recorder)
                        {
                            // ここにはこないはず。
                            SharedInstance.AppLog.Write("FindDevicePropertyで、レコーダー指定で検索したが、レコーダー以外の設定値が返却された。");
                        }
                            
                        else
                        {
                            // This branch is reached only when the MAC lookup failed, so the match
                            // rests on the camera-port IP alone. From here on it repeats the MAC
                            // branch step for step.
                            pRecorderInProp = (PropRecorder)pPresentProperty;       // プロパティのキャスト
                                
                            // 機種コードが違うかの判定。
                            if (pRecorderInProp.ModelNo == iChangeCamNo)
                            {
                                // レコーダーに変更はない。
                                // 現在のネットワーク情報で更新する。
                                pRecorderInProp.IpAddrInfo[0] = infoRecorder.RecPortCamera;
                                // As in the MAC branch, the stored recorder is refreshed in place
                                // and keeps its SameSubnet.
                                pRecorderInProp.IpAddrInfo[1] = infoRecorder.RecPortPC;
                                pRecorderInProp.CreateType = SADeviceProperty.CreateTypes.Decision;
                                pRecorderInProp.ModelName = infoRecorder.RecPortCamera.ModelName;
                            }
                            else
                            {
                                // レコーダーが違うので、ドキュメントにある領域を確保しなおします。
                                iChangeCamNo = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Recorder, iChangeCamNo, ref pNewProperty);
                                if (!SADeviceProperty.IsSuccess(iChangeCamNo))
                                {
                                    // 失敗した場合は、Unknown機種として扱う。
                                    pRecorderOutProp = new PropRecorder(-1);
                                    // This is the same fallback as in the MAC branch. The matched
                                    // entry is kept and the unknown recorder is added beside it.
                                    pRecorderOutProp.IpAddrInfo[0] = infoRecorder.RecPortCamera;
                                    pRecorderOutProp.IpAddrInfo[1] = infoRecorder.RecPortPC;
                                }
                                else
                                {
                                    pRecorderOutProp = (PropRecorder)pNewProperty;       // プロパティのキャスト
                                    // Settings move into the new instance through Copy, and
                                    // IpAddrInfo again comes only from what Copy transferred.
                                    pRecorderInProp.Copy(ref pRecorderOutProp);           // 複製して、
                                    // The pages are told of the deletion while the old entry is
                                    // still in the store.
                                    MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, pRecorderInProp);   // 現在保持している設定値のなかで、
                                    MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.DeleteRecorder, pRecorderInProp);
                                    MainApp.DevicePropertyCtrl.RemoveDeviceProperty(SaDefine.eSaDeviceKinds.Recorder, pRecorderInProp);  // 古い設定値は削除する。
                                }

                                pRecorderOutProp.CreateType = SADeviceProperty.CreateTypes.Decision;
                                pRecorderOutProp.ModelName  = infoRecorder.RecPortCamera.ModelName;              // ユーザーに表示する機種名
                                if (pRecorderOutProp.IsValidPCPort())
                                {
                                    // Recorader的には、Pcポートがあるかどうか。で判断するしかない。。。
                                    // ならば、有効なポートのどちらかで識別できるよう、PC-portを優先する。
                                    pRecorderOutProp.SameSubnet = pRecorderOutProp.IpAddrInfo[1];
                                }
                                else
                                {
                                    pRecorderOutProp.SameSubnet = pRecorderOutProp.IpAddrInfo[0];
                                }

                                // レコーダーの情報の追加（新規分を追加したということで）
                                MainApp.DevicePropertyCtrl.AddDeviceProperty(SaDefine.eSaDeviceKinds.Recorder, pRecorderOutProp);                   
                            }
                        }
                    }
                    // IPアドレスも見つからないので、新規かNG。
                    else      
                    {
                        // Recorderを設定領域を確保する。
                        iChangeCamNo = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Recorder, iChangeCamNo, ref pNewProperty);
                        // Before this call iChangeCamNo holds the converted model code.
                        // CreateInstance replaces it with the status that IsSuccess reads.
                        if (SADeviceProperty.IsSuccess(iChangeCamNo))
                        {
                            pRecorderOutProp = (PropRecorder)pNewProperty;    // プロパティのキャスト
                        }
                        else
                        {
                            // 失敗した場合　・・・・ Unknownとして扱う。
                            pRecorderOutProp = new PropRecorder(-1);
                        }
                        // Unlike the model-change branches, the detected addresses are written for
                        // both the created and the fallback instance, because there is no stored
                        // entry to copy them from.
                        pRecorderOutProp.IpAddrInfo[0] = infoRecorder.RecPortCamera;
                        pRecorderOutProp.IpAddrInfo[1] = infoRecorder.RecPortPC;
                        pRecorderOutProp.CreateType = SADeviceProperty.CreateTypes.Decision;
                        pRecorderOutProp.ModelName = infoRecorder.RecPortCamera.ModelName;              // ユーザーに表示する機種名

                        // IsValidPCPort runs after IpAddrInfo[1] has been filled from the PC-side
                        // port record just detected.
                        if (pRecorderOutProp.IsValidPCPort())
                        {
                            // Recorader的には、Pcポートがあるかどうか。で判断するしかない。。。
                            // ならば、有効なポートのどちらかで識別できるよう、PC-portを優先する。
                            pRecorderOutProp.SameSubnet = pRecorderOutProp.IpAddrInfo[1];
                        }
                        else
                        {
                            pRecorderOutProp.SameSubnet = pRecorderOutProp.IpAddrInfo[0];
                        }

                        // レコーダーの情報の追加（新規分を追加したということで）
                        MainApp.DevicePropertyCtrl.AddDeviceProperty(SaDefine.eSaDeviceKinds.Recorder, pRecorderOutProp);
                    }
                }
            }

            /*********************************************/
            // Camera or Decoder

            PropCamera                      pNewPropertyCam, pPresentPropertyCam;
            PropDecoder                     pNewPropertyDec, pPresentPropertyDec;
            DetectedDeviceInfoCamera        infoCamera;

            // Holds the device kind set by the MAC-prefix rule or by the model-name conversion. It
            // stays -1 until one of them sets it.
            int                             iDeviceKind;
            // Not reset per entry. It is read only after ChangeModelNo has written it for the same
            // entry.
            int                             iModelNo;

            // Holds the status code from CreateInstance. It is only ever tested through IsSuccess.
            int                             bStat;

            // カメラ／デコーダー情報？
            if (Devices != null 
                && (int)SaDefine.eSaDeviceKinds.Camera == nDeviceType)
            {
                // 検出した情報から取り出した機種文字列を、機種コードに変換する。失敗なら情報保持しない。
                pHashArray = (System.Collections.Hashtable)Devices;
                pNewPropertyCam = null;
                pPresentPropertyCam = null;
                pNewPropertyDec = null;
                pPresentPropertyDec = null;

                infoCamera  = null;

                iDeviceKind = -1;
                iModelNo = -1;

                // Each value must be a DetectedDeviceInfoCamera, and the keys are ignored. If
                // pNewProperty is still null after all the lookups, the entry is not registered
                // anywhere.
                foreach (System.Collections.DictionaryEntry infoObject in pHashArray)
                {
                    // カメラ検出情報を取り出す。

                    // NULLで作成
                    pNewProperty = null;
                    // Reset on every entry so that a result from the previous device never carries
                    // over. iModelNo is only rewritten when conversion runs.
                    iDeviceKind = -1;

                    // 検出したカメラ情報を抽出する。                        
                    infoCamera = (DetectedDeviceInfoCamera)infoObject.Value;
                    
                        // MNO
                    if(infoCamera.MacAddr!=null)
                    {
                        int iMacLen = infoCamera.MacAddr.Length;
                        // Only MAC arrays of up to six bytes get the prefix test. Longer arrays,
                        // and a null MAC, go straight to the model-name conversion.
                        if (iMacLen <= 6)
                        {
                            // A MAC address that starts with either of these two three-byte
                            // prefixes is filed under device kind 4 with an unknown-type property,
                            // and the model-name conversion below is skipped for it.
                            if ((infoCamera.MacAddr[0]==0 && infoCamera.MacAddr[1]==0xc0 && infoCamera.MacAddr[2]==0x8f) ||
                                (infoCamera.MacAddr[0]==0 && infoCamera.MacAddr[1]==0x50 && infoCamera.MacAddr[2]==0x40 ))
                            {
                                iDeviceKind= (int)SaDefine.eSaDeviceKinds.MultiCamera ;
                                pNewProperty = new PropUnknown();
                            }
                        }

                    }

                    // Covers every entry the prefix rule did not mark, including those with a null
                    // MAC.
                    if (iDeviceKind == -1)
                    {
                        // レコーダー以外の機種コードへ変換する。
                        if (!DeviceInfoBasic.ChangeModelNo(infoCamera.ModelName, ref iDeviceKind, ref iModelNo))
                        {
                            // Both values are forced to -1 so that the routing switch below sees
                            // the failed-conversion code, whatever ChangeModelNo left behind.
                            iDeviceKind = -1;
                            iModelNo = -1;

                            // 失敗した場合　・・・ Unknownとして扱う。
                            pNewProperty = new PropUnknown();
                        }

                        // カメラ／デコーダー
                        else if ((int)SaDefine.eSaDeviceKinds.Camera == iDeviceKind || (int)SaDefine.eSaDeviceKinds.Decoder == iDeviceKind)
                        {
                            // 新規機種が違うので、新規領域を確保する。
                            if (MainApp.DevicePropertyCtrl.FindDeviceProperty(infoCamera.MacAddr, ref pPresentProperty))
                            {
                                // The MAC matched a stored entry of the other kind (camera against
                                // decoder). The detected device is skipped, and the stored entry
                                // is left as it is.
                                if (iDeviceKind != (int)pPresentProperty.DeviceType)
                                {
                                    // カメラと（エンコーダーまたはデコーダー）を間違えた。
                                    continue;
                                }

                                // 新規のデバイスプロパティ領域を確保する。
                                bStat = SADeviceProperty.CreateInstance((SaDefine.eSaDeviceKinds)iDeviceKind, iModelNo, ref pNewProperty);
                                // On creation failure an unknown device of the detected kind replaces the old
                                // entry, and the old entry is still removed.
                                if (!SADeviceProperty.IsSuccess(bStat))
                                {
                                    // 失敗した場合　・・・ UNKNOWNとして扱う。
                                    pNewProperty = ((int)SaDefine.eSaDeviceKinds.Decoder == iDeviceKind) ? (SADeviceProperty)new PropDecoder(-1) : new PropCamera(-1);
                                }

                                else
                                {
                                    // 検索したプロパティをレコーダー／エンコーダー／デコーダー用にキャストする。
                                    switch ((SaDefine.eSaDeviceKinds)iDeviceKind)
                                    {
                                        // カメラ
                                        case SaDefine.eSaDeviceKinds.Camera:
                                            // These casts depend on the MAC match having the same
                                            // kind as the detected device, which the kind check
                                            // just above guarantees.
                                            pPresentPropertyCam = (PropCamera)pPresentProperty;
                                            pNewPropertyCam = (PropCamera)pNewProperty;

                                            // Settings carry over from the stored entry into the
                                            // newly created model instance before the old one is
                                            // removed.
                                            pNewPropertyCam.SetValue(pPresentPropertyCam);

                                            break;

                                        // デコーダー
                                        case SaDefine.eSaDeviceKinds.Decoder:
                                            // Decoder settings carry over into the new instance
                                            // the same way camera settings do.
                                            pPresentPropertyDec = (PropDecoder)pPresentProperty;
                                            pNewPropertyDec = (PropDecoder)pNewProperty;

                                            pNewPropertyDec.SetValue(pPresentPropertyDec);
 
                                            break;
                                    }
                                }

                                // 古い設定値は削除する。
                                MainApp.DevicePropertyCtrl.RemoveDeviceProperty((SaDefine.eSaDeviceKinds)iDeviceKind, pPresentProperty);
                            }


                        //  同じMacアドレスが見つかなかったので、IPアドレスで再検索。
                            if (null == pNewProperty && MainApp.DevicePropertyCtrl.FindDeviceProperty(SaDefine.eSaDeviceKinds.Camera, infoCamera.IpAddr, ref pPresentProperty))
                            {
                                // カメラ以外を検索に引っかかったのなら、無視する。
                                if (SaDefine.eSaDeviceKinds.Camera != pPresentProperty.DeviceType)
                                {
                                    // ここにはこないはず。
                                    SharedInstance.AppLog.Write("FindDevicePropertyで、カメラ／エンコーダー指定で検索したが、違う設定値が返却された。");
                                    // This continue skips the whole entry, so the detected device
                                    // is not added in this call.
                                    continue;
                                }
                                
                                // 検索したプロパティが、カメラ／エンコーダー用であるし、Macアドレスもないので、機種が違うと判断する。
                                if (IsMacAllZero(((PropCamera)pPresentProperty).IpAddrInfo.MacAddr))
                                {
                                    // 新規領域を確保する。
                                    bStat = SADeviceProperty.CreateInstance((SaDefine.eSaDeviceKinds)iDeviceKind, iModelNo, ref pNewProperty);
                                    // Reached only when the stored camera has no MAC. A stored
                                    // camera at the same IP with a non-zero MAC leaves
                                    // pNewProperty null, so the decoder search and then fresh
                                    // creation follow, and that stored camera stays in the store.
                                    if (!SADeviceProperty.IsSuccess(bStat))
                                    {
                                        // 失敗した場合　・・・ UNKNOWNとして扱う。
                                        pNewProperty = ((int)SaDefine.eSaDeviceKinds.Decoder == iDeviceKind) ? (SADeviceProperty)new PropDecoder(-1) : new PropCamera(-1);
                                    }
                                    else
                                    {
                                        // 検索したプロパティをレコーダー／エンコーダー／デコーダー用にキャストする。
                                        switch ((SaDefine.eSaDeviceKinds)iDeviceKind)
                                        {
                                            // カメラ
                                            case SaDefine.eSaDeviceKinds.Camera:
                                                // Only the camera case copies settings. A detected
                                                // decoder matched here gets a fresh instance with
                                                // nothing copied, and the matched entry is still
                                                // removed.
                                                pPresentPropertyCam = (PropCamera)pPresentProperty;
                                                pNewPropertyCam = (PropCamera)pNewProperty;

                                                pNewPropertyCam.SetValue(pPresentPropertyCam);

                                                break;
                                        }
                                    }

                                    // 古い設定値は削除する。
                                    MainApp.DevicePropertyCtrl.RemoveDeviceProperty((SaDefine.eSaDeviceKinds)iDeviceKind, pPresentProperty);
                                }
                            }
                            //  同じIPアドレスがカメラで見つかなかったので、デコーダー機で再検索。
                            if (null == pNewProperty && MainApp.DevicePropertyCtrl.FindDeviceProperty(SaDefine.eSaDeviceKinds.Decoder, infoCamera.IpAddr, ref pPresentProperty))
                            {
                                // カメラ以外を検索に引っかかったのなら、無視する。
                                if (SaDefine.eSaDeviceKinds.Decoder != pPresentProperty.DeviceType)
                                {
                                    // ここにはこないはず。
                                    SharedInstance.AppLog.Write("FindDevicePropertyで、デコーダー指定で検索したが、違う設定値が返却された。");
                                    // As in the camera search, a result of an unexpected kind
                                    // drops the whole entry.
                                    continue;
                                }
                                
                                // 検索したプロパティが、カメラ／エンコーダー用であるし、Macアドレスもないので、機種が違うと判断する。
                                if (IsMacAllZero(((PropDecoder)pPresentProperty).IpAddrInfo.MacAddr))
                                {
                                    // 新規領域を確保する。
                                    bStat = SADeviceProperty.CreateInstance((SaDefine.eSaDeviceKinds)iDeviceKind, iModelNo, ref pNewProperty);
                                    // This fallback is always a decoder, whatever kind was
                                    // detected.
                                    if (!SADeviceProperty.IsSuccess(bStat))
                                    {
                                        // 失敗した場合　・・・ UNKNOWNとして扱う。
                                        pNewProperty = new PropDecoder(-1);
                                    }
                                    else
                                    {
                                        // 検索したプロパティをレコーダー／エンコーダー／デコーダー用にキャストする。
                                        switch ((SaDefine.eSaDeviceKinds)iDeviceKind)
                                        {
                                            // デコーダー
                                            case SaDefine.eSaDeviceKinds.Decoder:
                                                // Settings are copied only when the detected device
                                                // is also a decoder.
                                                pPresentPropertyDec = (PropDecoder)pPresentProperty;
                                                pNewPropertyDec = (PropDecoder)pNewProperty;

                                                pNewPropertyDec.SetValue(pPresentPropertyDec);

                                                break;
                                        }
                                    }

                                    // 古い設定値は削除する。
                                    MainApp.DevicePropertyCtrl.RemoveDeviceProperty((SaDefine.eSaDeviceKinds)iDeviceKind, pPresentProperty);
                                }
                            }

                            // IPアドレスも見つからないので、新規かNG。
                            if (null == pNewProperty)      
                            {
                                // カメラ／エンコーダー／デコーダー用の設定領域を確保する。
                                bStat = SADeviceProperty.CreateInstance((SaDefine.eSaDeviceKinds)iDeviceKind, iModelNo, ref pNewProperty);
                                // If creation fails, a camera or decoder (as detected) with model
                                // -1 is used, and the raw model name is kept so it can be shown
                                // to the user.
                                if (!SADeviceProperty.IsSuccess(bStat))
                                {
                                    // 失敗した場合　・・・ Unknownとして扱う。
                                    pNewProperty = ((int)SaDefine.eSaDeviceKinds.Decoder == iDeviceKind) ? (SADeviceProperty)new PropDecoder(-1) : new PropCamera(-1);
                                    // AddDetectCamera and AddDetectDecoder assign ModelName again
                                    // from the same detected info, so both routes end with the raw
                                    // name.
                                    pNewProperty.ModelName = infoCamera.ModelName;
                                }
                            }
                        }
                    }

                    // 新規情報なら処理する。
                    if (null != pNewProperty) 
                    {
                        // This dispatch goes by iDeviceKind, not by the property's type. -1
                        // means conversion failed and 4 marks the MAC-prefix devices. Any other
                        // code from ChangeModelNo that is neither camera nor decoder leaves
                        // pNewProperty null, and the device is dropped.
                        switch (iDeviceKind)
                        {
                            // カメラ → カメラリストに追加する。
                            case (int)SaDefine.eSaDeviceKinds.Camera:
                                // カメラ機種系列の場合
                                MainApp.DevicePropertyCtrl.AddDetectCamera(infoCamera, pNewProperty);
                                break;

                            // Routing here follows iDeviceKind. AddDetectDecoder then casts the
                            // property to PropDecoder.
                            case (int)SaDefine.eSaDeviceKinds.Decoder:
                                MainApp.DevicePropertyCtrl.AddDetectDecoder(infoCamera, pNewProperty);
                                break;

                            case (int)SaDefine.eSaDeviceKinds.Unknown:
                                MainApp.DevicePropertyCtrl.AddDetectUnknownDevice(infoCamera, pNewProperty);
                                break;
                            // Devices marked by the MAC-prefix rule carry a PropUnknown and go to
                            // their own registration call.
                            case (int)SaDefine.eSaDeviceKinds.MultiCamera:
                                MainApp.DevicePropertyCtrl.AddDetectMNO(infoCamera, pNewProperty);
                                break;
                        }
                    }
                }
            }

            // Found devices that have no account yet take the system user's ("Change system user"),
            // the defaults where SystemAdmin.xml holds none.
            string strUser = MainApp.xmlSystemAdmin.GetDefaultUserName();
            string strPassword = MainApp.xmlSystemAdmin.GetDefaultPassword();
            // The defaults are passed by ref, so whatever GetUserAccount leaves in them is what
            // the loop below applies.
            MainApp.xmlSystemAdmin.GetUserAccount(ref strUser, ref strPassword);
            // Runs once per call after whichever path ran, and also when Devices was null.
            foreach (DeviceInfo found in GetTargetDeviceInfoCollection())
            {
                // Only a null or empty user name triggers the fill. An entry that already has a
                // user name keeps its password unchanged, even if that password is empty.
                if (string.IsNullOrEmpty(found.UserSetupProperty.LoginAdminUserName))
                {
                    found.UserSetupProperty.LoginAdminUserName = strUser;
                    found.UserSetupProperty.LoginAdminPassword = strPassword;
                }
            }
        }

        /// <summary>		
        /// <para>機能</para>
        /// <para>カメラの情報を加える。</para>
        /// <para>取扱説明書</para>
        /// <para>なし</para>
        /// <para>引　数</para>
        ///		<para>deviceCamInfo        DetectedDeviceInfoCameraクラス</para>
        /// <para>戻り値</para>
        ///		<para>なし</para>
        /// <para>備　考</para>
        /// <para>なし</para>
        /// </summary>
        private void AddDetectCamera(DetectedDeviceInfoCamera deviceCamInfo, SADeviceProperty deviceProperty)
        {
            // キャストして使いやすくする。
            if (null == deviceCamInfo || null == deviceProperty) 
            {
                // A null info or a null property leaves every store unchanged.
                return;
            }

            SADeviceProperty newProperty = deviceProperty;

            // Only camera properties are registered here. An unknown camera created as
            // PropCamera(-1) passes this check with model -1.
            if (SaDefine.eSaDeviceKinds.Camera != newProperty.DeviceType)
            {
                return;
            }

            // This cast comes after the DeviceType check, so only camera-kind properties reach it.
            PropCamera cameraproperty = (PropCamera)deviceProperty;
            
            // CreateType and IpAddrInfo are set before the four-way branches, because each
            // extension entry copies those two fields from this one.
            cameraproperty.CreateType = SADeviceProperty.CreateTypes.Decision;
            cameraproperty.ModelName = deviceCamInfo.ModelName;
            // The detected info object becomes the camera's address info. Each extension below is
            // given the same IpAddrInfo value.
            cameraproperty.IpAddrInfo = deviceCamInfo;
            
            // Model -1 (creation failed) is marked NOT. Known models start as Unload.
            if (-1 == cameraproperty.ModelNo)
            {
                cameraproperty.DeviceStatus = SADeviceProperty.DeviceStates.NOT;
            }
            else
            {
                cameraproperty.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
            }

            // HTF用クラスリストにも入るように・・・
            int iRet;
            SADeviceProperty pNewDevProp = null;
            PropCamera pExtCamPropInTarget = null;

            // Model 16 is split into four camera entries: the detected camera itself, renumbered
            // to 12, plus extension entries numbered 13, 14 and 15. All of them share the detected
            // camera's address information.
            if ((int)SaDefine.ModelCamera.NT304_V5 == cameraproperty.ModelNo)
            {
                cameraproperty.ModelNo = (int)SaDefine.ModelCamera.NT304_V1;
                this.AddPropertyCamera(cameraproperty);

                // Each extension is created as the four-way model and then relabeled, so it starts
                // from that model's defaults rather than from the main entry's settings.
                iRet = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Camera, (int)SaDefine.ModelCamera.NT304_V5, ref pNewDevProp);
                // If any extension instance cannot be created, the method returns right away.
                // Entries added before the failure stay registered, and the closing
                // AddPropertyCamera call is not reached.
                if (!SADeviceProperty.IsSuccess(iRet) || null == pNewDevProp)
                {
                    // 4拡張まで面倒を見る。
                    return;
                }

                pExtCamPropInTarget = (PropCamera)pNewDevProp;
                pExtCamPropInTarget.ModelNo = (int)SaDefine.ModelCamera.NT304_V2;
                pExtCamPropInTarget.CreateType = cameraproperty.CreateType;
                pExtCamPropInTarget.IpAddrInfo = cameraproperty.IpAddrInfo;
                // Extensions always start as Unload. The main entry is Unload too on this path,
                // because its model was known.
                pExtCamPropInTarget.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
                this.AddPropertyCamera(pExtCamPropInTarget);


                // The second extension is built and added the same way as the first.
                iRet = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Camera, (int)SaDefine.ModelCamera.NT304_V5, ref pNewDevProp);
                if (!SADeviceProperty.IsSuccess(iRet) || null == pNewDevProp)
                {
                    // 4拡張まで面倒を見る。
                    return;
                }

                pExtCamPropInTarget = (PropCamera)pNewDevProp;
                pExtCamPropInTarget.ModelNo = (int)SaDefine.ModelCamera.NT304_V3;
                pExtCamPropInTarget.CreateType = cameraproperty.CreateType;
                pExtCamPropInTarget.IpAddrInfo = cameraproperty.IpAddrInfo;
                pExtCamPropInTarget.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
                this.AddPropertyCamera(pExtCamPropInTarget);

                // The third extension follows the same steps. A failure here still leaves the main
                // entry and the first two extensions registered.
                iRet = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Camera, (int)SaDefine.ModelCamera.NT304_V5, ref pNewDevProp);
                if (!SADeviceProperty.IsSuccess(iRet) || null == pNewDevProp)
                {
                    // 4拡張まで面倒を見る。
                    return;
                }

                pExtCamPropInTarget = (PropCamera)pNewDevProp;
                pExtCamPropInTarget.ModelNo = (int)SaDefine.ModelCamera.NT304_V4;
                pExtCamPropInTarget.CreateType = cameraproperty.CreateType;
                pExtCamPropInTarget.IpAddrInfo = cameraproperty.IpAddrInfo;
                pExtCamPropInTarget.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
                this.AddPropertyCamera(pExtCamPropInTarget);
            }
            else if ((int)SaDefine.ModelCamera.NT314_V5 == cameraproperty.ModelNo)
            {
                // The other four-way model gets the same four-entry split, relabeled with its own
                // numbers.
                cameraproperty.ModelNo = (int)SaDefine.ModelCamera.NT314_V1;
                this.AddPropertyCamera(cameraproperty);

                iRet = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Camera, (int)SaDefine.ModelCamera.NT314_V5, ref pNewDevProp);
                if (!SADeviceProperty.IsSuccess(iRet) || null == pNewDevProp)
                {
                    // 4拡張まで面倒を見る。
                    return;
                }

                pExtCamPropInTarget = (PropCamera)pNewDevProp;
                pExtCamPropInTarget.ModelNo = (int)SaDefine.ModelCamera.NT314_V2;
                pExtCamPropInTarget.CreateType = cameraproperty.CreateType;
                pExtCamPropInTarget.IpAddrInfo = cameraproperty.IpAddrInfo;
                pExtCamPropInTarget.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
                this.AddPropertyCamera(pExtCamPropInTarget);


                iRet = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Camera, (int)SaDefine.ModelCamera.NT314_V5, ref pNewDevProp);
                if (!SADeviceProperty.IsSuccess(iRet) || null == pNewDevProp)
                {
                    // 4拡張まで面倒を見る。
                    return;
                }

                pExtCamPropInTarget = (PropCamera)pNewDevProp;
                pExtCamPropInTarget.ModelNo = (int)SaDefine.ModelCamera.NT314_V3;
                pExtCamPropInTarget.CreateType = cameraproperty.CreateType;
                pExtCamPropInTarget.IpAddrInfo = cameraproperty.IpAddrInfo;
                pExtCamPropInTarget.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
                this.AddPropertyCamera(pExtCamPropInTarget);

                iRet = SADeviceProperty.CreateInstance(SaDefine.eSaDeviceKinds.Camera, (int)SaDefine.ModelCamera.NT314_V5, ref pNewDevProp);
                if (!SADeviceProperty.IsSuccess(iRet) || null == pNewDevProp)
                {
                    // 4拡張まで面倒を見る。
                    return;
                }

                pExtCamPropInTarget = (PropCamera)pNewDevProp;
                pExtCamPropInTarget.ModelNo = (int)SaDefine.ModelCamera.NT314_V4;
                pExtCamPropInTarget.CreateType = cameraproperty.CreateType;
                pExtCamPropInTarget.IpAddrInfo = cameraproperty.IpAddrInfo;
                pExtCamPropInTarget.DeviceStatus = SADeviceProperty.DeviceStates.Unload;
                this.AddPropertyCamera(pExtCamPropInTarget);
            }

            // Every camera reaches this line unless an extension creation failed first. For models
            // 16 and 21 the renumbered main entry has already been added once above.
            this.AddPropertyCamera(cameraproperty);
        }


        /// <summary>		
        /// <para>機能</para>
        /// <para>デコーダーの情報を加える。</para>
        /// <para>取扱説明書</para>
        /// <para>なし</para>
        /// <para>引　数</para>
        ///		<para>deviceDecoderInfo        DetectedDeviceInfoCameraクラス</para>
        /// <para>戻り値</para>
        ///		<para>なし</para>
        /// <para>備　考</para>
        /// <para>なし</para>
        /// </summary>
        private void AddDetectDecoder(DetectedDeviceInfoCamera deviceDecoderInfo, SADeviceProperty deviceProperty)
        {
            // キャストして使いやすくする。
            if (null == deviceDecoderInfo || null == deviceProperty) 
            {
                return;
            }

            // The caller routes only decoder-coded devices here, but a failed creation may still
            // pass a property built by the camera path, and this cast expects a PropDecoder.
            PropDecoder newProperty = (PropDecoder)deviceProperty;

            // Unlike AddDetectCamera, this method sets no DeviceStatus and does no multi-entry
            // split, so a decoder keeps whatever status its creation gave it.
            newProperty.CreateType = SADeviceProperty.CreateTypes.Decision;

            // The detected info becomes the decoder's address info, the same field AddDetectCamera
            // fills for cameras.
            newProperty.IpAddrInfo = deviceDecoderInfo;
            newProperty.ModelName = deviceDecoderInfo.ModelName;

            AddPropertyDecoder(newProperty);
        }

        /// <summary>		
        /// <para>機能</para>
        /// <para>Unknownの情報を加える。</para>
        /// <para>取扱説明書</para>
        /// <para>なし</para>
        /// <para>引　数</para>
        ///		<para>unknownDeviceInfo        DetectedDeviceInfoCameraクラス</para>
        /// <para>戻り値</para>
        ///		<para>なし</para>
        /// <para>備　考</para>
        /// <para>なし</para>
        /// </summary>
        private void AddDetectUnknownDevice(DetectedDeviceInfoCamera unknownDeviceInfo, SADeviceProperty newProperty)
        {
            // キャストして使いやすくする。
            if (null == unknownDeviceInfo || null == newProperty)
            {
                return;
            }

            newProperty.CreateType = SADeviceProperty.CreateTypes.Decision;

            // Unknown devices keep the detected info in SameSubnet rather than IpAddrInfo, because
            // the base property type is used.
            newProperty.SameSubnet = unknownDeviceInfo;
            // The display name is taken from the detected info, as it is for cameras and decoders.
            newProperty.ModelName = unknownDeviceInfo.ModelName;

            AddPropertyUnknown(newProperty);
        }
    }
}
