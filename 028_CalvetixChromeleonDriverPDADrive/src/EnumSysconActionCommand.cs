/*
 * An internal list of five action commands, plus None at value zero.
 */
namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal enum EnumSysconActionCommand
    {
        None,
        ClearError,
        Connect,
        Disconnect,
        DoSystemCheck,
        CancelSystemCheck,
    };
}
