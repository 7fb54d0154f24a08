/*
 * Wraps one set of device settings for a combined device and expands it into settings for each
 * submodule. GetSubDeviceSettings does the expansion on every call. It loads the combined config
 * interface for the auto-config ID and feeds it the wrapped CBM configuration. It then asks the
 * device settings factory for one settings object per module configuration returned, copying
 * matching parent signals and, for injector modules, the parent rack setting. Reading
 * SignalSettingsList runs that expansion and overwrites the wrapped signal list, so the getter
 * changes state. The XML form adds an AutoConfigID element, which TryCreateChanged requires when
 * reading it back.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
  public class DeviceSettingsCombined : IDeviceSettingsCombined, IDeviceSettings, IRackSettings
  {
    /// <summary>
    /// Most members delegate here. The four-argument constructor leaves it unassigned; only the two
    /// longer constructors set it.
    /// </summary>
    IDeviceSettings _settings;
    IConverterSignalSettings _converterSignalSettings;
    IRackSettingsFactory _rackSettingsFactory;
    IDeviceSettingsFactory _deviceSettingFactory;
    /// <summary>
    /// Selects the combined module in the package and its config interface, and is written out as
    /// the AutoConfigID element.
    /// </summary>
    string _autoConfigID = string.Empty;
    string _packageKey = string.Empty;

    /// <summary>
    /// An instance built only with this constructor has no wrapped settings, but TryCreateChanged
    /// still works on it because that method reads only the collaborators and package key.
    /// </summary>
    public DeviceSettingsCombined(string packageKey, IConverterSignalSettings converterSignalSettings,
                                                IRackSettingsFactory rackSettingsFactory, IDeviceSettingsFactory deviceSettingFactory)
    {
      this._packageKey = packageKey;
      this._converterSignalSettings = converterSignalSettings;
      this._rackSettingsFactory = rackSettingsFactory;
      this._deviceSettingFactory = deviceSettingFactory;
    }

    public DeviceSettingsCombined(string name, string id, string unit, string type, string model, string config, List<SignalSettings> signals , RackSetting rack,
                                        string autoConfigID, string packageKey, IConverterSignalSettings converterSignalSettings,
                                        IRackSettingsFactory rackSettingsFactory, IDeviceSettingsFactory deviceSettingFactory, int deviceOrder)
      :this(packageKey, converterSignalSettings, rackSettingsFactory, deviceSettingFactory)
    {
      _settings = new DeviceSettings(name, id, unit, type, model, config, signals, rack, deviceOrder);
      this._autoConfigID = autoConfigID;
    }

    /// <summary>
    /// Used by TryCreateChanged to wrap settings already parsed from XML.
    /// </summary>
    private DeviceSettingsCombined(IDeviceSettings settings ,string autoConfigID, string packageKey, IConverterSignalSettings converterSignalSettings,
                                        IRackSettingsFactory rackSettingsFactory, IDeviceSettingsFactory deviceSettingFactory)
      : this(packageKey, converterSignalSettings, rackSettingsFactory, deviceSettingFactory)
    {
      this._settings = settings;
      this._autoConfigID = autoConfigID;
    }

    /// <summary>
    /// Returns an empty list when the auto-config ID gives no combined config interface; otherwise
    /// returns one entry per non-null module configuration, in the order the interface fills the
    /// array.
    /// </summary>
    public List<IDeviceSettings> GetSubDeviceSettings()
    {
      var ucCollection = new UCCreator(_packageKey);
      var configIF = ucCollection.CreateConfigIForCombinedConfigIFByAutoConfigID(_autoConfigID) as IUCConfigIFCombinedConfig;
      if (configIF == null)
      {
        return new List<IDeviceSettings>();
      }
      // The configuration must be set before GetModuleConfigurations so the module configurations
      // come from the current CBM XML.
      configIF.SetConfigSettings(this.CBMConfiguration);

      var package = PackageDefinitionFactory.GetPackage(_packageKey);
      var combineModule = PackageDefinisionHelper.FindCombineModuleFromAutoConfigID(package, this._autoConfigID);

      // Sized to the combined module's submodule category count; slots the interface leaves null
      // are skipped below.
      var moduleConfigs =new IUCCombinedConfigModuleInfo[combineModule.SubModuleCategory.Count()];
      configIF.GetModuleConfigurations(ref moduleConfigs);
      List<IDeviceSettings> subDeviceInstrumentStatements = new List<IDeviceSettings>();

      // Counts only non-null entries, so orders run on from the parent's: with parent order 5 and
      // three modules the sub-devices get 5, 6 and 7.
      int subModuleCount = 0;//サブモジュールの数
      foreach (var moduleConfig in moduleConfigs)
      {
        if (moduleConfig == null) continue;

        // The module device ID is mapped to a module ID, and that module ID is mapped back to the
        // submodule's own auto-config ID.
        string id = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(this._packageKey, moduleConfig.ModuleDeviceID);
        string autoConfigID = PackageDefinisionHelper.AutoConfigIDFromModuleID(package, id);
        var deviceSettings = this._deviceSettingFactory.CreateDeviceSettings(this._packageKey, id, moduleConfig.ModuleConfiguration, autoConfigID, this._settings.DeviceName, this._settings.DeviceOrder + subModuleCount);

        // Parent signals for this module replace the factory defaults before the sub-device is
        // returned.
        UpdateSubDeviceSignal(deviceSettings, id);
        subModuleCount++;
        var configIFBase = ucCollection.CreateConfigIF(id) as IUCConfigIFBase;
        if (configIFBase != null)
        {
          configIFBase.SetConfigSettings(moduleConfig.ModuleConfiguration);
          var injector = configIFBase as IUCConfigIFInjector;
          if(injector!=null)
          {
            // Reads the wrapped settings directly, so the lazy creation in this class's
            // RackSetting getter does not run here.
            var parent = this._settings as IRackSettings;
            var child = deviceSettings as IRackSettings;
            child.UpdateRackSetting(parent.RackSetting);
          }
        }

        subDeviceInstrumentStatements.Add(deviceSettings);
      }

      return subDeviceInstrumentStatements;
    }

    /// <summary>
    /// _settingsのシグナル設定をsubDeviceSettingsに反映させる
    /// </summary>
    private void UpdateSubDeviceSignal(IDeviceSettings subDeviceSettings, string subModuleID)
    {
      // No parent signals for this module means the sub-device keeps all of its defaults.
      var selesectedSignalSettings = this._settings.SignalSettingsList.FindAll(x => x.ModuleID == subModuleID);
      if (selesectedSignalSettings.Count == 0) return;

      var subDeviceSignals = subDeviceSettings.SignalSettingsList;

      for (int i = 0; i < subDeviceSignals.Count; ++i)
      {
        // Matches on both module ID and signal ID; sub-device signals with no match stay as they
        // are.
        var parentSignal = selesectedSignalSettings.Find(x => (x.ModuleID == subDeviceSignals[i].ModuleID && x.SignalID == subDeviceSignals[i].SignalID));
        if (parentSignal != null)
        {
          subDeviceSignals[i] = parentSignal;
        }
      }
      subDeviceSettings.SignalSettingsList = subDeviceSignals;
    }

    public bool Enabled
    {
      get { return this._settings.Enabled; }
    }

    public string DeviceName
    {
      get
      {
        return this._settings.DeviceName;
      }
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
      get
      {
        return this._settings.CBMConfiguration;
      }
      set { this._settings.CBMConfiguration = value; }
    }

    public List<ISignalSettings> SignalSettingsList
    {
      get
      {
        // UpdateSubDeviceSignal reads the wrapped list rather than this property, which keeps this
        // rebuild from recursing. A list given to the setter is therefore used only for matching
        // on the next read, after which it is replaced.
        UpdateSignalSettings();
        return this._settings.SignalSettingsList;
      }
      set
      {
        this._settings.SignalSettingsList = value;
      }
    }

    /// <summary>
    /// Concatenates the sub-device lists in module order; when no config interface is found the
    /// wrapped list becomes empty.
    /// </summary>
    private void UpdateSignalSettings()
    {
      var signalList = new List<ISignalSettings>();
      var subDeviceStatements = this.GetSubDeviceSettings();
      foreach(var subDevice in subDeviceStatements)
      {
        signalList.AddRange(subDevice.SignalSettingsList);
      }
      
      this._settings.SignalSettingsList = signalList;
    }
  
    public XElement ToXElement()
    {
      var xml = this._settings.ToXElement();
      xml.Add(new XElement("AutoConfigID", this._autoConfigID));
      return xml;
    }

    /// <summary>
    /// Fails when the AutoConfigID element is missing or when DeviceSettings cannot parse the
    /// element. On success the new instance reuses this instance's package key and collaborators.
    /// </summary>
    public bool TryCreateChanged(XElement device, out IDeviceSettings created)
    {
      var autoConfigID   = device.Element("AutoConfigID");
      if(autoConfigID == null)
      {
        created = null;
        return false;
      }
      var autoConfigIDValue = autoConfigID.Value;

      
      var baseSettings = new DeviceSettings();
      IDeviceSettings baseStatement;
      if( ! baseSettings.TryCreateChanged(device, out baseStatement) )
      {
        created = null;
        return false;
      }

      created = new DeviceSettingsCombined(baseStatement, autoConfigIDValue, this._packageKey, this._converterSignalSettings, this._rackSettingsFactory, this._deviceSettingFactory);
      return true;
    }

    #region IRackSettings メンバ

    public RackSetting RackSetting
    {
      // When the wrapped settings have no rack setting yet, one is built from module, unit,
      // package and CBM configuration and stored, so later reads return that same object. Returns
      // null when the wrapped settings do not implement IRackSettings.
      get{
        var parent = this._settings as IRackSettings;
        if(parent != null)
        {
          var rackSetting = parent.RackSetting;
          if(rackSetting == null)
          {
            rackSetting = _rackSettingsFactory.Create(this.ModuleID, this.UnitID, _packageKey, this.CBMConfiguration);
            parent.UpdateRackSetting(rackSetting);
          }
          return rackSetting;
        }
        return null;
      }
    }


    public void UpdateRackSetting(RackSetting rackSettings)
    {
      // Does nothing when the wrapped settings do not implement IRackSettings.
      var parent = this._settings as IRackSettings;
      if(parent != null)
      {
        parent.UpdateRackSetting(rackSettings);
      }
    }

    #endregion
  }
}
