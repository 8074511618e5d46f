using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// BooTP機能の実行を定義したIFクラス　(レコーダ編)
    /// </summary>
    interface IRecBootP
    {
        /// <summary>
        /// BootP機能　レコーダIP初期化
        /// </summary>
        void InitChangeIP();

        /// <summary>
        /// BootP機能　レコーダIP初期化入力チェック
        /// </summary>
        /// <returns>true:問題なし/false:問題あり</returns>
        bool InitChangeIP_Check();

        /// <summary>
        /// BootP機能　レコーダIP初期化_IPアドレス変更要求
        /// </summary>
        /// <param name="NewIpInfos">IPアドレス(配列)情報</param>
        void RequestRecChangeIP(InfoIpAddr[] NewIpInfos);

        /// <summary>
        /// BootP機能　レコーダIP初期化更新
        /// </summary>
        /// <returns>true:正常/false:変更エラー</returns>
        bool StartChangeIP();

    }
}
