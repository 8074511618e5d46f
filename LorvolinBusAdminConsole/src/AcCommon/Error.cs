namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     エラーコード定義。
	/// </summary>
	public static class Error
	{
		/// <summary>
		///     デバイス制御のエラーコード。
		///     *_ERR の多くは戻り値そのもの（上位16ビット ERR_EXEC_ERR、下位16ビット詳細。認証エラーの詳細は 401）。
		///     「詳細」と書いたものは下位16ビットの詳細だけで、呼び出し側が種別と組み合わせます。
		/// </summary>
		public enum DeviceCtrl
		{
			/// <summary>情報取得CGI 認証エラー</summary>
			GET_INFO_CGI_AUTH_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 401,
			/// <summary>情報取得CGI 通信エラー</summary>
			GET_INFO_CGI_PROTOCOL_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5101,
			/// <summary>登録CGI 認証エラー</summary>
			REG_CAM_CGI_AUTH_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 401,
			/// <summary>登録キー登録CGI が無い</summary>
			REG_CAM_CGI_PROTOCOL_ERR2 = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5102,
			/// <summary>登録キー削除CGI が無い</summary>
			MOD_CAM_CGI_PROTOCOL_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5103,
			/// <summary>CameraID取得CGI 通信エラー</summary>
			GET_CAMERAID_CGI_PROTOCOL_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5104,
			/// <summary>MPRID 書式エラー</summary>
			RES_MPRID_FORMAT_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5105,
			/// <summary>KMSアプリ登録キー 書式エラー</summary>
			RES_KMAPPLI_FORMAT_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5106,
			/// <summary>アプリ一覧CGI 認証エラー</summary>
			GET_APPL_CGI_AUTH_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 401,
			/// <summary>アプリ一覧CGI 通信エラー</summary>
			GET_APPL_CGI_PROTOCOL_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5107,
			/// <summary>カメラ情報CGI 認証エラー</summary>
			GET_CA_PROPTO_AUTH_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 401,
			/// <summary>カメラ情報CGI 通信エラー</summary>
			GET_CA_PROTOCO_PROTO_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5108,
			/// <summary>登録キー登録CGI 認証エラー</summary>
			ADD_REG_CGI_AUTH_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 401,
			/// <summary>登録キー登録CGI 拒否・通信エラー</summary>
			ADD_RGE_CTRL_PROTO_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5109,
			/// <summary>登録キー削除CGI 認証エラー</summary>
			DEL_REG_CGI_AUTH_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 401,
			/// <summary>登録キー削除CGI 拒否・通信エラー</summary>
			DEL_REG_CGI_PROTO_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5110,
			/// <summary>登録キー一覧CGI 認証エラー</summary>
			GET_REG_CGI_AUTH_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 401,
			/// <summary>登録キー一覧CGI 通信エラー</summary>
			GET_REG_CGI_PROTO_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5111,
			/// <summary>アンインストール失敗</summary>
			CANCELLING_FAILED_ERR = ((int)eErrorKind.ERR_EXEC_ERR << 16) | 5112,

			/// <summary>詳細: mprid 不一致</summary>
			NOT_EXISTS_MPRID_ERR = 5201,
			/// <summary>詳細: アプリケーションが無い</summary>
			NOT_EXISTS_APP_ERR = 5202,
			/// <summary>詳細: funcId が無い</summary>
			NOT_EXISTS_KMS_FUNCID_ERR = 5203,
			/// <summary>詳細: 同じエリアに登録済み</summary>
			OTHER_CAM_AREA_REGIST_ERR = 5204,
			/// <summary>詳細: 他のエリアに登録キーがある</summary>
			NOT_OTHER_CAM_AREA_REGIST_ERR = 5205,
			/// <summary>詳細: 登録キーIDが無い</summary>
			NOT_REGIST_KEY_ID_ERR = 5206,
			/// <summary>詳細: 登録キーの転送失敗</summary>
			REGIST_KEY_TRANSFER_ERR = 5207,
			/// <summary>詳細: 対応機能の取得失敗（種別として上位に置かれる）</summary>
			GET_CAPA_CAM_PROTOCOL_ERR = 5208,
		}
	}
}
