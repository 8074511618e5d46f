/*
 * Declares the store of discovered device properties: lookup and count by device kind, camera
 * registration against a recorder, and copying a recorder's or a camera's settings into the shared
 * CommonPropRecorder exposed through CommonDeviceProperty.
 */
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    interface IDeviceProperty
    {
        CommonPropRecorder CommonDeviceProperty { get; set; }

        void ClearAll(); // プロパティのクリア

        SADeviceProperty GetDeviceProperty(eSaDeviceKinds deviceType, int nIdx); // 機器の種類を指定してプロパティの取出し

        int GetDevicePropertyCount(eSaDeviceKinds deviceType); // 機器の種類を指定して機器数の取出し

        int FindRegistCamera(RegistCameraInfo[] RegCamInfos, int nIpAddr, int nModelNo); // 登録カメラ情報からIDを探す

        int RegistCamera(PropRecorder propRec, PropCamera propCam); // カメラ情報の登録。そのIDを返却する

        void CopyUserSetupProperty(PropRecorder orgPropRec); // 指定したレコーダのプロパティを共通プロパティにコピーする

        void CopyUserSetupProperty(PropCamera orgPropCam); // 指定したカメラのプロパティを共通プロパティにコピーする

        void ClearRegistCameraCh(PropRecorder propRec, int nChNo); // チャンネルからレコーダのプロパティを取得し、カメラの登録情報をクリア（機器情報はクリアしない）する
    }
}
