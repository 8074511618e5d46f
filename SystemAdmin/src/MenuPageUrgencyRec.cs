/*
 * Lists recorders in a single-select list view, where each item's Tag holds its PropRecorder, and
 * passes the chosen recorder on to the urgency-recording wizard page. UpdateMenuPage is the single
 * entry point for list changes: add one recorder, delete one, refresh, or rebuild the whole list.
 * Each of these ends by calling CommonMenuPage.SelectListTopRecorder. Shown recomputes every
 * item's icon from its recorder's model, type and status, then asks the wizard page to refresh.
 * Calls into the wizard page go through BeginInvoke, so they run later on the thread that owns
 * that control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// 緊急録画メインメニュー画面用クラス
    /// </summary>
    public partial class MenuPageUrgencyRec : CommonMenuPage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuPageUrgencyRec()
        {
            // The font is applied right after the controls are created, so every child control
            // built by InitializeComponent gets it.
            InitializeComponent();
            // フォントを変更する
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
        }

        /// <summary>
        /// 選択レコーダ取得
        /// </summary>
        /// <returns></returns>
        public PropRecorder GetSelectedRecorder()
        {
            // Gives null when nothing is selected; otherwise the first selected item's Tag, which
            // is enough because MultiSelect is off.
            if (this.lstVwRecorder.SelectedItems.Count <= 0)
            {
                // 未選択状態
                return null;
            }
            else
            {
                // 選択レコーダ
                return (PropRecorder)this.lstVwRecorder.SelectedItems[0].Tag;
            }
        }
        #region ----- イベント -----

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="e">イベント発生時パラメータ</param>
        private void MenuPageUrgencyRec_Load(object sender, EventArgs e)
        {
            // With null change info, REC_APPLY_ALL empties the list and returns, so the page
            // starts empty until a later call supplies a recorder list.
            this.UpdateMenuPage(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, null);
        }

        /// <summary>
        /// 選択変更時処理
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="e">イベント発生時パラメータ</param>
        private void lstVwRecorder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選択値取得
            if ((this.lstVwRecorder.SelectedItems.Count <= 0) ||
                (null == this.lstVwRecorder.SelectedItems[0]))
            {
                // SelectedIndexChanged also fires when the selection is removed, so there is
                // nothing to forward then.
                return;
            }
            ListViewItem listRecorder = this.lstVwRecorder.SelectedItems[0];
            WizardUrgencyRecordingUserCtrl wizardUrgencyRecordingUserCtrl =
                (WizardUrgencyRecordingUserCtrl)MainApp.MainForm.WizardPageInfo.GetWizardPage(
                (int)(WizardPageInfomation.eWizardPageNo.WIZARD_URGENCY_REC));
            if (null == wizardUrgencyRecordingUserCtrl)
            {
                // If the wizard page is not found, the selection is not forwarded and FirstShown
                // is left unchanged.
                return;
            }

            // BeginInvoke queues ChangedSelectRecorder with the selected recorder as its only
            // argument and returns without waiting for it.
            wizardUrgencyRecordingUserCtrl.BeginInvoke(
            new WizardUrgencyRecordingUserCtrl.ChangedSelectRecorderDelegate(
                (wizardUrgencyRecordingUserCtrl.ChangedSelectRecorder)),
            new object[] { (PropRecorder)listRecorder.Tag });

            // 遷移制御する(常時遷移)
            FirstShown = false;
        }
        #endregion

        #region ページ表示処理
        /// <summary>
        /// ページが表示される前に呼ぶ関数(初期設定)
        /// 機能：必要な再描画を行う⇒アイコン、描画設定等
        /// </summary>
        public override void Shown()
        {
            // listViewItemのアイコンを更新する
            int count = lstVwRecorder.Items.Count;
            int index = -1;
            PropRecorder propRec = null;
            // Icons are recomputed because a recorder's DeviceStatus may have changed since its
            // item was added.
            for (int i = 0; i < count; i++)
            {
                propRec = (PropRecorder)lstVwRecorder.Items[i].Tag;
                index = CommonMenuPage.GetRecorderIconIndex(
                                propRec.ModelNo,                 // 機種
                                propRec.CreateType,             // タイプ
                                propRec.DeviceStatus            // 状態
                                );

                lstVwRecorder.Items[i].ImageIndex = index;
            }

            // レコーダの選択状態により、ウィザード制御する
            WizardUrgencyRecordingUserCtrl wizardUrgencyRecordingUserCtrl = (WizardUrgencyRecordingUserCtrl)MainApp.MainForm.WizardPageInfo.GetWizardPage(
                                                                                (int)(WizardPageInfomation.eWizardPageNo.WIZARD_URGENCY_REC));

            // Queues a wizard refresh with UpdateRecorder and no change info, after the icons
            // above have been set.
            wizardUrgencyRecordingUserCtrl.BeginInvoke(
                    new CommonWizardUserControl.DelegateUpdateWizardPage(
                    wizardUrgencyRecordingUserCtrl.UpdateWizardPage),
                new object[] { CommonDefine.eUpdateRecTypes.UpdateRecorder, null } );	// 画面を更新する
        }
        #endregion

        #region 画面クリア処理
        /// <summary>
        /// クリア
        /// </summary>
        public override void Clear()
        {
            // ListView.Clear removes columns as well as items, unlike Items.Clear in the
            // full-rebuild branch.
            this.lstVwRecorder.Clear();
        }
        #endregion

        #region 画面情報反映処理

        /// <summary>
        /// 情報更新
        /// </summary>
        /// <param name="updtTyp">更新対象種別</param>
        /// <param name="chgInfo">更新情報</param>
        public override void UpdateMenuPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            PropRecorder propRec = null;

            // chgInfo must be a PropRecorder here; if AddRecorderTree skips it because ModelNo is
            // -1, the top-item selection still runs.
            if (CommonDefine.eUpdateRecTypes.AddRecorder == updtTyp)
            {
                // 単一レコーダ追加
                propRec = (PropRecorder)chgInfo;

                // レコーダ追加
                this.AddRecorderTree(propRec);

                CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
            }
            else if (CommonDefine.eUpdateRecTypes.DeleteRecorder == updtTyp)
            {
                // 単一レコーダ削除
                int listCount = this.lstVwRecorder.Items.Count;
                propRec = (PropRecorder)chgInfo;
                for (int i = 0; i < listCount; i++)
                {
                    // Only the first item whose Tag equals the recorder is removed. The break is
                    // needed because removal shrinks the collection while listCount stays at its
                    // old value, so continuing would index past the end.
                    if (propRec.Equals((PropRecorder)this.lstVwRecorder.Items[i].Tag))
                    {
                        this.lstVwRecorder.Items.Remove(this.lstVwRecorder.Items[i]);
                        break;
                    }
                }
                CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
            }
            else if (CommonDefine.eUpdateRecTypes.UpdateRecorder == updtTyp)
            {
                // レコーダ情報更新
                CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
            }
            else if (CommonDefine.eUpdateRecTypes.REC_APPLY_ALL == updtTyp)
            {
                // Items are cleared before the null check, so a null list still leaves the view
                // empty.
                this.lstVwRecorder.Items.Clear();
                //レコーダ全更新
                if (null == chgInfo)
                {
                    return;
                }
                // The shared image list is attached here so that indices from GetRecorderIconIndex
                // refer to its images.
                this.lstVwRecorder.SmallImageList = MainApp.MainForm.CmnImageList;
                // chgInfo must be a List<PropRecorder>; any other non-null object makes this cast
                // throw.
                List<PropRecorder> list = (List<PropRecorder>)chgInfo;
                int listCount = list.Count;
                for (int i = 0; i < listCount; i++)
                {
                    propRec = (PropRecorder)list[i];
                    // Null entries are skipped rather than added.
                    if (propRec != null)
                    {
                        AddRecorderTree(propRec);
                    }
                }
                CommonMenuPage.SelectListTopRecorder(this.lstVwRecorder);
            }
        }

        /// <summary>
        /// レコーダ追加処理
        /// </summary>
        /// <param name="propRec">レコーダプロパティ</param>
        private bool AddRecorderTree(PropRecorder propRec)
        {
            // A ModelNo of -1 means device information is not yet available, so the recorder is
            // not listed. For example, in a full rebuild of three recorders where one has ModelNo
            // -1, only two items appear. Callers ignore the false result.
            if (-1 == propRec.ModelNo)
            {
                // 取得失敗⇒健全装置情報取得待ち
                return false;
            }

            // アイコン情報取得
            int iconIndex = CommonMenuPage.GetRecorderIconIndex(
                                propRec.ModelNo,             // 機種
                                propRec.CreateType,     // タイプ
                                propRec.DeviceStatus    // ステータス
                                );

            // レコーダ情報リスト設定
            ListViewItem listItem = new ListViewItem(
                                        CommonControl.ConvertRecModelIPName(
                                            propRec.ModelNo,
                                            propRec.IpAddrInfo),
                                        iconIndex);
            // Storing the recorder in Tag lets selection, deletion and Shown read it back from the
            // item.
            listItem.Tag = (object)propRec;

            // レコーダ追加
            this.lstVwRecorder.Items.Add(listItem);
            return true;
        }
        #endregion

        #region 破棄処理

        /// <summary>
        /// リソースの後処理を実行します
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose; the base class is
            // always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
