namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     カメラの機種番号。4 チャンネルのエンコーダ (V5) は検出後、チャンネルごとの V1～V4 に分かれます。
	/// </summary>
	public enum ModelCamera
	{
		// 0～11: the camera series of the registration page's New menu (MenuPageRegistCamera.RClickCamModels)
		NTXXX = 0,
		NPXXX = 1,
		NFXXX = 2,
		NVXXX = 3,
		NEXXX = 4,
		NW683_NW784 = 5,
		NW652_3_4 = 6,
		NW684_NW784S = 7,
		NW555_6_9 = 8,
		NW656_NW659_DN = 9,
		NW758_9_60 = 10,
		NS202_A = 11,
		/// <summary>NT304 チャンネル1</summary>
		NT304_V1 = 12,
		/// <summary>NT304 チャンネル2</summary>
		NT304_V2 = 13,
		/// <summary>NT304 チャンネル3</summary>
		NT304_V3 = 14,
		/// <summary>NT304 チャンネル4</summary>
		NT304_V4 = 15,
		/// <summary>NT304 (4 チャンネル)</summary>
		NT304_V5 = 16,
		/// <summary>NT314 チャンネル1</summary>
		NT314_V1 = 17,
		/// <summary>NT314 チャンネル2</summary>
		NT314_V2 = 18,
		/// <summary>NT314 チャンネル3</summary>
		NT314_V3 = 19,
		/// <summary>NT314 チャンネル4</summary>
		NT314_V4 = 20,
		/// <summary>NT314 (4 チャンネル)</summary>
		NT314_V5 = 21,
	}
}
