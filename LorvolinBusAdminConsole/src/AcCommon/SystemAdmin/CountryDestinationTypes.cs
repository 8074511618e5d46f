namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     向け先（営業地域）。
	/// </summary>
	public enum CountryDestinationTypes
	{
		/// <summary>日本</summary>
		Japan = 0,
		/// <summary>中国</summary>
		China = 1,
		/// <summary>欧州</summary>
		Europe = 2,
		/// <summary>向け先を選択可能（特性内容設定を選択できる機器）</summary>
		ON = 3,
	}
}
