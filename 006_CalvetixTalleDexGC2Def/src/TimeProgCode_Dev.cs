namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Device program code.
    /// </summary>
    public enum TimeProgCode_Dev : int
    {
        /// <summary>
        /// Other.
        /// </summary>
        Other = 0,
        /// <summary>
        /// INJ temperature.
        /// </summary>
        Inj = 1,
        /// <summary>
        /// DET temperature.
        /// </summary>
        Det = 2,
        /// <summary>
        /// Oven temperature.
        /// </summary>
        Oven = 3,
        /// <summary>
        ///  addtional heater temperature.
        /// </summary>
        AddHeater = 4,
        /// <summary>
        /// Additional flow.
        /// </summary>
        AddFlow = 5,
        /// <summary>
        /// Relay.
        /// </summary>
        Relay = 6
    }
}
