/*
 * Keys under which a tile panel stores and finds actions through ITilePanel.AddAction and
 * GetAction.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumActionType
    {
        ClearError,
        ActivateOff,
        ActivateOn,
        SystemCheck,
        Autopurge,
        LCStop,
        Connect,
        Disconnect,
        PumpOn,
        PumpOff,
        OvenOn,
        OvenOff,
        PdaClearError,
        AboutUI
    }
}
