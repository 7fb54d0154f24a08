/*
 * Action kinds; the Rinse and Purge names become action IDs.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Actionの種類を表す列挙型を提供します.
    /// </summary>
    internal enum EnumActionCommand
    {
        None,
        Rinse,
        Purge
    }
}
