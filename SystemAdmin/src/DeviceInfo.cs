/*
 * Extends the device-manager DeviceInfo for the system-admin screens. ToDeviceInfo builds an
 * instance from an SADeviceProperty, copying the device type, subnet address info and model number
 * into base-class fields. ModelName then resolves a display name from that model number.
 * ToTargetDeviceInformationCollection wraps each instance's basic info in a TargetDeviceInfo for
 * later use.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    public class DeviceInfo : Lorvolin.Bus.AdminConsole.AcDeviceManager.DeviceInfo
    {
        /// <summary>　モデル名を取得します。</summary>
        public string ModelName
        {
            get
            {
                // The name is looked up again on every read and is always resolved as a camera
                // model, whatever DeviceType holds.
                return Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty.GetModelName(Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds.Camera, ModelNo);
            }
        }

        public DeviceInfo() : base() { }

        /// <summary>
        ///　引数で渡されたSADeviceProperty型をDeviceInfo型に変換して返します。
        /// </summary>
        /// <param name="deviceProperty">変換前のデバイス設定情報</param>
        /// <returns>変換後の情報</returns>
        public static DeviceInfo ToDeviceInfo(Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty deviceProperty)
        {
            //引数のnullチェック
            if (deviceProperty == null)
            {
                // A null argument shows a warning dialog and returns null rather than throwing, so
                // callers must check the result for null.
                MessageBox.Show("Bad param. DeviceControl.ToDeviceInfo", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return null;
            }

            //戻り値の生成
            DeviceInfo retval = new DeviceInfo();
            retval.DeviceType = (int)deviceProperty.DeviceType;
            retval.IpAddrInfo = deviceProperty.SameSubnet;
            retval.ModelNo = deviceProperty.ModelNo;
            // Stores the source property object itself, so the new instance keeps a link to its
            // original settings.
            retval.UserSetupProperty = deviceProperty;

            return retval;
        }

        /// <summary>
        /// TargetDeviceInfo型の配列に変換します。
        /// </summary>
        /// <param name="srcDevInfos">変換前のDeviceInfoの配列</param>
        /// <returns>変換結果</returns>
        public static TargetDeviceInfo[] ToTargetDeviceInformationCollection(DeviceInfo[] srcDevInfos)
        {
            //引数のnullチェック
            if (srcDevInfos == null)
            {
                // Unlike ToDeviceInfo, a null array throws rather than showing a dialog.
                throw (new ArgumentNullException("srcDevInfos"));
            }

            //返却値作成
            int nCount = srcDevInfos.Length;
            // The result has the same length and order as the input, so an empty array gives an
            // empty result.
            TargetDeviceInfo[] nRetValues = new TargetDeviceInfo[nCount];
            DeviceInfo nEachInfo = null;
            for (int i = 0; i < nCount; i++)
            {
                nEachInfo = srcDevInfos[i];
                // Each element must be non-null, since a null entry makes the ToBasicDeviceInfo
                // call throw a NullReferenceException.
                nRetValues[i] = new TargetDeviceInfo(nEachInfo.ToBasicDeviceInfo());
            }

            return nRetValues;
        }
    }
}
