namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Device status diagnostic result.
    /// </summary>
    public enum StatDiag: int
    {
        /// <summary>
        /// Ready.
        /// </summary>
        Ready,
        /// <summary>
        /// Measured value check.
        /// </summary>
        MeasuredValueChk,
        /// <summary>
        /// CPU board check.
        /// </summary>
        CPUBoardChk,
        /// <summary>
        /// RTC check.
        /// </summary>
        RTCChk,
        /// <summary>
        /// Detector check.
        /// </summary>
        DetChk,
        /// <summary>
        /// Heater check.
        /// </summary>
        HeaterChk,
        /// <summary>
        /// Flow controll check.
        /// </summary>
        FlwCtrlChk,
        /// <summary>
        /// Over-Heating protection check.
        /// </summary>
        OvetHeatPrtctChk,
        /// <summary>
        /// ROM RAM check.
        /// </summary>
        ROMRAMChk
    }
}
