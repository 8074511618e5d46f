/*
 * Decoder settings on the shared key-value store, plus an address and upload flags. The
 * constructor seeds one empty user under key 5.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     デコーダのプロパティ。
	/// </summary>
	public class PropDecoder : SADeviceProperty
	{
		#region 列挙型
		/// <summary>デコーダの設定項目（設定値のキー番号）</summary>
		public enum PropKey
		{
			/// <summary>
			/// Keys follow declaration order from 0. The base maps ePropSetValue by its integer
			/// value, so ViewDateFmt (0) through AdminAccountCam (5) land on these first six keys.
			/// </summary>
			ViewDateFormat = 0,
			ViewTimeFormat,
			LineSpeed,
			NtpPollingTime,
			TimeZone,
			RegistUserInformation,
			TimeAdjustKinds,
			NtpSvrIpAddr,
			SummerTimeSwitch,
			SummerTimeSwitchCollection,
		}
		#endregion

		#region プロパティ
		/// <summary>アドレス情報</summary>
		public InfoIpAddr IpAddrInfo { get; set; }
		/// <summary>設定項目のまとまりごとの送信対象フラグ</summary>
		public bool[] UploadTargetFlag { get; set; }
		#endregion

		/// <summary>
		///     他のPropDecoderの設定値とアドレス情報を引き継ぎます（機種を作り直す時）。
		/// </summary>
		public void SetValue(PropDecoder source)
		{
			base.SetValue(source);
			// The address object is shared with source, not duplicated.
			if (null != source)
				IpAddrInfo = source.IpAddrInfo;
		}

		public PropDecoder(int nModelNo) : base(eSaDeviceKinds.Decoder, nModelNo)
		{
			IpAddrInfo = new InfoIpAddr();
			UploadTargetFlag = new bool[PropCamera.UPLOAD_TARGET_COUNT];
			SetValue((int)PropKey.RegistUserInformation, new RegistUserInformation[] { new RegistUserInformation() });
		}
	}
}
