/*
 * Names the action command kinds, covering error clearing, ActOn/ActOff, LC stop, oven and pump
 * switching, connection, auto-purge, system check, name query and keep-alive.
 */
namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// アクション コマンドの種別です。
    /// </summary>
    internal enum EnumActionCommand
    {
        None,
        ClearError,
        ActOn,
        ActOff,
        LCStop,
        OvenOn,
        OvenOff,
        PumpOn,
        PumpOff,
        Connect,
        Disconnect,
        DoAutoPurge,
        CancelAutoPurge,
        DoSystemCheck,
        CancelSystemCheck,
        GetCBMName,
        KeepAlive
    }
}
