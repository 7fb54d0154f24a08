/*
 * Names the action commands as an internal enum; None comes first, so it is the default zero
 * value.
 */
namespace Calvetix.BELRARO.CBM20A.PDA
{
    enum EnumActionCommand
    {
        None,
        ClearError,
        Connect,
        Disconnect,
        Zero,
        DoSystemCheck,
        CancelSystemCheck,
        GetPDAName,
        KeepAlive,
        GetPpaConfigration,
        GetStatusType

    }
}
