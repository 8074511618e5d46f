namespace SystemAdmin
{
    /// <summary>
    /// このPCのネットワークカード1枚の情報。アドレスは第1オクテットが最下位バイトの整数。
    /// </summary>
    public class NetworkInterfaceInfo
    {
        /// <summary>カードの名前</summary>
        public string Name { get; set; }

        /// <summary>カードの説明</summary>
        public string Description { get; set; }

        /// <summary>IPv4アドレス</summary>
        public int IPv4Address { get; set; }

        /// <summary>サブネットマスク</summary>
        public int SubnetMask { get; set; }

        /// <summary>デフォルトゲートウェイ</summary>
        public int GatewayAddress { get; set; }
    }
}
