namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// アクションコマンドの種類です。The member names are the action IDs and the request command
    /// texts (ActionRequestHandler, StatusUI, the action items), so they must not be renamed.
    /// </summary>
    internal enum EnumActionCommand
    {
        None = 0,
        Zero = 1,
        Balance = 2,
        RIDPurge = 3,
        RIDAutoPurge = 4,
    }
}
