/*
 * Builds per-module auto-configuration records for an LC system from a virtual module description
 * rather than from live hardware. SetAutoConfigInfo must run first. It stores the option type and
 * address, derives shared state from the module details (injection type, installed flags, pump
 * mode, PDA address), and builds _cbmConfigDataList, a flat list of CbmConfigData entries for
 * every module, filling the LcnfOp option block as it goes. GetDeviceInformation then walks the
 * module list and maps each module to a device id string and an AutoConfigData. Each record's
 * Configurations are looked up in _cbmConfigDataList by device ID and channel, and in Offline mode
 * EnvPar and AuxEnv are patched from the IVirtualAutoConfigData descriptors supplied by the
 * creator. Subclasses can override the integrated-LC hooks and the per-module CBM entry builder.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.UniversalControl.DataInterfaces;

#endregion
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// State is mutable and carried between calls, so SetAutoConfigInfo and GetDeviceInformation
    /// should be called in that order on the same instance. The parameterless constructor leaves
    /// _data null, and every Is* check, SetModuleCommonData, CreateEnvPar and ChangeCbmConfigData
    /// dereference it.
    /// </summary>
    public class VirtualAutoConfigurationIFBase : IVirtualAutoConfigurationIF
    {
        protected static readonly string DetailID_PdaIpAddress = "PDA_Address";
        /// <summary>
        /// Defaults written by GetConnectionInfo. Address and SubAddress are overwritten a few
        /// lines later in that method, so only Details and SharedPort keep these values.
        /// </summary>
        private static readonly string ConnectionAddress = "127.0.0.1";
        private static readonly string ConnectionSubAddress = "";
        private static readonly string ConnectionDetail = "";
        private static readonly bool ConnectionSharedPort = true;
        /// <summary>
        /// -1 means no injection-type detail was found. CreateAutosampler uses the needle loop
        /// volume only when this is 0, and CreateModuleCbmConfigData sets the loop-injection
        /// attribute only when it is 1.
        /// </summary>
        protected int _injectionType = -1;
        /// <summary>
        /// Online clears the virtual data. Offline enables the EnvPar/AuxEnv patching and the
        /// descriptor sync in ChangeCbmConfigData. Virtual makes the autosampler volume and
        /// rack-order getters skip the module details and return fixed defaults.
        /// </summary>
        private AutoConfigUIData.EnumOption _optionType = AutoConfigUIData.EnumOption.Offline;
        private string _address = "";
        private string _pdaAddress = "";
        private VirtualAutoConfigurationData _virtualAutoConfigurationData;
        /// <summary>
        /// Reset at the start of each GetDeviceInformation pass and set once a pump record has its
        /// configurations. In BGE, TGE or LPGE mode, every pump after the first then becomes an ISO
        /// pump with device id "10".
        /// </summary>
        private bool _isCreateMainPump;
        /// <summary>
        /// Only UpdateSystemOperationMode writes this, and only with BGE or ISO. With no pumps it
        /// keeps its previous value.
        /// </summary>
        private EnumSolventDeliveryMode _systemOperationPumpMode;
        /// <summary>
        /// Rebuilt by UpdateCbmConfigData. It stays null until SetAutoConfigInfo has run with a
        /// non-Online option, and every Create* record builder searches it.
        /// </summary>
        protected List<CbmConfigData> _cbmConfigDataList = null;
        private bool _isFastLC = false;
        private bool _isInstalledOven;
        private bool _isInstalledPump;
        private bool _isInstalledPDA;
        /// <summary>
        /// Recreated on every CBM rebuild and filled with valve, detector and analog bytes while
        /// entries are built. CreateAutoConfigBaseData serializes it into every record's Option.
        /// </summary>
        private LcnfOp _optionData;
        /// <summary>
        /// These counters are reset at the start of CreateAllDeviceCbmConfigData and bumped once
        /// per module of their kind. That gives a 0-based logical port in module-list order,
        /// independent of the physical PortNo.
        /// </summary>
        private int _analogPort;
        private int _detectorPort;
        private int _pumpPort;
        private int _ovenPort;
        private bool _rackChangerInstalled;
        private int _subconPort;
        private IVirtualAutoConfigDataCreator _virtualAutoConfigDataCreator;
        /// <summary>
        /// Virtual component descriptors produced once by the creator. They are looked up by
        /// DeviceID, by Type, or by ModuleID plus TypeID, and ChangeCbmConfigData writes ROM
        /// version and serial number back into them.
        /// </summary>
        private List<IVirtualAutoConfigData> _data;
        private EnumPressureUnit _pressureUnit = EnumPressureUnit.Unit_MPa;

        /// <summary>
        /// Create is called once here, and the same descriptor list is reused for every later
        /// configuration.
        /// </summary>
        public VirtualAutoConfigurationIFBase(IVirtualAutoConfigDataCreator creator)
        {
            this._virtualAutoConfigDataCreator = creator;
            this._data = this._virtualAutoConfigDataCreator.Create();
        }

        public VirtualAutoConfigurationIFBase()
        {
        }

        /// <summary>
        /// Returns "" when the data is null, has no modules, has no PDA module, or the first PDA
        /// module has no address detail. Otherwise it returns the detail's value text.
        /// </summary>
        public string GetPdaAddress(VirtualAutoConfigurationData virtualData)
        {
            if ((virtualData == null) || (virtualData.ModuleList == null) || (virtualData.ModuleList.Count == 0))
            {
                return "";
            }
            var info = virtualData.ModuleList.Find(m => m.ModuleID == (int)EnumModuleID.PDA);
            if (info == null)
            {
                return "";
            }
            var ipAddress = info.DetailList.Find(m => m.ID == AutoConfigurationUI.DetailID_PdaIpAddress);
            if (ipAddress == null)
            {
                return "";
            }
            else
            {
                return ipAddress.GetValueText();
            }
        }

        /// <summary>
        /// The result depends only on ipAddress and pdaAddress. For a PDA address X, Address
        /// becomes ipAddress and SubAddress becomes "PDA:" + X, while Type, Details and SharedPort
        /// come from the static defaults.
        /// </summary>
        public void GetConnectionInfo(AutoConfigUIData.EnumOption optionType, string ipAddress, string pdaAddress,
            out IUCConnectionInfo connectionInfo)
        {
            var subAddress = GetSubAddress(pdaAddress);
            connectionInfo = new UCConnectionInfo();
            connectionInfo.Type = CbmConnectionType.TCPIP;
            connectionInfo.Address = ConnectionAddress;
            connectionInfo.SubAddress = ConnectionSubAddress;
            connectionInfo.Details = ConnectionDetail;
            connectionInfo.SharedPort = ConnectionSharedPort;
            // These two assignments replace the defaults set just above, so the passed addresses
            // win.
            connectionInfo.Address = ipAddress;
            connectionInfo.SubAddress = subAddress;
        }

        /// <summary>
        /// Null or empty gives ""; anything else gets the "PDA:" prefix, so an absent PDA leaves
        /// the sub-address blank.
        /// </summary>
        private static string GetSubAddress(string pdaAddress)
        {
            if (string.IsNullOrEmpty(pdaAddress))
            {
                return "";
            }
            else
            {
                return "PDA:" + pdaAddress;
            }
        }

        /// <summary>
        /// Produces two parallel lists, where the id at position i belongs to the record at
        /// position i. It throws if no virtual module list is loaded, which includes after an
        /// Online SetAutoConfigInfo. Modules that yield an empty id or a null record are dropped,
        /// for example a detector with no matching CBM entry or an integrated LC under the base
        /// hook.
        /// </summary>
        public void GetDeviceInformation(out List<string> deviceID, out List<AutoConfigData> autoConfigSettings)
        {
            // Cleared so that the first pump met in this pass is treated as the main pump by
            // CreatePump.
            _isCreateMainPump = false;
            deviceID = null;
            autoConfigSettings = null;
            if ((this._virtualAutoConfigurationData == null) || (this._virtualAutoConfigurationData.ModuleList == null) ||
                (this._virtualAutoConfigurationData.ModuleList.Count == 0))
            {
                throw ExceptionHelper.CreateInvalidOperationException(true);
            }
            string id;
            AutoConfigData autoConfigData;
            var idList = new List<string>();
            var moduleAutoConfigList = new List<AutoConfigData>();
            // Count is re-read on every iteration because CreatePump, through RemoveNextPump, can
            // delete later pump modules from this same stored list. Removed pumps are not visited,
            // and the deletion persists in _virtualAutoConfigurationData for any later call.
            for (var i = 0; i < this._virtualAutoConfigurationData.ModuleList.Count; i++)
            {
                if (this._virtualAutoConfigurationData.ModuleList[i] != null)
                {
                    this.CreateModuleAutoConfigurationData(this._virtualAutoConfigurationData.ModuleList[i], out id, out autoConfigData);
                    if ((!string.IsNullOrEmpty(id)) && (autoConfigData != null))
                    {
                        idList.Add(id);
                        moduleAutoConfigList.Add(autoConfigData);
                    }
                }
            }
            SortModules(ref idList, ref moduleAutoConfigList);
            deviceID = idList;
            autoConfigSettings = moduleAutoConfigList;
        }

        /// <summary>
        /// Moves the first SYSCON record, and its id, to the end of both lists together so they
        /// stay aligned. For example, ids ["70","10","90"] become ["10","90","70"]. The loop stops
        /// after the first match, so any second SYSCON record keeps its place.
        /// </summary>
        private void SortModules(ref List<string> idList, ref List<AutoConfigData> moduleAutoConfigList)
        {
            for (var i = 0; i < moduleAutoConfigList.Count; i++)
            {
                var moduleAutoConfig = moduleAutoConfigList[i];
                if (moduleAutoConfig.ComponentID == EnumComponentID.SYSCON)
                {
                    var id = idList[i];
                    moduleAutoConfigList.RemoveAt(i);
                    idList.RemoveAt(i);
                    idList.Add(id);
                    moduleAutoConfigList.Add(moduleAutoConfig);
                    break;
                }
            }
        }
        /// <summary>
        /// Dispatches on the module kind. A kind with no case leaves id "" and the record null,
        /// which GetDeviceInformation then skips. EnvPar and AuxEnv are patched afterwards for
        /// every module, and both patch methods return early on a null record.
        /// </summary>
        private void CreateModuleAutoConfigurationData(ModuleInformation moduleInformation, out string id, out AutoConfigData autoConfigData)
        {
            id = "";
            autoConfigData = null;
            switch (ConvertModuleID(moduleInformation.ModuleID))
            {
                case EnumModuleID.SystemController:
                    if (IsIntegratedLC(moduleInformation.TypeID))
                    {
                        CreateIntegratedLC(out id, out autoConfigData);
                    }
                    else
                    {
                        CreateSystemController(moduleInformation, out id, out autoConfigData);
                    }
                    break;
                case EnumModuleID.Pump:
                    CreatePump(moduleInformation, out id, out autoConfigData);
                    break;
                case EnumModuleID.Autosampler:
                    CreateAutosampler(moduleInformation, out id, out autoConfigData);
                    break;
                case EnumModuleID.Oven:
                    CreateOven(moduleInformation, out id, out autoConfigData);
                    break;
                case EnumModuleID.Detector:
                    // Passed by ref rather than out because each detector builder assigns only
                    // when its kind matches, so the "" and null set above must survive when none
                    // does.
                    CreateDetector(moduleInformation, ref id, ref autoConfigData);
                    break;
                case EnumModuleID.SubController:
                    CreateSubController(moduleInformation, out id, out autoConfigData);
                    break;
                case EnumModuleID.Analog:
                    CreateAnalog(moduleInformation, out id, out autoConfigData);
                    break;
                case EnumModuleID.PDA:
                    CreatePDA(moduleInformation, out id, out autoConfigData);
                    break;
            }
            CreateEnvPar(ref autoConfigData);
            CreateAuxEnv(ref autoConfigData);
        }

        /// <summary>
        /// Base hook returns a null id and null record, so the caller drops an integrated-LC system
        /// controller unless a subclass builds one.
        /// </summary>
        protected virtual void CreateIntegratedLC(out string id, out AutoConfigData autoConfigData)
        {
            id = null;
            autoConfigData = null;
        }

        /// <summary>
        /// Runs only in Offline mode. The descriptor is chosen by the ID of the first configuration
        /// entry, and it receives the current EnvPar, which is the 90-byte zero array from
        /// CreateAutoConfigBaseData. For the system controller the first entry is its own, because
        /// SortModuleList put that module first before the CBM list was built.
        /// </summary>
        private void CreateEnvPar(ref AutoConfigData autoConfigData)
        {
            if (_optionType != AutoConfigUIData.EnumOption.Offline)
            {
                return;
            }
            if ((autoConfigData == null) || (autoConfigData.Configurations == null) ||
                (autoConfigData.Configurations.Length == 0))
            {
                return;
            }
            var deviceID = autoConfigData.Configurations[0].ID;
            var item = this._data.FirstOrDefault(data => data.DeviceID == deviceID);
            if (item == null)
            {
                return;
            }
            autoConfigData.EnvPar = item.UpdateEnvPar(autoConfigData.EnvPar);
        }
        /// <summary>
        /// Same selection as CreateEnvPar. For an autosampler this passes in the four-parameter
        /// AuxEnv built by CreateAutosampler, so the descriptor can amend it or replace it.
        /// </summary>
        private void CreateAuxEnv(ref AutoConfigData autoConfigData)
        {
            if (_optionType != AutoConfigUIData.EnumOption.Offline)
            {
                return;
            }
            if ((autoConfigData == null) || (autoConfigData.Configurations == null) ||
                (autoConfigData.Configurations.Length < 1))
            {
                return;
            }
            var deviceID = autoConfigData.Configurations[0].ID;
            var item = this._data.FirstOrDefault(data => data.DeviceID == deviceID);
            if (item == null)
            {
                return;
            }
            autoConfigData.AuxEnv = item.UpdateAuxEnv(autoConfigData.AuxEnv);
        }
        /// <summary>
        /// Casting an int to an enum does not check the value. Numbers with no named member pass
        /// straight through and match no case in the callers' switches, so those modules produce
        /// nothing.
        /// </summary>
        private EnumModuleID ConvertModuleID(int moduleID)
        {
            var type = EnumModuleID.Unknown;
            try
            {
                type = (EnumModuleID)moduleID;
            }
            catch (InvalidCastException)
            {
                type = EnumModuleID.Unknown;
            }
            return type;
        }

        /// <summary>
        /// Picks the device id and component from the pump mode, builds the configurations from
        /// consecutive pump channels, and may delete follow-on pump modules. Example in BGE mode
        /// with two non-binary pumps on ports 0 and 1: the first pump gets "11"/BGE with the
        /// channel-0 and channel-1 entries, RemoveNextPump deletes the second pump module, and
        /// _isCreateMainPump turns true.
        /// </summary>
        private void CreatePump(ModuleInformation moduleInformation, out string id, out AutoConfigData autoConfigData)
        {
            var deviceID = "10";
            var componentID = EnumComponentID.ISO;
            var pumpMode = _systemOperationPumpMode;
            switch (pumpMode)
            {
                case EnumSolventDeliveryMode.ISO:
                    deviceID = "10";
                    componentID = EnumComponentID.ISO;
                    break;
                case EnumSolventDeliveryMode.BGE:
                    if (!_isCreateMainPump)
                    {
                        deviceID = "11";
                        componentID = EnumComponentID.BGE;
                    }
                    else
                    {
                        deviceID = "10";
                        componentID = EnumComponentID.ISO;
                    }
                    break;
                case EnumSolventDeliveryMode.TGE:
                    if (!_isCreateMainPump)
                    {
                        deviceID = "12";
                        componentID = EnumComponentID.TGE;
                    }
                    else
                    {
                        deviceID = "10";
                        componentID = EnumComponentID.ISO;
                    }
                    break;
                case EnumSolventDeliveryMode.LPGE:
                    if (!_isCreateMainPump)
                    {
                        deviceID = "13";
                        componentID = EnumComponentID.LPGE;
                    }
                    else
                    {
                        deviceID = "10";
                        componentID = EnumComponentID.ISO;
                    }
                    break;
                case EnumSolventDeliveryMode.BGEx2:
                    deviceID = "11";
                    componentID = EnumComponentID.BGE;
                    break;
                default:
                    deviceID = "10";
                    componentID = EnumComponentID.ISO;
                    break;
            }
            // A binary pump type overrides whatever the mode chose and, through the default branch
            // below, gets one configuration entry.
            if (IsBinaryPump(moduleInformation.TypeID))
            {
                deviceID = "14";
                componentID = EnumComponentID.BINPUMP;
            }
            id = deviceID;
            autoConfigData = this.CreateAutoConfigBaseData(componentID);
            // Collects the channels of all pump CBM entries in list order. The module's physical
            // PortNo is then located among them, so index + 1 and index + 2 mean the next pump
            // channels in that order.
            var pumpInformationPort = new List<int>();
            foreach (var dataList in this._cbmConfigDataList)
            {
                if (IsPump(dataList.ID))
                {
                    pumpInformationPort.Add(dataList.CH);
                }
            }
            var index = pumpInformationPort.IndexOf(moduleInformation.PortNo);
            // With no pump entry on this port, the record is still returned, with its id set and
            // Configurations null, and _isCreateMainPump stays false.
            if (index < 0)
            {
                return;
            }
            switch (componentID)
            {
                case EnumComponentID.ISO:
                case EnumComponentID.LPGE:
                    autoConfigData.Configurations = new CbmConfigData[] {
                        _cbmConfigDataList.Find(m => IsPump(m.ID) && m.CH == pumpInformationPort[index])
                    };
                    break;
                case EnumComponentID.BGE:
                    // Needs at least one further pump channel after index; the List indexer throws
                    // ArgumentOutOfRangeException otherwise. The TGE branch below needs two.
                    autoConfigData.Configurations = new CbmConfigData[] {
                        _cbmConfigDataList.Find(m => IsPump(m.ID) && m.CH == pumpInformationPort[index]),
                        _cbmConfigDataList.Find(m => IsPump(m.ID) && m.CH == pumpInformationPort[index + 1])
                    };
                    RemoveNextPump(moduleInformation, 1);
                    break;
                case EnumComponentID.TGE:
                    autoConfigData.Configurations = new CbmConfigData[] {
                        _cbmConfigDataList.Find(m => IsPump(m.ID) && m.CH == pumpInformationPort[index]),
                        _cbmConfigDataList.Find(m => IsPump(m.ID) && m.CH == pumpInformationPort[index + 1]),
                        _cbmConfigDataList.Find(m => IsPump(m.ID) && m.CH == pumpInformationPort[index + 2])
                    };
                    RemoveNextPump(moduleInformation, 2);
                    break;
                default:
                    autoConfigData.Configurations = new CbmConfigData[] {
                        _cbmConfigDataList.Find(m => IsPump(m.ID) && m.CH == pumpInformationPort[index])
                    };
                    break;
            }
            _isCreateMainPump = true;
        }
        /// <summary>
        /// Deletes up to targetPumpCount later modules whose ModuleID is 2 from the shared module
        /// list, starting just after moduleInformation. That keeps the pumps already folded into a
        /// multi-pump record from being built again as separate records.
        /// </summary>
        private void RemoveNextPump(ModuleInformation moduleInformation, int targetPumpCount)
        {
            var count = 0;
            var startIndex = this._virtualAutoConfigurationData.ModuleList.IndexOf(moduleInformation) + 1;
            for (var i = startIndex; i < this._virtualAutoConfigurationData.ModuleList.Count; i++)
            {
                if (this._virtualAutoConfigurationData.ModuleList[i].ModuleID == 2)
                {
                    this._virtualAutoConfigurationData.ModuleList.RemoveAt(i);
                    count++;
                    if (count >= targetPumpCount)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Configurations hold the sampler entry on this channel plus the entry with ID 158, which
        /// is the ID CreateModuleCbmConfigData gives the rack-changer entry. Each is added only if
        /// found. AuxEnv carries four parameters, with values converted to command text by
        /// CBMCommand.MakeValueText.
        /// </summary>
        private void CreateAutosampler(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            id = "90";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.SAMPLER);
            var cbmConfigDatas = new List<CbmConfigData>();
            var cbmData = _cbmConfigDataList.Find(m => IsAutosampler(m.ID) && m.CH == moduleConfiguraton.PortNo);
            var commonCBM = _cbmConfigDataList.Find(m => m.ID == 158);
            if (cbmData != null)
            {
                cbmConfigDatas.Add(cbmData);
            }
            if (commonCBM != null)
            {
                cbmConfigDatas.Add(commonCBM);
            }
            autoConfigData.Configurations = cbmConfigDatas.ToArray();
            var auxParams = new List<CbmParamData>();
            // This starting value is always overwritten below. Injection type 0 uses the needle
            // loop volume, and any other value, including -1, uses the valve loop volume. For
            // example, needle 50 and valve 20 with type 0 give a maximum of 50.
            var injectionVolume = VirtualAutosamplerEnvParameter.AuxEnvValue_MaximumInjectionVolume;
            var needleLoopVolume = GetNeedleLoopVolume();
            var valveLoopVolume = GetValveLoopVolume();
            var rackOrder = GetRackOrder();
            if (_injectionType == 0)
            {
                injectionVolume = needleLoopVolume;
            }
            else
            {
                injectionVolume = valveLoopVolume;
            }
            var cbmData2 = new CbmParamData {
                Command = VirtualAutosamplerEnvParameter.AuxEnvCommand_MaximumInjectionVolume,
                Value = CBMCommand.MakeValueText((float)injectionVolume)
            };
            auxParams.Add(cbmData2);
            cbmData2 = new CbmParamData {
                Command = VirtualAutosamplerEnvParameter.AuxEnvCommand_NeedleLoopVolume,
                Value = CBMCommand.MakeValueText((float)needleLoopVolume)
            };
            auxParams.Add(cbmData2);
            cbmData2 = new CbmParamData {
                Command = VirtualAutosamplerEnvParameter.AuxEnvCommand_ValveLoopVolume,
                Value = CBMCommand.MakeValueText((float)valveLoopVolume)
            };
            auxParams.Add(cbmData2);
            cbmData2 = new CbmParamData {
                Command = VirtualAutosamplerEnvParameter.AuxEnvCommand_RackOrder,
                Value = CBMCommand.MakeValueText((float)rackOrder)
            };
            auxParams.Add(cbmData2);
            autoConfigData.AuxEnv = auxParams.ToArray();
        }
        /// <summary>
        /// In Virtual mode this returns the fixed default. Otherwise it reads the autosampler
        /// detail as a double and narrows it to float, and a missing detail or one of another
        /// detail type also falls back to the default.
        /// </summary>
        private float GetNeedleLoopVolume()
        {
            if (_optionType == AutoConfigUIData.EnumOption.Virtual)
            {
                return VirtualAutosamplerEnvParameter.AuxEnvValue_NeedleLoopVolume;
            }
            var detail = FindDetailData(EnumModuleID.Autosampler, Properties.Resources.VirtualConfigDetailID_NeedleLoopVolume) as DetailDataType<double>;
            if (detail == null)
            {
                return VirtualAutosamplerEnvParameter.AuxEnvValue_NeedleLoopVolume;
            }
            else
            {
                return (float)detail.Value;
            }
        }
        /// <summary>
        /// Same rules as GetNeedleLoopVolume, applied to the valve loop detail.
        /// </summary>
        private float GetValveLoopVolume()
        {
            if (_optionType == AutoConfigUIData.EnumOption.Virtual)
            {
                return VirtualAutosamplerEnvParameter.AuxEnvValue_ValveLoopVolume;
            }
            var detail = FindDetailData(EnumModuleID.Autosampler, Properties.Resources.VirtualConfigDetailID_ValveLoopVolume) as DetailDataType<double>;
            if (detail == null)
            {
                return VirtualAutosamplerEnvParameter.AuxEnvValue_ValveLoopVolume;
            }
            else
            {
                return (float)detail.Value;
            }
        }
        /// <summary>
        /// Same rules again, with the detail read as an int.
        /// </summary>
        private int GetRackOrder()
        {
            if (_optionType == AutoConfigUIData.EnumOption.Virtual)
            {
                return VirtualAutosamplerEnvParameter.AuxEnvValue_RackOrder;
            }
            var detail = FindDetailData(EnumModuleID.Autosampler, Properties.Resources.VirtualConfigDetailID_RackOrder) as DetailDataType<int>;
            if (detail == null)
            {
                return VirtualAutosamplerEnvParameter.AuxEnvValue_RackOrder;
            }
            else
            {
                return detail.Value;
            }
        }
        /// <summary>
        /// Produces a single entry, the oven CBM entry on this channel. If none matches, the array
        /// holds one null element.
        /// </summary>
        private void CreateOven(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            id = "B0";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.OVEN);
            autoConfigData.Configurations = new CbmConfigData[] {
                _cbmConfigDataList.Find(m => IsOven(m.ID) && m.CH == moduleConfiguraton.PortNo)
            };
        }
        /// <summary>
        /// Tries fluorescence, UV and refractive-index matches in that order. Each overwrites the
        /// outputs only when its kind has an entry on this channel, so when several match, the last
        /// one wins.
        /// </summary>
        private void CreateDetector(ModuleInformation moduleConfiguraton, ref string id, ref AutoConfigData autoConfigData)
        {
            CreateFLDetector(moduleConfiguraton, ref id, ref autoConfigData);
            CreateUVDetector(moduleConfiguraton, ref id, ref autoConfigData);
            CreateRIDetector(moduleConfiguraton, ref id, ref autoConfigData);
        }
        private void CreateFLDetector(ModuleInformation moduleConfiguraton, ref string id, ref AutoConfigData autoConfigData)
        {
            var cbmData = _cbmConfigDataList.Find(m => IsFLDetector(m.ID) && m.CH == moduleConfiguraton.PortNo);
            if (cbmData == null)
            {
                return;
            }
            id = "21";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.RF);
            autoConfigData.Configurations = new CbmConfigData[] { cbmData };
        }
        private void CreateUVDetector(ModuleInformation moduleConfiguraton, ref string id, ref AutoConfigData autoConfigData)
        {
            var cbmData = _cbmConfigDataList.Find(m => IsUVDetector(m.ID) && m.CH == moduleConfiguraton.PortNo);
            if (cbmData == null)
            {
                return;
            }
            id = "20";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.UV);
            autoConfigData.Configurations = new CbmConfigData[] { cbmData };
        }
        private void CreateRIDetector(ModuleInformation moduleConfiguraton, ref string id, ref AutoConfigData autoConfigData)
        {
            var cbmData = _cbmConfigDataList.Find(m => IsRIDetector(m.ID) && m.CH == moduleConfiguraton.PortNo);
            if (cbmData == null)
            {
                return;
            }
            id = "22";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.RID);
            autoConfigData.Configurations = new CbmConfigData[] { cbmData };
        }
        /// <summary>
        /// TypeID 0 selects the first variant (ID 192, "C0") and any other value the second (ID
        /// 193, "C1"). CreateModuleCbmConfigData has already rewritten TypeID from the logical
        /// subcontroller order, so the first subcontroller maps to 192 and the second to 193.
        /// </summary>
        private void CreateSubController(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            if (moduleConfiguraton.TypeID == 0)
            {
                CreateSubControllerA(moduleConfiguraton, out id, out autoConfigData);
            }
            else
            {
                CreateSubControllerB(moduleConfiguraton, out id, out autoConfigData);
            }
        }
        private void CreateSubControllerB(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            id = "C1";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.SUBCONB);
            autoConfigData.Configurations = new CbmConfigData[] {
                _cbmConfigDataList.Find(m => m.ID == 193 && m.CH == moduleConfiguraton.PortNo)
            };
        }
        private void CreateSubControllerA(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            id = "C0";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.SUBCON);
            autoConfigData.Configurations = new CbmConfigData[] {
                _cbmConfigDataList.Find(m => m.ID == 192 && m.CH == moduleConfiguraton.PortNo)
            };
        }
        private void CreatePDA(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            id = "120";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.PDA);
            autoConfigData.Configurations = new CbmConfigData[] {
                _cbmConfigDataList.Find(m => IsPDADetector(m.ID) && m.CH == moduleConfiguraton.PortNo)
            };
        }

        /// <summary>
        /// Matches either analog ID on this channel. CreateModuleCbmConfigData assigns 243 to
        /// physical port 0 and 244 to port 1.
        /// </summary>
        private void CreateAnalog(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            id = "01";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.AD);
            autoConfigData.Configurations = new CbmConfigData[] {
                _cbmConfigDataList.Find(m => (m.ID == 243 || m.ID == 244) && m.CH == moduleConfiguraton.PortNo)
            };
        }
        /// <summary>
        /// The system controller carries every CBM entry, as an array built from the whole list,
        /// and its pressure unit is fixed to MPa regardless of _pressureUnit.
        /// </summary>
        private void CreateSystemController(ModuleInformation moduleConfiguraton, out string id, out AutoConfigData autoConfigData)
        {
            id = "70";
            autoConfigData = this.CreateAutoConfigBaseData(EnumComponentID.SYSCON);
            autoConfigData.Configurations = _cbmConfigDataList.ToArray();
            autoConfigData.PressureUnit = EnumPressureUnit.Unit_MPa;
        }

        /// <summary>
        /// Truncates to the low byte and formats two uppercase hex digits. For example, 300 (0x12C)
        /// becomes byte 44, which gives "2C".
        /// </summary>
        private string CreateDeviceID_Byte(int id)
        {
            return ((byte)id).ToString("X2");
        }
        /// <summary>
        /// Formats the full value in uppercase hex without padding. For example, 300 gives "12C".
        /// </summary>
        private string CreateDeviceID_Int(int id)
        {
            return id.ToString("X");
        }
        /// <summary>
        /// Uses the first module of that kind in list order. It returns null when there is no such
        /// module or it has no details, and null is also what the lookup yields when the ID is
        /// absent.
        /// </summary>
        private DetailDataBase FindDetailData(EnumModuleID moduleID, string id)
        {
            var moduleInformation = FindModuleInformation(moduleID);
            if ((moduleInformation == null) || (moduleInformation.DetailList == null) ||
                (moduleInformation.DetailList.Count == 0))
            {
                return null;
            }
            return moduleInformation.DetailList.Find(m => m.ID == id);
        }
        /// <summary>
        /// Selects the module by logical port index instead of taking the first one, so multi-unit
        /// kinds such as pumps, ovens, detectors and subcontrollers each read their own details.
        /// </summary>
        private DetailDataBase FindDetailData(EnumModuleID moduleID, EnumModulePort port, string id)
        {
            var moduleInfomation = FindModuleInformation(moduleID, port);
            if ((moduleInfomation == null) || (moduleInfomation.DetailList == null) || (moduleInfomation.DetailList.Count == 0))
            {
                return null;
            }
            return moduleInfomation.DetailList.Find(m => m.ID == id);
        }
        private ModuleInformation FindModuleInformation(EnumModuleID moduleID)
        {
            return _virtualAutoConfigurationData.ModuleList.Find(m => m.ModuleID == (int)moduleID);
        }
        /// <summary>
        /// Sorts the modules of that kind by ascending PortNo, and for pumps moves the one on port
        /// 5 to the front. The port enum then indexes the result. Example: pumps on ports 0, 1 and
        /// 5 give [5, 0, 1], so index 1 returns the port-0 pump. An index past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ModuleInformation FindModuleInformation(EnumModuleID moduleID, EnumModulePort port)
        {
            var list = _virtualAutoConfigurationData.ModuleList.FindAll(m => m.ModuleID == (int)moduleID);
            list.Sort((m, n) => m.PortNo - n.PortNo);
            if (moduleID == EnumModuleID.Pump)
            {
                if (list.Exists(m => m.PortNo == 5))
                {
                    var module = list.Find(m => m.PortNo == 5);
                    list.Remove(module);
                    list.Insert(0, module);
                }
            }
            return list[(int)port];
        }

        /// <summary>
        /// Every record starts from here. Configurations is left null for the caller to fill,
        /// AuxEnv is a one-element array holding null, EnvPar is 90 zero bytes, and the connection
        /// and installed flags are copied from the current state.
        /// </summary>
        protected AutoConfigData CreateAutoConfigBaseData(EnumComponentID componentID)
        {
            var data = new AutoConfigData {
                ComponentID = componentID,
            };
            IUCConnectionInfo connectionInfo;
            GetConnectionInfo(this._optionType, this._address, this._pdaAddress, out connectionInfo);
            data.ConnectionInfo = new CbmConnectionInfo {
                Address = connectionInfo.Address, 
                SubAddress = connectionInfo.SubAddress, 
                Type = connectionInfo.Type
            };
            data.DemoMode = false;
            data.FastLC = this._isFastLC;
            data.InjectionType = this._injectionType;
            data.IsInstalledOven = this._isInstalledOven;
            data.IsInstalledPDA = this._isInstalledPDA;
            data.IsInstalledPump = this._isInstalledPump;
            data.Mode = this._systemOperationPumpMode;
            data.PressureUnit = this._pressureUnit;
            data.AuxEnv = new CbmParamData[1];
            data.EnvPar = new byte[90];
            data.Configurations = null;
            // Creates a default option block if none exists yet, so records built before any CBM
            // rebuild still get an Option array.
            if (this._optionData == null)
            {
                this._optionData = new LcnfOp();
            }
            data.Option = this._optionData.ToByteArray();
            return data;
        }

        /// <summary>
        /// A null argument or the Online option resets to Online and drops the virtual data, which
        /// makes a later GetDeviceInformation throw. Offline requires an IP address that passes
        /// CheckData and throws otherwise; Virtual skips that check.
        /// </summary>
        public void SetAutoConfigInfo(AutoConfigUIData autoConfigInfo)
        {
            if ((autoConfigInfo == null) || (autoConfigInfo.OptionType == AutoConfigUIData.EnumOption.Online))
            {
                this._address = "";
                this._optionType = AutoConfigUIData.EnumOption.Online;
                this._virtualAutoConfigurationData = null;
                return;
            }
            if ((autoConfigInfo.OptionType == AutoConfigUIData.EnumOption.Offline) &&
                !AutoConfigUIData.CheckData(autoConfigInfo.IPAddress))
            {
                throw ExceptionHelper.CreateInvalidOperationException(true);
            }
            this._optionType = autoConfigInfo.OptionType;
            this._address = autoConfigInfo.IPAddress;
            UpdateVirtualModuleInformation(autoConfigInfo);
        }

        /// <summary>
        /// Order matters here. Injection type, rack changer and the installed flags must be set
        /// before UpdateCbmConfigData, because CreateModuleCbmConfigData reads _injectionType and
        /// _rackChangerInstalled. The PDA address must be set before records are built, because
        /// CreateAutoConfigBaseData uses it.
        /// </summary>
        private void UpdateVirtualModuleInformation(AutoConfigUIData autoConfigInfo)
        {
            this._virtualAutoConfigurationData = autoConfigInfo.VirtualAutoConfigData;
            this._address = autoConfigInfo.IPAddress;
            UpdateInjectionType();
            UpdateInstalledRackChanger();
            UpdateInstalledOven();
            UpdateInstalledPump();
            UpdateSystemOperationMode();
            UpdatePressureUnit();
            UpdatePdaInfomation();
            UpdateCbmConfigData();
        }
        /// <summary>
        /// A missing detail, or one not typed as int, resets to -1, so a previous configuration's
        /// value does not linger.
        /// </summary>
        private void UpdateInjectionType()
        {
            var detailData = FindDetailData(EnumModuleID.Autosampler, Properties.Resources.VirtualConfigDetailID_InjectionType) as DetailDataType<int>;
            if (detailData == null)
            {
                _injectionType = -1;
            }
            else
            {
                _injectionType = detailData.Value;
            }
        }
        private void UpdateInstalledRackChanger()
        {
            var detailData = FindDetailData(EnumModuleID.Autosampler, Properties.Resources.VirtualConfigDetailID_RackChangerInstalled) as DetailDataType<bool>;
            if (detailData == null)
            {
                _rackChangerInstalled = false;
            }
            else
            {
                _rackChangerInstalled = detailData.Value;
            }
        }
        /// <summary>
        /// True when any oven module exists, whatever its port or type.
        /// </summary>
        private void UpdateInstalledOven()
        {
            _isInstalledOven = FindModuleInformation(EnumModuleID.Oven) != null;
        }
        private void UpdateInstalledPump()
        {
            _isInstalledPump = FindModuleInformation(EnumModuleID.Pump) != null;
        }
        /// <summary>
        /// With two or more pumps, the mode is BGE only when neither of the first two is binary;
        /// otherwise it is ISO. For example, type IDs [1, 1] give BGE and [5, 1] give ISO. A single
        /// pump gives ISO, and no pumps leaves the previous mode unchanged.
        /// </summary>
        private void UpdateSystemOperationMode()
        {
            var pumps =
                this._virtualAutoConfigurationData.ModuleList.Where(m => m.ModuleID == (int)EnumModuleID.Pump)
                    .ToList();
            if (pumps.Count < 1)
            {
                return;
            }
            if (pumps.Count > 1)
            {
                if (!IsBinaryPump(pumps[0].TypeID) && !IsBinaryPump(pumps[1].TypeID))
                {
                    _systemOperationPumpMode = EnumSolventDeliveryMode.BGE;
                }
                else
                {
                    _systemOperationPumpMode = EnumSolventDeliveryMode.ISO;
                }
            }
            else
            {
                _systemOperationPumpMode = EnumSolventDeliveryMode.ISO;
            }
        }
        /// <summary>
        /// Every path sets MPa, whatever the supported pressure-unit list holds.
        /// </summary>
        private void UpdatePressureUnit()
        {
            var pressureUnitTypes = OptionalSettings.Settings.SupportedPressureUnitTypes;
            if ((pressureUnitTypes == null) || (pressureUnitTypes.Length == 0))
            {
                _pressureUnit = EnumPressureUnit.Unit_MPa;
            }
            else
            {
                _pressureUnit = EnumPressureUnit.Unit_MPa;
            }
        }
        /// <summary>
        /// The PDA counts as installed exactly when a non-empty PDA address was found.
        /// </summary>
        private void UpdatePdaInfomation()
        {
            this._pdaAddress = GetPdaAddress(this._virtualAutoConfigurationData);
            if (string.IsNullOrEmpty(this._pdaAddress))
            {
                _isInstalledPDA = false;
            }
            else
            {
                _isInstalledPDA = true;
            }
        }
        /// <summary>
        /// A fresh LcnfOp is created on every rebuild, so valve and option bytes from an earlier
        /// configuration do not carry over.
        /// </summary>
        private void UpdateCbmConfigData()
        {
            this._optionData = new LcnfOp();
            this._cbmConfigDataList = CreateAllDeviceCbmConfigData(this._virtualAutoConfigurationData.ModuleList);
        }

        /// <summary>
        /// Resets the logical port counters, then reorders the caller's module list in place, which
        /// is the stored list, so GetDeviceInformation later walks the same order. A system
        /// controller module is expected, because reading TypeID on the result of Find throws when
        /// none exists. Each module then adds zero, one or two CBM entries.
        /// </summary>
        private List<CbmConfigData> CreateAllDeviceCbmConfigData(List<ModuleInformation> moduleList)
        {
            _pumpPort = 0;
            _ovenPort = 0;
            _detectorPort = 0;
            _subconPort = 0;
            _analogPort = 0;
            SortModuleList(moduleList);
            if (moduleList.Find(module => module.ModuleID == (int)EnumModuleID.SystemController).TypeID == 1)
            {
                // Example, with the system controller's TypeID at 1: [SC, Pump(0), Sampler(0),
                // Pump(5)]. The index is taken from Pump(0), which is 1. Removing Pump(5) and
                // inserting it at 1 gives [SC, Pump(5), Pump(0), Sampler(0)], matching the
                // port-5-first order used by GetPumpPort.
                if (moduleList.Exists(module => module.ModuleID == (int)EnumModuleID.Pump && module.PortNo == 5))
                {
                    var systemAPump = moduleList.Find(module => module.ModuleID == (int)EnumModuleID.Pump && module.PortNo == 5);
                    var index = 1;
                    if (moduleList.Exists(module => module.ModuleID == (int)EnumModuleID.Pump && module.PortNo != 5))
                    {
                        var remainingPump = moduleList.Find(module => module.ModuleID == (int)EnumModuleID.Pump && module.PortNo != 5);
                        index = moduleList.IndexOf(remainingPump);
                    }
                    moduleList.Remove(systemAPump);
                    moduleList.Insert(index, systemAPump);
                }
                else if (moduleList.Exists(module => module.ModuleID == (int)EnumModuleID.Autosampler && module.PortNo == 5))
                {
                    var systemAAutosampler = moduleList.Find(module => module.ModuleID == (int)EnumModuleID.Autosampler && module.PortNo == 5);
                    var index = 1;
                    if (moduleList.Exists(module => module.ModuleID == (int)EnumModuleID.Pump))
                    {
                        var pump = moduleList.Find(module => module.ModuleID == (int)EnumModuleID.Pump);
                        index = moduleList.IndexOf(pump);
                    }
                    moduleList.Remove(systemAAutosampler);
                    moduleList.Insert(index, systemAAutosampler);
                }
            }

            var data = new List<CbmConfigData>();
            foreach (var item in moduleList)
            {
                var cbmData = CreateModuleCbmConfigData(item);
                if (cbmData != null)
                {
                    data.AddRange(cbmData);
                }
            }
            return data;
        }
        private void SortModuleList(List<ModuleInformation> list)
        {
            var module = list.FirstOrDefault(m => m.ModuleID == (int)EnumModuleID.SystemController);
            if (module == null)
            {
                return;
            }
            list.Remove(module);
            list.Insert(0, module);
        }

        /// <summary>
        /// Starts from a default entry whose CH is the physical port, with ROM version and serial
        /// number taken from the module details. The switch then fills ID and Name, assigns a
        /// logical Port, and writes the matching option bytes into _optionData. In Offline mode the
        /// entries are synced with their descriptors before being returned.
        /// </summary>
        protected virtual List<CbmConfigData> CreateModuleCbmConfigData(ModuleInformation moduleInfo)
        {
            var cbmDataList = new List<CbmConfigData>();
            var cbmData = new CbmConfigData();
            CbmConfigData subcBCbmConfigData = null;
            cbmData.ID = 0;
            cbmData.Name = "";
            cbmData.Port = 0;
            cbmData.RomVersion = GetRomVersion(moduleInfo);
            cbmData.SerialNo = GetSerialNumber(moduleInfo);
            cbmData.Data = 0;
            cbmData.CbmData = 0;
            // CH keeps the physical PortNo, truncated to a byte. The Create* record builders match
            // entries on CH against the module's PortNo.
            cbmData.CH = (byte)moduleInfo.PortNo;

            switch (ConvertModuleID(moduleInfo.ModuleID))
            {
                case EnumModuleID.SystemController:
                    SetModuleCommonData(moduleInfo, ref cbmData);
                    if (IsIntegratedLC(moduleInfo.TypeID))
                    {
                        // An integrated LC replaces the normal entry entirely with the subclass
                        // hook's entries. The early return also skips the Offline descriptor sync;
                        // the base hook adds nothing.
                        SetIntegratedLCData(GetRomVersion(moduleInfo), GetSerialNumber(moduleInfo), ref cbmDataList);
                        return cbmDataList;
                    }
                    break;
                case EnumModuleID.Pump:
                    SetModuleCommonData(moduleInfo, ref cbmData);
                    // The pump's Port comes from GetPumpPort, its index in port-5-first order, and
                    // not from _pumpPort. Logical ports above 3 leave the option block unchanged.
                    cbmData.Port = (ushort)(byte)GetPumpPort(moduleInfo.PortNo);
                    switch (cbmData.Port)
                    {
                        case 0:
                            // Zeroes the dgu byte and stores the flow channel valve device ID read
                            // from the pump at the same logical port.
                            _optionData.PumpA_dgu = 0;
                            _optionData.PumpA_sv = GetFlowChannelValve(EnumModuleID.Pump, EnumModulePort.A);
                            break;
                        case 1:
                            _optionData.PumpB_dgu = 0;
                            _optionData.PumpB_sv = GetFlowChannelValve(EnumModuleID.Pump, EnumModulePort.B);
                            break;
                        case 2:
                            _optionData.PumpC_dgu = 0;
                            _optionData.PumpC_sv = GetFlowChannelValve(EnumModuleID.Pump, EnumModulePort.C);
                            break;
                        case 3:
                            _optionData.PumpD_dgu = 0;
                            _optionData.PumpD_sv = GetFlowChannelValve(EnumModuleID.Pump, EnumModulePort.D);
                            break;
                    }
                    _pumpPort++;
                    break;
                case EnumModuleID.Autosampler:
                    SetModuleCommonData(moduleInfo, ref cbmData);
                    // Injection type 1 sets the loop-injection attribute in both attribute fields.
                    if (this._injectionType == 1)
                    {
                        cbmData.CbmData |= CbmAttr.ATTR_SIL_LOOPINJECTION;
                        cbmData.Data |= CbmAttr.ATTR_SIL_LOOPINJECTION;
                    }
                    // Adds a second entry with ID 158 for the rack changer. If _data has no
                    // RackChanger descriptor, a default-constructed entry is still added.
                    if (this._rackChangerInstalled)
                    {
                        subcBCbmConfigData = new CbmConfigData();
                        var rackchanger = this._data.FirstOrDefault(item => item.Type == EnumVirtualComponent.RackChanger);
                        if (rackchanger != null)
                        {
                            subcBCbmConfigData.ID = 158;
                            subcBCbmConfigData.Name = rackchanger.Name;
                            subcBCbmConfigData.Port = 0;
                            subcBCbmConfigData.RomVersion = rackchanger.ROMVersion;
                            subcBCbmConfigData.SerialNo = rackchanger.SerialNo;
                            subcBCbmConfigData.Data = 0;
                            subcBCbmConfigData.CbmData = 0;
                        }
                    }
                    break;
                case EnumModuleID.Oven:
                    SetModuleCommonData(moduleInfo, ref cbmData);
                    // The oven's Port is the count of ovens seen so far. Left and right valve
                    // device IDs come from that oven's details, and logical ports above 3 write no
                    // valve bytes.
                    cbmData.Port = (ushort)(byte)_ovenPort;
                    switch (_ovenPort)
                    {
                        case 0:
                            _optionData.OvenA_valveL = GetOvenValve(EnumModulePort.A);
                            _optionData.OvenA_valveR = GetOvenValve(EnumModulePort.A, true);
                            break;
                        case 1:
                            _optionData.OvenB_valveL = GetOvenValve(EnumModulePort.B);
                            _optionData.OvenB_valveR = GetOvenValve(EnumModulePort.B, true);
                            break;
                        case 2:
                            _optionData.OvenC_valveL = GetOvenValve(EnumModulePort.C);
                            _optionData.OvenC_valveR = GetOvenValve(EnumModulePort.C, true);
                            break;
                        case 3:
                            _optionData.OvenD_valveL = GetOvenValve(EnumModulePort.D);
                            _optionData.OvenD_valveR = GetOvenValve(EnumModulePort.D, true);
                            break;
                    }
                    _ovenPort++;
                    break;
                case EnumModuleID.Detector:
                    SetModuleCommonData(moduleInfo, ref cbmData);
                    cbmData.Port = (ushort)(byte)_detectorPort;
                    // These helpers test the ID that SetModuleCommonData has just set, so they
                    // must run after it. Only fluorescence detectors are changed.
                    UpdateDetectorChannelMode(ref cbmData);
                    UpdateDetectorCellTemperatureControl(ref cbmData);
                    // The first detector clears DetA_sv and every later one clears DetB_sv.
                    if (_detectorPort == 0)
                    {
                        _optionData.DetA_sv = 0;
                    }
                    else
                    {
                        _optionData.DetB_sv = 0;
                    }
                    _detectorPort++;
                    break;
                case EnumModuleID.SubController:
                    // Subcontrollers skip SetModuleCommonData, and ID and Name come from their
                    // logical order instead. TypeID is rewritten on the module itself so that
                    // CreateSubController picks the matching variant later. A third or later
                    // subcontroller keeps ID 0 and the default name.
                    cbmData.Port = (ushort)(byte)_subconPort;
                    switch (cbmData.Port)
                    {
                        case 0:
                            moduleInfo.TypeID = 0;
                            cbmData.Name = ComponentName.Module_Subcon;
                            cbmData.ID = 192;
                            _optionData.SubcA_sv = GetFlowChannelValve(EnumModuleID.SubController, EnumModulePort.A);
                            break;
                        case 1:
                            moduleInfo.TypeID = 1;
                            cbmData.Name = ComponentName.Module_SubconB;
                            cbmData.ID = 193;
                            _optionData.SubcB_sv = GetFlowChannelValve(EnumModuleID.SubController, EnumModulePort.B);
                            break;
                    }
                    _subconPort++;
                    break;
                case EnumModuleID.Analog:
                    // ID and Name come from the physical port. Ports other than 0 and 1 keep ID 0,
                    // while Port still takes the running analog count.
                    if (moduleInfo.PortNo == 0)
                    {
                        cbmData.ID = 243;
                        cbmData.SubID = 243;
                        cbmData.Name = Properties.Resources.ModelName_AD1;
                        _optionData.Ad1 = 1;
                    }
                    else if (moduleInfo.PortNo == 1)
                    {
                        cbmData.ID = 244;
                        cbmData.SubID = 244;
                        cbmData.Name = Properties.Resources.ModelName_AD2;
                        _optionData.Ad2 = 1;
                    }
                    cbmData.Port = (ushort)(byte)_analogPort;
                    _analogPort++;
                    break;
                case EnumModuleID.PDA:
                    SetModuleCommonData(moduleInfo, ref cbmData);
                    break;
                case EnumModuleID.Unknown:
                    break;
            }
            // The rack-changer entry may be null here; ChangeCbmConfigData returns immediately on
            // null.
            if (_optionType == AutoConfigUIData.EnumOption.Offline)
            {
                ChangeCbmConfigData(ref cbmData);
                this.ChangeCbmConfigData(ref subcBCbmConfigData);
            }
            if (cbmData != null)
            {
                cbmDataList.Add(cbmData);
            }
            if (subcBCbmConfigData != null)
            {
                cbmDataList.Add(subcBCbmConfigData);
            }
            return cbmDataList;
        }

        /// <summary>
        /// Base hook leaves the list empty, so an integrated-LC system controller gets no CBM
        /// entries unless a subclass adds them.
        /// </summary>
        protected virtual void SetIntegratedLCData(string romVersion, string serialNumber, ref List<CbmConfigData> moduleData)
        {
            
        }

        /// <summary>
        /// Uses the first descriptor with the same ModuleID and TypeID. With none, ID stays 0 and
        /// Name stays "". DeviceID is truncated to a byte before widening, so 300 would become 44.
        /// </summary>
        private void SetModuleCommonData(ModuleInformation moduleInfo, ref CbmConfigData moduleData)
        {
            var virtualData = _data.FirstOrDefault(item => item.ModuleID == moduleInfo.ModuleID && item.TypeID == moduleInfo.TypeID);
            if (virtualData == null)
            {
                return;
            }
            moduleData.Name = virtualData.Name;
            moduleData.ID = (ushort)(byte)virtualData.DeviceID;
        }
        /// <summary>
        /// Returns the pump's index in module-list order with the port-5 pump moved to the front,
        /// or 0 if no pump has this port. Example: pumps listed on ports [0, 5, 1] become [5, 0,
        /// 1], so port 1 yields 2.
        /// </summary>
        private int GetPumpPort(int portNumber)
        {
            var pumps = _virtualAutoConfigurationData.ModuleList.FindAll(m => m.ModuleID == (int)EnumModuleID.Pump);
            if (pumps == null)
            {
                return 0;
            }
            if (pumps.Exists(m => m.PortNo == 5))
            {
                var module = pumps.Find(m => m.PortNo == 5);
                pumps.Remove(module);
                pumps.Insert(0, module);
            }
            var target = pumps.Find(m => m.PortNo == portNumber);
            if (target == null)
            {
                return 0;
            }
            else
            {
                return pumps.IndexOf(target);
            }
        }
        /// <summary>
        /// A module may hold several ROM version details. The one whose PossibleModelIDs contains
        /// the module's TypeID is used. A missing detail, one not typed as string, or an exception
        /// while reading Value all yield "".
        /// </summary>
        protected string GetRomVersion(ModuleInformation module)
        {
            var detailList = module.DetailList.FindAll(m => m.ID == Properties.Resources.VirtualConfigDetailID_ROMVersion);
            if ((detailList == null) || (detailList.Count == 0))
            {
                return "";
            }
            var detail = detailList.Find(m => m.PossibleModelIDs.Contains(module.TypeID)) as DetailDataType<string>;
            if (detail == null)
            {
                return "";
            }
            var romVersion = "";
            try
            {
                romVersion = detail.Value;
            }
            catch (Exception)
            {

            }
            return romVersion;
        }
        /// <summary>
        /// Takes the first serial number detail and returns its value text, or an empty string when
        /// there is none.
        /// </summary>
        protected string GetSerialNumber(ModuleInformation module)
        {
            var serialNumber =
                module.DetailList.FirstOrDefault(
                    item => item.ID == Properties.Resources.VirtualConfigDetailID_SerialNumber);
            if (serialNumber == null)
            {
                return String.Empty;
            }
            return serialNumber.GetValueText();
        }
        /// <summary>
        /// Only fluorescence detectors are affected. Port 0 reads the port-A details, port 1 the
        /// port-B details, and any other port falls back to A. A true detail sets the
        /// cell-temperature attribute in both fields; otherwise the bit is cleared.
        /// </summary>
        private void UpdateDetectorCellTemperatureControl(ref CbmConfigData moduleData)
        {
            if (!IsFLDetector(moduleData.ID))
            {
                return;
            }
            var port = EnumModulePort.A;
            if (moduleData.Port == 0)
            {
                port = EnumModulePort.A;
            }
            else if (moduleData.Port == 1)
            {
                port = EnumModulePort.B;
            }
            var detail = FindDetailData(EnumModuleID.Detector, port, Properties.Resources.VirtualConfigDetailID_FLDetectorCellTemperatureControl) as DetailDataType<bool>;
            if (detail == null)
            {
                return;
            }
            if (detail.Value)
            {
                moduleData.CbmData |= CbmAttr.ATTR_RF_CELTINS;
                moduleData.Data |= CbmAttr.ATTR_RF_CELTINS;
            }
            else
            {
                moduleData.CbmData = moduleData.CbmData & ~CbmAttr.ATTR_RF_CELTINS;
                moduleData.Data = moduleData.CbmData & ~CbmAttr.ATTR_RF_CELTINS;
            }
        }
        /// <summary>
        /// Every fluorescence detector gets the four-channel attribute in both fields, with no
        /// detail lookup.
        /// </summary>
        private void UpdateDetectorChannelMode(ref CbmConfigData moduleData)
        {
            if (!IsFLDetector(moduleData.ID))
            {
                return;
            }
            moduleData.CbmData |= CbmAttr.ATTR_RF_RF4CH;
            moduleData.Data |= CbmAttr.ATTR_RF_RF4CH;
        }
        /// <summary>
        /// Reads the left valve detail unless isValveR is set. None maps to 0, TwoPosition to 210
        /// and SixPosition to 212. A missing detail, or a value outside the enum, counts as None.
        /// </summary>
        private byte GetOvenValve(EnumModulePort port, bool isValveR = false)
        {
            var value = EnumVirtualOvenValveType.None;
            var id = Properties.Resources.VirtualConfigDetailID_OvenValveL;
            if (isValveR)
            {
                id = Properties.Resources.VirtualConfigDetailID_OvenValveR;
            }
            var detail = FindDetailData(EnumModuleID.Oven, port, id) as DetailDataType<int>;
            if (detail != null)
            {
                if (Enum.IsDefined(typeof(EnumVirtualOvenValveType), detail.Value))
                {
                    value = (EnumVirtualOvenValveType)detail.Value;
                }
            }
            var deviceId = 0;
            switch (value)
            {
                case EnumVirtualOvenValveType.None:
                    deviceId = 0;
                    break;
                case EnumVirtualOvenValveType.TwoPosition:
                    deviceId = 210;
                    break;
                case EnumVirtualOvenValveType.SixPosition:
                    deviceId = 212;
                    break;
            }
            return (byte)deviceId;
        }

        /// <summary>
        /// Maps the flow channel valve detail to a device ID: FcvType0 208 (FCV-10AL), FcvType1 or FcvType2
        /// 209. Missing or undefined values count as FcvType0 and give 208.
        /// </summary>
        private byte GetFlowChannelValve(EnumModuleID moduleID, EnumModulePort port)
        {
            var value = EnumFcvType.FcvType0;
            // Uses the port-indexed lookup, so for pumps the logical port follows the same
            // port-5-first order as GetPumpPort.
            var detail = FindDetailData(moduleID, port, Properties.Resources.VirtualConfigDetailID_FlowChannelValveType) as DetailDataType<int>;
            if (detail != null)
            {
                if (Enum.IsDefined(typeof(EnumFcvType), detail.Value))
                {
                    value = (EnumFcvType)detail.Value;
                }
            }
            var deviceId = 0;
            switch (value)
            {
                case EnumFcvType.FcvType0:
                    deviceId = 208;
                    break;
                case EnumFcvType.FcvType1:
                    deviceId = 209;
                    break;
                case EnumFcvType.FcvType2:
                    deviceId = 209;
                    break;
                default:
                    deviceId = 0;
                    break;
            }
            return (byte)deviceId;
        }

        /// <summary>
        /// Finds the descriptor by device ID, copies the entry's ROM version and serial number into
        /// that shared descriptor, then lets it adjust the entry by ref. These writes persist in
        /// _data for later configurations. A null entry or an unmatched ID leaves everything
        /// unchanged.
        /// </summary>
        private void ChangeCbmConfigData(ref CbmConfigData moduleData)
        {
            if (moduleData == null)
            {
                return;
            }
            var deviceId = moduleData.ID;
            var target = this._data.FirstOrDefault(item => item.DeviceID == deviceId);
            if (target == null)
            {
                return;
            }
            target.ROMVersion = moduleData.RomVersion;
            target.SerialNo = moduleData.SerialNo;
            target.UpdateCbmConfigData(ref moduleData);
        }

        /// <summary>
        /// Each of these checks classifies a device ID as a given component kind, using only the
        /// descriptors in _data.
        /// </summary>
        private bool IsPump(int deviceID)
        {
            return this._data.Any(item => item.Type == EnumVirtualComponent.Pump && item.DeviceID == deviceID);
        }
        private bool IsAutosampler(int deviceID)
        {
            return this._data.Any(item => item.Type == EnumVirtualComponent.Sampler && item.DeviceID == deviceID);
        }
        private bool IsOven(int deviceID)
        {
            return this._data.Any(item => item.Type == EnumVirtualComponent.Oven && item.DeviceID == deviceID);
        }
        private bool IsUVDetector(int deviceID)
        {
            return this._data.Any(item => item.Type == EnumVirtualComponent.UVD && item.DeviceID == deviceID);
        }
        private bool IsFLDetector(int deviceID)
        {
            return this._data.Any(item => item.Type == EnumVirtualComponent.FLD && item.DeviceID == deviceID);
        }
        private bool IsRIDetector(int deviceID)
        {
            return this._data.Any(item => item.Type == EnumVirtualComponent.RID && item.DeviceID == deviceID);
        }
        private bool IsPDADetector(int deviceID)
        {
            return this._data.Any(item => item.Type == EnumVirtualComponent.PDA && item.DeviceID == deviceID);
        }
        /// <summary>
        /// Base returns false, so system controllers go through the ordinary path unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual bool IsIntegratedLC(int typeID)
        {
            return false;
        }

        /// <summary>
        /// Only pump type ID 5 counts as binary.
        /// </summary>
        private bool IsBinaryPump(int pumpType)
        {
            if (pumpType == 5)
            {
                return true;
            }
            return false;
        }
    }
}
