using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Status queries. While no HS-20 is connected they still answer: NotConnected, an empty status
    /// and the heater off.
    /// </summary>
    public interface IHSCtrlStatus
    {
        /// <summary>
        /// Get HS-20 State (null when the status could not be read)
        /// </summary>
        /// <param name="status">HS-20 State</param>
        void GetStatus(out HS20Status status);

        /// <summary>
        /// Get Sysem Status; both values stay as given when the call fails
        /// </summary>
        /// <param name="systemStatus">System Status</param>
        /// <param name="addInfo">Additional Information</param>
        void GetSystemStatus(ref SystemStatusID systemStatus, ref SystemStatusSubInfoID addInfo);

        /// <summary>
        /// Heater Status Acquisition; the state stays as given when the call fails
        /// </summary>
        /// <param name="state">Heat Control Status</param>
        void IsHeaterOn(ref HeaterState state);
    }
}
