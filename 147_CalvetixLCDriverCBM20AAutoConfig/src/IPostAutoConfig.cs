/*
 * Declares a two-way conversion: one method turns a solvent delivery mode, pressure unit and
 * fast-LC flag into parallel device ID and setting string arrays, and the other reads such arrays
 * back into per-device pump modes plus initial values.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// AutoConfiguration処理後に処理することが定義されているかどうかの抽象関数を定義する
    /// </summary>
    interface IPostAutoConfig
    {
        void GetDeviceInformation(
            EnumSolventDeliveryMode pumpMode,
            EnumPressureUnit pressureUnit,
            bool isFastLC,
            out string[] deviceID, out string[] autoConfigSettings);

        void SetDeviceInformation(
            string[] deviceID, string[] autoConfigSettings,
            out EnumSolventDeliveryMode[] pumpMode,
            out EnumSolventDeliveryMode initialPumpMode,
            out EnumPressureUnit initialPressureUnit,
            out bool isInitialFastLC);
    }
}
