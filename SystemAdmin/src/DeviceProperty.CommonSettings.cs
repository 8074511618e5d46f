/*
 * Maintains device settings kept in the partial DeviceProperty class. After an upgrade,
 * UpdateRecordingProperties walks every recorder's registered-camera slots, resolves each camera
 * again, drops slots that no longer resolve or qualify, and rewrites SD memory recording rates
 * from m_nSdTbl. Camera and decoder properties take shared values from
 * MainApp.DevicePropertyCtrl.CommonDeviceProperty. A camera also gets its NTP server address and
 * SD voice flag from the recorders it is registered on, using GetSameSubnetInRec to pick the
 * recorder address. Multicast IPv4 addresses are built byte by byte from a base value, the
 * device's channel or fixed offsets, and its same-subnet address, then written to every camera
 * property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
	/// <summary>
	/// デバイスプロパティクラス
	/// </summary>
	partial class DeviceProperty : IDeviceProperty
	{
		/// <summary>
		/// 記録装置のプロパティに於いて、プロパティ情報の更新を行った種類を示すフラグ。
		/// </summary>
		public enum UpdatedRecorderFlag
		{
			/// <summary>
			/// 変更なし
			/// </summary>
			None = 0x0000,
			/// <summary>
			/// 登録カメラが削除された。
			/// </summary>
			RemovedRegistCamera = 0x0001,
			/// <summary>
			/// SDメモリレート値が変更された
			/// </summary>
			ChangedSdMemoryRate = 0x0002,

		};

		/// <summary>
		/// プロパティ識別キー
		/// </summary>
		public enum ePropKey : int
		{
			/// <summary>
			/// IPアドレス
			/// </summary>
			IPv4Addr = 0,
			/// <summary>
			/// MACアドレス
			/// </summary>
			Mac,
			/// <summary>
			/// 機種識別用番号
			/// </summary>
			ModelNo,
		}

		/// <summary>
		/// 撮像装置ND200バージョン情報列挙型
		/// </summary>
		private enum eVerND200Types : int
		{
			/// <summary>
			/// Ver1.10-x
			/// </summary>
			V1_1X = 0,

			/// <summary>
			/// Ver1.20-x
			/// </summary>
			V1_2X,

			/// <summary>
			/// Ver2.00-x
			/// </summary>
			V2_0X,

			/// <summary>
			/// 終了フラグ
			/// </summary>
			MAX
		};

		/// <summary>
		/// 撮像装置ND300バージョン情報列挙型
		/// </summary>
		private enum eVerND300Types : int
		{
			/// <summary>
			/// Ver4.0.0-x～Ver4.2.0-x
			/// </summary>
			V4_0X_4_2X = 0,

			/// <summary>
			/// Ver4.3.0-x
			/// </summary>
			V4_3X,

			/// <summary>
			/// Ver4.4.0-x
			/// </summary>
			V4_4X,

			/// <summary>
			/// 終了フラグ
			/// </summary>
			MAX
		};

		#region recorder settings after upgrade

		/// <summary>
		/// システム管理情報のバージョンアップ等に伴い、
		/// 録画プロパティの情報を更新する
		/// </summary>
		/// <param name="removedDevices">削除された記録装置のリスト</param>
		public UpdatedRecorderFlag UpdateRecordingProperties(ref List<InfoIpAddr> removedDevices)
		{
			// Bits are OR-ed in, so both flags can come back together. Only the CanRegistCamera
			// rejection and real SD rate changes add a bit. The other two paths call
			// UpdateRegisteredCameraProperty without adding one.
			UpdatedRecorderFlag ret = UpdatedRecorderFlag.None;

			//表示登録状態情報リスト(削除カメラリスト)
			Hashtable monitorRegistListDeleteCamera = new Hashtable();
			//ラッチ情報作成
			ChkValue chkVal = new ChkValue();

			PropRecorder saRecProperty = null;
			// The count is read once, and every recorder index from 0 to cnt-1 is visited.
			for (int i = 0, cnt = GetDevicePropertyCount(eSaDeviceKinds.Recorder); i < cnt; i++)
			{
				saRecProperty = (PropRecorder)GetDeviceProperty(eSaDeviceKinds.Recorder, i);
				// A null entry at an index is skipped without changing anything.
				if (null != saRecProperty)
				{
					bool ret2;
					// i1 is the slot index. It also indexes RateLive, RateSdMemoryRec, the
					// collection flags and EmergencyRecRate, so those arrays must be at least as
					// long as RegistCamera.
					for (int i1 = 0; i1 < saRecProperty.RegistCamera.Length; i1++)
					{
						PropCamera saCamProperty = null;
						if (true == saRecProperty.RegistCamera[i1].m_bRegistCamera)
						{
							// 登録カメラの場合

							// プロパティ情報の探索
							ret2 = FindPropertyCamera(saRecProperty.RegistCamera[i1].IpAddrInfo, saRecProperty.RegistCamera[i1].ModelNo, ref saCamProperty);

							// The first search matches the full stored address info. If that
							// fails, a second search uses only the IP address. When that one hits,
							// the slot's stored info is replaced by the camera's current info, so
							// the checks below and later runs see the camera's current info.
							if (!ret2)
							{
								ret2 = FindPropertyCamera(saRecProperty.RegistCamera[i1].IpAddrInfo.IpAddr, saRecProperty.RegistCamera[i1].ModelNo, ref saCamProperty);
								if (!ret2)
								{
									// 見つからない場合
									// プロパティの削除
									UpdateRegisteredCameraProperty(saRecProperty, saCamProperty, i1);
									// Moves to the next slot without the checks below. Unlike the
									// rejection path, this path does not clear m_bRegistCamera
									// here.
									continue;
								}
								else
								{
									// IPアドレス情報を更新
									saRecProperty.RegistCamera[i1].IpAddrInfo = saCamProperty.IpAddrInfo;
								}
							}

							// 記録装置に登録できないカメラの場合
							if (!saRecProperty.CanRegistCamera(saCamProperty, true))
							{
								// プロパティの削除
								UpdateRegisteredCameraProperty(saRecProperty, saCamProperty, i1);
								// The registration flag is cleared here, and the removal is
								// reported to the caller through RemovedRegistCamera.
								saRecProperty.RegistCamera[i1].m_bRegistCamera = false;
								ret |= UpdatedRecorderFlag.RemovedRegistCamera;
								continue;
							}

							/* 録画画像フレームレート値 */
							ret2 = chkVal.ChkOptionsByRecCompress(5, saRecProperty.ModelNo, saRecProperty.RegistCamera[i1].ImageCompression, saRecProperty.SchRecProgram[0].RateLive[i1]);
							if (!ret2)
							{
								//ラッチ割り当ても行われていないと判断
								UpdateRegisteredCameraProperty(saRecProperty, saCamProperty, i1);
								continue;
							}

							//-----------------------------
							// SD記録レートの更新
							//-----------------------------
							if ((0 == saRecProperty.RegistCamera[i1].ImageCompression) // 画質がJPEG
								&& saCamProperty.IsSupportProperty((int)PropCamera.DeviceProperty.AnalogOutput) // アナログ出力ポートがある
								&& saCamProperty.IsSupportProperty((int)PropCamera.DeviceProperty.VideoFormat)) // 映像フォーマットがある
							{
								int intAnalogOutput = (int)(saCamProperty.GetValue((int)PropCamera.DeviceProperty.AnalogOutput));
								int intVideoFormat = (int)(saCamProperty.GetValue((int)PropCamera.DeviceProperty.VideoFormat));

								if ((1 == intAnalogOutput) && (3 == intVideoFormat)) // アナログ出力ポート：アナログポート1、映像フォーマット：D1
								{
									// フレームレートのテーブルindex
									int indexSdTable; 
									// モデル判別
									if (saCamProperty.IsSupportProperty((int)PropCamera.DeviceProperty.SdOperateSupportEnabled))
									{
										// The table row comes from the recorder model only when
										// the camera supports SdOperateSupportEnabled. ModelNo 2
										// gives row 1, 0 or 1 gives row 0, and any other value
										// gives row 2. A camera without the property uses row 3,
										// which equals MAX, so m_nSdTbl needs at least four rows.
										if (2 == saRecProperty.ModelNo)
										{
											indexSdTable = (int)eVerND200Types.V1_2X;
										}
										else if ((0 == saRecProperty.ModelNo) || (1 == saRecProperty.ModelNo))
										{
											indexSdTable = (int)eVerND200Types.V1_1X;
										}
										else
										{
											indexSdTable = (int)eVerND200Types.V2_0X;
										}
									}
									else
									{
										indexSdTable = 3;
									}
									// レートの更新
									for (int i2 = 0, cnt2 = saRecProperty.SchRecProgram.Length; i2 < cnt2; i2++)
									{
										// Column 0 holds the SD rate for every scheduled program,
										// and column 1 holds the emergency rate. The flag is set
										// only when a stored value actually differs, so a second
										// run over already-updated data adds no
										// ChangedSdMemoryRate bit.
										if (saRecProperty.SchRecProgram[i2].RateSdMemoryRec[i1] != m_nSdTbl[indexSdTable, 0])
										{
											saRecProperty.SchRecProgram[i2].RateSdMemoryRec[i1] = m_nSdTbl[indexSdTable, 0];
											ret |= UpdatedRecorderFlag.ChangedSdMemoryRate;
										}
									}

									if (saRecProperty.EmergencyRecRate[i1].SDMemoryRecRate != m_nSdTbl[indexSdTable, 1])
									{
										saRecProperty.EmergencyRecRate[i1].SDMemoryRecRate = m_nSdTbl[indexSdTable, 1];
										ret |= UpdatedRecorderFlag.ChangedSdMemoryRate;
									}
								}
							}
						}
						else
						{
							// 未登録カメラ
							// プロパティ、共有メモリ情報の初期化
							for (int i2 = 0, cnt2 = saRecProperty.SchRecProgram.Length; i2 < cnt2; i2++)
							{
								// For an unregistered slot, every per-program collection flag for
								// that index is cleared, along with the emergency recording flag
								// after the loop.
								saRecProperty.SchRecProgram[i2].m_bRateLiveCollection[i1] = false;
								saRecProperty.SchRecProgram[i2].m_bLiveAudioCollection[i1] = false;
								saRecProperty.SchRecProgram[i2].m_bRateManualRecCollection[i1] = false;
								saRecProperty.SchRecProgram[i2].m_bRateScheduleRecCollection[i1] = false;
								saRecProperty.SchRecProgram[i2].m_bRateEventPostRecCollection[i1] = false;
								saRecProperty.SchRecProgram[i2].m_bTimeEventPostRecCollection[i1] = false;
								saRecProperty.SchRecProgram[i2].m_bRateSdMemoryRecCollection[i1] = false;
								saRecProperty.SchRecProgram[i2].m_bSoundRecCollection[i1] = false;
							}
							saRecProperty.EmergencyRecRate[i1].m_bEmergencyRecording = false;
						}
					}
				}
			}
			return ret;
		}
		#endregion

		#region Set common properties
		/// <summary>
		/// 選択された記録装置の IP Address と 同一セグメントの IP Address 
		/// を取得する。
		/// <remarks>
		/// iiaRecIp（記録装置の IP Address 情報）と iiaIpAddr
		/// （解析対象撮像装置の IP Address 情報）の IP Address と
		/// Subnet IP Address を論理演算して同一セグメントであるか
		/// どうかを判定する。
		/// なお、同一セグメントの記録装置を取得した場合は、その IP Address
		/// を設定する。未取得の場合は、PrioriryPort に示されている IP Address
		/// を設定する。
		/// </remarks>
		/// </summary>
		/// <param name="iiaRecIp">記録装置の IP Address 情報</param>
		/// <param name="iiaIpAddr">解析対象撮像装置の IP Address 情報</param>
		/// <param name="nPriorityPort">指定の IP Address が該当するポート番号</param>
		public InfoIpAddr GetSameSubnetInRec(
			InfoIpAddr[] iiaRecIp,
			InfoIpAddr iiaIpAddr,
			int nPriorityPort)
		{
			InfoIpAddr iiaSameSubnetRec = null;
			for (int i = 0; i < iiaRecIp.Length; i++)
			{
				int nLocalIp = iiaRecIp[i].SubnetIpAddr & iiaRecIp[i].IpAddr;
				int nTargetIp = iiaIpAddr.SubnetIpAddr & iiaIpAddr.IpAddr;
				if (nLocalIp == nTargetIp)
				{
					iiaSameSubnetRec = iiaRecIp[i];
					break;
				}
			}
			// With no match, including an empty iiaRecIp, the entry at nPriorityPort is returned.
			// That index must be within the array or an IndexOutOfRangeException is thrown.
			if (null == iiaSameSubnetRec)
			{
				iiaSameSubnetRec = iiaRecIp[nPriorityPort];
			}
			return iiaSameSubnetRec;
		}

		/// <summary>
		/// Sets common property from common device settings.
		/// </summary>
		public void SetCommonProperty(PropCamera orgPropCam)
		{
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.ViewDateFormat, MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewDate);
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.ViewTimeFormat, MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewTime);
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.LineSpeed, MainApp.DevicePropertyCtrl.CommonDeviceProperty.LineSpeed);
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.NtpPollingTime, MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpPollingTime);
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.TimeZone, MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZoneCam);
			// Each call writes a new admin user entry with access level 4.
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.RegistUserInformation, new RegistUserInformation(MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.UserName, MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.Password, 4)); //管理者のアクセスレベルは4
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.MemoryNoticeFreeCapacity, SDMemoryNoticeFreeCapacity.Gb8Over);

			//---------------------------
			//SD音声記録否
			//---------------------------

			string strKey = CreateKeyRecListByRegistCamera(orgPropCam); //撮像装置情報(キー)

			List<PropRecorder> lsProperty = null; //記録装置リスト

			PropRecorder saRecProperty = null; //記録装置プロパティ

			// Holds the last IsPossibleSetVoice result. Only the value 2 is acted on.
			int resultSD = 0;

			//時間調整方法（カメラ←→録画装置間　区分）をクリア
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.TimeAdjustKinds, eSaCamTimeAdjustKinds.No);
			//時間調整方法を記録装置にするときのノード情報をクリア
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.RecorderNtpSvrIpAddr, string.Empty);
			//SD連動を許可しているとき
			orgPropCam.SetValue((int)PropCamera.DeviceProperty.SdOperateSupportEnabled, false);

			// The time-adjust kind, the recorder NTP address and the SD flag have just been reset.
			// They get real values only if some recorder lists this camera.
			if (IsRegistCameraOnAnyRecorder(orgPropCam))
			{
				// Only the first recorder in the list supplies the NTP address, so the list is
				// assumed non-empty whenever IsRegistCameraOnAnyRecorder returns true.
				lsProperty = GetRecListByRegistCamera(orgPropCam);
				//先頭の記録装置から記録カメラの情報を取得
				saRecProperty = lsProperty[0];

				// Priority port 1 is used when no recorder address shares the camera's subnet, so
				// the recorder's IpAddrInfo then needs at least two entries.
				InfoIpAddr iIpAddr = GetSameSubnetInRec(
					saRecProperty.IpAddrInfo,
					orgPropCam.IpAddrInfo, 1);
				//同一セグメントが見つかった場合は、記録装置のIPをデフォルトとして扱う。
				orgPropCam.SetValue((int)PropCamera.DeviceProperty.RecorderNtpSvrIpAddr, ConvertIp.ToString(iIpAddr.IpAddr));

				//時間調整方法を記録装置に合わせる
				orgPropCam.SetValue((int)PropCamera.DeviceProperty.TimeAdjustKinds, eSaCamTimeAdjustKinds.NtpSvr);

				string strRecKey;
				// Slots are matched by a key built from MAC string, IP value and model number.
				// CreateKeyRecListByRegistCamera must build strKey the same way or no slot ever
				// matches.
				for (int i = 0, cnt = lsProperty.Count; i < cnt; i++)
				{
					saRecProperty = lsProperty[i];
					for (int n = 0, cnt2 = saRecProperty.RegistCamera.Length; n < cnt2; n++)
					{
						if (saRecProperty.RegistCamera[n].m_bRegistCamera)
						{
							//撮像装置情報(キー)
							strRecKey = ConvertMacString(saRecProperty.RegistCamera[n].IpAddrInfo.MacAddr)
												+ saRecProperty.RegistCamera[n].IpAddrInfo.IpAddr.ToString()
												+ saRecProperty.RegistCamera[n].ModelNo.ToString();
							if (strKey == strRecKey)
							{
								//スケジュール録画のSD記録レートから音声記録可否を判定する
								for (int p = 0, cnt3 = saRecProperty.SchRecProgram.Length; p < cnt3; p++)
								{
									// Scheduled-program rates are tested with mode 0, and the
									// emergency rate is tested with mode 1. The emergency rate is
									// consulted only when no scheduled rate allowed voice.
									resultSD = ChkValue.IsPossibleSetVoice(
										0,
										saRecProperty.SchRecProgram[p].RateSdMemoryRec[n]);
									if (2 == resultSD)
									{
										// SD音声記録を許可しているか
										orgPropCam.SetValue((int)PropCamera.DeviceProperty.SdOperateSupportEnabled, true);
										// This break leaves the program loop. The checks below
										// then break out of the slot loop and then the recorder
										// loop, so the search stops at the first rate that allows
										// SD voice.
										break;
									}
								}
								//SD音声記録を許可しているか
								if ((bool)orgPropCam.GetValue((int)PropCamera.DeviceProperty.SdOperateSupportEnabled))
								{
									break;
								}
								resultSD = ChkValue.IsPossibleSetVoice(
									1,
									saRecProperty.EmergencyRecRate[n].SDMemoryRecRate);
								if (2 == resultSD)
								{
									// SD音声記録を許可しているか
									orgPropCam.SetValue((int)PropCamera.DeviceProperty.SdOperateSupportEnabled, true);
									// Leaves the slot loop once the emergency rate allows voice.
									// The check after the loop then ends the recorder loop.
									break;
								}
							}
						}
					}
					//SD音声記録を許可しているか
					if ((bool)orgPropCam.GetValue((int)PropCamera.DeviceProperty.SdOperateSupportEnabled))
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sets common property from common device settings.
		/// </summary>
		public void SetCommonProperty(PropDecoder decoderProperty)
		{
			decoderProperty.SetValue((int)PropDecoder.PropKey.ViewDateFormat, MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewDate);
			decoderProperty.SetValue((int)PropDecoder.PropKey.ViewTimeFormat, MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewTime);
			decoderProperty.SetValue((int)PropDecoder.PropKey.LineSpeed, MainApp.DevicePropertyCtrl.CommonDeviceProperty.LineSpeed);
			decoderProperty.SetValue((int)PropDecoder.PropKey.NtpPollingTime, MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpPollingTime);
			// Decoders take TimeZone, whereas cameras take TimeZoneCam.
			decoderProperty.SetValue((int)PropDecoder.PropKey.TimeZone, MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZone);

			//管理者のアクセスレベルは4
			RegistUserInformation rui = (RegistUserInformation)decoderProperty.GetValue((int)PropDecoder.PropKey.RegistUserInformation, 0);
			// Only the first user entry, index 0, receives the admin account, at access level 4.
			rui.UserName = MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.UserName;
			rui.Password = MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.Password;
			rui.AccessLevel = 4;

			// A null or empty common NTP server address turns time adjustment off. Any other value
			// selects the NTP server, and the address is written below in both cases.
			if (string.IsNullOrEmpty(MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpSvrIpAddr))
			{
				decoderProperty.SetValue((int)PropDecoder.PropKey.TimeAdjustKinds, eSaCamTimeAdjustKinds.No);
			}
			else
			{
				decoderProperty.SetValue((int)PropDecoder.PropKey.TimeAdjustKinds, eSaCamTimeAdjustKinds.NtpSvr);
			}

			decoderProperty.SetValue((int)PropDecoder.PropKey.NtpSvrIpAddr, MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpSvrIpAddr);

			decoderProperty.SetValue((int)PropDecoder.PropKey.SummerTimeSwitch, MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitch);
			decoderProperty.SetValue((int)PropDecoder.PropKey.SummerTimeSwitchCollection, MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitchCollection);
		}
		#endregion

		#region is all mac zero
		/// <summary>
		/// MACアドレスがすべてゼロならTrueを返却
		/// </summary>
		/// <param name="byMac"></param>
		/// <returns></returns>
		public static bool IsMacAllZero(byte[] byMac)
		{
			// A null array counts as all zero. An empty array also returns true because the loop
			// never runs.
			if (null == byMac)
			{
				return true;
			}

			int cntMac = byMac.Length;

			for (int i = 0; i < cntMac; i++)
			{
				if (0 != byMac[i])
				{
					return false;
				}
			}

			return true;
		}
		#endregion

		#region MulticastIPAddress

		/// <summary>
		/// マルチキャストIPアドレスを自動で設定する
		/// </summary>
		/// <param name="basicMulticasetipV4Address">マルチキャストIPv4アドレスの基本値</param>
		/// <param name="propertyType">マルチキャスト機能の種類</param>
		/// <param name="deviceProperty">デバイスProeprty</param>
		/// <param name="newMulticastIPAddress">設定した結果のマルチキャストIPアドレス</param>
		public void AutomaticallySetMulticastIPv4Address(
			int basicMulticasetipV4Address,
			PropCamera.DeviceProperty propertyType,
			SADeviceProperty deviceProperty,
			out IPAddress newMulticastIPAddress)
		{
			// The out value stays null only if an exception is thrown before the address is built.
			newMulticastIPAddress = null;

			//上位２バイトは基本値からコピー
			Byte topByte = (Byte)(0x000000FF & basicMulticasetipV4Address);
			// The int's lowest byte becomes the first octet and its next byte the base for the
			// second. For example, a base whose two low bytes are 239 and 1 gives topByte 239 and
			// lowByte 1.
			Byte lowByte = (Byte)((0x0000FF00 & basicMulticasetipV4Address) >> 8);

			Byte lowPartByte3 = 0;
			Byte lowPartByte1 = 0;
			Byte lowPartByte0 = 0;
			Byte[] byte4 = null;

			//3バイト目＋０ｘｆｆの加算値（加算値が２５５以下の場合は加算値を３バイト目とする、加算値が２５６以上場合は加算値は２５５とする）
			if (true == MainApp.DeviceControl.IsEncoder(deviceProperty.ModelNo))
			{
				// Encoder models must be SaPropCameraNT304Latest, or this cast throws
				// InvalidCastException.
				SaPropCameraNT304Latest nt304 = (SaPropCameraNT304Latest)deviceProperty;
				int sumByte3 = lowByte + nt304.ChNo;
				//オーバーフローした場合は最大値を指定する。
				if (0xff < sumByte3)
				{
					// Caps the second octet. For example, lowByte 250 plus ChNo 10 gives 260,
					// which is stored as 255.
					sumByte3 = 0xff;
				}
				lowPartByte3 = (Byte)sumByte3;
			}
			else
			{
				// Non-encoders get lowByte+1, plus one more when propertyType is IpAddr. In an
				// unchecked context these byte additions wrap, so 255 becomes 0.
				lowPartByte3 = (Byte)(lowByte + (Byte)1);
				if (PropCamera.DeviceProperty.IpAddr == propertyType)
				{
					++lowPartByte3;
				}
			}

			//残り２バイトは同一セグメントのIPアドレスから取得
			lowPartByte1 = (Byte)((0x00FF0000 & deviceProperty.SameSubnet.IpAddr) >> 16);
			// The third and fourth octets come from bits 16–23 and 24–31 of the same-subnet
			// address. For IpAddr the fourth octet is raised by one, so a base of 239 and 1 with
			// subnet octets 10 and 20 gives 239.3.10.21.
			lowPartByte0 = (Byte)((0xFF000000 & deviceProperty.SameSubnet.IpAddr) >> 24);
			if (PropCamera.DeviceProperty.IpAddr == propertyType)
			{
				++lowPartByte0;
			}

			byte4 = new Byte[] { topByte, lowPartByte3, lowPartByte1, lowPartByte0 };

			//連結した結果をマルチキャストIPアドレスにセットする。
			newMulticastIPAddress = new IPAddress(byte4);
		}

		/// <summary>
		/// マルチキャストIPアドレスを自動で設定する
		/// </summary>
		/// <param name="propertyType">マルチキャスト機能の種類</param>
		/// <param name="basicMulticasetipV4Address">マルチキャストIPv4アドレスの基本値</param>
		public void AutomaticallySetMulticastIPv4Address(PropCamera.DeviceProperty propertyType,int basicMulticasetipV4Address)
		{
			//カメラプロパティ数
			int countPropCam
				= GetDevicePropertyCount(eSaDeviceKinds.Camera);
			// Every non-null camera property has the value at propertyType overwritten with a
			// freshly computed address, whatever it held before.
			SADeviceProperty saDeviceProperty = null;
			IPAddress newMulticastIPAddress = null;

			//自動設定処理
			for (int i = 0; i < countPropCam; i++)
			{
				//カメラプロパティを参照し、同一セグメントを特定する。
				saDeviceProperty = GetDeviceProperty(eSaDeviceKinds.Camera, i);
				if (null != saDeviceProperty)
				{
					//マルチキャストIPアドレスを自動で設定する。
					AutomaticallySetMulticastIPv4Address(basicMulticasetipV4Address,propertyType,saDeviceProperty, out newMulticastIPAddress);
					//結果を返却する。
					saDeviceProperty.SetValue((int)propertyType, newMulticastIPAddress);
				}
			}

		}
		#endregion
	}
}
