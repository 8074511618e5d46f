namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// 実行状態が変わった機器の情報（DeviceCtrl.DelegateCallbackChangedExecuteState で通知する）
    /// </summary>
    public class TargetDeviceInfo
    {
    }
}
