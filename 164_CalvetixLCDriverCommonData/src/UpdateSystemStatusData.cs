namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// System update data
    /// </summary>
    public class UpdateSystemStatusData
    {
        #region Public Properties

        /// <summary>
        /// Is communication was established with the device?
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        /// Is it during activate? (It is the status when other than Idle & Standby)
        /// </summary>
        public bool isActivateOn { get; set; }

        /// <summary>
        /// Is instrument power on?
        /// </summary>
        public bool IsInstrumentPowerOn { get; set; }

        /// <summary>
        /// Run time
        /// </summary>
        public double RunTime { get; set; }

        /// <summary>
        /// Stop time
        /// </summary>
        public double StopTime { get; set; }

        /// <summary>
        /// System status
        /// </summary>
        public EnumSystemStatus SystemStatus { get; set; }

        #endregion
    }
}
