/*
 * Lists every overall system status the panel can show. Only the first three members carry
 * explicit values; each later one is one above the member before it, so Error is 1,
 * PdaNotConnected is 2 and Ready is 62. Inserting, removing or reordering a member renumbers every
 * member after it, which changes any stored or compared numeric value.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSystemStatus
    {
        NotInitialized = -2,
        Offline = -1,
        NotConnected = 0,

        //error
        Error,
        PdaNotConnected,
        PdaNotConnectCell,
        PdaNotRegisterCell,
        PdaNotAdjustExposureTime,
        PdaCalibrateWavelength,
        PdaError,

        /// <summary>
        /// Removing this member would shift every later value down by one.
        /// </summary>
        OpticalLinkOff,  //obsolate, STOPで代用

        LocalMode,
        StackOpen,
        SILDoorOpen_SafetyLock,
        SILDoorOpen,
        NoRack_RackPlateL,
        NoRack_RackPlateM,
        NoRack_RackPlateR,
        NoRack_CtlRack,
        SILDoorOpen_CtrlRack,
        SILDoorOpen_FrontPanel,
        ChangingRack,
        InitializingChanger,
        SILNeedleZHome,
        WaitSIL,
        ManualPrime,
        PurgeMeasuringLineWithR0,
        PurgeRinsePortWithR0,
        PurgeRinsePortWithR1,
        PurgeRinsePortWithR2,
        Purge,
        WaitSuppressor,
        Pause,
        Hold,
        PerformingTimeProgram,
        Running,
        PumpPurgeA,
        PumpPurgeB,
        PumpPurgeC,
        PumpPurgeD,
        InitConcFlow,
        PdaTurnOnOffLamp,
        WaitOvenA,
        WaitOvenB,
        WaitOvenC,
		WaitOvenD,
		WaitOven,
		DetectingRack,
        CollectingFractions,
        Transmitting,
        WaitingForStartSignal,
        Posttreatment,
        Pretreatment,
        Stopping,

        Rinsing,

        Plot,
        Scannig,
        WaitingDP,
        PerformingSystemCheck,

        OvenDoorOpen,
        WaitSampleCooler,

        //for UV
        PdaWaitFlowCellThermostat,
        	WaitFlowCellThermostat,
		PdaStandby,
		/// <summary>
		/// Ready is the last and highest value, 62.
		/// </summary>
		Ready
    }
}
