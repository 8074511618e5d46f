using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     機種ごとの基本情報。
	///     機種の区分はモデル番号の範囲で決まります。97～104 と 116～118 は2段階ファームウェアの機種、
	///     そのうち 116～118 が新PTZカメラの3機種です。
	/// </summary>
	public static class DeviceInfoBasic
	{
		/// <summary>
		///     UniPhier S 系の機種か（1:該当 0:非該当）。
		/// </summary>
		public static int IsModelUniphierS(ModelCamera model)
		{
			int nModel = (int)model;
			return ((97 <= nModel && nModel <= 104) || (116 <= nModel && nModel <= 118)) ? 1 : 0;
		}

		/// <summary>
		///     新PTZカメラの機種か。
		/// </summary>
		public static bool IsModelNewPTZCam(ModelCamera model)
		{
			int nModel = (int)model;
			return (116 <= nModel && nModel <= 118);
		}

		/// <summary>
		///     HiSilicon 系の機種か（2段階ファームウェアの2群の間の番号 105～115）。
		/// </summary>
		public static bool IsModelHiSilicon(ModelCamera model)
		{
			int nModel = (int)model;
			return (105 <= nModel && nModel <= 115);
		}
	}
}
