using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    /// <summary>
    /// Counter operations; the threshold is unsigned, so negative values cannot be passed.
    /// </summary>
    public interface IHS10CtrlConsumables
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
