/*
 * Builds device settings either from saved XML or from a module's configuration XML. Parsing
 * offers each element to prototype objects in priority order and keeps the first one that accepts
 * it. Building from configuration reads the module through DeviceSettingsHelper and renames its
 * signals through the converter. For plain settings it also asks the rack factory for the rack.
 * The converter field is replaced on every build call, so it reflects the most recently built
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class DeviceSettingsFactory : IDeviceSettingsFactory
    {
        IConverterSignalSettings _signalSettingsConverter;
        IRackSettingsFactory _rackSettingsFactory;

        List<IDeviceSettings> _possibleSettings_OrderedByPriority = new List<IDeviceSettings>();

        public DeviceSettingsFactory(string packageKey, IConverterSignalSettings signalSettingsConverter, IRackSettingsFactory rackSettingsFactory)
        {
            // Adding order sets priority: the combined prototype is tried first and plain
            // DeviceSettings last. The combined prototype also receives this factory.
            _possibleSettings_OrderedByPriority.Add(new DeviceSettingsCombined(packageKey, signalSettingsConverter, rackSettingsFactory, this));
            _possibleSettings_OrderedByPriority.Add(new DeviceSettings());

            _signalSettingsConverter = signalSettingsConverter;
            _rackSettingsFactory = rackSettingsFactory;
        }


        public List<IDeviceSettings> Create(XElement allSettings)
        {
            List<IDeviceSettings> settingsOrderEachDevices = new List<IDeviceSettings>();

            // Each direct child is treated as one device, and results keep the XML order. A child
            // that no prototype accepts is skipped, so the result can be shorter than the input.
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

            // Null only when every prototype declines.
            return null;
        }

        public IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemContorlerName, int deviceOrder)
        {
            var helper = new DeviceSettingsHelper(packageKey, moduleID, configXML);
            // Replaces the shared converter so that signal names use this device's name.
            _signalSettingsConverter = _signalSettingsConverter.CreateChanged(helper.Name);
            List<SignalSettings> list = _signalSettingsConverter.Convert(ToSignalSettings(helper.Signals), moduleID);

            // The rack factory may return null, as NullRackSettingsFactory does, leaving the
            // device without a rack.
            RackSetting rackSetting = _rackSettingsFactory.Create(moduleID, helper.Unit, packageKey, helper.Config);
            return new DeviceSettings(helper.Name, moduleID, helper.Unit, helper.Type, helper.Model, helper.Config, list, rackSetting, deviceOrder);
        }

        public IDeviceSettingsCombined CreateCombinedDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemControlerName, int deviceOrder)
        {
            var helper = new DeviceSettingsHelper(packageKey, moduleID, configXML);
            // As in CreateDeviceSettings, the converter is replaced first.
            _signalSettingsConverter = _signalSettingsConverter.CreateChanged(helper.Name);
            List<SignalSettings> list = _signalSettingsConverter.Convert(ToSignalSettings(helper.Signals), moduleID);
            // Here the device name is the system controller name rather than the module's name,
            // and the rack is null. The freshly changed converter is handed to the new object.
            return new DeviceSettingsCombined(systemControlerName, moduleID, helper.Unit, helper.Type, helper.Model, helper.Config, list, null, autoConfigID,
                packageKey, _signalSettingsConverter, _rackSettingsFactory, this, deviceOrder);
        }

        /// <summary>
        /// The helper reads the module's signals in the configuration-side form; they are carried
        /// over one by one (null stays null, which Convert turns into an empty list).
        /// </summary>
        static List<ISignalSettings> ToSignalSettings(List<AbstructConfig.ISignalSettings> signals)
        {
            if (signals == null)
            {
                return null;
            }
            // Signal types are matched by enum member name, so the configuration-side type name
            // must exist in SignalType or Enum.Parse throws ArgumentException. XUnit is copied
            // only from spectrum signals and is empty for all others.
            return signals.Select(one => (ISignalSettings)new SignalSettings((SignalType)Enum.Parse(typeof(SignalType), one.Type.ToString()), one.SignalID, one.TraceNum)
            {
                ModuleID = one.ModuleID, Enabled = one.Enabled, Name = one.Name, Unit = one.Unit, Factor = one.Factor,
                XUnit = one is AbstructConfig.ISpectrumSignalSettings ? ((AbstructConfig.ISpectrumSignalSettings)one).XUnit : string.Empty
            }).ToList();
        }
    }
}
