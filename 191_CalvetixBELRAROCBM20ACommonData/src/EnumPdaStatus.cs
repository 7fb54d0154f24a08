namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumPdaStatus
    {
        /// <summary>
        /// Negative values come before any connection is made, zero means not connected, and 1 to 6
        /// are error states.
        /// </summary>
        NotInitialized = -2,        /// < Not initialized, not active
        Offline = -1,               /// < Do not use, simulator only
        NotConnected = 0,           /// < Not connected
        FatalError = 1,             /// < fatal hw error
        NotConnectCell = 2,         /// < Flow cell not connected
        NotRegisterCell = 3,        /// < Flow cell not regestered
        NotAdjustExposureTime = 4,  /// < Exposuretime not adjusted
        NotCalibrateWavelength = 5, /// < Wavelength not calibrated
        Error = 6,                  /// < Error status

        // without Error
        PerformingSystemCheck = 7,  /// < System check
        Standby,                    /// < Command can not accept
        Measuring,                  /// < Measuring plot
        Running,                    /// < Flow cell initialising,co.
        TurnOnOffLamp,              /// < Lamp operating
        WaitFlowCellThermostat,     /// < Wait cell thermo to reach const temp
        /// <summary>
        /// Ready is the highest value, so code that compares values relies on this order.
        /// </summary>
        Ready										    /// < Ready to command accept
    }
}
