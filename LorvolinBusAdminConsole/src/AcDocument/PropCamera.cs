/*
 * Holds one camera's settings as values in the SADeviceProperty store, keyed by the DeviceProperty
 * numbers, along with its address and per-group upload flags. The constructor fills every key with
 * a typed default, and also stores eight empty alarm destinations and an empty description. As a
 * result, each key holds a value of its expected type before anything is loaded from the device.
 * GetPropertyKey maps the base class's shared setting kinds onto these camera keys.
 */
using System;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     カメラ（エンコーダ）のプロパティ。
	/// </summary>
	public class PropCamera : SADeviceProperty
	{
		#region 定数
		/// <summary>アラーム通知先の数</summary>
		public const int ALARM_NOTICE_COUNT = 8;
		/// <summary>送信対象フラグの数（設定項目のまとまりごと）</summary>
		public const int UPLOAD_TARGET_COUNT = 32;
		#endregion

		#region 列挙型
		/// <summary>カメラの設定項目（設定値のキー番号）</summary>
		public enum DeviceProperty
		{
			/// <summary>
			/// Members are numbered implicitly from 0, so CamTitle is 0, VmdInfo is 54 and
			/// Mpeg2TransmissionPriority is 86. Inserting a member in the middle shifts every key
			/// after it. DESCRIPTION (2000) sits outside this range.
			/// </summary>
			CamTitle = 0,
			CamSupportType,
			IpAddr,
			LineSpeed,
			NtpPollingTime,
			RecorderNtpSvrIpAddr,
			RegistUserInformation,
			TimeAdjustKinds,
			TimeZone,
			ViewDateFormat,
			ViewTimeFormat,
			VideoFormat,
			AnalogOutput,
			SdOperateSupportEnabled,
			MemoryNoticeFreeCapacity,
			AutoTrackingEnabled,
			CameraActive,
			EncoderIndex,
			EncodingVoiceType,
			FrameRate,
			IF_INTERNET_MODE,
			IPEasySettingValidTime,
			ImageCaptureMode,
			JpegQuality,
			JpegResolution,
			LiveAudio,
			MPEG4_DELIVERY,
			MPEG4_Delivery_Type,
			MPEG4_bit_rate,
			MPEG4_bit_rate_unit,
			MPEG4_bit_rate_unit_other,
			MPEG4_quality,
			MPEG_MULTCAST_ADDRESS,
			MPEG_MULTCAST_PORTNO,
			MPEG_MULTCAST_TTL,
			MPEG_UNI_AUDIO_PORT_NO,
			MPEG_UNI_IMAGE_PORT_NO,
			MPEG_UNI_RTSP_PORT,
			MpegBitRate,
			MpegDeliveryMulticastIPv4Address,
			MpegFrameRate,
			MpegMaxDeliveryClient,
			MpegResolution,
			MpegRtspPortNo,
			MpegSendMode,
			MulticastIpAddress1,
			MulticastIpAddress2,
			QIndx,
			RecvOpenPollingMs,
			RecvoiceOptimization,
			Resolution,
			RtspPortNo,
			UseDisconnectAlarm,
			VideoEncodingFormat,
			VmdInfo,
			// NP502 の 2 ストリーム（コピー対象の項目より後ろ）
			Mpeg1CHPictureQuality,
			Mpeg1CHPictureSize,
			Mpeg1CodecModeFrameRate,
			Mpeg1DataTransferRate,
			Mpeg1DataTransferRateBPS,
			Mpeg1ExFunction1,
			Mpeg1ExFunction2,
			Mpeg1ExFunction3,
			Mpeg1ExFunction4,
			Mpeg1HostIPAddress,
			Mpeg1HostPortNumber,
			Mpeg1TransmissionFrameRate,
			Mpeg1TransmissionPictQuality,
			Mpeg1TransmissionPictSize,
			Mpeg1TransmissionPriority,
			Mpeg2CHFrameRate,
			Mpeg2CHPictureQuality,
			Mpeg2CHPictureSize,
			Mpeg2CodecModeFrameRate,
			Mpeg2DataTransferRate,
			Mpeg2DataTransferRateBPS,
			Mpeg2ExFunction1,
			Mpeg2ExFunction2,
			Mpeg2ExFunction3,
			Mpeg2ExFunction4,
			Mpeg2HostIPAddress,
			Mpeg2HostPortNumber,
			Mpeg2TransmissionFrameRate,
			Mpeg2TransmissionPictQuality,
			Mpeg2TransmissionPictSize,
			Mpeg2TransmissionPriority,
		}

		/// <summary>MPEG の最大フレームレート</summary>
		public enum FrameRateMax
		{
			/// <summary>
			/// The values are the frame rates themselves, so a cast to int gives 15 or 30.
			/// </summary>
			MPEG_15 = 15,
			MPEG_30 = 30,
		}

		/// <summary>GetValue で取得する付加情報のキー番号</summary>
		public enum eGetValueKind
		{
			/// <summary>説明（カメラ名称）</summary>
			DESCRIPTION = 2000,
		}
		#endregion

		#region 内部クラス
		/// <summary>アラーム通知先の一覧</summary>
		public class AlarmNoticeIpInfo
		{
			/// <summary>通知先</summary>
			public AlarmNoticeInformation[] NoticeIpCollection { get; set; }
		}
		#endregion

		#region プロパティ
		/// <summary>アドレス情報</summary>
		public InfoIpAddr IpAddrInfo { get; set; }

		/// <summary>カメラ名称</summary>
		public string Title
		{
			// A stored null reads as an empty string.
			get { return (string)GetValue((int)DeviceProperty.CamTitle) ?? string.Empty; }
			set { SetValue((int)DeviceProperty.CamTitle, value); }
		}

		/// <summary>アラーム通知先</summary>
		public AlarmNoticeIpInfo DestinationAlarmIpInfo
		{
			get
			{
				// A new wrapper is built on each read around whatever array is stored under the
				// AlarmNotice key; this property has no setter.
				AlarmNoticeIpInfo info = new AlarmNoticeIpInfo();
				info.NoticeIpCollection = (AlarmNoticeInformation[])GetValue((int)PropertyItemType.AlarmNotice);
				return info;
			}
		}

		/// <summary>設定項目のまとまりごとの送信対象フラグ</summary>
		public bool[] UploadTargetFlag { get; set; }
		#endregion

		/// <summary>
		/// Model number -1 is used when no model is given.
		/// </summary>
		public PropCamera() : this(-1)
		{
		}

		/// <summary>
		///     他のPropCameraの設定値とアドレス情報を引き継ぎます（機種を作り直す時）。
		/// </summary>
		public void SetValue(PropCamera source)
		{
			// The address object is taken by reference, not copied, so both instances then share
			// it. A null source leaves the current address in place.
			base.SetValue(source);
			if (null != source)
				IpAddrInfo = source.IpAddrInfo;
		}

		public PropCamera(int nModelNo) : base(eSaDeviceKinds.Camera, nModelNo)
		{
			// Created first because SameSubnet below is given this same object.
			IpAddrInfo = new InfoIpAddr();
			// カメラのアドレスは 1 つなので、PC と同一サブネットのアドレスもそれです
			SameSubnet = IpAddrInfo;
			// Holds one flag per setting group, 32 in all, each false until set.
			UploadTargetFlag = new bool[UPLOAD_TARGET_COUNT];
			// Each of the eight destinations is a fresh object, so the stored array holds no null
			// entries.
			AlarmNoticeInformation[] notices = new AlarmNoticeInformation[ALARM_NOTICE_COUNT];
			for (int i = 0; i < notices.Length; i++)
				notices[i] = new AlarmNoticeInformation();
			SetValue((int)PropertyItemType.AlarmNotice, notices);
			SetValue((int)eGetValueKind.DESCRIPTION, string.Empty);
			// Sets every DeviceProperty key after the alarm and description values, using the type
			// that GetDefaultValue picks for that key.
			foreach (DeviceProperty key in Enum.GetValues(typeof(DeviceProperty)))
				SetValue((int)key, GetDefaultValue(key));
		}

		/// <summary>
		///     設定項目の初期値（機器から取得するまでの値）。真偽値・文字列・アドレス・アカウントの項目は
		///     その型で、ほかは 0 です。
		/// </summary>
		private static object GetDefaultValue(DeviceProperty key)
		{
			switch (key)
			{
				case DeviceProperty.AutoTrackingEnabled:
				case DeviceProperty.VmdInfo:
				case DeviceProperty.SdOperateSupportEnabled:
					return false;
				case DeviceProperty.CamTitle:
				case DeviceProperty.RecorderNtpSvrIpAddr:
					return string.Empty;
				case DeviceProperty.IpAddr:
				case DeviceProperty.MPEG_MULTCAST_ADDRESS:
				case DeviceProperty.MpegDeliveryMulticastIPv4Address:
				case DeviceProperty.MulticastIpAddress1:
				case DeviceProperty.MulticastIpAddress2:
					return IPAddress.Any;
				case DeviceProperty.RegistUserInformation:
					return new RegistUserInformation();
				case DeviceProperty.TimeAdjustKinds:
					return eSaCamTimeAdjustKinds.No;
				default:
					return 0;
			}
		}

		#region 派生クラスで決める項目
		/// <summary>共通設定の項目に対応するカメラのキー番号</summary>
		protected override int GetPropertyKey(ePropSetValue kind)
		{
			switch (kind)
			{
				case ePropSetValue.ViewDateFmt: return (int)DeviceProperty.ViewDateFormat;
				case ePropSetValue.ViewTimeFmt: return (int)DeviceProperty.ViewTimeFormat;
				case ePropSetValue.LinkSpeed: return (int)DeviceProperty.LineSpeed;
				case ePropSetValue.NtpPoll: return (int)DeviceProperty.NtpPollingTime;
				case ePropSetValue.TimeZoneCam: return (int)DeviceProperty.TimeZone;
				case ePropSetValue.AdminAccountCam: return (int)DeviceProperty.RegistUserInformation;
				// Any kind not listed here maps to the AlarmNotice key rather than failing.
				default: return (int)PropertyItemType.AlarmNotice;
			}
		}
		#endregion
	}
}
