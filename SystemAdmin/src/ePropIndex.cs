using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     プロパティの番号。エンコーダのチャンネルは先頭チャンネルの機種番号（V1）、Cmn_ はカメラの設定項目です。
	/// </summary>
	public enum ePropIndex
	{
		/// <summary>NT304 の先頭チャンネル</summary>
		NtChannelA = (int)ModelCamera.NT304_V1,
		/// <summary>NT314 の先頭チャンネル</summary>
		NT314MTChannelA = (int)ModelCamera.NT314_V1,
		/// <summary>カメラのタイムゾーン</summary>
		Cmn_TimeZone = (int)PropCamera.DeviceProperty.TimeZone,
	}
}
