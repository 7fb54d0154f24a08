/*
 * Exposes the position of one of five valves to Chromeleon as an integer property with named
 * values, and turns writes to it into direct valve commands. One constructor adds the property as
 * a standard property under a shared struct, writable only for the ControlMode status type; the
 * other creates a writable property directly on the device, keyed by the valve type name. Writes
 * go first to a DirectControlPreflightSetAction and then to a DirectControlSetAction bound to the
 * generic item that GetDirectCommand names. Initialize must run before Update has any effect.
 * Update then reads a status string under the key from GetStatusCommand and maps it to 0–3, using
 * the HS20 or HS10 rules depending on the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
    public class HSSValveOnOffProperty : ICMSymbolUseControl, ICMProperty
    {
        /// <summary>
        /// Status types compared in this class. Only StatusPropertyID lets Update write the Home
        /// (2) and Unknown (3) values, and StandalonePropertyID marks properties made by the second
        /// constructor.
        /// </summary>
        private const StandardPropertyID StatusPropertyID = (StandardPropertyID)32;
        private const StandardPropertyID StandalonePropertyID = (StandardPropertyID)46;

        private CMPropertyId _id;
        private IIntProperty _property;
        private ControlIFCollection _controlIFList;
        /// <summary>
        /// Set only at the end of Initialize; Update returns early while it is false.
        /// </summary>
        private bool _isInitialized = false;
        /// <summary>
        /// Holds the status value ID and initial property value ID; it is bound to the property in
        /// Initialize.
        /// </summary>
        private ChangeIDStatusUpdater<IIntProperty> _updater;

        /// <summary>
        /// Status resource key from GetStatusCommand, read by UpdateHS20 and UpdateHS10.
        /// </summary>
        private string _keyValueID;
        private string _elementID = string.Empty;

        private EHSValveType _valveType;
        /// <summary>
        /// Chooses the value range (ControlMode drops Home and Unknown), writability, and whether
        /// Update writes 2 and 3.
        /// </summary>
        private StandardPropertyID _statusType;
        private DirectControlPreflightSetAction _priflightSetAction;

        private LoggingAndSystemAudit _loggingAndAudit;
        private DirectControlSetAction _commandAction;

        private EHSModelNo _hsModelNo;

        public enum EHSValveType
        {
            SwitchingValveV1,
            SwitchingValveV2,
            VentValveSV1,
            PressureValveSV2,
            PurgeValveSV3
        }
        /// <summary>
        /// Struct-based constructor: the property is a standard property named by statusType,
        /// inside a struct named after the valve type.
        /// </summary>
        public HSSValveOnOffProperty(UCIFUniqueID ifID, string logicalID, IDDK ddkIF, IDevice device
            ,EHSValveType valveType, StandardPropertyID statusType, ref IStruct parent, IUCGenericIF genericIF, DriverLogger logger, EHSModelNo hsModelNo)
        {
            _valveType = valveType;
            _statusType = statusType;
            _hsModelNo = hsModelNo;

            // The key is the status type name and the element is the valve type name, so each
            // status type of the same valve gets its own ID and help text.
            _id = new CMPropertyId(ifID, logicalID, false, false, false, statusType.ToString(), valveType.ToString());

            _loggingAndAudit = new LoggingAndSystemAudit(logger, device);

            PropertyHelpList helpList = new PropertyHelpList(ifID);
            string helpText = helpList.Get(_id);

            // With no struct supplied, one is created and handed back through the ref parameter,
            // so the caller can pass it to further constructions for the same valve.
            if (parent == null)
            {
                parent = device.CreateStruct(valveType.ToString(), helpText);
            }

            Dictionary<string, int> valueList = GetValveValueRange();
            // The range 0..Count-1 assumes the named values run without gaps from 0. For example,
            // SwitchingValveV1 on HS20 with ControlMode keeps Load=0 and Inject=1, giving 0..1;
            // with the status type, all four values give 0..3.
            ITypeInt type = ddkIF.CreateInt(0, valueList.Count - 1);
            foreach (KeyValuePair<string, int> item in valueList)
            {
                type.AddNamedValue(item.Key, item.Value);
            }

            _property= parent.CreateStandardProperty(statusType, type);
            _property.HelpText = helpText;

            // Only ControlMode can be written; every other status type is read-only and gets no
            // set handlers, so it changes only through Update.
            if (StandardPropertyID.ControlMode == statusType)
            {
                _property.Writeable = true;

                _property.OnPreflightSetProperty += new SetPropertyEventHandler(_property_OnPreflightSetProperty);
                _property.OnSetProperty += new SetPropertyEventHandler(_property_OnSetProperty);
            }
            else
            {
                _property.Writeable = false;
            }

            IUCGenericItemBase item2;
            // The generic item is found by the command name for this valve type; the cast yields
            // null if that item is not an action.
            genericIF.GetItem(GetDirectCommand(), out item2);

            IUCGenericItemAction itemAction = item2 as IUCGenericItemAction;

            _commandAction = new DirectControlSetAction(ifID, itemAction, _loggingAndAudit);
            _priflightSetAction = new DirectControlPreflightSetAction(_id, _loggingAndAudit);


            _keyValueID = GetStatusCommand();
            UCValueId valueID = new UCValueId(ifID, _keyValueID, new List<string>(), logicalID);
            // Identifies the property's initial value by status type and valve type names,
            // matching the key and element of _id.
            PropertyValueId propertyValueID = new PropertyValueId(EPropertyValueType.Initial, ifID, statusType.ToString(), valveType.ToString(), logicalID);

            _updater = new ChangeIDStatusUpdater<IIntProperty>(valueID, propertyValueID);
        }
        /// <summary>
        /// Standalone constructor: the property sits directly on the device under the valve type
        /// name and is always writable.
        /// </summary>
        public HSSValveOnOffProperty(UCIFUniqueID ifID, string logicalID, IDDK ddkIF, IDevice device
            , EHSValveType valveType, IUCGenericIF genericIF, DriverLogger logger, EHSModelNo hsModelNo)
        {
            _valveType = valveType;
            // Because this is not ControlMode, GetValveValueRange keeps every enum value. Because
            // it is not StatusPropertyID, Update never writes 2 or 3, so the value stays 0 or 1
            // even though the range allows 3.
            _statusType = StandalonePropertyID;
            _hsModelNo = hsModelNo;

            string key = _valveType.ToString();
            _id = new CMPropertyId(ifID, logicalID, false, false, false, key, string.Empty);

            _loggingAndAudit = new LoggingAndSystemAudit(logger, device);

            PropertyHelpList helpList = new PropertyHelpList(ifID);
            string helpText = helpList.Get(_id);

            Dictionary<string, int> valueList = GetValveValueRange();
            ITypeInt type = ddkIF.CreateInt(0, valueList.Count - 1);
            foreach (KeyValuePair<string, int> item in valueList)
            {
                type.AddNamedValue(item.Key, item.Value);
            }

            _property = device.CreateProperty(key, helpText, type);

            _property.Writeable = true;
            _property.OnPreflightSetProperty += new SetPropertyEventHandler(_property_OnPreflightSetProperty);
            _property.OnSetProperty += new SetPropertyEventHandler(_property_OnSetProperty);

            IUCGenericItemBase item2;
            genericIF.GetItem(GetDirectCommand(), out item2);

            IUCGenericItemAction itemAction = item2 as IUCGenericItemAction;

            _commandAction = new DirectControlSetAction(ifID, itemAction, _loggingAndAudit);
            _priflightSetAction = new DirectControlPreflightSetAction(_id, _loggingAndAudit);

            _keyValueID = GetStatusCommand();
            UCValueId valueID = new UCValueId(ifID, _keyValueID, new List<string>(), logicalID);
            // Uses the valve type name as key and an empty element, matching _id for this
            // constructor.
            PropertyValueId propertyValueID = new PropertyValueId(EPropertyValueType.Initial, ifID, key, string.Empty, logicalID);

            _updater = new ChangeIDStatusUpdater<IIntProperty>(valueID, propertyValueID);
        }

        /// <summary>
        /// Builds the name-to-value table for the property type from the valve type and model. HS20
        /// selects the HS20 enums, and any other model the HS10 enums. For ControlMode the loop
        /// stops at the first value at or above Home, so only the two positions remain; this relies
        /// on Home and Unknown coming last in each enum.
        /// </summary>
        private Dictionary<string, int> GetValveValueRange()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            switch (_valveType)
            {
                case EHSValveType.SwitchingValveV1:

                    if (EHSModelNo.HS20 == _hsModelNo)
                    {
                        foreach (EValveStatusLoadHS20 stateLoadHS20 in Enum.GetValues(typeof(EValveStatusLoadHS20)))
                        {
                            if ((int)EValveStatusLoadHS20.Home <= (int)stateLoadHS20
                                && StandardPropertyID.ControlMode == _statusType)
                            {
                                break;
                            }
                            dic.Add(stateLoadHS20.ToString(), (int)stateLoadHS20);
                        }
                    }
                    else
                    {
                        foreach (EValveStatusLoadHS10 stateLoadHS10 in Enum.GetValues(typeof(EValveStatusLoadHS10)))
                        {
                            if ((int)EValveStatusLoadHS10.Home <= (int)stateLoadHS10
                                && StandardPropertyID.ControlMode == _statusType)
                            {
                                break;
                            }
                            dic.Add(stateLoadHS10.ToString(), (int)stateLoadHS10);
                        }
                    }
                    break;
                case EHSValveType.SwitchingValveV2:
                    // SwitchingValveV2 uses the same Loop/Trap enum on both models.
                    foreach (EValveStatusTrap stateTrap in Enum.GetValues(typeof(EValveStatusTrap)))
                    {
                        if ((int)EValveStatusTrap.Home <= (int)stateTrap
                            && StandardPropertyID.ControlMode == _statusType)
                        {
                            break;
                        }
                        dic.Add(stateTrap.ToString(), (int)stateTrap);
                    }
                    break;
                case EHSValveType.VentValveSV1:
                case EHSValveType.PressureValveSV2:
                case EHSValveType.PurgeValveSV3:
                    // On/off valves never stop early, because their enums have no Home or Unknown
                    // entries.
                    if (EHSModelNo.HS20 == _hsModelNo)
                    { 
                        foreach (EValveStatusOnOffHS20 stateOnOffHS20 in Enum.GetValues(typeof(EValveStatusOnOffHS20)))
                        {
                            dic.Add(stateOnOffHS20.ToString(), (int)stateOnOffHS20);
                        }
                    }
                    else
                    {
                        // Enum.GetValues returns values in numeric order, so Close (0) is added
                        // before Open (1) and the range is 0..1.
                        foreach (EValveStatusOnOffHS10 stateOnOffHS10 in Enum.GetValues(typeof(EValveStatusOnOffHS10)))
                        {
                            dic.Add(stateOnOffHS10.ToString(), (int)stateOnOffHS10);
                        }
                    }
                    break;
            }
            return dic;
        }

        /// <summary>
        /// HS10 and HS20 number the load positions in opposite orders (HS10 Inject=0, HS20 Load=0),
        /// and the Update methods follow those numbers.
        /// </summary>
        public enum EValveStatusLoadHS10 { Inject, Load, Home, Unknown }
        public enum EValveStatusLoadHS20 { Load, Inject, Home, Unknown }
        public enum EValveStatusTrap { Loop, Trap, Home, Unknown }
        public enum EValveStatusOnOffHS20 { Off, On }
        public enum EValveStatusOnOffHS10 { Open = 1, Close = 0 }

        #region ICMSymbolUseControl メンバ

        /// <summary>
        /// Returns an empty list, so no child symbols are registered for this property.
        /// </summary>
        public List<ICMSymbol> GetICMSymbol()
        {
            return new List<ICMSymbol>();
        }

        public bool NeedMonitoring()
        {
            return true;
        }

        #endregion

        #region ICMSymbolInitialize メンバ

        public bool IsInitialized()
        {
            return _isInitialized;
        }

        /// <summary>
        /// The updater and both set actions get the same control list and state before the flag is
        /// set. _controlIFList is kept because UpdateHS20 and UpdateHS10 read status through it.
        /// </summary>
        public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
        {
            _controlIFList = controlIFList;

            _updater.Initialize(_property, controlIFList, controlState);
            _commandAction.Initialize(controlIFList, controlState);
            _priflightSetAction.Initialize(controlIFList, controlState);

            _isInitialized = true;
        }
        public void Update()
        {
            if (!IsInitialized())
            {
                return;
            }

            // HS20 gets its own mapping; every other model falls through to the HS10 rules.
            if (EHSModelNo.HS20 == _hsModelNo)
            {
                UpdateHS20();
            }
            else
            {
                UpdateHS10();
            }
        }
        public void UpdateHS20()
        {
            IUCResources resource = _controlIFList.GetStatusResourceInterface(_id.UCIfID);
            UCResourceValue resourceValue = new UCResourceValue(resource);

            // Key is false when the value could not be read, and the property then keeps its
            // previous value.
            KeyValuePair<bool, string> result = resourceValue.GetPrimitiveValue<string>(_keyValueID);
            if (result.Key == false)
            {
                return;
            }

            // The status is matched by substring, and the first match wins. For example, "Inject"
            // contains none of Load, Loop or Off, so it falls to the next check and yields 1.
            // These 0 and 1 values equal the HS20 enum numbers for those names.
            if (result.Value.Contains(EValveStatusLoadHS20.Load.ToString())
                || result.Value.Contains(EValveStatusTrap.Loop.ToString())
                || result.Value.Contains(EValveStatusOnOffHS20.Off.ToString()))
            {
                _property.Update(0);
                return;
            }
            if (result.Value.Contains(EValveStatusLoadHS20.Inject.ToString())
                || result.Value.Contains(EValveStatusTrap.Trap.ToString())
                || result.Value.Contains(EValveStatusOnOffHS20.On.ToString()))
            {
                _property.Update(1);
                return;
            }
            // Home is written as 2 only for the status property. For ControlMode, whose range is
            // 0..1, both Home and unmatched strings leave the value unchanged.
            if (result.Value.Contains(EValveStatusLoadHS20.Home.ToString()))
            {
                if (StatusPropertyID == _statusType)
                {
                    _property.Update(2);
                }
                return;
            }
            // Any string that matched nothing becomes 3 (Unknown), but only for the status
            // property.
            if (StatusPropertyID == _statusType)
            {
                _property.Update(3);
            }
        }
        /// <summary>
        /// Same flow as UpdateHS20, using the HS10 names. These checks include no Loop or Trap
        /// names.
        /// </summary>
        public void UpdateHS10()
        {
            IUCResources resource = _controlIFList.GetStatusResourceInterface(_id.UCIfID);
            UCResourceValue resourceValue = new UCResourceValue(resource);

            KeyValuePair<bool, string> result = resourceValue.GetPrimitiveValue<string>(_keyValueID);
            if (result.Key == false)
            {
                return;
            }

            // Inject and Close both map to 0, their HS10 enum numbers. For example, a status of
            // "Close" yields 0 and "Open" yields 1.
            if (result.Value.Contains(EValveStatusLoadHS10.Inject.ToString())
             || result.Value.Contains(EValveStatusOnOffHS10.Close.ToString()))
            {
                _property.Update(0);
                return;
            }
            if (result.Value.Contains(EValveStatusLoadHS10.Load.ToString())
                || result.Value.Contains(EValveStatusOnOffHS10.Open.ToString()))
            {
                _property.Update(1);
                return;
            }
            if (result.Value.Contains(EValveStatusLoadHS10.Home.ToString()))
            {
                if (StatusPropertyID == _statusType)
                {
                    _property.Update(2);
                }
                return;
            }
            if (StatusPropertyID == _statusType)
            {
                _property.Update(3);
            }
        }

        /// <summary>
        /// Runs before a write is accepted; it is attached only when the property is writable.
        /// </summary>
        private void _property_OnPreflightSetProperty(SetPropertyEventArgs args)
        {
            if (_priflightSetAction != null)
            {
                _priflightSetAction.Execute(args);
            }
        }

        /// <summary>
        /// Sends the written value through the direct command action. The null check returns
        /// quietly when no action exists.
        /// </summary>
        private void _property_OnSetProperty(SetPropertyEventArgs args)
        {
            if (_commandAction == null)
            {
                return;
            }

            _commandAction.Execute(args);
        }

        #endregion

        #region ICMSymbol メンバ

        public CMPropertyId ID
        {
            get { return _id; }
        }

        public ISymbol Symbol
        {
            get { return _property; }
        }
        #endregion
        /// <summary>
        /// Maps the valve type to the generic action item name used by both constructors. The empty
        /// default cannot be reached with the five defined valve types.
        /// </summary>
        private string GetDirectCommand()
        {
            string commandString;

            switch (_valveType)
            {
                case EHSValveType.SwitchingValveV1:
                    commandString = "SetValveOnOff_V1";
                    break;
                case EHSValveType.SwitchingValveV2:
                    commandString = "SetValveOnOff_V2";
                    break;
                case EHSValveType.VentValveSV1:
                    commandString = "SetValveOnOff_SV1";
                    break;
                case EHSValveType.PressureValveSV2:
                    commandString = "SetValveOnOff_SV2";
                    break;
                case EHSValveType.PurgeValveSV3:
                    commandString = "SetValveOnOff_SV3";
                    break;
                default:
                    commandString = string.Empty;
                    break;
            }

            return commandString;
        }

        /// <summary>
        /// Maps the valve type to the status resource key read by the Update methods.
        /// </summary>
        private string GetStatusCommand()
        {
            string commandString;

            switch (_valveType)
            {
                case EHSValveType.SwitchingValveV1:
                    commandString = "SixValveV1Position";
                    break;
                case EHSValveType.SwitchingValveV2:
                    commandString = "SixValveV2Position";
                    break;
                case EHSValveType.VentValveSV1:
                    commandString = "VentValveSV1Position";
                    break;
                case EHSValveType.PressureValveSV2:
                    commandString = "PressureValveSV2Position";
                    break;
                case EHSValveType.PurgeValveSV3:
                    commandString = "PurgeValveSV3Position";
                    break;
                default:
                    commandString = string.Empty;
                    break;
            }

            return commandString;
        }
    }
}
