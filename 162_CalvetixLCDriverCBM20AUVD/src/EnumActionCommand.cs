/*
 * Action command kinds; Zero also names the Zero action's IDs.
 */
namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// アクションコマンドの種類です
    /// </summary>
    internal enum EnumActionCommand
    {
        None = 0,
        Zero = 1,
    }
}
