namespace SystemAdmin
{
    /// <summary>
    /// サムネイル表示のメニューページの定義。
    /// </summary>
    public static class MenuPageThumbnail
    {
        /// <summary>
        /// 機器アイコンの状態。値は MainForm.GetDeviceImageIndex の状態番号です
        /// （CommonMenuPage.GetRecorderIconIndex の 0:異常, 2:正常 と同じ並び）。
        /// </summary>
        public enum eDeviceTimeState
        {
            /// <summary>応答なし</summary>
            OFF = 0,
            /// <summary>不明</summary>
            UNKNOWN = 1,
            /// <summary>応答あり</summary>
            ON = 2,
        }
    }
}
