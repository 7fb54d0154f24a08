/*
 * Presents several internal modules as one configurable module to the universal control
 * interfaces, keeping a separate XML configuration for each module under its device ID. The
 * protected constructor fixes the model, builds a default set from each module's own defaults, and
 * copies that set as the working configuration. SetConfigSettings and SetAutoConfigSettings check
 * their input against the model before they replace the working data. Each of them routes every
 * module's XML through that module's ConfigIF, so the stored XML is what the module itself
 * serializes. GetConfigSettings, GetConfigOptions and the description properties all read the
 * working data, so they reflect whichever set call ran last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
    /// <summary>
    /// Implements four interfaces over one shared state: _model, fixed at construction, and two
    /// CombinedConfigData objects. One is the default set and the other is the working set, which
    /// the setters either replace or edit.
    /// </summary>
    public class CombinedConfigIF 	:
            Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFSetCombinedConfig,
            Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFAutoCFGBase,
            Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFModuleDescription,
            Calvetix.UniversalControl.ConfigInterfaces.IUCConfigModuleDescription
    {
        /// <summary>機種</summary>
        private readonly EnumIntegratedLCModel _model;

        /// <summary>標準構成デバイス情報</summary>
        private CombinedConfigData _defaultConfigData;

        /// <summary>構成デバイス情報</summary>
        private CombinedConfigData _configData;

        /// <summary>
        /// Interface-facing version of the private overload. It copies each entry's device ID and
        /// XML into a new UCCombinedConfigModuleInfo and returns the results through ref, replacing
        /// whatever array the caller passed in. The order follows ModuleConfigDataList.
        /// </summary>
        public void GetModuleConfigurations(
                ref Calvetix.UniversalControl.DataInterfaces.IUCCombinedConfigModuleInfo[] moduleInfos)
        {
            List<IUCCombinedConfigModuleInfo> infos = new List<IUCCombinedConfigModuleInfo>();
            foreach(CombinedConfigModuleInfo info in GetModuleConfigurations())
            {
                UCCombinedConfigModuleInfo uc =
                    new UCCombinedConfigModuleInfo()
                    {
                        ModuleDeviceID = info.ModuleDeviceID,
                        ModuleConfiguration = info.ModuleConfiguration
                    };
                infos.Add(uc);
            }
            moduleInfos = infos.ToArray();
        }

        /// <summary>構成デバイス情報の設定 (deviceIDs[i] と moduleConfigurations[i] が対応)</summary>
        public void SetModuleConfigurations(string[] deviceIDs, string[] moduleConfigurations)
        {
            // Works on a Clone and assigns it only at the end, so an exception inside the loop,
            // such as one from a null array, leaves _configData as it was.
            CombinedConfigData configData = (CombinedConfigData)_configData.Clone();
            // Pairs stop at the shorter array: with three IDs and two XML strings, only the first
            // two IDs are looked up.
            for (int i = 0; i < deviceIDs.Length && i < moduleConfigurations.Length; i++)
            {
                // Find returns the first entry with that ID. An ID not in the list, for example
                // "999", is skipped without error, so this method can change existing entries but
                // never adds one.
                CombinedModuleConfigData data = configData.ModuleConfigDataList.Find(m => m.DeviceID == deviceIDs[i]);
                if (data != null)
                {
                    data.ConfigXml = moduleConfigurations[i];
                }
            }
            _configData = configData;
        }

        /// <summary>構成デバイス情報の取得</summary>
        private List<CombinedConfigModuleInfo> GetModuleConfigurations()
        {
			// Builds a new list from the working data on each call, in list order, so adding or
			// removing items in the result does not touch _configData's list.
			List<CombinedConfigModuleInfo> lstInfo = new List<CombinedConfigModuleInfo>();
			foreach (CombinedModuleConfigData info in _configData.ModuleConfigDataList)
			{
                CombinedConfigModuleInfo subInfo =
                    new CombinedConfigModuleInfo()
                    {
                        ModuleDeviceID = info.DeviceID,
                        ModuleConfiguration = info.ConfigXml
                    };
				lstInfo.Add(subInfo);
			}
			return lstInfo;
        }

        /// <summary>
        /// Copies the internal ConfigOptions into the interface type field by field. A field added
        /// to ConfigOptions is not passed on unless it is also copied here.
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions configOptions)
        {
            ConfigOptions options = GetConfigOptions();
            UCConfigOptions optionsR = new UCConfigOptions();
            optionsR.ASTrayLabel = options.ASTrayLabel;
            optionsR.EnableBaselineCheck = options.EnableBaselineCheck;
            optionsR.EnablePDA = options.EnablePDA;
            optionsR.EnableSEC = options.EnableSEC;
            optionsR.EnableSystemCheck = options.EnableSystemCheck;
            optionsR.EnableSystemSuitability = options.EnableSystemSuitability;
            optionsR.FirmwareRevision = options.FirmwareRevision;
            optionsR.HideExpectedTraceGraph = options.HideExpectedTraceGraph;
            optionsR.ModuleID = options.ModuleID;
            optionsR.SampleIdentification = options.SampleIdentification;
            optionsR.SerialNumber = options.SerialNumber;
            optionsR.TabLabel = options.TabLabel;
            optionsR.UniqueStorageName = options.UniqueStorageName;
            optionsR.WantDownloadTabSupport = options.WantDownloadTabSupport;
            optionsR.WantFractionCollection = options.WantFractionCollection;
            optionsR.WantPrePostSequencePhases = options.WantPrePostSequencePhases;
            optionsR.WantUploadMethodSupport = options.WantUploadMethodSupport;
            optionsR.EnablePretreatment = options.EnablePretreatment;
            optionsR.MethodVolumeOption = options.MethodVolumeOption;
            configOptions = optionsR;
        }

        /// <summary>
        /// Most flags are constants: of the boolean options, only EnableSystemCheck and
        /// WantPrePostSequencePhases are true. ASTrayLabel and ModuleID both come from
        /// GetModelName. FirmwareRevision and SerialNumber read the working data through virtual
        /// getters, so they show whatever the last set call stored.
        /// </summary>
        private ConfigOptions GetConfigOptions()
        {
            return new ConfigOptions()
            {
                ASTrayLabel = GetModelName(),
                EnableBaselineCheck = false,
                EnablePDA = GetEnablePDA(),
                EnableSEC = false,
                EnableSystemCheck = true,
                EnableSystemSuitability = false,
                FirmwareRevision = GetRomVersion(),
                HideExpectedTraceGraph = false,
                ModuleID = GetModelName(),
                SampleIdentification = false,
                SerialNumber = GetSerialNumber(),
                TabLabel = GetTabLabel(),
                WantDownloadTabSupport = false,
                WantFractionCollection = false,
                WantPrePostSequencePhases = true,
                WantUploadMethodSupport = false,
                EnablePretreatment = false,
                MethodVolumeOption = false
            };
        }

        /// <summary>
        /// Hands out null when no connection data is stored. Otherwise it returns an interface-type
        /// copy of the fields built by the private overload.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // early return below.
            connectionInfo = null;
            ConnectionInfo connection = GetConnectionInfo();
            if (connection == null) { return; }
            connectionInfo =
                new UCConnectionInfo()
                {
                    Address = connection.Address,
                    Details = connection.Details,
                    SharedPort = connection.SharedPort,
                    SubAddress = connection.SubAddress,
                    Type = connection.Type
                };
        }

        /// <summary>
        /// Returns null when either the working data or its ConnectionInfo is null. Otherwise it
        /// returns a new ConnectionInfo carrying the same five fields, not the stored object
        /// itself.
        /// </summary>
        private ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo connection = null;
            if (_configData != null && _configData.ConnectionInfo != null)
            {
                connection =
                    new ConnectionInfo()
                    {
                        Address = _configData.ConnectionInfo.Address,
                        Details = _configData.ConnectionInfo.Details,
                        SharedPort = _configData.ConnectionInfo.SharedPort,
                        SubAddress = _configData.ConnectionInfo.SubAddress,
                        Type = _configData.ConnectionInfo.Type
                    };
            }
            return connection;
        }

        /// <summary>
        /// Serializes _defaultConfigData, which only InitializeConfigData assigns, so the result
        /// stays the same whatever has been set since construction.
        /// </summary>
        public void GetDefaultConfigSettings(out string xmlConfigSettings)
        {
            xmlConfigSettings =
                XmlUtil.GetSerializedString(CombinedConfigData.Serializer, _defaultConfigData);
        }

        /// <summary>
        /// Reports no key slots by setting null rather than an empty array.
        /// </summary>
        public void GetKeySlots(out int[] slots)
        {
            slots = null;
        }

        /// <summary>
        /// Parses with the same serializer that GetConfigSettings writes with, so that method's
        /// output is valid input here.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object deserializeInstance;
            // XML that fails to deserialize is rejected with an argument exception before any
            // state changes.
            if (!XmlUtil.TryParse(xmlConfigSettings, CombinedConfigData.Serializer, out deserializeInstance))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            CombinedConfigData configData = deserializeInstance as CombinedConfigData;

            // 対象機種チェック
            if (configData.Model != _model)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // Each known device ID is round-tripped through its module's ConfigIF. The module
            // loads the entry's XML, receives the combined serial number and ROM version through
            // SetModuleConfigSettings, and its re-serialized XML then replaces the entry.
            foreach(CombinedModuleConfigData data in configData.ModuleConfigDataList)
            {
                // Entries with any other device ID keep their XML unchanged, and no entry is added
                // or removed, so the stored module list is exactly the input's list.
                switch(data.DeviceID)
                {
					case "813":
						LC2030.Pump.ConfigIF pumpIF = new LC2030.Pump.ConfigIF();
						pumpIF.SetConfigSettings(data.ConfigXml);
                        SetModuleConfigSettings(pumpIF, configData);
                        string pumpXml;
                        pumpIF.GetConfigSettings(out pumpXml);
                        data.ConfigXml = pumpXml;
						break;

					case "890":
						LC2030.Autosampler.ConfigIF asIF = new LC2030.Autosampler.ConfigIF();
						asIF.SetConfigSettings(data.ConfigXml);
                        SetModuleConfigSettings(asIF, configData);
                        string asXml;
                        asIF.GetConfigSettings(out asXml);
                        data.ConfigXml = asXml;
						break;

					case "8B0":
						LC2030.Oven.ConfigIF ovenIF = new LC2030.Oven.ConfigIF();
						ovenIF.SetConfigSettings(data.ConfigXml);
                        SetModuleConfigSettings(ovenIF, configData);
                        string ovenXml;
                        ovenIF.GetConfigSettings(out ovenXml);
                        data.ConfigXml = ovenXml;
						break;

					case "820":
						LC2030.UVD.ConfigIF uvdIF = new LC2030.UVD.ConfigIF();
						uvdIF.SetConfigSettings(data.ConfigXml);
                        SetModuleConfigSettings(uvdIF, configData);
                        string uvdXml;
                        uvdIF.GetConfigSettings(out uvdXml);
                        data.ConfigXml = uvdXml;
						break;

					case "823":
						LC2030.PDA.ConfigIF pdaIF = new LC2030.PDA.ConfigIF();
						pdaIF.SetConfigSettings(data.ConfigXml);
                        SetModuleConfigSettings(pdaIF, configData);
                        string pdaXml;
                        pdaIF.GetConfigSettings(out pdaXml);
                        data.ConfigXml = pdaXml;
						break;

					case "870":
						LC2030.SystemController.ConfigIF systemControllerIF = new LC2030.SystemController.ConfigIF();
						systemControllerIF.SetConfigSettings(data.ConfigXml);
                        SetModuleConfigSettings(systemControllerIF, configData);
                        string scXml;
                        systemControllerIF.GetConfigSettings(out scXml);
                        data.ConfigXml = scXml;
						break;
                }
            }
            // Reached only when every module round trip succeeded. A throw from any module leaves
            // the previous working data in place.
            _configData = configData;
        }

        /// <summary>
        /// Raised through FireDriverRequest. The ref array lets a handler supply or replace the
        /// request list that the caller reads afterwards.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscribers nothing is raised, and driverRequestList keeps the caller's
            // value.
            if (DriverRequest != null)
            {
                DriverRequest.Invoke(identifiers, ref driverRequestList);
            }

        }

        public event LogEntryEventHandler LogEntry;
        protected void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Messages are passed to subscribers exactly as given. With no subscribers the call
            // does nothing.
            if (LogEntry != null)
            {
                LogEntry.Invoke(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// Serializes the working data. The result reflects the last SetConfigSettings,
        /// SetAutoConfigSettings or SetModuleConfigurations call, or the defaults if none has run.
        /// </summary>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            xmlConfigSettings = XmlUtil.GetSerializedString(CombinedConfigData.Serializer, _configData);
        }

        /// <summary>
        /// Validates in two stages, parsing and then a model-specific content check, and throws an
        /// argument exception if either fails. Valid data goes on to SetAutoConfigData together
        /// with the raw XML, so each module can parse that XML itself.
        /// </summary>
        public void SetAutoConfigSettings(string xmlAutoConfigSettings)
        {
            // 自動構成情報を取得し、チェックする
            object deserializeInstance;
            if (!XmlUtil.TryParse(xmlAutoConfigSettings, AutoConfigData.Serializer, out deserializeInstance))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            AutoConfigData data = deserializeInstance as AutoConfigData;

            if (!CheckAutoConfigData(data))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            SetAutoConfigData(data, xmlAutoConfigSettings);
		}


		/// <summary>標準コンストラクタ</summary>
		private CombinedConfigIF()
		{
		}

        /// <summary>
        /// Sets _model before InitializeConfigData because every default is chosen per model.
        /// GetModelName is virtual, so a derived override runs during this call, before the derived
        /// constructor's own body.
        /// </summary>
        protected CombinedConfigIF(EnumIntegratedLCModel model)
        {
            _model = model;
            InitializeConfigData();
        }

        /// <summary>デバイス情報を初期化する</summary>
        private void InitializeConfigData()
        {
            // Builds the default list in a fixed order: pump, autosampler, oven, the optional
            // detector, then the system controller. Each entry holds that module's default for
            // this model, and SetAutoConfigData builds its list in the same order.
            _defaultConfigData = new CombinedConfigData();
			List<CombinedModuleConfigData> lstDevices = new List<CombinedModuleConfigData>();

			// Pump
            string pumpXml = new LC2030.Pump.ConfigIF().GetDefaultConfigSettings(_model);
			CombinedModuleConfigData subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "813";
			subdata.ConfigXml = pumpXml;
			lstDevices.Add(subdata);

			// AutoSampler
            string asXml = new LC2030.Autosampler.ConfigIF().GetDefaultConfigSettings(_model);
			subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "890";
			subdata.ConfigXml = asXml;
			lstDevices.Add(subdata);

			// Oven
            string ovenXml = new LC2030.Oven.ConfigIF().GetDefaultConfigSettings(_model);
			subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "8B0";
			subdata.ConfigXml = ovenXml;
			lstDevices.Add(subdata);

			// 検出器は機種によって、UVDもしくは、PDAを構成する
			string detXml;
			CombinedModuleConfigData detSubdata;
			// Models not listed get no detector entry, so models without a detector (LC2030, LC2030Plus, ...) end up with four
			// modules. That matches the count of four expected from auto-configuration.
			switch (_model)
			{
				case EnumIntegratedLCModel.LC2030C:
				case EnumIntegratedLCModel.LC2030CLT:
				case EnumIntegratedLCModel.LC2040C:
				case EnumIntegratedLCModel.LC2040CMT:
				case EnumIntegratedLCModel.LC2030CPlus:
				case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.LC2040CPlus:
				case EnumIntegratedLCModel.LC2040CMTPlus:
					// UVD models get device ID "820" and PDA models below get "823", the same IDs
					// that SetConfigSettings switches on.
					detXml = new LC2030.UVD.ConfigIF().GetDefaultConfigSettings(_model);
					detSubdata = new CombinedModuleConfigData();
					detSubdata.DeviceID = "820";
					detSubdata.ConfigXml = detXml;
					lstDevices.Add(detSubdata);
					break;

				case EnumIntegratedLCModel.LC2030C3D:
				case EnumIntegratedLCModel.LC2040C3D:
				case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
				case EnumIntegratedLCModel.LC2040C3DMTPlus:
					detXml = new LC2030.PDA.ConfigIF().GetDefaultConfigSettings(_model);
					detSubdata = new CombinedModuleConfigData();
					detSubdata.DeviceID = "823";
					detSubdata.ConfigXml = detXml;
					lstDevices.Add(detSubdata);
					break;
			}

			// SystemController
            string scXml = new LC2030.SystemController.ConfigIF().GetDefaultConfigSettings(_model);
			subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "870";
			subdata.ConfigXml = scXml;
			lstDevices.Add(subdata);

            // The pressure unit starts as MPa. SetAutoConfigData later replaces it with the unit
            // carried in the auto-configuration data.
            _defaultConfigData.PressureUnit = EnumPressureUnit.Unit_MPa;
            _defaultConfigData.Model = _model;
            _defaultConfigData.ModelName = GetModelName();
            _defaultConfigData.ModuleConfigDataList = lstDevices;
            // The working set starts as a Clone of the defaults. From here on, setters assign or
            // edit _configData, while GetDefaultConfigSettings keeps serializing
            // _defaultConfigData.
            _configData = (CombinedConfigData)_defaultConfigData.Clone();
        }

        /// <summary>自動構成情報が対象の機種用であるかチェックする</summary>
        private bool CheckAutoConfigData(AutoConfigData data)
        {
            // A missing Configurations array fails the check instead of throwing.
            if (data.Configurations == null)
            {
                return false;
            }

            int count;
            // Models without a detector report four modules and every other model reports five. This
            // count must agree with the per-model ID lists below.
            switch (_model)
            {
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                    count = 4; break;

                default:
                    count = 5; break;
            }

            // 接続デバイス数チェック
            if (data.Configurations.Length != count)
            {
                return false;
            }

            // NULLチェック
            for (int index = 0; index < count; index++)
            {
                // Every one of the count entries is checked before the ID switch, so the
                // comparisons below can read .ID without their own null checks.
                if (data.Configurations[index] == null)
                {
                    return false;
                }
            }

            // 構成デバイスリストのチェック
            switch (_model)
            {
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030CLT:
                // The default case shares the LC2030C list, so any model without its own case
                // expects those five IDs. Every four-module model has an explicit case, so this
                // branch only runs after a length of five has been confirmed and index 4 exists.
                default:
                    // Compared position by position, so the right IDs in a different order are
                    // rejected.
                    if (data.Configurations[0].ID != 245 ||
                        data.Configurations[1].ID != 95 ||
                        data.Configurations[2].ID != 143 ||
                        data.Configurations[3].ID != 190 ||
                        data.Configurations[4].ID != 61)
                    {
                        return false;
                    }
                    break;

                // Across these lists, every model given a PDA entry in InitializeConfigData
                // expects 62 at index 4, while models given a UVD entry expect 61 or 59 there.
                case EnumIntegratedLCModel.LC2030C3D:
                    if (data.Configurations[0].ID != 245 ||
                        data.Configurations[1].ID != 95 ||
                        data.Configurations[2].ID != 143 ||
                        data.Configurations[3].ID != 190 ||
                        data.Configurations[4].ID != 62)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040C:
                    if (data.Configurations[0].ID != 246 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 59)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040C3D:
                    if (data.Configurations[0].ID != 246 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 62)
                    {
                        return false;
                    }
                    break;

                // LC2030CS has its own first four IDs and no fifth, which matches its count of
                // four.
                case EnumIntegratedLCModel.LC2030CS:
                    if (data.Configurations[0].ID != 247 ||
                        data.Configurations[1].ID != 93 ||
                        data.Configurations[2].ID != 139 ||
                        data.Configurations[3].ID != 186)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2030:
                    if (data.Configurations[0].ID != 245 ||
                        data.Configurations[1].ID != 95 ||
                        data.Configurations[2].ID != 143 ||
                        data.Configurations[3].ID != 190)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040CLT:
                    if (data.Configurations[0].ID != 246 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040CMT:
                    if (data.Configurations[0].ID != 248 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 59)
                    {
                        return false;
                    }
                    break;

                // Example: for LC2040C3DMT, an array reading 248, 92, 140, 187, 59 passes the
                // first four comparisons and fails at index 4, which must be 62.
                case EnumIntegratedLCModel.LC2040C3DMT:
                    if (data.Configurations[0].ID != 248 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 62)
                    {
                        return false;
                    }
                    break;

                // The two LC2030C Plus models share one ID list.
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                    if (data.Configurations[0].ID != 249 ||
                        data.Configurations[1].ID != 95 ||
                        data.Configurations[2].ID != 143 ||
                        data.Configurations[3].ID != 190 ||
                        data.Configurations[4].ID != 61)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2030C3DPlus:
                    if (data.Configurations[0].ID != 249 ||
                        data.Configurations[1].ID != 95 ||
                        data.Configurations[2].ID != 143 ||
                        data.Configurations[3].ID != 190 ||
                        data.Configurations[4].ID != 62)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040CPlus:
                    if (data.Configurations[0].ID != 250 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 59)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040C3DPlus:
                    if (data.Configurations[0].ID != 250 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 62)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2030Plus:
                    if (data.Configurations[0].ID != 249 ||
                        data.Configurations[1].ID != 95 ||
                        data.Configurations[2].ID != 143 ||
                        data.Configurations[3].ID != 190)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040CLTPlus:
                    if (data.Configurations[0].ID != 250 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040CMTPlus:
                    if (data.Configurations[0].ID != 251 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 59)
                    {
                        return false;
                    }
                    break;

                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    if (data.Configurations[0].ID != 251 ||
                        data.Configurations[1].ID != 92 ||
                        data.Configurations[2].ID != 140 ||
                        data.Configurations[3].ID != 187 ||
                        data.Configurations[4].ID != 62)
                    {
                        return false;
                    }
                    break;
            }

            // Reaching here means the length, the non-null entries and the model's ID list all
            // matched. Models without a case of their own have been checked against the default
            // list.
            return true;
        }

        /// <summary>自動構成情報を元に構成デバイス情報を作成する</summary>
        private void SetAutoConfigData(AutoConfigData data, string xmlAutoConfigSettings)
        {
            // 通信情報
            ConnectionInfo connection = new ConnectionInfo();
            // The connection comes from the auto-configuration data with SharedPort forced to
            // true. Details is not assigned, so it keeps whatever new ConnectionInfo() gives it.
            connection.Address = data.ConnectionInfo.Address;
            connection.Type = data.ConnectionInfo.Type;
            connection.SharedPort = true;
            connection.SubAddress = data.ConnectionInfo.SubAddress;
            _configData.ConnectionInfo = connection;

            // The unit's name, serial number and ROM version come from Configurations[0], which
            // CheckAutoConfigData has confirmed exists and is non-null. This ModelName is also
            // what GetTabLabel returns afterwards.
            _configData.ModelName = data.Configurations[0].Name;
            _configData.SerialNumber = data.Configurations[0].SerialNo;
            _configData.ROMVersion = data.Configurations[0].RomVersion;
            _configData.PressureUnit = data.PressureUnit;
            _configData.HasDeviceConfig = true;

            // Unlike SetConfigSettings, this edits _configData in place and then swaps in a newly
            // built module list.
            List<CombinedModuleConfigData> lstData = new List<CombinedModuleConfigData>();

			// Pump
            LC2030.Pump.ConfigIF pumpIF = new LC2030.Pump.ConfigIF();
            // Each module parses the whole auto-configuration XML itself and then serializes its
            // own settings, so every entry holds that module's own output.
            pumpIF.SetAutoConfigSettings(xmlAutoConfigSettings);
            string pumpXml;
            pumpIF.GetConfigSettings(out pumpXml);
			CombinedModuleConfigData subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "813";
			subdata.ConfigXml = pumpXml;
			lstData.Add(subdata);

			// AutoSampler
            LC2030.Autosampler.ConfigIF asIF = new LC2030.Autosampler.ConfigIF();
            asIF.SetAutoConfigSettings(xmlAutoConfigSettings);
            string asXml;
            asIF.GetConfigSettings(out asXml);
			subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "890";
			subdata.ConfigXml = asXml;
			lstData.Add(subdata);

			// Oven
            LC2030.Oven.ConfigIF ovenIF = new LC2030.Oven.ConfigIF();
            ovenIF.SetAutoConfigSettings(xmlAutoConfigSettings);
            string ovenXml;
            ovenIF.GetConfigSettings(out ovenXml);
			subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "8B0";
			subdata.ConfigXml = ovenXml;
			lstData.Add(subdata);

			// 検出器は機種によって、UVDもしくは、PDAを構成する
			string detXml;
			CombinedModuleConfigData detSubdata;
			// Repeats the detector model lists of InitializeConfigData. A model added to one
			// switch but not the other makes the default and auto-configured lists differ in
			// length, and CheckAutoConfigData's count of four or five also has to agree.
			switch (_model)
			{
                case EnumIntegratedLCModel.LC2030C:
				case EnumIntegratedLCModel.LC2030CLT:
				case EnumIntegratedLCModel.LC2040C:
				case EnumIntegratedLCModel.LC2040CMT:
				case EnumIntegratedLCModel.LC2030CPlus:
				case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
					LC2030.UVD.ConfigIF uvdIF = new LC2030.UVD.ConfigIF();
					uvdIF.SetAutoConfigSettings(xmlAutoConfigSettings);
					uvdIF.GetConfigSettings(out detXml);
					detSubdata = new CombinedModuleConfigData();
					detSubdata.DeviceID = "820";
					detSubdata.ConfigXml = detXml;
					lstData.Add(detSubdata);
					break;

                case EnumIntegratedLCModel.LC2030C3D:
				case EnumIntegratedLCModel.LC2040C3D:
				case EnumIntegratedLCModel.LC2040C3DMT:
				case EnumIntegratedLCModel.LC2030C3DPlus:
				case EnumIntegratedLCModel.LC2040C3DPlus:
				case EnumIntegratedLCModel.LC2040C3DMTPlus:
					LC2030.PDA.ConfigIF pdaIF = new LC2030.PDA.ConfigIF();
					pdaIF.SetAutoConfigSettings(xmlAutoConfigSettings);
					pdaIF.GetConfigSettings(out detXml);
					detSubdata = new CombinedModuleConfigData();
					detSubdata.DeviceID = "823";
					detSubdata.ConfigXml = detXml;
					lstData.Add(detSubdata);
					break;
			}

			// SystemController
            string scXml;
            LC2030.SystemController.ConfigIF scIF = new LC2030.SystemController.ConfigIF();
            scIF.SetAutoConfigSettings(xmlAutoConfigSettings);
            scIF.GetConfigSettings(out scXml);
			subdata = new CombinedModuleConfigData();
			subdata.DeviceID = "870";
			subdata.ConfigXml = scXml;
			lstData.Add(subdata);

            // Replaces the whole list, so XML set earlier through SetModuleConfigurations is
            // discarded.
            _configData.ModuleConfigDataList = lstData;
		}

        /// <summary>
        /// Pushes the combined data's serial number and ROM version into a module's ConfigIF. Every
        /// module case in SetConfigSettings calls this, so all modules get the unit-level values.
        /// </summary>
        private void SetModuleConfigSettings(ICombinedModuleConfig moduleConfigIF, CombinedConfigData configData)
        {
            moduleConfigIF.SetSerialNumber(configData.SerialNumber);
            moduleConfigIF.SetRomVersion(configData.ROMVersion);
        }

        /// <summary>
        /// 機種名称
        /// </summary>
        protected virtual string GetModelName()
        {
            // Maps the fixed model to its string. ModuleID, ModuleDisplayName, ASTrayLabel and the
            // default ModelName all come from this method.
            return DeviceType.ToModelString(_model);
        }

        /// <summary>
        /// PDAボード有無
        /// </summary>
        protected virtual bool GetEnablePDA()
        {
            // True only for the six ADV models that are configured with a PDA detector.
            // Models without a detector return false.
            switch (_model)
            {
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// ROMリビジョン
        /// </summary>
        protected virtual string GetRomVersion()
        {
            // Reads the working data on every call, so FirmwareRevision and GetConfigOptions
            // follow the latest set call.
            return _configData.ROMVersion;
        }

        /// <summary>
        /// シリアル番号
        /// </summary>
        protected virtual string GetSerialNumber()
        {
            // Reads the working data on every call, so SerialNumber and GetConfigOptions follow
            // the latest set call.
            return _configData.SerialNumber;
        }

        /// <summary>
        /// 他にモジュール毎に表示したい情報
        /// </summary>
        protected virtual IUCKeyValueString[] CreateAdditionalDescription()
        {
            // Returns a single pair with key "UnitID" and the working data's UnitID, as a new
            // array on each call.
            KeyValueString unitIDStr = new KeyValueString();
            unitIDStr.ID = "UnitID";
            unitIDStr.Value = _configData.UnitID;
            return new IUCKeyValueString[] { unitIDStr };
        }

        /// <summary>
        /// タブ表示名称
        /// </summary>
        protected virtual string GetTabLabel()
        {
            // Uses the stored ModelName, not GetModelName. Right after construction the two agree.
            // After auto-configuration it is Configurations[0].Name, and after SetConfigSettings
            // it is whatever the input XML held.
            return _configData.ModelName;
        }


        #region IUCConfigModuleDescription メンバ



        public IUCKeyValueString[] AdditionalDescriptions
        {
            // Rebuilt on every read through the virtual CreateAdditionalDescription.
            get { return CreateAdditionalDescription(); }
        }

        public IUCConnectionInfo ConnectionInfo
        {
            get
            {
                // Same null rule and field copy as the private GetConnectionInfo, but built
                // directly as the interface type.
                if (_configData == null || _configData.ConnectionInfo == null) { return null; }
                return
                    new UCConnectionInfo()
                    {
                        Address = _configData.ConnectionInfo.Address,
                        Details = _configData.ConnectionInfo.Details,
                        SharedPort = _configData.ConnectionInfo.SharedPort,
                        SubAddress = _configData.ConnectionInfo.SubAddress,
                        Type = _configData.ConnectionInfo.Type
                    };
            }
        }

        public string FirmwareRevision
        {
            get { return GetRomVersion(); }
        }

        public string ModuleDisplayName
        {
            get { return GetModelName(); }
        }

        public string ModuleID
        {
            get { return GetModelName(); }
        }

        public string SerialNumber
        {
            get { return GetSerialNumber(); }
        }

        public string Vendor
        {
            // Fixed vendor string, independent of model and configuration.
            get { return "Calvetix Corporation"; }
        }

        #endregion

        #region IUCConfigIFModuleDescription メンバ


        public Calvetix.UniversalControl.ConfigInterfaces.IUCConfigModuleDescription ModuleDescription
        {
            get
            {
                // Assembles a new description object from this class's own properties on each
                // read, so every read reflects the working data at that moment.
                return
                    new UCConfigModuleDescription()
                    {
                        AdditionalDescriptions = AdditionalDescriptions,
                        ConnectionInfo = ConnectionInfo,
                        FirmwareRevision = FirmwareRevision,
                        ModuleDisplayName = ModuleDisplayName,
                        ModuleID = ModuleID,
                        SerialNumber = SerialNumber,
                        Vendor = Vendor
                    };
            }
        }

        public Calvetix.UniversalControl.ConfigInterfaces.IUCConfigModuleDescription[] SubModuleDescriptions
        {
            // No sub-modules are described. Each read returns a new empty array rather than null.
            get { return new Calvetix.UniversalControl.ConfigInterfaces.IUCConfigModuleDescription[] { }; }
        }

        #endregion
    }
}
