namespace SystemAdmin
{
    /// <summary>
    /// SAによる機器検索時のコールバックインターフェイス
    /// </summary>
    public interface IFriendCallback
    {
        /// <summary>
        /// SADeviceProperty(機器情報)インスタンスの数量の更新を通知
        /// </summary>
        /// <param name="nCurDevCnt"></param>
        void ChangedDeviceInfoCount(int nCurDevCnt);
    }
}
