namespace SystemAdmin
{
    /// <summary>
    /// 機器設定のメニューページの定義。
    /// </summary>
    public static class MenuPageDevice
    {
        /// <summary>機器設定のページ番号</summary>
        public enum DevicePage
        {
            /// <summary>録画スケジュール</summary>
            Schedule = (int)WizardPageInfomation.eWizardPageNo.WIZARD_SCHEDULE,
        }
    }
}
