/*
 * Holds the administration console's device property lists for recorders, cameras, decoders,
 * multi-camera and unknown devices, and applies bulk changes across them. Helpers convert IP
 * addresses between four decimal strings and a packed int, and MAC addresses between byte arrays
 * and hex text. The MAC text also forms part of the key that maps each registered camera to the
 * recorders holding it. CreateCameraRegisterdRecordersHash must run before
 * IsRegistCameraOnAnyRecorder, GetRecListByRegistCamera and ApplyRecAllRegistCamInfo, because they
 * read the table it builds; ApplyCommonDeviceProerty rebuilds that table first. Several methods
 * act on the shared MainApp.DevicePropertyCtrl instance rather than this one, and list access is
 * guarded by locking the list objects themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnApp;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Globalization;

namespace SystemAdmin
{
    internal partial class DeviceProperty : IDeviceProperty
    {
        #region メンバ変数

        /// <summary>
        /// Common recorder settings. Clone passes this reference on as it is, so a clone shares one
        /// object with its source.
        /// </summary>
        public CommonPropRecorder m_CommonRecorderProperty;
        /// <summary>
        /// Per-kind tables exposed through the properties below. Clone hands the same Hashtable
        /// objects to the new instance.
        /// </summary>
        public System.Collections.Hashtable m_PropRecHash;
        public System.Collections.Hashtable m_PropCamHash;
        public System.Collections.Hashtable m_PropDecHash;
        public System.Collections.Hashtable m_PropUnknownHash;
        public System.Collections.Hashtable m_PropMnoHash;
        /// <summary>
        /// Maps a camera key (MAC text + IP + model) to the list of recorders that register that
        /// camera. Each call to CreateCameraRegisterdRecordersHash replaces it with a new table.
        /// </summary>
        public System.Collections.Hashtable m_CamRegisteredRecordersHash;
        /// <summary>
        /// Copied by reference in Clone along with the recorder, camera and decoder tables.
        /// </summary>
        public System.Collections.Hashtable m_PropertyMacHash;
        #endregion

        #region プロパティ

        public CommonPropRecorder CommonDeviceProperty
        {
            get { return m_CommonRecorderProperty; }
            set { m_CommonRecorderProperty = value; }
        }

        public List<PropRecorder> DependencyPropertyCollectionRecorder
        {
            get { return m_DependencyPropertyCollectionRecorder; }
            set { m_DependencyPropertyCollectionRecorder = value; }
        }

        public List<PropCamera> DependencyPropertyCollectionCamera
        {
            get { return m_DependencyPropertyCollectionCamera; }
            set { m_DependencyPropertyCollectionCamera = value; }
        }

        public List<PropDecoder> DependencyPropertyCollectionDecoder
        {
            get { return m_DependencyPropertyCollectionDecoder; }
            set { m_DependencyPropertyCollectionDecoder = value; }
        }

        public List<SADeviceProperty> DependencyPropertyCollectionUnknown
        {
            get { return m_DependencyPropertyCollectionUnknown; }
            set { m_DependencyPropertyCollectionUnknown = value; }
        }

        public List<SADeviceProperty> DependencyPropertyCollectionMNO
        {
            get { return m_DependencyPropertyCollectionMNO; }
            set { m_DependencyPropertyCollectionMNO = value; }
        }

        public System.Collections.Hashtable PropRecTableHash
        {
            get { return m_PropRecHash; }
            set { m_PropRecHash = value; }
        }
        public System.Collections.Hashtable PropCamTableHash
        {
            get { return m_PropCamHash; }
            set { m_PropCamHash = value; }
        }
        public System.Collections.Hashtable PropDecTableHash
        {
            get { return m_PropDecHash; }
            set { m_PropDecHash = value; }
        }
        /// <summary>
        /// Returns whatever table CreateCameraRegisterdRecordersHash built last. Lookups through it
        /// see registrations only as they stood at that build.
        /// </summary>
        public System.Collections.Hashtable CamRegisteredRecordersHash
        {
            get { return m_CamRegisteredRecordersHash; }
            set { m_CamRegisteredRecordersHash = value; }
        }

        #endregion

        #region ライブ記録回数サブルーチン
        /// <summary>
        /// Lookup table of fixed shape [2, 4, 7]. Nothing in this class indexes it.
        /// </summary>
        private int[,,] m_nLiveTbl = new int[2, 4, 7] {
		    { { 6, 14, 64, 64, 66, 66, 21 },
		      { 6, 14, 64, 64, 66, 66, 21 },
		      { 28, 36, 64, 64, 66, 66, 39 },
		      { 46, 54, 64, 64, 66, 66, 57 } },
		    { { 1, 13, 63, 63, 63, 63, 16 },
		      { 1, 13, 63, 63, 63, 63, 16 },
		      { 27, 35, 63, 63, 63, 63, 38 },
		      { 45, 53, 63, 63, 63, 63, 56 } }
	    };
        #endregion

        #region 手動/予約記録回数サブルーチン
        /// <summary>
        /// Lookup table of shape [2, 7], indexed the same way along its last dimension as the [2,
        /// 4, 7] table above.
        /// </summary>
        private int[,] m_nManSchTbl = new int[2, 7] {
		    { 6, 14, 14, 14, 28, 28, 21 },
		    { 1, 13, 14, 14, 28, 28, 16 }
	    };
        #endregion

        #region スケジュール/コール記録回数サブルーチン
        /// <summary>
        /// One-dimensional table with 7 entries, matching the last dimension of the tables above.
        /// </summary>
        private int[] m_nSchTbl = new int[7] {
		    1, 13, 27, 27, 27, 27, 16
	    };
        #endregion

        #region ポスト/緊急記録回数サブルーチン
        /// <summary>
        /// Lookup table of shape [4, 7, 3]. Its first two dimensions mirror the 4 × 7 layout of the
        /// live table.
        /// </summary>
        private int[,,] m_nPostEmeTbl = new int[4,7,3] {
		    { { 1, 11, 1 }, { 13, 11, 9 }, { 63, 11, 19 }, { 63, 11, 19 }, { 63, 11, 19 }, { 63, 11, 19 }, { 16, 11, 12 } },
		    { { 1, 11, 1 }, { 13, 11, 9 }, { 63, 11, 9 }, { 63, 11, 9 }, { 63, 11, 19 }, { 63, 11, 19 }, { 16, 11, 12 } },
		    { { 27, 33, 1 }, { 35, 33, 9 }, { 63, 33, 19 }, { 63, 33, 19 }, { 63, 33, 19 }, { 63, 33, 19 }, { 38, 33, 12 } },
		    { { 45, 45, 1 }, { 53, 45, 9 }, { 63, 45, 19 }, { 63, 45, 19 }, { 63, 45, 19 }, { 63, 45, 19 }, { 56, 45, 12 } }
	    };
        #endregion

        #region 保存先メディアサブルーチン
        /// <summary>
        /// Table of 4 rows with 2 columns each. The first row is all zero.
        /// </summary>
        private int[,] m_nSdTbl = new int[,] {
            {0, 0}, 
            {10, 6}, 
            {14, 10}, 
            {18, 14}
        };
        #endregion

        #region SDパーティション保存先メディアサブルーチン
        /// <summary>
        /// Table of 2 rows with 2 columns each.
        /// </summary>
        private int[,] m_nVoiceTbl = new int[,] {
            {1, 1}, 
            {2, 2}
        };
        #endregion

        /// <summary>
        /// Device lists per kind. Methods in this class lock on these list objects, so replacing a
        /// list through its property also changes which object later lock statements use.
        /// </summary>
        private List<PropRecorder> m_DependencyPropertyCollectionRecorder = new List<PropRecorder>();
        private List<PropCamera> m_DependencyPropertyCollectionCamera = new List<PropCamera>();
        private List<PropDecoder> m_DependencyPropertyCollectionDecoder = new List<PropDecoder>();
        private List<SADeviceProperty> m_DependencyPropertyCollectionUnknown = new List<SADeviceProperty>();
        private List<SADeviceProperty> m_DependencyPropertyCollectionMNO = new List<SADeviceProperty>();

        /// <summary>
        /// Created unowned (false), so no thread holds it until LockMemberProperties(true) is
        /// called.
        /// </summary>
        private Mutex m_dataLockMutex = new Mutex(false);

        public DeviceProperty()
        {
            // Resets all members through ClearAll before first use. Clone relies on this and then
            // overwrites only some fields.
            ClearAll();
        }

        /// <summary>
        /// ロックをかける(このクラスのメンバ変数へのアクセス)
        /// </summary>
        private void LockMemberProperties(bool bLock)
        {
            // Calls must pair: true blocks until the mutex is free. false releases it, and under
            // .NET's Mutex rules it must come from the thread that acquired it, or an
            // ApplicationException is thrown.
            if (bLock)
            {
                m_dataLockMutex.WaitOne();
            }
            else
            {
                m_dataLockMutex.ReleaseMutex();
            }
        }

        //==========================================================================
		// 概　　要：string型の4つのIP値からIPアドレスをint型で取得する．
        // 
        // 戻 り 値：取得したIPアドレス(int型)
        //					最下位の8bit＝strIP1に対応する値
        //					最下位から9〜16ビット＝strIP2に対応する値
        //					最下位から17〜24ビット＝strIP3に対応する値
        //					最下位から25〜32ビット＝strIP4に対応する値
		// 引　　数：strIP1：0〜255までの値
        //					strIP2：0〜255までの値
        //					strIP3：0〜255までの値
        //					strIP4：0〜255までの値
		//--------------------------------------------------------------------------
		// ※使用方法(例)
        //	int nIpAddr = ConvertIPAddress(textBox1.text, textBox2.text,
        //							textBox3.text, textBox4.text);
        //==========================================================================
        public int ConvertIPAddress( string strIP1,
                        string strIP2,
                        string strIP3,
                        string strIP4 )
        {
            // Empty or null fields become "0" so Convert.ToInt32 gets a number. Non-numeric text
            // still throws FormatException.
            if ( string.IsNullOrEmpty( strIP1 ) ) strIP1 = "0";
            if ( string.IsNullOrEmpty( strIP2 ) ) strIP2 = "0";
            if ( string.IsNullOrEmpty( strIP3 ) ) strIP3 = "0";
            if ( string.IsNullOrEmpty( strIP4 ) ) strIP4 = "0";

            // Packs the fields with the first one in the lowest byte. Each field is expected to be
            // 0–255; larger values spill into the next field's bits. Example: "192","168","0","10"
            // gives 10<<24 | 0<<16 | 168<<8 | 192 = 0x0A00A8C0. If strIP4 is 128 or more, the
            // shift sets the sign bit and the int is negative.
            return (Convert.ToInt32( strIP4 ) << 24 |
                   Convert.ToInt32( strIP3 ) << 16 |
                   Convert.ToInt32( strIP2 ) << 8 |
                   Convert.ToInt32( strIP1 ) );
        }

        //==========================================================================
		// 概　　要：int型のIPアドレスからstring型の4つのIP値を取得する．
        // 
        // 戻 り 値：無し
        // 
		// 引　　数：nIpAddr：IPアドレス
        //						最下位の8bit＝strIP1に対応する値
        //						最下位から9〜16ビット＝strIP2に対応する値
        //						最下位から17〜24ビット＝strIP3に対応する値
        //						最下位から25〜32ビット＝strIP4に対応する値
        //			：txtIP1：nIpAddrの最下位の8bitに対応する値(255以下)
        //			：txtIP2：nIpAddrの最下位から9〜16ビットに対する値(255以下)
        //			：txtIP3：nIpAddrの最下位から17〜24ビットに対する値(255以下)
        //			：txtIP4：nIpAddrの最下位から25〜32ビットに対する値(255以下)
		//--------------------------------------------------------------------------
		// ※使用方法(例)
        //	ConvertIPAddress(nIpAddr, ref txtIP1, ref txtIP2, ref txtIP3, ref txtIP4);
        //
		//==========================================================================
        public static void ConvertIPAddress( int nIpAddr,
                                ref string txtIP1,
                                ref string txtIP2,
                                ref string txtIP3,
                                ref string txtIP4 )
        {
            // Reverses the packing of the string overload, taking one byte at a time, lowest
            // first. 0x0A00A8C0 yields "192","168","0","10".
            txtIP1 = ( 255 & nIpAddr ).ToString();
            txtIP2 = ( ( 65280 & nIpAddr ) >> 8 ).ToString();
            txtIP3 = ( ( 16711680 & nIpAddr ) >> 16 ).ToString();
            // 4278190080 does not fit in an int, so it is a long literal. nIpAddr is widened with
            // its sign, but the mask keeps only bits 24–31. The shift then gives 0–255 even when
            // nIpAddr is negative.
            txtIP4 = ( ( 4278190080 & nIpAddr ) >> 24 ).ToString();
        }


        //==========================================================================
		// 概　　要：MAC値を引数MacArryからMAC値(byte[])文字列(string)へ取得する．
        // 
        // 戻 り 値：Mac値の文字列
        // 
		// 引　　数：MacArry : Mac値(byte[])
        //==========================================================================
        public string ConvertMacString( byte[] MacArry )
        {
            if ( MacArry == null )
            {
                // A null array gives an empty string. A zero-length array also ends up empty,
                // because neither the first-byte step nor the loop runs.
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            int nLen = MacArry.Length;
            // 一文字目
            if ( 1 <= nLen )
            {
                // Writes the first byte without a separator so that hyphens appear only between
                // bytes.
                sb.Append( MacArry[0].ToString( "X2" ) );
            }

            for ( int i = 1; i < nLen; i++ )
            {
                // Each later byte adds "-" plus two uppercase hex digits. { 0x00, 0x1A, 0xFF }
                // becomes "00-1A-FF".
                sb.Append( "-" + MacArry[i].ToString( "X2" ) );
            }

            return sb.ToString();
        }

        //==========================================================================
		// 概　　要：MAC値を引数strMacからMAC値(byte[])IpParameters.MAC入力値(string)へ取得する．
        // 
        // 戻 り 値：Mac値(byte[])
        // 
		// 引　　数：strMac : MAC値(byte[])IpParameters.MAC入力値(string)
        //==========================================================================
        public byte[] ConvertMacString( string strMac )
        {
            // Null input returns null rather than an array. After trimming, empty text also
            // returns null below.
            if ( strMac == null ) return null;
            // Uppercasing first lets the 'A'–'F' checks also accept lowercase input, so "001aff"
            // is read as "001AFF".
            strMac = strMac.ToUpper( CultureInfo.CurrentCulture );
            strMac = strMac.Trim();
    
	        // "-"は含まないのを想定
	        char[] strWork = strMac.ToCharArray();
	        
        	if ( 0 >= strWork.Length ) return null;

	        // The result is always 6 bytes. Unfilled slots stay 0, for example when fewer than 12
	        // hex digits are given.
	        byte[] btMac = new byte[6];
	    
	        // Any exception here is logged and swallowed. The method then returns the bytes filled
	        // so far. Too many digits overrun the 6-byte array, and a lone final digit indexes
	        // past the end; both are caught this way.
	        try
	        {
                int nStrMacLen = strWork.Length;
                int nMacCnt = 0;

                // 2文字ずつとりだしバイト値とする（左から）。
                for ( int i = 0; i < nStrMacLen; i++ )
                {
			        // Only a hex digit can start a byte; any other character is skipped on its
			        // own. The character after a starting digit is always consumed as the low
			        // nibble, without this check.
			        if (('A' <= strWork[i] && 'F' >= strWork[i] ) ||
			                ('0' <= strWork[i] && '9' >= strWork[i] ))
			        {
                        // 一文字目
                        if ( 'A' <= strWork[i] )
                        {
				            // High nibble: a letter maps to 10–15 and a digit to 0–9, and the
				            // result is multiplied by 16. 'A' gives (0x41 − 0x41 + 10) × 16 = 160.
				            btMac[nMacCnt] = Convert.ToByte( (strWork[i] - 0x41 + 10) * 16 );
                        }
                        else
			            {
				            btMac[nMacCnt] = Convert.ToByte( (strWork[i] - 0x30)*16 );
                        }

				        // 二文字目
                        i++;
                        // The inner i++ moves to the second character. Together with the loop's
                        // own i++, each pair of hex digits advances two positions.
                        if ( 'A' <= strWork[i] )
                        {
				            // Adds the low nibble and moves to the next output byte. For "1A", '1'
				            // gives 16 and 'A' adds 10, so the byte is 26 (0x1A).
				            btMac[nMacCnt++] += Convert.ToByte((strWork[i]-0x41+10) );
                        }
                        else
                        {
				            btMac[nMacCnt++] += Convert.ToByte( strWork[i]-0x30 );
                        }
			        }
                }
	        }
	        catch( System.ArgumentOutOfRangeException ae )
	        {
				// ログ出力
			    AppLog.Write( ae.ToString() );
	        }
	        catch( Exception e )
	        {
				// ログ出力
			    AppLog.Write( e.ToString() );
	        }

	        // Returns the array even when parsing stopped early, so callers cannot tell a partial
	        // result from a full one.
	        return btMac;
        }

        //==========================================================================
        // 概　　要：各社共通機器一覧＞各社共通録画機画面での設定の反映
        //--------------------------------------------------------------------------
        // 引　　数：無し
        // 戻 り 値：無し
        //==========================================================================
        public void ApplyCommonDeviceProerty()
        {
            // 録画機に登録されているカメラ重複チェック用のHashを生成
            this.CreateCameraRegisterdRecordersHash();

            // The recorder count is read once before the loop. A null entry is skipped, and every
            // entry is cast to PropRecorder, so an entry of another type would throw
            // InvalidCastException.
            int nRecorderCount = GetDevicePropertyCount( eSaDeviceKinds.Recorder );
            int i = 0;
            SADeviceProperty propRecorder = null;
            // 録画機ループ
            for ( i = 0; i < nRecorderCount; i++ )
            {
                propRecorder = GetDeviceProperty( eSaDeviceKinds.Recorder, i );
                if ( null != propRecorder )
                {
                    // 個別項目を変更する
                    this.CopyUserSetupProperty( (PropRecorder)propRecorder );
                }
            }

            // カメラループ
            int nCameraCount = GetDevicePropertyCount( eSaDeviceKinds.Camera );
            for ( i = 0; i < nCameraCount; i++ )
            {
                // The propRecorder variable is reused for cameras and then decoders. Each entry is
                // cast to the kind being looped, PropCamera here.
                propRecorder = GetDeviceProperty( eSaDeviceKinds.Camera, i );
                if ( null != propRecorder )
                {
                    // 個別項目を変更する
                    this.SetCommonProperty( (PropCamera)propRecorder );
                }
            }

            // デコーダループ
            int nDecoderCount = GetDevicePropertyCount( eSaDeviceKinds.Decoder );
            for ( i = 0; i < nDecoderCount; i++ )
            {
                propRecorder = GetDeviceProperty( eSaDeviceKinds.Decoder, i );
                if ( null != propRecorder )
                {
                    // 個別項目を変更する
                    this.SetCommonProperty( (PropDecoder)propRecorder );
                }
            }

        }

        //==========================================================================
        // 概　　要：全台のFTPポート番号の設定（各社共通機器一覧の設定行数が大きく増える対策）
        //--------------------------------------------------------------------------
        // 引　　数：FTPポート番号
        // 戻 り 値：無し
        //==========================================================================
        public void ApplyAllRecFtpPortNo( int nFtpPortNo )
        {
            // Works on the application-wide MainApp.DevicePropertyCtrl lists rather than on this
            // instance. The count is taken before the lock, so it assumes the list does not shrink
            // in between.
            int nCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount( eSaDeviceKinds.Recorder );
            lock ( MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder )
            {
                for ( int i = 0; i < nCount; i++ )
                {
                    // Overwrites every recorder's FTP port with the same number in a single pass.
                    MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder[i].FtpPortNo = nFtpPortNo;
                }
            }
        }

        //==========================================================================
        // 概　　要：全台のASM-100 IPアドレスの設定（各社共通機器一覧の設定行数が大きく増える対策）
        //--------------------------------------------------------------------------
        // 引　　数：ASM-100 IPアドレス
        // 戻 り 値：無し
        //==========================================================================
        public void ApplyAllRecASM100IpHosts( String[] strAsm100IpHosts )
        {
            // Like ApplyAllRecFtpPortNo, this updates every recorder in the shared
            // MainApp.DevicePropertyCtrl instance.
            int nCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount( eSaDeviceKinds.Recorder );
            lock ( MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder )
            {
                for ( int i = 0; i < nCount; i++ )
                {
                    // Copies element by element into each recorder's existing ConnectASM100IpHosts
                    // array. That array must be at least as long as strAsm100IpHosts, or an
                    // IndexOutOfRangeException is thrown. Slots beyond the input length keep their
                    // old values.
                    for (int j = 0; j < strAsm100IpHosts.Length; j++)
                    {
                        MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder[i].ConnectASM100IpHosts[j] = strAsm100IpHosts[j];
                    }
                }
            }
        }

        /// <summary>
        /// カメラ情報を、そのカメラを登録している全録画機の登録カメラ情報に反映する
        /// </summary>
        /// <param name="propCam"></param>
        public void ApplyRecAllRegistCamInfo( PropCamera propCam )
        {
            // どこかの録画機に登録されているカメラか確認
            if ( !this.IsRegistCameraOnAnyRecorder( propCam ) ) return;

            // Reads the table from the last CreateCameraRegisterdRecordersHash call. A camera
            // registered after that build is not found, and the method returns early.
            List<PropRecorder> recList = this.GetRecListByRegistCamera( propCam );
            if ( recList == null ) return;
            int recCount = recList.Count;
            
            PropRecorder prop = null;
            // Listからそのカメラを物色する
            for ( int i = 0; i < recCount; i++ )
            {
                prop = recList[i];
                int regCamMax = prop.RegistCamera.Length;
                
                for ( int j = 0; j < regCamMax; j++ )
                {
                    // Matches a recorder's registered slot by IP address and model number only.
                    // MAC, although part of the hash key, is not compared here. A recorder listing
                    // the same camera in several slots has each of them updated.
                    if ( prop.RegistCamera[j].IpAddrInfo.IpAddr == propCam.IpAddrInfo.IpAddr &&
                        prop.RegistCamera[j].ModelNo == propCam.ModelNo )
                    {
                        // 対象機器を更新する
                        prop.RegistCamera[j].Title = (string)propCam.GetValue( (int)PropCamera.DeviceProperty.CamTitle );
                        // Title is always refreshed. Image compression is reset to 0 only when the
                        // camera's support type is 0; otherwise the recorder's existing value is
                        // kept.
                        if ( (int)propCam.GetValue( (int)PropCamera.DeviceProperty.CamSupportType ) == 0 )
                        {
                            prop.RegistCamera[j].ImageCompression = 0;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 全機器のデバイス状態を変更
        /// </summary>
        /// <param name="newDeviceState"></param>
        public void ApplyAllDeviceState(int nIpAddr, SADeviceProperty.DeviceStates newDeviceState)
        {
            // Five snapshots in a fixed order: recorders, cameras, decoders, MNO, unknown.
            SADeviceProperty[][] deviceProperty = new SADeviceProperty[5][];

            // List.ToArray copies only the references, so setting DeviceStatus on an array element
            // changes the same device object held in the list.
            deviceProperty[0] = MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder.ToArray();
            deviceProperty[1] = MainApp.DevicePropertyCtrl.DependencyPropertyCollectionCamera.ToArray();
            deviceProperty[2] = MainApp.DevicePropertyCtrl.DependencyPropertyCollectionDecoder.ToArray();
            deviceProperty[3] = MainApp.DevicePropertyCtrl.DependencyPropertyCollectionMNO.ToArray();
            deviceProperty[4] = MainApp.DevicePropertyCtrl.DependencyPropertyCollectionUnknown.ToArray();

            foreach ( SADeviceProperty[] devices in deviceProperty )
            {
                if ( devices != null )
                {
                    // 注意：MainApp.DevicePropertyCtrl.???は、システム管理ソフトの共通設定を行っても、
                    // ファイルから取得した情報が返される。なのでList.ToArray()でコピーを作成した。
                    lock ( devices )
                    {
                        foreach ( SADeviceProperty device in devices )
                        {
                            // Matches against each device's SameSubnet.IpAddr rather than its own
                            // address. Every device whose value equals nIpAddr gets the new state,
                            // which can be several devices or none.
                            if (nIpAddr == device.SameSubnet.IpAddr)
                            {
                                device.DeviceStatus = newDeviceState;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// カメラが配下機器かを取得
        /// </summary>
        /// <param name="regCamInfos"></param>
        /// <param name="propCam"></param>
        /// <returns></returns>
        public Boolean IsRegistCamera( RegistCameraInfo[] regCamInfos, PropCamera propCam )
        {
            // FindRegistCamera searches the given slots by IP address and model number, using the
            // shared MainApp.DevicePropertyCtrl instance.
            int nIndex = MainApp.DevicePropertyCtrl.FindRegistCamera( regCamInfos, propCam.IpAddrInfo.IpAddr, propCam.ModelNo );
            // 見つかった(配下機器である)場合は０以上
            if ( 0 <= nIndex )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 不一致機器/非対応機器一覧を取得
        /// </summary>
        /// <returns></returns>
        public List<DeviceInfo> GetNotSupportDevices()
        {
            // Returns an empty list, never null, when no device is in the NotSupport state.
            List<DeviceInfo> notSupportDeviceList = new List<DeviceInfo>();

            // Only the recorder, camera and decoder lists are scanned, in that order. MNO and
            // unknown devices are not included. Each list is locked only while it is being read.
            lock ( m_DependencyPropertyCollectionRecorder )
            {
                foreach ( SADeviceProperty device in m_DependencyPropertyCollectionRecorder )
                {
                    if ( device != null && SADeviceProperty.DeviceStates.NotSupport == device.DeviceStatus )
                    {
                        // Converts each match with DeviceInfo.ToDeviceInfo, so callers get
                        // DeviceInfo objects rather than the live property objects.
                        notSupportDeviceList.Add( DeviceInfo.ToDeviceInfo( device ) );
                    }
                }
            }

            lock ( m_DependencyPropertyCollectionCamera )
            {
                foreach ( SADeviceProperty device in m_DependencyPropertyCollectionCamera )
                {
                    if ( device != null && SADeviceProperty.DeviceStates.NotSupport == device.DeviceStatus )
                    {
                        notSupportDeviceList.Add( DeviceInfo.ToDeviceInfo( device ) );
                    }
                }
            }

            lock ( m_DependencyPropertyCollectionDecoder )
            {
                foreach ( SADeviceProperty device in m_DependencyPropertyCollectionDecoder )
                {
                    if ( device != null && SADeviceProperty.DeviceStates.NotSupport == device.DeviceStatus )
                    {
                        notSupportDeviceList.Add( DeviceInfo.ToDeviceInfo( device ) );
                    }
                }
            }

            return notSupportDeviceList;
        }




        /// <summary>
        /// カメラ登録録画機の重複チェック用Hashキーを取得
        /// </summary>
        /// <param name="propCam"></param>
        /// <returns></returns>
        private string CreateKeyRecListByRegistCamera( RegistCameraInfo propCam )
        {
            // The key joins MAC text, the IP as a decimal int, and the model number with no
            // separator. For example "00-1A-2B-3C-4D-5E" + "167815360" + "3" gives
            // "00-1A-2B-3C-4D-5E1678153603". A null MAC adds an empty string, so such cameras are
            // keyed by IP and model alone.
            string key = ConvertMacString( propCam.IpAddrInfo.MacAddr ) +
                         propCam.IpAddrInfo.IpAddr.ToString() +
                         propCam.ModelNo.ToString();
            return key;
        }

        /// <summary>
        /// 指定カメラ情報のカメラが、どこかの録画機に登録されているか？
        /// </summary>
        /// <param name="propCam"></param>
        /// <returns></returns>
        public Boolean IsRegistCameraOnAnyRecorder( PropCamera propCam )
        {
            // Builds the same key as CreateCameraRegisterdRecordersHash. A camera counts as
            // registered only if its MAC, IP and model all produce an identical key. A
            // CamRegisteredRecordersHash that has not been built yet makes this lookup fail.
            string key = CreateKeyRecListByRegistCamera( propCam );
            if ( !CamRegisteredRecordersHash.ContainsKey( key ) )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定カメラ情報に対応する登録済み録画機リストを取得
        /// </summary>
        /// <param name="propCam"></param>
        /// <returns></returns>
        public List<PropRecorder> GetRecListByRegistCamera( PropCamera propCam )
        {
            // Returns null rather than an empty list when no recorder registers the camera. The
            // list returned is the one stored in the table, not a copy.
            string key = CreateKeyRecListByRegistCamera( propCam );
            if ( !CamRegisteredRecordersHash.ContainsKey( key ) )
            {
                return null;
            }
            return (List<PropRecorder>)CamRegisteredRecordersHash[key];
        }

        /// <summary>
        /// カメラ登録録画機の重複チェック用のHashを生成
        /// </summary>
        public void CreateCameraRegisterdRecordersHash()
        {
            // Replaces the table on each call, so entries for cameras that have since been
            // unregistered disappear.
            m_CamRegisteredRecordersHash = new System.Collections.Hashtable();
            // Reads recorders from the shared MainApp.DevicePropertyCtrl instance but stores the
            // table in this instance's field.
            int nRecorderCount = MainApp.DevicePropertyCtrl.GetDevicePropertyCount( eSaDeviceKinds.Recorder );
            List<PropRecorder> recList = null;
            PropRecorder recorder = null;
            for ( int i = 0; i < nRecorderCount; i++ )
            {
                // The result is not null-checked before RegistCamera is read, unlike the loop in
                // ApplyCommonDeviceProerty.
                recorder = (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty( eSaDeviceKinds.Recorder, i );

                // この録画機が配下にもっているカメラをループ
                for ( int j = 0; j < recorder.RegistCamera.Length; j++ )
                {
                    // 登録されている場合のみ(カメラ名が入力されているかではない。)
                    if ( recorder.RegistCamera[j].m_bRegistCamera )
                    {
                        // Only slots whose m_bRegistCamera flag is set are keyed, regardless of
                        // whether a title has been entered.
                        string key = CreateKeyRecListByRegistCamera( recorder.RegistCamera[j] );
                        // Locks the freshly created table, which is the object other code sees
                        // through CamRegisteredRecordersHash once this method has set the field.
                        lock ( m_CamRegisteredRecordersHash )
                        {
                            // キーが重複している場合にはValueとしてリストを作成する
                            if ( m_CamRegisteredRecordersHash.ContainsKey( key ) )
                            {
                                // On a repeated key the recorder is appended to the existing list.
                                // A recorder holding the same camera in two slots therefore
                                // appears twice.
                                recList = (List<PropRecorder>)m_CamRegisteredRecordersHash[key];
                                recList.Add( recorder );
                            }
                            else
                            {
                                recList = new List<PropRecorder>();
                                recList.Add( recorder );
                                m_CamRegisteredRecordersHash.Add( key, recList );
                            }
                        }
                    }
                }
            }

        }

        public DeviceProperty Clone()
        {
            // The constructor runs ClearAll first; the assignments below then overwrite the fields
            // they cover. Fields not assigned here, such as m_PropMnoHash, m_PropUnknownHash and
            // m_CamRegisteredRecordersHash, keep the values the constructor gave them.
            DeviceProperty newDeviceProperty = new DeviceProperty();

            newDeviceProperty.m_CommonRecorderProperty = m_CommonRecorderProperty;

            lock ( m_DependencyPropertyCollectionRecorder )
            {
                // Copies the reference, not the contents, so the clone and the source share one
                // list. Adding or removing a device through either is visible in both.
                newDeviceProperty.m_DependencyPropertyCollectionRecorder = m_DependencyPropertyCollectionRecorder;
            }
            lock ( m_DependencyPropertyCollectionCamera )
            {
                newDeviceProperty.m_DependencyPropertyCollectionCamera = m_DependencyPropertyCollectionCamera;
            }
            lock ( m_DependencyPropertyCollectionDecoder )
            {
                newDeviceProperty.m_DependencyPropertyCollectionDecoder = m_DependencyPropertyCollectionDecoder;
            }
            lock ( m_DependencyPropertyCollectionMNO )
            {
                newDeviceProperty.m_DependencyPropertyCollectionMNO = m_DependencyPropertyCollectionMNO;
            }
            lock ( m_DependencyPropertyCollectionUnknown )
            {
                newDeviceProperty.m_DependencyPropertyCollectionUnknown = m_DependencyPropertyCollectionUnknown;
            }
            // The Hashtables are shared by reference in the same way as the lists.
            lock ( m_PropRecHash )
            {
                newDeviceProperty.m_PropRecHash = m_PropRecHash;
            }
            lock ( m_PropCamHash )
            {
                newDeviceProperty.m_PropCamHash = m_PropCamHash;
            }
            lock ( m_PropDecHash )
            {
                newDeviceProperty.m_PropDecHash = m_PropDecHash;
            }
            lock ( m_PropertyMacHash )
            {
                newDeviceProperty.m_PropertyMacHash = m_PropertyMacHash;
            }

            return newDeviceProperty;
        }

        //==========================================================================
        // 概　　要：機器情報をCSVフォーマットで保存する
        //--------------------------------------------------------------------------
        // 引　　数：strSavePath  : 保存先フォルダのパス
        //           strSaveFile  : 保存するファイル名
        // 戻 り 値：true:成功 false:失敗
        //==========================================================================
        public static bool SaveProperties( string strSavePath, string strSaveFile )
        {
            // A missing folder is recorded in MainApp.ErrorInfo with a file-IO error code, and the
            // method returns false without writing anything.
            if ( !System.IO.Directory.Exists( strSavePath ) )
            {
                MainApp.ErrorInfo.Add( (int)Lorvolin.Bus.AdminConsole.AcDocument.SADataControl.eCallbackClass.CLS_SYSTEM_ADMIN_FILE_IO, (int)Lorvolin.Bus.AdminConsole.AcDocument.SADataControl.eCallbackFunction.SAFIO30012 );
                return false;
            }

            // Joins folder and file name with a backslash. A folder path that already ends in one
            // gives a doubled separator.
            return SaveProperties( strSavePath + "\\" + strSaveFile );
        }

        //==========================================================================
        // 概　　要：機器情報をCSVフォーマットで保存する
        //--------------------------------------------------------------------------
        // 引　　数：strSavePathFileName  : 保存するファイルのフルパス
        // 戻 り 値：true:成功 false:失敗
        //==========================================================================
        public static bool SaveProperties( string strSavePathFileName )
        {
            // 対象機器（一覧に表示されている機器?）全てをファイルに保存する
            DeviceInfo[] arrDeviceInfo = MainApp.DevicePropertyCtrl.GetTargetDeviceInfoCollection();
            // Each DeviceInfo from the shared instance is reduced to a DeviceInfoBasic, in the
            // same order, before writing.
            int nDeviceInfoCount = arrDeviceInfo.Length;
            DeviceInfoBasic[] arrBasicDeviceInfo = new DeviceInfoBasic[nDeviceInfoCount];
            for ( int nIndex = 0; nIndex < nDeviceInfoCount; nIndex++ )
            {
                arrBasicDeviceInfo[nIndex] = arrDeviceInfo[nIndex].ToBasicDeviceInfo();
            }

            DeviceInfoBasicCsv csv = new DeviceInfoBasicCsv();
            // The CSV writer returns a status code, and IsSuccess decides whether it counts as
            // success. Any failure is reported only as false.
            int ret = csv.Save( strSavePathFileName, arrBasicDeviceInfo );
            if ( !csv.IsSuccess( ret ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Dispatches to the add method for the given kind. Recorder, camera and decoder properties
        /// are cast to their concrete types, so a mismatched object throws InvalidCastException.
        /// MultiCamera and Unknown are passed through uncast, and any other kind is ignored.
        /// </summary>
        public void AddDeviceProperty( eSaDeviceKinds deviceType, SADeviceProperty deviceProperty )
        {
            if ( eSaDeviceKinds.Recorder == deviceType )
            {
                AddPropertyRecorder( (PropRecorder)deviceProperty );
            }
            else if ( eSaDeviceKinds.Camera == deviceType )
            {
                AddPropertyCamera( (PropCamera)deviceProperty );
            }
            else if ( eSaDeviceKinds.Decoder == deviceType )
            {
                AddPropertyDecoder( (PropDecoder)deviceProperty );
            }
            else if ( eSaDeviceKinds.MultiCamera == deviceType )
            {
                AddPropertyMNO( deviceProperty );
            }
            else if ( eSaDeviceKinds.Unknown == deviceType )
            {
                AddPropertyUnknown( deviceProperty );
            }
            else
            {
                // なにもしない
            }

        }

        /// <summary>
        /// Mirrors AddDeviceProperty: it uses the same kind dispatch and casts, and does nothing
        /// for an unlisted kind.
        /// </summary>
        public void RemoveDeviceProperty( eSaDeviceKinds deviceType, SADeviceProperty deviceProperty )
        {
            if ( eSaDeviceKinds.Recorder == deviceType )
            {
                RemovePropertyRecorder( (PropRecorder)deviceProperty );
            }
            else if ( eSaDeviceKinds.Camera == deviceType )
            {
                RemovePropertyCamera( (PropCamera)deviceProperty );
            }
            else if ( eSaDeviceKinds.Decoder == deviceType )
            {
                RemovePropertyDecoder( (PropDecoder)deviceProperty );
            }
            else if ( eSaDeviceKinds.MultiCamera == deviceType )
            {
                RemovePropertyMNO( deviceProperty );
            }
            else if ( eSaDeviceKinds.Unknown == deviceType )
            {
                RemovePropertyUnknown( deviceProperty );
            }
            else
            {
                // なにもしない
            }

        }



    }
}
