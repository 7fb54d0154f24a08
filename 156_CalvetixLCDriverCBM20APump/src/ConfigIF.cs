/*
 * Adapts a pump configuration of up to three modules to the base configuration interface.
 * ConfigData is filled from stored settings (OnSetConfigData), from defaults
 * (OnGetDefaultConfigData) or from auto-configuration data (OnSetAutoConfigData), and each module
 * slot's property manager is kept in step with it. The component type decides how many modules are
 * used (1, 2 or 3) and which operation and solvent delivery modes go with it. When the data
 * changes, the component name, the resources data source and the trace info are refreshed, and all
 * trace queries are answered from that trace info. Audit trail output comes from loading the old
 * and new settings XML into fresh instances, turning each into report data and comparing the two.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;

using Infragistics.Win.UltraWinEditors;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Pump.Report;
using Calvetix.LCDriver.CBM20A.Pump.AuditTrail;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.Pump.Properties;
using CommonResources = Calvetix.LCDriver.CommonData.Resources;
using PumpResources = Calvetix.LCDriver.CBM20A.Pump.Properties.Resources;



namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// Interface class for the pump configuration. 
    /// <br>Interface Class to the component settings dialog for PMP UI</br>
    /// </summary>
    public class ConfigIF :
        UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        /// <summary>
        /// Fixed slot count for pumps A, B and C. It sizes both module arrays, and it is the upper
        /// bound for every module count that GetModuleCount returns.
        /// </summary>
        private const int MAX_MODULES = 3;

        /// <summary>
        /// Resource object handed out through the ConfigResources property. OnConfigDataChanged
        /// sets its data source to the current ConfigData.
        /// </summary>
        private ConfigResources _configResources;
        /// <summary>
        /// Receives the current ConfigData and a change notice in OnConfigDataChanged. All the
        /// trace count and trace info members delegate to it.
        /// </summary>
        private ConfigTraceInfo _traceInfo = null;
        /// <summary>
        /// Cached references to the entries of ConfigData.ModuleConfigDataList, indexed by module
        /// slot. They are set while loading and cleared to null in OnInitializeConfigData.
        /// </summary>
        private ModuleConfigData[] _moduleConfigData;
        /// <summary>
        /// One property manager per slot, created once and reused for every component type. Each
        /// one's Model is reassigned whenever data is loaded.
        /// </summary>
        private ModuleConfigPropertyManager[] _modulePropManager = null;

        // Constructor
        public ConfigIF()
            : base()
        {
            // Starting name until OnConfigDataChanged derives it from the loaded component type.
            _componentName = CommonResources.ComponentName.ISO;
            _moduleConfigData = new ModuleConfigData[MAX_MODULES];
            _modulePropManager = new ModuleConfigPropertyManager[MAX_MODULES];
            for (int i = 0; i < MAX_MODULES; ++i)
            {
                _modulePropManager[i] = new ModuleConfigPropertyManager();
            }
            // The same array instance is shared with the top-level manager, so Model changes made
            // here are visible to it. The prefixes below are matched to managers by index: 0 is A,
            // 1 is B, 2 is C.
            _propManager.ModuleManager = _modulePropManager;
            _propManager.ModulePrefix = new string[] 
            {
                PumpResources.PropertyID_PumpA_Prefix,
                PumpResources.PropertyID_PumpB_Prefix,
                PumpResources.PropertyID_PumpC_Prefix 
            };
            // The resources object gets the top-level manager so it can look up module properties
            // under their prefixed IDs.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
            _traceInfo = new ConfigTraceInfo();
        }

        /// <summary>
        /// Only the cached module references are reset. The array keeps its length of MAX_MODULES,
        /// and each slot becomes null until data is loaded again.
        /// </summary>
        protected override void OnInitializeConfigData()
        {
            Array.Clear(_moduleConfigData, 0, MAX_MODULES);
        }

        /// <summary>
        /// This method is called when ConfigData is changed.
        /// </summary>
        /// <remarks>
        /// <para>This method is implementation of UCConfigIFBase.OnConfigDataChanged().</para>
        /// <para>
        /// This method can provide a processing that has to be executed when ConfigData is changed.
        /// When the property, the subclass own defines has the dependency relationship,
        /// it describes that process.
        /// </para>
        /// </remarks>
        protected override void OnConfigDataChanged()
        {
            // Derived from _configData.Type, so the component name follows whatever type was just
            // loaded or auto-configured.
            _componentName = GetComponentName();
            ((ConfigResources)ConfigResources).DataSource = _configData;

            // Set configuration data
            _traceInfo.Config = _configData;

            // Notify the setting data change to _traceInfo
            _traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// This method sets the configuration data passed. 
        /// </summary>
        /// <remarks>
        /// This method is implementation of UCConfigIFBase.OnSetConfigData().
        /// </remarks>
        /// <param name="data">ConfigData you set</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // The type and module count must be set before the descriptions are loaded. The
            // top-level manager uses ModuleCount to decide how many module slots to alias.
            _propManager.ComponentType = data.Type;
            _propManager.ModuleCount = GetModuleCount(data.Type);
            for (int i = 0; i < GetModuleCount(data.Type); ++i)
            {
                ModuleConfigData moduleConfigData;

                // Stored settings may list fewer modules than the type needs. For example, BGE
                // data with one entry keeps module 0 and gets a default module 1 appended, so the
                // list ends with at least GetModuleCount entries. Any extra entries are left
                // untouched.
                if (i < data.ModuleConfigDataList.Count)
                {
                    moduleConfigData = data.ModuleConfigDataList[i];
                    _modulePropManager[i].Model = moduleConfigData.Model;
                    // The module descriptions depend on Model, so Model is assigned before they
                    // are loaded.
                    _modulePropManager[i].LoadPropertyDescription();
                    _moduleConfigData[i] = moduleConfigData;
                }
                else
                {
                    // A new module takes its Model from the ModuleConfigData default. The
                    // manager's defaults are then written into it.
                    moduleConfigData = new ModuleConfigData(); // default value
                    _modulePropManager[i].Model = moduleConfigData.Model;
                    _modulePropManager[i].LoadPropertyDescription();
                    _modulePropManager[i].SetDefaultPropertyValue(moduleConfigData);
                    data.ModuleConfigDataList.Add(moduleConfigData);
                    _moduleConfigData[i] = moduleConfigData;
                }
            }

            // Loaded after the module managers, because ConfigPropertyManager builds its prefixed
            // alias descriptions from their descriptions.
            _propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// This method gets the default setting value. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is implementation of UCConfigIFBase.OnGetDefaultConfigData().
        /// By default, the original implementation is not performed.
        /// Data object that want to acquire default value, should hold per individually the
        /// default value of each member.
        /// </para>
        /// </remarks>
        /// <param name="data">ConfigData you acquire the default data</param>
        protected override void OnGetDefaultConfigData(ConfigData data)
        {
            // Both modes are derived from data.Type alone. For example, BINPUMP gives operation
            // mode BGE but solvent delivery mode ISO.
            data.OperationMode = GetPumpMode(data.Type);
            data.SystemPumpMode = GetSlvMode(data.Type);
            // The list is rebuilt from scratch with exactly GetModuleCount(data.Type) default
            // modules. Each manager keeps the Model it had from the last load.
            data.ModuleConfigDataList.Clear();
            for (int i = 0; i < GetModuleCount(data.Type); i++)
            {
                ModuleConfigData moduleConfigData = new ModuleConfigData();
                _modulePropManager[i].SetDefaultPropertyValue(moduleConfigData);
                data.ModuleConfigDataList.Add(moduleConfigData);
                // For LPGE the valve is forced to installed. The valve model then follows
                // FlowChannelValve: FcvType1 gives FCV10AL, FcvType2 gives FCV10ALvp, and FcvType0
                // or any other value leaves the model unchanged.
                if (data.Type == EnumComponentID.LPGE) //OEMの場合
                {
                    moduleConfigData.ValveInstalled = true;
                    switch (moduleConfigData.FlowChannelValve)
                    {
                        case EnumFcvType.FcvType0:
                            break;
                        case EnumFcvType.FcvType1:
                            moduleConfigData.Valve_Model = EnumSolenoidValveModel.FCV10AL;
                            break;
                        case EnumFcvType.FcvType2:
                            moduleConfigData.Valve_Model = EnumSolenoidValveModel.FCV10ALvp;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the setting of the business logic to configuration class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is implementation of UCConfigIFBase.OnSetAutoConfigData().
        /// By default, the original implementation is not performed.
        /// When operation of instrument setting reads part
        /// (it is a settlement part for business logic or UI part), please write processing
        /// in this method.
        /// </para>
        /// </remarks>
        /// <param name="data">business logic configuration</param>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            CbmConfigData tmpConfigData = data.Configurations[0];
            EnumComponentID componentID = data.ComponentID;
            bool isNewData = false;

            // With no existing data, a new ConfigData is created. Top-level defaults are applied
            // further down, after its descriptions are loaded. Existing data keeps its values and
            // its module entries, which are then overwritten with device identity.
            if (_configData == null)
            {
                _configData = new ConfigData();
                isNewData = true;
            }

            _propManager.ComponentType = componentID;
            _propManager.ModuleCount = GetModuleCount(componentID);
            // data.Configurations is indexed up to the module count here, so it must hold at least
            // that many entries, with module i at index i.
            for (int i = 0; i < GetModuleCount(componentID); ++i)
            {
                // The pump model comes from the device ID reported for this slot, not from the
                // stored data. It decides which module descriptions are loaded.
                EnumPumpType pumpType = LCID.GetPumpType(data.Configurations[i].ID);
                ModuleConfigData moduleConfigData;

                if (i < _configData.ModuleConfigDataList.Count)
                {
                    moduleConfigData = _configData.ModuleConfigDataList[i];
                    _modulePropManager[i].Model = pumpType;
                    _modulePropManager[i].LoadPropertyDescription();
                    _moduleConfigData[i] = moduleConfigData;
                }
                else
                {
                    moduleConfigData = new ModuleConfigData();
                    _modulePropManager[i].Model = pumpType;
                    _modulePropManager[i].LoadPropertyDescription();
                    _modulePropManager[i].SetDefaultPropertyValue(moduleConfigData);
                    _configData.ModuleConfigDataList.Add(moduleConfigData);
                    _moduleConfigData[i] = moduleConfigData;
                }
            }

            // The module managers are loaded first for the same reason as in OnSetConfigData.
            _propManager.LoadPropertyDescription();
            if (isNewData == true)
            {
                _propManager.SetDefaultPropertyValue(_configData);
            }

            // Built by the private overload, which copies address, type and sub-address from the
            // auto data and marks the port as shared.
            _configData.ConnectionInfo = GetConnectionInfo(data);

            _configData.Type = componentID;
            _configData.ModelName = GetComponentName(componentID);
            _configData.OperationMode = GetPumpMode(componentID);
            // Unlike OperationMode, which is derived from the component ID, the solvent delivery
            // mode is taken as reported in the auto data.
            _configData.SystemPumpMode = data.Mode;
            _configData.PressureUnitType = data.PressureUnit;

            _configData.FastLC = data.FastLC;
            // Runs after all slots are cached, so each _moduleConfigData[i] refers to the list
            // entry being filled.
            for (int i = 0; i < GetModuleCount(componentID); i++)
            {
                SetModuleAutoConfigData(_moduleConfigData[i], data, i);
            }

            // The injection type sets two flags. A value of 0 means direct injection, which also
            // counts as containing an autosampler. A value of -1 clears both flags. Any other
            // value sets only the autosampler flag.
            _configData.Attribute_AutosamplerIsDirectInjection = (data.InjectionType == 0x00); // for AS-D or AS-Dual
            _configData.Attribute_ContainAutosampler = ((data.InjectionType == (sbyte)-1) ? false : true ); //for AS-NONE
            _configData.HasDeviceConfig = true;

            _configData.DemoMode = data.DemoMode;

            // Only module 0 is adjusted. LPGE maps to a single module, and the valve model rule
            // matches the one in OnGetDefaultConfigData.
            ModuleConfigData td = _configData.ModuleConfigDataList[0];
            if (_configData.Type == EnumComponentID.LPGE)
            {
                td.ValveInstalled = true;
                switch (td.FlowChannelValve)
                {
                    case EnumFcvType.FcvType0:
                        break;
                    case EnumFcvType.FcvType1:
                        td.Valve_Model = EnumSolenoidValveModel.FCV10AL;
                        break;
                    case EnumFcvType.FcvType2:
                        td.Valve_Model = EnumSolenoidValveModel.FCV10ALvp;
                        break;
                }
            }
        }

        /// <summary>
        /// This method acquires the model name from configuration class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is implementation of UCConfigIFBase.GetModelName().
        /// By default, empty character is return value.
        /// When instrument setting does not have the model name information, please set empty character.
        /// </para>
        /// </remarks>
        /// <returns>model name of the instrument or empty character.</returns>
        protected override string GetModelName()
        {
            // All three identity getters report the first module (pump A). They return an empty
            // string when there is no data or no module.
            if (_configData == null || _configData.ModuleConfigDataList == null || _configData.ModuleConfigDataList.Count < 1)
            {
                return "";
            }
            return _configData.ModuleConfigDataList[0].ModelName;
        }

        /// <summary>
        /// This method acquires the firmware revision information from configuration class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is implementation of UCConfigIFBase.GetRomVersion().
        /// By default, empty character is return value.
        /// When instrument setting does not have the firmware revision information, 
        /// please set empty character.
        /// </para>
        /// </remarks>
        /// <returns>firmware revision of the instrument or empty character.</returns>
        protected override string GetRomVersion()
        {
            if (_configData == null || _configData.ModuleConfigDataList == null || _configData.ModuleConfigDataList.Count < 1)
            {
                return "";
            }
            return _configData.ModuleConfigDataList[0].ROMVersion;
        }

        /// <summary>
        /// This method acquires the serial number from configuration class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is implementation of UCConfigIFBase.GetSerialNumber().
        /// By default, empty character is return value.
        /// When instrument setting does not have the serial number information, 
        /// please set empty character.
        /// </para>
        /// </remarks>
        /// <returns>serial number of the instrument or empty character</returns>
        protected override string GetSerialNumber()
        {
            if (_configData == null || _configData.ModuleConfigDataList == null || _configData.ModuleConfigDataList.Count < 1)
            {
                return "";
            }
            return _configData.ModuleConfigDataList[0].SerialNumber;
        }

        /// <summary>
        /// This method acquires the tab label from configuration data.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is implementation of UCConfigIFBase.GetTabLabel().
        /// </para>
        /// </remarks>
        /// <returns>tab label</returns>
        protected override string GetTabLabel()
        {
            // Assumes _configData is set. It is also used to build the module tab labels.
            return _configData.GetTabLabel();
        }

        /// <summary>
        /// This property acquires instance of IUCResources.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This property is implementation of UCConfigIFBase.ConfigResources.
        /// </para>
        /// </remarks>
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        /// <summary>
        /// This method acquires the connection information from configuration class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method is implementation of UCConfigIFBase.GetConnectionInfo().
        /// </para>
        /// </remarks>
        /// <returns>connection information</returns>
        protected override ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo info = new ConnectionInfo();
            // SharedPort is set even when there is no stored connection. In that case the other
            // fields keep the ConnectionInfo defaults.
            info.SharedPort = true;

            if ((_configData != null) && (_configData.ConnectionInfo != null))
            {
                info.Address = _configData.ConnectionInfo.Address;
                info.Details = _configData.ConnectionInfo.Details;
                info.SubAddress = _configData.ConnectionInfo.SubAddress;
                info.Type = _configData.ConnectionInfo.Type;
            }

            return info;
        }

        /// <summary>
        /// Returns description of sub-modules installed in CBM.
        /// </summary>
        /// <remarks>
        /// For pump, B-pump module and C-pump module are regarded as sub-modules.
        /// </remarks>
        /// <returns>description of sub-modules</returns>
        protected override IUCConfigModuleDescription[] GetSubModuleDescriptions()
        {
            // Module 0 is reported through the identity getters, so only list entries 1 and 2
            // become sub-modules. A list with 0 or 1 entries gives an empty array, and a TGE list
            // of 3 gives B and C.
            if (
                _configData == null ||
                _configData.ModuleConfigDataList == null ||
                _configData.ModuleConfigDataList.Count < 1
                )
            {
                return new IUCConfigModuleDescription[0];
            }

            List<UCConfigModuleDescription> list = new List<UCConfigModuleDescription>();

            if (_configData.ModuleConfigDataList.Count >= 2)
            {
                ModuleConfigData dataB = _configData.ModuleConfigDataList[1];
                UCConfigModuleDescription desc = new UCConfigModuleDescription()
                {
                    ModuleDisplayName = GetModuleTabLabel(EnumModulePort.B),
                    ModuleID = dataB.ModelName,
                    SerialNumber = dataB.SerialNumber,
                    FirmwareRevision = dataB.ROMVersion,
                    Vendor = "Calvetix Corporation"
                };
                list.Add(desc);
            }
            if (_configData.ModuleConfigDataList.Count >= 3)
            {
                ModuleConfigData dataC = _configData.ModuleConfigDataList[2];
                UCConfigModuleDescription desc = new UCConfigModuleDescription()
                {
                    ModuleDisplayName = GetModuleTabLabel(EnumModulePort.C),
                    ModuleID = dataC.ModelName,
                    SerialNumber = dataC.SerialNumber,
                    FirmwareRevision = dataC.ROMVersion,
                    Vendor = "Calvetix Corporation"
                };
                list.Add(desc);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Produces the label of a module tab from the pump's tab label and a port letter. An
        /// unknown port gives an empty letter.
        /// </summary>
        private string GetModuleTabLabel(EnumModulePort port)
        {
            string portString = "";

            switch (port)
            {
                case EnumModulePort.A:
                    portString = "A";
                    break;
                case EnumModulePort.B:
                    portString = "B";
                    break;
                case EnumModulePort.C:
                    portString = "C";
                    break;
                case EnumModulePort.D:
                    portString = "D";
                    break;
                default:
                    break;
            }

            // The resource format string receives the tab label as argument 0 and the port letter
            // as argument 1.
            return string.Format(PumpResources.ModuleTabLabel, GetTabLabel(), portString);
        }

        private String GetComponentName()
        {
            return GetComponentName(_configData.Type);
        }

        /// <summary>
        /// BINPUMP shares the BGE display name. A type not listed here gives an empty string.
        /// </summary>
        private string GetComponentName(EnumComponentID id)
        {
            string name = string.Empty;
            switch (id)
            {
                case EnumComponentID.ISO:
                    name = CommonResources.ComponentName.ISO;
                    break;
                case EnumComponentID.BGE:
                    name = CommonResources.ComponentName.BGE;
                    break;
                case EnumComponentID.TGE:
                    name = CommonResources.ComponentName.TGE;
                    break;
                case EnumComponentID.LPGE:
                    name = CommonResources.ComponentName.LPGE;
                    break;
                case EnumComponentID.BINPUMP:
                    name = CommonResources.ComponentName.BGE;
                    break;
            }

            return name;
        }

        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            return new ConnectionInfo()
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,  // Portはすでに確立されている
                SubAddress = data.ConnectionInfo.SubAddress //共有ポートのための指定
            };
        }

        /// <summary>
        /// Sets how many module slots are used for each type. Only BGE (2) and TGE (3) use more
        /// than one, and unknown types fall back to 1.
        /// </summary>
        private int GetModuleCount(EnumComponentID id)
        {
            switch (id)
            {
                case EnumComponentID.ISO:
                    return 1;
                case EnumComponentID.BGE:
                    return 2;
                case EnumComponentID.TGE:
                    return 3;
                case EnumComponentID.LPGE:
                    return 1;
                case EnumComponentID.BINPUMP:
                    return 1;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// Operation mode for a component type. BINPUMP is treated as BGE, and unlisted types keep
        /// the initial ISO value.
        /// </summary>
        private EnumPumpMode GetPumpMode(EnumComponentID id)
        {
            EnumPumpMode mode = EnumPumpMode.ISO;
            switch (id)
            {
                case EnumComponentID.ISO:
                    mode = EnumPumpMode.ISO;
                    break;
                case EnumComponentID.BGE:
                    mode = EnumPumpMode.BGE;
                    break;
                case EnumComponentID.TGE:
                    mode = EnumPumpMode.TGE;
                    break;
                case EnumComponentID.LPGE:
                    mode = EnumPumpMode.LPGE;
                    break;
                case EnumComponentID.BINPUMP:
                    mode = EnumPumpMode.BGE;
                    break;
            }
            return mode;
        }
        /// <summary>
        /// Solvent delivery mode for a component type. BINPUMP and unlisted types give ISO.
        /// </summary>
        private EnumSolventDeliveryMode GetSlvMode(EnumComponentID id)
        {
            EnumSolventDeliveryMode mode = EnumSolventDeliveryMode.ISO;
            switch (id)
            {
                case EnumComponentID.ISO:
                    mode = EnumSolventDeliveryMode.ISO;
                    break;
                case EnumComponentID.BGE:
                    mode = EnumSolventDeliveryMode.BGE;
                    break;
                case EnumComponentID.TGE:
                    mode = EnumSolventDeliveryMode.TGE;
                    break;
                case EnumComponentID.LPGE:
                    mode = EnumSolventDeliveryMode.LPGE;
                    break;
                case EnumComponentID.BINPUMP:
                    mode = EnumSolventDeliveryMode.ISO;
                    break;
            }
            return mode;
        }

        /// <summary>
        /// The port is matched against EnumModulePort values cast to int. A port outside A to D
        /// leaves the device ID at 0.
        /// </summary>
        private int GetSolenoidValveDeviceID(LcnfOp cnfOp, int port)
        {
            int deviceID = 0;
            switch (port)
            {
                case (int)EnumModulePort.A:
                    deviceID = cnfOp.PumpA_sv;
                    break;
                case (int)EnumModulePort.B:
                    deviceID = cnfOp.PumpB_sv;
                    break;
                case (int)EnumModulePort.C:
                    deviceID = cnfOp.PumpC_sv;
                    break;
                case (int)EnumModulePort.D:
                    deviceID = cnfOp.PumpD_sv;
                    break;
            }
            return deviceID;
        }

        /// <summary>
        /// Turns a port's solenoid valve device ID into a flow channel valve type and stores it as
        /// an int.
        /// </summary>
        private int GetFlowChannelValveType(LcnfOp cnfOp, int port)
        {
            int deviceID = GetSolenoidValveDeviceID(cnfOp, port);
            return (int)LCID.GetFlowChannelValveType(deviceID);
        }

        /// <summary>
        /// Sets the index-th module configuration of AutoConfigData to a module configuration of ConfigData.
        /// </summary>
        /// <param name="dst">module configuration of ConfigData</param>
        /// <param name="data">AutoConfigData</param>
        /// <param name="index">index of the module configuration in AutoConfigData</param>
        private void SetModuleAutoConfigData(ModuleConfigData dst, AutoConfigData data, int index)
        {
            // Copies the device identity of slot index into dst. The model is always replaced, but
            // the text fields are replaced only when the reported value is non-empty, so blank
            // fields keep their earlier values.
            CbmConfigData tmpConfigData = data.Configurations[index];
            EnumPumpType type = LCID.GetPumpType(tmpConfigData.ID);
            // The option bytes are parsed from offset 0 on every call, once per module. They hold
            // the solenoid valve device IDs for all ports.
            LcnfOp cnfOp = LcnfOp.FromByteArray(data.Option, 0);

            dst.Model = type;
            if (!string.IsNullOrEmpty(tmpConfigData.Name))
            {
                dst.ModelName = tmpConfigData.Name;
            }
            // Without a reported short name, the model name is used instead. For example, Name "X"
            // with an empty ShortName gives "X" for both.
            if (!string.IsNullOrEmpty(tmpConfigData.ShortName))
            {
                dst.ModelShortName = tmpConfigData.ShortName;
            }
            else
            {
                dst.ModelShortName = dst.ModelName;
            }
            if (!string.IsNullOrEmpty(tmpConfigData.SerialNo))
            {
                dst.SerialNumber = tmpConfigData.SerialNo;
            }
            if (!string.IsNullOrEmpty(tmpConfigData.RomVersion))
            {
                dst.ROMVersion = tmpConfigData.RomVersion;
            }
            // The reported port, not the loop index, selects the valve device ID below.
            dst.ModulePortNumber = tmpConfigData.Port;

            dst.FlowChannelValveType = GetFlowChannelValveType(cnfOp, tmpConfigData.Port);
        }

        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }

        protected override int NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        protected override int NumAuxTraces
        {
            get
            {
                return _traceInfo.NumAuxTraces;
            }
        }

        protected override int NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }
        protected override int NumExpectedTraces
        {
            get
            {
                return _traceInfo.NumExpectedTraces;
            }
        }
        #region AuditTraillメソッド

        /// <summary>
        /// Uses a separate ConfigIF so that loading the settings XML leaves this instance's data
        /// alone. The result is the report data for those settings.
        /// </summary>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            ConfigIF configIF = new ConfigIF();
            configIF.SetConfigSettings(settingXML);
            return configIF.GetReportData();
        }

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldReport = ConvertSettitngToReprot(oldSettings);
            ReportData newReport = ConvertSettitngToReprot(newSettings);

            // The property helper comes from the new settings, or from the old ones when the new
            // string is null or empty.
            PumpProperty pumpProperty = !string.IsNullOrEmpty(newSettings) ? 
                pumpProperty = new PumpProperty(newSettings) 
                : new PumpProperty(oldSettings);
            if (pumpProperty == null)
            {
                return string.Empty;
            }

            ConfigAuditCreatorFactory factory = new ConfigAuditCreatorFactory(pumpProperty);
            AuditTrailApplication app = new AuditTrailApplication(factory);

            // The audit creators built from that helper turn the difference between the two
            // reports into text.
            string settingStr = app.GetAuditTrailString(oldReport, newReport);

            return settingStr;
        }

        /// <summary>
        /// Same steps as GetConfigAuditTrail, but the result is produced as XML.
        /// </summary>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReport = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprot(xmlNewSettings);

            PumpProperty pumpProperty = !string.IsNullOrEmpty(xmlNewSettings) ? 
                pumpProperty = new PumpProperty(xmlNewSettings) 
                : new PumpProperty(xmlOldSettings);
            if (pumpProperty == null)
            {
                return string.Empty;
            }

            ConfigAuditCreatorFactory factory = new ConfigAuditCreatorFactory(pumpProperty);
            AuditTrailApplication app = new AuditTrailApplication(factory);

            string settingXML = app.GetAuditTrailXML(oldReport, newReport);

            return settingXML;
        }
        #endregion

        /// <summary>
        /// Both serializers are static members of the data classes, so every instance uses the same
        /// ones.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }

    }
}
