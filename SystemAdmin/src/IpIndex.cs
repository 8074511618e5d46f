namespace SystemAdmin
{
    /// <summary>
    /// 録画機のアドレス情報の添字（IpAddrInfo[0]:カメラ側 [1]:PC 側）
    /// </summary>
    public enum IpIndex
    {
        IP1 = 0,
        IP2 = 1,
    }
}
