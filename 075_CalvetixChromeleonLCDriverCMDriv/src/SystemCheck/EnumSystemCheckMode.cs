/*
 * Three system check modes: no check, check and strict check.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// SystemCheckMode
    /// </summary>
    internal enum EnumSystemCheckMode
    {
        NoCheck,
        Check,
        StrictCheck
    }
}
