using System;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     4 チャンネルエンコーダ（NT304・NT314）のカメラプロパティ。機種番号はチャンネルごとの
	///     V1～V4 と 4 チャンネル分の V5 です。
	/// </summary>
	public class SaPropCameraNT304Latest : PropCamera
	{
		/// <summary>エンコーダの機種か（NT304_V1～NT314_V5）を返します。</summary>
		public static bool IsEncoderModel(int nModelNo)
		{
			return (int)ModelCamera.NT304_V1 <= nModelNo && nModelNo <= (int)ModelCamera.NT314_V5;
		}

		/// <summary>チャンネル番号（V1 が 0、V5 が 4）</summary>
		public int ChNo
		{
			get { return (ModelNo - (int)ModelCamera.NT304_V1) % 5; }
		}

		public SaPropCameraNT304Latest(int nModelNo) : base(nModelNo)
		{
		}
	}
}
