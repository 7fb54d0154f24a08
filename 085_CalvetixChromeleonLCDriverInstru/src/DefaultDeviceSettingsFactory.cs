/*
 * Builds device settings objects, either by parsing saved XML or from a module's package key,
 * module ID and configuration XML. Parsing tries a priority list of prototype objects and keeps
 * the first one that accepts each element, with the combined prototype first and the plain one
 * last. The combined prototype is given this factory, so combined settings later call back into
 * CreateDeviceSettings and GetUnitOrderList to build their sub-devices. The signal converter field
 * is replaced on every CreateDeviceSettings or CreateCombinedDeviceSettings call, so each
 * conversion starts from the converter left by the previous call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Calvetix.UniversalControl.ConfigInterfaces;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// DeviceSettings Factory
    /// </summary>
    public class DefaultDeviceSettingsFactory : IDeviceSettingsFactory
    {
        //  対象のデバイスの直接的なパッケージデータの参照は避ける。
        private List<IDeviceSettings> _possibleSettings_OrderedByPriority = new List<IDeviceSettings>();
        /// <summary>
        /// Replaced by CreateChanged in both creation methods; the combined prototype built in the
        /// constructor keeps the converter passed in, not any later replacement.
        /// </summary>
        private IConverterSignalSettings _signalSettingsConverter;
        private IRackSettingsFactory _rackSettingsFactory;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="packageKey"></param>
        public DefaultDeviceSettingsFactory(string packageKey, 
            IConverterSignalSettings signalSettingsConverter,
            IRackSettingsFactory rackSettingsFactory)
        {
            // Order matters: the plain DeviceSettings prototype returns true for every element it
            // can read, so it must come last, or the combined prototype, which declines when no
            // combined config interface exists, would never be tried.
            this._possibleSettings_OrderedByPriority.Add(new DeviceSettingsCombined(packageKey, signalSettingsConverter,rackSettingsFactory,this));
            this._possibleSettings_OrderedByPriority.Add(new DeviceSettings());

            this._signalSettingsConverter = signalSettingsConverter;
            this._rackSettingsFactory = rackSettingsFactory;
        }

        public List<IDeviceSettings> Create(XElement allSettings)
        {
            List<IDeviceSettings> items = new List<IDeviceSettings>();
            // Each child element is one device, and passing null as the third argument means no
            // module ID remapping. A parse exception in a prototype propagates and aborts the
            // whole call.
            foreach (var oneDeviceSettings in allSettings.Elements())
            {
                foreach (var possibleSetting in this._possibleSettings_OrderedByPriority)
                {
                    IDeviceSettings setting;
                    if (possibleSetting.TryCreateChanged(oneDeviceSettings, out setting,null))
                    {
                        items.Add(setting);
                        break;
                    }
                }
            }

            return items;
        }

        public IDeviceSettings CreateOne(XElement oneSettings)
        {
            foreach (var possibleSetting in this._possibleSettings_OrderedByPriority)
            {
                IDeviceSettings setting;
                // Returns the first accepted result, and null only when every prototype declines.
                if (possibleSetting.TryCreateChanged(oneSettings, out setting, null))
                {
                    return setting;
                }
            }
            return null;
        }

        /// <summary>
        /// 通常のDeviceSettingsを作成する
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="moduleID"></param>
        /// <param name="configXML"></param>
        /// <returns></returns>
        public IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string systemContorlerName, int deviceOrder, int unitOrder)
        {
            DeviceSettingsHelper helper = new DeviceSettingsHelper(packageKey, moduleID, configXML);
            // The converter returned by CreateChanged for this module and unit order is kept in
            // the field, and Convert is then called on that new instance.
            this._signalSettingsConverter = this._signalSettingsConverter.CreateChanged(moduleID,unitOrder);
            List<SignalSettings> signalSettingsList = this._signalSettingsConverter.Convert(helper.Signals, moduleID, unitOrder);

            // The rack comes from the injected factory; with NullRackSettingsFactory it is null.
            RackSetting rackSetting = this._rackSettingsFactory.Create(moduleID, helper.Unit, packageKey, helper.Config);
            var deviceSettings = new DeviceSettings(helper.Name, moduleID, helper.Unit, helper.Model, helper.Config, 
                                                                             signalSettingsList, rackSetting, deviceOrder);
            return deviceSettings;
        }

        /// <summary>
        /// DeviceSettingsCombinedを作成する
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="moduleID"></param>
        /// <param name="configXML"></param>
        /// <param name="systemContorlerName"></param>
        /// <returns></returns>
        public IDeviceSettingsCombined CreateCombinedDeviceSettings(string packageKey, string moduleID, string configXML, string systemControlerName, int deviceOrder, int unitOrder)
        {
            DeviceSettingsHelper helper = new DeviceSettingsHelper(packageKey, moduleID, configXML);
            // As in CreateDeviceSettings, the converter is replaced first.
            this._signalSettingsConverter = this._signalSettingsConverter.CreateChanged(moduleID, unitOrder);
            List<SignalSettings> signalSettingsList = this._signalSettingsConverter.Convert(helper.Signals, moduleID, unitOrder);

            // The rack is passed as null; DeviceSettingsCombined.RackSetting creates it through
            // the rack factory on first read.
            var deviceSettings = new DeviceSettingsCombined(systemControlerName, moduleID, helper.Unit,
                                                                                              helper.Model, helper.Config, signalSettingsList, 
                                                                                              null, packageKey, this._signalSettingsConverter, 
                                                                                              this._rackSettingsFactory, this, deviceOrder);

            return deviceSettings;
        }

        public int[] GetUnitOrderList(string[] autoConfigIDList)
        {
            // Returns one entry per ID so callers can index it by the same position: three IDs,
            // null ones included, give [1, 1, 1]. Null or empty input gives null.
            if (autoConfigIDList == null || autoConfigIDList.Length == 0)
                return null;
            //
            // Default DeviceSettingsの場合はDummyのため、全て１とします。
            //
            return autoConfigIDList.Select(x => 1).ToArray();
        }
    }
}
