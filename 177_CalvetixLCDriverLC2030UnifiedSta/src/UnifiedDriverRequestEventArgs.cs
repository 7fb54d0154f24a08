using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus {
    /// <summary>
    /// Unified driver request event arguments.
    /// </summary>
    public class UnifiedDriverRequestEventArgs : EventArgs {
        /// <summary>
        /// Device number.
        /// </summary>
        public int DeviceNumber { get; set; }
        /// <summary>
        /// Identifiers.
        /// </summary>
        public string[] Identifiers { get; set; }
        /// <summary>
        /// Request list for driver.
        /// </summary>
        public IUCDriverRequest[] DriverRequestList { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedDriverRequestEventArgs"/> class.
        /// </summary>
        /// <param name="identifiers">Identifiers.</param>
        /// <param name="driverRequestList">Request list for driver.</param>
        /// <param name="deviceNumber">Device number.</param>
        public UnifiedDriverRequestEventArgs(string[] identifiers, IUCDriverRequest[] driverRequestList, int deviceNumber) {
            // Arguments are stored as given; null arrays are not replaced with empty ones.
            DeviceNumber = deviceNumber;
            Identifiers = identifiers;
            DriverRequestList = driverRequestList;
        }
        /// <summary>
        /// Hands back the same array instance held by this object, so element changes made through
        /// the ref parameter are seen by every holder of these event arguments.
        /// </summary>
        internal void DriverRequestListReference(ref IUCDriverRequest[] driverRequestList) {
            driverRequestList = DriverRequestList;
        }
    }
}
