/*
 * ActionRequestHandler compares request text to these names, so renaming a member changes the
 * command string it accepts.
 */
namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// アクションコマンドの種類です。名前がそのまま要求のコマンド文字列とアクションIDになります。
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
        KeepAlive,
    }
}
