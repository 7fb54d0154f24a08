/*
 * Turns an internal DDK ID into a readable "Name.property" string for error messages, using the
 * device settings given at construction.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// DDK ID から ISignalSettings を引き出し、それを利用して dll 外で使用する PropertyName を生成する
    /// </summary>
    public class DDKInternalIDtoName
    {
        private IDeviceSettings _deviceSettings;

        public DDKInternalIDtoName(IDeviceSettings deviceSettings)
        {
            _deviceSettings = deviceSettings;
        }

        public string CreateDDKName(string internalDDKID)
        {
            string signalID;
            string propertyID;
            string deviceName;
            PropertyIDCreator.CreatePropertyName(internalDDKID, out deviceName, out signalID, out propertyID);
            // The first signal whose SignalID matches the parsed signal ID supplies the prefix. If
            // none matches, the configured device name is used, not the device name parsed from
            // the ID.
            ISignalSettings signalSettings = _deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
            if (signalSettings != null)
            {
                return signalSettings.Name + "." + propertyID;
            }
            return _deviceSettings.DeviceName + "." + propertyID;
        }
    }
}
