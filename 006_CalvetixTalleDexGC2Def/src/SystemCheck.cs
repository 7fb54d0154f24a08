namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// System check processing.
    /// </summary>
    public enum SystemCheckProcessing
    {
        /// <summary>
        /// IDLE.
        /// </summary>
        Idle = 0,

        /// <summary>
        /// Checking values.
        /// </summary>
        CheckingValues,

        /// <summary>
        /// Checking temperature units.
        /// </summary>
        CheckingTempUnits,

        /// <summary>
        /// CheckingCPU.
        /// </summary>
        CheckingCPU,

        /// <summary>
        /// CheckingRTC.
        /// </summary>
        CheckingRTC,

        /// <summary>
        /// Dets-self-check
        /// </summary>
        CheckingDets = 6,

        /// <summary>
        /// Now GC System off.
        /// </summary>
        NowGCSystemOff = 5,

        /// <summary>
        /// Checking flow units.
        /// </summary>
        ChecingFlows = 8,

        /// <summary>
        /// Checking over heat.
        /// </summary>
        CheckingOverHeat = 9,
        /// <summary>
        /// Checking ROM RAM
        /// </summary>
        CheckingROMRAM = 10

    }

    /// <summary>
    /// System check status.
    /// </summary>
    public enum SystemCheckStatus
    {
        /// <summary>
        /// IDLE.
        /// </summary>
        Idle = 0,

        /// <summary>
        /// Executing.
        /// </summary>
        Executing = 1,

        /// <summary>
        /// Finished.
        /// </summary>
        Finished = 2,

        /// <summary>
        /// Abort.
        /// </summary>
        Abort = 3,

        /// <summary>
        /// Stopping.
        /// </summary>
        Stopping = 4,

        /// <summary>
        /// Stopped.
        /// </summary>
        Stopped = 5
    }
}
