/*
 * Connects one pump component (ISO, BGE, TGE or LPGE, on up to three modules) to a CBM connection
 * and translates between the device and the host's config, method and status data. OnSetConfigData
 * pads the module list to the type's module count and prepares parameter helpers, and
 * OnConfigDataChanged feeds property managers and trace info from that list. SetCbm needs config
 * set first: it registers the module, subscribes to communication, pressure-unit and monitor
 * events, and enables monitor buffering. Method downloads and single-property writes become LC
 * parameters and LPRG programs sent through the shared connection, then written back into
 * _methodData so it mirrors the device. Monitor events refresh device states and _statusData in
 * place.
 */
using LprgStep = Calvetix.LCDriver.CbmNet.LprgStep;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.Pump.Properties;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// RapidControl scans for the ControlIF class which starts with "ControlIF"
    /// in the library which has the prefix of device's name.
    /// </summary>
    public class ControlIF : RCControlIFBase<ConfigData, MethodData, StatusData,
                                             ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
                             ICbmModule
    {
        /// <summary>
        /// Per-channel function codes used to build flow-program steps, where 255 in a field means
        /// the channel is not used. GetFlowProgramFunc fills it as the table of codes the
        /// configuration supports, and CreateProgram builds a second instance holding only the
        /// codes whose values actually change.
        /// </summary>
        private class FlowProgramFunc
        {
            public byte Flow
            {
                get;
                set;
            }
            public byte BConc
            {
                get;
                set;
            }
            public byte CConc
            {
                get;
                set;
            }
            public byte DConc
            {
                get;
                set;
            }

            public byte BCurv
            {
                get;
                set;
            }
            public byte CCurv
            {
                get;
                set;
            }
            public byte DCurv
            {
                get;
                set;
            }

            /// <summary>
            /// Every field starts at 255, so a new instance enables no channel; GetFlowProgramFunc
            /// and CreateProgram overwrite only the channels that apply.
            /// </summary>
            public FlowProgramFunc()
            {
                this.Flow = 255;
                this.BConc = 255;
                this.CConc = 255;
                this.DConc = 255;
                this.BCurv = 255;
                this.CCurv = 255;
                this.DCurv = 255;
            }
        }

        /// <summary>
        /// StLog Index Table for finding module-specific indexes.
        /// </summary>
        private static readonly int[] STLOGTABLE_A = new int[]
        {
            0,
            13,
            1,
            14,
            2,
            15
        };
        /// <summary>
        /// Port B status-log table, read by GetStatusLogIndex at trace number minus one: trace 1
        /// gives 1 and trace 2 gives 14. A trace number above the table's length throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly int[] STLOGTABLE_B = new int[]
        {
            1,
            14
        };
        /// <summary>
        /// Port C status-log table with four entries, so aux traces 1 to 4 are valid for a first
        /// module on port C; trace 3 gives 9.
        /// </summary>
        private static readonly int[] STLOGTABLE_C = new int[]
        {
            2,
            15,
            9,
            16
        };
        /// <summary>
        /// Port D status-log table; it repeats the last two entries of the port C table.
        /// </summary>
        private static readonly int[] STLOGTABLE_D = new int[]
        {
            9,
            16
        };

        /// <summary>
        /// Monitor Table for finding module-specific indexes.
        /// </summary>
        private static readonly int[] MONITORTABLE_A = new int[]
        {
            MDBufMon.INDEX_MONITOR_APRESS,
            MDBufMon.INDEX_MONITOR_PDEGA,
            MDBufMon.INDEX_MONITOR_BPRESS,
            MDBufMon.INDEX_MONITOR_PDEGB,
            MDBufMon.INDEX_MONITOR_CPRESS,
            MDBufMon.INDEX_MONITOR_PDEGC
        };
        /// <summary>
        /// Port B monitor table used by GetMonitorTraceIndex: trace 1 is the B pressure index and
        /// trace 2 the B degasser index.
        /// </summary>
        private static readonly int[] MONITORTABLE_B = new int[]
        {
            MDBufMon.INDEX_MONITOR_BPRESS,
            MDBufMon.INDEX_MONITOR_PDEGB
        };
        /// <summary>
        /// Port C monitor table covers both the C and D channels, four entries in all; trace 3
        /// gives INDEX_MONITOR_DPRESS.
        /// </summary>
        private static readonly int[] MONITORTABLE_C = new int[]
        {
            MDBufMon.INDEX_MONITOR_CPRESS,
            MDBufMon.INDEX_MONITOR_PDEGC,
            MDBufMon.INDEX_MONITOR_DPRESS,
            MDBufMon.INDEX_MONITOR_PDEGD
        };
        /// <summary>
        /// Port D monitor table; the same two entries as the last two of the port C table.
        /// </summary>
        private static readonly int[] MONITORTABLE_D = new int[]
        {
            MDBufMon.INDEX_MONITOR_DPRESS,
            MDBufMon.INDEX_MONITOR_PDEGD
        };

        /// <summary>
        /// The number of modules.
        /// </summary>
        private const int MAX_MODULES = 3;

        /// <summary>
        /// Monitor index that UpdateStatusData reads as a 32-bit word; its error and run bits set
        /// DeviceErrorState and DeviceRunState.
        /// </summary>
        private const int IDX_MON_STATUS1 = 587;


        /// <summary>
        /// Starts as MPa and is replaced by the config's unit in OnSetConfigData and by the
        /// connection's PressureUnitChanged event; it is passed on to status params and module
        /// status managers.
        /// </summary>
        private EnumPressureUnitType _pressureUnit = EnumPressureUnitType.Unit_MPa;


        /// <summary>
        /// Resource objects returned by the ConfigResources, MethodResources and StatusResources
        /// overrides. Their property managers are wired in the constructor, and the config and
        /// method DataSource are assigned when that data changes.
        /// </summary>
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        private SolventSettingResources _solventSettingResources;
        /// <summary>
        /// Routes GetProperty and SetProperty requests from OnDoRequestResponse to
        /// GetDirectControlProperty and SetDirectControlProperty.
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;

        /// <summary>
        /// Fixed-length per-module arrays indexed 0..2 in module order. Only the first
        /// GetModuleCount slots are refreshed for the current type; higher slots keep whatever they
        /// held before.
        /// </summary>
        private ModuleConfigData[] _moduleConfigData = new ModuleConfigData[MAX_MODULES];
        private ModuleConfigPropertyManager[] _moduleConfigManager = new ModuleConfigPropertyManager[MAX_MODULES];
        private ModuleStatusPropertyManager[] _moduleStatusManager = new ModuleStatusPropertyManager[MAX_MODULES];


        /// <summary>
        /// Holds the current config and method and reports how many monitor and aux traces exist;
        /// both trace loops and the table lookups depend on those counts.
        /// </summary>
        private TraceRunInfo _traceInfo;
        /// <summary>
        /// Null until SetCbm succeeds. OnInitializeDevice, SetAutoPurgeParam, OnReadyForRun and the
        /// trace getters use it without a null check, so they need SetCbm to have run first.
        /// </summary>
        private ICbmConnection _cbm;
        internal ICbmConnection CbmConnection { get { return this._cbm; } }
        internal ConfigData Config { get { return base._configData; } }
        internal MethodData Method { get { return base._methodData; } }

        private MethodParams _methodParams;
        private StatusParams _statusParams;
        /// <summary>
        /// Configuration number returned by ConnectModule, -1 until then; OnDownloadMethod uses it
        /// as the slot for the time program.
        /// </summary>
        private int _cnfNo = -1;

        /// <summary>
        /// True only when the first module sits on port A, and false while no config is loaded;
        /// only then does OnDownloadMethod send the LC stop time.
        /// </summary>
        private bool IsMaster
        {
            get
            {
                if (_configData == null) { return false; }

                if (_configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>コンストラクタ</summary>
        public ControlIF()
        {
            // All three module managers are created up front, whatever the type, so indexes 0..2
            // are valid before the module count is known.
            for (int i = 0; i < MAX_MODULES; ++i)
            {
                this._moduleConfigManager[i] = new ModuleConfigPropertyManager();
            }
            this._configManager.ModuleManager = this._moduleConfigManager;
            // Prefix i labels the properties of ModuleManager[i], so the order A, B, C must match
            // the module order.
            this._configManager.ModulePrefix = new string[]
            {
                Properties.Resources.PropertyID_PumpA_Prefix,
                Properties.Resources.PropertyID_PumpB_Prefix,
                Properties.Resources.PropertyID_PumpC_Prefix,
            };

            for (int i = 0; i < MAX_MODULES; ++i)
            {
                this._moduleStatusManager[i] = new ModuleStatusPropertyManager();
            }
            // Status managers are created and linked the same way as the config managers, with the
            // same prefix order.
            this._statusManager.ModuleManager = this._moduleStatusManager;
            this._statusManager.ModulePrefix = new string[]
            {
                Properties.Resources.PropertyID_PumpA_Prefix,
                Properties.Resources.PropertyID_PumpB_Prefix,
                Properties.Resources.PropertyID_PumpC_Prefix,
            };

            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._configManager;

            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            // Every method-property edit through these resources is first checked against the
            // available LC parameters and then sent to the device by SetMethodProperty.
            this._methodResources.CheckSetValueHandle = new RCResourcesCheckSetValueDelegate(this.CheckSetMethodProperty);
            this._methodResources.SetValueHandle = new RCResourcesSetValueDelegate(this.SetMethodProperty);

            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            // Status resources read _statusData directly, and UpdateStatusData refreshes that
            // object in place on each monitor event.
            this._statusResources.DataSource = this._statusData;

            // Gets this instance; GetResources returns it for the "SolventSetting" identifier.
            this._solventSettingResources = new SolventSettingResources(this);

            // Direct-control get and set calls are handled by this class's method-property checks
            // rather than by the resource objects.
            this._resourceRequestHandler = new ResourceRequestHandler(
                new RCDirectControlSetValueDelegate(this.SetDirectControlProperty),
                new RCDirectControlGetValueDelegate(this.GetDirectControlProperty));

            this._traceInfo = new TraceRunInfo();

            this._methodParams = new MethodParams();
            this._statusParams = new StatusParams();

            this._cnfNo = -1;
        }


        protected override void OnInitializeDevice()
        {
            // The MX parameters are sent without a null check on _cbm, so device initialization
            // needs SetCbm to have run first.
            List<LCPAR> lp = this._methodParams.GetMXParams();
            this._cbm.SetParameters(lp);
        }

        #region 装置デフォルト値適用

        /// <summary>
        /// 装置情報を検証する。
        /// </summary>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // Config data is accepted only when it carries device config.
            return configData.HasDeviceConfig;
        }


        protected override void OnSetConfigData(ConfigData data)
        {
            // Takes the pressure unit from the config; a later PressureUnitChanged event from the
            // connection can replace it.
            this._pressureUnit = data.PressureUnitType;

            // Type is set before ModuleCount so the manager knows the component type when the
            // module count is applied.
            this._configManager.ComponentType = data.Type;

            // pump A,B,C
            this._configManager.ModuleCount = this.GetModuleCount(data.Type);
            // Walks the module count for the type: existing entries are reused, and missing ones
            // are created with manager defaults and appended. For example, BGE data with only one
            // entry gets a default second entry, so the list count becomes 2.
            for (int i = 0; i < this.GetModuleCount(data.Type); i++)
            {
                if (i < data.ModuleConfigDataList.Count)
                {
                    ModuleConfigData moduleData = data.ModuleConfigDataList[i];
                    this._moduleConfigManager[i].Model = moduleData.Model;
                    this._moduleConfigManager[i].LoadPropertyDescription();
                    this._moduleConfigData[i] = moduleData;
                }
                else
                {
                    ModuleConfigData moduleData = new ModuleConfigData();
                    this._moduleConfigManager[i].Model = moduleData.Model;
                    this._moduleConfigManager[i].LoadPropertyDescription();
                    // A new ModuleConfigData receives the manager's default property values before
                    // it is added to the config list.
                    this._moduleConfigManager[i].SetDefaultPropertyValue(moduleData);
                    data.ModuleConfigDataList.Add(moduleData);
                    this._moduleConfigData[i] = moduleData;
                }
            }

            // The top-level description is loaded after every module manager has its model and
            // description.
            this._configManager.LoadPropertyDescription();

            // This count comes from the list, which the loop above padded, so index 1 exists for
            // BGE and indexes 1 and 2 exist for TGE.
            int module = this._configData.ModuleConfigDataList.Count;

            // fill the module config param for backup
            this._methodParams.ComponentType = this._configData.Type;
            // The first module's port and valve settings go to the method params; the B and C
            // valve fields are filled only when the list holds those modules.
            this._methodParams.ModulePort = this._configData.ModuleConfigDataList[0].ModulePort;
            this._methodParams.SVAModel = this._configData.ModuleConfigDataList[0].Valve_Model;
            this._methodParams.SVAMixing = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
            if (module > 1)
            {
                this._methodParams.SVBModel = this._configData.ModuleConfigDataList[1].Valve_Model;
                this._methodParams.SVBMixing = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
            }
            if (module > 2)
            {
                this._methodParams.SVCModel = this._configData.ModuleConfigDataList[2].Valve_Model;
                this._methodParams.SVCMixing = this._configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
            }
            // Initialize runs only after type, port and every valve field are assigned.
            this._methodParams.Initialize();

            this._statusParams.ComponentType = this._configData.Type;
            // The status params get the pressure unit as it stands after this config, which may
            // differ from a later event-driven unit.
            this._statusParams.PressureUnit = this._pressureUnit;
            this._statusParams.ModulePort = this._configData.ModuleConfigDataList[0].ModulePort;
            this._statusParams.SVAModel = this._configData.ModuleConfigDataList[0].Valve_Model;
            if (module > 1) { this._statusParams.SVBModel = this._configData.ModuleConfigDataList[1].Valve_Model; }
            if (module > 2) { this._statusParams.SVCModel = this._configData.ModuleConfigDataList[2].Valve_Model; }
            // Status params are prepared the same way, from valve models only, since they take no
            // mixing flags.
            this._statusParams.Initialize();
        }

        protected override void OnConfigDataChanged()
        {
            // The config resources now read the new config object; earlier DataSource assignments
            // pointed at the previous one.
            this._configResources.DataSource = this._configData;

            this._methodManager.PumpModel(this._configData.ModuleConfigDataList);
            this._methodManager.ContainAutosampler = this._configData.Attribute_ContainAutosampler;
            this._methodManager.AutosamplerIsDirectInjection = this._configData.Attribute_AutosamplerIsDirectInjection;
            this._methodManager.ComponentType = this._configData.Type;
            this._methodManager.ModulePort = this._configData.ModuleConfigDataList[0].ModulePort;
            this._methodManager.PressureUnitType = this._configData.PressureUnitType;
            // Method data may not exist yet when config arrives; when it does, its Type is kept in
            // step with the config.
            if (this._methodData != null)
            {
                this._methodData.Type = this._configData.Type;
            }
            // pump A,B,C
            if (this._configData.Type == EnumComponentID.ISO)
            {
                // Valve settings copied per type: ISO and LPGE set only valve A from module 0, BGE
                // sets A and B from modules 0 and 1, and TGE sets A, B and C from modules 0 to 2.
                // Indexes 1 and 2 rely on the list having been padded for the type.
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;
            }
            else if (this._configData.Type == EnumComponentID.BGE)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;

                this._methodManager.ValveB_Installed = this._configData.ModuleConfigDataList[1].ValveInstalled;
                this._methodManager.ValveB_MixingEnabled = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveB_Model = this._configData.ModuleConfigDataList[1].Valve_Model;
            }
            else if (this._configData.Type == EnumComponentID.TGE)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;

                this._methodManager.ValveB_Installed = this._configData.ModuleConfigDataList[1].ValveInstalled;
                this._methodManager.ValveB_MixingEnabled = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveB_Model = this._configData.ModuleConfigDataList[1].Valve_Model;

                this._methodManager.ValveC_Installed = this._configData.ModuleConfigDataList[2].ValveInstalled;
                this._methodManager.ValveC_MixingEnabled = this._configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveC_Model = this._configData.ModuleConfigDataList[2].Valve_Model;
            }
            else if (this._configData.Type == EnumComponentID.LPGE)
            {
                this._methodManager.ValveA_Installed = this._configData.ModuleConfigDataList[0].ValveInstalled;
                this._methodManager.ValveA_MixingEnabled = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                this._methodManager.ValveA_Model = this._configData.ModuleConfigDataList[0].Valve_Model;
            }
            // The method description is loaded only after every valve and type field is set, so it
            // reflects the full configuration.
            this._methodManager.LoadPropertyDescription();

            this._statusManager.ComponentType = this._configData.Type;

            // pump A,B,C
            this._statusManager.ModuleCount = this.GetModuleCount(this._configData.Type);
            // Loops up to the module count just assigned; each module status manager gets the
            // current pressure unit before its description loads.
            for (int i = 0; i < this._statusManager.ModuleCount; i++)
            {
                this._moduleStatusManager[i].PressureUnitType = this._pressureUnit;
                this._moduleStatusManager[i].LoadPropertyDescription();
            }
            this._statusManager.LoadPropertyDescription();


            this._traceInfo.Config = this._configData;
            // Trace info is updated before SetupMonitorTrace, so NumMonitorTraces already reflects
            // the new config when buffering is enabled.
            this._traceInfo.NotifyConfigChange();

            this.SetupMonitorTrace();
        }

        /// <summary>
        /// Does nothing without a connection. It is called from both OnConfigDataChanged and
        /// SetCbm, so buffering is enabled whichever of the two happens last. Trace numbers are
        /// 1-based; for a first module on port B with two traces it enables the B pressure and B
        /// degasser indexes.
        /// </summary>
        private void SetupMonitorTrace()
        {
            if (this._cbm == null) { return; }

            for (int i = 1; i <= this._traceInfo.NumMonitorTraces; i++)
            {
                this._cbm.SetupMonitorBuffering(this.GetMonitorTraceIndex(i), true);
            }
        }

        protected override void OnMethodDataChanged()
        {
            // The method resources and trace info are moved to the new method object, so later
            // reads and trace counts use it.
            this._methodResources.DataSource = this._methodData;
            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();

            // In demo mode with a connection, the status logs are enabled as soon as a method
            // arrives instead of waiting for the ready-for-run notice.
            if (this.DemoMode && this._cbm != null)
            {
                this.OnReadyForRun();
            }
        }

        #endregion


        protected override bool CanDownloadMethod()
        {
            // Demo mode always allows a download; otherwise the base class decides.
            if (this.DemoMode) { return true; }

            return base.CanDownloadMethod();
        }

        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // Returns false without a connection, and also when overlap injection is enabled and
            // this is not a new method; nothing is sent in either case.
            if (this._cbm == null || (this._cbm.EnableOverlapInjection && (newMethod == false)))
            {
                return false;
            }

            // The LC parameters are sent first, then copied into _methodData, so _methodData
            // mirrors what the device received. The flow program below reads its initial values
            // from those copied fields.
            List<LCPAR> lp = this._methodParams.GetLCParams(data);
            this._cbm.SetParameters(lp);
            this._methodParams.SetLCParams(this._methodData, lp);

            // set auto purge params
            this.SetAutoPurgeParam(data);

            // Send LC stop time (in cm:min)
            if (this.IsMaster)
            {
                // The stop time is converted from minutes before being sent. Only the master
                // module sends it, but every module stores it in the next step.
                this._cbm.StopTime = UnitConverter.MIN2CMIN(data.StopTime);
            }
            // The stop time must be stored before either CreateProgram call, because both append a
            // stop step at _methodData.StopTime.
            this._methodData.StopTime = data.StopTime;

            // Send the flow program
            if (data.FlowProgram != null)
            {
                // The initial values are the method's current flow, concentrations and curves at
                // time 0. A channel gets flow-program steps only if some row differs from its
                // initial value.
                LPRG lprg = this.CreateProgram(data.FlowProgram,
                                               new FlowProgramData(
                                                   0.0,
                                                   this._methodData.Flow,
                                                   this._methodData.PercentB,
                                                   this._methodData.PercentC, 
                                                   this._methodData.PercentD, 
                                                   this._methodData.CurveB,
                                                   this._methodData.CurveC,
                                                   this._methodData.CurveD));
                // The flow program is addressed by the first module's port number.
                this._cbm.SetFlowProgram(this._configData.ModuleConfigDataList[0].ModulePortNumber, lprg);
                this._methodData.FlowProgram = data.FlowProgram;
            }

            // Send the time program
            if (data.TimeProgram != null)
            {
                // The time program goes to the configuration slot returned by ConnectModule.
                LPRG lprg = this.CreateProgram(data.TimeProgram);
                this._cbm.SetProgram(this._cnfNo, lprg);
                this._methodData.TimeProgram = data.TimeProgram;
            }


            // The advanced-gradient flag and the compressibility modes are only copied into
            // _methodData here; none of them is sent to the device by this method.
            this._methodData.UseAdvancedGradientSetting = data.UseAdvancedGradientSetting;
            this._methodData.PumpA_CompressA_Mode = data.PumpA_CompressA_Mode;
            this._methodData.PumpA_CompressB_Mode = data.PumpA_CompressB_Mode;
            this._methodData.PumpA_CompressC_Mode = data.PumpA_CompressC_Mode;
            this._methodData.PumpA_CompressD_Mode = data.PumpA_CompressD_Mode;
            this._methodData.PumpB_CompressA_Mode = data.PumpB_CompressA_Mode;
            this._methodData.PumpB_CompressB_Mode = data.PumpB_CompressB_Mode;
            this._methodData.PumpB_CompressC_Mode = data.PumpB_CompressC_Mode;
            this._methodData.PumpB_CompressD_Mode = data.PumpB_CompressD_Mode;
            this._methodData.PumpC_CompressA_Mode = data.PumpC_CompressA_Mode;
            this._methodData.PumpC_CompressB_Mode = data.PumpC_CompressB_Mode;
            this._methodData.PumpC_CompressC_Mode = data.PumpC_CompressC_Mode;
            this._methodData.PumpC_CompressD_Mode = data.PumpC_CompressD_Mode;

            return true;
        }

        /// <summary>
        /// Only a first module on port A writes purge settings. It reuses the connection's current
        /// auto-purge method when there is one, or creates a new one.
        /// </summary>
        private void SetAutoPurgeParam(MethodData data)
        {
            // パージ設定はPortAコンポーネントのみ行う。
            if (this._configData.ModuleConfigDataList[0].ModulePort != EnumModulePort.A) { return; }

            AutoPurgeMethodData purgeData = this._cbm.AutoPurge.Method;
            if (purgeData == null) { purgeData = new AutoPurgeMethodData(); }

            purgeData.PurgeLine = data.PurgeLine;
            purgeData.PurgeTime = data.PurgeTime;
            purgeData.InitConc = data.InitConcReplacement;
            purgeData.InitConcTime = data.InitConcReplacementTime;

            // The object is assigned back even when it was the existing instance, so a newly
            // created one is stored on the connection.
            this._cbm.AutoPurge.Method = purgeData;
        }

        /// <summary>
        /// Builds the time program. Each of the four channels gets a flow-channel valve type from
        /// the first modules according to OperationMode and port; channels that are not assigned
        /// keep FcvType0. The helper builds the steps, and a stop step is appended.
        /// </summary>
        private LPRG CreateProgram(List<TimeProgramData> data)
        {
            EnumFlowChannelValveType flowA = EnumFlowChannelValveType.FcvType0;
            EnumFlowChannelValveType flowB = EnumFlowChannelValveType.FcvType0;
            EnumFlowChannelValveType flowC = EnumFlowChannelValveType.FcvType0;
            EnumFlowChannelValveType flowD = EnumFlowChannelValveType.FcvType0;

            switch (this._configData.OperationMode)
            {
                case PumpMode.ISO:
                    // ISO sets only the channel that matches the first module's port; any other
                    // port value leaves all four at FcvType0.
                    switch (this._moduleConfigData[0].ModulePort)
                    {
                        case EnumModulePort.A:
                            flowA = this._moduleConfigData[0].FlowChannelValve;
                            break;

                        case EnumModulePort.B:
                            flowB = this._moduleConfigData[0].FlowChannelValve;
                            break;

                        case EnumModulePort.C:
                            flowC = this._moduleConfigData[0].FlowChannelValve;
                            break;

                        case EnumModulePort.D:
                            flowD = this._moduleConfigData[0].FlowChannelValve;
                            break;

                        default:
                            break;
                    }
                    break;

                case PumpMode.BGE:
                    // BGE with its first module on port A fills channels A and B; any other port
                    // fills C and D from modules 0 and 1.
                    if (this._moduleConfigData[0].ModulePort == EnumModulePort.A)
                    {
                        flowA = this._moduleConfigData[0].FlowChannelValve;
                        flowB = this._moduleConfigData[1].FlowChannelValve;
                    }
                    else
                    {
                        flowC = this._moduleConfigData[0].FlowChannelValve;
                        flowD = this._moduleConfigData[1].FlowChannelValve;
                    }
                    break;

                case PumpMode.TGE:
                    // TGE always maps modules 0, 1 and 2 to channels A, B and C, and leaves D at
                    // FcvType0.
                    flowA = this._moduleConfigData[0].FlowChannelValve;
                    flowB = this._moduleConfigData[1].FlowChannelValve;
                    flowC = this._moduleConfigData[2].FlowChannelValve;
                    break;

                case PumpMode.LPGE:
                    // LPGE takes only module 0's valve, for channel A.
                    flowA = this._moduleConfigData[0].FlowChannelValve;
                    break;
            }

            LPRG lprg = LPRGHelper.CreatePumpProgram(data, flowA, flowB, flowC, flowD);

            // The stop step uses _methodData.StopTime converted like the other step times, with
            // StopCode and a value of 0.
            lprg.AddStep(new LprgStep((uint)UnitConverter.MIN2CMIN(this._methodData.StopTime), LPRG.StopCode, 0.0f));

            return lprg;
        }

        protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
        {
            // No preparation is needed, so every run may start.
            return true;
        }

        protected override void OnStartRun()
        {
        }

        /// <summary>
        /// Enables status logging for each aux trace numbered 1 to NumAuxTraces, through the table
        /// for the first module's port. It uses _cbm without a null check.
        /// </summary>
        protected override void OnReadyForRun()
        {
            for (int i = 1; i <= this._traceInfo.NumAuxTraces; i++)
            {
                this._cbm.SetupStatusLog(this.GetStatusLogIndex(i), true);
            }
        }

        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // DeserializeがExceptionを出すときがある。
            XmlSerializer xs = ControlRequest.Serializer;
            // The reader here only serves the CanDeserialize check; the deserialization below
            // reads from a new StringReader over the same text.
            XmlReader cr = XmlReader.Create(new StringReader(xmlRequest));
            if (xs.CanDeserialize(cr) == false)
            {
                // XML whose root does not match the request serializer is rejected with an
                // argument exception.
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            ControlRequest request = xs.Deserialize(new StringReader(xmlRequest)) as ControlRequest;

            // Commands are compared with the enum names as strings. Only GetProperty and
            // SetProperty are handled; any other command yields an UnknownID result string.
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else
            {
                ResultData msgResult = ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);

                return ResponseStringCreator.CreateResultString(request.Command, msgResult);
            }
        }

        #region IUCControlIFTrace member

        protected override int NumMonitorTraces
        {
            // The count comes from trace info, so it changes with config and method updates.
            get { return this._traceInfo.NumMonitorTraces; }
        }
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers are 1-based, so trace 1 reads element 0.
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }
        protected override void GetMonitorTraceData(int traceNumber,
            out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            // The trace number is mapped to a monitor index for the first module's port, and that
            // buffer supplies the data.
            this._cbm.GetMonitorDataBuffer(this.GetMonitorTraceIndex(traceNumber))
                .GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// Chooses the monitor table by the first module's port and reads entry traceNumber - 1.
        /// For example, port C with trace 3 gives INDEX_MONITOR_DPRESS. A port outside A to D
        /// returns -1.
        /// </summary>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            int tableIdx = -1;
            switch (this._configData.ModuleConfigDataList[0].ModulePort)
            {
                case EnumModulePort.A:
                    tableIdx = MONITORTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    tableIdx = MONITORTABLE_B[traceNumber - 1];
                    break;
                case EnumModulePort.C:
                    tableIdx = MONITORTABLE_C[traceNumber - 1];
                    break;
                case EnumModulePort.D:
                    tableIdx = MONITORTABLE_D[traceNumber - 1];
                    break;
            }

            return tableIdx;
        }

        protected override int NumAuxTraces
        {
            // Also drives the loop in OnReadyForRun that enables the status logs.
            get { return this._traceInfo.NumAuxTraces; }
        }

        protected override void GetAuxTraceData(int traceNumber,
            out double[] time, out double[] data, out bool endOfData)
        {
            // Aux traces read the status-log buffer whose index GetStatusLogIndex derives from the
            // trace number.
            this._cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber))
                .GetTraceData(out time, out data, out endOfData);
        }

        /// <summary>
        /// Chooses the status-log table by the first module's port and reads entry traceNumber - 1.
        /// For example, port A with trace 4 gives 14. A port outside A to D returns -1.
        /// </summary>
        private int GetStatusLogIndex(int traceNumber)
        {
            int tableIdx = -1;
            switch (this._configData.ModuleConfigDataList[0].ModulePort)
            {
                case EnumModulePort.A:
                    tableIdx = STLOGTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    tableIdx = STLOGTABLE_B[traceNumber - 1];
                    break;
                case EnumModulePort.C:
                    tableIdx = STLOGTABLE_C[traceNumber - 1];
                    break;
                case EnumModulePort.D:
                    tableIdx = STLOGTABLE_D[traceNumber - 1];
                    break;
            }

            return tableIdx;
        }

        #endregion // IUCControlIFTrace member

        #region IUCControlIFResources member

        protected override IUCResources GetResources(string identifier)
        {
            // A null or empty identifier yields null, the exact "SolventSetting" identifier yields
            // the solvent resources, and every other identifier goes to the base class.
            if (string.IsNullOrEmpty(identifier)) return null;

            if (identifier == "SolventSetting")
            {
                return this._solventSettingResources;
            }

            return base.GetResources(identifier);
        }

        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }
        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }
        protected override IUCResources StatusResources
        {
            get { return this._statusResources; }
        }

        #endregion // IUCControlIFResources member

        #region ICbmModule メンバ

        public void SetCbm(ICbmConnection cbm)
        {
            // Registers the component type, the first module's port number and one unit ID per
            // module. It reads _configData, so config must be set before this call.
            this._cnfNo = cbm.ConnectModule(
                this._configData.Type,
                this._configData.ModuleConfigDataList[0].ModulePortNumber,
                this.GetUnitIDs());
            // A negative configuration number throws an exception that logs and aborts the
            // sequence; _cbm stays unassigned in that case.
            if (this._cnfNo < 0)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    CommonData.Resources.MessageString.IllegalConfig, true);
            }

            // The connection is stored and the events are hooked only after registration succeeds.
            this._cbm = cbm;
            this._cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(OnCbmCommError);
            this._cbm.PressureUnitChanged += new PressureUnitChangedEventHandler(UpdatePressureUnit);
            this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(UpdateStatusData);


            // System-check values and monitor buffering are sent once the connection is stored,
            // since both write through _cbm.
            this.SetSystemCheckParameters();
            this.SetupMonitorTrace();
        }

        public bool IsSyscon
        {
            // A pump component always reports false here.
            get { return false; }
        }

        public string Address
        {
            get
            {
                // Address, SubAddress and ConnectionType each return null when no config or no
                // connection info is loaded.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Address;
                }
                return null;
            }
        }
        public string SubAddress
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }
                return null;
            }
        }
        public string ConnectionType
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Type;
                }
                return null;
            }
        }
        public bool DemoMode
        {
            get
            {
                // Without config, demo mode counts as off.
                if (this._configData == null) { return false; }
                return this._configData.DemoMode;
            }
        }

        #endregion // ICbmModule メンバ

        #region CBM

        /// <summary>
        /// Any communication error takes the device offline; the error code is not inspected.
        /// </summary>
        private void OnCbmCommError(int code)
        {
            // CBM-20Aと通信できないとき、代替処理を行う。
            this.OfflineDevice();
        }

        private void UpdateStatusData()
        {
            // Monitor events are ignored until the device is initialized, so states are not
            // reported before setup completes.
            if (this.DeviceInitialized == false) { return; }

            // 正常に通信できていればOnline
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            // Every monitor update that arrives marks the device online and ready before the
            // status bits are checked.
            this.DeviceReadyState = EDeviceReadyStates.eReady;

            uint status1 = this._cbm.Mon.GetUI4(IDX_MON_STATUS1);

            // Both states come from the one status word: a set error bit gives eError, otherwise
            // eNoError, and a set run bit gives eRRun, otherwise eRIdle.
            this.DeviceErrorState = ((status1 & Calvetix.LCDriver.CbmNet.LMON.STATUS1_ERROR) != 0)
                ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            this.DeviceRunState = ((status1 & Calvetix.LCDriver.CbmNet.LMON.STATUS1_RUN) != 0)
                ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            // The status params copy the monitor values into _statusData, which the status
            // resources read as their data source.
            this._statusParams.UpdateValues(this._statusData, this._cbm);

            // The key lock is taken from the connection on every update; SetMethodProperty refuses
            // writes while it is set.
            this._statusData.KeyLock = this._cbm.KeyLock;
        }

        /// <summary>
        /// Stores the new unit. Descriptions are refreshed only if they are already loaded;
        /// otherwise the next OnConfigDataChanged loads them with the stored unit.
        /// </summary>
        private void UpdatePressureUnit(EnumPressureUnitType unit)
        {
            this._pressureUnit = unit;
            if (this._statusManager.DescriptionLoaded)
            {
                for (int i = 0; i < this._statusManager.ModuleCount; i++)
                {
                    // Property手決定型のUpdatePropertyDescription()のみ再呼出し
                    this._moduleStatusManager[i].PressureUnitType = unit;
                    this._moduleStatusManager[i].UpdatePropertyDescription();
                }
                this._statusManager.UpdatePropertyDescription();
            }
        }

        #endregion // CBM


        /// <summary>
        /// Only the property ID matters for the check; the new value is not inspected here.
        /// </summary>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            return this.CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// A property is available only if the method params can build an LC parameter for it from
        /// _methodData. "UseCompressibilitySetting" is checked through its A variant, so it counts
        /// as available whenever module A's parameter exists.
        /// </summary>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {   
            //レイテンシ低減対応
            if (id == "UseCompressibilitySetting")
            {
                if (this._methodParams.GetLCParam("UseCompressibilitySettingA", this._methodData) == null)
                {
                    return RCResourceResult.Unavailable;
                }
            }
            else
            {
                if (this._methodParams.GetLCParam(id, this._methodData) == null)
                {
                    return RCResourceResult.Unavailable;
                }
            }

            return RCResourceResult.OK;
        }

        /// <summary>
        /// Refuses the write when not connected, and denies it while the key lock is set. The edit
        /// is made on a clone, so _methodData stays unchanged if SetValue fails or no parameter can
        /// be built.
        /// </summary>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            if (this._cbm == null || this._cbm.Connected == false) { return RCResourceResult.Unavailable; }
            if (this._cbm.KeyLock == true) { return RCResourceResult.AccessDenied; }

            MethodData clone = (MethodData)this._methodData.Clone();

            // The description and previous value are taken before the change, because the audit
            // log needs the old value.
            IUCKeyIdentification desc = this._methodManager.GetDescription(value.ID);
            IUCKeyValue prevValue;
            
            this._methodManager.GetValue(clone, value.ID, out prevValue);

            IUCResourceResult result = this._methodManager.SetValue(clone, value);

            if (result.ResourceResult != EResourceResult.OK) { return result; }

            List<LCPAR> lp = new List<LCPAR>();

            //レイテンシ低減対応
            if (value.ID == "UseCompressibilitySetting")
            {
                LCPAR par = this._methodParams.GetLCParam("UseCompressibilitySettingA", clone);
                if (par == null) { return RCResourceResult.Unavailable; }
                lp.Add(par);

                par = this._methodParams.GetLCParam("UseCompressibilitySettingB", clone);
                if (par != null) { lp.Add(par); }

                par = this._methodParams.GetLCParam("UseCompressibilitySettingC", clone);
                if (par != null) { lp.Add(par); }
            }
            else
            {
                LCPAR par = this._methodParams.GetLCParam(value.ID, clone);
                if (par == null) { return RCResourceResult.Unavailable; }
                lp.Add(par);
            }

            // Only the parameters in lp are sent and copied back into _methodData; other fields
            // changed on the clone are discarded.
            this._cbm.SetParameters(lp);
            this._methodParams.SetLCParams(this._methodData, lp);

            // The audit entry carries both the localized label and the invariant-culture label.
            if (NeedsOutoputAuditLog(value.ID))
            {
                this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), desc, prevValue, value);
            }

            return RCResourceResult.OK;
        }

        /// <summary>
        /// Ignores the ID: it returns true only when the connection is up and the system is ready
        /// for run, so edits made while not ready are not logged.
        /// </summary>
        private bool NeedsOutoputAuditLog(string id)
        {
            // PVがないかどうか
            if (this._cbm.Connected == false) { return false; }

            if (this._statusData.SystemIsReadyForRun) { return true; }

            return false;
        }

        /// <summary>
        /// ISO, LPGE and any unlisted type give 1 module, BGE gives 2 and TGE gives 3.
        /// </summary>
        private int GetModuleCount(EnumComponentID id)
        {
            switch (id)
            {
                case EnumComponentID.ISO:
                case EnumComponentID.LPGE:
                default:
                    return 1;
                case EnumComponentID.BGE:
                    return 2;
                case EnumComponentID.TGE:
                    return 3;
            }
        }

        /// <summary>
        /// Collects one unit ID per module, in module order; the config list must hold at least
        /// GetModuleCount entries.
        /// </summary>
        private string[] GetUnitIDs()
        {
            int module = this.GetModuleCount(this._configData.Type);
            List<string> list = new List<string>();

            for (int i = 0; i < module; ++i)
            {
                list.Add(this._configData.ModuleConfigDataList[i].UnitID);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Builds the flow program in two passes. The first marks a channel as used when its table
        /// code is set and any row differs from the initial value; the second emits steps per row
        /// for the used channels only, then appends the stop step. Example: BGE on port A has the
        /// table Flow 4, BConc 5, BCurv 8; if only PercentB changes, each row yields one step with
        /// code 5.
        /// </summary>
        private LPRG CreateProgram(List<FlowProgramData> flowProgram, FlowProgramData initialValue)
        {
            LPRG lprg = new LPRG();

            // 機能表
            FlowProgramFunc funcA = this.GetFlowProgramFunc();

            // 装置別のコード利用状況
            FlowProgramFunc funcB = new FlowProgramFunc();
            foreach (FlowProgramData data in flowProgram)
            {
                // Once a channel is marked it stays marked, so one differing row is enough.
                if (funcA.Flow != 255
                    && funcB.Flow == 255
                    && data.Flow != initialValue.Flow)
                { funcB.Flow = funcA.Flow; }

                if (funcA.BConc != 255
                    && funcB.BConc == 255
                    && data.PercentB != initialValue.PercentB)
                { funcB.BConc = funcA.BConc; }

                if (funcA.CConc != 255
                    && funcB.CConc == 255
                    && data.PercentC != initialValue.PercentC)
                { funcB.CConc = funcA.CConc; }

                if (funcA.DConc != 255
                    && funcB.DConc == 255
                    && data.PercentD != initialValue.PercentD)
                { funcB.DConc = funcA.DConc; }

                if (funcA.BCurv != 255
                    && funcB.BCurv == 255
                    && data.CurveB != initialValue.CurveB)
                { funcB.BCurv = funcA.BCurv; }

                if (funcA.CCurv != 255
                    && funcB.CCurv == 255
                    && data.CurveC != initialValue.CurveC)
                { funcB.CCurv = funcA.CCurv; }

                if (funcA.DCurv != 255
                    && funcB.DCurv == 255
                    && data.CurveD != initialValue.CurveD)
                { funcB.DCurv = funcA.DCurv; }
            }

            // If no row differed for any channel, this loop adds nothing and the program holds
            // only the stop step.
            foreach (FlowProgramData data in flowProgram)
            {
                List<LprgStep> steps = CreateProgramStep(funcB, data);
                if (steps != null)
                {
                    foreach (LprgStep step in steps)
                    {
                        lprg.AddStep(step);
                    }
                }
            }

            // Add the stop code
            lprg.AddStep(new LprgStep((uint)UnitConverter.MIN2CMIN(this._methodData.StopTime), LPRG.StopCode, 0.0f));

            return lprg;
        }

        /// <summary>
        /// All steps of one row share the row's time, converted from minutes. The order is Flow,
        /// BConc, BCurv, CConc, CCurv, DConc, DCurv, and each value is cast to float.
        /// </summary>
        private List<LprgStep> CreateProgramStep(FlowProgramFunc func, FlowProgramData data)
        {
            List<LprgStep> steps = new List<LprgStep>();
            uint time = (uint)UnitConverter.MIN2CMIN(data.Time);

            if (func.Flow != 255)
            {
                steps.Add(new LprgStep(time, func.Flow, (float)data.Flow));
            }

            if (func.BConc != 255)
            {
                steps.Add(new LprgStep(time, func.BConc, (float)data.PercentB));
            }

            if (func.BCurv != 255)
            {
                steps.Add(new LprgStep(time, func.BCurv, (float)data.CurveB));
            }

            if (func.CConc != 255)
            {
                steps.Add(new LprgStep(time, func.CConc, (float)data.PercentC));
            }

            if (func.CCurv != 255)
            {
                steps.Add(new LprgStep(time, func.CCurv, (float)data.CurveC));
            }

            if (func.DConc != 255)
            {
                steps.Add(new LprgStep(time, func.DConc, (float)data.PercentD));
            }

            if (func.DCurv != 255)
            {
                steps.Add(new LprgStep(time, func.DCurv, (float)data.CurveD));
            }

            return steps;
        }

        /// <summary>
        /// 流路プログラム機能アクセス用コード返却
        /// </summary>
        /// <returns>流路プログラム機能アクセス用コード</returns>
        private FlowProgramFunc GetFlowProgramFunc()
        {
            // Code table chosen by type and first-module port. ISO sets only Flow, by port; BGE
            // sets Flow, BConc and BCurv for port A or C; TGE adds the C channel; LPGE sets all
            // seven. A BGE module on port B or D leaves every field at 255, so its flow program
            // gets no steps.
            FlowProgramFunc func = new FlowProgramFunc();
            switch (this._configData.Type)
            {
                case EnumComponentID.ISO:
                    if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        func.Flow = 0;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.B)
                    {
                        func.Flow = 1;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        func.Flow = 2;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.D)
                    {
                        func.Flow = 3;
                    }
                    break;
                case EnumComponentID.BGE:
                    if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        func.Flow = 4;
                        func.BConc = 5;
                        func.BCurv = 8;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        func.Flow = 15;
                        func.BConc = 106;
                        func.BCurv = 109;
                    }
                    break;
                case EnumComponentID.TGE:
                    func.Flow = 4;
                    func.BConc = 5;
                    func.CConc = 6;
                    func.BCurv = 8;
                    func.CCurv = 9;
                    break;
                case EnumComponentID.LPGE:
                    func.Flow = 4;
                    func.BConc = 5;
                    func.CConc = 6;
                    func.DConc = 7;
                    func.BCurv = 8;
                    func.CCurv = 9;
                    func.DCurv = 10;
                    break;
            }

            return func;
        }

        /// <summary>
        /// システムチェックパラメータ設定
        /// </summary>
        private void SetSystemCheckParameters()
        {
            // Sends each channel's total-delivered-volume check value, cast to uint. ISO writes
            // the channel of its port; BGE writes A and B from port A or C and D from port C; TGE
            // writes A, B and C; LPGE writes A.
            switch (this._configData.Type)
            {
                case EnumComponentID.ISO:
                    if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        this._cbm.ChkPar.ATDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.B)
                    {
                        this._cbm.ChkPar.BTDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        this._cbm.ChkPar.CTDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.D)
                    {
                        this._cbm.ChkPar.DTDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    }
                    break;
                case EnumComponentID.BGE:
                    if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                    {
                        this._cbm.ChkPar.ATDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                        this._cbm.ChkPar.BTDLVL = (uint)this._configData.ModuleConfigDataList[1].SystemCheck_TotalDeliveredVolume;
                    }
                    else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                    {
                        this._cbm.ChkPar.CTDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                        this._cbm.ChkPar.DTDLVL = (uint)this._configData.ModuleConfigDataList[1].SystemCheck_TotalDeliveredVolume;
                    }
                    break;
                case EnumComponentID.TGE:
                    this._cbm.ChkPar.ATDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    this._cbm.ChkPar.BTDLVL = (uint)this._configData.ModuleConfigDataList[1].SystemCheck_TotalDeliveredVolume;
                    this._cbm.ChkPar.CTDLVL = (uint)this._configData.ModuleConfigDataList[2].SystemCheck_TotalDeliveredVolume;
                    break;
                case EnumComponentID.LPGE:
                    this._cbm.ChkPar.ATDLVL = (uint)this._configData.ModuleConfigDataList[0].SystemCheck_TotalDeliveredVolume;
                    break;
            }
        }

        #region Direct Control

        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // The resource ID is ignored. The property must pass the availability check and then
            // goes through the same write path as a method-resource edit.
            IUCResourceResult result = this.CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK) { return result; }

            return this.SetMethodProperty(value);
        }

        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID,
            out IUCKeyValue value)
        {
            // Only the "method" resource can be read; any other ID returns null with Unavailable.
            if (resourceID != "method")
            {
                value = null;
                return RCResourceResult.Unavailable;
            }

            IUCResourceResult result = this.CheckMethodPropertyAvailable(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }

            // The value is read from _methodData, which mirrors the last parameters sent, rather
            // than queried from the device.
            return this._methodManager.GetValue(this._methodData, propertyID, out value);
        }

        #endregion // Direct Control

        #region OnGetAuditLogData

        /// <summary>
        /// Localized label for the audit log, chosen by the system pump mode and this component's
        /// type. ISO mode adds 1 to the port number; BGE mode gives an ISO component its port
        /// number minus 1; TGE mode subtracts 2; LPGE mode uses the port number as is. Example: ISO
        /// mode with port number 1 gives tab 2, which is formatted with TabLabelFormat.
        /// </summary>
        private string GetLabel()
        {
            string label = string.Empty;
            int tabNumber = 1;

            switch (this._configData.SystemPumpMode)
            {
                case PumpMode.ISO:
                    tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber + 1;
                    // Tab 1 shows the bare component name; any other tab number goes through the
                    // format string.
                    if (tabNumber == 1)
                    {
                        label = CommonData.Resources.ComponentName.ISO;
                    }
                    else
                    {
                        label = string.Format(Properties.Resources.TabLabelFormat, CommonData.Resources.ComponentName.ISO, tabNumber);
                    }
                    break;
                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    // A BGE component is tab 1 on port A and tab 2 on port C. On other ports the
                    // default of 1 is kept, so the bare name is shown.
                    if (this._configData.Type == EnumComponentID.BGE)
                    {
                        if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        {
                            tabNumber = 1;
                        }
                        else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                        {
                            tabNumber = 2;
                        }

                        if (tabNumber == 1)
                        {
                            label = CommonData.Resources.ComponentName.BGE;
                        }
                        else
                        {
                            label = string.Format(Properties.Resources.TabLabelFormat, CommonData.Resources.ComponentName.BGE, tabNumber);
                        }
                    }
                    else if (this._configData.Type == EnumComponentID.ISO)
                    {
                        tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber - 1;
                        label = string.Format(Properties.Resources.TabLabelFormat, CommonData.Resources.ComponentName.ISO, tabNumber);
                    }
                    break;
                case PumpMode.TGE:
                    if (this._configData.Type == EnumComponentID.TGE)
                    {
                        label = CommonData.Resources.ComponentName.TGE;
                    }
                    else if (this._configData.Type == EnumComponentID.ISO)
                    {
                        tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber - 2;
                        label = string.Format(Properties.Resources.TabLabelFormat, CommonData.Resources.ComponentName.ISO, tabNumber);
                    }
                    break;
                case PumpMode.LPGE:
                    if (this._configData.Type == EnumComponentID.LPGE)
                    {
                        // An LC30AD model without a solenoid valve is labelled QGE; every other
                        // LPGE setup is labelled LPGE.
                        if (this._configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD
                            && this._configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.None)
                        {
                            label = CommonData.Resources.ComponentName.QGE;
                        }
                        else
                        {
                            label = CommonData.Resources.ComponentName.LPGE;
                        }
                    }
                    else if (this._configData.Type == EnumComponentID.ISO)
                    {
                        tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber;
                        label = string.Format(Properties.Resources.TabLabelFormat, CommonData.Resources.ComponentName.ISO, tabNumber);
                    }
                    break;
            }

            return label;
        }

        /// <summary>
        /// Same rules as GetLabel, but the format and names come from the resources in the
        /// invariant culture, so the audit log also holds a label that does not depend on the UI
        /// language.
        /// </summary>
        private string GetEnLabel()
        {
            string label = string.Empty;
            int tabNumber = 1;
            string tabLabelFormat = Properties.Resources.ResourceManager.GetString("TabLabelFormat",
                System.Globalization.CultureInfo.InvariantCulture);
            string iso = CommonData.Resources.ComponentName.ResourceManager.GetString("ISO",
                System.Globalization.CultureInfo.InvariantCulture);
            string bge = CommonData.Resources.ComponentName.ResourceManager.GetString("BGE",
                System.Globalization.CultureInfo.InvariantCulture);

            switch (this._configData.SystemPumpMode)
            {
                case PumpMode.ISO:
                    tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber + 1;
                    if (tabNumber == 1)
                    {
                        label = iso;
                    }
                    else
                    {
                        label = string.Format(tabLabelFormat, iso, tabNumber);
                    }
                    break;
                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    if (this._configData.Type == EnumComponentID.BGE)
                    {
                        if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
                        {
                            tabNumber = 1;
                        }
                        else if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
                        {
                            tabNumber = 2;
                        }

                        if (tabNumber == 1)
                        {
                            label = bge;
                        }
                        else
                        {
                            label = string.Format(tabLabelFormat, bge, tabNumber);
                        }
                    }
                    else if (this._configData.Type == EnumComponentID.ISO)
                    {
                        tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber - 1;
                        label = string.Format(tabLabelFormat, iso, tabNumber);
                    }
                    break;
                case PumpMode.TGE:
                    if (this._configData.Type == EnumComponentID.TGE)
                    {
                        label = CommonData.Resources.ComponentName.ResourceManager.GetString("TGE",
                            System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (this._configData.Type == EnumComponentID.ISO)
                    {
                        tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber - 2;
                        label = string.Format(tabLabelFormat, iso, tabNumber);
                    }
                    break;
                case PumpMode.LPGE:
                    if (this._configData.Type == EnumComponentID.LPGE)
                    {
                        if (this._configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD
                            && this._configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.None)
                        {
                            label = CommonData.Resources.ComponentName.ResourceManager.GetString("QGE",
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            label = CommonData.Resources.ComponentName.ResourceManager.GetString("LPGE",
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else if (this._configData.Type == EnumComponentID.ISO)
                    {
                        tabNumber = this._configData.ModuleConfigDataList[0].ModulePortNumber;
                        label = string.Format(tabLabelFormat, iso, tabNumber);
                    }
                    break;
            }

            return label;
        }

        #endregion

        #region XmlSerializer override

        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Each data kind uses the static serializer of its own class.
            return ConfigData.Serializer;
        }
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        #endregion // XmlSerializer override
    }
}
