/*
 * Holds the virtual configuration of a PDA module: its module information, its supported model
 * list and its PDASettings, made up of a use flag and an IP address. Initialize resets everything
 * to an unused PDA at the default address. CommitModuleInfo records the module and marks the PDA
 * as used with the given address. RemovePDA just calls Initialize again. Each of these changes
 * raises NotifyDataChanged.
 */
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
  class VirtualPDAConfigurationModel : VirtualAutoConfigurationSingleModuleBase, IVirtualPDAConfigurationModel
  {
    /// <summary>
    /// 既定のPDA IPアドレス
    /// </summary>
    static readonly string _defaultIPaddress = "192.168.200.98";
    IVirtualAutoConfigModelInfoFactory _factory;
    PDASettings _pdaSettings;
    public VirtualPDAConfigurationModel(IVirtualAutoConfigModelInfoFactory factory): base()
    {
      _factory = factory;
    }

    public PDASettings PDASettings
    {
      get { return _pdaSettings; }
      set
      {
        // Assigning the same value again returns early, so no change notification is raised.
        if (_pdaSettings == value) return;
        _pdaSettings = value;
        NotifyDataChanged();
      }
    }

    public override ModuleUIData GetModuleUIData()
    {
      ModuleUIData modeluidata = base.GetModuleUIData();
      modeluidata.ModuleName = "PDA";
      if (! _pdaSettings.Use)
      {
        // An unused PDA shows the VirtualConfig_ModleName_None resource string as its model name
        // instead of the base model name.
        modeluidata.ModelName = Resources.VirtualConfig_ModleName_None;
        return modeluidata;
      }
      return modeluidata;
    }

    #region [IVirtualPDAConfigurationModel member]

    public override void Initialize()
    {
      // This replaces any module information committed earlier, which is how RemovePDA clears it.
      _moduleInformation = _factory.CreateModuleInformation(8);
      _pdaSettings = new PDASettings()
      {
        Use = false,
        IPAddress = _defaultIPaddress
        
      } ;
      _modelTypes = _factory.CreateSupportedModules(8);
      NotifyDataChanged();
    }
    public void CommitModuleInfo(ModuleInformation moduleInfo, string ipAddress)
    {
      base.CommitModuleInfo(moduleInfo);
      // The settings object is changed in place rather than through the property setter, so the
      // notification has to be raised explicitly afterwards.
      _pdaSettings.Use = true;
      _pdaSettings.IPAddress = ipAddress;
      NotifyDataChanged();
    }
    public void RemovePDA()
    {
      // Removal also fetches the module information and supported models from the factory again
      // and resets the IP address to the default.
      Initialize();
    }

    public bool Supported { get; set; }

    #endregion
  }
}
