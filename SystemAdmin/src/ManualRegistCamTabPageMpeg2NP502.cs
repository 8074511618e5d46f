/*
 * Provides the MPEG channel 2 tab page for manual camera registration by reusing the MPEG channel
 * 1 page it derives from. SetupPropertyType fills the inherited m_PropertyTypes map, pairing each
 * Mpeg2 device property with its Mpeg1 counterpart. InitializeComponent only restyles, resizes and
 * repositions controls the base page already declares. Because the constructors call it, it runs
 * only after the base constructor has finished.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace SystemAdmin
{   public class ManualRegistCamTabPageMpeg2NP502 : ManualRegistCamTabPageMpeg1NP502
    {
        /// <summary>
        /// Holds designer-managed components; nothing in InitializeComponent here assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Takes no parent form or camera, so the implicit parameterless base constructor runs
        /// before the control adjustments.
        /// </summary>
        public ManualRegistCamTabPageMpeg2NP502()
        {   InitializeComponent();
        }

        /// <summary>
        /// Passes the parent form and camera to the base page first; InitializeComponent then
        /// adjusts the inherited controls.
        /// </summary>
        public ManualRegistCamTabPageMpeg2NP502( ManualRegistCamForm parentForm, PropCamera propCamera )
            : base( parentForm, propCamera )
        {   InitializeComponent();
        }

        /// <summary>
        /// Each Add uses an Mpeg2 property as key and the matching Mpeg1 property as value, for 15
        /// entries in all. Frame rate is the one entry whose key and value are the same Mpeg2
        /// property.
        /// </summary>
        protected override void SetupPropertyType()
        {
            //---Mpeg２CH動画品質 ⇔ Mpeg1CH動画品質
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2CHPictureQuality , PropCamera.DeviceProperty.Mpeg1CHPictureQuality );
            //---Mpeg２CH画像ｻｲｽﾞ ⇔ Mpeg1CH画像ｻｲｽﾞ
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2CHPictureSize , PropCamera.DeviceProperty.Mpeg1CHPictureSize );
            //---Mpeg２CHﾌﾚｰﾑﾚｰﾄ ⇔ Mpeg２CHﾌﾚｰﾑﾚｰﾄ
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2CHFrameRate , PropCamera.DeviceProperty.Mpeg2CHFrameRate );
            //---Mpeg２送出優先 ⇔ Mpeg１送出優先
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2TransmissionPriority , PropCamera.DeviceProperty.Mpeg1TransmissionPriority );
            //---Mpeg２送出制御 ⇔ Mpeg１送出制御
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2DataTransferRate , PropCamera.DeviceProperty.Mpeg1DataTransferRate );
            //---Mpeg２転送ﾚｰﾄ ⇔ Mpeg１転送ﾚｰﾄ
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2DataTransferRateBPS , PropCamera.DeviceProperty.Mpeg1DataTransferRateBPS );
            //---Mpeg２送出画ｻｲｽﾞ ⇔ Mpeg１送出画ｻｲｽﾞ
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2TransmissionPictSize , PropCamera.DeviceProperty.Mpeg1TransmissionPictSize );
            //---Mpeg２送出動画質 ⇔ Mpeg１送出動画質
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2TransmissionPictQuality , PropCamera.DeviceProperty.Mpeg1TransmissionPictQuality );
            //---Mpeg２送出FRAMERATE ⇔ Mpeg１送出FRAMERATE
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2TransmissionFrameRate , PropCamera.DeviceProperty.Mpeg1TransmissionFrameRate );
            //---Mpeg２通信ﾎｽﾄ IPｱﾄﾞﾚｽ ⇔ Mpeg１通信ﾎｽﾄ IPｱﾄﾞﾚｽ
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2HostIPAddress , PropCamera.DeviceProperty.Mpeg1HostIPAddress );
            //---Mpeg２通信ﾎｽﾄ ﾎﾟｰﾄNo. ⇔ Mpeg１通信ﾎｽﾄ ﾎﾟｰﾄNo.
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2HostPortNumber , PropCamera.DeviceProperty.Mpeg1HostPortNumber );
            //---Mpeg２拡張機能1 ⇔ Mpeg１拡張機能1
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2ExFunction1 , PropCamera.DeviceProperty.Mpeg1ExFunction1 );
            //---Mpeg２拡張機能2 ⇔ Mpeg１拡張機能2
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2ExFunction2 , PropCamera.DeviceProperty.Mpeg1ExFunction2 );
            //---Mpeg２拡張機能3 ⇔ Mpeg１拡張機能3
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2ExFunction3 , PropCamera.DeviceProperty.Mpeg1ExFunction3 );
            //---Mpeg２拡張機能4 ⇔ Mpeg１拡張機能4
            m_PropertyTypes.Add( PropCamera.DeviceProperty.Mpeg2ExFunction4 , PropCamera.DeviceProperty.Mpeg1ExFunction4 );
        }

        #region Designer
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // disposing is false on the finalizer path of the standard dispose pattern, so managed
            // components are released only on an explicit Dispose, and only if the container was
            // created.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            // Runs in both cases so the base page can release its own controls and resources.
            base.Dispose( disposing );
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCtlsRtspPortNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCtlsMpegTransmissionPriority
            // 
            this.pnlCtlsMpegTransmissionPriority.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // pnlCtlsMpegFrameRate
            // 
            this.pnlCtlsMpegFrameRate.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // cmbMpegFrameRate
            // 
            this.cmbMpegFrameRate.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbMpegFrameRate.Size = new System.Drawing.Size(244, 22);
            // 
            // radioSendModeFrameRate
            // 
            this.radioSendModeFrameRate.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // radioSendModeConstantBitRate
            // 
            this.radioSendModeConstantBitRate.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // pnlCtlsRtspPortNo
            // 
            this.pnlCtlsRtspPortNo.Location = new System.Drawing.Point(286, 750);
            this.pnlCtlsRtspPortNo.Size = new System.Drawing.Size(222, 31);
            // 
            // lblRtspPortRange
            // 
            this.lblRtspPortRange.Location = new System.Drawing.Point(73, 8);
            // 
            // lblRtspPortNo
            // 
            this.lblRtspPortNo.Size = new System.Drawing.Size(100, 31);
            // 
            // ManualRegistCamTabPageMpeg2NP502
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "ManualRegistCamTabPageMpeg2NP502";
            this.pnlCtlsRtspPortNo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
