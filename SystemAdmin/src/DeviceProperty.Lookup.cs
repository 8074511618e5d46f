/*
 * Looks up, converts and clears the device property records (recorders, cameras and decoders) that
 * the device property controller holds. Lookups work in two ways. Hash lookups use a string key
 * built from the MAC text, the integer IP and, except for recorders, the model number; this
 * matches the format CreatePropertyKeyString produces. Linear scans walk
 * GetDevicePropertyCount/GetDeviceProperty by index. Several methods call
 * MainApp.DevicePropertyCtrl instead of this instance. Most Find methods return bool and write the
 * ref argument only when they return true, so callers should test the result before reading it.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    partial class DeviceProperty : IDeviceProperty
    {
        /// <summary>
        /// ネットワーク設定による紐付け解除によって独自IP通知宛先の設定も更新する関数
        /// </summary>
        /// <param name="propRec">レコーダー設定プロパティ</param>
        /// <param name="nChNo">紐付け解除を行うCH番号</param>
        public void ClearRegistCameraCh(PropRecorder propRec, int nChNo)
        {
            // A channel number at or past the end of RegistCamera leaves the recorder and every
            // camera unchanged.
            if (nChNo >= propRec.RegistCamera.Length) return;

            // The IP is read before the flag is cleared, so the scan below compares other channels
            // against the address of the channel being released.
            int IPAddr = propRec.RegistCamera[nChNo].IpAddrInfo.IpAddr;
            // The flag is cleared before the scan so that this channel is not counted as still
            // using its own IP.
            propRec.RegistCamera[nChNo].m_bRegistCamera = false;
            int i;
            // The loop ends with i equal to the length only when no other registered channel
            // shares the IP. For example, if channels 2 and 5 share an address, releasing 2 stops
            // at i = 5 and the camera's notice settings are kept.
            for (i = 0 ; i < propRec.RegistCamera.Length; i++)
            {
                if (propRec.RegistCamera[i].m_bRegistCamera && IPAddr == propRec.RegistCamera[i].IpAddrInfo.IpAddr)
                {
                    break;
                }
            }
            if (i >= propRec.RegistCamera.Length)
            {
                PropCamera orgPropCam = null;
                // The camera is found through the hash key built from the channel's address info
                // and model; if it is absent there is nothing to clear.
                if (!MainApp.DevicePropertyCtrl.FindPropertyCamera(propRec.RegistCamera[nChNo].IpAddrInfo, propRec.RegistCamera[nChNo].ModelNo, ref orgPropCam))
                {
                    return;
                }

                //NTP通知用
                AlarmNoticeInformation alarmInfo = null;
                // Each notice slot is fetched by index with NtpDestinationAlarm. Only the first
                // enabled entry pointing at the recorder's same-subnet IP is cleared: its address
                // is zeroed and alarm and diagnosis are disabled. The break leaves any later
                // matching slots untouched.
                for (int j = 0 ; j < orgPropCam.DestinationAlarmIpInfo.NoticeIpCollection.Length; j++)
                {
                    alarmInfo = (AlarmNoticeInformation)orgPropCam.GetValue(SADeviceProperty.ePropSetValue.NtpDestinationAlarm, j);

                    if ((null != alarmInfo) && alarmInfo.EnableAlarm && propRec.SameSubnet.IpAddr == alarmInfo.IPAddress)
                    {
                        //タグでアドビサーバー通知が独自IP通知かに関わらず使用しているため
                        alarmInfo.IPAddress = 0;
                        alarmInfo.EnableAlarm = false;
                        alarmInfo.EnableDiagnosis = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 機器プロパティのKeyを取得する
        /// </summary>
        /// <param name="prop">isRegisterationKeyの要因で桁数が11桁固定とは限らないためnullで判定</param>
        /// <returns></returns>
        static public string CreatePropertyKeyString(eSaDeviceKinds devKind, SADeviceProperty prop)
        {
            // Recorder keys are the MAC text followed by the decimal IP. The camera, decoder,
            // mobile and unknown kinds also append the model number, with no separator between the
            // parts. For example, IP 3232235777 and model 5 give the MAC text then "32322357775".
            // These keys have the same form as those FindPropRecorderExt, FindPropertyCamera and
            // FindPropertyDecoder look up.
            if ( eSaDeviceKinds.Recorder == devKind )
            {
                // When the requested kind and the property's own type disagree, the result is an
                // empty string rather than a key.
                if ( eSaDeviceKinds.Recorder != prop.DeviceType )
                {
                    return string.Empty;
                }
                // レコーダー登録鍵追加
                PropRecorder propRec = (PropRecorder)prop;
                // Recorder keys come from SameSubnet, while camera and decoder keys come from
                // IpAddrInfo.
                return (MainApp.DevicePropertyCtrl.ConvertMacString(propRec.SameSubnet.MacAddr) + propRec.SameSubnet.IpAddr.ToString());

            }
            else if ( eSaDeviceKinds.Camera ==  devKind )
            {
                if ( eSaDeviceKinds.Camera != prop.DeviceType )
                {
                    return string.Empty;
                }
                // カメラ登録鍵追加	MAC Addr + IP Addr + Model No.
                PropCamera propCam = (PropCamera)prop;
                return (MainApp.DevicePropertyCtrl.ConvertMacString(propCam.IpAddrInfo.MacAddr) + propCam.IpAddrInfo.IpAddr.ToString() + propCam.ModelNo.ToString());

            }
            else if ( eSaDeviceKinds.Decoder == devKind )
            {
                // デコーダー登録鍵追加	MAC Addr + IP Addr + Model No.
                PropDecoder propDec = (PropDecoder)prop;
                return (MainApp.DevicePropertyCtrl.ConvertMacString(propDec.IpAddrInfo.MacAddr) + propDec.IpAddrInfo.IpAddr.ToString() + propDec.ModelNo.ToString());

            }
            else if( eSaDeviceKinds.MultiCamera == devKind )
            {
                // モバイル機器登録鍵追加	MAC Addr + IP Addr + Model No.
                return (MainApp.DevicePropertyCtrl.ConvertMacString(prop.SameSubnet.MacAddr) + prop.SameSubnet.IpAddr.ToString() + prop.ModelNo.ToString());

            }
            else if ( eSaDeviceKinds.Unknown == devKind )
            {
                //Misc情報
                // A kind of None is keyed the same way as a mobile device, from the same-subnet
                // address and the model.
                return (MainApp.DevicePropertyCtrl.ConvertMacString(prop.SameSubnet.MacAddr) + prop.SameSubnet.IpAddr.ToString() + prop.ModelNo.ToString());
            }
            // Any kind not handled above gives null, which differs from the empty string returned
            // on a type mismatch.
            return null;
        }

        /// <summary>
        /// Fills a camera property from a stored entry and then from the common settings. The first
        /// lookup uses the full MAC, IP and model; if that fails, a copy of the address with the
        /// MAC zeroed is tried. A stored entry is required, or the method returns without changing
        /// anything.
        /// </summary>
        public void CopyUserSetupProperty(PropCamera orgPropCam)
        {
            //MAC有り
            PropCamera plus1Cam = null;
            if (!MainApp.DevicePropertyCtrl.FindPropertyCamera(orgPropCam.IpAddrInfo, orgPropCam.ModelNo, ref plus1Cam))
            {
                //MAC無し検索
                InfoIpAddr MacNasiIpAddr = orgPropCam.IpAddrInfo.Clone();
                // Zeroing the MAC bytes of the clone leaves orgPropCam's own address info intact.
                for (int i = 0; i < MacNasiIpAddr.MacAddr.Length; i++)
                {
                    MacNasiIpAddr.MacAddr[i] = 0;
                }
                // This retry calls the FindPropertyCamera of this instance, not the one on
                // MainApp.DevicePropertyCtrl.
                if (!FindPropertyCamera(MacNasiIpAddr, orgPropCam.ModelNo, ref plus1Cam))
                {
                    return;
                }
                // An entry found without a MAC is used only when its CreateType is ManualAdd;
                // any other entry ends the copy here.
                if (SADeviceProperty.CreateTypes.ManualAdd != plus1Cam.CreateType)
                    return;
                orgPropCam.SetValue(plus1Cam);
            }
            else
            {
                //MACでヒットすれば再設定の必要なし
                orgPropCam.SetValue(plus1Cam);
            }

            // These common values are written after the copy from plus1Cam, so they are the later
            // writes for date and time format, link speed, NTP poll, time zone and the admin
            // account.
            orgPropCam.SetValue(SADeviceProperty.ePropSetValue.ViewDateFmt, MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewDate);
            orgPropCam.SetValue(SADeviceProperty.ePropSetValue.ViewTimeFmt, MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewTime);
            orgPropCam.SetValue(SADeviceProperty.ePropSetValue.LinkSpeed, MainApp.DevicePropertyCtrl.CommonDeviceProperty.LineSpeed);
            orgPropCam.SetValue(SADeviceProperty.ePropSetValue.NtpPoll, MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpPollingTime);
            orgPropCam.SetValue(SADeviceProperty.ePropSetValue.TimeZoneCam, MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZoneCam);
            // The admin account is passed as a new RegistUserInformation built from the common
            // account's user name and password.
            orgPropCam.SetValue(SADeviceProperty.ePropSetValue.AdminAccountCam, new RegistUserInformation(MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.UserName,
                MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.Password));
            // Serial number, version and login credentials always come from the stored entry found
            // above, not from the common settings.
            orgPropCam.SerialNo = plus1Cam.SerialNo;
            orgPropCam.Version = plus1Cam.Version;
            orgPropCam.LoginAdminUserName = plus1Cam.LoginAdminUserName;
            orgPropCam.LoginAdminPassword = plus1Cam.LoginAdminPassword;

            // SetCommonProperty runs last, after all the values above are in place.
            SetCommonProperty(orgPropCam);
        }

        /// <summary>
        /// Replaces `to` with a clone of `from` but keeps the MAC bytes `to` had. Those bytes are
        /// cloned first because `to` is then reassigned.
        /// </summary>
        private static void CopyIPAddrWithoutMAC(ref InfoIpAddr to, InfoIpAddr from)
        {
            byte[] toMac = (byte[])to.MacAddr.Clone();
            to = from.Clone();
            to.MacAddr = toMac;
        }

        /// <summary>
        /// UI用デバイスプロパティに変換する。
        /// </summary>
        /// <param name="deviceProperty"></param>
        /// <returns></returns>
        public DeviceInfo ConvertDeviceProperty2DeviceInfo(SADeviceProperty deviceProperty)
        {
            // IpAddrInfo is taken from SameSubnet. UserSetupProperty holds the same property
            // object that was passed in, assigned rather than cloned.
            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.DeviceType = (int)deviceProperty.DeviceType;
            deviceInfo.IpAddrInfo = deviceProperty.SameSubnet;
            deviceInfo.ModelNo = deviceProperty.ModelNo;
            deviceInfo.UserName = deviceProperty.LoginAdminUserName;
            deviceInfo.Password = deviceProperty.LoginAdminPassword;
            deviceInfo.UserSetupProperty = deviceProperty;
            return deviceInfo;
        }
        /// <summary>
        /// UI用デバイスプロパティに変換する。
        /// </summary>
        /// <param name="propCam"></param>
        /// <returns></returns>
        public DeviceInfo ConvertCamProperty2DeviceInfo(PropCamera propCam)
        {
            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.DeviceType = (int)eSaDeviceKinds.Camera;
            // Unlike the general converter, this one uses the camera's IpAddrInfo and always sets
            // the type to Camera.
            deviceInfo.IpAddrInfo = propCam.IpAddrInfo;
            deviceInfo.ModelNo = propCam.ModelNo;
            deviceInfo.UserName = propCam.LoginAdminUserName;
            deviceInfo.Password = propCam.LoginAdminPassword;
            deviceInfo.UserSetupProperty = propCam;
            return deviceInfo;
        }
        /// <summary>
        /// カメラ、レコーダーのデバイス情報を取得する
        /// </summary>
        /// <returns></returns>
        public DeviceInfo[] GetTargetDeviceInfoCollection()
        {
            // The result lists recorders, then cameras, then decoders, each in index order. All
            // three pass through ConvertDeviceProperty2DeviceInfo, so cameras get their SameSubnet
            // address here. With no devices the result is an empty array.
            int i;
            List<DeviceInfo> list = new List<DeviceInfo>();

            PropRecorder recProp = null;
            int cnt = GetDevicePropertyCount(eSaDeviceKinds.Recorder);
            for (i = 0; i < cnt; i++)
            {

                recProp = (PropRecorder)GetDeviceProperty(eSaDeviceKinds.Recorder, i);
                list.Add(ConvertDeviceProperty2DeviceInfo(recProp));
            }
            PropCamera camProp = null;
            cnt = GetDevicePropertyCount(eSaDeviceKinds.Camera);
            for (i = 0; i < cnt; i++)
            {

                camProp = (PropCamera)GetDeviceProperty(eSaDeviceKinds.Camera, i);
                list.Add(ConvertDeviceProperty2DeviceInfo(camProp));
            }

            PropDecoder decProp = null;
            cnt = GetDevicePropertyCount(eSaDeviceKinds.Decoder);
            for ( i = 0; i < cnt; i++ )
            {

                decProp = (PropDecoder)GetDeviceProperty(eSaDeviceKinds.Decoder, i );
                list.Add(ConvertDeviceProperty2DeviceInfo(decProp));
            }
            return list.ToArray();



        }

        /// <summary>
        /// 指定したレコーダーが対応可能なカメラのモデルデータテーブルを取得する
        /// </summary>
        public bool GetRecorderSupportedCameras(PropRecorder propRec, ref Dictionary<ModelCamera, int> supportCamModelTbl)
        {
            // The supported camera list is looked up by the recorder's model and version. On
            // failure the method returns false and leaves the caller's table as it was.
            int[] supportedCameras = null;

            RecorderOptionControl optionCtrl = new RecorderOptionControl();
            if(!optionCtrl.GetOptionsByVersion(RecorderOptionControl.SupportedCamera, propRec.ModelNo, propRec.Version, ref supportedCameras))
            {
                return false;
            }


                // On success the caller's table is replaced by a new dictionary rather than added
                // to. Each model maps to 0, and Dictionary.Add throws if the list repeats a model.
                supportCamModelTbl = new Dictionary<ModelCamera, int>();
            for (int i = 0, c = supportedCameras.Length; i < c; i++)
            {
                supportCamModelTbl.Add((ModelCamera)supportedCameras[i], 0);
            }
            return true;
        } // end GetRecorderSupportedCameras()




        /// <summary>
        /// レコーダ情報の取得
        /// </summary>
		/// <param name="nIpAddr">レコーダIPアドレス</param>
		/// <param name="macAddr">レコーダMacアドレス</param>
		/// <param name="propRec">IP,Mac一致したレコーダプロパティ</param>
		/// <returns>True:あり False:なし</returns>
        public bool FindPropRecorderExt(int nIpAddr, byte[] macAddr, ref PropRecorder propRec)
        {
			// Only the IP and MAC matter for the hash key, so the other InfoIpAddr fields are
			// filled with zero or false.
			return(FindPropRecorderExt( new InfoIpAddr(nIpAddr,0,0,macAddr,0,false), ref propRec));
        }

		/// <summary>
		/// レコーダ情報の取得
		/// </summary>
		/// <param name="IpAddr">レコーダ IpAddr</param>
		/// <param name="propRec">IpAddrに一致したレコーダプロパティ</param>
		/// <returns>True:あり False:なし</returns>
        public bool FindPropRecorderExt(InfoIpAddr IpAddr, ref PropRecorder propRec)
        {
            // A null address throws. A missing recorder table returns false instead.
            if (null == IpAddr)
            {
                throw new ArgumentNullException("IpAddr");
            }
			if ( PropRecTableHash == null ) return( false );

            // The key is the MAC text plus the decimal IP, the same form CreatePropertyKeyString
            // gives for a recorder.
            string hashKey = MainApp.DevicePropertyCtrl.ConvertMacString(IpAddr.MacAddr) + IpAddr.IpAddr.ToString();
            if (!PropRecTableHash.ContainsKey(hashKey))
            {
                return (false);
            }
            propRec = (PropRecorder)PropRecTableHash[hashKey];
            return (true);
        }

        /// <summary>
        /// IPアドレスの一致するレコーダのプロパティを取得する。
        /// </summary>
        /// <param name="nIpAddr">IPアドレス</param>
        /// <param name="foundPropRec">取得されたレコーダのプロパティ</param>
        /// <returns>True:あり False:なし</returns>
        public bool FindPropRecorderExtByIP(int nIpAddr,
                                            ref PropRecorder foundPropRec)
		{
			int				id ;
            PropRecorder     propRec	= null ;

			// Each recorder is checked on both IpAddrInfo[0] and IpAddrInfo[1]. The first recorder
			// in index order with either address matching is returned.
			id  = GetDevicePropertyCount( eSaDeviceKinds.Recorder ) ;
			for( int i = 0 ; i < id ; i ++ )
			{
				propRec = ( PropRecorder )GetDeviceProperty( eSaDeviceKinds.Recorder, i ) ;
				if( propRec.IpAddrInfo[0].IpAddr == nIpAddr )
				{
					foundPropRec = propRec ;
					return( true ) ;
				}
				if( propRec.IpAddrInfo[1].IpAddr == nIpAddr )
				{
					foundPropRec = propRec ;
					return( true ) ;
				}
			}
			return( false ) ;
		}

        /// <summary>
        /// Mac&IPアドレスとモデルが一致するレコーダのプロパティを探す
        /// </summary>
        public bool FindPropRecorderExtByIpModel(int nIpAddr, int nModelNo,
												ref PropRecorder foundPropRec )
		{
			// A recorder matches when either of its two IpAddrInfo entries equals nIpAddr and its
			// model also matches. A recorder with the right IP but another model is skipped, and
			// the scan goes on.
			int		id = GetDevicePropertyCount( eSaDeviceKinds.Recorder ) ;
			bool	find = false ;
			bool	findAddr ;
			PropRecorder	propRec ;

			for( int i = 0 ; i < id ; i++ )
			{
				findAddr = false ;
				propRec = ( PropRecorder )GetDeviceProperty( eSaDeviceKinds.Recorder, i ) ;
				if( propRec.IpAddrInfo[0].IpAddr == nIpAddr ) findAddr = true ;
				if( findAddr == false )
				{
					if( propRec.IpAddrInfo[1].IpAddr == nIpAddr ) findAddr = true ;
				}
				if( findAddr && ( nModelNo == propRec.ModelNo ) )
				{
					find = true ;
					foundPropRec = propRec ;
					break ;
				}
			}
			return( find ) ;
		}

        /// <summary>
        /// MACアドレスが一致する機器プロパティを取得する。
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <param name="deviceProperty">取得された機器のプロパティ</param>
        /// <returns></returns>
        public bool FindDeviceProperty(byte[] mac, ref SADeviceProperty deviceProperty)
        {
            // The MAC hash maps the MAC text to a list of properties, and this overload returns
            // the first one in the list.
            string macStr = MainApp.DevicePropertyCtrl.ConvertMacString(mac);
            if (false == m_PropertyMacHash.ContainsKey(macStr))
            {
                return false;
            }
            // Once the MAC is known, the ref argument is reset to null. An empty list therefore
            // returns false and leaves it null.
            deviceProperty = null;
            List<SADeviceProperty> pricList = (List<SADeviceProperty>)m_PropertyMacHash[macStr];
            foreach (SADeviceProperty prc in pricList)
            {
                deviceProperty = prc;
                break;
            }
            if (null == deviceProperty)
            {
                return false;
            }
            return true;
        }

        public bool FindDeviceProperty(byte[] mac,int modelNo, ref SADeviceProperty deviceProperty)
        {
            // Returns the first property under this MAC whose model number equals modelNo. A known
            // MAC with no matching model returns false.
            string macStr = MainApp.DevicePropertyCtrl.ConvertMacString(mac);
            if (false == m_PropertyMacHash.ContainsKey(macStr))
            {
                return false;
            }
            List<SADeviceProperty> pricList = (List<SADeviceProperty>)m_PropertyMacHash[macStr];
            foreach (SADeviceProperty prc in pricList )
            {
                if (prc.ModelNo == modelNo)
                {
                    deviceProperty = prc;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Mac&IPアドレス情報が一致する機器プロパティを取得する。
        /// </summary>
        /// <param name="deviceType">機器の種類</param>
        /// <param name="ipAddr">IPアドレス情報</param>
        /// <param name="deviceProperty">取得された機器のプロパティ</param>
        /// <returns></returns>
        private bool FindDeviceProperty(eSaDeviceKinds deviceType, int ipV4Address, ref SADeviceProperty deviceProperty)
        {
            // Recorders are matched on SameSubnet.IpAddr, and cameras and decoders on
            // IpAddrInfo.IpAddr. Any other kind returns false.
            bool find = false;
            int cnt = 0;
            int i = 0;
            if (deviceType == eSaDeviceKinds.Recorder)
            {
                cnt = GetDevicePropertyCount(eSaDeviceKinds.Recorder);
                PropRecorder propRec = null;
                for (i = 0; i < cnt; i++)
                {
                    propRec = (PropRecorder)GetDeviceProperty(eSaDeviceKinds.Recorder, i);
                    if (null != propRec &&
                        ipV4Address == propRec.SameSubnet.IpAddr)
                    {
                        deviceProperty = propRec;
                        find = true;
                        break;
                    }
                }
            }
            else if (eSaDeviceKinds.Camera == deviceType)
            {
                // The camera count here comes from DependencyPropertyCollectionCamera.Count, not
                // from GetDevicePropertyCount.
                cnt = DependencyPropertyCollectionCamera.Count;
                PropCamera propCam = null;
                for (i = 0; i < cnt; i++)
                {
                    propCam = (PropCamera)GetDeviceProperty(eSaDeviceKinds.Camera, i);
                    if (null != propCam &&
                        ipV4Address == propCam.IpAddrInfo.IpAddr)
                    {
                        deviceProperty = propCam;
                        find = true;
                        break;
                    }
                }
            }
            else if (eSaDeviceKinds.Decoder == deviceType)
            {
                cnt = GetDevicePropertyCount(eSaDeviceKinds.Decoder);
                PropDecoder propDec = null;
                for ( i = 0; i < cnt; i++ )
                {
                    propDec = (PropDecoder)GetDeviceProperty(eSaDeviceKinds.Decoder, i );
                    if (null != propDec &&
                        ipV4Address == propDec.IpAddrInfo.IpAddr)
                    {
                        deviceProperty = propDec;
                        find = true;
                        break;
                    }
                }
            }
            return find;
        }

        /// <summary>
        /// 指定されたMACアドレスを持つ機器プロパティが　m_PropertyMacHash　にすでに登録されているか判定をおこなう。
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <returns>存在しない場合false、存在するならtrue</returns>
        public bool IsExistDeviceProperty(byte[] mac)
        {
            // Only the presence of the MAC text as a key is tested, so a key whose list is empty
            // still counts as existing.
            string macStr = MainApp.DevicePropertyCtrl.ConvertMacString(mac);
            return m_PropertyMacHash.ContainsKey(macStr);
        }

        /// <summary>
        /// カメラを1台，IP addrのmoduleで選択する。
        /// </summary>
		/// <param name="IpAddr">カメラ IpAddr</param>
		/// <param name="nModelNo">カメラモデル番号</param>
		/// <param name="propCam">IpAddr,nModelNoに一致したカメラプロパティ</param>
		/// <returns>True:あり False:なし</returns>
		public bool FindPropertyCamera(InfoIpAddr IpAddr, int nModelNo, ref PropCamera propCam)
        {
            // The hash key is the MAC text, the decimal IP and the model number, so all three must
            // match exactly.
            if (null == IpAddr)
            {
                throw new ArgumentNullException("IpAddr");
            }
            if ( PropCamTableHash == null ) return( false );

            string hashKey = MainApp.DevicePropertyCtrl.ConvertMacString(IpAddr.MacAddr) + IpAddr.IpAddr.ToString() + nModelNo.ToString();
            if (!PropCamTableHash.ContainsKey(hashKey))
            {
                return (false);
            }
            propCam = (PropCamera)PropCamTableHash[hashKey];
            return (true);
        }

        /// <summary>
        /// IPアドレスの一致するカメラのプロパティを取得する。
        /// （高速化のため：登録済みのレコダと接続されているカメラのみ対象）
        /// </summary>
        /// <param name="nIpAddr">IPアドレス</param>
        /// <param name="propCam">取得されたカメラのプロパティ</param>
        /// <returns>True:あり False:なし</returns>
        public bool FindPropertyCamera(int nIpAddr,
                                       ref PropCamera propCam)
        {
			// Only the IP is compared, and the first camera in index order wins. With no cameras
			// the method returns false at once.
			int				i ;
            int             id = GetDevicePropertyCount( eSaDeviceKinds.Camera );
            PropCamera      prop ;
			bool			find = false ;

			if( id <= 0 )	return( false ) ;

            for (i = 0; i < id; i++)
            {
                prop = (PropCamera)GetDeviceProperty(eSaDeviceKinds.Camera, i);
				if( ( prop != null ) && ( prop.IpAddrInfo.IpAddr == nIpAddr ) )
				{
                    propCam = prop;
					find = true ;
					break ;
				}
            }
			return( find );
        }

        /// <summary>
        /// IPアドレスとモデルが一致するカメラのプロパティを取得する。
        /// （高速化のため：登録済みのレコダと接続されているカメラのみ対象）
        /// </summary>
        /// <param name="IpAddr">IpAddr</param>
        /// <param name="nModelNo">モデル</param>
        /// <param name="propCam">取得されたカメラのプロパティ</param>
        /// <returns>True:あり False:なし</returns>
        public bool FindPropertyCamera(int nIpAddr, int nModelNo, 
                                       ref PropCamera propCam)
        {
            // The scan needs the camera table to exist even though it reads cameras by index.
            // There is no break, so the last match wins; if cameras at index 1 and 4 both match,
            // index 4 is returned.
            if ( PropCamTableHash == null ) return( false );

            int             id   = MainApp.DevicePropertyCtrl.GetDevicePropertyCount( eSaDeviceKinds.Camera );
			bool			find = false ;
            PropCamera      prop ;

            for (int i = 0; i < id; i++)
            {
                prop = (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, i);
                if (nIpAddr == prop.IpAddrInfo.IpAddr &&
                    nModelNo == prop.ModelNo )
                {
                    propCam = prop;
					find = true ;
                }
            }
            return( find );
        }

        /// <summary>
        /// IPアドレスとモデルが一致するデコーダのプロパティを取得する。
        /// （高速化のため：登録済みのレコダと接続されているデコーダのみ対象）
        /// </summary>
        /// <param name="IpAddr">IpAddr</param>
        /// <param name="nModelNo">モデル</param>
        /// <param name="propDec">取得されたカメラのプロパティ</param>
        /// <returns>True:あり False:なし</returns>
        public bool FindPropertyDecoder(InfoIpAddr IpAddr, int nModelNo, 
                                       ref PropDecoder propDec)
        {
            // The decoder hash key has the same MAC, IP and model form as the camera key.
            if ( PropDecTableHash == null ) return( false );

            string hashKey = MainApp.DevicePropertyCtrl.ConvertMacString(IpAddr.MacAddr) + IpAddr.IpAddr.ToString() + nModelNo.ToString();
            if (!PropDecTableHash.ContainsKey( hashKey ))
            {
                return (false);
            }
            propDec = (PropDecoder)PropDecTableHash[hashKey];
            return (true);
        }

        /// <summary>
        /// IPアドレスとモデルが一致するデコーダのプロパティを取得する。
        /// （高速化のため：登録済みのレコダと接続されているデコーダのみ対象）
        /// </summary>
        /// <param name="nIpAddr">IpAddr</param>
        /// <param name="nModelNo">モデル</param>
        /// <param name="propDec">取得されたカメラのプロパティ</param>
        /// <returns>True:あり False:なし</returns>
        public bool FindPropertyDecoder(int nIpAddr, int nModelNo, 
                                       ref PropDecoder propDec)
        {
            // The decoder table must exist before the index scan runs. The first decoder matching
            // both IP and model is returned.
            if ( PropDecTableHash == null ) return( false );

            int             id   = MainApp.DevicePropertyCtrl.GetDevicePropertyCount( eSaDeviceKinds.Decoder );
			bool			find = false ;
            PropDecoder     prop;

            for( int i = 0; i < id; i++ )
            {
                prop = (PropDecoder)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Decoder, i);
                if( ( prop != null ) && ( nIpAddr == prop.IpAddrInfo.IpAddr ) && ( nModelNo == prop.ModelNo ) )
                {
                    propDec = prop;
					find = true ;
                    break ;
                }
            }
            return( find );
        }
    } // end class
}
