namespace Calvetix.TalleDex.GCInstTool2
{
    /// <summary>
    /// ガスフローパラメータのパネルID (SetEnableGasFlowParam の nParamID 1, 2)
    /// </summary>
    public enum GasFlowPanel : short
    {
        /// <summary>Carrier Gas INJ Ret. Time etc.</summary>
        IDC_CarrierINJ = 1,
        /// <summary>Carrier Gas INJ240 - 41XX(AFC/AFM for DET)</summary>
        IDC_CarrierINJ240 = 2
    }
}
