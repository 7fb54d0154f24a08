namespace Calvetix.GCDriver.GC2030UI.Status.AddHeater {
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Status;

    /// <summary>
    /// Plain holder pairing one added heater's module config with its live status; both properties
    /// start null until assigned.
    /// </summary>
    public class AddHeaterStatusData {
        /// <summary>
        /// Gets or sets the config data.
        /// </summary>
        /// <value>The config data.</value>
        public HeaterModuleConfig ConfigData { get; set; }

        /// <summary>
        /// Gets or sets the heater status.
        /// </summary>
        /// <value>The heater status.</value>
        public HeaterStatus HeaterStatus { get; set; }
    }
}
