namespace SystemAdmin
{
    /// <summary>
    /// 機器設定ウィザードのページ番号。
    /// </summary>
    public enum eSADevicePropertyWizard
    {
        /// <summary>日時設定</summary>
        DevicePropertyWizard_Time = (int)WizardPageInfomation.eWizardPageNo.WIZARD_DATE_TIME,
    }
}
