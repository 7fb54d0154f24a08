/*
 * Enumerates the status values a unit can report, from connection and readiness through run
 * phases, error kinds, power transitions and preparation states.
 */
namespace Calvetix.GCDriver.GC2030Status
{
    public enum EGCUCStatus
    {
        /// <summary>
        /// NoStatus is the first member, so it is the value 0 and the default of an unset
        /// EGCUCStatus.
        /// </summary>
        NoStatus,

        NotConnected,
        Ready,
        NotReady,
        ReadyStandby,
        NotReadyStandby,
        Acquire,
        Run,
        PreviewRun,
        Prerun,
        Baking,
        WaitSTRTtime,
        WaitSTOPtime,
        SlopeTest,
        SystemCheck,
        GCError,
        AOCError,
        HSSError,
        OtherError,
        Power_Off,
        Power_StartingUp,
        Power_ReadyStarting,
        Power_Shuttingdown,

        Prep_NotReady,
        Prep_NotReadyStandby,
        Preparing,
        PreparingStandby,
        INJMaintainance,
        AFCCheck,
        WaitFlowOffTime,
        SleepTime,
    }
}
