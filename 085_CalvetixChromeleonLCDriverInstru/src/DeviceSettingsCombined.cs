/*
 * Represents a combined module whose configuration covers several sub-modules, wrapping an inner
 * DeviceSettings that holds its own name, IDs, order, configuration and signals. As a parsing
 * prototype it accepts a Device element only when a combined config interface can be created for
 * the parsed module ID. GetSubDeviceSettings applies the stored configuration to that interface,
 * reads the sub-module configurations and asks the device settings factory to build one settings
 * object per filled slot. Reading SignalSettingsList rebuilds the inner signal list from those
 * sub-devices each time, keeping saved signals that match by module and signal ID, and the rack is
 * created lazily through the rack factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// Combinedモジュールの設定
    /// </summary>
    public class DeviceSettingsCombined : IDeviceSettingsCombined,IRackSettings
    {
        /// <summary>
        /// Null for an instance made by the prototype constructor; on such an instance only
        /// TryCreateChanged works, and every delegating member would throw NullReferenceException.
        /// </summary>
        private IDeviceSettings _settings = null;
        private string _packageKey = string.Empty;
        private IConverterSignalSettings _converterSignalSettings;
        private IRackSettingsFactory _rackSettingsFactory;
        
        /// <summary>
        /// GetSubDeviceSettings calls back into this factory for unit orders and for each
        /// sub-device's settings.
        /// </summary>
        private IDeviceSettingsFactory _deviceSettingFactory;

        public DeviceSettingsCombined(string packageKey, 
            IConverterSignalSettings converterSignalSettings, 
            IRackSettingsFactory rackSettingsFactory,
            IDeviceSettingsFactory deviceSettingFactory)
        {
            _packageKey = packageKey;

            _converterSignalSettings = converterSignalSettings;
            _rackSettingsFactory = rackSettingsFactory;
            _deviceSettingFactory = deviceSettingFactory;
        }

        public DeviceSettingsCombined(string name,
                                                            string id,
                                                            string unit,
                                                            string model,
                                                            string config,
                                                            List<SignalSettings> signals,
                                                            RackSetting rack,
                                                            string packageKey,
                                                            IConverterSignalSettings converterSignalSettings,
                                                            IRackSettingsFactory rackSettingsFactory, 
                                                            IDeviceSettingsFactory deviceSettingFactory,
                                                            int deviceOrder)
            : this(packageKey, converterSignalSettings, rackSettingsFactory, deviceSettingFactory)
        {
            _settings = new DeviceSettings(name, id, unit, model, config, signals,rack, deviceOrder);
        }

        private DeviceSettingsCombined(IDeviceSettings settings,
                                                              string packageKey,
                                                              IConverterSignalSettings converterSignalSettings,
                                                              IRackSettingsFactory rackSettingsFactory,
                                                              IDeviceSettingsFactory deviceSettingFactory)
                            : this(packageKey, converterSignalSettings,rackSettingsFactory, deviceSettingFactory)
        {
            _settings = settings;
        }

        /// <summary>
        /// Combinedに含まれるDeviceSettingsを取得する
        /// </summary>
        /// <returns></returns>
        public List<IDeviceSettings> GetSubDeviceSettings()
        {
            //
            // Combinedモジュールのコンフィグ情報の取得
            //
            Infrastructure.UCCreator ucCreator = new Infrastructure.UCCreator(this._packageKey);
            // A module without a combined config interface has no sub-devices, and an empty list
            // is returned rather than null.
            IUCConfigIFCombinedConfig ifCombinedconfig = ucCreator.CreateCombinedConfigIF(this.ModuleID) as IUCConfigIFCombinedConfig;
            if (ifCombinedconfig == null)
                return new List<IDeviceSettings>();

            // The stored configuration text must be applied before the module configurations are
            // read, because they are read from this interface.
            ifCombinedconfig.SetConfigSettings(this.CBMConfiguration);

            //
            // サブデバイス情報の取得
            //
            IUCCombinedConfigModuleInfo[] modules = new IUCCombinedConfigModuleInfo[PackageDefinisionHelper.FindCombinedModule(
                                                                                                                                                                                            PackageDefinitionFactory.GetPackage(this._packageKey),
                                                                                                                                                                                            this.ModuleID).SubModuleCategory.Count()];
            // The array gets one slot per sub-module category of this module in the package
            // definition and is filled through ref; slots left null are skipped below.
            ifCombinedconfig.GetModuleConfigurations(ref modules);

            List<IDeviceSettings> subDevices = new List<IDeviceSettings>();
            // Counts only filled slots, so sub-device orders stay contiguous: with parent order 3
            // and slots [A, null, B], A gets order 3 and B gets order 4, while their unit orders
            // come from positions 0 and 2.
            int deviceCounter = 0;
            // One unit order per array slot, indexed by i below; the default factory returns 1 for
            // every slot. An empty slot passes a null ModuleDeviceID.
            var unitOrderList = _deviceSettingFactory.GetUnitOrderList(modules.Select(x => x == null ? null : x.ModuleDeviceID).ToArray());

            for (int i = 0; i < modules.Length; i++)
            {
                var compModule = modules[i];

                if (compModule == null)
                    continue;
                // The sub-module reports an auto-config ID, which is translated to the package's
                // module ID before the factory uses it.
                string compModuleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(this._packageKey, compModule.ModuleDeviceID);
                //
                // サブデバイスの情報を作成
                //
                IDeviceSettings subDeviceSettings = _deviceSettingFactory.CreateDeviceSettings(this._packageKey, compModuleID, compModule.ModuleConfiguration, this._settings.DeviceName, this._settings.DeviceOrder + deviceCounter, unitOrderList[i]);
                // The parent's saved signal settings are laid over the freshly converted ones
                // before the config interface is applied.
                UpdateSubDeviceSignal(subDeviceSettings, compModuleID);
                deviceCounter = deviceCounter + 1;

                // モジュールのConfig IFを取得して、コンフィグ設定を適用する。
                IUCConfigIFBase configIF = ucCreator.CreateConfigIF(compModuleID) as IUCConfigIFBase;
                // Without a config interface for the sub-module, its configuration is not applied
                // and it gets no rack, but it is still added.
                if (configIF != null)
                {
                    configIF.SetConfigSettings(compModule.ModuleConfiguration);
                    // Injector sub-devices take the rack stored in the inner settings directly,
                    // not the lazily created value of this.RackSetting; the cast below needs the
                    // sub-device to implement IRackSettings.
                    if (configIF is IUCConfigIFInjector)
                    {
                        var parentSetting = this._settings as IRackSettings;
                        (subDeviceSettings as IRackSettings).UpdateRackSetting(parentSetting.RackSetting);
                    }
                }

                subDevices.Add(subDeviceSettings);
            }

             return subDevices;
        }

        private void UpdateSubDeviceSignal(IDeviceSettings subDeviceSettings, string subModuleID)
        {
            // Reads the inner list rather than this.SignalSettingsList, whose getter calls
            // GetSubDeviceSettings and would recurse back here.
            List<ISignalSettings> signalSettingsOfSubDevice = this._settings.SignalSettingsList.FindAll(x => x.ModuleID == subModuleID);
            // With no saved signals for this sub-module, the converted defaults are kept.
            if (signalSettingsOfSubDevice.Count() == 0)
                return;

            var subDeviceSignals = subDeviceSettings.SignalSettingsList;

            ISignalSettings tmp;
            // Each converted signal is replaced by the saved one with the same module ID and
            // signal ID; for example, saved X and Y with converted X and Z give saved X and
            // converted Z.
            for (int i = 0; i < subDeviceSignals.Count(); i++)
            {
                tmp = signalSettingsOfSubDevice.Find(x => (x.ModuleID == subDeviceSignals[i].ModuleID && x.SignalID == subDeviceSignals[i].SignalID));
                if (tmp != null)
                    subDeviceSignals[i] = tmp;
            }
            // Assigning back is needed because the interface getter of DeviceSettings returns a
            // copy, so the replacements reach the sub-device only through this setter.
            subDeviceSettings.SignalSettingsList = subDeviceSignals;
        }

        #region "IDeviceSettings

        public bool Enabled
        {
            get { return this._settings.Enabled; }
        }

        public string DeviceName
        {
            get { return this._settings.DeviceName; }
            set { this._settings.DeviceName = value; }
        }

        public string ModuleID
        {
            get { return this._settings.ModuleID; }
        }

        public string UnitID
        {
            get { return this._settings.UnitID; }
        }

        /// <summary>
        /// モデル名 （可変アイテムの設定、PDF、表示等に利用する
        /// </summary>
        public string ModelName
        {
            get { return this._settings.ModelName; }
            set { this._settings.ModelName = value; }
        }

        public int DeviceOrder
        {
            get { return this._settings.DeviceOrder; }
        }

        public string CBMConfiguration
        {
            get { return this._settings.CBMConfiguration; }
            set { this._settings.CBMConfiguration = value; }
        }

        /// <summary>
        /// シグナル設定のリストを取得する
        /// </summary>
        public List<ISignalSettings> SignalSettingsList
        {
            get 
            {
                // Every read rebuilds the sub-devices, creating config interfaces and converting
                // signals anew, and then replaces the inner list; the values stored before the
                // read serve as the saved signals for the rebuild.
                UpdateSignalSettings();
                return _settings.SignalSettingsList; 
            }
            // Stores the list in the inner settings; the next read rebuilds from the sub-devices
            // and keeps only the entries that match a sub-device signal by module and signal ID.
            set { _settings.SignalSettingsList = value; }
        }

        /// <summary>
        /// このデバイスコンフィグに対応した、シグナル設定を更新する
        /// </summary>
        private void UpdateSignalSettings()
        {
                var signalSettingsList = new List<ISignalSettings>();
                // When the module has no combined config interface this yields no sub-devices, and
                // the inner list becomes empty.
                var subDevices = this.GetSubDeviceSettings();
                foreach (var subDevice in subDevices)
                {
                    signalSettingsList.AddRange(subDevice.SignalSettingsList);
                }
                _settings.SignalSettingsList = signalSettingsList;
        }

        public System.Xml.Linq.XElement ToXElement()
        {
            // Writes the inner signal list as last stored; it is rebuilt only when
            // SignalSettingsList is read.
            return this._settings.ToXElement();
        }



        /// <summary>
        /// 変化のあった設定を、生成します。 
        /// </summary>
        /// <param name="device"></param>
        /// <param name="created"></param>
        /// <param name="compatibleModuleID"></param>
        /// <returns></returns>
        public bool TryCreateChanged(System.Xml.Linq.XElement device, out IDeviceSettings created, Dictionary<string,string> compatibleModuleID)
        {
                var settiings = new DeviceSettings();
                IDeviceSettings temp;

                // Parsing with the plain settings comes first, and its exceptions on malformed XML
                // propagate to the factory.
                if (!settiings.TryCreateChanged(device,out temp, compatibleModuleID))
                {
                    created = null;
                    return false;
                }

                //
                // 互換性チェック
                //
                Infrastructure.UCCreator creator = new Infrastructure.UCCreator(this._packageKey);
                var combinedConfigIF = creator.CreateCombinedConfigIF(temp.ModuleID);
                // Declining here lets the factory fall through to the plain DeviceSettings
                // prototype.
                if (combinedConfigIF == null)
                {
                    created = null;
                    return false;
                }
                created = new DeviceSettingsCombined(temp, this._packageKey, this._converterSignalSettings, this._rackSettingsFactory, this._deviceSettingFactory);
                return true;
        }

        public RackSetting RackSetting
        {
            get
            {
                //
                // マルチラックを考慮していない処理。
                // 
                var rackSetting = this._settings as IRackSettings;
                if (rackSetting != null)
                {
                    var rackSet = rackSetting.RackSetting;
                    if (rackSet == null)
                    {
                        // Created on first read and stored in the inner settings; if the factory
                        // returns null, as NullRackSettingsFactory does, nothing is stored and
                        // creation is tried again on the next read.
                        rackSet = this._rackSettingsFactory.Create(this.ModuleID, this.UnitID, this._packageKey, this.CBMConfiguration);
                        rackSetting.UpdateRackSetting(rackSet);
                    }
                    return rackSet;
                }
                return null;
            }
        }

        /// <summary>
        /// Ignored when the inner settings do not implement IRackSettings.
        /// </summary>
        public void UpdateRackSetting(RackSetting rackSettings)
        {
            var rackSetting = this._settings as IRackSettings;
            if (rackSetting != null)
            {
                rackSetting.UpdateRackSetting(rackSettings);
            }
        }

        #endregion
    }
}
