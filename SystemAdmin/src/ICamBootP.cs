using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// BooTP機能の実行を定義したIFクラス　(カメラ編)
    /// </summary>
    interface ICamBootP
    {
        /// <summary>
        /// BootP機能　カメラIP初期化
        /// </summary>
        void InitChangeIP();

        /// <summary>
        /// BootP機能　カメラIP初期化入力チェック
        /// </summary>
        /// <returns></returns>
        bool InitChangeIP_Check();

        /// <summary>
        /// BootP機能　カメラIP初期化_IPアドレス変更要求
        /// </summary>
        /// <param name="NewIpInfo">IPアドレス情報</param>
        void RequestCamChangeIP(InfoIpAddr NewIpInfo);

        /// <summary>
        /// BootP機能　カメラIP初期化更新
        /// </summary>
        /// <returns></returns>
        bool StartChangeIP();
    }
}
