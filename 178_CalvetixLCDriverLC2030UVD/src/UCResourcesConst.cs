namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// Resource identifiers and the IDs of the method values ControlIF reads and sets
    /// (the IDs are the MethodData member names), and the activity log entry names.
    /// </summary>
    internal static class UCResourcesConst
    {
        /// <summary>Resource identifier of the method ("method", as UCControlIFBase reads it).</summary>
        public const string Method = "method";

        internal static class MethodUV
        {
            public const string Lamp = "Lamp";
            public const string WavelengthMode = "WavelengthMode";
            public const string Wavelength1 = "Wavelength1";
            public const string Wavelength2 = "Wavelength2";
            public const string UseTemperatureControl = "UseTemperatureControl";
            public const string CellTemperature = "CellTemperature";
        }

        internal static class ActivityLog
        {
            /// <summary>Name of the zero adjustment entry in Resources.ActivityLog.</summary>
            public const string InstrumentZeroAdjust = "InstrumentZeroAdjust";
        }
    }
}
