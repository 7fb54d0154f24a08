/*
 * Describes one selectable time program command: a device, an optional device type, a device name
 * and a command code. From these it builds the internal key that TimeProgramCommand stores, and a
 * display text made of the device name and the localized command name. It also builds a short text
 * with the command only, and the one-line time program record for that command.
 */
using System.Text;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;

namespace Calvetix.GCDriver.GC2030Method
{
    public class TimeProgramNamedString : INamedStringHasShortName
    {
        private ETimeProgramDevice _device;

        private string _deviceType = string.Empty;

        private string _deviceName;

        private WSTimeProgramCode _timeProgramCode;

        public TimeProgramNamedString(ETimeProgramDevice device, string deviceType, string deviceName, WSTimeProgramCode timeprogramCode)
        {
            _device = device;
            // A null or empty type becomes empty, so GetValue can leave out the type part.
            _deviceType = string.IsNullOrEmpty(deviceType) ? string.Empty : deviceType;
            _deviceName = deviceName;
            _timeProgramCode = timeprogramCode;
        }

        /// <summary>
        /// Convenience overload for commands that have no device type.
        /// </summary>
        public TimeProgramNamedString(ETimeProgramDevice device, string deviceName, WSTimeProgramCode timeprogramCode) : this(device, string.Empty, deviceName, timeprogramCode)
        {
        }

        public string GetDisplayValue()
        {
            var provider = new GCZEnumResourceProvider();
            var funcName = provider.Get(_timeProgramCode);
            var builder = new StringBuilder();
            builder.Append(_deviceName);
            builder.Append(":");
            builder.Append(funcName);
            return builder.ToString();
        }

        /// <summary>
        /// The key is the device enum name and two underscores, then the type and two more
        /// underscores when a type is set, then the code enum name. With no type, the key has only
        /// two parts.
        /// </summary>
        public string GetValue()
        {
            var builder = new StringBuilder();
            builder.Append(_device.ToString());
            builder.Append("__");
            if (!string.IsNullOrEmpty(_deviceType))
            {
                builder.Append(_deviceType);
                builder.Append("__");
            }
            builder.Append(_timeProgramCode.ToString());
            return builder.ToString();
        }

        public WSTimeProgramData.OneLineData CreateNCBMData(float time, float value)
        {
            var oneLine = new WSTimeProgramData.OneLineData();
            // The device is stored as its enum's numeric value.
            oneLine.Device = (ushort)_device;
            oneLine.Func = _timeProgramCode;
            oneLine.Time = time;
            oneLine.Value = value;
            return oneLine;
        }

        public string GetDeviceName()
        {
            return _deviceName;
        }

        public ETimeProgramDevice GetDevice()
        {
            return _device;
        }

        public WSTimeProgramCode GetCode()
        {
            return _timeProgramCode;
        }

        public string GetDeviceType()
        {
            return _deviceType;
        }

        /// <summary>
        /// Returns the same localized command name as GetDisplayValue, but without the device name
        /// prefix.
        /// </summary>
        public string GetShortDisplayValue()
        {
            var provider = new GCZEnumResourceProvider();
            var funcName = provider.Get(_timeProgramCode);
            return funcName;
        }
    }
}
