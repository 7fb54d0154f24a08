using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.HS20.Driver.DDKCommands;
using Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty;
using Calvetix.ChromeleonGCDriver.HS20MethodOperator;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// Creates UI property of Chromeleon for HS20
    /// </summary>
    public partial class HS20CustomPropertyFactory
    {
        #region Configuration

        /// <summary>
        /// Resource Key for UC of PressureUnit
        /// </summary>
        private const string PropertyNamePressureUnit = "PressureUnit";
        /// <summary>
        /// Resource Key for UC of Leak Test Threshold Type(value/percent)
        /// </summary>
        private const string RCNamePressThresholdType = "PressThresholdType";
        /// <summary>
        /// Resource Key for UC of PressThresholdValue
        /// </summary>
        private const string RCNamePressThresholdValue = "PressThresholdValue";
        /// <summary>
        /// Resource Key for UC of Leak Threshold Percent
        /// </summary>
        private const string RCNamePressThresholdPercent = "PressThresholdPercent";
        /// <summary>
        /// DDK Key for Leak Test's Threshold Value
        /// </summary>
        private const string DDKNameLeakTestThreshold = "LeakTestThreshold";
        /// <summary>
        /// Resource Key for UC of Needle Test Threshold Type(value/percent)
        /// </summary>
        private const string RCNameNeedleThresholdType = "NeedleThresholdType";
        /// <summary>
        /// Resource Key for UC of NeedleThresholdValue
        /// </summary>
        private const string RCNameNeedleThresholdValue = "NeedleThresholdValue";
        /// <summary>
        /// Resource Key for UC of Needle Threshold Percent
        /// </summary>
        private const string RCNameNeedleThresholdPercent = "NeedleThresholdPercent";
        /// <summary>
        /// DDK Key for Needle Test's Threshold Value
        /// </summary>
        private const string DDKNameNeedleTestThreshold = "NeedleTestThreshold";
        /// <summary>
        /// Resource Key for UC of "Threshold Type" combo field key's value "Value"
        /// </summary>
        private const string ThresholdTypeValue = "Value";
        /// <summary>
        /// Resource Key for UC of EnableOverlapInjection
        /// </summary>
        private const string RCNameEnableOverlapInjection = "EnableOverlapInjection";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigGCReady = "HS20BatchConfig_GCReady";
        /// <summary>
        /// Resource Key for Overlap Injection Use(MethodSide)
        /// </summary>
        private const string RCNameMethodGCReady = "BatchData_GCReady";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigGCReadyExtendTime = "HS20BatchConfig_GCReadyExtendTime";
        /// <summary>
        /// Resource Key for Overlap Injection Use(MethodSide)
        /// </summary>
        private const string RCNameMethodGCReadyExtendTime = "BatchData_GCReadyExtendTime";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigSystemReady = "HS20BatchConfig_SystemReady";
        /// <summary>
        /// Resource Key for Overlap Injection Use(Methodside)
        /// </summary>
        private const string RCNameMethodSystemReady = "BatchData_SystemReady";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigSystemReadyExtendTime = "HS20BatchConfig_SystemReadyExtendTime";
        /// <summary>
        /// Resource Key for Overlap Injection Use(MethodSide)
        /// </summary>
        private const string RCNameMethodSystemReadyExtendTime = "BatchData_SystemReadyExtendTime";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigTrapCoolingReady = "HS20BatchConfig_TrapCoolingReady";
        /// <summary>
        /// Resource Key for Overlap Injection Use(MethodSide)
        /// </summary>
        private const string RCNameMethodTrapCoolingReady = "BatchData_TrapCoolingReady";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigTrapReadyExtendTime = "HS20BatchConfig_TrapReadyExtendTime";
        /// <summary>
        /// Resource Key for Overlap Injection Use(MethodSide)
        /// </summary>
        private const string RCNameMethodTrapReadyExtendTime = "BatchData_TrapReadyExtendTime";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigNeedleCheck = "HS20BatchConfig_NeedleCheck";
        /// <summary>
        /// Resource Key or Overlap Injection Use(MethodSide)
        /// </summary>
        private const string RCNameMethodNeedleCheck = "BatchData_NeedleCheck";
        /// <summary>
        /// Resource Key for Overlap Injection Use
        /// </summary>
        private const string RCNameConfigPressureProfileErrorAction = "HS20BatchConfig_PressureProfileErrorAction";
        /// <summary>
        /// Resource Key for Overlap Injection Use(MethodSide)
        /// </summary>
        private const string RCNameMethodPressureProfileErrorAction = "BatchData_PressureProfileErrorAction";

        /// <summary>
        /// DDK Key for Overlap Injection Use
        /// </summary>
        private const string DDKNameGCReadyCheck = "GCReadyCheck";
        /// <summary>
        /// DDK Key for Overlap Injection Use
        /// </summary>
        private const string DDKNameGCReadyLimit = "GCReadyLimit";
        /// <summary>
        /// DDK Key for Overlap Injection Use
        /// </summary>
        private const string DDKNameSystemReadyCheck = "SystemReadyCheck";
        /// <summary>
        /// DDK Key for Overlap Injection Use
        /// </summary>
        private const string DDKNameSystemReadyLimit = "SystemReadyLimit";
        /// <summary>
        /// DDK Key for Overlap Injection Use
        /// </summary>
        private const string DDKNameTrapCoolingReadyCheck = "TrapCoolingReadyCheck";
        /// <summary>
        /// DDK Key for Overlap Injection Use
        /// </summary>
        private const string DDKNameTrapCoolingReadyLimit = "TrapCoolingReadyLimit";
        /// <summary>
        /// DDK Key for Overlap Injection Use
        /// </summary>
        private const string DDKNameNeedleCheck = "NeedleCheck";
        /// <summary>
        /// DDK Key for Overlap Injection Use(Same for method value)
        /// </summary>
        private const string DDKNameLeakCheckErrorAction = "LeakCheckErrorAction";
        #endregion

        #region Status
        /// <summary>
        /// DDK Key for Status type
        /// </summary>
        private const string DDKNameStatusType = "StatusType";
        /// <summary>
        /// Resource Key for UC of Status Property's Key
        /// </summary>
        private const string RCNameStatusSummary = "HS20StatusSummary";
        /// <summary>
        /// DDK Key for Status Message type
        /// </summary>
        private const string DDKNameStatusMessage = "StatusMessage";
        /// <summary>
        /// Resource Key for UC of Vial Status Property's Key name
        /// </summary>
        private const string RCNameVialStatusCollection = "VialStatusCollection";
        /// <summary>
        /// DDK Key 's prefix for Vial Names
        /// </summary>
        private const string DDKNameVialPrefix = "Vial";

        private readonly List<string> RCTransportStatusKeys = new List<string>() { "TransportStatus_ElementID", "TransportStatus_BatchLineNo", "TransportStatus_ActionPhase", "TransportStatus_InjectionPhase", "TransportStatus_AgitateRunTime", "TransportStatus_OvenEquilTime" ,"TransportStatus_OvenEquilExtendedReason"};
        private readonly List<string> RCInjectorStatusKeys = new List<string>() { "InjectorStatus_ElementID", "InjectorStatus_BatchLineNo", "InjectorStatus_ActionPhase", "InjectorStatus_InjectionPhase", "InjectorStatus_AgitateRunTime", "InjectorStatus_OvenEquilTime", "InjectorStatus_OvenEquilExtendedReason" };

        private const string DDKNameTransportPrefix = "Transport";
        private const string DDKNameInjectorPrefix = "Injector";

        /// <summary>
        /// DDK Key 's suffix for Status
        /// </summary>
        private const string DDKNameStatusSuffix = "_Status";
        /// <summary>
        /// DDK Key 's suffix for Status String
        /// </summary>
        private const string DDKNameStatusStringSuffix = "_StatusMessage";
        /// <summary>
        /// DDK Key 's suffix for VailNo
        /// </summary>
        private const string DDKNameVialNoSuffix = "_No";
        /// <summary>
        /// DDK Key 's suffix for Status time
        /// </summary>
        private const string DDKNameStatusTimeSuffix = "_WaitTime";
        /// <summary>
        /// DDK key for Heater Status
        /// </summary>
        private const string DDKNameOvenTempCtrl = "OvenTempCtrl";
        /// <summary>
        /// Resource Key fro Heater state
        /// </summary>
        private const string RCNameHeaterState = "HeaterState";
        /// <summary>
        /// Resource key's command for Heater status 
        /// </summary>
        private const string RCCommandHeaterOn = "HeaterOn";

        #endregion

        #region Temperature
        private const string DDkStructNameTrapEquilibTemp = "TrapEquilibTemp";
        /// <summary>
        /// Resource Key fro Trap temperature
        /// </summary>
        private const string RCNameTrapTempSettings = "TrapTempSettings";
        /// <summary>
        /// Resource key's command for trap wait temperature
        /// </summary>
        private const string RCCommandSetTrapWaitTemp = "SetTrapWaitTemp";

        /// <summary>
        /// DDK key for Oven Temperature
        /// </summary>
        private const string DDkStructNameOvenTemperature = "OvenTemperature";
        /// <summary>
        /// Resource Key for Oven temperature
        /// </summary>
        private const string RCNameOvenTemperature = "OvenTempSettings";
        /// <summary>
        /// Resource key's command for oven temperature
        /// </summary>
        private const string RCCommandOvenTemperature = "SetOvenTemp";

        /// <summary>
        /// DDK key for Sample Line Temperature
        /// </summary>
        private const string DDkStructNameSampleLineTemp = "SampleLineTemp";
        /// <summary>
        /// Resource Key for Valve temperature
        /// </summary>
        private const string RCNameValveTempSettings = "ValveTempSettings";
        /// <summary>
        /// Resource key's name for Valve temperature of method property
        /// </summary>
        private const string RCNameValveTempSetting_METHOD = "ValveTemp";
        /// <summary>
        /// Resource key's command for valve temperature
        /// </summary>
        private const string RCCommandSetValveTemp = "SetValveTemp";

        /// <summary>
        /// DDK key for Transfer Line Temperature
        /// </summary>
        private const string DDkStructNameTransferLineTemp = "TransferLineTemp";
        /// <summary>
        /// Resource Key for TransferLine temperature
        /// </summary>
        private const string RCNameTransferLineTemp = "TransferLineTemp";
        /// <summary>
        /// Resource Key fro TransferLine temperature status
        /// </summary>
        private const string RCNameTransferLineTempSettings = "TransferLineTempSettings";
        /// <summary>
        /// Resource key's command for TransferLine Temperature
        /// </summary>
        private const string RCCommandSetTransferLineTemp = "SetTransferLineTemp";
        #endregion

        #region Valve
        /// <summary>
        /// DDK Key for V1 Valve
        /// </summary>
        private const string DDkNameSwitchingValveV1 = "SwitchingValveV1";
        /// <summary>
        /// Resource Key's prefix for V1 Valve's Position
        /// </summary>
        private const string RCNameSixValveV1Position = "SixValveV1Position";
        /// <summary>
        /// Resource key's command for Switching Valve
        /// </summary>
        private const string RCCommandSetValveV1 = "SetValveOnOff_V1";

        /// <summary>
        /// DDK Key for V2 Valve
        /// </summary>
        private const string DDkNameSwitchingValveV2 = "SwitchingValveV2";
        /// <summary>
        /// Resource Key's prefix for V2 Valve's Position
        /// </summary>
        private const string RCNameSixValveV2Position = "SixValveV2Position";
        /// <summary>
        /// Resource key's command for Switching Valve
        /// </summary>
        private const string RCCommandSetValveV2 = "SetValveOnOff_V2";

        /// <summary>
        /// DDK Key for SV1 valve
        /// </summary>
        private const string DDkNameVentValveSV1 = "VentValveSV1";
        /// <summary>
        /// Resource Key's prefix for SV1 Valve's Position
        /// </summary>
        private const string RCNameVentValveSV1Position = "VentValveSV1Position";
        /// <summary>
        /// Resource key's command for Switching Valve
        /// </summary>
        private const string RCCommandSetValveSV1 = "SetValveOnOff_SV1";

        /// <summary>
        /// DDK Key for SV2 valve
        /// </summary>
        private const string DDkNamePressureValveSV2 = "PressureValveSV2";
        /// <summary>
        /// Resource Key's prefix for SV2 Valve's Position
        /// </summary>
        private const string RCNamePressureValveSV2Position = "PressureValveSV2Position";
        /// <summary>
        /// Resource key's command for Switching Valve
        /// </summary>
        private const string RCCommandSetValveSV2 = "SetValveOnOff_SV2";

        /// <summary>
        /// DDK Key for SV3 valve
        /// </summary>
        private const string DDkNamePurgeValveSV3 = "PurgeValveSV3";
        /// <summary>
        /// Resource Key's prefix for SV3 Valve's Position
        /// </summary>
        private const string RCNamePurgeValveSV3Position = "PurgeValveSV3Position";
        /// <summary>
        /// Resource key's command for Switching Valve
        /// </summary>
        private const string RCCommandSetValveSV3 = "SetValveOnOff_SV3";
        #endregion

        #region Consumable reset
        /// <summary>
        /// DDK Key for resetting switching valve
        /// </summary>
        private const string DDKNameResetSwitchingValve = "ResetSwitchingValve";
        /// <summary>
        /// Resource Key of resetng valve
        /// </summary>
        private const string RCNameResetValve = "ResetValve";
        /// <summary>
        /// DDK key for resetting analysis count
        /// </summary>
        private const string DDKNameResetAnalysisCount = "ResetAnalysisCount";
        /// <summary>
        /// Resource Key for reset Injection consumables
        /// </summary>
        private const string RCNameResetInjection = "ResetConsumables_Injection";
        /// <summary>
        /// DDK key for reset V1 used count
        /// </summary>
        private const string DDKNameResetV1Used = "ResetV1Used";
        /// <summary>
        /// Resource Key of reset consumables
        /// </summary>
        private const string RCNameResetV1 = "ResetConsumables_V1";
        /// <summary>
        /// DDK key for reset V2 used count
        /// </summary>
        private const string DDKNameResetV2Used = "ResetV2Used";
        /// <summary>
        /// Resource Key for reset V2 consumables
        /// </summary>
        private const string RCNameResetV2 = "ResetConsumables_V2";
        /// <summary>
        /// DDK key for reset Needle used count
        /// </summary>
        private const string DDKNameResetNeedleUsed = "ResetNeedleUsed";
        /// <summary>
        /// Resource Key for reset Needle consumables
        /// </summary>
        private const string RCNameResetNeedle = "ResetConsumables_Needle";
        /// <summary>
        /// DDK key for reset Loop Unit used count
        /// </summary>
        private const string DDKNameResetLoopUnitUsed = "ResetLoopUnitUsed";
        /// <summary>
        /// Resource Key for reset Loop Unit consumables
        /// </summary>
        private const string RCNameResetLoop = "ResetConsumables_Loop";
        /// <summary>
        /// DDK key for reset Trap Unit used count
        /// </summary>
        private const string DDKNameResetTrapUnitUsed = "ResetTrapUnitUsed";
        /// <summary>
        /// Resource Key for reset trap unit consumables
        /// </summary>
        private const string RCNameResetTrap = "ResetConsumables_Trap";
        /// <summary>
        /// DDK key for reset SV1 used count
        /// </summary>
        private const string DDKNameResetSV1Used = "ResetSV1Used";
        /// <summary>
        /// Resource Key for reset SV1 consumables
        /// </summary>
        private const string RCNameResetSV1 = "ResetConsumables_SV1";
        /// <summary>
        /// DDK key for reset SV2 used count
        /// </summary>
        private const string DDKNameResetSV2Used = "ResetSV2Used";
        /// <summary>
        /// Resource Key for reset SV2 consumables
        /// </summary>
        private const string RCNameResetSV2 = "ResetConsumables_SV2";
        /// <summary>
        /// DDK key for reset SV3 used count
        /// </summary>
        private const string DDKNameResetSV3Used = "ResetSV3Used";
        /// <summary>
        /// Resource Key for reset SV3 consumables
        /// </summary>
        private const string RCNameResetSV3 = "ResetConsumables_SV3";
        #endregion

        #region Flow / Pressure
        /// <summary>
        /// DDK Key for Pressure's Pressurize gas
        /// </summary>
        private const string DDKNamePressurizeGasPressure = "PressurizeGasPressure";
        /// <summary>
        /// Resource Key of Pressure's VentGas
        /// </summary>
        private const string RCNameVentGasPressure = "VentGasPressure";
        /// <summary>
        /// Property Name of Pressure's DryPurge
        /// </summary>
        private const string PropertyNameDryPurgeGasPressure = "DryPurgeGasPressure";

        private const string PRESSURE_UNIT_PSI = "psi";
        private const double PRESSURE_PSI_MAX = 140.0;

        /// <summary>
        /// Model type name of the trap model
        /// </summary>
        private const string MODEL_TYPE_TRAP = "Trap";
        /// <summary>
        /// Resource Key for the model type
        /// </summary>
        private const string RCNameModelType = "ModelType";

        /// <summary>
        /// UC IDs whose properties this factory builds itself, so generic creation skips them.
        /// </summary>
        private readonly List<string> IsCustomPropertyUCID = new List<string>()
        {
            "TrapEquilibriumTemperature",
            RCNameMethodGCReady,
            RCNameMethodGCReadyExtendTime,
            RCNameMethodSystemReady,
            RCNameMethodSystemReadyExtendTime,
            RCNameMethodTrapCoolingReady,
            RCNameMethodTrapReadyExtendTime,
            RCNameMethodNeedleCheck,
            RCNameMethodPressureProfileErrorAction,
            "OvenTemp",
            RCNameValveTempSetting_METHOD,
            RCNameTransferLineTemp,
            RCNameVentGasPressure,
            PropertyNameDryPurgeGasPressure,
        };

        #endregion

        #region Consts
        /// <summary>
        /// DDK IDs that are always exposed as read-only.
        /// </summary>
        private readonly List<string> IsReadOnlyPropertyDDKID = new List<string>()
        {
            "UnitID",
            "ValveType",
            "LoopVolume",
            "EnableOverlapInjection",
            "MaxAnalysisCount",
            "MaxSixValveV1Count",
            "MaxSixValveV2Count",
            "NeedleTestPressure",
        };
        private readonly Dictionary<string, int> DDKTextPropertyMaxLengthMap = new Dictionary<string, int>()
        {
            { "SerialNo", 15 },
            { "UnitID", 15 },
            { "FirmwareVersion", 15 },
        };
        /// <summary>
        /// Maps bool text to the value sent by valve and heater commands.
        /// </summary>
        private readonly Dictionary<string, int> BoolTypePossibles = new Dictionary<string, int>()
        {
            { "false", 0 },
            { "true", 1 },
        };
        #endregion

        #region Member Variants
        /// <summary>
        /// Immutable
        /// </summary>
        private IPropertyUpdator _updator;
        /// <summary>
        /// Immutable
        /// </summary>
        private IList<IStruct> _structList = new List<IStruct>();
        /// <summary>
        /// Immutable
        /// </summary>
        private IDDK _ddk;
        /// <summary>
        /// Immutable
        /// </summary>
        private IDevice _ddkDevice;
        /// <summary>
        /// Immutable
        /// </summary>
        private IDeviceSettings _deviceSettings;
        /// <summary>
        /// Immutable
        /// </summary>
        private IDeviceControl _deviceControl;
        /// <summary>
        /// Immutable
        /// </summary>
        private List<ICMChannel> _channelDevices;
        /// <summary>
        /// Immutable
        /// </summary>
        private DriverLogger _logger;
        /// <summary>
        /// Immutable
        /// </summary>
        private ModuleUniqueID _moduleID;
        /// <summary>
        /// Immutable
        /// </summary>
        private bool _enableOverlapInjection;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _modelType = "NotDefined";
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNameGCReady = RCNameMethodGCReady;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNameGCReadyExtendTime = RCNameMethodGCReadyExtendTime;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNameSystemReady = RCNameMethodSystemReady;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNameSystemReadyExtendTime = RCNameMethodSystemReadyExtendTime;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNameTrapCoolingReady = RCNameMethodTrapCoolingReady;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNameTrapReadyExtendTime = RCNameMethodTrapReadyExtendTime;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNameNeedleCheck = RCNameMethodNeedleCheck;
        /// <summary>
        /// Immutable
        /// </summary>
        private string _rcNamePressureProfileErrorAction = RCNameMethodPressureProfileErrorAction;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="updator">Update helper if the property value changed or not</param>
        public HS20CustomPropertyFactory(IPropertyUpdator updator)
        {
            _updator = updator;
        }
        #endregion

        #region Public method for factory

        /// <summary>
        /// Create the list of commands for resetting consumables
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            List<ICMProperty> individualCommands = new List<ICMProperty>();
            ICMCommand simple;
            // Each reset command is added only if its owner resolves to a device. Missing ones are
            // silently left out.
            simple = CreateCmCommand(DDKNameResetSwitchingValve, RCNameResetValve, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetAnalysisCount, RCNameResetInjection, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetV1Used, RCNameResetV1, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetV2Used, RCNameResetV2, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetNeedleUsed, RCNameResetNeedle, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetLoopUnitUsed, RCNameResetLoop, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetTrapUnitUsed, RCNameResetTrap, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetSV1Used, RCNameResetSV1, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetSV2Used, RCNameResetSV2, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            simple = CreateCmCommand(DDKNameResetSV3Used, RCNameResetSV3, EnumCategoryParam.Standard);
            if (simple != null)
            {
                individualCommands.Add(simple);
            }

            return individualCommands;
        }

        public List<ICMProperty> CreateOptionalProperties()
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            // Ready property
            ReadyProperty readyProperty = CreateReadyProperty();
            if (readyProperty != null)
            {
                properties.Add(readyProperty);
            }

            return properties;
        }

        /// <summary>
        /// Update the channel device list. 
        /// </summary>
        public void UpdateChannelDevice()
        {
        }

        /// <summary>
        /// Get the max length of the property which will be stored in DDK.
        /// </summary>
        /// <param name="ddkID">DDK property key</param>
        /// <returns>Max length of the text property</returns>
        public int GetPropertyTextLength(string ddkID)
        {
            return GetPropertyTextLength(ddkID, null);
        }

        /// <summary>
        /// Get the max length of the property which will be stored in DDK.
        /// </summary>
        /// <param name="ddkID">DDK property key</param>
        /// <returns>Max length of the text property</returns>
        internal int GetPropertyTextLength(string ddkID, Dictionary<string, int> textLengthMap)
        {
            // The caller's map wins, then the built-in map, and the default is 32 characters.
            if (textLengthMap != null && textLengthMap.ContainsKey(ddkID))
            {
                return textLengthMap[ddkID];
            }

            // default text length.
            if (DDKTextPropertyMaxLengthMap.ContainsKey(ddkID))
            {
                return DDKTextPropertyMaxLengthMap[ddkID];
            }

            return 32;
        }

        internal IDeviceControl DeviceControl
        {
            get
            {
                return _deviceControl;
            }
        }
        #endregion
        #region Configuration pane
        /// <summary>
        /// Initialize the private variantes for very frequently uses like device control
        /// </summary>
        /// <param name="ddk">DDK module variant</param>
        /// <param name="ddkDevice">ddkDevice to control the module contained the new property</param>
        /// <param name="deviceControl">Device control which stored common variables</param>
        /// <param name="config">Configuration of the device</param>
        /// <param name="channelList">channel list</param>
        /// <param name="logger">DriverLogger variant</param>
        public void Initialize(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> channelList, DriverLogger logger)
        {
            _ddk = ddk;
            _ddkDevice = ddkDevice;
            _deviceSettings = config;
            _deviceControl = deviceControl;
            _channelDevices = channelList;
            _logger = logger;
            _moduleID = new ModuleUniqueID(config.UnitID, config.DeviceOrder);
            // Any struct cached from an earlier device is discarded so that symbols are not shared
            // between devices.
            _structList.Clear();
        }

        /// <summary>
        /// Get Module ID
        /// </summary>
        /// <returns>Module ID</returns>
        public ModuleUniqueID GetModuleID()
        {
            // Before Initialize the ID is rebuilt from _deviceSettings and not cached.
            // _deviceSettings is itself set only by Initialize.
            if (_moduleID == null)
            {
                _logger.LogMessage(EAuditLevel.Error, "HS20CustomPropertyFactory is NOT Initialized.");
                return new ModuleUniqueID(_deviceSettings.UnitID, _deviceSettings.DeviceOrder);
            }
            return _moduleID;
        }

        /// <summary>
        /// Create struct list of new module property for confiruration pane
        /// </summary>
        /// <returns>Struct list for property</returns>
        public IStruct GetStructList(string structName)
        {
            // A struct is created once per name and then reused, so repeated property creation
            // under one struct shares a single symbol.
            if (_structList.Count == 0 || _structList.All(m => m.Name != structName))
            {
                IStruct structSymbol = _ddkDevice.CreateStruct(structName, CreateHelpText(structName));
                _structList.Add(structSymbol);
            }

            return _structList.First(m => m.Name == structName);
        }

        /// <summary>
        /// Add Struct Symbol into a list
        /// </summary>
        public void AddStruct(IStruct symbol)
        {
            if (symbol == null)
            {
                return;
            }

            // Duplicate names are ignored, and the first registered symbol wins.
            if (_structList.Count == 0 || _structList.All(m => m.Name != symbol.Name))
            {
                _structList.Add(symbol);
            }
        }

        /// <summary>
        /// Create custom property like unit select UI
        /// </summary>
        /// <param name="ucConfigIF">bridge IF to get the resource value</param>
        /// <returns>CMProperty list for configuration</returns>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            // get reference
            IUCResourcesProvider resourceProvider = ucConfigIF as IUCResourcesProvider;
            IUCResources resources;
            string propertyCategory = GetUCIdentifierString(PropertyCategory.Config);
            resourceProvider.GetResourceInterface(propertyCategory, out resources);

            IUCKeyValue kv;
            // _modelType stays "NotDefined" unless the resource read succeeds. Trap-only
            // properties are created only when it equals "Trap", and later panes depend on this
            // having run first.
            IUCResourceResult result = resources.GetResourceProperty(RCNameModelType, out kv);
            if (result.ResourceResult == EResourceResult.OK)
            {
                _modelType = (kv as IUCKeyValueString).Value;
            }

            properties.Add(CreatePressureUnitProperty(resourceProvider, resources));

            // After changed the unit, the specification of Threshold value would be changed.
            properties.Add(CreateLeakTestThresholdProperty(resourceProvider, resources));

            // After changed the unit, the specification of Threshold value would be changed.
            properties.Add(CreateNeedleTestThresholdProperty(resourceProvider, resources));

            _enableOverlapInjection = GetResourcePropertyBool(resourceProvider, PropertyCategory.Config, RCNameEnableOverlapInjection, false);
            // When overlap injection is enabled in the configuration, these options are read from
            // config-side resource keys and shown as read-only config properties.
            // CreateCustomMethodProperties tests the same flag and then skips them on the method
            // side. This flag must be set before the method properties are built.
            if (_enableOverlapInjection)
            {
                _rcNameGCReady = RCNameConfigGCReady;
                _rcNameGCReadyExtendTime = RCNameConfigGCReadyExtendTime;
                _rcNameSystemReady = RCNameConfigSystemReady;
                _rcNameSystemReadyExtendTime = RCNameConfigSystemReadyExtendTime;
                _rcNameTrapCoolingReady = RCNameConfigTrapCoolingReady;
                _rcNameTrapReadyExtendTime = RCNameConfigTrapReadyExtendTime;
                _rcNameNeedleCheck = RCNameConfigNeedleCheck;
                _rcNamePressureProfileErrorAction = RCNameConfigPressureProfileErrorAction;
                properties.AddRange(CreateOverlapInjectionRelatedProperties(resourceProvider, resources, PropertyCategory.Config));
            }

            return properties;
        }

        /// <summary>
        /// Create Pressure unit selection UI
        /// </summary>
        /// <param name="resourceProvider">Resource Provider </param>
        /// <param name="resources">UCResources</param>
        /// <returns>Newly create Pressure unit UI</returns>
        private ICMProperty CreatePressureUnitProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            ICMProperty property;
            int initValue = 0;

            Dictionary<string, int> displayValues, internalValues;
            GetResourceProperty(resources as IUCResourceDescriptions, PropertyNamePressureUnit, out initValue, out displayValues, out internalValues);
            initValue = GetCurrentStringPropertyValue(resources, PropertyNamePressureUnit, initValue, internalValues);

            property = CreateIntCmProperty(PropertyNamePressureUnit, initValue, 0, displayValues.Count - 1,
                                           null, displayValues, PropertyCategory.Config, false, true);

            return property;
        }

        /// <summary>
        /// Get current string property from UC server's resource. It converts from UC key and value to DropList's  Value:Displayvalue store properties.
        /// </summary>
        /// <param name="resources">Resources from UC server's resource</param>
        /// <param name="rcID">Key name for UC Server's resource.</param>
        /// <param name="defaultValue">Value when UC is NOT started</param>
        /// <param name="internalValues">Mapped value of RC's key and value like "psi" -> channel.PropertyIndexPressUnitPSI/kPa->channel.PropertyIndexPressUnitkPa</param>
        /// <returns>DDK property value</returns>
        private int GetCurrentStringPropertyValue(IUCResources resources, string rcID, int defaultValue, Dictionary<string, int> internalValues)
        {
            IUCKeyValue kv = null;
            IUCResourceResult status = resources.GetResourceProperty(rcID, out kv);

            // The value is assumed to be a string key value. The result status is not checked. A
            // matching value returns its index, for example "kPa" gives 1 if it is second, and no
            // match returns defaultValue.
            IUCKeyValueString ss = kv as IUCKeyValueString;
            foreach (KeyValuePair<string, int> map in internalValues)
            {
                if (map.Key == ss.Value)
                {
                    return map.Value;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Get Integer value from from UCServer's resource.
        /// </summary>
        /// <param name="resources">Resource</param>
        /// <param name="key">UCKey for key</param>
        /// <param name="defaultValue">default value</param>
        /// <returns>Int value</returns>
        private int GetIntValue(IUCResources resources, string id, int defaultValue)
        {
            IUCKeyValue kv;
            resources.GetResourceProperty(id, out kv);
            // A missing key or a non-int value gives defaultValue.
            IUCKeyValueInt value = kv as IUCKeyValueInt;
            if (value == null)
            {
                return defaultValue;
            }
            return value.Value;
        }

        /// <summary>
        /// Create LealTestThreshold property for UI
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created property for UI</returns>
        private ICMProperty CreateLeakTestThresholdProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            ICMProperty property;
            int min = 0;
            int max = 0;
            int init = 0;
            string unit = null;
            List<int> possibles = null;

            // Any type other than "Value", including an empty string from a failed read, is
            // treated as percent.
            string type = GetResourcePropertyString(resourceProvider, PropertyCategory.Config, RCNamePressThresholdType);
            if (type == ThresholdTypeValue)
            {
                GetResourceDescription(resources as IUCResourceDescriptions, RCNamePressThresholdValue, out min, out max, out init, out unit, out possibles);
                int value = GetIntValue(resources, RCNamePressThresholdValue, init);
                property = CreateDoubleCmProperty(DDKNameLeakTestThreshold, value, min, max, 1, unit, null, false, PropertyCategory.Config, false);
            }
            else
            {
                GetResourceDescription(resources as IUCResourceDescriptions, RCNamePressThresholdPercent, out min, out max, out init, out unit, out possibles);
                int value = GetIntValue(resources, RCNamePressThresholdPercent, init);
                property = CreateDoubleCmProperty(DDKNameLeakTestThreshold, value, min, max, 1, unit, null, false, PropertyCategory.Config, false);
            }

            return property;
        }

        /// <summary>
        /// Create NeedleTestThreshold property for UI
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created property for UI</returns>
        private ICMProperty CreateNeedleTestThresholdProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            ICMProperty property;
            int min = 0;
            int max = 0;
            int init = 0;
            string unit = null;
            List<int> possibles = null;

            string type = GetResourcePropertyString(resourceProvider, PropertyCategory.Config, RCNameNeedleThresholdType);
            if (type == ThresholdTypeValue)
            {
                GetResourceDescription(resources as IUCResourceDescriptions, RCNameNeedleThresholdValue, out min, out max, out init, out unit, out possibles);
                int value = GetIntValue(resources, RCNameNeedleThresholdValue, init);
                property = CreateDoubleCmProperty(DDKNameNeedleTestThreshold, value, min, max, 1, unit, null, false, PropertyCategory.Config, false);
            }
            else
            {
                GetResourceDescription(resources as IUCResourceDescriptions, RCNameNeedleThresholdPercent, out min, out max, out init, out unit, out possibles);
                int value = GetIntValue(resources, RCNameNeedleThresholdPercent, init);
                property = CreateDoubleCmProperty(DDKNameNeedleTestThreshold, value, min, max, 1, unit, null, false, PropertyCategory.Config, false);
            }

            return property;
        }

        /// <summary>
        /// Create property for overlap injection
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <param name="category">PropertyCategory</param>
        /// <returns></returns>
        private List<ICMProperty> CreateOverlapInjectionRelatedProperties(IUCResourcesProvider resourceProvider, IUCResources resources, PropertyCategory category)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            string falseText = CMDriver.Properties.Resources.DefaultFalseLabel;
            string trueText = CMDriver.Properties.Resources.DefaultTrueLabel;
            int init = 0;
            Dictionary<string, int> display = null;
            Dictionary<string, int> internalValue = null;

            // GC Ready
            properties.Add(ConvertRCtoDDKBoolPropety(resourceProvider, category, _rcNameGCReady, DDKNameGCReadyCheck, falseText, trueText));
            // GC Ready Limit
            properties.Add(ConvertRCtoDDKIntPropety(resources, category, _rcNameGCReadyExtendTime, DDKNameGCReadyLimit));
            // System Ready
            properties.Add(ConvertRCtoDDKBoolPropety(resourceProvider, category, _rcNameSystemReady, DDKNameSystemReadyCheck, falseText, trueText));
            // System Ready Limit
            properties.Add(ConvertRCtoDDKIntPropety(resources, category, _rcNameSystemReadyExtendTime, DDKNameSystemReadyLimit));
            // for Trap model only
            if (_modelType == MODEL_TYPE_TRAP)
            {
                // Trap Cooling Ready 
                properties.Add(ConvertRCtoDDKBoolPropety(resourceProvider, category, _rcNameTrapCoolingReady, DDKNameTrapCoolingReadyCheck, falseText, trueText));
                // Trap Cooling Ready Limit
                properties.Add(ConvertRCtoDDKIntPropety(resources, category, _rcNameTrapReadyExtendTime, DDKNameTrapCoolingReadyLimit));
            }
            // Needle Check
            properties.Add(ConvertRCtoDDKBoolPropety(resourceProvider, category, _rcNameNeedleCheck, DDKNameNeedleCheck, falseText, trueText));

            // Pressure Profile Error Action
            GetResourceProperty(resources as IUCResourceDescriptions, _rcNamePressureProfileErrorAction, out init, out display, out internalValue);
            init = GetCurrentStringPropertyValue(resources, _rcNamePressureProfileErrorAction, init, internalValue);
            // Config-pane copies are read-only. Method-pane copies can be edited per method.
            bool writable = category == PropertyCategory.Config ? false : true;
            properties.Add(CreateIntCmProperty(DDKNameLeakCheckErrorAction, init, 0, display.Count - 1, null, display, category, writable));

            return properties;
        }
        #endregion

        #region Method pane
        /// <summary>
        /// Create custom method properties like overlap injection and gas pressure
        /// </summary>
        /// <param name="ucProcessIF">bridge IF to get the resource value</param>
        /// <returns>CMProperty list for method</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            IUCResourcesProvider resourceProvider = ucProcessIF as IUCResourcesProvider;
            // Without a resource provider, no custom method properties are created.
            if (resourceProvider == null)
            {
                return new List<ICMProperty>();
            }

            IUCResources resources = null;
            string propertyCategory = GetUCIdentifierString(PropertyCategory.Method);
            resourceProvider.GetResourceInterface(propertyCategory, out resources);

            // Overlap options appear here only when they were not already created on the
            // configuration pane. The _rcName fields then still hold their method-side defaults.
            if (!_enableOverlapInjection)
            {
                properties.AddRange(CreateOverlapInjectionRelatedProperties(resourceProvider, resources, PropertyCategory.Method));
            }

            properties.AddRange(CreateGasPressureProperties(resourceProvider, resources));

            return properties;
        }

        /// <summary>
        /// Create Pressure properties
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created properties</returns>
        private List<ICMProperty> CreateGasPressureProperties(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            double min = 0;
            double max = 0;
            double init = 0;
            string unit = null;
            int dicimalPlaces = 0;
            List<double> possibles = null;
            GetResourceDescription(resources as IUCResourceDescriptions, RCNameVentGasPressure, out min, out max, out init, out unit, out dicimalPlaces, out possibles);
            // For psi the upper limit is fixed at 140 whatever the resource states. Other units
            // keep the resource maximum.
            max = GetGasPressureMaxValue(unit, max);

            // Pressure Gas
            properties.Add(CreateDoubleCmProperty(DDKNamePressurizeGasPressure, init, min, max, dicimalPlaces, unit, null, false, PropertyCategory.Method, true));

            // DryPurge Pressure
            if (_modelType == MODEL_TYPE_TRAP)
            {
                // DryPurge uses its own resource description, and it also gets the 140 psi cap.
                GetResourceDescription(resources as IUCResourceDescriptions, PropertyNameDryPurgeGasPressure, out min, out max, out init, out unit, out dicimalPlaces, out possibles);
                max = GetGasPressureMaxValue(unit, max);
                properties.Add(CreateDoubleCmProperty(PropertyNameDryPurgeGasPressure, init, min, max, dicimalPlaces, unit, null, false, PropertyCategory.Method, true));
            }

            return properties;
        }


        private double GetGasPressureMaxValue(string unit, double defaultMax) 
        {
            if (unit == PRESSURE_UNIT_PSI) 
            {
                return PRESSURE_PSI_MAX;
            }

            return defaultMax;
        }
        #endregion

        #region Status pane
        /// <summary>
        /// Create custom status properties
        /// </summary>
        /// <param name="ucControlIF">bridge IF to get the resource value</param>
        /// <returns>CMProperty list for status</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            IUCResourcesProvider resourceProvider = ucControlIF as IUCResourcesProvider;
            List<ICMProperty> properties = new List<ICMProperty>();
            // Only the interface is checked for null. The cast to a resource provider is assumed
            // to succeed.
            if (ucControlIF == null)
            {
                return properties;
            }

            IUCResources resources = null;
            string propertyCategory = GetUCIdentifierString(PropertyCategory.Status);
            resourceProvider.GetResourceInterface(propertyCategory, out resources);

            properties.AddRange(CreateStatusSummaryProperty(resourceProvider, resources));
            properties.AddRange(CreateVialStatusProperty(resourceProvider, resources));
            properties.AddRange(CreateTransportStatusProperty(resourceProvider, resources));
            properties.AddRange(CreateInjectorStatusProperty(resourceProvider, resources));
            properties.AddRange(CreateHeaterStateProperty(resourceProvider, resources));
            properties.AddRange(CreateStatusTemperatureProperty(resourceProvider, resources));
            properties.AddRange(CreateValveProperties(resourceProvider, resources));

            return properties;
        }

        /// <summary>
        /// Create custom status properties for unified control (none)
        /// </summary>
        /// <param name="ucUnifiedControlIF">bridge IF to get the resource value</param>
        /// <returns>Empty CMProperty list</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            return properties;
        }

        /// <summary>
        /// Create status properties of the summary
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created status properties</returns>
        private List<ICMProperty> CreateStatusSummaryProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            ICMProperty statusProperty = null;
            int init = 0;
            Dictionary<string, int> displayValues = null;
            Dictionary<string, int> internalValues = null;
            PropertyType type = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);
            GetResourceProperty(resources as IUCResourceDescriptions, RCNameStatusSummary, out init, out displayValues, out internalValues);

            #region Create StatusType
            Dictionary<string, int> possiblesInt = HS20StatusSummaryProperty.GetPossibleValues();
            // The resource's initial summary index is converted into the DDK status enumeration,
            // so the int property uses the DDK possible values and not the resource's list.
            int internalValue = (int)HS20StatusSummaryProperty.ConvertStatus((DDKProperty.RCStatusSummary)init);
            IIntProperty intProperty = CreateIntProperty(DDKNameStatusType, internalValue,
                                                                        0, possiblesInt.Count - 1, null, possiblesInt, true);

            statusProperty = new HS20StatusSummaryProperty(type, DDKNameStatusType, intProperty,
                                               RCNameStatusSummary, _deviceControl, _updator, _logger);

            properties.Add(statusProperty);

            #endregion

            // Create StatusMessage
            List<string> keysForMessage = new List<string>(displayValues.Keys);
            // The message string is sized to the longest display text, and its initial text is the
            // display entry whose index equals init.
            IStringProperty stringProperty = CreateStringProperty(DDKNameStatusMessage, GetStringMaxLength(displayValues), displayValues.FirstOrDefault(x => x.Value == init).Key);

            statusProperty = new HS20StatusSummaryProperty(type, DDKNameStatusMessage, stringProperty,
                                               RCNameStatusSummary, _deviceControl, _updator, _logger, keysForMessage, true);

            properties.Add(statusProperty);

            return properties;
        }
        /// <summary>
        /// Create Vial status properties
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created vial status properties</returns>
        private List<ICMProperty> CreateVialStatusProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            ICMProperty statusProperty = null;

            Dictionary<string, int> possiblesInt = DDKProperty.VialStatusCalculator.GetPossibleValues();
            PropertyType type = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);
            // Twelve vial slots are exposed. Each slot gets four properties: number (0 to 90),
            // status, status text and wait time, all named "Vial<i>" plus a suffix.
            for (int i = 1; i <= 12; i++)
            {
                string baseName = DDKNameVialPrefix + i.ToString();

                #region Create Vial No
                string ddkNameVialNo = baseName + DDKNameVialNoSuffix;
                IIntProperty intVialNo = CreateIntProperty(ddkNameVialNo, 0, 0, 90, null, null);
                statusProperty = new HS20VialStatusProperty(type, ddkNameVialNo, intVialNo,
                                                   RCNameVialStatusCollection, _deviceControl, _updator, _logger, i, VialStatusPropertyType.TypeVialNo);

                properties.Add(statusProperty);
                #endregion

                #region Create Vial Status
                string ddkNameVialStatus = baseName + DDKNameStatusSuffix;
                IIntProperty intStatus = CreateIntProperty(ddkNameVialStatus, 0,
                                                                            0, possiblesInt.Count - 1, null, possiblesInt, true);

                statusProperty = new HS20VialStatusProperty(type, ddkNameVialStatus, intStatus,
                                                   RCNameVialStatusCollection, _deviceControl, _updator, _logger, i, VialStatusPropertyType.TypeInt);

                properties.Add(statusProperty);
                #endregion

                #region Create Vial Status string
                string ddkNameVialStatusString = baseName + DDKNameStatusStringSuffix;
                IStringProperty stringStatus = CreateStringProperty(ddkNameVialStatusString, VialStatusCalculator.GetStringMaxLength(), "");
                statusProperty = new HS20VialStatusProperty(type, ddkNameVialStatusString, stringStatus,
                                                   RCNameVialStatusCollection, _deviceControl, _updator, _logger, i, VialStatusPropertyType.TypeString);

                properties.Add(statusProperty);
                #endregion

                #region Create Vial Status time
                string ddkNameVialStatusTime = baseName + DDKNameStatusTimeSuffix;
                // A wait time in minutes with 2 decimals and no practical range limit.
                IDoubleProperty doubleStatus = CreateDoubleProperty(ddkNameVialStatusTime, 0, 2, float.MinValue,
                                                                        float.MaxValue, CMDriver.Properties.Resources.UnitMin, null);

                statusProperty = new HS20VialStatusProperty(type, ddkNameVialStatusTime, doubleStatus,
                                                   RCNameVialStatusCollection, _deviceControl, _updator, _logger, i, VialStatusPropertyType.TypeTime);

                properties.Add(statusProperty);
                #endregion
            }

            return properties;
        }

        /// <summary>
        /// Create Transport status properties
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created transport status properties</returns>
        private List<ICMProperty> CreateTransportStatusProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            ICMProperty statusProperty = null;
            Dictionary<string, int> possiblesInt = DDKProperty.VialStatusCalculator.GetPossibleValues();
            PropertyType type = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);

            #region Create Transport Status
            string ddkNameVialStatus = DDKNameTransportPrefix + DDKNameStatusSuffix;
            IIntProperty intStatus = CreateIntProperty(ddkNameVialStatus, 0,
                                                        0, possiblesInt.Count - 1, null, possiblesInt, true);

            statusProperty = new HS20TransportStatusProperty(type, ddkNameVialStatus, intStatus,
                                               RCTransportStatusKeys, _deviceControl, _updator, _logger, VialStatusPropertyType.TypeInt);

            properties.Add(statusProperty);
            #endregion

            #region Create Transport Status string
            string ddkNameVialStatusString = DDKNameTransportPrefix + DDKNameStatusStringSuffix;
            IStringProperty stringStatus = CreateStringProperty(ddkNameVialStatusString, VialStatusCalculator.GetStringMaxLength(), "");
            statusProperty = new HS20TransportStatusProperty(type, ddkNameVialStatusString, stringStatus,
                                               RCTransportStatusKeys, _deviceControl, _updator, _logger, VialStatusPropertyType.TypeString);

            properties.Add(statusProperty);
            #endregion

            #region Create Transport Status time
            string ddkNameVialStatusTime = DDKNameTransportPrefix + DDKNameStatusTimeSuffix;
            IDoubleProperty doubleStatus = CreateDoubleProperty(ddkNameVialStatusTime, 0, 2, float.MinValue,
                                                                    float.MaxValue, CMDriver.Properties.Resources.UnitMin, null);

            statusProperty = new HS20TransportStatusProperty(type, ddkNameVialStatusTime, doubleStatus,
                                               RCTransportStatusKeys, _deviceControl, _updator, _logger, VialStatusPropertyType.TypeTime);

            properties.Add(statusProperty);
            #endregion


            return properties;
        }

        /// <summary>
        /// Create Injector status properties
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created injector status properties</returns>
        private List<ICMProperty> CreateInjectorStatusProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            ICMProperty statusProperty = null;
            Dictionary<string, int> possiblesInt = DDKProperty.VialStatusCalculator.GetPossibleValues();
            PropertyType type = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);

            #region Create Injector Status
            string ddkNameVialStatus = DDKNameInjectorPrefix + DDKNameStatusSuffix;
            IIntProperty intStatus = CreateIntProperty(ddkNameVialStatus, 0,
                                                        0, possiblesInt.Count - 1, null, possiblesInt, true);

            // The injector properties reuse the transport property class and differ only in their
            // key list.
            statusProperty = new HS20TransportStatusProperty(type, ddkNameVialStatus, intStatus,
                                               RCInjectorStatusKeys, _deviceControl, _updator, _logger, VialStatusPropertyType.TypeInt);

            properties.Add(statusProperty);
            #endregion

            #region Create Injector Status string
            string ddkNameVialStatusString = DDKNameInjectorPrefix + DDKNameStatusStringSuffix;
            IStringProperty stringStatus = CreateStringProperty(ddkNameVialStatusString, VialStatusCalculator.GetStringMaxLength(), "");
            statusProperty = new HS20TransportStatusProperty(type, ddkNameVialStatusString, stringStatus,
                                               RCInjectorStatusKeys, _deviceControl, _updator, _logger, VialStatusPropertyType.TypeString);

            properties.Add(statusProperty);
            #endregion

            #region Create Injector Status time
            string ddkNameVialStatusTime = DDKNameInjectorPrefix + DDKNameStatusTimeSuffix;
            // The injector wait time has 1 decimal, while the vial and transport times have 2.
            IDoubleProperty doubleStatus = CreateDoubleProperty(ddkNameVialStatusTime, 0, 1, float.MinValue,
                                                                    float.MaxValue, CMDriver.Properties.Resources.UnitMin, null);

            statusProperty = new HS20TransportStatusProperty(type, ddkNameVialStatusTime, doubleStatus,
                                               RCInjectorStatusKeys, _deviceControl, _updator, _logger, VialStatusPropertyType.TypeTime);

            properties.Add(statusProperty);
            #endregion


            return properties;
        }

        /// <summary>
        /// Create Heater state properties
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created heater state properties</returns>
        private List<ICMProperty> CreateHeaterStateProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            int init = 0;
            Dictionary<string, int> displayValues = null;
            Dictionary<string, int> internalValues = null;

            PropertyType type = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);
            GetResourceProperty(resources as IUCResourceDescriptions, RCNameHeaterState, out init, out displayValues, out internalValues);
            IIntProperty tempCtrlState = CreateIntProperty(DDKNameOvenTempCtrl, init, 0, displayValues.Count - 1, null, displayValues, true);
            // The heater state is a status property that can also be set. Writes go through the
            // HeaterOn command with values false=0 and true=1, and are blocked during a run by the
            // preflight action.
            tempCtrlState.Writeable = true;
            ISetPropertyAction setAction = new HS20DoDirectControlAction(DDKNameOvenTempCtrl, _deviceControl, _updator, _logger, EnumCategoryParam.Standard, RCCommandHeaterOn, BoolTypePossibles);
            ISetPropertyAction setPreflightAction = new HS20PreflightNotSetDuringRunAction(_logger, _deviceControl, DDKNameOvenTempCtrl);
            properties.Add(new HS20CMProperty(type, DDKNameOvenTempCtrl, tempCtrlState,
                                                        RCNameHeaterState, _deviceControl, _updator, _logger, setAction, setPreflightAction, null));

            return properties;
        }

        /// <summary>
        /// Create Temperature status properties
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created temperature status properties</returns>
        private List<ICMProperty> CreateStatusTemperatureProperty(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            double min = 0;
            double max = 0;
            double init = 0;
            string unit = null;
            int decimalPlace = 0;
            List<double> possibles = null;
            // The temperature setpoints are registered with the Method category but are polled
            // automatically.
            PropertyType type = new PropertyType(PropertyCategory.Method, PropertyOption.NeedsMonitoring);
            string ddkToken = StandardPropertyID.Nominal.ToString();
            //Create Oven
            GetResourceDescription(resources as IUCResourceDescriptions, RCNameOvenTemperature, out min, out max, out init, out unit, out decimalPlace, out possibles);
            // The oven range is fixed at 0 to 300 rather than taken from the resource limits. Only
            // the initial value, decimals and unit come from the resource.
            properties.Add(CreateTemperatureNominalProperty(DDkStructNameOvenTemperature + "." + ddkToken, RCNameOvenTemperature, 0, 300, init, decimalPlace, unit, DDkStructNameOvenTemperature, RCCommandOvenTemperature, type));
           

            //Create valve temp collection
            IUCResources resourceValve;
            string state = GetUCIdentifierString(PropertyCategory.Method);
            // The valve and transfer line descriptions are read from the method resources, not
            // from the status resources passed in.
            resourceProvider.GetResourceInterface(state, out resourceValve);

            IUCResourceDescriptions descriptions = resourceValve as IUCResourceDescriptions;
            if (descriptions != null)
            {
                GetResourceDescription(descriptions, RCNameValveTempSetting_METHOD, out min, out max, out init, out unit, out decimalPlace, out possibles);
                properties.Add(CreateTemperatureNominalProperty(DDkStructNameSampleLineTemp + "." + ddkToken, RCNameValveTempSettings, min, max, init, decimalPlace, unit, DDkStructNameSampleLineTemp, RCCommandSetValveTemp, type));
            }

            //Create Transfer
            GetResourceDescription(resourceValve as IUCResourceDescriptions, RCNameTransferLineTemp, out min, out max, out init, out unit, out decimalPlace, out possibles);
            properties.Add(CreateTemperatureNominalProperty(DDkStructNameTransferLineTemp + "." + ddkToken, RCNameTransferLineTempSettings, min, max, init, decimalPlace, unit, DDkStructNameTransferLineTemp, RCCommandSetTransferLineTemp, type));

            //Create Trap
            if (_modelType == MODEL_TYPE_TRAP)
            {
                GetResourceDescription(resources as IUCResourceDescriptions, RCNameTrapTempSettings, out min, out max, out init, out unit, out decimalPlace, out possibles);
                // The trap range is fixed at -30 to 80. It is created only for the Trap model.
                properties.Add(CreateTrapNominalProperty(DDkStructNameTrapEquilibTemp + "." + ddkToken, RCNameTrapTempSettings, -30, 80, init, decimalPlace, unit, DDkStructNameTrapEquilibTemp, RCCommandSetTrapWaitTemp, type));
            }

            return properties;
        }

        /// <summary>
        /// Create temperature status properties of trap temperature
        /// </summary>
        /// <param name="ddkID">DDK manipulator ID</param>
        /// <param name="rcID">UC properties ID</param>
        /// <param name="min">Min value</param>
        /// <param name="max">Max value</param>
        /// <param name="init">initial value</param>
        /// <param name="decimalPlace">decimalplace</param>
        /// <param name="unit">Unit</param>
        /// <param name="structName">DDK struct name</param>
        /// <param name="commandID">Commandid when updtae action is clicked on UC UI</param>
        /// <param name="propertyType">PropertyType</param>
        /// <returns>Newly created property</returns>
        private ICMProperty CreateTrapNominalProperty(string ddkID, string rcID, double min, double max, double init, int decimalPlace,
                                                      string unit, string structName, string commandID, PropertyType propertyType)
        {
            ITypeDouble type = _ddk.CreateDouble(min, max, decimalPlace);
            type.Unit = unit;
            IStruct structSymbol = GetStructList(structName);
            IDoubleProperty property = structSymbol.CreateStandardProperty(StandardPropertyID.Nominal, type);
            // A Nominal property becomes the struct's default set property, and a Value property
            // becomes the default get property.
            SetStructDefaultValue(structSymbol, StandardPropertyID.Nominal, property);
            property.HelpText = CreateHelpText(ddkID);
            property.Writeable = true;
            // Update runs after the default is assigned and the type limits are set, so init is
            // written into a configured property.
            property.Update(init);

            ISetPropertyAction setAction = new HS20DoDirectControlAction(ddkID, _deviceControl, _updator, _logger, EnumCategoryParam.Standard, commandID, null);
            ISetPropertyAction setPreflightAction = new HS20PreflightNotSetDuringRunAction(_logger, _deviceControl, ddkID);
            HS20CMProperty cmProperty = new HS20CMProperty(propertyType, ddkID, property, rcID, _deviceControl, _updator, _logger, setAction, setPreflightAction, null);

            return cmProperty;
        }

        /// <summary>
        /// Create temperature status properties
        /// </summary>
        /// <param name="ddkID">DDK manipulator ID</param>
        /// <param name="rcID">UC properties ID</param>
        /// <param name="min">Min value</param>
        /// <param name="max">Max value</param>
        /// <param name="init">initial value</param>
        /// <param name="decimalPlace">decimalplace</param>
        /// <param name="unit">Unit</param>
        /// <param name="structName">DDK struct name</param>
        /// <param name="commandID">Commandid when updtae action is clicked on UC UI</param>
        /// <param name="propertyType">PropertyType</param>
        /// <returns>Newly created property</returns>
        private ICMProperty CreateTemperatureNominalProperty(string ddkID, string rcID, double min, double max, double init, int decimalPlace,
                                                              string unit, string structName, string commandID, PropertyType propertyType)
        {
            ITypeDouble type = _ddk.CreateDouble(min, max, decimalPlace);
            type.Unit = unit;
            IStruct structSymbol = GetStructList(structName);
            IDoubleProperty property = structSymbol.CreateStandardProperty(StandardPropertyID.Nominal, type);
            SetStructDefaultValue(structSymbol, StandardPropertyID.Nominal, property);
            property.HelpText = CreateHelpText(ddkID);
            property.Writeable = true;
            property.Update(init);

            ISetPropertyAction setAction = new HS20DoDirectControlAction(ddkID, _deviceControl, _updator, _logger, EnumCategoryParam.Standard, commandID, null);
            ISetPropertyAction setPreflightAction = new HS20PreflightNotSetDuringRunAction(_logger, _deviceControl, ddkID);
            HS20CMProperty cmProperty = new HS20CMProperty(propertyType, ddkID, property, rcID, _deviceControl, _updator, _logger, setAction, setPreflightAction, null);

            return cmProperty;
        }

        /// <summary>
        /// Create Valve properties
        /// </summary>
        /// <param name="resourceProvider">Resource Provider</param>
        /// <param name="resources">Resources</param>
        /// <returns>Newly created valve properties</returns>
        private List<ICMProperty> CreateValveProperties(IUCResourcesProvider resourceProvider, IUCResources resources)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            IUCResourceDescriptions descriptions = resources as IUCResourceDescriptions;
            if (descriptions == null)
            {
                return properties;
            }

            int init = 0;
            Dictionary<string, int> displayValues = null;
            Dictionary<string, int> internalValues = null;

            PropertyType type = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);

            // Create SixValve V1
            ICMProperty valveV1Property = CreateSixValveProperty(descriptions, RCNameSixValveV1Position, RCCommandSetValveV1,
                                                                 DDkNameSwitchingValveV1, StandardPropertyID.Nominal);
            if (valveV1Property != null)
            {
                properties.Add(valveV1Property);
            }

            ICMProperty valveV1PortProperty = CreateSixValveProperty(descriptions, RCNameSixValveV1Position,
                                                                                RCCommandSetValveV1, DDkNameSwitchingValveV1, StandardPropertyID.Value);
            if (valveV1PortProperty != null)
            {
                properties.Add(valveV1PortProperty);
            }

            // Create SixValve V2
            ICMProperty valveV2Property = CreateSixValveProperty(descriptions, RCNameSixValveV2Position,
                                                                 RCCommandSetValveV2, DDkNameSwitchingValveV2, StandardPropertyID.Nominal);
            if (valveV2Property != null)
            {
                properties.Add(valveV2Property);
            }

            ICMProperty valveV2PortProperty = CreateSixValveProperty(descriptions, RCNameSixValveV2Position,
                                                                            RCCommandSetValveV2, DDkNameSwitchingValveV2, StandardPropertyID.Value);
            if (valveV2PortProperty != null)
            {
                properties.Add(valveV2PortProperty);
            }

            // Create SV1
            GetResourceProperty(descriptions, RCNameVentValveSV1Position, out init, out displayValues, out internalValues);
            // The SV valves use the resource's display index as the property value and send 0 or 1
            // through BoolTypePossibles.
            properties.Add(CreateValveProperty(DDkNameVentValveSV1, RCNameVentValveSV1Position, 0, displayValues.Count - 1, init,
                                               displayValues, BoolTypePossibles, RCCommandSetValveSV1));

            // Create SV2
            GetResourceProperty(descriptions, RCNamePressureValveSV2Position, out init, out displayValues, out internalValues);
            properties.Add(CreateValveProperty(DDkNamePressureValveSV2, RCNamePressureValveSV2Position, 0, displayValues.Count - 1, init,
                                               displayValues, BoolTypePossibles, RCCommandSetValveSV2));

            // Create SV3
            GetResourceProperty(descriptions, RCNamePurgeValveSV3Position, out init, out displayValues, out internalValues);
            properties.Add(CreateValveProperty(DDkNamePurgeValveSV3, RCNamePurgeValveSV3Position, 0, displayValues.Count - 1, init,
                                               displayValues, BoolTypePossibles, RCCommandSetValveSV3));

            return properties;
        }

        /// <summary>
        /// Create 6Valve properties
        /// </summary>
        /// <param name="descriptions">Descriptions</param>
        /// <param name="uckeyValueID">Keyvalue id for UC</param>
        /// <param name="rcCammandName">Commandid for UC</param>
        /// <param name="ddkStructName">DDK structname</param>
        /// <param name="standardPropertyID">standardProperty for 6Valve nominal position or actual value</param>
        /// <returns>Newly created 6valve property</returns>
        private ICMProperty CreateSixValveProperty(IUCResourceDescriptions descriptions, string uckeyValueID, string rcCammandName,
                                                   string ddkStructName, StandardPropertyID standardPropertyID)
        {
            int init = 0;
            Dictionary<string, int> displayValues = null;
            Dictionary<string, int> internalValues = null;
            GetResourceProperty(descriptions, uckeyValueID, out init, out displayValues, out internalValues);
            if (displayValues == null || internalValues == null)
            {
                return null;
            }

            IStruct structSymbol = GetStructList(ddkStructName);

            // The settable nominal position drops "Home" and "Unknown" because they can be
            // reported but not commanded. The read-only Value property keeps every display value.
            // Entries are ordered by their index so that First and Last give the int range.
            var possibles = (standardPropertyID == StandardPropertyID.Nominal ? displayValues.Where(one => one.Key != "Home" && one.Key != "Unknown") : displayValues).OrderBy(one => one.Value);

            // If filtering leaves nothing, no property is created, and the caller skips the null.
            if (possibles == null || possibles.Count() == 0)
            {
                return null;
            }

            int StartNo = possibles.First().Value;
            int EndNo = possibles.Last().Value;
            ITypeInt type = _ddk.CreateInt(StartNo, EndNo);

            foreach (var possible in possibles)
            {
                type.AddNamedValue(possible.Key, possible.Value);
            }
            type.NamedValuesOnly = true;
            IIntProperty property = structSymbol.CreateStandardProperty(standardPropertyID, type);
            // Only the nominal position is writable. The actual position is status only.
            bool writeable = standardPropertyID == StandardPropertyID.Nominal ? true : false;
            property.Writeable = writeable;
            string ddkToken = ddkStructName + "." + ((StandardPropertyID)standardPropertyID).ToString();
            property.HelpText = CreateHelpText(ddkToken);
            property.Update(init);

            if (standardPropertyID == StandardPropertyID.Nominal)
            {
                PropertyType type2 = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);
                ISetPropertyAction setAction = new HS20DoDirectControlAction(ddkToken, _deviceControl, null, _logger, EnumCategoryParam.Standard, rcCammandName, BoolTypePossibles);
                ISetPropertyAction setPreflightAction = new HS20PreflightNotSetDuringRunAction(_logger, _deviceControl, ddkToken);
                // The nominal valve property gets its own updator built from the range and initial
                // index instead of the shared _updator. Its direct control action receives a null
                // updator.
                HS20CMProperty cmProperty = new HS20CMProperty(type2, ddkToken, property, uckeyValueID, _deviceControl, new HS20ValvePropertyUpdator(StartNo, EndNo, init), _logger, setAction, setPreflightAction, null);
                return cmProperty;
            }
            else
            {
                PropertyType type2 = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);
                return new CMStatusProperty(type2, ddkToken, property, uckeyValueID, _deviceControl, _updator, _logger, null);
            }

        }

        /// <summary>
        /// Create valve properties
        /// </summary>
        /// <param name="ddkID">DDK manipulator ID</param>
        /// <param name="rcID">UC properties ID</param>
        /// <param name="min">Min value</param>
        /// <param name="max">Max value</param>
        /// <param name="init">initial value</param>
        /// <param name="displayValues">displayValues dictionary</param>
        /// <param name="possibles">possibles dictionary</param>
        /// <param name="commandID">Commandid when updtae action is clicked on UC UI</param>
        /// <returns>Newly created valve property</returns>
        private ICMProperty CreateValveProperty(string ddkID, string rcID, int min, int max, int init, Dictionary<string, int> displayValues,
                                                Dictionary<string, int> possibles, string commandID)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            PropertyType type = new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);

            IIntProperty property = CreateIntProperty(ddkID, init, min, max, null, displayValues, true);

            property.Writeable = true;

            ISetPropertyAction setAction = new HS20DoDirectControlAction(ddkID, _deviceControl, _updator, _logger, EnumCategoryParam.Standard, commandID, possibles);
            ISetPropertyAction setPreflightAction = new HS20PreflightNotSetDuringRunAction(_logger, _deviceControl, ddkID);
            HS20CMProperty cmProperty = new HS20CMProperty(type, ddkID, property, rcID, _deviceControl, _updator, _logger, setAction, setPreflightAction, null);

            return cmProperty;
        }


        /// <summary>
        /// Get the maximum string length
        /// </summary>
        /// <param name="possibles">Dictionary to search the possibles value.</param>
        /// <returns>Max length of all string</returns>
        private int GetStringMaxLength(Dictionary<string, int> possibles)
        {
            int strMaxLength = 0;
            List<string> stringList = new List<string>(possibles.Keys);

            foreach (string str in stringList)
            {
                if (strMaxLength < str.Length)
                {
                    strMaxLength = str.Length;
                }
            }

            return strMaxLength;
        }
        #endregion

        #region Support common methods
        /// <summary>
        /// Create Boolan type property from resource
        /// </summary>
        /// <param name="resourceProvider">BridgeIF of UC</param>
        /// <param name="category">PropertyCategory</param>
        /// <param name="rcID">Resource ID</param>
        /// <param name="ddkID">DDK ID</param>
        /// <param name="falseText">Display text for false value</param>
        /// <param name="trueText">Display text for true value</param>
        /// <returns>CMProperty</returns>
        private ICMProperty ConvertRCtoDDKBoolPropety(IUCResourcesProvider resourceProvider, PropertyCategory category, string rcID, string ddkID, string falseText, string trueText)
        {
            ICMProperty statusProperty = null;
            bool init = false;
            bool writable = category == PropertyCategory.Config ? false : true;
            init = GetResourcePropertyBool(resourceProvider, category, rcID);

            statusProperty = CreateBoolCmProperty(ddkID, falseText, trueText, init, category, writable);
            return statusProperty;
        }

        /// <summary>
        /// Convert from RC to DDK Int property
        /// </summary>
        /// <param name="resources">Resources for RC</param>
        /// <param name="category">PropertyCategory</param>
        /// <param name="rcID">Resource ID</param>
        /// <param name="ddkID">DDK ID</param>
        /// <returns>CMProperty</returns>
        private ICMProperty ConvertRCtoDDKIntPropety(IUCResources resources, PropertyCategory category, string rcID, string ddkID)
        {
            ICMProperty statusProperty = null;
            int min = 0;
            int max = 0;
            int init = 0;
            string unit = null;
            List<int> possibles = null;
            bool writable = category == PropertyCategory.Config ? false : true;

            GetResourceDescription(resources as IUCResourceDescriptions, rcID, out min, out max, out init, out unit, out possibles);
            statusProperty = CreateIntCmProperty(ddkID, init, min, max, unit, null, category, writable, false);
            return statusProperty;
        }
        #endregion

        #region Create Property
        /// <summary>
        /// Creates Bool type CM property
        /// </summary>
        /// <param name="ddkID">ddkID to create the new property</param>
        /// <param name="falseText">Display string for false value</param>
        /// <param name="trueText">Display string for true value</param>
        /// <param name="currentValue">Bool value</param>
        /// <param name="category">Property category</param>
        /// <param name="writeable">Property can be written or not</param>
        /// <param name="option">Update option</param>
        /// <returns>Newly create property</returns>
        internal ICMProperty CreateBoolCmProperty(string ddkID, string falseText, string trueText, bool currentValue, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            IIntProperty prop = CreateBoolProperty(ddkID, falseText, trueText, currentValue);
            if (prop == null)
            {
                return null;
            }

            prop.Writeable = writeable;
            ICMProperty cmProperty = CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, prop, _logger, option);
            return cmProperty;
        }

        /// <summary>
        /// Creates Bool type CM property
        /// </summary>
        /// <param name="ddkID">ddkID to create the new property</param>
        /// <param name="currentValue">Bool value</param>
        /// <param name="category">Property category</param>
        /// <param name="writeable">Property can be written or not</param>
        /// <param name="option">Update option</param>
        /// <returns>Newly create property</returns>
        internal ICMProperty CreateBoolCmProperty(string ddkID, bool currentValue, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            return CreateBoolCmProperty(ddkID, false.ToString(), true.ToString(), currentValue, category, writeable, option, ucKey);
        }

        /// <summary>
        /// Creates int type CM property
        /// </summary>
        /// <param name="ddkID">ddkID to create the new property</param>
        /// <param name="currentValue">Int value</param>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        /// <param name="unit">Unit</param>
        /// <param name="possibleValues">Possible value dictionary for list menu</param>
        /// <param name="category">Property category</param>
        /// <param name="writeable">Property can be written or not</param>
        /// <param name="isNamedValuesOnly">May have value out of named value</param>
        /// <param name="option">Update option</param>
        /// <returns>Newly create property</returns>
        internal ICMProperty CreateIntCmProperty(string ddkID, int currentValue, int min, int max, string unit, Dictionary<string, int> possibleValues, PropertyCategory category, bool writeable = false, bool isNamedValuesOnly = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            IIntProperty prop = CreateIntProperty(ddkID, currentValue, min, max, unit, possibleValues, isNamedValuesOnly);
            if (prop == null)
            {
                return null;
            }

            prop.Writeable = writeable;
            ICMProperty cmProperty = CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, prop, _logger, option);
            return cmProperty;
        }

        /// <summary>
        /// Creates double type CM property
        /// </summary>
        /// <param name="ddkID">ddkID to create the new property</param>
        /// <param name="currentValue">Int value</param>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        /// <param name="decimalPlaces">Decimal places</param>
        /// <param name="unit">Unit</param>
        /// <param name="possibleValues">Possible value dictionary for list menu</param>
        /// <param name="isNamedValueOnly">May have value out of named value</param>
        /// <param name="category">Property category</param>
        /// <param name="writeable">Property can be written or not</param>
        /// <param name="option">Update option</param>
        /// <returns>Newly create property</returns>
        internal ICMProperty CreateDoubleCmProperty(string ddkID, double currentValue, double min, double max, int decimalPlaces, string unit, Dictionary<string, double> possibleValues, bool isNamedValueOnly, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            IDoubleProperty prop = CreateDoubleProperty(ddkID, currentValue, decimalPlaces, min, max, unit, possibleValues, isNamedValueOnly);
            if (prop == null)
            {
                return null;
            }

            prop.Writeable = writeable;
            ICMProperty cmProperty = CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, prop, _logger, option);
            return cmProperty;
        }

        /// <summary>
        /// Creates string type CM property
        /// </summary>
        /// <param name="ddkID">ddkID to create the new property</param>
        /// <param name="maxLength">Maxlength of the string</param>
        /// <param name="currentValue">String value</param>
        /// <param name="category">Property category</param>
        /// <param name="writeable">Property can be written or not</param>
        /// <param name="option">Update option</param>
        /// <returns>Newly create property</returns>
        internal ICMProperty CreateStringCmProperty(string ddkID, int maxLength, string currentValue, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            IStringProperty prop = CreateStringProperty(ddkID, maxLength, currentValue);
            if (prop == null)
            {
                return null;
            }

            prop.Writeable = writeable;
            PropertyType type = new PropertyType(category, option);
            ICMProperty cmProperty = CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, prop, _logger, option);

            return cmProperty;
        }

        /// <summary>
        /// Create CMProperty from the property of chromelon
        /// </summary>
        /// <param name="category">Property Category from CMDriver</param>
        /// <param name="ddkFullKey">DDK property key to create the property</param>
        /// <param name="ucKey">UC key</param>
        /// <param name="property">Property to create from</param>
        /// <param name="logger">DriverLogger variant</param>
        /// <param name="option">Only Preflight(Optional) or Autopolling</param>
        /// <returns>CMProperty variant</returns>
        public static ICMProperty CreateCmProperty(IDeviceControl deviceControl, IPropertyUpdator updator, PropertyCategory category,
                                                   string ddkFullKey, string ucKey, IProperty property, DriverLogger logger,
                                                   PropertyOption option = PropertyOption.None)
        {
            ICMProperty cmProperty = null;

            // Create CMProperty as per category
            switch (category)
            {
                // Store the Configuration of the Device
                case PropertyCategory.Config:
                    cmProperty = new CMConfigProperty(ddkFullKey, property, ucKey);
                    break;

                // Set or Get the Method parameter of the Device
                case PropertyCategory.Method:
                    PropertyType methodType = new PropertyType(category, PropertyOption.None);
                    // Method properties are only set at preflight. They apply through the method
                    // action, have no updator, and the preflight action rejects direct setting.
                    cmProperty = new HS20CMProperty(methodType, ddkFullKey, property, ucKey, deviceControl, null, logger, new SetMethodPropertyAction(), new HS20PreflightNotSetPropertyAction(logger, ddkFullKey), null);
                    break;

                // Get the status of the Device
                case PropertyCategory.Status:
                    PropertyType statusType = new PropertyType(category, PropertyOption.NeedsMonitoring);
                    // Status properties are always auto-polled, whatever option is passed in.
                    cmProperty = new CMStatusProperty(statusType, ddkFullKey, property, ucKey, deviceControl, updator, logger, null);
                    break;

                // Others for Demo purpose.
                default:
                    PropertyType demoType = new PropertyType(category, PropertyOption.None);
                    cmProperty = new CMDemoProperty(demoType, ddkFullKey, property, ucKey);
                    break;
            }

            return cmProperty;
        }

        /// <summary>
        /// Create Ready property
        /// </summary>
        internal ReadyProperty CreateReadyProperty()
        {
            return DefaultPropertyFactory.CreateReadyProperty(_ddk, _ddkDevice, _deviceControl, _logger);
        }
        #endregion

        #region Create DDK Property
        /// <summary>
        /// Creates Intege type property of ChromeLeon Symbol
        /// </summary>
        /// <param name="ddkID">DDK ID for Chromelon</param>
        /// <param name="currentValue">current integer value</param>
        /// <param name="min">minimum value</param>
        /// <param name="max">maximum value</param>
        /// <param name="unit">Unit</param>
        /// <param name="possibleValues">Possible values</param>
        /// <param name="isNamedValuesOnly">May have the value is possibleValue or NOT</param>
        /// <returns>Newly created property</returns>
        public IIntProperty CreateIntProperty(string ddkID, int currentValue, int min, int max, string unit, Dictionary<string, int> possibleValues, bool isNamedValuesOnly = false)
        {
            //Create the HelpText of the property.
            string helpText = CreateHelpText(ddkID);

            //Get the Symbol
            ISymbol owner = GetOwnerSymbol(ref ddkID);

            //Create the IInt type and Add named value
            ITypeInt type = _ddk.CreateInt(min, max);

            if (!string.IsNullOrEmpty(unit))
            {
                type.Unit = unit;
            }

            if (possibleValues != null)
            {
                foreach (KeyValuePair<string, int> possible in possibleValues)
                {
                    type.AddNamedValue(possible.Key, (int)possible.Value);
                }
                // NamedValuesOnly is set only when names are supplied. Otherwise any int in the
                // min to max range is accepted.
                type.NamedValuesOnly = isNamedValuesOnly;
            }

            IIntProperty symbol = CreateProperty(owner, ddkID, helpText, type, currentValue);

            return symbol;
        }

        /// <summary>
        /// Creates Double type property of ChromeLeon Symbol
        /// </summary>
        /// <param name="ddkID">DDK ID for Chromelon</param>
        /// <param name="currentValue">current double value</param>
        /// <param name="decimalPlaces">decimal places</param>
        /// <param name="minValue">mimimum value</param>
        /// <param name="maxValue">maximum value</param>
        /// <param name="unit">Unit</param>
        /// <param name="possibleValues">Possible values</param>
        /// <param name="isNamedValuesOnly">May have the value is possibleValue or NOT</param>
        /// <returns>Newly created property</returns>
        public IDoubleProperty CreateDoubleProperty(string ddkID, double currentValue, int decimalPlaces, double minValue, double maxValue,
                                                    string unit, Dictionary<string, double> possibleValues, bool isNamedValuesOnly = false)
        {
            //Create the HelpText of the property.
            string helpText = CreateHelpText(ddkID);

            //Get the Symbol
            ISymbol owner = GetOwnerSymbol(ref ddkID);

            //Create the IDouble type and Add named value
            ITypeDouble type = _ddk.CreateDouble(minValue, maxValue, decimalPlaces);

            if (!string.IsNullOrEmpty(unit))
            {
                type.Unit = unit;
            }

            // An empty dictionary is treated like null, so no named values are added and no
            // restriction is applied.
            if (possibleValues != null && 0 < possibleValues.Count)
            {
                foreach (KeyValuePair<string, double> possible in possibleValues)
                {
                    type.AddNamedValue(possible.Key, (double)possible.Value);
                }
                type.NamedValuesOnly = isNamedValuesOnly;
            }

            IDoubleProperty symbol = CreateProperty(owner, ddkID, helpText, type, currentValue);

            return symbol;
        }

        /// <summary>
        /// Creates Bool type property of ChromeLeon Symbol with Int propety
        /// </summary>
        /// <param name="ddkID">DDK ID for Chromelon</param>
        /// <param name="value">Bool value</param>
        /// <returns>Newly created Bool type property</returns>
        public IIntProperty CreateBoolProperty(string ddkID, bool value = false)
        {
            return CreateBoolProperty(ddkID, false.ToString(), true.ToString(), value);
        }

        /// <summary>
        /// Creates Bool type property of ChromeLeon Symbol with Int propety
        /// </summary>
        /// <param name="ddkID">DDK ID for Chromelon</param>
        /// <param name="falseText">String value of false</param>
        /// <param name="trueText">String value of true</param>
        /// <param name="value">Bool value</param>
        /// <returns>Newly created Bool type property</returns>
        public IIntProperty CreateBoolProperty(string ddkID, string falseText, string trueText, bool value = false)
        {
            //Create the HelpText of the property.
            string helpText = CreateHelpText(ddkID);

            //Get the Symbol
            ISymbol owner = GetOwnerSymbol(ref ddkID);

            //Create the IInt type and Add named value
            ITypeInt type = _ddk.CreateInt(0, 1);

            type.AddNamedValue(falseText, 0);
            type.AddNamedValue(trueText, 1);
            type.NamedValuesOnly = true;

            // true is stored as 1 and false as 0, to match the named values added above.
            int initValue = value == false ? 0 : 1;
            IIntProperty symbol = CreateProperty(owner, ddkID, helpText, type, initValue);

            return symbol;
        }

        /// <summary>
        /// Creates String type property of ChromeLeon Symbol
        /// </summary>
        /// <param name="ddkID">DDK ID for Chromelon</param>
        /// <param name="value">Intial string value</param>
        /// <returns>Newly created String type property</returns>
        public IStringProperty CreateStringProperty(string ddkID, int maxLength, string value)
        {
            //Create the HelpText of the property.
            string helpText = CreateHelpText(ddkID);

            //Get the Symbol
            ISymbol owner = GetOwnerSymbol(ref ddkID);

            //Create the ITypr.String type
            if (maxLength == 0)
            {
                // A zero length is raised to 1 so that the string type is never created with
                // length zero. For example, an empty possibles map in GetStringMaxLength gives 0.
                maxLength = 1;
            }
            ITypeString type = _ddk.CreateString(maxLength);

            IStringProperty symbol = CreateProperty(owner, ddkID, helpText, type, value);
            return symbol;
        }
        #endregion

        #region Set DDK Structure Default Value
        /// <summary>
        /// Set Default value
        /// </summary>
        /// <param name="structSymbol">StructSymbol to get Default value</param>
        /// <param name="standardID">Standard's Property ID</param>
        /// <param name="property">Property to store</param>
        private static void SetStructDefaultValue(IStruct structSymbol, StandardPropertyID standardID, IProperty property)
        {
            if (structSymbol == null)
            {
                return;
            }

            //Set Default Value
            if (standardID == StandardPropertyID.Value)
            {
                structSymbol.DefaultGetProperty = property;
            }

            if (standardID == StandardPropertyID.Nominal)
            {
                structSymbol.DefaultSetProperty = property;
            }
        }
        #endregion

        #region Create DDK Command
        /// <summary>
        /// Create DDK command
        /// </summary>
        /// <param name="ddkName">ddk token to create</param>
        /// <param name="ucName">UC key to update (If null, same as ddk name)</param>
        /// <param name="category">method or status to use the command</param>
        /// <returns>Newly created command</returns>
        public ICMCommand CreateCmCommand(string ddkName, string ucName, EnumCategoryParam category)
        {
            // A null or empty UC name falls back to the DDK name.
            if (string.IsNullOrEmpty(ucName))
            {
                ucName = ddkName;
            }

            // Commands must belong to a device symbol. A dotted name resolves to a struct, the
            // cast gives null, and the command is skipped.
            IDevice owner = GetOwnerSymbol(ref ddkName) as IDevice;
            if (owner == null)
            {
                return null;
            }

            HS20Command simple = HS20Command.CreateCommand(owner, _deviceControl, ddkName, ucName,
                                                             category, _moduleID.GetUnitID(), true, false, _logger);
            return simple;
        }
        #endregion

        #region HelpText to Properties
        /// <summary>
        /// Create helptext for the string
        /// </summary>
        /// <param name="ddkID">retuired string</param>
        /// <returns>help text</returns>
        public string CreateHelpText(string ddkID)
        {
            // _moduleID is set only by Initialize, so this fails if it is called earlier.
            string unitID = _moduleID.GetUnitID();
            string helpString = HS20PropertyHelpFactory.CreateHelpText(unitID, ddkID);

            if (string.IsNullOrEmpty(helpString))
            {
                // When no help text exists, the property is still created with a marker text, and
                // the missing entry is logged at debug level.
                helpString = "Error::" + ddkID;
                _logger.LogMessage(EAuditLevel.Debug, string.Format("Fail to create {0}'s ddk help text.", ddkID));
            }

            return helpString;
        }
        #endregion

        #region Token Support
        /// <summary>
        /// Check the string which is defined in the standard of Chromelon's DDK.
        /// </summary>
        /// <param name="ddkID">String to check standard</param>
        /// <param name="standardID">Standard's ID defined in Chromelon's DDK</param>
        /// <returns>True: the ID is defined in the standard</returns>
        public static bool IsStandardProperty(string ddkID, out StandardPropertyID standardID)
        {
            // The name must match an enum member exactly. Anything else yields Option and false.
            bool isStandard = Enum.IsDefined(typeof(StandardPropertyID), ddkID);

            if (isStandard)
            {
                standardID = (StandardPropertyID)Enum.Parse(typeof(StandardPropertyID), ddkID);
            }
            else
            {
                standardID = StandardPropertyID.Option;
            }

            return isStandard;
        }

        /// <summary>
        /// Get UC Identifer string from PropertyCategory to identify the 
        /// resources from the UC server.
        /// </summary>
        /// <param name="propertyCategory">propertyCategory property category to convert</param>
        /// <returns></returns>
        public static string GetUCIdentifierString(PropertyCategory propertyCategory)
        {
            // An unlisted category yields an empty identifier.
            string propertyCategoryString = "";

            switch (propertyCategory)
            {
                case PropertyCategory.Config:
                    propertyCategoryString = "config";
                    break;
                case PropertyCategory.Method:
                    propertyCategoryString = "method";
                    break;
                case PropertyCategory.Status:
                    propertyCategoryString = "status";
                    break;
                case PropertyCategory.SystemCheck:
                    propertyCategoryString = "SystemCheck";
                    break;
                default:
                    break;
            }

            return propertyCategoryString;
        }

        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            string ownerPath = "";
            string ownerName = "";
            string memberName = "";
            ISymbol structOwnerSymbol = null;

            // The DDK ID is prefixed with this module's unique ID before it is split. If the
            // member part contains a dot, e.g. "OvenTemperature.Nominal", the part before the dot
            // names a struct, which is created on first use. ddkID is then rewritten by ref to the
            // part after the dot, "Nominal", so callers create the member under that struct rather
            // than under the device.
            string typeName = string.Format("{0}.{1}", _moduleID.GetUniqueIDString(), ddkID);

            PropertyIDCreator.CreatePropertyName(typeName, out ownerPath, out ownerName, out memberName);

            // In case owner of the property is struct. Separated by Dot
            if (memberName.Contains('.'))
            {
                string[] structList = memberName.Split('.');
                string structName = structList[0];
                structOwnerSymbol = GetStructList(structName);
                // Only the first two dot-separated parts are used. Any deeper segments are
                // dropped.
                ddkID = structList[1];
                return structOwnerSymbol;
            }

            // Without a dot the member belongs directly to the device symbol and ddkID is left
            // unchanged.
            return _ddkDevice;
        }

        /// <summary>
        /// Check the specified UC ID is custom property defined by here
        /// </summary>
        /// <param name="ucID">ucID to check</param>
        /// <returns>Custom or not</returns>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            if (IsCustomPropertyUCID.Contains(ucID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the DDK key is readonly.
        /// </summary>
        /// <param name="ddkID">DDK Key to check</param>
        /// <returns>True:DDK is readonly</returns>
        public bool IsReadOnly(string ddkID)
        {
            if (IsReadOnlyPropertyDDKID.Contains(ddkID))
            {
                return true;
            }

            return false;
        }
        #endregion

        #region for New Driver(NonBus)

        public ICMProperty CreateCmCustomProperty(IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            return CreateCmProperty(_deviceControl, updator, category, ddkFullKey, ucKey, property, logger, option);
        }
        #endregion

        #region Static Methods
        public static bool GetResourcePropertyBool(IUCResourcesProvider resourceProvider, PropertyCategory propertyCategory, string ucKey, bool defaultValue = false)
        {
            if (resourceProvider == null || string.IsNullOrEmpty(ucKey))
            {
                return defaultValue;
            }

            IUCResources resources;
            string state = GetUCIdentifierString(propertyCategory);
            resourceProvider.GetResourceInterface(state, out resources);
            if (resources == null)
            {
                return defaultValue;
            }

            IUCKeyValue key;
            IUCResourceResult result = resources.GetResourceProperty(ucKey, out key);
            IUCKeyValueBool boolKey = key as IUCKeyValueBool;
            // The default is returned when the key is missing, the read fails, or the value is not
            // bool.
            if (result.ResourceResult != EResourceResult.OK
                || boolKey == null)
            {
                return defaultValue;
            }

            bool value = boolKey.Value;
            return value;
        }

        public static string GetResourcePropertyString(IUCResourcesProvider resourceProvider, PropertyCategory propertyCategory, string ucKey, string defaultValue = "")
        {
            if (resourceProvider == null || string.IsNullOrEmpty(ucKey))
            {
                return defaultValue;
            }

            IUCResources resources;
            string state = GetUCIdentifierString(propertyCategory);
            resourceProvider.GetResourceInterface(state, out resources);
            if (resources == null)
            {
                return defaultValue;
            }

            IUCKeyValue key;
            IUCResourceResult result = resources.GetResourceProperty(ucKey, out key);
            IUCKeyValueString strKey = key as IUCKeyValueString;
            // The default is returned when the key is missing, the read fails, or the value is not
            // a string.
            if (result.ResourceResult != EResourceResult.OK
                || strKey == null)
            {
                return defaultValue;
            }

            string value = strKey.Value;
            return value;
        }

        /// <summary>
        /// Get resources setting value from UCServer's resource
        /// </summary>
        /// <param name="descriptions">somewhere to get</param>
        /// <param name="id">UC's resource description</param>
        /// <param name="init">Init value resource's identifier string converted to int</param>
        /// <param name="displayValues">Display value defined by UC server's resource</param>
        /// <param name="internalValues">UCResource's key and value string converted to valuse defined in DriverCommon.</param>
        internal static void GetResourceProperty(IUCResourceDescriptions descriptions, string id, out int init,
                                          out Dictionary<string, int> displayValues, out Dictionary<string, int> internalValues)
        {
            init = 0;
            displayValues = new Dictionary<string, int>();
            internalValues = new Dictionary<string, int>();
            if (descriptions == null)
            {
                return;
            }

            IUCKeyIdentification keyindentification = descriptions.GetResourceDescription(id);
            IUCKeyIdentificationPossibleValuesString possibleStr =
                    keyindentification as IUCKeyIdentificationPossibleValuesString;

            if (possibleStr == null)
            {
                return;
            }

            int count = 0;
            // Display and internal values share the same running index. For possible values "psi"
            // and "kPa", both maps get 0 and 1, so an index chosen in the UI maps back to the
            // resource value. A duplicate display or value string throws on Add.
            foreach (IUCKeyIdentificationPossibleValuesNamedString str in possibleStr.PossibleValues)
            {
                displayValues.Add(str.DisplayValue, count);
                internalValues.Add(str.Value, count);
                count++;
            }

            IUCKeyIdentificationDefault defaultValue = keyindentification as IUCKeyIdentificationDefault;
            if (defaultValue == null)
            {
                return;
            }

            IUCKeyValueString iUCDefaultValue = defaultValue.CreateDefaultValue() as IUCKeyValueString;
            // The default value may not be a string value, then it is skipped
            if (iUCDefaultValue == null)
            {
                return;
            }

            // init is the position of the default value in the possible-values list, not the raw
            // value. If the default is not among the values, TryGetValue leaves init at 0.
            internalValues.TryGetValue(iUCDefaultValue.Value, out init);
            return;
        }

        /// <summary>
        /// Get resources description from UCServer's resource.
        /// </summary>
        /// <param name="descriptions">somewhere to get</param>
        /// <param name="id">UC's resource description</param>
        /// <param name="min">min value resource to get</param>
        /// <param name="max">max value resource to get</param>
        /// <param name="init">default value resource to get</param>
        /// <param name="unit">unit resource to get</param>
        /// <param name="possibles">possible value resoource to get</param>
        internal static void GetResourceDescription(IUCResourceDescriptions descriptions, string id, out int min, out int max, out int init, out string unit, out List<int> possibles)
        {
            min = 0;
            max = 0;
            init = 0;
            unit = null;
            possibles = null;
            if (descriptions == null)
            {
                return;
            }

            IUCKeyIdentification keyIdentification = descriptions.GetResourceDescription(id);
            IUCKeyIdentificationLimitInt limit = keyIdentification as IUCKeyIdentificationLimitInt;
            if (limit != null)
            {
                min = limit.MinValue;
                max = limit.MaxValue;
            }

            IUCKeyIdentificationPossibleValuesInt intpossibleValues = keyIdentification as IUCKeyIdentificationPossibleValuesInt;
            if (intpossibleValues != null)
            {
                min = intpossibleValues.PossibleValues.Min();
                max = intpossibleValues.PossibleValues.Max();
                possibles = new List<int>(intpossibleValues.PossibleValues);
            }
            // Without a resource default, init is the minimum. A possible-values list overrides
            // any min and max limits that were read earlier.
            init = min;

            IUCKeyIdentificationUnit keyIdUnit = keyIdentification as IUCKeyIdentificationUnit;
            if (keyIdUnit != null)
            {
                unit = keyIdUnit.Unit;
            }

            IUCKeyIdentificationDefault valueDefault = keyIdentification as IUCKeyIdentificationDefault;
            if (valueDefault == null)
            {
                return;
            }

            IUCKeyValueInt initValue = valueDefault.CreateDefaultValue() as IUCKeyValueInt;
            if (initValue == null)
            {
                return;
            }
            init = initValue.Value;
        }

        /// <summary>
        /// Get resources description from UCServer's resource.
        /// </summary>
        /// <param name="descriptions">somewhere to get</param>
        /// <param name="id">UC's resource description</param>
        /// <param name="min">min value resource to get</param>
        /// <param name="max">max value resource to get</param>
        /// <param name="init">default value resource to get</param>
        /// <param name="unit">unit resource to get</param>
        /// <param name="decimalPlace">decimal places resource to get</param>
        /// <param name="possibles">possible value resoource to get</param>
        internal static void GetResourceDescription(IUCResourceDescriptions descriptions, string id, out double min, out double max, out double init,
                                                out string unit, out int decimalPlace, out List<double> possibles)
        {
            min = 0.0;
            max = 0.0;
            init = 0.0;
            unit = "";
            decimalPlace = 0;
            possibles = null;
            if (descriptions == null)
            {
                return;
            }

            IUCKeyIdentification keyIdentification = descriptions.GetResourceDescription(id);
            IUCKeyIdentificationLimitDouble limit = keyIdentification as IUCKeyIdentificationLimitDouble;
            if (limit != null)
            {
                min = limit.MinValue;
                max = limit.MaxValue;
            }

            IUCKeyIdentificationPossibleValuesDouble possibleValues = keyIdentification as IUCKeyIdentificationPossibleValuesDouble;
            if (possibleValues != null)
            {
                min = possibleValues.PossibleValues.Min();
                max = possibleValues.PossibleValues.Max();
                possibles = new List<double>(possibleValues.PossibleValues);
            }
            // Without a resource default, init falls back to the minimum. Possible values take
            // precedence over the limit range.
            init = min;

            IUCKeyIdentificationUnit keyIdunit = keyIdentification as IUCKeyIdentificationUnit;
            if (keyIdunit != null)
            {
                unit = keyIdunit.Unit;
            }

            IUCKeyIdentificationFormattingDouble format = keyIdentification as IUCKeyIdentificationFormattingDouble;
            if (format != null)
            {
                decimalPlace = format.DecimalPlaces;
            }

            IUCKeyIdentificationDefault valueDefault = keyIdentification as IUCKeyIdentificationDefault;
            if (valueDefault == null)
            {
                return;
            }

            IUCKeyValueDouble initValue = valueDefault.CreateDefaultValue() as IUCKeyValueDouble;
            if (initValue == null)
            {
                return;
            }
            init = initValue.Value;
        }
        #endregion
    }
}
