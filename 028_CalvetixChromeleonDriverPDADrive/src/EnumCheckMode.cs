/*
 * Lists three check modes: no check, check and strict check.
 */
namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    public enum EnumCheckMode
    {
        NoCheck,
        Check,
        StrictCheck
    }
}
