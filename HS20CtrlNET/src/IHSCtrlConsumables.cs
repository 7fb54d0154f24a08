namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Counter operations; a refused call throws. The threshold is unsigned, so negative values
    /// cannot be passed.
    /// </summary>
    public interface IHSCtrlConsumables
    {
        /// <summary>
        /// Reset Counter
        /// </summary>
        /// <param name="counterID">Counter ID</param>
        void ResetCounter(CounterID counterID);

        /// <summary>
        /// Set Alarm Threshold
        /// </summary>
        /// <param name="counterID">Counter ID</param>
        /// <param name="threshold">Alarm Threshold</param>
        void SetCounterThreshold(CounterID counterID, uint threshold);
    }
}
