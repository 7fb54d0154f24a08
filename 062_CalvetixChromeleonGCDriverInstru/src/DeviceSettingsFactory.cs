using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataHelper;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class DeviceSettingsFactory : IDeviceSettingsFactory
    {
        IConverterSignalSettings _signalSettingsConverter;
        IRackSettingsFactory _rackSettingsFactory;

        /// <summary>
        /// Candidates are tried in order and the first TryCreateChanged that succeeds wins, so the
        /// combined form must come before plain DeviceSettings.
        /// </summary>
        List<IDeviceSettings> _possibleSettings_OrderedByPriority = new List<IDeviceSettings>();

        public DeviceSettingsFactory(string packageKey, IConverterSignalSettings signalSettingsConverter, IRackSettingsFactory rackSettingsFactory)
        {
            _possibleSettings_OrderedByPriority.Add(new DeviceSettingsCombined(packageKey, signalSettingsConverter, rackSettingsFactory, this));
            _possibleSettings_OrderedByPriority.Add(new DeviceSettings());

            _signalSettingsConverter = signalSettingsConverter;
            _rackSettingsFactory = rackSettingsFactory;
        }


        public List<IDeviceSettings> Create(XElement allSettings)
        {
            List<IDeviceSettings> settingsOrderEachDevices = new List<IDeviceSettings>();

            // Each child element produces at most one setting; an element that no candidate
            // accepts is skipped silently.
            foreach(XElement oneSettingElement in allSettings.Elements())
            {
                foreach (IDeviceSettings e in _possibleSettings_OrderedByPriority)
                {
                    IDeviceSettings result;
                    bool isSucceeded = e.TryCreateChanged(oneSettingElement, out result);
                    if (isSucceeded)
                    {
                        settingsOrderEachDevices.Add(result);
                        break;
                    }
                }
            }

            return settingsOrderEachDevices;
        }

        public IDeviceSettings CreateOne(XElement oneSettings)
        {
            foreach (IDeviceSettings e in _possibleSettings_OrderedByPriority)
            {
                IDeviceSettings settings;
                bool isSucceeded = e.TryCreateChanged(oneSettings, out settings);
                if (isSucceeded)
                {
                    return settings;
                }
            }

            // Null means no candidate accepted the element.
            return null;
        }

        public IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemContorlerName, int deviceOrder)
        {
            var helper = new DeviceSettingsHelper(packageKey, moduleID, configXML);
            // Replaces the shared converter so that signal names use this device's name; later
            // calls, including CreateCombinedDeviceSettings, keep that prefix.
            _signalSettingsConverter = _signalSettingsConverter.CreateChanged(helper.Name);
            List<SignalSettings> list = _signalSettingsConverter.Convert(helper.Signals, moduleID);

            RackSetting rackSetting = _rackSettingsFactory.Create(moduleID, helper.Unit, packageKey, helper.Config);
            return new DeviceSettings(helper.Name, moduleID, helper.Unit, helper.Type, helper.Model, helper.Config, list, rackSetting, deviceOrder);
        }

        public IDeviceSettingsCombined CreateCombinedDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemControlerName, int deviceOrder)
        {
            var helper = new DeviceSettingsHelper(packageKey, moduleID, configXML);
            List<SignalSettings> list = _signalSettingsConverter.Convert(helper.Signals, moduleID);
            // The rack setting starts as null here, unlike in CreateDeviceSettings.
            return new DeviceSettingsCombined(systemControlerName, moduleID, helper.Unit, helper.Type, helper.Model, helper.Config, list, null, autoConfigID,
                packageKey, _signalSettingsConverter, _rackSettingsFactory, this, deviceOrder);
        }
    }
}
