namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// AUX-APCユニットの番号（AUX-APCユニットを載せた流路スロットに順に割り当てる）。
    /// None is zero: no unit.
    /// </summary>
    public enum AddAPCFlowPortDef
    {
        None = 0,
        AddAPC1 = 1,
        AddAPC2 = 2,
        AddAPC3 = 3,
        AddAPC4 = 4,
        AddAPC5 = 5,
        AddAPC6 = 6
    }
}
