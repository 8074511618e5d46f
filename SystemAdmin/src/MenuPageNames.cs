namespace SystemAdmin
{
    /// <summary>
    /// メニューページの番号（MainForm.GetMenuPage の番号）。
    /// </summary>
    public enum MenuPageNames
    {
        /// <summary>レコーダー一覧（録画スケジュール）のページ</summary>
        DevicesEntries = (int)WizardPageInfomation.eWizardPageNo.WIZARD_SCHEDULE,
    }
}
