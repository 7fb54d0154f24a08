using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    /// <summary>
    /// Interface to provide methods for updating post autoconfig module data
    /// </summary>
    interface IPostAutoConfig
    {
        #region public methods

        /// <summary>
        /// Get post auto config information
        /// </summary>
        /// <param name="pumpMode">Pump mode</param>
        /// <param name="pressureUnit">Pressure flow unit</param>
        /// <param name="isFastLC">Ultra fast LC or Not ultra fast LC</param>
        /// <param name="deviceID">Post auto config Device IDs</param>
        /// <param name="autoConfigSettings">Post auto config settings</param>
        void GetDeviceInformation(PumpMode pumpMode, EnumPressureUnitType pressureUnit, bool isFastLC, out string[] deviceID, out string[] autoConfigSettings);

        /// <summary>
        /// Set post auto config information
        /// </summary>
        /// <param name="deviceID">Post auto config Device IDs</param>
        /// <param name="autoConfigSettings">Post auto config settings</param>
        /// <param name="pumpMode">Pump mode array</param>
        /// <param name="initialPumpMode">Initial pump mode</param>
        /// <param name="initialPressureUnit">Initial pressure flow unit</param>
        /// <param name="isInitialFastLC">Ultra fast LC or Not ultra fast LC</param>
        void SetDeviceInformation(string[] deviceID, string[] autoConfigSettings, out PumpMode[] pumpMode, out PumpMode initialPumpMode,
            out EnumPressureUnitType initialPressureUnit, out bool isInitialFastLC);

        #endregion
    }
}
