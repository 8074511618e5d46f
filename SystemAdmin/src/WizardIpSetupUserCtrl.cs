/*
 * IP setup wizard page. It lists found recorders, cameras and decoders, one row per address. Edits
 * never touch device properties directly: detail edits, copy-to-all and auto-assign store pending
 * addresses on the row objects and set IpModified. CheckInputData validates those pending
 * addresses. ChangeDevicesIpAddress sends them through DeviceControl, writes the values back into
 * the properties of the devices that report success, and rebuilds the list. RefreshDeviceList
 * replaces every row object, so rows created earlier and their pending values are dropped whenever
 * the page is shown or notified. The free-address search runs on a worker thread and posts its
 * result back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// IP設定ウィザードページ。検索で見つかった機器を一覧し、機器ごとの詳細設定、
    /// 空きアドレスの自動割当て、機器のIPアドレス変更を行います。
    /// </summary>
    public class WizardIpSetupUserCtrl : CommonWizardUserControl
    {
        #region const and enum
        /// <summary>語句ID</summary>
        private enum eWordID : int
        {
            LabelTitle = 20990001,
            ColNo = 20990002,
            ColModel = 20990003,
            ColMac = 30000124,
            ColIpAddr = 10230003,
            ColSubnet = 12610300,
            ColHttpPort = 10230004,
            ColNewIpAddr = 20990004,
            ButtonDetail = 20990005,
            ButtonAutoAssign = 20990006,
            ButtonApply = 20990007,
            PrgrssTitleChangeIp = 20990008,
            PrgrssMsgChangeIp = 20990009,
            PrgrssTitleFindIp = 20990010,
            PrgrssMsgFindIp = 20990011,
            ErrTitle = 40000002,
            ErrText = 40000003,
            ErrTitleDuplicateIP = 40000000,
            ErrTextDuplicateIP = 12700009,
            ErrTextNotSameSubnet = 20990012,
            ErrTextChangeIp = 20990013,
            ErrTextNoFreeIp = 20990014,
        }

        /// <summary>一覧の列（ListViewItemComparer の列番号と同じ）</summary>
        private enum eColumn : int
        {
            No = 0,
            Model = 1,
            Mac = 2,
            IpAddr = 3,
            Subnet = 4,
            HttpPort = 5,
            NewIpAddr = 6,
        }
        #endregion

        #region コンポーネント
        private Label lblTitle;
        private ListView lstVwDevice;
        private Button btnDetail;
        private Button btnAutoAssign;
        private Button btnApply;
        #endregion

        #region メンバ変数
        /// <summary>ソート中の列</summary>
        private int m_nSortColumn = -1;
        /// <summary>ソート順（0:降順 2:昇順）</summary>
        private int m_nSortOrder = 0;
        #endregion

        #region コンストラクタ
        public WizardIpSetupUserCtrl()
        {
            InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            lblTitle.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelTitle);
            btnDetail.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonDetail);
            btnAutoAssign.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonAutoAssign);
            btnApply.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonApply);
            foreach (eWordID id in new eWordID[] { eWordID.ColNo, eWordID.ColModel, eWordID.ColMac, eWordID.ColIpAddr,
                                                    eWordID.ColSubnet, eWordID.ColHttpPort, eWordID.ColNewIpAddr })
            {
                // Headers are added in eColumn order; the number column is 40 pixels wide and the
                // others are 110.
                lstVwDevice.Columns.Add(CmnApp.WordCtrl.GetWord((int)id), (id == eWordID.ColNo) ? 40 : 110);
            }
            Visible = false;
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lstVwDevice = new ListView();
            btnDetail = new Button();
            btnAutoAssign = new Button();
            btnApply = new Button();
            SuspendLayout();

            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(16, 12);
            lblTitle.Size = new Size(760, 20);
            lblTitle.Name = "lblTitle";

            lstVwDevice.Location = new Point(16, 40);
            lstVwDevice.Size = new Size(760, 380);
            lstVwDevice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstVwDevice.View = View.Details;
            lstVwDevice.FullRowSelect = true;
            lstVwDevice.MultiSelect = false;
            lstVwDevice.HideSelection = false;
            lstVwDevice.Name = "lstVwDevice";
            lstVwDevice.DoubleClick += new EventHandler(btnDetail_Click);
            lstVwDevice.ColumnClick += new ColumnClickEventHandler(lstVwDevice_ColumnClick);

            foreach (Button btn in new Button[] { btnDetail, btnAutoAssign, btnApply })
            {
                btn.Size = new Size(150, 28);
                btn.BackColor = SystemColors.Control;
                btn.ForeColor = SystemColors.ControlText;
                btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }
            btnDetail.Location = new Point(16, 430);
            btnDetail.Name = "btnDetail";
            btnDetail.Click += new EventHandler(btnDetail_Click);
            btnAutoAssign.Location = new Point(176, 430);
            btnAutoAssign.Name = "btnAutoAssign";
            btnAutoAssign.Click += new EventHandler(btnAutoAssign_Click);
            btnApply.Location = new Point(336, 430);
            btnApply.Name = "btnApply";
            btnApply.Click += new EventHandler(btnApply_Click);

            Controls.AddRange(new Control[] { lblTitle, lstVwDevice, btnDetail, btnAutoAssign, btnApply });
            Name = "WizardIpSetupUserCtrl";
            Size = new Size(792, 470);
            ResumeLayout(false);
        }
        #endregion

        #region CommonWizardUserControl
        public override int GetPageNo()
        {
            return (int)WizardPageInfomation.eWizardPageNo.WIZARD_IP_SETUP;
        }

        /// <summary>
        /// 表示時に機器プロパティから一覧を作り直します。
        /// </summary>
        public override void Shown()
        {
            // Rebuilds from the current properties each time the page appears.
            RefreshDeviceList();
        }

        public override void UpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            if (InvokeRequired)
            {
                // Notifications from other threads are re-posted to the UI thread because the
                // rebuild touches the ListView. The call returns before the rebuild runs.
                BeginInvoke(new DelegateUpdateWizardPage(UpdateWizardPage), new object[] { updtTyp, chgInfo });
                return;
            }
            RefreshDeviceList();
        }

        /// <summary>
        /// 変更後のアドレスがこのPCのサブネットにあり、他の機器と重ならないか確認します。
        /// </summary>
        public override bool CheckInputData()
        {
            // Rows are checked in list order. The first failing row is selected and reported, and
            // checking stops there.
            foreach (IPListItem item in lstVwDevice.Items)
            {
                InfoIpAddr ipAddr = GetCurrentIpAddr(item);
                // DHCP rows are skipped because they set no fixed address. The address checked is
                // the pending one if there is one, otherwise the current one.
                if (ipAddr == null || ipAddr.EnableDhcp)
                {
                    continue;
                }
                if (!DeviceControl.IsSameSubnetIp(ipAddr))
                {
                    SelectItem(item);
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ErrTextNotSameSubnet, (int)eWordID.ErrTitle);
                    return false;
                }
                // A clash with the PC's own address or with any other row's pending-or-current
                // address fails here.
                if (IsDuplicateIpAddr(item, ipAddr.IpAddr))
                {
                    SelectItem(item);
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ErrTextDuplicateIP, (int)eWordID.ErrTitleDuplicateIP);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 変更待ちのアドレスを機器へ反映します。
        /// </summary>
        public override void ApplyDeviceProperty()
        {
            // Nothing is sent when no row has a pending change.
            if (0 < GetModifiedItems().Count)
            {
                ChangeDevicesIpAddress();
            }
        }
        #endregion

        #region 一覧
        /// <summary>
        /// レコーダ・カメラ・デコーダのプロパティから一覧を作ります。
        /// </summary>
        public void RefreshDeviceList()
        {
            // Redraw is suspended while the rows are rebuilt.
            lstVwDevice.BeginUpdate();
            lstVwDevice.Items.Clear();
            int nNo = 1;
            // A four-channel encoder is stored as four cameras sharing one address: one row per address.
            List<InfoIpAddr> listedAddrs = new List<InfoIpAddr>();
            foreach (eSaDeviceKinds kind in new eSaDeviceKinds[] { eSaDeviceKinds.Recorder, eSaDeviceKinds.Camera, eSaDeviceKinds.Decoder })
            {
                int nCnt = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(kind);
                for (int i = 0; i < nCnt; i++)
                {
                    SADeviceProperty prop = MainApp.DevicePropertyCtrl.GetDeviceProperty(kind, i);
                    // A property without an address is skipped. So is one whose SameSubnet is
                    // already listed (List.Contains uses Equals); only the first of those, in
                    // Recorder, Camera, Decoder order, gets a row.
                    if (prop == null || prop.SameSubnet == null || listedAddrs.Contains(prop.SameSubnet))
                    {
                        continue;
                    }
                    listedAddrs.Add(prop.SameSubnet);
                    // A recorder row keeps a pending address array; a camera or decoder row keeps
                    // one pending address.
                    IPListItem item = (kind == eSaDeviceKinds.Recorder) ? (IPListItem)new IpRecItem((PropRecorder)prop)
                                                                         : new IpDeviceItem(kind, prop);
                    // Numbers count only the rows added, starting at 1, in build order; they do
                    // not follow later sorting.
                    item.Text = (nNo++).ToString();
                    // Six empty subitems follow the main text, giving seven cells that eColumn
                    // indexes as 0..6.
                    for (int c = (int)eColumn.Model; c <= (int)eColumn.NewIpAddr; c++)
                    {
                        item.SubItems.Add(string.Empty);
                    }
                    SetItemTexts(item);
                    lstVwDevice.Items.Add(item);
                }
            }
            lstVwDevice.EndUpdate();
        }

        /// <summary>一覧の行数</summary>
        public int DeviceCount
        {
            get { return lstVwDevice.Items.Count; }
        }

        /// <summary>
        /// 行の表示文字列を機器の値から設定します。
        /// </summary>
        private void SetItemTexts(IPListItem item)
        {
            SADeviceProperty prop = (SADeviceProperty)item.DeviceInfo;
            InfoIpAddr ipAddr = prop.SameSubnet;
            // The stored model name is used when present, otherwise a name derived from the device
            // type and model number.
            string strModel = string.IsNullOrEmpty(prop.ModelName) ? SADeviceProperty.GetModelName(item.DeviceType, prop.ModelNo) : prop.ModelName;
            item.SubItems[(int)eColumn.Model].Text = strModel;
            item.SubItems[(int)eColumn.Mac].Text = MainApp.DevicePropertyCtrl.ConvertMacString(ipAddr.MacAddr);
            item.SubItems[(int)eColumn.IpAddr].Text = ConvertIp.ToString(ipAddr.IpAddr);
            item.SubItems[(int)eColumn.Subnet].Text = ConvertIp.ToString(ipAddr.SubnetIpAddr);
            item.SubItems[(int)eColumn.HttpPort].Text = ipAddr.HttpPortNo.ToString();
            InfoIpAddr newAddr = GetNewIpAddr(item);
            // The new-address column stays empty unless the row has a pending change.
            item.SubItems[(int)eColumn.NewIpAddr].Text = (item.IpModified && newAddr != null) ? ConvertIp.ToString(newAddr.IpAddr) : string.Empty;
        }

        /// <summary>
        /// 変更待ちの、機器と同じサブネット側のアドレス情報を返します。変更が無ければ null。
        /// </summary>
        private static InfoIpAddr GetNewIpAddr(IPListItem item)
        {
            if (!item.IpModified)
            {
                return null;
            }
            IpRecItem recItem = item as IpRecItem;
            if (recItem != null)
            {
                // A recorder's pending array is indexed by GetSameSubnetIndex: element 1 when
                // IsValidPCPort is true, element 0 otherwise.
                return recItem.NewIpAddrInfos[GetSameSubnetIndex(recItem.RecorderProperty)];
            }
            return ((IpDeviceItem)item).NewIpAddrInfo;
        }

        /// <summary>
        /// 変更待ちがあればそのアドレス、無ければ今のアドレスを返します。
        /// </summary>
        private static InfoIpAddr GetCurrentIpAddr(IPListItem item)
        {
            InfoIpAddr newAddr = GetNewIpAddr(item);
            // Without a pending change, the device's current SameSubnet address is used.
            return newAddr ?? ((SADeviceProperty)item.DeviceInfo).SameSubnet;
        }

        /// <summary>
        /// レコーダのアドレス配列で、機器と同じサブネット側の添え字を返します。
        /// </summary>
        private static int GetSameSubnetIndex(PropRecorder propRec)
        {
            return propRec.IsValidPCPort() ? 1 : 0;
        }

        /// <summary>
        /// 他の行がそのアドレスを使っているか返します。
        /// </summary>
        private bool IsDuplicateIpAddr(IPListItem self, int nIpAddr)
        {
            // The PC's own address always counts as taken.
            if (nIpAddr == MainApp.MyIpAddr.IpAddr)
            {
                return true;
            }
            foreach (IPListItem item in lstVwDevice.Items)
            {
                // Other rows are compared by their pending-or-current address. Two rows given the
                // same new address clash, and so does a new address equal to another row's current
                // one.
                if (item != self && GetCurrentIpAddr(item).IpAddr == nIpAddr)
                {
                    return true;
                }
            }
            return false;
        }

        private void SelectItem(IPListItem item)
        {
            // Clearing first leaves only the offending row selected; EnsureVisible scrolls it into
            // view.
            lstVwDevice.SelectedItems.Clear();
            item.Selected = true;
            item.EnsureVisible();
        }

        private List<IPListItem> GetModifiedItems()
        {
            List<IPListItem> items = new List<IPListItem>();
            foreach (IPListItem item in lstVwDevice.Items)
            {
                if (item.IpModified)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        private void lstVwDevice_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Example: the first click on column 3 gives order 2, a second click on it gives 0,
            // and a third gives 2 again. A click on another column always starts at 2.
            m_nSortOrder = (m_nSortColumn == e.Column && m_nSortOrder == 2) ? 0 : 2;
            m_nSortColumn = e.Column;
            // Assigning a sorter sorts the list at once.
            lstVwDevice.ListViewItemSorter = new ListViewItemComparer(e.Column, m_nSortOrder);
        }
        #endregion

        #region 詳細設定
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // The button and a double-click share this handler; with no selection nothing opens.
            if (lstVwDevice.SelectedItems.Count <= 0)
            {
                return;
            }
            EditDevice((IPListItem)lstVwDevice.SelectedItems[0]);
        }

        /// <summary>
        /// 機器の詳細設定画面を開き、保存された値を変更待ちにします。
        /// 2ポートのレコーダは IpSetupDetailNd300Form、それ以外は IpSetupDetailForm です。
        /// </summary>
        internal void EditDevice(IPListItem item)
        {
            IpRecItem recItem = item as IpRecItem;
            // A recorder with IsValidPCPort uses the two-address dialog; every other row uses the
            // single-address dialog.
            if (recItem != null && recItem.RecorderProperty.IsValidPCPort())
            {
                PropRecorder propRec = recItem.RecorderProperty;
                // The dialog edits clones, so Cancel leaves both the pending and the current
                // values as they were.
                InfoIpAddr[] addrs = CloneAddrs(recItem.IpModified ? recItem.NewIpAddrInfos : propRec.IpAddrInfo);
                using (IpSetupDetailNd300Form frm = new IpSetupDetailNd300Form(propRec.ModelNo, addrs, propRec.FtpPortNo))
                {
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                    // On a duplicate address the dialog values are discarded and copy-to-all is
                    // skipped.
                    if (!AcceptNewAddrs(item, frm.IpAddrInfos))
                    {
                        return;
                    }
                    // Element 1 of the dialog's array is the source for copy-to-all.
                    ApplyToAll(item, frm.IpAddrInfos[1], frm.IsApplyAllDHCP, frm.IsApplyAllSubnetMask, frm.IsApplyAllDefGateway, frm.IsApplyAllHttpPortNo);
                }
            }
            else
            {
                SADeviceProperty prop = (SADeviceProperty)item.DeviceInfo;
                // For a recorder without IsValidPCPort, GetCurrentIpAddr resolves to array element
                // 0.
                InfoIpAddr ipAddr = GetCurrentIpAddr(item).Clone();
                using (IpSetupDetailForm frm = new IpSetupDetailForm(item.DeviceType, prop.ModelNo, ipAddr))
                {
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                    InfoIpAddr[] addrs = null;
                    if (recItem != null)
                    {
                        addrs = CloneAddrs(recItem.IpModified ? recItem.NewIpAddrInfos : recItem.RecorderProperty.IpAddrInfo);
                        // For such a recorder the full array is rebuilt and only element 0 is
                        // replaced, so other entries keep their values.
                        addrs[0] = frm.IpAddrInfo;
                    }
                    if (!AcceptNewAddrs(item, (addrs != null) ? addrs : new InfoIpAddr[] { frm.IpAddrInfo }))
                    {
                        return;
                    }
                    ApplyToAll(item, frm.IpAddrInfo, frm.IsApplyAllDHCP, frm.IsApplyAllSubnetMask, frm.IsApplyAllDefGateway, frm.IsApplyAllHttpPortNo);
                }
            }
            // All rows are refreshed because copy-to-all may have changed rows other than the
            // edited one.
            RefreshItemTexts();
        }

        /// <summary>
        /// 他の機器と重ならなければ新しいアドレスを変更待ちにします。
        /// </summary>
        private bool AcceptNewAddrs(IPListItem item, InfoIpAddr[] addrs)
        {
            IpRecItem recItem = item as IpRecItem;
            // Only the address on the device's subnet side is checked for duplicates, and only
            // when it is not DHCP.
            InfoIpAddr sameSubnet = (recItem != null) ? addrs[GetSameSubnetIndex(recItem.RecorderProperty)] : addrs[0];
            if (!sameSubnet.EnableDhcp && IsDuplicateIpAddr(item, sameSubnet.IpAddr))
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrTextDuplicateIP, (int)eWordID.ErrTitleDuplicateIP);
                return false;
            }
            SetNewAddrs(item, addrs);
            return true;
        }

        private static void SetNewAddrs(IPListItem item, InfoIpAddr[] addrs)
        {
            IpRecItem recItem = item as IpRecItem;
            if (recItem != null)
            {
                recItem.NewIpAddrInfos = addrs;
            }
            else
            {
                ((IpDeviceItem)item).NewIpAddrInfo = addrs[0];
            }
            item.IpModified = true;
        }

        /// <summary>
        /// 「全機器へコピーする」が選ばれた項目を他の機器の変更待ちアドレスへ写します。
        /// </summary>
        private void ApplyToAll(IPListItem source, InfoIpAddr src, bool bDhcp, bool bSubnet, bool bGateway, bool bHttpPort)
        {
            // With no copy option ticked, no other row changes.
            if (!bDhcp && !bSubnet && !bGateway && !bHttpPort)
            {
                return;
            }
            foreach (IPListItem item in lstVwDevice.Items)
            {
                if (item == source)
                {
                    continue;
                }
                IpRecItem recItem = item as IpRecItem;
                // Each target starts from a clone of its pending-or-current addresses. Only the
                // ticked fields are copied; the IP address itself is never copied. Every other row
                // is then marked modified, even when the values end up unchanged.
                InfoIpAddr[] addrs = (recItem != null) ? CloneAddrs(recItem.IpModified ? recItem.NewIpAddrInfos : recItem.RecorderProperty.IpAddrInfo)
                                                       : new InfoIpAddr[] { GetCurrentIpAddr(item).Clone() };
                InfoIpAddr dst = (recItem != null) ? addrs[GetSameSubnetIndex(recItem.RecorderProperty)] : addrs[0];
                if (bDhcp) dst.EnableDhcp = src.EnableDhcp;
                if (bSubnet) dst.SubnetIpAddr = src.SubnetIpAddr;
                if (bGateway) dst.GatewayIpAddr = src.GatewayIpAddr;
                if (bHttpPort) dst.HttpPortNo = src.HttpPortNo;
                SetNewAddrs(item, addrs);
            }
        }

        private static InfoIpAddr[] CloneAddrs(InfoIpAddr[] addrs)
        {
            InfoIpAddr[] copy = new InfoIpAddr[addrs.Length];
            for (int i = 0; i < addrs.Length; i++)
            {
                // Null entries become new default InfoIpAddr objects, so later field writes never
                // meet null.
                copy[i] = (addrs[i] != null) ? addrs[i].Clone() : new InfoIpAddr();
            }
            return copy;
        }

        private void RefreshItemTexts()
        {
            foreach (IPListItem item in lstVwDevice.Items)
            {
                SetItemTexts(item);
            }
        }
        #endregion

        #region 空きアドレスの自動割当て
        private void btnAutoAssign_Click(object sender, EventArgs e)
        {
            if (lstVwDevice.Items.Count <= 0)
            {
                return;
            }
            // The count covers every row, including DHCP rows, which later receive no address.
            AutoApplyIpAddrThreadParm parm = new AutoApplyIpAddrThreadParm(MainApp.MyIpAddr.IpAddr, lstVwDevice.Items.Count);
            Thread thd = new Thread(new ParameterizedThreadStart(ThreadAutoApplyIpAddr));
            thd.IsBackground = true;
            // The search runs on a background thread so the UI stays responsive; the result is
            // posted back through BeginInvoke.
            thd.Start(parm);
        }

        /// <summary>
        /// 開始アドレスの次のホスト番号から、応答の無いアドレスを機器の数だけ探して割り当てます。
        /// </summary>
        private void ThreadAutoApplyIpAddr(object param)
        {
            AutoApplyIpAddrThreadParm parm = (AutoApplyIpAddrThreadParm)param;
            MainApp.MainForm.ShowProgressForm(CmnDefine.ProgressFormStyle.CANCEL, (int)eWordID.PrgrssTitleFindIp, (int)eWordID.PrgrssMsgFindIp);
            MainApp.MainForm.SetProgressBarRange(0, 100);
            int[] nFreeAddrs = null;
            int nRet = FindFreeIpAddresses(parm, ref nFreeAddrs);
            MainApp.MainForm.HideProgressForm();
            // BeginInvoke runs AssignFreeIpAddresses on the UI thread, which owns the ListView.
            BeginInvoke(new Action<int, int[]>(AssignFreeIpAddresses), new object[] { nRet, nFreeAddrs });
        }

        /// <summary>
        /// 空きアドレスを探します（戻り値は DeviceControl.GetPossibleForUseIpAddresses の値）。
        /// </summary>
        internal static int FindFreeIpAddresses(AutoApplyIpAddrThreadParm parm, ref int[] nFreeAddrs)
        {
            int nStartHost = HostNumber(parm.m_nStartIPAddr, MainApp.MySubnetMask) + 1;
            return MainApp.DeviceControl.GetPossibleForUseIpAddresses(MainApp.MyIpAddr.IpAddr, MainApp.MySubnetMask,
                                                                        nStartHost, parm.m_nDetectedDevCnt, ref nFreeAddrs);
        }

        /// <summary>
        /// アドレスのホスト部を番号で返します（アドレスは第1オクテットが最下位バイト）。
        /// </summary>
        private static int HostNumber(int nIpAddr, int nSubnetMask)
        {
            uint host = (uint)(nIpAddr & ~nSubnetMask);
            return (int)(((host & 0xff) << 24) | ((host & 0xff00) << 8) | ((host >> 8) & 0xff00) | (host >> 24));
        }

        /// <summary>
        /// 見つかったアドレスを一覧の順に変更待ちにします（DHCPの機器は除きます）。
        /// </summary>
        public void AssignFreeIpAddresses(int nRet, int[] nFreeAddrs)
        {
            // Return codes other than 0 and 1 are reported as no free address.
            if (0 != nRet && 1 != nRet)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrTextNoFreeIp, (int)eWordID.ErrTitle);
                return;
            }
            int n = 0;
            foreach (IPListItem item in lstVwDevice.Items)
            {
                // Assignment stops when the found addresses run out; later rows keep their values.
                if (nFreeAddrs == null || n >= nFreeAddrs.Length)
                {
                    break;
                }
                IpRecItem recItem = item as IpRecItem;
                InfoIpAddr[] addrs = (recItem != null) ? CloneAddrs(recItem.IpModified ? recItem.NewIpAddrInfos : recItem.RecorderProperty.IpAddrInfo)
                                                       : new InfoIpAddr[] { GetCurrentIpAddr(item).Clone() };
                InfoIpAddr dst = (recItem != null) ? addrs[GetSameSubnetIndex(recItem.RecorderProperty)] : addrs[0];
                // DHCP rows are skipped without using an address. With rows static, DHCP, static
                // and found addresses A and B, the first row gets A and the third gets B.
                if (dst.EnableDhcp)
                {
                    continue;
                }
                dst.IpAddr = nFreeAddrs[n++];
                // The assigned rows also take the PC's subnet mask and gateway.
                dst.SubnetIpAddr = MainApp.MySubnetMask;
                dst.GatewayIpAddr = MainApp.MyGatewayAddr;
                SetNewAddrs(item, addrs);
            }
            // Also reached when nFreeAddrs is null or every row uses DHCP.
            if (n == 0)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrTextNoFreeIp, (int)eWordID.ErrTitle);
            }
            RefreshItemTexts();
        }
        #endregion

        #region IPアドレス変更
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The button validates before sending, and only when something is pending.
            if (0 < GetModifiedItems().Count && CheckInputData())
            {
                ChangeDevicesIpAddress();
            }
        }

        /// <summary>
        /// 変更待ちのアドレスを DeviceControl で機器へ送り（MACで宛先を指定）、
        /// 成功した機器のプロパティへ反映します。
        /// </summary>
        /// <returns>すべての機器が変更できた時 true</returns>
        public bool ChangeDevicesIpAddress()
        {
            List<IPListItem> items = GetModifiedItems();
            // Requests are registered between InitChangeIP and StartChangeIP, which sends them.
            MainApp.DeviceControl.InitChangeIP();
            foreach (IPListItem item in items)
            {
                IpRecItem recItem = item as IpRecItem;
                if (recItem != null)
                {
                    MainApp.DeviceControl.RequestRecChangeIP(recItem.NewIpAddrInfos);
                }
                else
                {
                    MainApp.DeviceControl.RequestCamChangeIP(((IpDeviceItem)item).NewIpAddrInfo);
                }
            }

            bool bResult = false;
            // StartChangeIP runs on a worker thread. The UI thread polls Join every 50 ms and
            // pumps messages meanwhile, so the method returns only after the change finishes while
            // the window keeps responding.
            Thread thd = new Thread(delegate()
            {
                MainApp.MainForm.ShowProgressForm(CmnDefine.ProgressFormStyle.NO_CANCEL, (int)eWordID.PrgrssTitleChangeIp, (int)eWordID.PrgrssMsgChangeIp);
                MainApp.MainForm.SetProgressBarRange(0, 100);
                bResult = MainApp.DeviceControl.StartChangeIP();
                MainApp.MainForm.HideProgressForm();
            });
            thd.IsBackground = true;
            thd.Start();
            while (!thd.Join(50))
            {
                Application.DoEvents();
            }

            foreach (IPListItem item in items)
            {
                SADeviceProperty prop = (SADeviceProperty)item.DeviceInfo;
                IpRecItem recItem = item as IpRecItem;
                // The result is looked up by MAC; for a recorder, element 0's MAC is used.
                byte[] mac = (recItem != null) ? recItem.NewIpAddrInfos[0].MacAddr : ((IpDeviceItem)item).NewIpAddrInfo.MacAddr;
                // 1: 変更できた機器
                if (1 != MainApp.DeviceControl.GetAsyncState(MainApp.DevicePropertyCtrl.ConvertMacString(mac)))
                {
                    // Devices that did not report success keep their old properties.
                    continue;
                }
                // The property is taken out, updated in place, and added back.
                MainApp.DevicePropertyCtrl.RemoveDeviceProperty(item.DeviceType, prop);
                if (recItem != null)
                {
                    // Copies only as many entries as both arrays have.
                    for (int i = 0; i < recItem.NewIpAddrInfos.Length && i < recItem.RecorderProperty.IpAddrInfo.Length; i++)
                    {
                        CopyIpAddr(recItem.NewIpAddrInfos[i], recItem.RecorderProperty.IpAddrInfo[i]);
                    }
                }
                else
                {
                    CopyIpAddr(((IpDeviceItem)item).NewIpAddrInfo, prop.SameSubnet);
                }
                MainApp.DevicePropertyCtrl.AddDeviceProperty(item.DeviceType, prop);
                item.IpModified = false;
            }
            // The rebuild shows the updated properties and replaces all rows, including those
            // whose change failed.
            RefreshDeviceList();
            // The error is shown whenever StartChangeIP returned false, even if some devices
            // changed.
            if (!bResult)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ErrTextChangeIp, (int)eWordID.ErrTitle);
            }
            return bResult;
        }

        /// <summary>
        /// アドレス情報の設定値を写します（同じインスタンスを参照している箇所もそのまま更新されます）。
        /// </summary>
        private static void CopyIpAddr(InfoIpAddr src, InfoIpAddr dst)
        {
            // Fields are written into the existing object; MacAddr is left as it is.
            dst.IpAddr = src.IpAddr;
            dst.SubnetIpAddr = src.SubnetIpAddr;
            dst.GatewayIpAddr = src.GatewayIpAddr;
            dst.HttpPortNo = src.HttpPortNo;
            dst.EnableDhcp = src.EnableDhcp;
            dst.EnableAutoIp = src.EnableAutoIp;
            dst.EnablePublic = src.EnablePublic;
            dst.EnableNetWorkModev4 = src.EnableNetWorkModev4;
            dst.IPv6SetupAuto = src.IPv6SetupAuto;
            dst.IPv6Address = src.IPv6Address;
        }
        #endregion
    }
}
