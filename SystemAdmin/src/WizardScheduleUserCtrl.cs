/*
 * Shows and edits one recorder's schedule on a wizard page: an event buzzer combo, a program
 * combo, a list of schedule entries, and a timeline of coloured bars for nine groups (seven
 * weekdays, daily and external). ChangedSelectRecorder is the refresh path. It writes the buzzer
 * choice back to the previous recorder through ApplyDeviceProperty, reloads both combos from the
 * model's option lists, and rebuilds the list. In that list, slots with equal times and program
 * are merged into one row. It then places the bars through ChkTimeTable and MovePanel. Add and
 * Edit open EditSubScheduleTimeTableForm and refresh on OK, while Delete parses the row text back
 * into times, a program digit and group names and clears the matching slots in m_propRec. The list
 * text is the only carrier of slot identity between the rebuild and the Edit or Delete handlers,
 * so its format, the order of strWeekDay and the rows of pnlArry must stay in step.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace SystemAdmin
{
    /// <summary>
    /// スケジュールタグ
    /// </summary>
    public class WizardScheduleUserCtrl : CommonWizardUserControl
    {
        #region ------------- ユーザーコントロール構成要素 -------------

        #region 列挙子
        /// <summary> 
        /// タイムテーブル内のラベルアイテム
        /// </summary>
        private enum eLabelTimeTable
        {
            /// <summary>
            /// Values are word IDs passed to GetWord.
            /// </summary>
            Dummy = 0, //!< ダミー
            /// <summary>
            /// Prefix of the edit dialog's title, followed directly by the row number; it is the
            /// same word ID as eLabelSchedule.NO.
            /// </summary>
            _elstNo = 30000121, //!< 連番
            /// <summary>
            /// Header of list column 2, which holds the "HH:MM - HH:MM" time text that Delete and
            /// Edit parse back.
            /// </summary>
            _elstTime = 10200023, //!<時間
            /// <summary>
            /// Header of list column 3, which holds the program text whose last character is read
            /// back as the program digit.
            /// </summary>
            _elstProgram = 201204, //!<プログラム           
        }

        /// <summary> 
        /// タイムテーブル内パネルの高さ
        /// </summary>
        private enum ePanelYHeight
        {
            Dummy = 0,//!< ダミー
            /// <summary>
            /// Bar height used by MovePanel; rows are 28 pixels high, so bars sit at y 7.
            /// </summary>
            SIZE_HEIGHT = 14,//!<  通常サイズ
        }

        /// <summary> 
        /// スケジュール情報で使用するコントロールの文字列種
        /// </summary>
        private enum eScheduleGetStringType
        {
            _eComString = 0,        //!<  本体(本体モデル)
            _eRecString = 1,        //!<  本体(タイプで一意の名前)
        }

        /// <summary> 
        /// タイムテーブル設定で使用するコントロールの文字列種
        /// </summary>
        private enum eTimeTableGetStringType
        {
            _eTimeTable_ComString = 0,        //!<  本体(本体モデル)
            _eTimeTable_RecString = 1,        //!<  本体(タイプで一意の名前)
        }

        /// <summary> 
        /// スケジュール情報内のラベルアイテム
        /// </summary>
        private enum eLabelSchedule
        {
            Dummy = 0,   //!< ダミー

            /// <summary>
            /// Text of the label beside cmbEventBuzzer, set once in the constructor.
            /// </summary>
            _elblEventBuzzer = 201200,  //!<  イベント内蔵ブザー

            /// <summary>
            /// Text of the header label above the schedule list and its buttons.
            /// </summary>
            _elblTimeTable = 201202,    //!<  タイムテーブル

            /// <summary>
            /// Same word ID as ButtonEditTimeTable, so both buttons get the same text.
            /// </summary>
            _elblEditProgram = 30000103, //!<  プログラムの編集

            /// <summary>
            /// Word shown in front of the row count in lblTimeTableSum, formatted as the word, two
            /// spaces, then the count.
            /// </summary>
            _elblTimeTableNo = 201224,  //!<  No
            /// <summary>
            /// Text of the Add button, which opens the edit dialog in add mode.
            /// </summary>
            ButtonAddTimeTable = 30000102, //!<  Add
            ButtonEditTimeTable = 30000103, //!<  Edit
            ButtonDeleteTimeTable = 30000104, //!<  Delete

            /// <summary>
            /// Same word ID as eLabelTimeTable._elstProgram; it labels the program combo, while the
            /// other value heads list column 3.
            /// </summary>
            lblProgram = 201204,        //!<  プログラム

            /// <summary>
            /// _elblMon to _elblExt must stay consecutive and in this order; the constructor reads
            /// _elblMon + i for i from 0 to 8.
            /// </summary>
            _elblMon = 10000281,        //!<  月
            _elblTue = 10000282,    //!<  火
            _elblWed = 10000283,    //!<  水
            _elblThu = 10000284,    //!<  木
            _elblFri = 10000285,    //!<  金
            _elblSat = 10000286,    //!<  土
            _elblSun = 10000287,    //!<  日
            _elblDaily = 10000288,  //!<  毎日
            /// <summary>
            /// Last of the nine group names, _elblMon + 8, and the final word the constructor loop
            /// reads into strWeekDay.
            /// </summary>
            _elblExt = 10000289,    //!<  外部録画
            /// <summary>
            /// Header of list column 0; same word ID as eLabelTimeTable._elstNo.
            /// </summary>
            NO = 30000121,    //!<  NO
        }
        #endregion 列挙子
        #region デザイナー関数

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// レコーダー名
        /// </summary>
        private System.Windows.Forms.Label lblNDRname;
        /// <summary>
        /// イベント内蔵ブザー
        /// </summary>
        private System.Windows.Forms.Label lblEventBuzzer;
        /// <summary>
        /// コンボボックス表示用パネル
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// タイムテーブル
        /// </summary>
        private System.Windows.Forms.Label lblTimeTable;
        /// <summary>
        /// タイムテーブル
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Delete
        /// </summary>
        private System.Windows.Forms.Button btnDelTimeTable;
        /// <summary>
        /// Edit
        /// </summary>
        private System.Windows.Forms.Button btnEditTimeTable;
        /// <summary>
        /// Add
        /// </summary>
        private System.Windows.Forms.Button btnAddTimeTable;
        /// <summary>
        /// タイムテーブル内ブザー鳴動プログラム一覧
        /// </summary>
        private System.Windows.Forms.ListView lstVwTimeTable;
        /// <summary>
        /// タイムテーブル登録件数
        /// </summary>
        private System.Windows.Forms.Label lblTimeTableSum;
        /// <summary>
        /// Dark cell at the left of the hour scale, above the column of group labels.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Hour scale row holding the 0:00, 6:00, 12:00 and 18:00 labels; it is 639 pixels wide
        /// like each bar row, so the labels sit over the same horizontal range that MovePanel maps
        /// the 24 hours onto.
        /// </summary>
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Row that holds the Monday bars; MovePanel also takes this panel's width and height as
        /// the scale and vertical centre for every row, so resizing it moves all bars.
        /// </summary>
        private System.Windows.Forms.Panel pnlBaseSize;
        /// <summary>
        /// Row that holds the external-recording bars, placed at y 540 below the daily row.
        /// </summary>
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// イベント内蔵ブザー時間１
        /// </summary>
        private ComboBoxExt cmbEventBuzzer;
        /// <summary>
        /// Row that holds the Tuesday bars, directly below pnlBaseSize.
        /// </summary>
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        /// <summary>
        /// 月
        /// </summary>
        private System.Windows.Forms.Label lblMon;
        /// <summary>
        /// 火
        /// </summary>
        private System.Windows.Forms.Label lblTue;
        /// <summary>
        /// 水
        /// </summary>
        private System.Windows.Forms.Label lblWed;
        /// <summary>
        /// 木
        /// </summary>
        private System.Windows.Forms.Label lblThu;
        /// <summary>
        /// 金
        /// </summary>
        private System.Windows.Forms.Label lblFri;
        /// <summary>
        /// 土
        /// </summary>
        private System.Windows.Forms.Label lblSat;
        /// <summary>
        /// 日
        /// </summary>
        private System.Windows.Forms.Label lblSun;
        /// <summary>
        /// 外部録画
        /// </summary>
        private System.Windows.Forms.Label lblExt;
        /// <summary>
        /// 表示時間：0：00
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 表示時間：18：00
        /// </summary>
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// 表示時間：12：00
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// 表示時間：6：00
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// 月曜日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlMonTbl1;
        /// <summary>
        /// 月曜日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlMonTbl5;
        /// <summary>
        /// 月曜日のパネル６
        /// </summary>
        private System.Windows.Forms.Panel pnlMonTbl6;
        /// <summary>
        /// 月曜日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlMonTbl4;
        /// <summary>
        /// 月曜日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlMonTbl3;
        /// <summary>
        /// 月曜日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlMonTbl2;
        /// <summary>
        /// 外部録画に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlExtTbl6;
        /// <summary>
        /// 外部録画のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlExtTbl1;
        /// <summary>
        /// 外部録画のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlExtTbl3;
        /// <summary>
        /// 外部録画のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlExtTbl5;
        /// <summary>
        /// 外部録画のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlExtTbl4;
        /// <summary>
        /// 外部録画のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlExtTbl2;
        /// <summary>
        /// 火曜日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlTueTbl6;
        /// <summary>
        /// 火曜日のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlTueTbl1;
        /// <summary>
        /// 火曜日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlTueTbl5;
        /// <summary>
        /// 火曜日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlTueTbl2;
        /// <summary>
        /// 火曜日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlTueTbl4;
        /// <summary>
        /// 火曜日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlTueTbl3;
        /// <summary>
        /// 水曜日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlWedTbl6;
        /// <summary>
        /// 水曜日のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlWedTbl1;
        /// <summary>
        /// 水曜日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlWedTbl3;
        /// <summary>
        /// 水曜日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlWedTbl5;
        /// <summary>
        /// 水曜日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlWedTbl4;
        /// <summary>
        /// 水曜日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlWedTbl2;
        /// <summary>
        /// 木曜日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlThuTbl6;
        /// <summary>
        /// 木曜日のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlThuTbl1;
        /// <summary>
        /// 木曜日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlThuTbl3;
        /// <summary>
        /// 木曜日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlThuTbl5;
        /// <summary>
        /// 木曜日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlThuTbl4;
        /// <summary>
        /// 木曜日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlThuTbl2;
        /// <summary>
        /// 金曜日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlFriTbl6;
        /// <summary>
        /// 金曜日のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlFriTbl1;
        /// <summary>
        /// 金曜日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlFriTbl3;
        /// <summary>
        /// 金曜日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlFriTbl5;
        /// <summary>
        /// 金曜日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlFriTbl4;
        /// <summary>
        /// 金曜日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlFriTbl2;
        /// <summary>
        /// 土曜日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlSatTbl6;
        /// <summary>
        /// 土曜日のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlSatTbl1;
        /// <summary>
        /// 土曜日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlSatTbl3;
        /// <summary>
        /// 土曜日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlSatTbl5;
        /// <summary>
        /// 土曜日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlSatTbl4;
        /// <summary>
        /// 土曜日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlSatTbl2;
        /// <summary>
        /// 日曜日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlSunTbl6;
        /// <summary>
        /// 日曜日のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlSunTbl1;
        /// <summary>
        /// 日曜日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlSunTbl3;
        /// <summary>
        /// 日曜日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlSunTbl5;
        /// <summary>
        /// 日曜日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlSunTbl4;
        /// <summary>
        /// 日曜日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlSunTbl2;
        /// <summary>
        /// Row that holds the daily bars, between the Sunday row and the external row.
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// 毎日に表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel pnlDailyTbl6;
        /// <summary>
        /// 毎日のパネル１
        /// </summary>
        private System.Windows.Forms.Panel pnlDailyTbl1;
        /// <summary>
        /// 毎日のパネル３
        /// </summary>
        private System.Windows.Forms.Panel pnlDailyTbl3;
        /// <summary>
        /// 毎日のパネル５
        /// </summary>
        private System.Windows.Forms.Panel pnlDailyTbl5;
        /// <summary>
        /// 毎日のパネル４
        /// </summary>
        private System.Windows.Forms.Panel pnlDailyTbl4;
        /// <summary>
        /// 毎日のパネル２
        /// </summary>
        private System.Windows.Forms.Panel pnlDailyTbl2;
        /// <summary>
        /// 毎日
        /// </summary>
        private System.Windows.Forms.Label lblDaily;
        /// <summary>
        /// プログラム設定
        /// </summary>
        private System.Windows.Forms.Label lblEventProgram;
        /// <summary>
        /// Holds the program combo and its edit button, beside lblEventProgram.
        /// </summary>
        private System.Windows.Forms.Panel panel19;
        /// <summary>
        /// プログラム設定プログラムNO
        /// </summary>
        private ComboBoxExt cmbSchProgram;
        /// <summary>
        /// プログラムの編集
        /// </summary>
        private System.Windows.Forms.Button btnEditSchProgam;
        #endregion デザイナー関数

        #region フィールド

        /// <summary>
        /// 表示中のレコーダー機器プロパティ
        /// </summary>
        protected PropRecorder m_propRec;
        /// <summary>
        /// カメラ機器プロパティ
        /// </summary>
        private PropCamera propCam;

        /// <summary>
        /// 色設定を作っておく。
        /// </summary>
        private System.Drawing.Color[] m_nPgColors = new System.Drawing.Color[]{
			System.Drawing.Color.FromArgb(178,172,103),
			System.Drawing.Color.FromArgb(84,150,138), System.Drawing.Color.FromArgb(187,102,146),
			System.Drawing.Color.FromArgb(73,103,164), System.Drawing.Color.FromArgb(188,134,58),
			System.Drawing.Color.FromArgb(194,110,87), System.Drawing.Color.FromArgb(136,108,206),
			System.Drawing.Color.FromArgb(111,134,184)
			};
        /// <summary>
        /// 曜日の一覧(ローカライズの結果、変わるかもしれないので準備しておく。)
        /// </summary>
        private string[] strWeekDay = new string[]{
                                                "月"		//!<  月
												, "火"		//!<  火
												, "水"		//!<  水
												, "木"		//!<  木
												, "金"		//!<  金
												, "土"		//!<  土
												, "日"		//!<  日
												, "毎日"	//!<  毎日
												, "外部録画" //!<  外部録画
												};
        /// <summary>
        /// パネルを配列でまとめて制御する（共通化）ため
        /// [0] = Mon,
        /// [1] = Tue,
        /// [2] = Wed,
        /// [3] = Thu,
        /// [4] = Fri,
        /// [5] = Sat,
        /// [6] = Sun
        /// [7] = Daily,
        /// [8] = Ext
        /// </summary>
        private System.Windows.Forms.Panel[][] pnlArry = new System.Windows.Forms.Panel[9][];

        #endregion フィールド

        #region デリゲート・イベント
        /// <summary>
        /// Builds the page in a fixed order: designer controls, localized texts, the group names in
        /// strWeekDay, a cleared form, the four list columns and finally the pnlArry rows. No
        /// recorder is loaded here; that waits until the page is shown.
        /// </summary>
        public WizardScheduleUserCtrl()
        {
            // Must run first, since every later statement reads or writes controls that it
            // creates.
            InitializeComponent();
            //--- 言語設定
            lblEventBuzzer.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblEventBuzzer);
            // The program combo's label takes the lblProgram word, and the edit button below takes
            // the same word as the Edit button of the list.
            lblEventProgram.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule.lblProgram);
            btnEditSchProgam.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblEditProgram);
            lblTimeTable.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblTimeTable);
            btnAddTimeTable.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule.ButtonAddTimeTable);
            btnEditTimeTable.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule.ButtonEditTimeTable);
            btnDelTimeTable.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule.ButtonDeleteTimeTable);
            // These label texts come from the same word IDs that the loop below copies into
            // strWeekDay, so a row label and the group names in list column 1 read alike.
            lblMon.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblMon);
            lblTue.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblTue);
            lblWed.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblWed);
            lblThu.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblThu);
            lblFri.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblFri);
            lblSat.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblSat);
            lblSun.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblSun);
            lblDaily.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblDaily);
            lblExt.Text = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblExt);
            // Word IDs _elblMon to _elblExt are consecutive, so _elblMon + i yields each group's
            // name in the order of strWeekDay. FindWeelDayIndex later matches list text against
            // these same localized strings.
            for (int i = 0; i < pnlArry.Length; i++)
            {
                //--- 曜日の言語置き換え
                strWeekDay[i] = CmnApp.WordCtrl.GetWord((uint)((int)eLabelSchedule._elblMon + i));
            }

            //--- フォームの初期化
            InitForm();

            // Column 0 holds the row number; widths are in pixels.
            string title = CmnApp.WordCtrl.GetWord((uint)eLabelSchedule.NO);
            // 列の追加
            lstVwTimeTable.Columns.Add(title, 35);

            // Column 1 holds the group names of the row. Delete and Edit read the columns by
            // position: 1 names, 2 time, 3 program.
            title = "";
            // The group-name column has no header text and is the widest, since merged rows list
            // several names joined by ", ".
            lstVwTimeTable.Columns.Add(title, 250);


            // Column 2 receives the "HH:MM - HH:MM" text built in ChangedSelectRecorder.
            title = CmnApp.WordCtrl.GetWord((uint)eLabelTimeTable._elstTime);
            lstVwTimeTable.Columns.Add(title, 100);

            // Column 3 receives the program text from MainApp.RecString for the slot's ProgramID.
            title = CmnApp.WordCtrl.GetWord((uint)eLabelTimeTable._elstProgram);
            lstVwTimeTable.Columns.Add(title, 100);

            // The weekday loops elsewhere use one index for pnlArry, strWeekDay and SchRecDay
            // alike, so these rows must keep the same order as the other two.
            pnlArry[(int)ImageRecDayNo.Mon] = new System.Windows.Forms.Panel[] { pnlMonTbl1 
                                                                            , pnlMonTbl2
                                                                            , pnlMonTbl3
                                                                            , pnlMonTbl4
                                                                            , pnlMonTbl5
                                                                            , pnlMonTbl6 };
            // Each row lists its panels in slot order 1 to 6, so pnlArry[group][slot] is the bar
            // for SchRecTime[slot] of that group; the order in which the designer added them to
            // their parent does not matter.
            pnlArry[(int)ImageRecDayNo.Tue] = new System.Windows.Forms.Panel[] { pnlTueTbl1
                                                                            , pnlTueTbl2
                                                                            , pnlTueTbl3
                                                                            , pnlTueTbl4
                                                                            , pnlTueTbl5
                                                                            , pnlTueTbl6 };
            pnlArry[(int)ImageRecDayNo.Wed] = new System.Windows.Forms.Panel[] {pnlWedTbl1 
                                                                            , pnlWedTbl2
                                                                            , pnlWedTbl3
                                                                            , pnlWedTbl4
                                                                            , pnlWedTbl5
                                                                            , pnlWedTbl6 };
            pnlArry[(int)ImageRecDayNo.Thu] = new System.Windows.Forms.Panel[] {pnlThuTbl1 
                                                                            , pnlThuTbl2
                                                                            , pnlThuTbl3
                                                                            , pnlThuTbl4
                                                                            , pnlThuTbl5
                                                                            , pnlThuTbl6 };
            pnlArry[(int)ImageRecDayNo.Fri] = new System.Windows.Forms.Panel[] {pnlFriTbl1 
                                                                            , pnlFriTbl2
                                                                            , pnlFriTbl3
                                                                            , pnlFriTbl4
                                                                            , pnlFriTbl5
                                                                            , pnlFriTbl6 };
            pnlArry[(int)ImageRecDayNo.Sat] = new System.Windows.Forms.Panel[] { pnlSatTbl1
                                                                            , pnlSatTbl2
                                                                            , pnlSatTbl3
                                                                            , pnlSatTbl4
                                                                            , pnlSatTbl5
                                                                            , pnlSatTbl6 };
            pnlArry[(int)ImageRecDayNo.Sun] = new System.Windows.Forms.Panel[] { pnlSunTbl1
                                                                            , pnlSunTbl2
                                                                            , pnlSunTbl3
                                                                            , pnlSunTbl4
                                                                            , pnlSunTbl5
                                                                            , pnlSunTbl6 };
            pnlArry[(int)ImageRecDayNo.Daily] = new System.Windows.Forms.Panel[] { pnlDailyTbl1
                                                                            , pnlDailyTbl2
                                                                            , pnlDailyTbl3
                                                                            , pnlDailyTbl4
                                                                            , pnlDailyTbl5
                                                                            , pnlDailyTbl6 };
            // Once this last row is set, InitForm and the timeline loop can index any of the nine
            // rows; before it, the rows are null.
            pnlArry[(int)ImageRecDayNo.Ext] = new System.Windows.Forms.Panel[] { pnlExtTbl1
                                                                            , pnlExtTbl2
                                                                            , pnlExtTbl3
                                                                            , pnlExtTbl4
                                                                            , pnlExtTbl5
                                                                            , pnlExtTbl6 };
            // Starts hidden, so ChangedSelectRecorder does nothing until the page is shown.
            this.Visible = false;
        }
        #endregion デリゲート・イベント

        #region 公開関数

        /// <summary>
        /// 選択しているページNO取得
        /// </summary>
        public override int GetPageNo()
        {
            // The wizard uses this number to identify the page as the Schedule page.
            return (int)MenuPageDevice.DevicePage.Schedule;
        }

        /// <summary>
        /// 保持している機器プロパティにユーザーコントロール内容を適用する
        /// 表示設定や、表示状態によては、内容の保障に多少時間がかかる可能性があるため、
        /// 多用途による利用は推奨しない。
        /// </summary>
        public override void ApplyDeviceProperty()
        {
            //--- 必須機器情報のチェック
            if (m_propRec == null)
            {
                // With no recorder there is nothing to write back.
                return;
            }

            //--- イベント内蔵ブザーを適用
            // The combo is empty when this recorder's model has no buzzer list (see
            // ChangedSelectRecorder); its stored value is then kept.
            if (cmbEventBuzzer.Items.Count > 0)
                m_propRec.EventBuzzer = cmbEventBuzzer.GetInternalVal();

            return;
        }
        #endregion 公開関数

        #region メソッド

        /// <summary>
        /// フォームの初期化
        /// </summary>
        protected void InitForm()
        {
            // Clears every value shown for a recorder, so the page looks empty until
            // ChangedSelectRecorder fills it again.
            lblNDRname.Text = string.Empty;
            // Both combos are given the internal value -1 before any recorder's options are in
            // their lists.
            cmbEventBuzzer.SetInternalVal(-1);
            cmbSchProgram.SetInternalVal(-1);
            // The program combo and its edit button stay off until ChangedSelectRecorder receives
            // a recorder and turns them on.
            cmbSchProgram.Enabled = false;
            btnEditSchProgam.Enabled = false;
            lstVwTimeTable.Items.Clear();
            // "/" is shown until a recorder's slot count replaces it.
            lblTimeTableSum.Text = "/";

            //--- タイムテーブルのパネルを全て非表示にする
            for (int weekday = 0; weekday < 9; weekday++)
            {
                // The constructor calls InitForm before it fills pnlArry, so the rows are still
                // null on that first call and have to be skipped.
                if (pnlArry[weekday] != null)
                {
                    // Each row holds six panels, one per slot.
                    for (int iTime = 0; iTime < pnlArry[weekday].Length; iTime++)
                    {
                        // Hidden bars are shown again only by ChkTimeTable during the next
                        // rebuild.
                        pnlArry[weekday][iTime].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 変更した接続機器情報適用メソッドのデリゲート
        /// <para>変更する情報は、Active状態のRecorderListItem</para>
        /// </summary>
        /// <param name="propRec">変更した機器プロパティ</param>
        public delegate void ChangedSelectRecorderDelegate(PropRecorder propRec);
        /// <summary>
        /// Single-argument form used by Shown and by the Add, Edit and Delete handlers; it always
        /// passes REC_APPLY_ALL to the full form.
        /// </summary>
        public void ChangedSelectRecorder(PropRecorder propRec)
        {
            ChangedSelectRecorder(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, propRec);
            return;
        }

        /// <summary>
        /// Reloads the whole page for propRec. It writes the previous recorder's buzzer value back,
        /// clears the list and fills both combos from the model's option lists. It then rebuilds
        /// the list rows, updates the count and name labels, and places and colours the bars. It
        /// throws SystemAdminException when an option list cannot be read; by then m_propRec
        /// already points at propRec.
        /// </summary>
        public void ChangedSelectRecorder(CommonDefine.eUpdateRecTypes updtTyp,PropRecorder propRec)
        {
            // Saved before the program combo is rebuilt, because Clear drops its selection.
            int iOldProg;
            bool isInit;
            // While hidden, nothing is loaded; Shown() calls this again once the page is
            // displayed.
            if (!this.Visible)
            {
				return;
            }

            //--- 初期化
            if (m_propRec != null)
            {
                //--- 現在の内容をレコードに適用
                //  レコードの内容をフォームへ反映する際に、
                //  レコードにアクセスして内容を変更したい場合があるため
                //  レコードの内容を変更するなら、下記メソッドを最初に呼ぶようにすること
                ApplyDeviceProperty();
            }

            //--- ブザー鳴動プログラム用
            iOldProg = cmbSchProgram.SelectedIndex;
            // isInit is true when no recorder was shown before or a different one is selected, as
            // decided by PropRecorder.Equals; the program combo then goes back to its first entry,
            // otherwise its previous position is kept.
            isInit = true;
            if(m_propRec != null)
                isInit = !(m_propRec.Equals(propRec));

            //--- 統一したいプロパティ情報を取得し、各コントロールに適用
            //--- ネットワークビデオレコーダ情報内容消去
            lstVwTimeTable.Items.Clear();

            //--- フォーカスを変更した機器プロパティに移す
            m_propRec = propRec;

            //--- チェック
            cmbEventBuzzer.Enabled = false;
            // With no recorder the list stays empty and the buzzer combo stays disabled; the other
            // controls keep their previous state.
            if (propRec == null)
            {
                return;
            }
            // Edit and Delete start off because the list was just cleared and has no selection;
            // Add starts on and is turned off later only when no slot is free.
            cmbEventBuzzer.Enabled = true;
            btnAddTimeTable.Enabled = true;
            btnEditTimeTable.Enabled = false;
            btnDelTimeTable.Enabled = false;
            btnEditSchProgam.Enabled = true;
            cmbSchProgram.Enabled = true;

            // The sizes and flag below are only handed to AddItem, together with the buzzer combo
            // and the recorder's buzzer value.
            int i;
            int iYsize = 0;
            int iXsize = 0;
            int AddFlg;
            int[] RecOptions = null;

            // One option reader serves both lookups below, the buzzer list and the program list.
            RecorderOptionControl recOptionControl = new RecorderOptionControl();

            // The option kind is stored in nDatType and passed to AddItem as an eSaOptionsRecorder
            // value.
            nDatType = (int)eSaOptionsRecorder.RobSchEvenNoList;

            //--- モデル別のコントロールサイズ設定
            if ((propRec.ModelNo == (int)ModelRecorder.WJ_HD150) || (propRec.ModelNo == (int)ModelRecorder.BB_HCE80))
            {

                // Per-model sizes for AddItem: WJ_HD150 and BB_HCE80 use 0 and 40, WJ_HD316 uses
                // 40 and 9, and WJ_HD616 uses 49 and 9.
                iYsize = 0;
                iXsize = 40;
            }
            else if (propRec.ModelNo == (int)ModelRecorder.WJ_HD316)
            {
                iYsize = 40;
                iXsize = 9;
            }
            else if (propRec.ModelNo == (int)ModelRecorder.WJ_HD616)
            {
                iYsize = 49;
                iXsize = 9;
            }
            else
            {
                // Models other than these three stop here, before the combos and the list are
                // filled; the buzzer combo is emptied so that the last recorder's value is not
                // shown or written back for this one.
                cmbEventBuzzer.Clear();
                return;
            }
            // The flag value 1 goes to AddItem unchanged.
            AddFlg = 1;
            //--- リストに追加
            AddItem((ModelRecorder)propRec.ModelNo, (eSaOptionsRecorder)nDatType, cmbEventBuzzer, iYsize, iXsize, propRec.EventBuzzer, AddFlg);

            // ブザー鳴動プログラムを取得
            if (!recOptionControl.GetOptionsByRecModel((int)CommonDefine.eOptionControlType.RobSchEvenNoList
                                                        , propRec.ModelNo
                                                        , ref RecOptions))
            {
                // A missing option list is raised as an exception rather than shown as an empty
                // combo.
                throw new SystemAdminException((int)AcErrorCode.CouldNotGetInformation);
            }
            // The combo is rebuilt from the model's option list, which drops any selection, so the
            // recorder's own value is restored after the loop.
            cmbEventBuzzer.Clear();
            // One combo entry per option value, with the text that MainApp.RecString gives for
            // this model and value.
            for (i = 0; i < RecOptions.Length; i++)
            {
                cmbEventBuzzer.Add(RecOptions[i], MainApp.RecString.GetString(
                   (ModelRecorder)m_propRec.ModelNo,
                                    eSaOptionsRecorder.RobSchEvenNoList,
                                    RecOptions[i]));
            }
            // Restores the recorder's own buzzer value after the rebuild, so ApplyDeviceProperty
            // writes back the same value unless the user changes it.
            cmbEventBuzzer.SetInternalVal(m_propRec.EventBuzzer);

            // プログラムの設定を取得
            if (!recOptionControl.GetOptionsByRecModel((int)CommonDefine.eOptionControlType.RobSchReProgNoList
                                                        , propRec.ModelNo
                                                        , ref RecOptions))
            {
                throw new SystemAdminException((int)AcErrorCode.CouldNotGetInformation);
            }
            // Rebuilt in the same way from the program option list, so the combo always matches
            // the current model.
            cmbSchProgram.Clear();
            for (i = 0; i < RecOptions.Length; i++)
            {
                cmbSchProgram.Add(RecOptions[i], MainApp.RecString.GetString(
                   (ModelRecorder)m_propRec.ModelNo,
                                    eSaOptionsRecorder.RobSchReProgNoList,
                                    RecOptions[i]));
            }

            if (isInit)
            {
                cmbSchProgram.SelectedIndex = 0;
            }
            else
            {
                cmbSchProgram.SelectedIndex = iOldProg;
            }

            // LVItem stays null until the first row is added; iCount numbers rows 1, 2, 3 in the
            // order they are added.
            ListViewItem LVItem = null;
            int iCount = 0;
            // Becomes true if any slot in any group is empty; with none, every slot is in use and
            // Add is turned off below.
            bool bPgEmpFlg = false;
            // Groups are scanned in order 0 to 8 and slots in order inside each group, so a row
            // takes the position of the first group and slot where its time and program appear.
            // For example, Mon slot 0 and Tue slot 2 both at 08:00 - 17:00 with program 0 give one
            // row " 1" naming Mon, Tue.
            for (int weekday = 0; weekday < 9; weekday++)
            {

                for (int iTime = 0; iTime < (int)ImageRecTimeNo.SchTimeMax; iTime++)
                {
                    // Empty slots add no row but mark that the recorder still has room for a new
                    // entry.
                    if (propRec.SchRecDay[weekday].SchRecTime[iTime].IsEmpty())
                    {
                        //--- 放置
                        bPgEmpFlg = true;
                    }
                    else
                    {
                        // The first non-empty slot always starts a new row; later slots are first
                        // compared with the rows already present.
                        if (lstVwTimeTable.Items.Count == 0)
                        {
                            //--- 追加(初回のみ)
                            string sTime;
                            string sWeekDay;
                            string sProgram;
                            // Each field is padded to two digits, so hour 8, minute 30, hour 17
                            // and minute 5 give "08:30 - 17:05", the exact text the parsers below
                            // expect.
                            sTime = String.Concat(new string[] {  
                                propRec.SchRecDay[weekday].SchRecTime[iTime].HourFrom.ToString("00"), ":"
                            , propRec.SchRecDay[weekday].SchRecTime[iTime].MinFrom.ToString("00"), " - "
                            , propRec.SchRecDay[weekday].SchRecTime[iTime].HourTo.ToString("00"), ":"
                            , propRec.SchRecDay[weekday].SchRecTime[iTime].MinTo.ToString("00")
                            });
                            // The localized name from strWeekDay, which FindWeelDayIndex can map
                            // back to this group index.
                            sWeekDay = this.strWeekDay[weekday];
                            // The program text is looked up from the slot's ProgramID; the
                            // digit-minus-one rule used when matching relies on how this text
                            // ends.
                            sProgram = MainApp.RecString.GetString(
                                (ModelRecorder)m_propRec.ModelNo,
                                eSaOptionsRecorder.RobSchReProgNoList,
                                propRec.SchRecDay[weekday].SchRecTime[iTime].ProgramID);
                            // Row numbers are right-aligned to width 2, e.g. " 3"; int.Parse and
                            // Convert.ToInt32 accept the leading space when reading them back.
                            LVItem = new ListViewItem(String.Format("{0,2:d}", ++iCount));
                            // Sub-items must stay in this order, since later code reads them by
                            // position: 1 names, 2 time, 3 program.
                            LVItem.SubItems.Add(sWeekDay);
                            LVItem.SubItems.Add(sTime);
                            LVItem.SubItems.Add(sProgram);
                            lstVwTimeTable.Items.Add(LVItem);
                        }
                        else
                        {
                            int nRow;
                            string tm;
                            string[] splitTime;
                            string sProgram;
                            int FrHour;
                            int ToHour;
                            int FrMin;
                            int ToMin;
                            int iProg;
                            // A row whose time and program already match this slot gets this
                            // group's name appended, so one row stands for the same slot across
                            // several groups. LVItem was set when the first row was added, so
                            // LVItem.ListView is lstVwTimeTable.
                            for (nRow = 0; nRow < lstVwTimeTable.Items.Count; nRow++)
                            {
                                tm = LVItem.ListView.Items[nRow].SubItems[2].Text;
                                // The time text has the form built above, so "08:30 - 17:05"
                                // splits on ':' into "08", "30 - 17" and "05", giving the start
                                // hour and the end minute. The middle part is split on spaces
                                // below into "30", "-" and "17" for the start minute and the end
                                // hour. List rows must keep exactly this format.
                                splitTime = tm.Split(':');               // 時間を「時」「分」に分離
                                FrHour = int.Parse(splitTime[0]);
                                ToMin = int.Parse(splitTime[2]);
                                splitTime = splitTime[1].Split(' ');       // 時間を「時」「分」に分離
                                FrMin = int.Parse(splitTime[0]);
                                ToHour = int.Parse(splitTime[2]);

                                sProgram = LVItem.ListView.Items[nRow].SubItems[3].Text;
                                // The program number is read from the last character of the
                                // program text, and the match below compares ProgramID with that
                                // digit minus one; a text ending in "3" matches ProgramID 2. Only
                                // one character is read, so this matching holds for ProgramID 0 to
                                // 8.
                                iProg = int.Parse(sProgram.Substring(sProgram.Length-1, 1));
                                // All five values must agree; a slot with the same times but
                                // another program gets its own row.
                                if ((propRec.SchRecDay[weekday].SchRecTime[iTime].HourFrom == FrHour)
                                    && (propRec.SchRecDay[weekday].SchRecTime[iTime].MinFrom == FrMin)
                                    && (propRec.SchRecDay[weekday].SchRecTime[iTime].HourTo == ToHour)
                                    && (propRec.SchRecDay[weekday].SchRecTime[iTime].MinTo == ToMin)
                                    && (propRec.SchRecDay[weekday].SchRecTime[iTime].ProgramID == iProg-1))
                                {
                                    // Group names are joined by ", "; Delete and Edit split on ','
                                    // and trim to recover each name, so a localized name must not
                                    // contain a comma.
                                    LVItem.ListView.Items[nRow].SubItems[1].Text += ", " + strWeekDay[weekday];
                                    // Stops at the first matching row, so a slot is added to one
                                    // row at most.
                                    break;
                                }
                            }
                            // Reaching the end of the rows without a break means nothing matched,
                            // so a new numbered row is added.
                            if (nRow == lstVwTimeTable.Items.Count)
                            {
                                // Same text as for the first row, so every row keeps one format
                                // for the parsers.
                                string sTime;
                                string sWeekDay;
                                sTime = String.Concat(new string[] {  
                                   propRec.SchRecDay[weekday].SchRecTime[iTime].HourFrom.ToString("00"), ":"
                                 , propRec.SchRecDay[weekday].SchRecTime[iTime].MinFrom.ToString("00"), " - "
                                 , propRec.SchRecDay[weekday].SchRecTime[iTime].HourTo.ToString("00"), ":"
                                 , propRec.SchRecDay[weekday].SchRecTime[iTime].MinTo.ToString("00")
                                 });
                                sWeekDay = this.strWeekDay[weekday];
                                sProgram = MainApp.RecString.GetString(
                                    (ModelRecorder)m_propRec.ModelNo,
                                    eSaOptionsRecorder.RobSchReProgNoList,
                                    propRec.SchRecDay[weekday].SchRecTime[iTime].ProgramID);
                                // The new row's number follows the last one given, so numbers stay
                                // consecutive from 1.
                                LVItem = new ListViewItem(String.Format("{0,2:d}", ++iCount));
                                LVItem.SubItems.Add(sWeekDay);
                                LVItem.SubItems.Add(sTime);
                                LVItem.SubItems.Add(sProgram);
                                lstVwTimeTable.Items.Add(LVItem);
                            }
                        }
                    }
                }

            }
            if (!bPgEmpFlg)
            {
                //--- タイムテーブルが全て設定済みなら、「追加」ボタンは、
                //--- 使えないようにする。
                btnAddTimeTable.Enabled = false;
            }
            //--- 登録件数を表示
            this.lblTimeTableSum.Text = String.Format("{0:s}  {1:d}"
                , CmnApp.WordCtrl.GetWord((uint)eLabelSchedule._elblTimeTableNo)
                , lstVwTimeTable.Items.Count);
            // The header shows the model and address text returned by ConvertRecModelIPName for
            // this recorder.
            lblNDRname.Text =CommonControl.ConvertRecModelIPName(m_propRec.ModelNo,m_propRec.IpAddrInfo);

            //--- 時間テーブル内のデータを取得する最大数
            int weekSize;
            // The loop below walks m_propRec, which is the same object as propRec at this point.
            int weekTimeSize;
            int weekday1;
            int iTime1;
            int iHourFrom;
            int iMiniFrom;
            int iHourTo;
            int MiniTo;
            int iProgNo;

            // The slot count is taken from group 0 and used for every group. Each pnlArry row
            // holds six panels, so the recorder's slot count must not exceed six and its group
            // count must not exceed nine.
            weekSize = m_propRec.SchRecDay.Length;
            weekTimeSize = m_propRec.SchRecDay[0].SchRecTime.Length;

            // Runs over the recorder's own group count rather than the fixed nine used for the
            // list.
            for (weekday1 = 0; weekday1 < weekSize; weekday1++)
            {
                for (iTime1 = 0; iTime1 < weekTimeSize; iTime1++)
                {
                    // Empty slots are read too; ChkTimeTable hides their panel, and only panels it
                    // shows are moved and coloured.
                    iHourFrom = m_propRec.SchRecDay[weekday1].SchRecTime[iTime1].HourFrom;    // 時間From
                    // Each of the four time fields is read whether or not the slot is empty,
                    // because ChkTimeTable also hides empty slots.
                    iMiniFrom = m_propRec.SchRecDay[weekday1].SchRecTime[iTime1].MinFrom;     // 分類From
                    iHourTo = m_propRec.SchRecDay[weekday1].SchRecTime[iTime1].HourTo;     // 時間To
                    MiniTo = m_propRec.SchRecDay[weekday1].SchRecTime[iTime1].MinTo;      // 分類To
                    // ProgramID indexes m_nPgColors, which holds eight colours, so it must lie in
                    // 0 to 7.
                    iProgNo = m_propRec.SchRecDay[weekday1].SchRecTime[iTime1].ProgramID;      // プログラムNO

                    //--- タイムテーブルチェック
                    if (ChkTimeTable(iHourFrom, iMiniFrom, iHourTo, MiniTo, pnlArry[weekday1][iTime1]))
                    {
                        //--- パネルの位置を時間軸上の位置に移動（X）
                        MovePanel(iHourFrom, iMiniFrom, iHourTo, MiniTo , pnlArry[weekday1][iTime1]);
                        //--- パネルの色を変更する
                        pnlArry[weekday1][iTime1].BackColor = m_nPgColors[iProgNo];
                    }
                }
            }



        }
        #endregion メソッド

        #region イベントハンドラ

        /// <summary>
        /// Load passes UpdateRecorder, which is not DeleteRecorder, so UpdateWizardPage goes on to
        /// ChangedSelectRecorder; that returns at once while the control is still hidden.
        /// </summary>
        private void WizardScheduleUserCtrl_Load(object sender, System.EventArgs e)
        {
			CommonDefine.eUpdateRecTypes updtTyp = CommonDefine.eUpdateRecTypes.UpdateRecorder;
            UpdateWizardPage(updtTyp, null);
        }

        /// <summary>
        /// ウィザードページの表示を更新する
        /// </summary>
        /// <param name="updtTyp"></param>
        /// <param name="chgInfo"></param>
        public override void UpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            // A deleted recorder clears the form and drops m_propRec without writing the combo
            // back to it.
            if (CommonDefine.eUpdateRecTypes.DeleteRecorder == updtTyp)
            {
                InitForm();
                m_propRec = null;
                return;
            }
            // The selected recorder is taken from the DevicesEntries menu page, cast to
            // MenuPageSchedule.
            MenuPageSchedule menuPage = (MenuPageSchedule)MainApp.MainForm.GetMenuPage((int)MenuPageNames.DevicesEntries);
            // The update type is passed on to the full ChangedSelectRecorder together with that
            // page's current recorder.
            ChangedSelectRecorder((CommonDefine.eUpdateRecTypes)updtTyp, menuPage.GetSelectedRecorder());

        }
        // ユーザーコントロール初期表示処理
        public override void Shown()
        {
            //--- カメラ情報設定タブの接続機器リストを更新するイベントを呼ぶ
            MenuPageSchedule menuPage = (MenuPageSchedule)MainApp.MainForm.GetMenuPage((int)MenuPageNames.DevicesEntries);
            // Without the menu page no recorder is loaded.
            if (menuPage == null)
            {
                return;
            }
            //--- 接続機器一覧の選択アイテムが変更したイベントを呼ぶ
            ChangedSelectRecorder(menuPage.GetSelectedRecorder());
        }


        /// <summary>
        /// I/F 曜日のIndexを取得
        /// </summary>
        /// <param name="weekday">曜日文字列</param>
        /// <returns>文字列配列位置</returns>
        int FindWeelDayIndex(string weekday)
        {
            // Returns the position in strWeekDay, which is also the group index into SchRecDay and
            // the checkbox arrays; -1 when no localized name matches.
            for (int i = 0; i < strWeekDay.GetUpperBound(0) + 1; i++)
            {
                // string.CompareTo compares with the current culture and returns 0 for equal text;
                // callers trim the names before passing them in.
                if (strWeekDay[i].CompareTo(weekday) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Event ApplyDeviceProperty - TIME TABLE - DEL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelTimeTable_Click(object sender, EventArgs e)
        {
            //--- 何もしない
            if (m_propRec == null)
            {
                return;
            }
            // The user confirms first; a No answer leaves the recorder and list unchanged.
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }

            // FocusedItem is null until a row has been chosen.
            if (lstVwTimeTable.Items.Count == 0 || lstVwTimeTable.FocusedItem == null)
            {
                return;
            }

            int j;
            string sTime;
            string sWeekDay;
            string sProgram;
            string[] splitProgram;
            string[] splitTime;
            int wdTmpCnt;
            int FrHour;
            int ToHour;
            int FrMin;
            int ToMin;
            int iProg;
            int weekday;
            int iTime;
            MenuPageSchedule menuPage;
            // All selected rows are handled, since Delete stays enabled for multi-select.
            int iCount = lstVwTimeTable.SelectedItems.Count;
            // Every selected row is handled before the list is rebuilt, so the rows read here
            // still match the recorder data as loaded.
            for ( int i = 0; i < iCount; i++ )
            {
                sTime = lstVwTimeTable.SelectedItems[i].SubItems[2].Text;
                // Same parse as in ChangedSelectRecorder: "08:30 - 17:05" gives FrHour 8 and ToMin
                // 5, then "30 - 17" gives FrMin 30 and ToHour 17.
                splitTime = sTime.Split(':');               // 時間を「時」「分」に分離
                FrHour = int.Parse(splitTime[0]);
                ToMin = int.Parse(splitTime[2]);
                splitTime = splitTime[1].Split(' ');       // 時間を「時」「分」に分離
                FrMin = int.Parse(splitTime[0]);
                ToHour = int.Parse(splitTime[2]);

                // The program digit comes from the last character of the row's program text, as in
                // ChangedSelectRecorder.
                sProgram = lstVwTimeTable.SelectedItems[i].SubItems[3].Text;
                iProg = int.Parse(sProgram.Substring(sProgram.Length - 1, 1));


                // A merged row reads, for example, "Mon, Tue"; each name leads back to one group.
                sWeekDay = lstVwTimeTable.SelectedItems[i].SubItems[1].Text;
                // 追加。カンマ付で保存されるので
                splitProgram = sWeekDay.Split(',');
                // One entry per group name listed in the row.
                wdTmpCnt = splitProgram.GetUpperBound(0) + 1;
                // Each group named in the row is cleared on its own, using that group's slot
                // array.
                for (j = 0; j < wdTmpCnt; j++)
                {
                    // The name is trimmed because ", " leaves a leading space after the split.
                    weekday = FindWeelDayIndex(splitProgram[j].Trim());

                    // Every slot in the group with the same times and program is cleared, not only
                    // the first one.
                    for (iTime = 0; iTime < (int)ImageRecTimeNo.SchTimeMax; iTime++)
                    {
                        if ((m_propRec.SchRecDay[weekday].SchRecTime[iTime].HourFrom == FrHour)
                            && (m_propRec.SchRecDay[weekday].SchRecTime[iTime].MinFrom == FrMin)
                            && (m_propRec.SchRecDay[weekday].SchRecTime[iTime].HourTo == ToHour)
                            && (m_propRec.SchRecDay[weekday].SchRecTime[iTime].MinTo == ToMin)
                            && (m_propRec.SchRecDay[weekday].SchRecTime[iTime].ProgramID == iProg - 1))
                        {
                            //--- 削除
                            m_propRec.SchRecDay[weekday].SchRecTime[iTime].HourFrom = 0;
                            // All-zero times are what ChkTimeTable treats as unset, so the cleared
                            // slot's panel is hidden on the next refresh.
                            m_propRec.SchRecDay[weekday].SchRecTime[iTime].MinFrom = 0;     // 分類
                            m_propRec.SchRecDay[weekday].SchRecTime[iTime].HourTo = 0;     // 時間
                            m_propRec.SchRecDay[weekday].SchRecTime[iTime].MinTo = 0;      // 分類
                            m_propRec.SchRecDay[weekday].SchRecTime[iTime].ProgramID = 0;      // プログラムNO
                        }
                    }
                }
            }
            //--- 最新の機器情報取得
            menuPage = (MenuPageSchedule)MainApp.MainForm.GetMenuPage((int)MenuPageNames.DevicesEntries);
            // Rebuilds the list and timeline from the recorder selected on the menu page;
            // ChangedSelectRecorder first writes the buzzer combo back to m_propRec.
            ChangedSelectRecorder(menuPage.GetSelectedRecorder());
            // These run after the refresh and so override the button states ChangedSelectRecorder
            // chose. The rebuilt list has no selection, so Edit and Delete start disabled.
            btnAddTimeTable.Enabled = true;
            btnEditTimeTable.Enabled = false;
            btnDelTimeTable.Enabled = false;
        }

        /// <summary>
        /// 画面初期化時の、チェックをONにし、入力不可にする項目がないか確認
        /// </summary>
        /// <param name="SubTimeTable">タイムテーブル編集フォーム</param>
        void CheckAllSet(EditSubScheduleTimeTableForm SubTimeTable)
        {
            int j;
            // Ten entries in group order, the last two both chkExt.
            CheckBox[] chkWeekDay = new CheckBox[]{ SubTimeTable.chkMon
                                                 , SubTimeTable.chkTue
                                                 , SubTimeTable.chkWed
                                                 , SubTimeTable.chkThu
                                                 , SubTimeTable.chkFri
                                                 , SubTimeTable.chkSat
                                                 , SubTimeTable.chkSun
                                                 , SubTimeTable.chkDaily
                                                 , SubTimeTable.chkExt
                                                 , SubTimeTable.chkExt
            };
            int iTime;
            int weekCnt = 0;
            // A group whose slots are all used is ticked and disabled; a group with a free slot is
            // enabled. Only the first nine entries of chkWeekDay are reached.
            for (int weekday = 0; weekday < 9; weekday++)
            {
                // The slot count is read per group here, while the list rebuild walks SchTimeMax
                // slots in each group.
                weekCnt = m_propRec.SchRecDay[weekday].SchRecTime.Length;
                for (iTime = 0; iTime < weekCnt; iTime++)
                {

                    if (m_propRec.SchRecDay[weekday].SchRecTime[iTime].IsEmpty())
                    {
                        // A group with a free slot is enabled and its search stops, which leaves
                        // iTime below weekCnt; its ticked state is left as the dialog set it.
                        chkWeekDay[weekday].Enabled = true;
                        break;
                    }

                }
                // The inner loop reaching weekCnt means no empty slot was found in this group.
                if (iTime == weekCnt)
                {
                    chkWeekDay[weekday].Checked = true;
                    chkWeekDay[weekday].Enabled = false;
                }
            }
            return;
        }

        /// <summary>
        /// タイムテーブル作成時のコンボボックスの初期化
        /// </summary>
        /// <param name="SubTimeTable">編集画面</param>
        void InitSubTimeTableComboBox(EditSubScheduleTimeTableForm SubTimeTable)
        {
            int i;
            int Bottom = 0;
            int Top = 0;
            // All four time combos are emptied first, so calling this twice on one dialog does not
            // repeat entries.
            SubTimeTable.cmbHourIn.Items.Clear();
            SubTimeTable.cmbHourOut.Items.Clear();
            SubTimeTable.cmbMiniIn.Items.Clear();
            SubTimeTable.cmbMiniOut.Items.Clear();
            // Start hours use the range 0 to 23.
            Bottom = 0;
            Top = 23;
            // Start hours run 0 to 23 and end hours 0 to 24 so a slot can end at midnight;
            // one-digit hours are padded with a space and minutes with a zero.
            for (i = Bottom; i <= Top; i++)
            {
                string sBuffer;
                if (10 > i)
                {
                    // One-digit hours get a leading space, so 5 is shown as " 5" and lines up with
                    // two-digit hours.
                    sBuffer = " " + i.ToString();
                }
                else
                {
                    sBuffer = i.ToString();
                }
                SubTimeTable.cmbHourIn.Items.Add(sBuffer);
            }
            // End hours go up to 24 so that a slot can end at 24:00; MovePanel accepts an end hour
            // of 24.
            Top = 24;
            for (i = Bottom; i <= Top; i++)
            {
                string sBuffer;
                if (10 > i)
                {
                    //--- １桁の場合は、先頭に半角スペースを入れる
                    sBuffer = " " + i.ToString();
                }
                else
                {
                    sBuffer = i.ToString();
                }
                SubTimeTable.cmbHourOut.Items.Add(sBuffer);
            }
            // Minutes 0 to 59, each shown with two digits, for example "05".
            Top = 59;
            for (i = Bottom; i <= Top; i++)
            {
                string sBuffer;
                if (10 > i)
                {
                    sBuffer = "0" + i.ToString();
                }
                else
                {
                    sBuffer = i.ToString();
                }
                // The start and end minute combos share the same texts, so index and minute value
                // agree in both.
                SubTimeTable.cmbMiniIn.Items.Add(sBuffer);
                SubTimeTable.cmbMiniOut.Items.Add(sBuffer);
            }
            // The dialog's program list comes from the same model option list as cmbSchProgram, so
            // a program keeps the same position in both.
            int[] RecOptions = null;
            RecorderOptionControl oRecordOption = new RecorderOptionControl();
            // プログラムの設定を取得
            if (!oRecordOption.GetOptionsByRecModel((int)CommonDefine.eOptionControlType.RobSchReProgNoList
                                                        , m_propRec.ModelNo
                                                        , ref RecOptions))
            {
                // An unreadable option list stops the dialog from being prepared and is raised to
                // the caller.
                throw new SystemAdminException((int)AcErrorCode.CouldNotGetInformation);
            }
            for (int iCount = 0; iCount < RecOptions.Length; iCount++)
            {
                // Each entry holds the option value and the RecString text for this model.
                SubTimeTable.cmbProgramName.Add(RecOptions[iCount], MainApp.RecString.GetString(
                   (ModelRecorder)m_propRec.ModelNo,
                                    eSaOptionsRecorder.RobSchReProgNoList,
                                    RecOptions[iCount]));
                
            }
            //--- プロパティに、序列ではなくプログラムNoを設定する
            SubTimeTable.cmbProgramName.SetInternalVal(RecOptions[0]);
        }

        /// <summary>
        /// タイムテーブルの追加ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTimeTable_Click(object sender, EventArgs e)
        {
            // The dialog gets the displayed recorder and the camera property to edit.
            EditSubScheduleTimeTableForm SubTimeTable = new EditSubScheduleTimeTableForm(m_propRec, this.propCam);
            int i;
            // itmNum defaults to 1, the number used when the list is empty.
            int itmNum = 1;
            int listNum = lstVwTimeTable.Items.Count;
            if (m_propRec == null)
            {
                return;
            }
            // Row numbers are checked against their positions; the first mismatch gives the number
            // for the new slot's title. With rows 1, 2 and 3 there is none, and the title uses 4.
            for (i = 0; i < listNum; i++)
            {
                // Row text such as " 3" converts to 3. With rows numbered 1 and 3, the check fails
                // at the second row and itmNum becomes 2.
                if ((i + 1) != Convert.ToInt32(lstVwTimeTable.Items[i].Text))
                {
                    itmNum = i + 1;
                    break;
                }
            }
            // The loop finished without a break, so i equals the row count; with three rows itmNum
            // is 4, and with an empty list it stays 1.
            if (i >= listNum)
            {
                itmNum = i + 1;
            }

            // The combos are filled before the index assignments below, since setting
            // SelectedIndex on an empty combo throws.
            InitSubTimeTableComboBox(SubTimeTable);
            // Index 0 gives 0:00 to 0:00 and the first program, so the dialog starts blank.
            SubTimeTable.cmbHourIn.SelectedIndex = 0;
            SubTimeTable.cmbMiniIn.SelectedIndex = 0;
            SubTimeTable.cmbHourOut.SelectedIndex = 0;
            SubTimeTable.cmbMiniOut.SelectedIndex = 0;
            SubTimeTable.cmbProgramName.SelectedIndex = 0;
            // Add sets 0 here and Edit sets 1.
            SubTimeTable.m_AddEditFlg = 0;

            // The title is the number word followed directly by itmNum, with no separator.
            SubTimeTable.Text = CmnApp.WordCtrl.GetWord((uint)eLabelTimeTable._elstNo) + itmNum.ToString();

            //--- 曜日チェックボックスのチェック状態
            CheckAllSet(SubTimeTable);

            // On OK the list and timeline are rebuilt from the recorder selected on the menu page.
            if (DialogResult.OK == SubTimeTable.ShowDialog())
            {
                //--- OKボタンを押したらタイムテーブル情報適用
                MenuPageSchedule menuPage = (MenuPageSchedule)MainApp.MainForm.GetMenuPage((int)MenuPageNames.DevicesEntries);
                ChangedSelectRecorder(menuPage.GetSelectedRecorder());
            }

        }

        /// <summary>
        /// Event ApplyDeviceProperty - TIME TABLE - EDIT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditTimeTable_Click(object sender, EventArgs e)
        {
            string sTime;
            string sWeekDay;
            string sProgram;
            string[] splitTime;
            string[] wdTmp;
            int wdTmpCnt;
            int FrHour;
            int ToHour;
            int FrMin;
            int ToMin;
            int iProg;
            int index;

            // The dialog gets the displayed recorder and the camera property, as in Add.
            EditSubScheduleTimeTableForm SubTimeTable = new EditSubScheduleTimeTableForm(m_propRec, this.propCam);

            // Nine checkboxes in the order of strWeekDay, so FindWeelDayIndex results index them
            // directly.
            CheckBox[] tmpObj = new CheckBox[] { SubTimeTable.chkMon
                                                , SubTimeTable.chkTue
                                                , SubTimeTable.chkWed
                                                , SubTimeTable.chkThu
                                                , SubTimeTable.chkFri
                                                , SubTimeTable.chkSat
                                                , SubTimeTable.chkSun
                                                , SubTimeTable.chkDaily
                                                , SubTimeTable.chkExt
            };
            if (m_propRec == null)
            {
                return;
            }
            // FocusedItem is null until a row has been chosen, and then there is nothing to edit.
            if (lstVwTimeTable.Items.Count == 0 || lstVwTimeTable.FocusedItem == null)
            {
                return;
            }


            // Edit is only enabled with exactly one selected row, so the first selected item is
            // the row being edited.
            sTime = lstVwTimeTable.SelectedItems[0].SubItems[2].Text;
            splitTime = sTime.Split(':');               // 時間を「時」「分」に分離
            FrHour = int.Parse(splitTime[0]);
            ToMin = int.Parse(splitTime[2]);
            splitTime = splitTime[1].Split(' ');       // 時間を「時」「分」に分離
            FrMin = int.Parse(splitTime[0]);
            ToHour = int.Parse(splitTime[2]);

            sProgram = lstVwTimeTable.SelectedItems[0].SubItems[3].Text;
            // The last character is the program digit, which the combo index and m_iProgNo below
            // are derived from.
            iProg = int.Parse(sProgram.Substring(sProgram.Length - 1, 1));

            sWeekDay = lstVwTimeTable.SelectedItems[0].SubItems[1].Text;
            // 追加。カンマ付で保存されるので
            wdTmp = sWeekDay.Split(',');
            // One entry per group name in the row, for example 2 for "Mon, Tue".
            wdTmpCnt = wdTmp.GetUpperBound(0) + 1;

            //--- 曜日チェックボックスのチェック状態
            CheckAllSet(SubTimeTable);

            // CheckAllSet has disabled every group whose slots are all in use, which includes the
            // groups of the row being edited; they are ticked and enabled again so the slot can be
            // taken off them.
            for ( int i = 0; i < wdTmpCnt; i++ )
            {
                // Trimmed for the same reason as in Delete: the names are joined with ", ".
                index = FindWeelDayIndex(wdTmp[i].Trim());
                tmpObj[index].Checked = true;
                tmpObj[index].Enabled = true;
            }

            int itmNum = 1;
            // The row number, read back despite its leading space, becomes part of the dialog
            // title.
            itmNum = int.Parse(lstVwTimeTable.SelectedItems[0].SubItems[0].Text);

            // The title is the number word followed by the row's own number, so an edited entry
            // keeps its number.
            SubTimeTable.Text = CmnApp.WordCtrl.GetWord((uint)eLabelTimeTable._elstNo) + itmNum.ToString();

            // The combo boxes are filled before the indexes are set, because
            // InitSubTimeTableComboBox clears their items first.
            InitSubTimeTableComboBox(SubTimeTable);
            // Each hour and minute list starts at 0 and steps by 1, so the index equals the value;
            // hour 17 is index 17.
            SubTimeTable.cmbHourIn.SelectedIndex = SubTimeTable.m_iFromHour = FrHour;
            // Minute lists start at "00" with step 1, so minute 30 is index 30.
            SubTimeTable.cmbMiniIn.SelectedIndex = SubTimeTable.m_iFromMin = FrMin;
            // The end-hour list runs 0 to 24, so an end of 24:00 is index 24.
            SubTimeTable.cmbHourOut.SelectedIndex = SubTimeTable.m_iToHour = ToHour;
            SubTimeTable.cmbMiniOut.SelectedIndex = SubTimeTable.m_iToMin = ToMin;
            // The program position is the displayed digit minus one, the same relation used when
            // matching ProgramID; m_iProgNo keeps the digit itself.
            SubTimeTable.cmbProgramName.SelectedIndex = iProg - 1;
            // The dialog also receives the values it started with in its m_ fields, next to the
            // combo positions.
            SubTimeTable.m_iProgNo = iProg;
            SubTimeTable.m_AddEditFlg = 1;

            if (DialogResult.OK == SubTimeTable.ShowDialog())
            {
                //--- OKボタンを押したらタイムテーブル情報適用
                MenuPageSchedule menuPage = (MenuPageSchedule)MainApp.MainForm.GetMenuPage((int)MenuPageNames.DevicesEntries);
                // The list and timeline are rebuilt only after OK; Cancel leaves the page as it
                // was.
                ChangedSelectRecorder(menuPage.GetSelectedRecorder());
            }
        }

        /// <summary>
        /// 曜日ブロックチェック
        /// </summary>
        /// <param name="iHourFrom">開始時刻</param>
        /// <param name="iMiniFrom">開始分</param>
        /// <param name="iHourTo">終了時刻</param>
        /// <param name="MiniTo">終了分</param>
        /// <param name="pName">ブロックパネルオブジェクト</param>
        /// <returns>パネルを表示する場合 true</returns>
        public static bool ChkTimeTable(int iHourFrom, int iMiniFrom, int iHourTo, int MiniTo, Panel pName)
        {
            // A null panel shows a warning and nothing is hidden or shown.
            if (pName == null)
            {
                //--- 想定外の例外受け取り
                MessageBox.Show("Bad param. WizardScheduleUserCtrl.ChkTimeTable", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returns false so that the caller neither moves nor colours the panel.
                return false;
            }
            //--- すべての時間からデータが全て0（未設定）なら、パネルを表示しない
            if (iHourFrom == 0 && iMiniFrom == 0 && iHourTo == 0 && MiniTo == 0)
            {
                // A slot with all four time fields zero counts as unset and its panel is hidden,
                // so a 00:00 - 00:00 slot is never drawn. Visibility is set here as a side effect
                // of the check.
                pName.Visible = false;
                return false;
            }
            else
            {
                // Any non-zero field shows the panel; for example 00:00 - 00:30 is drawn, because
                // MinTo is 30.
                pName.Visible = true;
                return true;
            }
        }

        /// <summary>
        /// パネル移動(設定による座標移動）
        /// </summary>
        /// <param name="iHourFrom">開始時刻パラメタ</param>
        /// <param name="iMiniFrom">開始分パラメタ</param>
        /// <param name="iHourTo">終了時刻パラメタ</param>
        /// <param name="MiniTo">終了分パラメタ</param>
        /// <param name="pName">パネルオブジェクト</param>
        public bool MovePanel(int iHourFrom, int iMiniFrom, int iHourTo, int MiniTo, Panel pName)
        {
            // A null panel is reported in a message box and nothing is moved.
            if (pName == null)
            {
                //--- 想定外の例外受け取り
                MessageBox.Show("Bad param. WizardScheduleUserCtrl.MovePanel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            
            //--- パラメータチェック
			if ( 0 <= iHourFrom && iHourFrom <=  23 &&
				 0 <= iMiniFrom && iMiniFrom <=  59 &&
				 0 <= iHourTo   && iHourTo   <=  24 &&
				 0 <= MiniTo    && MiniTo    <=  59 )
            {
                // One scale serves all nine rows because each row panel is as wide as pnlBaseSize.
                // With the designed width of 639 this is 639 / 1440 = 0.44375 pixels per minute.
                double dBaseXscale = (double)this.pnlBaseSize.Size.Width / (24 * 60);
                //--- パネルの位置を求める。
                int iLocX = (int)(dBaseXscale * (iHourFrom * 60 + iMiniFrom));      // X位置
                // Row height 28 minus bar height 14, halved, puts every bar at y 7 whatever height
                // the designer gave the panel.
                int iLocY = (this.pnlBaseSize.Height - (int)ePanelYHeight.SIZE_HEIGHT) / 2;   // Y位置は中央
                //--- パネルのサイズを求める。
                int iSizeX = (int)(dBaseXscale * (iHourTo * 60 + MiniTo) - iLocX); // パネル長さ
                // The height is fixed, so every bar is 14 pixels high whatever size the designer
                // gave the panel.
                int iSizeY = (int)ePanelYHeight.SIZE_HEIGHT;                  // パネル高さは固定
                //--- パネルの移動
                pName.Location = new Point(iLocX, iLocY);
                // For 08:30 - 17:05 at width 639, the start is 510 minutes times 0.44375, or 226.
                // The end is 1025 minutes, or 454.84, so the width is 454.84 minus 226, cast to
                // 228. An end of 24:00 reaches x 639, the right edge.
                pName.Size = new Size(iSizeX, iSizeY);
                // ChangedSelectRecorder does not read this result; it colours the panel whichever
                // value comes back.
                return true;
            }
            else
            {
                //--- 想定外の例外受け取り
                return false;
            }
        }

        /// <summary>
        /// ボタンコントロール
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwTimeTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a sender or event data there is no list to read, and the buttons keep their
            // state.
            if (sender == null || e == null)
            {
                return;
            }
            // Only a sender of exactly type ListView is handled; a derived type is ignored.
            if (sender.GetType() != typeof(System.Windows.Forms.ListView))
            {
                return;
            }
            ListView tmpL = (System.Windows.Forms.ListView)sender;
            bool bEnb = false;
            // Any selection turns on both Edit and Delete; with none, both are off, matching the
            // state after a rebuild.
            if (0 < tmpL.SelectedItems.Count)
            {
                bEnb = true;
            }
            btnEditTimeTable.Enabled = bEnb;
            btnDelTimeTable.Enabled = bEnb;
            // Edit reads only the first selected row, so it is off for multi-select; Delete
            // handles every selected row.
            if (1 < tmpL.SelectedItems.Count)
            {
                btnEditTimeTable.Enabled = false;
            }
        }

        /// <summary>
        /// プログラムの編集ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditSchProgam_Click(object sender, EventArgs e)
        {
            // The program's value, not its list position, is passed to the editor.
            int iProgNo = this.cmbSchProgram.GetInternalVal();
            // The dialog gets the displayed recorder, the camera property and the program value
            // chosen in cmbSchProgram.
            EditSubScheduleProgramListForm SubProgList = new EditSubScheduleProgramListForm(this.m_propRec, this.propCam, iProgNo);
            // Neither result refreshes this page.
            if (DialogResult.Cancel == SubProgList.ShowDialog())
            {
                //--- 何もしない
                return;
            }
        }
        #endregion イベントハンドラ

        #region シーケンス
        #endregion シーケンス

        #region リソース破棄
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the child controls are disposed by the
            // base class through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, whether or not disposing is true, so the base control can release its
            // own resources.
            base.Dispose(disposing);
        }
        #endregion リソース破棄
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNDRname = new System.Windows.Forms.Label();
            this.lblEventBuzzer = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbEventBuzzer = new ComboBoxExt();
            this.lblTimeTable = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTimeTableSum = new System.Windows.Forms.Label();
            this.btnDelTimeTable = new System.Windows.Forms.Button();
            this.btnEditTimeTable = new System.Windows.Forms.Button();
            this.lstVwTimeTable = new System.Windows.Forms.ListView();
            this.btnAddTimeTable = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlBaseSize = new System.Windows.Forms.Panel();
            this.pnlMonTbl6 = new System.Windows.Forms.Panel();
            this.pnlMonTbl5 = new System.Windows.Forms.Panel();
            this.pnlMonTbl4 = new System.Windows.Forms.Panel();
            this.pnlMonTbl3 = new System.Windows.Forms.Panel();
            this.pnlMonTbl2 = new System.Windows.Forms.Panel();
            this.pnlMonTbl1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnlExtTbl6 = new System.Windows.Forms.Panel();
            this.pnlExtTbl1 = new System.Windows.Forms.Panel();
            this.pnlExtTbl3 = new System.Windows.Forms.Panel();
            this.pnlExtTbl5 = new System.Windows.Forms.Panel();
            this.pnlExtTbl4 = new System.Windows.Forms.Panel();
            this.pnlExtTbl2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pnlTueTbl6 = new System.Windows.Forms.Panel();
            this.pnlTueTbl1 = new System.Windows.Forms.Panel();
            this.pnlTueTbl5 = new System.Windows.Forms.Panel();
            this.pnlTueTbl2 = new System.Windows.Forms.Panel();
            this.pnlTueTbl4 = new System.Windows.Forms.Panel();
            this.pnlTueTbl3 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnlWedTbl6 = new System.Windows.Forms.Panel();
            this.pnlWedTbl1 = new System.Windows.Forms.Panel();
            this.pnlWedTbl3 = new System.Windows.Forms.Panel();
            this.pnlWedTbl5 = new System.Windows.Forms.Panel();
            this.pnlWedTbl4 = new System.Windows.Forms.Panel();
            this.pnlWedTbl2 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlThuTbl6 = new System.Windows.Forms.Panel();
            this.pnlThuTbl1 = new System.Windows.Forms.Panel();
            this.pnlThuTbl3 = new System.Windows.Forms.Panel();
            this.pnlThuTbl5 = new System.Windows.Forms.Panel();
            this.pnlThuTbl4 = new System.Windows.Forms.Panel();
            this.pnlThuTbl2 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pnlFriTbl6 = new System.Windows.Forms.Panel();
            this.pnlFriTbl1 = new System.Windows.Forms.Panel();
            this.pnlFriTbl3 = new System.Windows.Forms.Panel();
            this.pnlFriTbl5 = new System.Windows.Forms.Panel();
            this.pnlFriTbl4 = new System.Windows.Forms.Panel();
            this.pnlFriTbl2 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnlSatTbl6 = new System.Windows.Forms.Panel();
            this.pnlSatTbl1 = new System.Windows.Forms.Panel();
            this.pnlSatTbl3 = new System.Windows.Forms.Panel();
            this.pnlSatTbl5 = new System.Windows.Forms.Panel();
            this.pnlSatTbl4 = new System.Windows.Forms.Panel();
            this.pnlSatTbl2 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.pnlSunTbl6 = new System.Windows.Forms.Panel();
            this.pnlSunTbl1 = new System.Windows.Forms.Panel();
            this.pnlSunTbl3 = new System.Windows.Forms.Panel();
            this.pnlSunTbl5 = new System.Windows.Forms.Panel();
            this.pnlSunTbl4 = new System.Windows.Forms.Panel();
            this.pnlSunTbl2 = new System.Windows.Forms.Panel();
            this.lblMon = new System.Windows.Forms.Label();
            this.lblTue = new System.Windows.Forms.Label();
            this.lblWed = new System.Windows.Forms.Label();
            this.lblThu = new System.Windows.Forms.Label();
            this.lblFri = new System.Windows.Forms.Label();
            this.lblSat = new System.Windows.Forms.Label();
            this.lblSun = new System.Windows.Forms.Label();
            this.lblExt = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlDailyTbl6 = new System.Windows.Forms.Panel();
            this.pnlDailyTbl1 = new System.Windows.Forms.Panel();
            this.pnlDailyTbl3 = new System.Windows.Forms.Panel();
            this.pnlDailyTbl5 = new System.Windows.Forms.Panel();
            this.pnlDailyTbl4 = new System.Windows.Forms.Panel();
            this.pnlDailyTbl2 = new System.Windows.Forms.Panel();
            this.lblDaily = new System.Windows.Forms.Label();
            this.lblEventProgram = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnEditSchProgam = new System.Windows.Forms.Button();
            this.cmbSchProgram = new ComboBoxExt();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlBaseSize.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel19.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNDRname
            // 
            this.lblNDRname.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.lblNDRname.ForeColor = System.Drawing.Color.White;
            this.lblNDRname.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNDRname.Location = new System.Drawing.Point(13, 1);
            this.lblNDRname.Name = "lblNDRname";
            this.lblNDRname.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNDRname.Size = new System.Drawing.Size(712, 33);
            this.lblNDRname.TabIndex = 0;
            this.lblNDRname.Text = "  ";
            this.lblNDRname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEventBuzzer
            // 
            this.lblEventBuzzer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblEventBuzzer.ForeColor = System.Drawing.Color.White;
            this.lblEventBuzzer.Location = new System.Drawing.Point(13, 44);
            this.lblEventBuzzer.Name = "lblEventBuzzer";
            this.lblEventBuzzer.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblEventBuzzer.Size = new System.Drawing.Size(270, 32);
            this.lblEventBuzzer.TabIndex = 2;
            this.lblEventBuzzer.Text = "EventBuzzer";
            this.lblEventBuzzer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel1.Controls.Add(this.cmbEventBuzzer);
            this.panel1.Location = new System.Drawing.Point(283, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 32);
            this.panel1.TabIndex = 0;
            // 
            // cmbEventBuzzer
            // 
            this.cmbEventBuzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventBuzzer.FormattingEnabled = true;
            this.cmbEventBuzzer.Location = new System.Drawing.Point(19, 5);
            this.cmbEventBuzzer.Name = "cmbEventBuzzer";
            this.cmbEventBuzzer.Size = new System.Drawing.Size(171, 20);
            this.cmbEventBuzzer.TabIndex = 0;
            // 
            // lblTimeTable
            // 
            this.lblTimeTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblTimeTable.ForeColor = System.Drawing.Color.White;
            this.lblTimeTable.Location = new System.Drawing.Point(13, 115);
            this.lblTimeTable.Name = "lblTimeTable";
            this.lblTimeTable.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTimeTable.Size = new System.Drawing.Size(712, 30);
            this.lblTimeTable.TabIndex = 4;
            this.lblTimeTable.Text = "TimeTable";
            this.lblTimeTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel2.Controls.Add(this.lblTimeTableSum);
            this.panel2.Controls.Add(this.btnDelTimeTable);
            this.panel2.Controls.Add(this.btnEditTimeTable);
            this.panel2.Controls.Add(this.lstVwTimeTable);
            this.panel2.Controls.Add(this.btnAddTimeTable);
            this.panel2.Location = new System.Drawing.Point(13, 143);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(712, 145);
            this.panel2.TabIndex = 1;
            // 
            // lblTimeTableSum
            // 
            this.lblTimeTableSum.AutoSize = true;
            this.lblTimeTableSum.Location = new System.Drawing.Point(7, 127);
            this.lblTimeTableSum.Name = "lblTimeTableSum";
            this.lblTimeTableSum.Size = new System.Drawing.Size(0, 12);
            this.lblTimeTableSum.TabIndex = 5;
            // 
            // btnDelTimeTable
            // 
            this.btnDelTimeTable.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelTimeTable.Enabled = false;
            this.btnDelTimeTable.Location = new System.Drawing.Point(625, 79);
            this.btnDelTimeTable.Name = "btnDelTimeTable";
            this.btnDelTimeTable.Size = new System.Drawing.Size(75, 23);
            this.btnDelTimeTable.TabIndex = 3;
            this.btnDelTimeTable.Text = "DELL";
            this.btnDelTimeTable.UseVisualStyleBackColor = true;
            this.btnDelTimeTable.Click += new System.EventHandler(this.btnDelTimeTable_Click);
            // 
            // btnEditTimeTable
            // 
            this.btnEditTimeTable.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditTimeTable.Enabled = false;
            this.btnEditTimeTable.Location = new System.Drawing.Point(625, 42);
            this.btnEditTimeTable.Name = "btnEditTimeTable";
            this.btnEditTimeTable.Size = new System.Drawing.Size(75, 23);
            this.btnEditTimeTable.TabIndex = 2;
            this.btnEditTimeTable.Text = "Edit";
            this.btnEditTimeTable.UseVisualStyleBackColor = true;
            this.btnEditTimeTable.Click += new System.EventHandler(this.btnEditTimeTable_Click);
            // 
            // lstVwTimeTable
            // 
            this.lstVwTimeTable.BackColor = System.Drawing.Color.White;
            this.lstVwTimeTable.BackgroundImageTiled = true;
            this.lstVwTimeTable.FullRowSelect = true;
            this.lstVwTimeTable.HideSelection = false;
            this.lstVwTimeTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwTimeTable.Location = new System.Drawing.Point(5, 1);
            this.lstVwTimeTable.Name = "lstVwTimeTable";
            this.lstVwTimeTable.Size = new System.Drawing.Size(610, 120);
            this.lstVwTimeTable.TabIndex = 0;
            this.lstVwTimeTable.UseCompatibleStateImageBehavior = false;
            this.lstVwTimeTable.View = System.Windows.Forms.View.Details;
            this.lstVwTimeTable.SelectedIndexChanged += new System.EventHandler(this.lstVwTimeTable_SelectedIndexChanged);
            // 
            // btnAddTimeTable
            // 
            this.btnAddTimeTable.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddTimeTable.Enabled = false;
            this.btnAddTimeTable.Location = new System.Drawing.Point(625, 5);
            this.btnAddTimeTable.Name = "btnAddTimeTable";
            this.btnAddTimeTable.Size = new System.Drawing.Size(75, 23);
            this.btnAddTimeTable.TabIndex = 1;
            this.btnAddTimeTable.Text = "ADD";
            this.btnAddTimeTable.UseVisualStyleBackColor = true;
            this.btnAddTimeTable.Click += new System.EventHandler(this.btnAddTimeTable_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.panel3.Location = new System.Drawing.Point(13, 293);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(71, 21);
            this.panel3.TabIndex = 6;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Location = new System.Drawing.Point(86, 293);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(639, 21);
            this.panel6.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(464, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "18:00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(305, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "12:00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(146, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "6:00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "0:00";
            // 
            // pnlBaseSize
            // 
            this.pnlBaseSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlBaseSize.Controls.Add(this.pnlMonTbl6);
            this.pnlBaseSize.Controls.Add(this.pnlMonTbl5);
            this.pnlBaseSize.Controls.Add(this.pnlMonTbl4);
            this.pnlBaseSize.Controls.Add(this.pnlMonTbl3);
            this.pnlBaseSize.Controls.Add(this.pnlMonTbl2);
            this.pnlBaseSize.Controls.Add(this.pnlMonTbl1);
            this.pnlBaseSize.Location = new System.Drawing.Point(86, 314);
            this.pnlBaseSize.Name = "pnlBaseSize";
            this.pnlBaseSize.Size = new System.Drawing.Size(639, 28);
            this.pnlBaseSize.TabIndex = 10;
            // 
            // pnlMonTbl6
            // 
            this.pnlMonTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlMonTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlMonTbl6.Name = "pnlMonTbl6";
            this.pnlMonTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlMonTbl6.TabIndex = 1;
            this.pnlMonTbl6.Visible = false;
            // 
            // pnlMonTbl5
            // 
            this.pnlMonTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlMonTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlMonTbl5.Name = "pnlMonTbl5";
            this.pnlMonTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlMonTbl5.TabIndex = 1;
            this.pnlMonTbl5.Visible = false;
            // 
            // pnlMonTbl4
            // 
            this.pnlMonTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlMonTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlMonTbl4.Name = "pnlMonTbl4";
            this.pnlMonTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlMonTbl4.TabIndex = 1;
            this.pnlMonTbl4.Visible = false;
            // 
            // pnlMonTbl3
            // 
            this.pnlMonTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlMonTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlMonTbl3.Name = "pnlMonTbl3";
            this.pnlMonTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlMonTbl3.TabIndex = 1;
            this.pnlMonTbl3.Visible = false;
            // 
            // pnlMonTbl2
            // 
            this.pnlMonTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlMonTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlMonTbl2.Name = "pnlMonTbl2";
            this.pnlMonTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlMonTbl2.TabIndex = 1;
            this.pnlMonTbl2.Visible = false;
            // 
            // pnlMonTbl1
            // 
            this.pnlMonTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlMonTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlMonTbl1.Name = "pnlMonTbl1";
            this.pnlMonTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlMonTbl1.TabIndex = 0;
            this.pnlMonTbl1.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel8.Controls.Add(this.pnlExtTbl6);
            this.panel8.Controls.Add(this.pnlExtTbl1);
            this.panel8.Controls.Add(this.pnlExtTbl3);
            this.panel8.Controls.Add(this.pnlExtTbl5);
            this.panel8.Controls.Add(this.pnlExtTbl4);
            this.panel8.Controls.Add(this.pnlExtTbl2);
            this.panel8.Location = new System.Drawing.Point(86, 540);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(639, 28);
            this.panel8.TabIndex = 11;
            // 
            // pnlExtTbl6
            // 
            this.pnlExtTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlExtTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlExtTbl6.Name = "pnlExtTbl6";
            this.pnlExtTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlExtTbl6.TabIndex = 10;
            this.pnlExtTbl6.Visible = false;
            // 
            // pnlExtTbl1
            // 
            this.pnlExtTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlExtTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlExtTbl1.Name = "pnlExtTbl1";
            this.pnlExtTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlExtTbl1.TabIndex = 8;
            this.pnlExtTbl1.Visible = false;
            // 
            // pnlExtTbl3
            // 
            this.pnlExtTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlExtTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlExtTbl3.Name = "pnlExtTbl3";
            this.pnlExtTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlExtTbl3.TabIndex = 11;
            this.pnlExtTbl3.Visible = false;
            // 
            // pnlExtTbl5
            // 
            this.pnlExtTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlExtTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlExtTbl5.Name = "pnlExtTbl5";
            this.pnlExtTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlExtTbl5.TabIndex = 12;
            this.pnlExtTbl5.Visible = false;
            // 
            // pnlExtTbl4
            // 
            this.pnlExtTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlExtTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlExtTbl4.Name = "pnlExtTbl4";
            this.pnlExtTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlExtTbl4.TabIndex = 13;
            this.pnlExtTbl4.Visible = false;
            // 
            // pnlExtTbl2
            // 
            this.pnlExtTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlExtTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlExtTbl2.Name = "pnlExtTbl2";
            this.pnlExtTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlExtTbl2.TabIndex = 9;
            this.pnlExtTbl2.Visible = false;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.panel9.Controls.Add(this.pnlTueTbl6);
            this.panel9.Controls.Add(this.pnlTueTbl1);
            this.panel9.Controls.Add(this.pnlTueTbl5);
            this.panel9.Controls.Add(this.pnlTueTbl2);
            this.panel9.Controls.Add(this.pnlTueTbl4);
            this.panel9.Controls.Add(this.pnlTueTbl3);
            this.panel9.Location = new System.Drawing.Point(86, 342);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(639, 28);
            this.panel9.TabIndex = 12;
            // 
            // pnlTueTbl6
            // 
            this.pnlTueTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlTueTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlTueTbl6.Name = "pnlTueTbl6";
            this.pnlTueTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlTueTbl6.TabIndex = 4;
            this.pnlTueTbl6.Visible = false;
            // 
            // pnlTueTbl1
            // 
            this.pnlTueTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlTueTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlTueTbl1.Name = "pnlTueTbl1";
            this.pnlTueTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlTueTbl1.TabIndex = 2;
            this.pnlTueTbl1.Visible = false;
            // 
            // pnlTueTbl5
            // 
            this.pnlTueTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlTueTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlTueTbl5.Name = "pnlTueTbl5";
            this.pnlTueTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlTueTbl5.TabIndex = 6;
            this.pnlTueTbl5.Visible = false;
            // 
            // pnlTueTbl2
            // 
            this.pnlTueTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlTueTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlTueTbl2.Name = "pnlTueTbl2";
            this.pnlTueTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlTueTbl2.TabIndex = 3;
            this.pnlTueTbl2.Visible = false;
            // 
            // pnlTueTbl4
            // 
            this.pnlTueTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlTueTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlTueTbl4.Name = "pnlTueTbl4";
            this.pnlTueTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlTueTbl4.TabIndex = 7;
            this.pnlTueTbl4.Visible = false;
            // 
            // pnlTueTbl3
            // 
            this.pnlTueTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlTueTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlTueTbl3.Name = "pnlTueTbl3";
            this.pnlTueTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlTueTbl3.TabIndex = 5;
            this.pnlTueTbl3.Visible = false;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel10.Controls.Add(this.pnlWedTbl6);
            this.panel10.Controls.Add(this.pnlWedTbl1);
            this.panel10.Controls.Add(this.pnlWedTbl3);
            this.panel10.Controls.Add(this.pnlWedTbl5);
            this.panel10.Controls.Add(this.pnlWedTbl4);
            this.panel10.Controls.Add(this.pnlWedTbl2);
            this.panel10.Location = new System.Drawing.Point(86, 370);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(639, 28);
            this.panel10.TabIndex = 13;
            // 
            // pnlWedTbl6
            // 
            this.pnlWedTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlWedTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlWedTbl6.Name = "pnlWedTbl6";
            this.pnlWedTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlWedTbl6.TabIndex = 10;
            this.pnlWedTbl6.Visible = false;
            // 
            // pnlWedTbl1
            // 
            this.pnlWedTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlWedTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlWedTbl1.Name = "pnlWedTbl1";
            this.pnlWedTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlWedTbl1.TabIndex = 8;
            this.pnlWedTbl1.Visible = false;
            // 
            // pnlWedTbl3
            // 
            this.pnlWedTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlWedTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlWedTbl3.Name = "pnlWedTbl3";
            this.pnlWedTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlWedTbl3.TabIndex = 11;
            this.pnlWedTbl3.Visible = false;
            // 
            // pnlWedTbl5
            // 
            this.pnlWedTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlWedTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlWedTbl5.Name = "pnlWedTbl5";
            this.pnlWedTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlWedTbl5.TabIndex = 12;
            this.pnlWedTbl5.Visible = false;
            // 
            // pnlWedTbl4
            // 
            this.pnlWedTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlWedTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlWedTbl4.Name = "pnlWedTbl4";
            this.pnlWedTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlWedTbl4.TabIndex = 13;
            this.pnlWedTbl4.Visible = false;
            // 
            // pnlWedTbl2
            // 
            this.pnlWedTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlWedTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlWedTbl2.Name = "pnlWedTbl2";
            this.pnlWedTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlWedTbl2.TabIndex = 9;
            this.pnlWedTbl2.Visible = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.panel11.Controls.Add(this.pnlThuTbl6);
            this.panel11.Controls.Add(this.pnlThuTbl1);
            this.panel11.Controls.Add(this.pnlThuTbl3);
            this.panel11.Controls.Add(this.pnlThuTbl5);
            this.panel11.Controls.Add(this.pnlThuTbl4);
            this.panel11.Controls.Add(this.pnlThuTbl2);
            this.panel11.Location = new System.Drawing.Point(86, 398);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(639, 28);
            this.panel11.TabIndex = 14;
            // 
            // pnlThuTbl6
            // 
            this.pnlThuTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlThuTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlThuTbl6.Name = "pnlThuTbl6";
            this.pnlThuTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlThuTbl6.TabIndex = 10;
            this.pnlThuTbl6.Visible = false;
            // 
            // pnlThuTbl1
            // 
            this.pnlThuTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlThuTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlThuTbl1.Name = "pnlThuTbl1";
            this.pnlThuTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlThuTbl1.TabIndex = 8;
            this.pnlThuTbl1.Visible = false;
            // 
            // pnlThuTbl3
            // 
            this.pnlThuTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlThuTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlThuTbl3.Name = "pnlThuTbl3";
            this.pnlThuTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlThuTbl3.TabIndex = 11;
            this.pnlThuTbl3.Visible = false;
            // 
            // pnlThuTbl5
            // 
            this.pnlThuTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlThuTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlThuTbl5.Name = "pnlThuTbl5";
            this.pnlThuTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlThuTbl5.TabIndex = 12;
            this.pnlThuTbl5.Visible = false;
            // 
            // pnlThuTbl4
            // 
            this.pnlThuTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlThuTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlThuTbl4.Name = "pnlThuTbl4";
            this.pnlThuTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlThuTbl4.TabIndex = 13;
            this.pnlThuTbl4.Visible = false;
            // 
            // pnlThuTbl2
            // 
            this.pnlThuTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlThuTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlThuTbl2.Name = "pnlThuTbl2";
            this.pnlThuTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlThuTbl2.TabIndex = 9;
            this.pnlThuTbl2.Visible = false;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel12.Controls.Add(this.pnlFriTbl6);
            this.panel12.Controls.Add(this.pnlFriTbl1);
            this.panel12.Controls.Add(this.pnlFriTbl3);
            this.panel12.Controls.Add(this.pnlFriTbl5);
            this.panel12.Controls.Add(this.pnlFriTbl4);
            this.panel12.Controls.Add(this.pnlFriTbl2);
            this.panel12.Location = new System.Drawing.Point(86, 426);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(639, 28);
            this.panel12.TabIndex = 15;
            // 
            // pnlFriTbl6
            // 
            this.pnlFriTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlFriTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlFriTbl6.Name = "pnlFriTbl6";
            this.pnlFriTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlFriTbl6.TabIndex = 10;
            this.pnlFriTbl6.Visible = false;
            // 
            // pnlFriTbl1
            // 
            this.pnlFriTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlFriTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlFriTbl1.Name = "pnlFriTbl1";
            this.pnlFriTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlFriTbl1.TabIndex = 8;
            this.pnlFriTbl1.Visible = false;
            // 
            // pnlFriTbl3
            // 
            this.pnlFriTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlFriTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlFriTbl3.Name = "pnlFriTbl3";
            this.pnlFriTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlFriTbl3.TabIndex = 11;
            this.pnlFriTbl3.Visible = false;
            // 
            // pnlFriTbl5
            // 
            this.pnlFriTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlFriTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlFriTbl5.Name = "pnlFriTbl5";
            this.pnlFriTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlFriTbl5.TabIndex = 12;
            this.pnlFriTbl5.Visible = false;
            // 
            // pnlFriTbl4
            // 
            this.pnlFriTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlFriTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlFriTbl4.Name = "pnlFriTbl4";
            this.pnlFriTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlFriTbl4.TabIndex = 13;
            this.pnlFriTbl4.Visible = false;
            // 
            // pnlFriTbl2
            // 
            this.pnlFriTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlFriTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlFriTbl2.Name = "pnlFriTbl2";
            this.pnlFriTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlFriTbl2.TabIndex = 9;
            this.pnlFriTbl2.Visible = false;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.panel13.Controls.Add(this.pnlSatTbl6);
            this.panel13.Controls.Add(this.pnlSatTbl1);
            this.panel13.Controls.Add(this.pnlSatTbl3);
            this.panel13.Controls.Add(this.pnlSatTbl5);
            this.panel13.Controls.Add(this.pnlSatTbl4);
            this.panel13.Controls.Add(this.pnlSatTbl2);
            this.panel13.Location = new System.Drawing.Point(86, 454);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(639, 28);
            this.panel13.TabIndex = 16;
            // 
            // pnlSatTbl6
            // 
            this.pnlSatTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSatTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlSatTbl6.Name = "pnlSatTbl6";
            this.pnlSatTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlSatTbl6.TabIndex = 10;
            this.pnlSatTbl6.Visible = false;
            // 
            // pnlSatTbl1
            // 
            this.pnlSatTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSatTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlSatTbl1.Name = "pnlSatTbl1";
            this.pnlSatTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlSatTbl1.TabIndex = 8;
            this.pnlSatTbl1.Visible = false;
            // 
            // pnlSatTbl3
            // 
            this.pnlSatTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSatTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlSatTbl3.Name = "pnlSatTbl3";
            this.pnlSatTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlSatTbl3.TabIndex = 11;
            this.pnlSatTbl3.Visible = false;
            // 
            // pnlSatTbl5
            // 
            this.pnlSatTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSatTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlSatTbl5.Name = "pnlSatTbl5";
            this.pnlSatTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlSatTbl5.TabIndex = 12;
            this.pnlSatTbl5.Visible = false;
            // 
            // pnlSatTbl4
            // 
            this.pnlSatTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSatTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlSatTbl4.Name = "pnlSatTbl4";
            this.pnlSatTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlSatTbl4.TabIndex = 13;
            this.pnlSatTbl4.Visible = false;
            // 
            // pnlSatTbl2
            // 
            this.pnlSatTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSatTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlSatTbl2.Name = "pnlSatTbl2";
            this.pnlSatTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlSatTbl2.TabIndex = 9;
            this.pnlSatTbl2.Visible = false;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel14.Controls.Add(this.pnlSunTbl6);
            this.panel14.Controls.Add(this.pnlSunTbl1);
            this.panel14.Controls.Add(this.pnlSunTbl3);
            this.panel14.Controls.Add(this.pnlSunTbl5);
            this.panel14.Controls.Add(this.pnlSunTbl4);
            this.panel14.Controls.Add(this.pnlSunTbl2);
            this.panel14.Location = new System.Drawing.Point(86, 482);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(639, 28);
            this.panel14.TabIndex = 17;
            // 
            // pnlSunTbl6
            // 
            this.pnlSunTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSunTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlSunTbl6.Name = "pnlSunTbl6";
            this.pnlSunTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlSunTbl6.TabIndex = 10;
            this.pnlSunTbl6.Visible = false;
            // 
            // pnlSunTbl1
            // 
            this.pnlSunTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSunTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlSunTbl1.Name = "pnlSunTbl1";
            this.pnlSunTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlSunTbl1.TabIndex = 8;
            this.pnlSunTbl1.Visible = false;
            // 
            // pnlSunTbl3
            // 
            this.pnlSunTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSunTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlSunTbl3.Name = "pnlSunTbl3";
            this.pnlSunTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlSunTbl3.TabIndex = 11;
            this.pnlSunTbl3.Visible = false;
            // 
            // pnlSunTbl5
            // 
            this.pnlSunTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSunTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlSunTbl5.Name = "pnlSunTbl5";
            this.pnlSunTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlSunTbl5.TabIndex = 12;
            this.pnlSunTbl5.Visible = false;
            // 
            // pnlSunTbl4
            // 
            this.pnlSunTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSunTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlSunTbl4.Name = "pnlSunTbl4";
            this.pnlSunTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlSunTbl4.TabIndex = 13;
            this.pnlSunTbl4.Visible = false;
            // 
            // pnlSunTbl2
            // 
            this.pnlSunTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlSunTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlSunTbl2.Name = "pnlSunTbl2";
            this.pnlSunTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlSunTbl2.TabIndex = 9;
            this.pnlSunTbl2.Visible = false;
            // 
            // lblMon
            // 
            this.lblMon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.lblMon.Location = new System.Drawing.Point(13, 314);
            this.lblMon.Name = "lblMon";
            this.lblMon.Size = new System.Drawing.Size(71, 28);
            this.lblMon.TabIndex = 0;
            this.lblMon.Text = "Mon";
            this.lblMon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTue
            // 
            this.lblTue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.lblTue.Location = new System.Drawing.Point(13, 342);
            this.lblTue.Name = "lblTue";
            this.lblTue.Size = new System.Drawing.Size(71, 28);
            this.lblTue.TabIndex = 18;
            this.lblTue.Text = "Tue";
            this.lblTue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWed
            // 
            this.lblWed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.lblWed.Location = new System.Drawing.Point(13, 370);
            this.lblWed.Name = "lblWed";
            this.lblWed.Size = new System.Drawing.Size(71, 28);
            this.lblWed.TabIndex = 19;
            this.lblWed.Text = "Wed";
            this.lblWed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblThu
            // 
            this.lblThu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.lblThu.Location = new System.Drawing.Point(13, 398);
            this.lblThu.Name = "lblThu";
            this.lblThu.Size = new System.Drawing.Size(71, 28);
            this.lblThu.TabIndex = 20;
            this.lblThu.Text = "Thu";
            this.lblThu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFri
            // 
            this.lblFri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.lblFri.Location = new System.Drawing.Point(13, 426);
            this.lblFri.Name = "lblFri";
            this.lblFri.Size = new System.Drawing.Size(71, 28);
            this.lblFri.TabIndex = 21;
            this.lblFri.Text = "Fri";
            this.lblFri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSat
            // 
            this.lblSat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.lblSat.Location = new System.Drawing.Point(13, 454);
            this.lblSat.Name = "lblSat";
            this.lblSat.Size = new System.Drawing.Size(71, 28);
            this.lblSat.TabIndex = 22;
            this.lblSat.Text = "Sat";
            this.lblSat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSun
            // 
            this.lblSun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.lblSun.Location = new System.Drawing.Point(13, 482);
            this.lblSun.Name = "lblSun";
            this.lblSun.Size = new System.Drawing.Size(71, 28);
            this.lblSun.TabIndex = 23;
            this.lblSun.Text = "Sun";
            this.lblSun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExt
            // 
            this.lblExt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.lblExt.Location = new System.Drawing.Point(13, 540);
            this.lblExt.Name = "lblExt";
            this.lblExt.Size = new System.Drawing.Size(71, 28);
            this.lblExt.TabIndex = 24;
            this.lblExt.Text = "Ext";
            this.lblExt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.panel4.Controls.Add(this.pnlDailyTbl6);
            this.panel4.Controls.Add(this.pnlDailyTbl1);
            this.panel4.Controls.Add(this.pnlDailyTbl3);
            this.panel4.Controls.Add(this.pnlDailyTbl5);
            this.panel4.Controls.Add(this.pnlDailyTbl4);
            this.panel4.Controls.Add(this.pnlDailyTbl2);
            this.panel4.Location = new System.Drawing.Point(86, 511);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(639, 28);
            this.panel4.TabIndex = 11;
            // 
            // pnlDailyTbl6
            // 
            this.pnlDailyTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlDailyTbl6.Location = new System.Drawing.Point(370, 2);
            this.pnlDailyTbl6.Name = "pnlDailyTbl6";
            this.pnlDailyTbl6.Size = new System.Drawing.Size(49, 24);
            this.pnlDailyTbl6.TabIndex = 10;
            this.pnlDailyTbl6.Visible = false;
            // 
            // pnlDailyTbl1
            // 
            this.pnlDailyTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlDailyTbl1.Location = new System.Drawing.Point(50, 2);
            this.pnlDailyTbl1.Name = "pnlDailyTbl1";
            this.pnlDailyTbl1.Size = new System.Drawing.Size(49, 24);
            this.pnlDailyTbl1.TabIndex = 8;
            this.pnlDailyTbl1.Visible = false;
            // 
            // pnlDailyTbl3
            // 
            this.pnlDailyTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlDailyTbl3.Location = new System.Drawing.Point(178, 2);
            this.pnlDailyTbl3.Name = "pnlDailyTbl3";
            this.pnlDailyTbl3.Size = new System.Drawing.Size(49, 24);
            this.pnlDailyTbl3.TabIndex = 11;
            this.pnlDailyTbl3.Visible = false;
            // 
            // pnlDailyTbl5
            // 
            this.pnlDailyTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlDailyTbl5.Location = new System.Drawing.Point(306, 2);
            this.pnlDailyTbl5.Name = "pnlDailyTbl5";
            this.pnlDailyTbl5.Size = new System.Drawing.Size(49, 24);
            this.pnlDailyTbl5.TabIndex = 12;
            this.pnlDailyTbl5.Visible = false;
            // 
            // pnlDailyTbl4
            // 
            this.pnlDailyTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlDailyTbl4.Location = new System.Drawing.Point(242, 2);
            this.pnlDailyTbl4.Name = "pnlDailyTbl4";
            this.pnlDailyTbl4.Size = new System.Drawing.Size(49, 24);
            this.pnlDailyTbl4.TabIndex = 13;
            this.pnlDailyTbl4.Visible = false;
            // 
            // pnlDailyTbl2
            // 
            this.pnlDailyTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlDailyTbl2.Location = new System.Drawing.Point(114, 2);
            this.pnlDailyTbl2.Name = "pnlDailyTbl2";
            this.pnlDailyTbl2.Size = new System.Drawing.Size(49, 24);
            this.pnlDailyTbl2.TabIndex = 9;
            this.pnlDailyTbl2.Visible = false;
            // 
            // lblDaily
            // 
            this.lblDaily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
            this.lblDaily.Location = new System.Drawing.Point(13, 511);
            this.lblDaily.Name = "lblDaily";
            this.lblDaily.Size = new System.Drawing.Size(71, 28);
            this.lblDaily.TabIndex = 24;
            this.lblDaily.Text = "Daily";
            this.lblDaily.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEventProgram
            // 
            this.lblEventProgram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblEventProgram.ForeColor = System.Drawing.Color.White;
            this.lblEventProgram.Location = new System.Drawing.Point(13, 78);
            this.lblEventProgram.Name = "lblEventProgram";
            this.lblEventProgram.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblEventProgram.Size = new System.Drawing.Size(270, 32);
            this.lblEventProgram.TabIndex = 2;
            this.lblEventProgram.Text = "Program";
            this.lblEventProgram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel19.Controls.Add(this.btnEditSchProgam);
            this.panel19.Controls.Add(this.cmbSchProgram);
            this.panel19.Location = new System.Drawing.Point(283, 78);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(442, 32);
            this.panel19.TabIndex = 0;
            // 
            // btnEditSchProgam
            // 
            this.btnEditSchProgam.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditSchProgam.Location = new System.Drawing.Point(248, 4);
            this.btnEditSchProgam.Name = "btnEditSchProgam";
            this.btnEditSchProgam.Size = new System.Drawing.Size(81, 23);
            this.btnEditSchProgam.TabIndex = 1;
            this.btnEditSchProgam.Text = "編集";
            this.btnEditSchProgam.UseVisualStyleBackColor = true;
            this.btnEditSchProgam.Click += new System.EventHandler(this.btnEditSchProgam_Click);
            // 
            // cmbSchProgram
            // 
            this.cmbSchProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchProgram.FormattingEnabled = true;
            this.cmbSchProgram.Location = new System.Drawing.Point(19, 5);
            this.cmbSchProgram.Name = "cmbSchProgram";
            this.cmbSchProgram.Size = new System.Drawing.Size(171, 20);
            this.cmbSchProgram.TabIndex = 0;
            // 
            // WizardScheduleUserCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.lblDaily);
            this.Controls.Add(this.lblExt);
            this.Controls.Add(this.lblSun);
            this.Controls.Add(this.lblSat);
            this.Controls.Add(this.lblFri);
            this.Controls.Add(this.lblThu);
            this.Controls.Add(this.lblWed);
            this.Controls.Add(this.lblTue);
            this.Controls.Add(this.lblMon);
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.pnlBaseSize);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTimeTable);
            this.Controls.Add(this.panel19);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblEventProgram);
            this.Controls.Add(this.lblEventBuzzer);
            this.Controls.Add(this.lblNDRname);
            this.Name = "WizardScheduleUserCtrl";
            this.Size = new System.Drawing.Size(738, 577);
            this.Load += new System.EventHandler(this.WizardScheduleUserCtrl_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlBaseSize.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
