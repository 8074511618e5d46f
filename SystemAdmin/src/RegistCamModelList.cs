/*
 * Three recorder model numbers, counted from zero in declaration order.
 */
namespace SystemAdmin
{
    /// <summary>
    /// SD 記録の表の行を分ける録画機の機種番号
    /// </summary>
    public enum RegistCamModelList
    {
        NewModelNC352_1 = 0,
        NewModelNC352_2 = 1,
        NewModelBB385 = 2,
    }
}
