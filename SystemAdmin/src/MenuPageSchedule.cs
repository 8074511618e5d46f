/*
 * Shows the known recorders as a single-select icon list and keeps it in step with recorder
 * changes and with the schedule wizard page. UpdateMenuPage rebuilds or edits the list, and each
 * row carries its PropRecorder in Tag. Picking a row passes that recorder to the schedule wizard
 * page. Shown refreshes every icon and then asks that page to update itself. On load the list is
 * emptied, so rows only appear through later UpdateMenuPage calls.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SystemAdmin
{
  public class MenuPageSchedule : CommonMenuPage
  {
    private IContainer components;
    private ListView lstVwRecorder;

    public MenuPageSchedule()
    {
      this.InitializeComponent();
      CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
    }

    /// <summary>
    /// Returns the recorder behind the selected row, or null when nothing is selected; MultiSelect
    /// is false, so the first selected item is the only one.
    /// </summary>
    public PropRecorder GetSelectedRecorder()
    {
      if (0 >= this.lstVwRecorder.SelectedItems.Count)
        return null;
      return (PropRecorder) this.lstVwRecorder.SelectedItems[0].Tag;
    }

    private void MenuPageSchedule_Load(object sender, EventArgs e)
    {
      this.UpdateMenuPage(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, null);
    }

    private void lstVwRecorder_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedIndexChanged also fires when the selection is cleared, leaving no selected items;
      // that case returns early, so nothing is forwarded to the wizard page.
      if (0 >= this.lstVwRecorder.SelectedItems.Count)
        return;
      ListViewItem lvItem = this.lstVwRecorder.SelectedItems[0];
      if (lvItem == null)
        return;
      // The schedule page is looked up through the main form's wizard page info; if none is
      // returned the selection is not forwarded and FirstShown is left unchanged.
      WizardScheduleUserCtrl wizardPage = (WizardScheduleUserCtrl) MainApp.MainForm.WizardPageInfo.GetWizardPage((int) WizardPageInfomation.eWizardPageNo.WIZARD_SCHEDULE);
      if (wizardPage == null)
        return;
      wizardPage.ChangedSelectRecorder((PropRecorder) lvItem.Tag);
      this.FirstShown = false;
    }

    public override void Shown()
    {
      // Recomputes each row's icon from the recorder's model, creation type and device status, so
      // the icons reflect the status values held when the page is shown.
      int count = this.lstVwRecorder.Items.Count;
      PropRecorder propRec = null;
      for (int i = 0; i < count; ++i)
      {
        propRec = (PropRecorder) this.lstVwRecorder.Items[i].Tag;
        int recorderIconIndex = CommonMenuPage.GetRecorderIconIndex(propRec.ModelNo, propRec.CreateType, propRec.DeviceStatus);
        this.lstVwRecorder.Items[i].ImageIndex = recorderIconIndex;
      }
      WizardScheduleUserCtrl wizardPage = (WizardScheduleUserCtrl) MainApp.MainForm.WizardPageInfo.GetWizardPage((int) WizardPageInfomation.eWizardPageNo.WIZARD_SCHEDULE);
      // BeginInvoke queues the wizard page update on that control's UI thread and returns at once,
      // so Shown does not wait for the page to finish updating.
      wizardPage.BeginInvoke(new CommonWizardUserControl.DelegateUpdateWizardPage(wizardPage.UpdateWizardPage), new object[2]{ CommonDefine.eUpdateRecTypes.UpdateRecorder, null });
    }

    public override void Clear()
    {
      this.lstVwRecorder.Clear();
    }

    /// <summary>
    /// Dispatches on the update type: AddRecorder and DeleteRecorder edit one row, UpdateRecorder
    /// only reselects, and REC_APPLY_ALL replaces every row. Any other type is ignored; each
    /// handled case ends by selecting the top row.
    /// </summary>
    public override void UpdateMenuPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
    {
      PropRecorder propRec = null;
      if (CommonDefine.eUpdateRecTypes.AddRecorder == updtTyp)
      {
        PropRecorder recPropRec = (PropRecorder) chgInfo;
        this.AddRecorderTree(recPropRec);
        CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
      }
      else if (CommonDefine.eUpdateRecTypes.DeleteRecorder == updtTyp)
      {
        // Only the first row whose recorder Equals the given one is removed; the break stops the
        // loop before the shifted indexes and the count read before removal are used again. A
        // recorder not in the list leaves it unchanged.
        int count = this.lstVwRecorder.Items.Count;
        PropRecorder recPropRec = (PropRecorder) chgInfo;
        int index = 0;
        while (index < count)
        {
          if (recPropRec.Equals((PropRecorder) this.lstVwRecorder.Items[index].Tag))
          {
            this.lstVwRecorder.Items.Remove(this.lstVwRecorder.Items[index]);
            break;
          }
          ++index;
        }
        CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
      }
      else if (CommonDefine.eUpdateRecTypes.UpdateRecorder == updtTyp)
      {
        CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
      }
      else
      {
        if (CommonDefine.eUpdateRecTypes.REC_APPLY_ALL != updtTyp)
          return;
        // Rows are cleared even when chgInfo is null, so REC_APPLY_ALL with null simply empties
        // the list, as happens on load.
        this.lstVwRecorder.Items.Clear();
        if (chgInfo == null)
          return;
        this.lstVwRecorder.SmallImageList = MainApp.MainForm.CmnImageList;
        // Null entries are skipped, so a list of three recorders with one null yields at most two
        // rows, and fewer if AddRecorderTree rejects a model.
        List<PropRecorder> propRecorderList = (List<PropRecorder>) chgInfo;
        int count = propRecorderList.Count;
        for (int index = 0; index < count; ++index)
        {
          propRec = propRecorderList[index];
          if (propRec != null)
            this.AddRecorderTree(propRec);
        }
        CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
      }
    }

    /// <summary>
    /// Adds one row labelled by model and IP address; a recorder with ModelNo -1 gets no row and
    /// the method returns false.
    /// </summary>
    private bool AddRecorderTree(PropRecorder propRec)
    {
      if (-1 == propRec.ModelNo)
        return false;
      int recorderIconIndex = CommonMenuPage.GetRecorderIconIndex(propRec.ModelNo, propRec.CreateType, propRec.DeviceStatus);
      string name = CommonControl.ConvertRecModelIPName(propRec.ModelNo, propRec.IpAddrInfo);
      ListViewItem lvItem = new ListViewItem(name, recorderIconIndex);
      lvItem.Tag = propRec;
      this.lstVwRecorder.Items.Add(lvItem);
      return true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lstVwRecorder = new ListView();
      this.SuspendLayout();
      this.lstVwRecorder.BackColor = Color.FromArgb(183, 199, 219);
      this.lstVwRecorder.Dock = DockStyle.Fill;
      this.lstVwRecorder.FullRowSelect = true;
      this.lstVwRecorder.HideSelection = false;
      this.lstVwRecorder.Location = new Point(0, 0);
      this.lstVwRecorder.Margin = new Padding(0);
      this.lstVwRecorder.MultiSelect = false;
      this.lstVwRecorder.Name = "lstVwRecorder";
      this.lstVwRecorder.Size = new Size(253, 381);
      this.lstVwRecorder.TabIndex = 0;
      this.lstVwRecorder.UseCompatibleStateImageBehavior = false;
      this.lstVwRecorder.View = View.List;
      this.lstVwRecorder.SelectedIndexChanged += new EventHandler(this.lstVwRecorder_SelectedIndexChanged);
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.BackColor = Color.FromArgb(183, 199, 219);
      this.BorderStyle = BorderStyle.Fixed3D;
      this.Controls.Add((Control) this.lstVwRecorder);
      this.Name = nameof (MenuPageSchedule);
      this.Size = new Size(253, 381);
      this.Load += new EventHandler(this.MenuPageSchedule_Load);
      this.ResumeLayout(false);
    }
  }
}
