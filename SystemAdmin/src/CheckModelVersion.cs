/*
 * Decides whether voice recording applies, first for a recorder from its model number and version
 * string, then for a registered camera, where the camera check builds on the recorder check.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 機種とバージョンによる機能の可否
    /// </summary>
    public static class CheckModelVersion
    {
        /// <summary>
        /// 録画機が音声記録できるか（機種が分かり、バージョンがある）
        /// </summary>
        public static bool IsValidVoiceOfRec(int nRecModelNo, string strRecVersion)
        {
            // A model number that ChangeModelName cannot map gives null or empty and makes the
            // result false, as does a null or empty version.
            return !string.IsNullOrEmpty(DeviceInfoBasic.ChangeModelName(eSaDeviceKinds.Recorder, nRecModelNo))
                && !string.IsNullOrEmpty(strRecVersion);
        }

        /// <summary>
        /// 録画機に登録したカメラの音声を記録できるか（録画機が音声記録でき、そのカメラに対応している）
        /// </summary>
        public static bool IsValidVoiceOfRegistCam(int nRecModelNo, string strRecVersion, int nCamModelNo)
        {
            // The && short-circuits, so the camera lookup runs only for a recorder that passed the
            // first check.
            return IsValidVoiceOfRec(nRecModelNo, strRecVersion)
                && new RecorderOptionControl().IsSupportedCamera(nRecModelNo, strRecVersion, nCamModelNo);
        }
    }
}
