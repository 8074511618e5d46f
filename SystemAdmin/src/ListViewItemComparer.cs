/*
 * Orders IP list rows for a ListView by one column. It casts both rows to IPListItem, picks the
 * recorder or non-recorder subclass from DeviceType, then compares a key specific to the column.
 * Recorders supply addresses from IpAddrInfo[1], and from NewIpAddrInfos[1] for pending changes;
 * other devices use SameSubnet and NewIpAddrInfo. IPv4 values are byte-swapped by
 * IPChangeToBigEndian and compared unsigned. IPv6 values are compared as strings from
 * ConvertIp.ToString, the ID numerically and the MAC as text. Any exception inside the comparison
 * yields -1, and a sort order of 0 finally negates the result.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace SystemAdmin
{
    /// <summary>
    /// リストビューのソートをするためのクラス
    /// </summary>
    class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Column index to compare; Compare handles 0 through 10, and any other index leaves the
        /// result 0, so all rows compare equal.
        /// </summary>
        private int col; //ソートする列の数を入れる
        /// <summary>
        /// Only the value 0 changes the result: it negates it. Both 1 and 2 leave the raw
        /// comparison as it is.
        /// </summary>
        private int nSortOrder; // 0:降順 1:未ソート 2:昇順 //ソートの順番を入れる
        /// <summary>
        /// col keeps its default of 0, so an instance built this way sorts by the numeric ID column
        /// without negation.
        /// </summary>
        public ListViewItemComparer() : base() // 引数なしで生成されたときの初期化処理
        {
            nSortOrder = 1;// 1:未ソートを入れておく
        }
        /// <summary>
        /// column selects one of the keys handled in Compare.
        /// </summary>
        public ListViewItemComparer(int column, int ordre) // 列とソート順を指定して生成する
        {
            col = column;// 列をColに入れておく
            nSortOrder = ordre;// ソートの順番の設定をnSortOrderに入れておく
        }
        /// <summary>
        /// リストビューでソートできるようにするためのメソッド
        /// </summary>
        /// <param name="x">比較対象のリストビューアイテム</param>
        /// <param name="y">比較対象のリストビューアイテム</param>
        public int Compare(object x, object y)
        {
            // Either argument being null gives -1, whichever side it is on, so Compare(null, a)
            // and Compare(a, null) both report less; this early return also skips the descending
            // negation at the end.
            if (x == null || y == null) //リストビューアイテムが空のときは無理やり-1にして終わらせる
            {
                return -1;
            }

            int returnVal = 0; // 関数で返却する用の変数(リストビューアイテムの内容を比較したけどすべて一致なら0が入る)

            // 比較するリストビューアイテムがIPListItemであると仮定する
            IPListItem xItem = (IPListItem)x;
            // These casts run outside the try block, so a row that is not an IPListItem throws
            // InvalidCastException to the caller instead of yielding -1.
            IPListItem yItem = (IPListItem)y;

            // The integer forms of the kinds drive the column 1 ordering and every recorder test
            // below.
            int xItemDeviceTypeCast = (int)xItem.DeviceType;
            int yItemDeviceTypeCast = (int)yItem.DeviceType;

            // X, Yはいろいろと見にいくので気合を入れてキャストしておく
            IpRecItem xIpRecItem = null;
            IpRecItem yIpRecItem = null;
            IpDeviceItem xIpDeviceItem = null;
            IpDeviceItem yIpDeviceItem = null;

            // Each row fills only one of its two typed variables and the other stays null, so
            // every branch below must take the same subclass this test picked. A Recorder-kind row
            // that is not an IpRecItem, or any other row that is not an IpDeviceItem, throws
            // InvalidCastException here and ends in the catch with -1.
            try
            {
                // RecorderProperty(デバイスKIND別に分ける)
                if (xItem.DeviceType == eSaDeviceKinds.Recorder)
                {
                    xIpRecItem = (IpRecItem)xItem;
                }
                else // DNRかRemoteViewer
                {
                    xIpDeviceItem = (IpDeviceItem)xItem;
                }
                if (yItem.DeviceType == eSaDeviceKinds.Recorder)
                {
                    yIpRecItem = (IpRecItem)yItem;
                }
                else // DNRかRemoteViewer
                {
                    yIpDeviceItem = (IpDeviceItem)yItem;
                }

                // 見ている列(column)別に処理分け
                if (col == 0) //IDは数値として比較する
                {
                    // The cell text must parse as an Int32; text such as "" or "A1" throws
                    // FormatException and the pair compares as -1. Example: "12" and "3" give 12 -
                    // 3 = 9, so 3 sorts before 12, unlike a plain text comparison.
                    int x1 = Convert.ToInt32(((ListViewItem)x).SubItems[col].Text);
                    int x2 = Convert.ToInt32(((ListViewItem)y).SubItems[col].Text);
                    returnVal = x1 - x2;
                }
                else if (1 == col) // デバイス種別ごとに並べ、同じ種別ならモデル番号で比較する
                {
                    // Rows of different kinds are ordered by their enum values, and only rows of
                    // the same kind fall through to the model number. Example: same kind with
                    // model numbers 5 and 8 gives -3.
                    if (xItemDeviceTypeCast == yItemDeviceTypeCast)
                    {
                        if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                        {
                            returnVal = xIpRecItem.RecorderProperty.ModelNo - yIpRecItem.RecorderProperty.ModelNo;
                        }
                        else
                        {// DNR, RemoteViewerはデバイスプロパティにあるはず
                            returnVal = xIpDeviceItem.DeviceProperty.ModelNo - yIpDeviceItem.DeviceProperty.ModelNo;
                        }
                    }
                    else
                    {
                        returnVal = xItemDeviceTypeCast - yItemDeviceTypeCast;
                    }
                }
                else if (2 == col) // mac adressは表示文字列をそのまま比較する
                {
                    // Culture-sensitive string.Compare on the displayed cell text; the MAC value
                    // itself is not parsed.
                    returnVal = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                }
                else if (3 == col) // IPアドレス(デバイスが保持している値で比較する)
                {
                    int xIpAddr = 0;
                    int yIpAddr = 0;
                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {// IPアドレスの取得(IP Address)
                        // Index 1 of the recorder's address array is the entry used here and in
                        // the subnet, gateway and IPv6 columns; if it is absent the read throws
                        // and the result becomes -1.
                        xIpAddr = xIpRecItem.RecorderProperty.IpAddrInfo[1].IpAddr;
                    }
                    else
                    {// DNRかRemoteViewer SameSubnetから取得
                        xIpAddr = xIpDeviceItem.DeviceProperty.SameSubnet.IpAddr;
                    }

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {//IPアドレスの取得(IP Address)
                        yIpAddr = yIpRecItem.RecorderProperty.IpAddrInfo[1].IpAddr;
                    }
                    else
                    {//DNRかRemoteViewer SameSubnetから取得
                        yIpAddr = yIpDeviceItem.DeviceProperty.SameSubnet.IpAddr;
                    }

                    // Equal stored values fall back to the displayed text, so two rows holding the
                    // same address still order by what their cells show.
                    if (xIpAddr == yIpAddr) // 数値的に一致しているのなら表示文字列での比較を行って終了
                    {
                        returnVal = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                    }
                    else // 一致していないのでビッグエンディアンに変換して比較する
                    {
                        // The swap moves the low-order byte to the top before an unsigned compare,
                        // so that byte decides the order first; compared as signed ints, values
                        // with the high bit set would sort below small ones.
                        uint xIpAddrBig = IPChangeToBigEndian(xIpAddr);
                        uint yIpAddrBig = IPChangeToBigEndian(yIpAddr);
                        returnVal = xIpAddrBig.CompareTo(yIpAddrBig);
                    }
                }
                else if (6 == col) // 変更IPアドレス(New IP Address) 変更されていない場合は0として比較する
                {
                    // A row without a pending change keeps 0, which is still 0 after the swap, so
                    // it sorts before every changed address in ascending order.
                    int xIpAddr = 0;
                    int yIpAddr = 0;
                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {// IPアドレス
                        if (xIpRecItem.IpModified)// IPアドレスが変更されている
                        {
                            xIpAddr = xIpRecItem.NewIpAddrInfos[1].IpAddr;//新しいIPアドレスの取得
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (xIpDeviceItem.IpModified)// IPアドレスが変更されている
                        {
                            xIpAddr = xIpDeviceItem.NewIpAddrInfo.IpAddr;//新しいIPアドレスの取得
                        }
                    }

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {//IPアドレス
                        if (yIpRecItem.IpModified)//IPアドレスが変更されている
                        {
                            yIpAddr = yIpRecItem.NewIpAddrInfos[1].IpAddr; //新しいIPアドレスの取得
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (yIpDeviceItem.IpModified)//IPアドレスが変更されている
                        {
                            yIpAddr = yIpDeviceItem.NewIpAddrInfo.IpAddr; //新しいIPアドレスの取得
                        }
                    }
                    // Same swap and unsigned compare as column 3, but with no text fallback when
                    // the values are equal.
                    uint xIpAddrBig = IPChangeToBigEndian(xIpAddr);
                    uint yIpAddrBig = IPChangeToBigEndian(yIpAddr);
                    returnVal = xIpAddrBig.CompareTo(yIpAddrBig); // 符号なしで比較する
                }
                else if (9 == col) // IPv6アドレス
                {
                    string xstrSubnetMask;
                    string ystrSubnetMask;

                    // These arrays hold IPv6 address bytes and stay null when the row has IPv6
                    // disabled.
                    byte[] xSubnetMask = null;
                    byte[] ySubnetMask = null;

                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {// IPv6アドレス
                        if (xIpRecItem.RecorderProperty.IpAddrInfo[1].EnableIPv6) // IPv6が有効なのであればIPv6アドレスを取得する
                        {
                            xSubnetMask = xIpRecItem.RecorderProperty.IpAddrInfo[1].IPv6Address;
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (xIpDeviceItem.DeviceProperty.SameSubnet.EnableIPv6) // IPv6が有効なのであればIPv6アドレスを取得する
                        {
                            xSubnetMask = xIpDeviceItem.DeviceProperty.SameSubnet.IPv6Address;
                        }
                    }

                    // Both rows go through ConvertIp.ToString, so the comparison runs on the text
                    // form, including whatever that method returns for a null array.
                    xstrSubnetMask = ConvertIp.ToString(xSubnetMask);

                    xSubnetMask = null;

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {// IPv6アドレス
                        if (yIpRecItem.RecorderProperty.IpAddrInfo[1].EnableIPv6) // IPv6が有効なのであればIPv6アドレスを取得する
                        {
                            ySubnetMask = yIpRecItem.RecorderProperty.IpAddrInfo[1].IPv6Address;
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (yIpDeviceItem.DeviceProperty.SameSubnet.EnableIPv6) // IPv6が有効なのであればIPv6アドレスを取得する
                        {
                            ySubnetMask = yIpDeviceItem.DeviceProperty.SameSubnet.IPv6Address;
                        }
                    }

                    ystrSubnetMask = ConvertIp.ToString(ySubnetMask);

                    // A text comparison, so addresses order by their characters rather than by
                    // numeric value.
                    returnVal = string.Compare(xstrSubnetMask, ystrSubnetMask); //IPv6アドレス文字列の比較
                }
                else if (10 == col) // 変更IPv6アドレス(New IPv6 Address)
                {
                    string xstrGateWayAddr;
                    string ystrGateWayAddr;

                    byte[] xIpv6GateWayAddr = null;
                    byte[] yIpv6GateWayAddr = null;

                    // Only rows whose IP was changed and whose new entry has IPv6 enabled supply
                    // bytes; every other row passes null to ConvertIp.ToString.
                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    { // 変更IPv6アドレス
                        if (xIpRecItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            if (xIpRecItem.NewIpAddrInfos[1].EnableIPv6) // IPv6有効にしていると
                            {
                                xIpv6GateWayAddr = xIpRecItem.NewIpAddrInfos[1].IPv6Address; // 新しいIPv6アドレスの取得
                            }
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (xIpDeviceItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            if (xIpDeviceItem.NewIpAddrInfo.EnableIPv6) // IPv6有効にしていると
                            {
                                xIpv6GateWayAddr = xIpDeviceItem.NewIpAddrInfo.IPv6Address;
                            }
                        }
                    }
                    xstrGateWayAddr = ConvertIp.ToString(xIpv6GateWayAddr);

                    xIpv6GateWayAddr = null;

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    { // 変更IPv6アドレス
                        if (yIpRecItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            if (yIpRecItem.NewIpAddrInfos[1].EnableIPv6) // IPv6有効にしていると
                            {
                                yIpv6GateWayAddr = yIpRecItem.NewIpAddrInfos[1].IPv6Address; // 新しいIPv6アドレスの取得
                            }
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (yIpDeviceItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            if (yIpDeviceItem.NewIpAddrInfo.EnableIPv6) // IPv6有効にしていると
                            {
                                yIpv6GateWayAddr = yIpDeviceItem.NewIpAddrInfo.IPv6Address;
                            }
                        }
                    }
                    ystrGateWayAddr = ConvertIp.ToString(yIpv6GateWayAddr);

                    returnVal = string.Compare(xstrGateWayAddr, ystrGateWayAddr); //IPv6アドレス文字列の比較
                }
                else if (4 == col) // サブネットマスク
                {
                    // Current subnet masks, byte-swapped and compared unsigned like column 3, but
                    // with no text fallback.
                    int xSubnetMask = 0;
                    int ySubnetMask = 0;

                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {// サブネットマスク
                        xSubnetMask = xIpRecItem.RecorderProperty.IpAddrInfo[1].SubnetIpAddr;
                    }
                    else //DNRかRemoteViewer
                    {
                        xSubnetMask = xIpDeviceItem.DeviceProperty.SameSubnet.SubnetIpAddr;
                    }

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    { // サブネットマスク
                        ySubnetMask = yIpRecItem.RecorderProperty.IpAddrInfo[1].SubnetIpAddr;
                    }
                    else //DNRかRemoteViewer
                    {
                        ySubnetMask = yIpDeviceItem.DeviceProperty.SameSubnet.SubnetIpAddr;
                    }

                    uint xSubnetMaskBig = IPChangeToBigEndian(xSubnetMask);
                    uint ySubnetMaskBig = IPChangeToBigEndian(ySubnetMask);
                    returnVal = xSubnetMaskBig.CompareTo(ySubnetMaskBig); // 符号なしで比較する
                }
                else if (7 == col) // 変更サブネットマスク
                {
                    // Pending masks; rows without a change count as 0 and sort first in ascending
                    // order.
                    int xSubnetMask = 0;
                    int ySubnetMask = 0;
                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {//サブネットマスク
                        if (xIpRecItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            xSubnetMask = xIpRecItem.NewIpAddrInfos[1].SubnetIpAddr;
                        }
                    }
                    else
                    {//DNRとRemoteViewerのサブネットマスク
                        if (xIpDeviceItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            xSubnetMask = xIpDeviceItem.NewIpAddrInfo.SubnetIpAddr;
                        }
                    }

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    {//サブネットマスク
                        if (yIpRecItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            ySubnetMask = yIpRecItem.NewIpAddrInfos[1].SubnetIpAddr;
                        }
                    }
                    else
                    {//DNRとRemoteViewerのサブネットマスク
                        if (yIpDeviceItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            ySubnetMask = yIpDeviceItem.NewIpAddrInfo.SubnetIpAddr;
                        }
                    }

                    uint xSubnetMaskBig = IPChangeToBigEndian(xSubnetMask);
                    uint ySubnetMaskBig = IPChangeToBigEndian(ySubnetMask);
                    returnVal = xSubnetMaskBig.CompareTo(ySubnetMaskBig);// 符号なしで比較する
                }
                else if (5 == col) // ゲートウェイ
                {
                    // Current gateway addresses, using the same swap and unsigned compare.
                    int xGatewayAddr = 0;
                    int yGatewayAddr = 0;
                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    { // ゲートウェイ
                        xGatewayAddr = xIpRecItem.RecorderProperty.IpAddrInfo[1].GatewayIpAddr;
                    }
                    else //DNRかRemoteViewer
                    {
                        xGatewayAddr = xIpDeviceItem.DeviceProperty.SameSubnet.GatewayIpAddr;
                    }

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    { // ゲートウェイ
                        yGatewayAddr = yIpRecItem.RecorderProperty.IpAddrInfo[1].GatewayIpAddr;
                    }
                    else //DNRかRemoteViewer
                    {
                        yGatewayAddr = yIpDeviceItem.DeviceProperty.SameSubnet.GatewayIpAddr;
                    }
                    uint xGatewayAddrBig = IPChangeToBigEndian(xGatewayAddr);
                    uint yGatewayAddrBig = IPChangeToBigEndian(yGatewayAddr);
                    returnVal = xGatewayAddrBig.CompareTo(yGatewayAddrBig); // 符号なしで比較する
                }
                else if (8 == col) // 変更ゲートウェイアドレス
                {
                    // Pending gateway addresses; rows without a change count as 0.
                    int xGatewayAddr = 0;
                    int yGatewayAddr = 0;
                    if (xItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    { // ゲートウェイ
                        if (xIpRecItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            xGatewayAddr = xIpRecItem.NewIpAddrInfos[1].GatewayIpAddr; // 変更したゲートウェイアドレスの取得
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (xIpDeviceItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            xGatewayAddr = xIpDeviceItem.NewIpAddrInfo.GatewayIpAddr; // 変更したゲートウェイアドレスの取得
                        }
                    }

                    if (yItemDeviceTypeCast == (int)eSaDeviceKinds.Recorder)
                    { // ゲートウェイ
                        if (yIpRecItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            yGatewayAddr = yIpRecItem.NewIpAddrInfos[1].GatewayIpAddr; // 変更したゲートウェイアドレスの取得
                        }
                    }
                    else //DNRかRemoteViewer
                    {
                        if (yIpDeviceItem.IpModified) // IPアドレスの変更を行っているのであれば
                        {
                            yGatewayAddr = yIpDeviceItem.NewIpAddrInfo.GatewayIpAddr; // 変更したゲートウェイアドレスの取得
                        }
                    }
                    uint xGatewayAddrBig = IPChangeToBigEndian(xGatewayAddr);
                    uint yGatewayAddrBig = IPChangeToBigEndian(yGatewayAddr);

                    returnVal = xGatewayAddrBig.CompareTo(yGatewayAddrBig); // 符号なしで比較する
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing array entry, a null property or a bad subclass
                // cast, becomes -1; that value is still negated below for descending order, so
                // there it becomes 1.
                returnVal = -1; // とりあえず-1で返しておく
            }

            // 降順で並び変えが必要?
            if (0 == nSortOrder) // 0:降順
            {
                returnVal = -returnVal; // returnValを-でひっくり返す
            }
            // Zero means the rows are equal for this column, and a positive value puts x after y.
            return returnVal;// 比較結果を返す(0が返却してきたら一致)
        }
        /// <summary>
        /// リトルエンディアンからビックエンディアンの変換メソッド
        /// </summary>
        /// <param name="nIp">データ入力</param>
        private uint IPChangeToBigEndian(int nIp)
        {
            // Reverses the four bytes: byte 0 moves to byte 3, byte 1 to byte 2 and so on, and
            // each term is masked to its single target byte. Example: 0x04030201 becomes
            // 0x01020304.
            uint nIpyobi1 = (uint)((nIp & 0x000000ff) << 24 & 0xFF000000);
            uint nIpyobi2 = (uint)((nIp & 0x0000ff00) << 8 & 0x00FF0000);
            uint nIpyobi3 = (uint)((nIp & 0x00ff0000) >> 8 & 0x0000FF00);
            uint nIpyobi4 = (uint)((nIp & 0xff000000) >> 24 & 0x000000FF);
            return nIpyobi1 | nIpyobi2 | nIpyobi3 | nIpyobi4;
        }
    }
}
