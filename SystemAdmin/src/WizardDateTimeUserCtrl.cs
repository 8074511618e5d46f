/*
 * Edits the date and time settings shared by all devices: the NTP server address, polling
 * interval, time zone, time and date display formats, the summer-time switch and a list of at most
 * 10 summer-time periods. On Load the page sets its captions and list columns, then
 * ReloadCommonDeviceProperty fills every control from
 * MainApp.DevicePropertyCtrl.CommonDeviceProperty; UpdateWizardPage with REC_APPLY_ALL runs that
 * reload again. CheckInputData validates the address through IPorDomain, and ApplyDeviceProperty
 * writes the controls back and calls ApplyCommonDeviceProerty. Each list row keeps its
 * SummertimeRange in Tag. The add, edit and delete handlers change that list, and
 * ApplyDeviceProperty copies it back into the collection.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace SystemAdmin
{
    public partial class WizardDateTimeUserCtrl : CommonWizardUserControl
    {
        /// <summary>
        /// Set by the add handler to the row count just before a new row is inserted.
        /// </summary>
        public int iNo;
        public int icount;
        public int jcount;

        public string[,] sSumerTime = new string[3, 10];
        public WizardDateTimeUserCtrl()
        {
            // このコードは、コンポーネント デザイナが必要です。
            InitializeComponent();

            //フォント変更
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, Convert.ToSingle(MainApp.StdFontSize));
            // Restricts the address box to its input mode plus the extra characters '.' and '-',
            // which dotted addresses and host names need.
            txtNTPSerAddRec.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.HankakuHinshi, ".-");
            // コンポーネント初期化の後で初期化処理を追加します。
            Visible = false;
        }

        /// <summary>
        /// 時刻設定画面No
        /// </summary>
        /// <returns>時刻設定画面No</returns>
        public override int GetPageNo()
        {
            // Identifies this page within the device-property wizard page enumeration.
            return (int)eSADevicePropertyWizard.DevicePropertyWizard_Time;
        }


        /// <summary>
        /// デバイスプロパティ設定
        /// </summary>
        public override void ApplyDeviceProperty()
        {
            //NTPサーバ(カメラ)IPアドレス設定
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpSvrIpAddr = txtNTPSerAddRec.Text;

            //カメラのNTP有効/無効 
            if (string.IsNullOrEmpty(txtNTPSerAddRec.Text))
            {
                 // Empty address text turns NTP off; the empty text is still stored as the server
                 // address above.
                 MainApp.DevicePropertyCtrl.CommonDeviceProperty.EnableNtp = false;
            }
            else 
            {
                // Any non-empty text turns NTP on. CheckInputData is what rejects malformed text.
                MainApp.DevicePropertyCtrl.CommonDeviceProperty.EnableNtp = true;
            }

            //NTPポーリングタイム
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpPollingTime = cmbNTPPollIntrval.SelectedIndex;

            //タイムゾーン：文字設定値
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZoneCam = cmbTimeZone.GetInternalVal();

            //タイムゾーン：数値設定値
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZone = cmbTimeZone.SelectedIndex;

            //時刻表示形式
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewTime = cmbShowTime.SelectedIndex;

            //日付表示形式
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewDate = cmbShowDay.SelectedIndex;

            // OUT writes 0 and AUTO writes 1. The reload treats only the OFF kind as OUT, so the
            // two must keep the same value.
            if (radioSumTimeOut.Checked)
            {
				// サマータイム：OFF(0)
                MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitch = 0;
            }
            else
            {
                MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitch = 1;
            }

            // Every slot is first reset to a fresh SummertimeRange, so deleted rows leave no old
            // period behind. Example: three stored periods, one deleted in the list, gives slots
            // 0–1 from the rows and slot 2 reset.
            int icount = MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitchCollection.Length;
            for (int i = 0; icount > i; i++)
            {
                // A fresh range is not flagged active, so the reload skips these slots.
                MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitchCollection[i] = new SummertimeRange();
            }

            // The add handler disables Add at 10 rows, which keeps the row count within the 10
            // slots the reload scans.
            icount = lstVwSetSumTime.Items.Count;
            for (int i = 0; icount > i; i++)
            {
                ListViewItem Lvitem = lstVwSetSumTime.Items[i];
                // The Tag was set by the add or edit handler, or by the reload, so it is always a
                // SummertimeRange.
                SummertimeRange summertime = (SummertimeRange)Lvitem.Tag;
                // Marks the period active; the reload only shows slots whose flag is true.
                summertime.m_bSummertime = true;

                // Rows fill slots 0..count-1 in the list's current sorted order, so row order
                // becomes slot order.
                MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitchCollection[i] = new SummertimeRange(summertime);    
            }

            // The common settings reach every recorder, camera and decoder.
            MainApp.DevicePropertyCtrl.ApplyCommonDeviceProerty();
        }





        /// <summary>
        /// 設定入力内容のチェック処理
        /// </summary>
        /// <returns>true:チェックOK false:入力内容不正</returns>
        public override bool CheckInputData()
        {
            //NTPサーバーアドレス入力の処理
            if (0 < txtNTPSerAddRec.Text.Length)
            {
                // Empty text skips this check and is valid, since it only disables NTP in
                // ApplyDeviceProperty.
                if(false == IPorDomain(txtNTPSerAddRec.Text))
                {
                    //入力内容が不正です。正しい値を入力してください
                    MainApp.MainForm.ShowErrMsg((int)eDateTimeErrMsgText._Cannot_register_setting, (int)eDateTimeErrMsgTitle._InputError);
                    // Focus goes back to the address box so the user can correct it.
                    txtNTPSerAddRec.Focus();
                    // False tells the caller the input is invalid.
                    return false;
                }   
            }
            // Only the address is checked; the combo boxes are drop-down lists and cannot hold
            // free text.
            return true;
        }


        /// <summary>
        /// 表示項目初期化処理
        /// </summary>
        private void WizardDateTimeUserCtrl_Load(object sender, System.EventArgs e)
        {
            // Captions are looked up in the word table by the eLabelDateTime ids.
            lblNTPSerAdd.Text    = CmnApp.WordCtrl.GetWord((int)eLabelDateTime.LabelNtpServerAddress);
            lblNTPRefIntrval.Text= CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblNTPRefIntrval);
            lblTimeZone.Text     = CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblTimeZone);
            lblShowTime.Text     = CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblShowTime);
            lblShowDay.Text      = CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblShowDay);
            lblSumTimeRadio.Text = CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblSumTimeRadio);
            lblSetSumTime.Text   = CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblSetSumTime);
            radioSumTimeOut.Text = CmnApp.WordCtrl.GetWord((int)eLabelDateTime._eradioSumTimeOut);
            radioSumTimeAuto.Text= CmnApp.WordCtrl.GetWord((int)eLabelDateTime._eradioSumTimeAuto);
            btnAddSumTime.Text   = CmnApp.WordCtrl.GetWord((int)eLabelDateTime.ButtonAddSummerTime);
            btnRevSumTime.Text   = CmnApp.WordCtrl.GetWord((int)eLabelDateTime.ButtonEditSummerTime);
            btnDelSumTime.Text   = CmnApp.WordCtrl.GetWord((int)eLabelDateTime.ButtonDeleteSummerTime);
            lblNtpSvrExplain.Text = CmnApp.WordCtrl.GetWord((int)eLabelDateTime.LabelNtpServerExplain);

            //リストビューのヘッダ設定
            lstVwSetSumTime.Clear();
            // Clear above removed the columns as well as the rows, so adding three columns here
            // does not duplicate them on a second Load.
            string headerNo   = CmnApp.WordCtrl.GetWord((int)elstVwcolumSetSumTime.lstVwSetSumTime_No);
            // Column 0 holds the row number (40 px). Columns 1 and 2 hold the start and end texts
            // (140 px each), which the edit handler addresses as SubItems[1] and [2].
            lstVwSetSumTime.Columns.Add(headerNo, 40);

            string headerSumStr = CmnApp.WordCtrl.GetWord((int)elstVwcolumSetSumTime.lstVwSetSumTime_IN);
            lstVwSetSumTime.Columns.Add(headerSumStr, 140);

            string headerSumEnd = CmnApp.WordCtrl.GetWord((int)elstVwcolumSetSumTime.lstVwSetSumTime_OUT);
            lstVwSetSumTime.Columns.Add(headerSumEnd, 140);

            // Runs after the columns exist, because the reload adds sub-items into them.
            ReloadCommonDeviceProperty();
        }

        /// <summary>
        /// サマータイム権限の追加ダイアログ表示
        /// </summary>
        private void btnAddSumTime_Click(object sender, EventArgs e)
        {
            int i;
            // Finds the smallest free number by walking the rows, which are sorted by number. The
            // first row whose number is not i+1 gives the gap. Example: rows 1, 2, 4 stop at i=2
            // and give 3.
            int iWkNo = 1;
            //最大10
            int icount = lstVwSetSumTime.Items.Count;
            for(i=0;i<icount;i++)
            {
                // Convert.ToInt32 accepts the leading space used to pad one-digit numbers.
                if(i+1 !=Convert.ToInt32(lstVwSetSumTime.Items[i].Text))
                {
                    iWkNo = i+1;
                    break;
                }
            }
            // Reached when no gap was found, including an empty list: rows 1, 2, 3 give i=3 and
            // number 4; no rows give 1.
            if(i>=icount)
            {
                iWkNo = i+1;
            }

            //新規作成ダイアログ表示
            EditSubSumtimeForm subSummerForm = new EditSubSumtimeForm();

            //タイトルに表示追加
            subSummerForm.Text = CmnApp.WordCtrl.GetWord((int)eLabelDateTime.NO) + iWkNo;

            // Cancel leaves the list unchanged; any other result adds the period.
            DialogResult result = subSummerForm.ShowDialog();
            if (DialogResult.Cancel == result)
            {
                return;
            }

            //リスト選択状態をクリアする
            if (0 < lstVwSetSumTime.SelectedItems.Count)
            {
                // Walks the selection from its end, because deselecting an item removes it from
                // SelectedItems.
                for (int ii = lstVwSetSumTime.SelectedItems.Count - 1; ii >= 0; ii--)
                {
                    lstVwSetSumTime.SelectedItems[ii].Focused = false;
                    lstVwSetSumTime.SelectedItems[ii].Selected = false;
                }
            }

            iNo = lstVwSetSumTime.Items.Count;

                SummertimeRange sumTime = subSummerForm.GetSummerTime();

                String wkNo;
                // One-digit numbers are padded to two characters, so the text sort at the end
                // orders " 9" before "10".
                if(10 > iWkNo)
                {
                    wkNo = " " +iWkNo;
                }else{
                    wkNo = "" +iWkNo ;
                }
                ListViewItem l = new ListViewItem(wkNo);
                // When a period is added, the row text comes from the dialog's controls, not from
                // sumTime.
                l.SubItems.Add( subSummerForm.dateTimeIn.Value.ToString("yyyy/MM/dd") + " " + 
                                subSummerForm.cmbHourIn.Text    + ":" +                     
                                subSummerForm.cmbMiniIn.Text);

                l.SubItems.Add( subSummerForm.dateTimeOut.Value.ToString("yyyy/MM/dd") + " " + 
                                subSummerForm.cmbHourOut.Text  + ":" +                       
                                subSummerForm.cmbMiniOut.Text);
            
            
                // The range kept here is what edit, delete and ApplyDeviceProperty work from.
                l.Tag = sumTime;
                lstVwSetSumTime.Items.Add(l);

            // 10 is the row limit; the delete handler enables the button again.
            if(10 <= lstVwSetSumTime.Items.Count)
            {
                btnAddSumTime.Enabled = false;
            }

            // The new row is last until the sort. Selecting it raises SelectedIndexChanged, which
            // enables Edit and Delete, and the selection follows the row through the sort.
            int icnt = lstVwSetSumTime.Items.Count - 1;
            lstVwSetSumTime.Items[icnt].Selected = true;
            lstVwSetSumTime.Items[icnt].Focused = true;
            
            
            // Sorting on the number text moves a gap-filling number, such as 3 added after 4, into
            // its place.
            lstVwSetSumTime.Sorting = SortOrder.Ascending;
            lstVwSetSumTime.Sort();

            // Shows the caption, the row count and the limit of 10.
            lblSumTimeSum.Text = string.Format(null, "{0:s}  {1:d}/ {2:d}" ,CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblSumTimeSumNo),lstVwSetSumTime.Items.Count,10.ToString());

        }

        /// <summary>
        /// サマータイム権限の修正ダイアログ表示
        /// </summary>
private void btnRevSumTime_Click(object sender, EventArgs e)
            {
            // Nothing selected means nothing to edit.
            if (0 >= lstVwSetSumTime.SelectedItems.Count)
            {
                return;
            }



      
            // The selection handler enables this button only when exactly one row is selected, so
            // the first selected row is the one to edit.
            ListViewItem item = lstVwSetSumTime.SelectedItems[0];

            SummertimeRange editSumTime = (SummertimeRange)item.Tag;

            // The dialog opens with the row's current range.
            EditSubSumtimeForm subSummerForm = new EditSubSumtimeForm(editSumTime);
            
            
            // The title shows the row's own number, padding included.
            subSummerForm.Text = CmnApp.WordCtrl.GetWord((int)eLabelDateTime.NO) + lstVwSetSumTime.SelectedItems[0].Text;
            DialogResult result = subSummerForm.ShowDialog();
            if (DialogResult.Cancel == result)
            {
                return;
            }

            // The range returned by the dialog replaces the row's Tag.
            editSumTime = subSummerForm.GetSummerTime();

            item.Tag = editSumTime;

            // Unlike the add handler, the cell texts here are rebuilt from the range's numeric
            // fields.
            item.SubItems[1].Text = ConvertDateTimeString(editSumTime.YearFrom,
                                                             editSumTime.MonthFrom,
                                                             editSumTime.DayFrom,
                                                             editSumTime.HourFrom,
                                                             editSumTime.MinFrom);
            item.SubItems[2].Text = ConvertDateTimeString(editSumTime.YearTo,
                                                             editSumTime.MonthTo,
                                                             editSumTime.DayTo,
                                                             editSumTime.HourTo,
                                                             editSumTime.MinTo);

         }

        /// <summary>
        /// サマータイム権限の削除ボタン押下時処理
        /// </summary>
private void btnDelSumTime_Click(object sender, EventArgs e)
{
            // Guard for a click with no selected rows.
            if (0 >= lstVwSetSumTime.SelectedItems.Count)
            {
                return;
            }

            //削除しますか
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }

            int nSelectedCount = 0;
            int cnt = 0;

            //リストビュ依存削除
            nSelectedCount = lstVwSetSumTime.SelectedItems.Count;

            // Removes from the end of the selection, so the indexes of the items still to remove
            // stay valid as items leave.
            for (cnt = nSelectedCount; cnt > 0; cnt--)
            {
                lstVwSetSumTime.Items.Remove(lstVwSetSumTime.SelectedItems[cnt- 1]);
            }

            // Renumbers the rows 1..n with no gaps after removal. Example: deleting row 2 of 1, 2,
            // 3 leaves rows numbered 1 and 2.
            for (int n = 0; n < lstVwSetSumTime.Items.Count; n++)
            {

                string No;
                // n below 9 means a number below 10, which gets the same one-space padding as in
                // the add handler.
                if (9 > n)
                {
                    No = " " + (n + 1);
                }
                else
                {
                    No = "" + (n + 1);
                }
                lstVwSetSumTime.Items[n].Text = No;
            }


            lblSumTimeSum.Text = string.Format(null, "{0:s}  {1:d}/ {2:d}",
                CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblSumTimeSumNo),
                lstVwSetSumTime.Items.Count,
                10.ToString());

            // At least one row was removed, so the list is below the limit of 10 again.
            btnAddSumTime.Enabled = true;

        }

        /// <summary>
        /// 文字列に変換を行う
        /// </summary>
        private string ConvertDateTimeString(int Year, int nMonth, int nDay, int nHour, int nMin)
        {
            // Pads the year to four digits and the other fields to two, with the word-table
            // separator between year, month and day. Example: year 5, month 3, day 7, hour 9,
            // minute 0 gives "0005", "03", "07" and "09:00".
            return   Year.ToString("0000") +
                     CmnApp.WordCtrl.GetWord((int)eLabelDateTime.SLASH) + 
                     nMonth.ToString("00") + 
                     CmnApp.WordCtrl.GetWord((int)eLabelDateTime.SLASH) + 
                     nDay.ToString("00") + 
                     " " +
                     nHour.ToString("00") + 
                     ":" +
                     nMin.ToString("00");
        }

        /// <summary>
        /// ListView選択状態変更イベントハンドラ
        /// </summary>
        private void lstVwSetSumTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The handler only acts when raised with a real sender and arguments.
            if ((null == sender) || (null == e))
            {
                return;
            }
            //senderの型と一致しているか確認。違えば抜ける
            if (typeof(ListView) != sender.GetType())
            {
                // Requires the exact ListView type; a subclass of ListView as sender also returns
                // here.
                return;
            }

            ListView lsv = (ListView)sender;


            bool isSelectRow = false;
            if (0 < lsv.SelectedItems.Count)
            {
                isSelectRow = true;
            }
			
            // Edit and Delete are enabled whenever at least one row is selected.
            btnRevSumTime.Enabled = isSelectRow;
            btnDelSumTime.Enabled = isSelectRow;

            if (1 < lsv.SelectedItems.Count)
            {
                // Edit works on a single row, so it is disabled when several rows are selected;
                // Delete stays enabled for them.
                btnRevSumTime.Enabled = false;
            }
        }


        //NTPサーバーIPアドレスチェック
        public static bool IPorDomain(string strAddr)
        {
            // Empty or null text is invalid here; CheckInputData only calls this for non-empty
            // text.
            if (String.IsNullOrEmpty(strAddr))
            {
                return false;
            }

            //入力文字チェック
            string WkAddr = "\t" + strAddr + "\t";
            // The tabs added around the text bound the match of a pattern taken from the word
            // table. A match sends the text down the dotted-number path.
            if (Regex.IsMatch(WkAddr, CmnApp.WordCtrl.GetWord((int)eNTPChk._eIPadrrRegularExpression)))
            {
                //数字とドット
                int WkIp = 0;
                int iWk;
                //入力値変換してチェック
                string[] Addr = strAddr.Split('.');
                for (int j = 0; j < 4; j++)
                {
                    if ((0 <= Convert.ToInt32(Addr[j])) && (256 > Convert.ToInt32(Addr[j])))
                    {
                        iWk = (Convert.ToInt32(Addr[j])) << 8 * j;
                        WkIp += iWk;
                    }
                    else
                    {
                        return false;
                    }
                }

                // The packed value is passed to CheckParam.IpValid, and any non-zero result
                // rejects the address.
                if (0 != CheckParam.IpValid(WkIp, 0, 0, 1))
                {
                    return false;
                }
            }
            else 
            { 
                //英字
                if (Regex.IsMatch(WkAddr, CmnApp.WordCtrl.GetWord((int)eNTPChk._eNumberDot)))
                {
                    return false;
                }


                int iRtn = 0;
                // Host-name text is checked label by label. Only the two error codes below reject
                // it; a zero result or any other code is accepted.
                iRtn = ChkDomain.ChkDomainLabel(strAddr);
                if (0 != iRtn)
                {
                    if ((int)eDomainErr._eERR_Domain_Label_NULL == iRtn)
                    {
                        return false;
                    }
                    else if ((int)eDomainErr._eERR_Domain_Order == iRtn)
                    { 
                        return false;
                    }
                }
            }

            // Reached by a dotted address that passed both checks, or by a host name that was not
            // rejected.
            return true;
        }

        /// <summary>
        /// ウィザードページ更新処理
        /// </summary>
        /// <param name="updtTyp">更新種別</param>
        /// <param name="chgInfo">変更情報</param>
        public override void UpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            //反映（変更前に戻す）
            if (CommonDefine.eUpdateRecTypes.REC_APPLY_ALL == updtTyp)
            {
                // Reloads every control from the common device property, discarding unsaved
                // changes on this page. Other update types are ignored.
                ReloadCommonDeviceProperty();
            }
        }

        /// <summary>
        ///  「日付と時刻」のコンボボックスを再度設定しなおす
        /// </summary>
        private void ReloadCommonDeviceProperty()
        {
            //ntpサーバーアドレス
            txtNTPSerAddRec.Text = MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpSvrIpAddr;

            //問い合わせ間隔
            nDatType = (int)eComboDataType._USER_CTRL_COMBO_TYPE;
            // The min and max values and the no-skip value set the range of items AddItem puts in
            // the interval list.
            int nMinVal = (int)eDateTimeVal.MIN_NTPREF_INTRVAL;
            int nMaxVal = (int)eDateTimeVal.MAX_NTPREF_INTRVAL;
            int nSetVal = MainApp.DevicePropertyCtrl.CommonDeviceProperty.NtpPollingTime;
            int nSkipVal = (int)eDateTimeSkipVal.WIZDATETIME_NO_SKIP;

            AddItem(nDatType, cmbNTPPollIntrval, nMinVal, nMaxVal, nSetVal, nSkipVal);

            //タイムゾーン
            SADeviceProperty prop = null;
            // A recorder property instance is created only to source the time-zone items. If
            // creation fails, an AdminConsoleException is thrown and the page is not filled.
            int ret = SADeviceProperty.CreateInstance(eSaDeviceKinds.Recorder, (int)ModelRecorder.ND400, ref prop);
            if (false == SADeviceProperty.IsSuccess(ret))
            {
                //プロパティ情報の取得に失敗。
                throw new AdminConsoleException((int)CmnDefine.eERRCODE.ERR_CODE_INVALID_DEVICE_INFO);
            }
            AddComboBoxItems((PropRecorder)prop, (int)eComboBoxType._TIMEZONE, cmbTimeZone);
            // Selects the time zone by the internal value that ApplyDeviceProperty stored from
            // GetInternalVal.
            cmbTimeZone.SetInternalVal(MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZoneCam);

            //時刻表示形式
            nDatType = (int)CommonDefine.eDTM_RECODER._eDTM_LMK_TIME_STR;
            nMinVal = (int)eDateTimeVal.MIN_FMT_VIEW_TIME;
            nMaxVal = (int)eDateTimeVal.MAX_FMT_VIEW_TIME;
            nSetVal = MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewTime;
            nSkipVal = (int)eDateTimeSkipVal.WIZDATETIME_NO_SKIP;

            AddItem(nDatType, cmbShowTime, nMinVal, nMaxVal, nSetVal, nSkipVal);

            //日付表示形式
            nDatType = (int)CommonDefine.eDTM_RECODER._eDTM_LMK_DATE_KIND;
            nMinVal = (int)eDateTimeVal.MIN_FMT_VIEW_DATE;
            nMaxVal = (int)eDateTimeVal.MAX_FMT_VIEW_DATE;
            nSetVal = MainApp.DevicePropertyCtrl.CommonDeviceProperty.FmtViewDate;
            nSkipVal = (int)eDateTimeSkipVal.WIZDATETIME_NO_SKIP;

            AddItem(nDatType, cmbShowDay, nMinVal, nMaxVal, nSetVal, nSkipVal);

            //サマータイム切り替え設定
            int nOffKind = (int)SUMMERTIME_CHANGE_SETTING_KIND.SUMMERTIME_CHANGE_SETTING_KIND_OFF;
            // Only the OFF kind selects OUT; any other stored value selects AUTO.
            if(nOffKind == MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitch)
            {
                radioSumTimeOut.Checked = true;
            }
            else
            {
                radioSumTimeAuto.Checked = true;
            }

            // Clears only the rows; the columns added on Load remain.
            lstVwSetSumTime.Items.Clear();

            string No;
            int iNoCount = 0;
            ListViewItem WkSetSumTime = null;
            SummertimeRange SumTime = null;

            // Scans exactly 10 slots and shows only flagged ones, numbered by iNoCount so gaps
            // between slots collapse. Example: active slots 0 and 3 become rows 1 and 2.
            for (int i = 0; i < 10; i++)
            {

                SumTime = MainApp.DevicePropertyCtrl.CommonDeviceProperty.SummerTimeSwitchCollection[i];
                if (SumTime.m_bSummertime == true)
                {
                    iNoCount++;
                    if (10 > iNoCount)
                    {
                        No = " " + (iNoCount);
                    }
                    else
                    {
                        No = "" + (iNoCount);
                    }
                    WkSetSumTime = new ListViewItem(No);
                
                    // The Tag holds the object taken from the collection.
                    WkSetSumTime.Tag = SumTime;


                    // The row is added before its sub-items, which then fill columns 1 and 2.
                    lstVwSetSumTime.Items.Add(WkSetSumTime);




                    // Here the year is written as a plain integer, while the other fields are
                    // padded to two digits.
                    WkSetSumTime.SubItems.Add(  SumTime.YearFrom
                                                 + CmnApp.WordCtrl.GetWord((int)eLabelDateTime.SLASH)
                                                    + SumTime.MonthFrom.ToString("00")
                                                 + CmnApp.WordCtrl.GetWord((int)eLabelDateTime.SLASH)
                                                    + SumTime.DayFrom.ToString("00") + " "
                                                    + SumTime.HourFrom.ToString("00") + ":"
                                                    + SumTime.MinFrom.ToString("00")
                                                                 );


                    WkSetSumTime.SubItems.Add(  SumTime.YearTo
                                                + CmnApp.WordCtrl.GetWord((int)eLabelDateTime.SLASH)
                                                    + SumTime.MonthTo.ToString("00")
                                                + CmnApp.WordCtrl.GetWord((int)eLabelDateTime.SLASH)
                                                    + SumTime.DayTo.ToString("00") + " "
                                                    + SumTime.HourTo.ToString("00") + ":"
                                                    + SumTime.MinTo.ToString("00")
                                                                 );
                }
            }
            
            lblSumTimeSum.Text = string.Format(null, "{0:s}  {1:d}/ {2:d}", 
                                                CmnApp.WordCtrl.GetWord((int)eLabelDateTime._elblSumTimeSumNo),
                                                lstVwSetSumTime.Items.Count,
                                                10.ToString());

            // At 10 rows Add is disabled, and Edit and Delete are enabled even with no selection.
            // Below 10 rows this block sets no button states.
            if (10 == lstVwSetSumTime.Items.Count)
            {
                btnAddSumTime.Enabled = false;
                btnRevSumTime.Enabled = true;
                btnDelSumTime.Enabled = true;
            }
        }

        /// <summary>
        /// Positions of the number, start and end columns, matching SubItems[0], [1] and [2].
        /// </summary>
        private enum eColNo : int
        {
            SeqNo = 0,
            SummerTimeIn = 1,
            SummerTimeOut = 2,
        }

        /// <summary>
        /// Message id passed to ShowErrMsg when the address check fails.
        /// </summary>
        private enum eDateTimeErrMsgText : int
        {
            Dummy = 0,
            _Cannot_register_setting = 40000003,
        }

        /// <summary>
        /// Title id paired with the message above.
        /// </summary>
        private enum eDateTimeErrMsgTitle : int
        {
            Dummy = 0,
            _InputError = 40000002,
        }

        private enum eDateTimeGetStringType : int
        {
            _eDateTime_ComString = 0,
            _eDateTime_RecString = 1,
        }

        /// <summary>
        /// Codes returned by ChkDomain.ChkDomainLabel; IPorDomain rejects only 1 and 2.
        /// </summary>
        private enum eDomainErr : int
        {
            _eERR_Domain_OK = 0,
            _eERR_Domain_Label_NULL = 1,
            _eERR_Domain_Order = 2,
        }

        /// <summary>
        /// Word-table ids for captions. NO is the prefix of the dialog titles, and SLASH is the
        /// date separator.
        /// </summary>
        private enum eLabelDateTime : int
        {
            Dummy = 0,
            LabelSetTime = 305001,
            LabelNtpServerAddress = 305002,
            LabelNtpPortNo = 305005,
            _elblNTPRefIntrval = 305006,
            _elblTimeZone = 11120005,
            _elblShowTime = 610058,
            _elblShowDay = 610057,
            _elblSumTimeRadio = 11110006,
            _elblSetSumTime = 305012,
            _elblSumTimeSumNo = 200096,
            _echkSetRecAndCam = 305015,
            _eradioSumTimeOut = 110000001,
            _eradioSumTimeAuto = 110000002,
            ButtonAddSummerTime = 30000102,
            ButtonEditSummerTime = 30000103,
            ButtonDeleteSummerTime = 30000104,
            LabelNtpServerExplain = 305123,
            NO = 30000121,
            SLASH = 610114,
        }

        /// <summary>
        /// Ids whose word-table text IPorDomain uses as regular-expression patterns.
        /// </summary>
        private enum eNTPChk : int
        {
            Dummy = 0,
            _eIPadrrRegularExpression = 305016,
            _eNumberDot = 305017,
        }

        /// <summary>
        /// Word-table ids for the three list column headers.
        /// </summary>
        private enum elstVwcolumSetSumTime : int
        {
            Dummy = 0,
            lstVwSetSumTime_No = 30000121,
            lstVwSetSumTime_IN = 305022,
            lstVwSetSumTime_OUT = 110000001,
        }
    }
}
