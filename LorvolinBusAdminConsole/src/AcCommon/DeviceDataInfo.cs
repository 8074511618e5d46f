using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     KMS 操作の対象カメラの情報。
	/// </summary>
	public class DeviceDataInfo
	{
		#region 定数
		/// <summary>カメラが返すキー状態: 未登録</summary>
		public const string KMAppli_NotRegistered = "NotRegistered";
		/// <summary>カメラが返すキー状態: 顔検出有効</summary>
		public const string KMAppli_FaceDetectionActivated = "FaceDetectionActivated";
		/// <summary>カメラが返すキー状態: メンテナンスライセンス</summary>
		public const string KMAppli_MaintenanceLicense = "MaintenanceLicense";
		#endregion

		#region プロパティ
		/// <summary>IPアドレス（"a.b.c.d"）</summary>
		public string IpAddr { get; set; }
		/// <summary>HTTPポート番号</summary>
		public string HttpNo { get; set; }
		/// <summary>HTTPSポート番号</summary>
		public string HttpsNo { get; set; }
		/// <summary>HTTPSで通信するか</summary>
		public bool Https { get; set; }
		/// <summary>ログインユーザー名</summary>
		public string UserName { get; set; }
		/// <summary>ログインパスワード</summary>
		public string Password { get; set; }
		/// <summary>機種</summary>
		public ModelCamera Model { get; set; }
		/// <summary>プロパティ上の mprId（"xxxx-xxxx-xxxx-xxxx"）</summary>
		public string MprId { get; set; }
		/// <summary>登録キー（"xxxx-xxxx-xxxx-xxxx"）</summary>
		public string RegKey { get; set; }
		/// <summary>登録するアプリケーションファイルのフルパス</summary>
		public string AddApplication { get; set; }
		/// <summary>登録キーを置く funcId</summary>
		public string KmsFuncIdData { get; set; }
		/// <summary>送信CGI種別（1:mprId照合あり 2:照合なし）</summary>
		public int SendCGIType { get; set; }
		#endregion
	}
}
