/*
 * One recorder channel's camera entry. The constructor marks the channel empty with model -1. The
 * PropCamera conversion and op_Assign fill it by sharing the camera's address and property objects
 * rather than copying them.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機のチャンネルに登録したカメラの情報。
	/// </summary>
	public class RegistCameraInfo
	{
		#region プロパティ
		/// <summary>カメラのアドレス情報</summary>
		public InfoIpAddr IpAddrInfo { get; set; }
		/// <summary>カメラの機種番号</summary>
		public int ModelNo { get; set; }
		/// <summary>画像圧縮方式 (eSaImageCompressionKinds)</summary>
		public int ImageCompression { get; set; }
		/// <summary>カメラのタイムゾーン</summary>
		public int TimeZone { get; set; }
		/// <summary>カメラ名称</summary>
		public string Title { get; set; }
		/// <summary>録画機がカメラにログインするアカウント</summary>
		public UserAccount UserAccountInfo { get; set; }
		/// <summary>登録したカメラのプロパティ</summary>
		public PropCamera DeviceProperty { get; set; }
		#endregion

		/// <summary>このチャンネルにカメラを登録しているか</summary>
		public bool m_bRegistCamera;

		/// <summary>
		/// DeviceProperty stays null and m_bRegistCamera false until filled; model -1 is what
		/// CanRegistCamera rejects.
		/// </summary>
		public RegistCameraInfo()
		{
			IpAddrInfo = new InfoIpAddr();
			ModelNo = -1;
			Title = string.Empty;
			UserAccountInfo = new UserAccount();
		}

		/// <summary>
		///     カメラのプロパティから登録情報を作ります（アドレス・機種・名称・プロパティ）。
		/// </summary>
		public static implicit operator RegistCameraInfo(PropCamera propCam)
		{
			// The account is a fresh empty one and the registered flag stays false. A null propCam
			// throws.
			RegistCameraInfo info = new RegistCameraInfo();
			info.IpAddrInfo = propCam.IpAddrInfo;
			info.ModelNo = propCam.ModelNo;
			info.Title = propCam.Title;
			info.DeviceProperty = propCam;
			return info;
		}

		/// <summary>
		///     登録情報を代入します（アドレス・機種・名称・プロパティ。登録の有無とアカウントは変えません）。
		/// </summary>
		public void op_Assign(RegistCameraInfo source)
		{
			// A null source throws.
			IpAddrInfo = source.IpAddrInfo;
			ModelNo = source.ModelNo;
			Title = source.Title;
			DeviceProperty = source.DeviceProperty;
		}
	}
}
