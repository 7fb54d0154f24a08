/*
 * Builds device settings for the CBM20A package in two ways. Create parses a whole configuration
 * XML, and CreateDeviceSettings builds one device from a module ID and its config XML. Create
 * first checks whether any child has a PUMP unit. It then reuses one CBMDeviceSettings as a
 * prototype, setting its pump flags before each element is parsed. CreateDeviceSettings names the
 * device and rebinds the stored signal converter to the module and unit order. It then converts
 * the signals and gets rack settings. The converter field is replaced on each such call, so the
 * instance carries state from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Text;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public class DeviceSettingFactory : IDeviceSettingsFactory
    {
        private IConverterSignalSettings _signalSettingsConverter;
        private IRackSettingsFactory _rackSettingsFactory;
        private string _packageKey;

        public DeviceSettingFactory(string packageKey, IConverterSignalSettings signalSettingsConverter, IRackSettingsFactory rackSettingsFactory)
        {
            this._packageKey = packageKey;
            this._signalSettingsConverter = signalSettingsConverter;
            this._rackSettingsFactory = rackSettingsFactory;
        }

        public List<IDeviceSettings> Create(XElement allSettings)
        {
            var deviceList = new List<IDeviceSettings>();
            var deviceSettings = new CBMDeviceSettings();
            // Computed in a separate pass so that devices listed before the pump also see the
            // flag.
            var pump_installed = CheckPumpInstalled(allSettings);

            bool is_first_pump = false;
            bool pump_is_already_found = false;

            foreach (var oneSettings in allSettings.Elements())
            {
                // An element without UnitID keeps the flag value left by the element before it.
                // Example: unit IDs SYSCON, PUMP, PUMP give false, true, false.
                if (oneSettings.Element("UnitID") != null)
                {
                    if (oneSettings.Element("UnitID").Value == UnitID.PUMP.ToString() && !pump_is_already_found)
                    {
                        is_first_pump = true;
                        pump_is_already_found = true;
                    }
                    else
                    {
                        is_first_pump = false;
                    }
                }
                // Set on the shared prototype before each call, because the parse copies the
                // prototype's current flags into the new object.
                deviceSettings.PumpInstalled = pump_installed;
                deviceSettings.IsFirstPump = is_first_pump;

                IDeviceSettings created;
                // A null compatibility map is passed, and only a true return adds the device.
                if (deviceSettings.TryCreateChanged(oneSettings, out created, null))
                {
                    deviceList.Add(created);
                }
            }

            return deviceList;
        }

        private static bool CheckPumpInstalled(XElement allSettings)
        {
            bool pump_installed = false;
            foreach (var oneSettings in allSettings.Elements())
            {
                if (oneSettings.Element("UnitID") != null)
                {
                    if (oneSettings.Element("UnitID").Value == UnitID.PUMP.ToString())
                    {
                        pump_installed = true;
                    }
                }
            }
            return pump_installed;
        }

        public IDeviceSettings CreateOne(XElement oneSettings)
        {
            // Uses the base DeviceSettings, so no pump flags are attached.
            var deviceSetting = new DeviceSettings();
            IDeviceSettings result;
            
            if (deviceSetting.TryCreateChanged(oneSettings, out result, null))
            {
                return result;
            }
            return null;
        }
        
        public IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string systemControlerName, int deviceOrder, int unitOrder)
        {
            var settings = new DeviceSettingsHelper(packageKey, moduleID,configXML);
            // When the module's config reports the AD2 module ID, unit order 2 is used whatever
            // value was passed in.
            if (moduleID ==  UnitID.AD.ToString() &&  IsAD2(configXML))
            {
                unitOrder = 2;
            }

            var newName = DeviceNameFilter.Filter(settings.ID, unitOrder, systemControlerName);
            // Later calls rebind from this stored converter, which is bound by settings.ID rather
            // than by moduleID.
            _signalSettingsConverter = _signalSettingsConverter.CreateChanged(settings.ID, unitOrder);

            var signals = _signalSettingsConverter.Convert(settings.Signals, moduleID, unitOrder);
            var rackSettings = _rackSettingsFactory.Create(moduleID, settings.Unit, packageKey, settings.Config);
            
            return new InstrumentDomain.DeviceSettings(
                newName,
                moduleID,
                UnitIDExtensions.ConvertToDetailedUnitID(settings.Unit.ToEnum(UnitID.Unknown),moduleID).ToString(),
                settings.Model,
                settings.Config,
                signals,
                rackSettings,
                deviceOrder);
        }

        private bool IsAD2(string configXML)
        {
            // Loads the XML into the package's configuration interface for that unit, then
            // compares the module ID it reports.
            var configIF = new UCCreator(_packageKey).CreateConfigIF(UnitID.AD.ToString());
            Calvetix.UniversalControl.DataInterfaces.IUCConfigOptions options;

            var uccontrol = configIF as Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase;
            uccontrol.SetConfigSettings(configXML);
            uccontrol.GetConfigOptions(out options);
            
            if (options.ModuleID == UnitID.AD2.ToString())
            {
                return true;
            }
            return false;
        }

        public IDeviceSettingsCombined CreateCombinedDeviceSettings(string packageKey, string moduleID, string configXML, string systemControlerName, int deviceOrder, int unitOrder)
        {
            // Always throws, because this package has no combined configuration.
            throw new InvalidOperationException("CBM20A does not has combined configuration");
        }
     
        public int[] GetUnitOrderList(string[] autoConfigIDList)
        {
            // A new Config is created on each call, so the numbering shares no state between
            // calls.
            var list = new Config(); 
            return list.GetUnitOrderList(autoConfigIDList);
        }
    }

}
