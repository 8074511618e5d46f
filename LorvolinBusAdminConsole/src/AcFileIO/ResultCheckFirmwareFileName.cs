namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// バージョンアップファイルの検査結果
    /// </summary>
    public class ResultCheckFirmwareFileName
    {
        /// <summary>
        /// ファイルのヘッダーに書かれたバージョン（例 "1.30"）
        /// </summary>
        public string Version { get; set; }
    }
}
