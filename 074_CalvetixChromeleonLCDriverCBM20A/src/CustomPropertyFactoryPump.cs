/*
 * Builds the pump-specific Chromeleon properties for a CBM-20A pump module, on top of a general
 * CustomPropertyFactory that handles everything this class does not claim. Initialize must run
 * first: it stores the device order, module ID and first-pump flag and creates the
 * CustomPropertyHelper that every create method uses. CreateCustomConfigProperties then reads the
 * configuration resources and fills the shared pump count, solvent count, valve-model map and
 * mobile-phase map. The method, status and command creators read that shared state, so if the
 * configuration step has not run (or found no descriptions), every per-pump loop runs zero times.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Properties;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// Pump implementation of ICustomPropertyFactory. It adds flow, mixing, compressibility,
    /// solvent-valve, pressure-limit, autopurge, solvent-bottle and motor properties, and passes
    /// the rest of each request to a wrapped default factory.
    /// </summary>
    public class CustomPropertyFactoryPump : ICustomPropertyFactory
    {
        /// <summary>
        /// Wrapped general factory. Its IsCustomProperty answer is checked first, and it alone
        /// creates the config properties and the control-interface status properties.
        /// </summary>
        private ICustomPropertyFactory _default;

        private DriverLogger _logger;
        private string _packageKey;
        private IDeviceControl _deviceControl;
        private IPropertyUpdator _updator;
        private CustomPropertyHelper _customPropertyHelper;
        /// <summary>
        /// Set only in CheckConfiguration. It stays 0 until configuration properties have been
        /// created, and it bounds every per-pump loop in this class.
        /// </summary>
        private int _numberOfPumps;
        /// <summary>
        /// Maps the DDK id of a flow component (owner struct name, a dot, property name) to its UC
        /// ID, for both percentages and gradient curves. "%A.Value" is listed but skipped in
        /// CreateFlowProperties, which wraps it separately.
        /// </summary>
        readonly private Dictionary<string, string> FlowDDKIDtoUCID = new Dictionary<string, string>
        {
            {"%A.Value", "PercentA"},
            {"%B.Value", "PercentB"},
            {"%C.Value", "PercentC"},
            {"%D.Value", "PercentD"},
            {"%B.Curve", "CurveB"},
            {"%C.Curve", "CurveC"},
            {"%D.Curve", "CurveD"},
        };
        /// <summary>
        /// Pump order (starting at 1) to number of mobile phases: 4 when mixing is enabled,
        /// otherwise 1. LPGE presets pump 1 to 4 before the mixing check, so the check keeps that
        /// value.
        /// </summary>
        private Dictionary<int, int> _numberOfMobilePhasesMap;
        /// <summary>
        /// Pump order to the valve model string read from configuration, or "None" when the
        /// resource is absent; it selects the solenoid-valve value table.
        /// </summary>
        private Dictionary<int, string> _valveTypeMap;
        readonly private int SOLVENTNAME_MAX_LENGTH = 49;
        private string IDSepareter = ".";
        /// <summary>
        /// Shared by CreateRemainingProperty and CreateAlarmLevelProperty, so each under-alarm
        /// property names exactly the remaining property of the same pump and solvent.
        /// </summary>
        readonly private string RemainingFormat = "Pump{0}_Solvent{1}_Remaining";
        private int _deviceOrder;
        private int _numberOfSolvents;
        /// <summary>
        /// Stays false unless the settings implement ICBMDeviceSettings and report a first pump. It
        /// decides whether autopurge properties are built and which purge IDs are claimed.
        /// </summary>
        private bool _isFirstPump;
        private ModuleID _moduleID;

        /// <summary>
        /// Only stores the inputs and creates empty maps. Logger, device control and helper remain
        /// null until Initialize, so the create methods must not be called before it.
        /// </summary>
        public CustomPropertyFactoryPump(string packageKey, IPropertyUpdator updator)
        {
            _updator = updator;
            _packageKey = packageKey;
            _default = new CustomPropertyFactory(updator);
            _numberOfMobilePhasesMap = new Dictionary<int, int>();
            _valveTypeMap = new Dictionary<int, string>();
            _isFirstPump = false;
        }

        /// <summary>
        /// Module ID falls back to Unknown when the config string does not convert; Unknown takes
        /// the default branch in CheckConfiguration (one pump, solvent count unchanged). The
        /// default factory is initialized with the same arguments so its delegated methods work.
        /// </summary>
        public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config, SymbolHelper symbolHelper, DriverLogger logger)
        {
            _deviceOrder = config.DeviceOrder;
            _moduleID = config.ModuleID.ToEnum(ModuleID.Unknown);
            _deviceControl = deviceControl;
            _logger = logger;
            _default.Initialize(ddk, deviceControl, config, symbolHelper, logger);
            _customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator, config.UnitID, symbolHelper, logger);
            var cbmSettings = config as ICBMDeviceSettings;
            if (cbmSettings != null)
            {
                _isFirstPump = cbmSettings.IsFirstPump;
            }
        }

        /// <summary>
        /// Claims an ID if the default factory does, if it is in CustomPropertyUCID, or, for a pump
        /// that is not the first, if it is a purge-time or initial-concentration ID. The PurgeLine
        /// IDs are in the static list and are claimed for every pump, but only the first pump gets
        /// autopurge properties built for them.
        /// </summary>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            bool iscustomProp = _default.IsCustomProperty(ucID, category);
            if (iscustomProp) { return iscustomProp; }
            else if ((CustomPropertyUCID.Contains(ucID)) ||
                     (!_isFirstPump && (ucID == "PurgeLine1st" || ucID == "PurgeLine2nd" || ucID == "PurgeLine3rd" || ucID == "PurgeLine4th" ||
                                        ucID == "PurgeTime1st" || ucID == "PurgeTime2nd" || ucID == "PurgeTime3rd" || ucID == "PurgeTime4th" ||
                                        ucID == "InitConcReplacement" || ucID == "InitConcReplacementTime")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When the cast fails or no config descriptions are found, an empty list is returned and
        /// CheckConfiguration is skipped, which leaves the pump count at zero for all later calls.
        /// The properties actually returned come from the default factory; this method's own work
        /// is filling the shared state.
        /// </summary>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            var resourceProvider = ucConfigIF as IUCResourcesProvider;
            var descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Config), resourceProvider);
            if (descriptions == null) { return new List<ICMProperty>(); }
            CheckConfiguration(descriptions);
            return _default.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// Fixes pump and solvent counts from the module type, then reads valve model and mixing
        /// mode for each pump. For example, TGE gives 3 pumps and 3 solvents and checks pump orders
        /// 1 to 3; LPGE gives one pump with 4 solvents and presets 4 mobile phases for pump 1.
        /// </summary>
        private void CheckConfiguration(IUCResourceDescriptions descriptions)
        {
            switch (_moduleID)
            {
                case ModuleID.ISO:
                    _numberOfPumps = 1;
                    _numberOfSolvents = 1;
                    break;
                case ModuleID.BGE:
                case ModuleID.BINPUMP:
                    _numberOfPumps = 2;
                    _numberOfSolvents = 2;
                    break;
                case ModuleID.TGE:
                    _numberOfPumps = 3;
                    _numberOfSolvents = 3;
                    break;
                case ModuleID.LPGE:
                    _numberOfPumps = 1;
                    _numberOfSolvents = 4;
                    _numberOfMobilePhasesMap[1] = 4;
                    break;
                default: //CBM_20A2_MIXER
                    _numberOfPumps = 1;
                    break;
            }

            // The valve and mixing maps are filled only for orders 1 to _numberOfPumps; pumps
            // missing from the maps are later skipped or assumed to have one phase.
            for (int i = 1; i <= _numberOfPumps; i++)
            {
                CheckValveModel(descriptions, i);
                CheckMixingMode(descriptions, i);
            }
        }

        /// <summary>
        /// Returns early when the pump is already recorded, so a repeated configuration pass keeps
        /// the first value and avoids a duplicate-key exception from Dictionary.Add. The resource
        /// value is cast directly to a string key value.
        /// </summary>
        private void CheckValveModel(IUCResourceDescriptions descriptions, int pumpOrder)
        {
            if (_valveTypeMap.ContainsKey(pumpOrder))
            {
                return;
            }

            string pumpName = AlphaNumConverter.NumToAlpha(pumpOrder);
            string UcId = string.Format(@"Pump{0}_Valve_Model", pumpName);

            IUCKeyValue value = null;
            descriptions.GetResourceProperty(UcId, out value);
            if (value == null)
            {
                _valveTypeMap.Add(pumpOrder, "None");
                return;
            }
            var valveType = ((IUCKeyValueString)value).Value;
            _valveTypeMap.Add(pumpOrder, valveType);
        }

        /// <summary>
        /// A present bool resource gives 4 phases when true and 1 when false; a missing resource
        /// also gives 1. The early return keeps an existing entry, including the LPGE preset.
        /// </summary>
        private void CheckMixingMode(IUCResourceDescriptions descriptions, int pumpOrder)
        {
            if (_numberOfMobilePhasesMap.ContainsKey(pumpOrder))
            {
                return;
            }

            string pumpName = AlphaNumConverter.NumToAlpha(pumpOrder);
            string enableUcId = string.Format(@"Pump{0}_Valve_MobilePhaseMixingEnabled", pumpName);

            IUCKeyValue value = null;
            descriptions.GetResourceProperty(enableUcId, out value);
            if (value == null)
            {
                _numberOfMobilePhasesMap.Add(pumpOrder, 1);
                return;
            }
            var numberOfMobilePhases = ((IUCKeyValueBool)value).Value ? 4 : 1;
            _numberOfMobilePhasesMap.Add(pumpOrder, numberOfMobilePhases);
        }

        /// <summary>
        /// Depends on the counts and maps set during configuration. The property groups are
        /// appended in a fixed order: flow, mixing, compressibility, solvent valve, pressure
        /// limits, then autopurge for the first pump only.
        /// </summary>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            var resourceProvider = ucProcessIF as IUCResourcesProvider;
            var descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Action), resourceProvider);
            if (descriptions == null) { return new List<ICMProperty>(); }

            var list = new List<ICMProperty>();
            list.AddRange(CreateFlowProperties(descriptions));
            list.AddRange(CreateMixingProperties(descriptions));
            list.AddRange(CreateCompressValues(descriptions));
            list.AddRange(CreateSolventProperties());
            list.AddRange(CreatePressureLimitsProperty(descriptions));
            if (_isFirstPump)
            {
                list.AddRange(CreateAutopurgeLineProperties(descriptions));
            }
            return list;
        }

        /// <summary>
        /// Builds the lower and upper pressure limit properties as direct-control set properties.
        /// Either one is left out when the helper returns null, so the result can hold 0, 1 or 2
        /// items.
        /// </summary>
        private List<ICMProperty> CreatePressureLimitsProperty(IUCResourceDescriptions descriptions)
        {
            var items = new List<ICMProperty>();
            const string ucID = "MinimumPressureLimit";
            const string ddkID = "Pressure.LowerLimit";
            var condition1 = _customPropertyHelper.CreateCmDoubleSetProperty(descriptions, ddkID, ucID, false,
                PropertyOption.None, null, null, false, DoDirectControlData.EnumSetPropertyType.Normal);
            if (condition1 != null)
            {
                items.Add(condition1);
            }

            const string ucID2 = "MaximumPressureLimit";
            const string ddkID2 = "Pressure.UpperLimit";
            var condition2 = _customPropertyHelper.CreateCmDoubleSetProperty(descriptions, ddkID2, ucID2, false,
                PropertyOption.None, null, null, false, DoDirectControlData.EnumSetPropertyType.Normal);
            if (condition2 != null)
            {
                items.Add(condition2);
            }
            return items;
        }

        /// <summary>
        /// The flow handler is sized by _numberOfSolvents and yields nominal flow, current flow and
        /// one component per solvent; no handler means no flow properties at all. Nominal flow is
        /// an Action property written through a direct-control updator, while Flow.Value is a
        /// Method property with no updator.
        /// </summary>
        private List<ICMProperty> CreateFlowProperties(IUCResourceDescriptions description)
        {
            var items = new List<ICMProperty>();
            var flowHandler = _customPropertyHelper.CreateFlowHandler(description, "Flow", "PercentB", _numberOfSolvents);
            if (flowHandler == null)
            {
                return items;
            }
            var nominalUpdator = new DoDirectControlUpdator("Flow", "", DoDirectControlData.EnumSetPropertyType.Normal);
            var nominal = flowHandler.FlowNominalProperty;
            var nominalItem = _customPropertyHelper.CreateCmRampProperty(PropertyCategory.Action, "Flow.Nominal",
                "Flow", nominal, nominalUpdator, _logger);
            if (nominalItem != null)
            {
                items.Add(nominalItem);
            }


            var item = flowHandler.FlowValueProperty;
            var AItem = _customPropertyHelper.CreateCmRampProperty(PropertyCategory.Method, "Flow.Value", "Flow", item, null,
                        _logger);
            if (AItem != null)
            {
                items.Add(AItem);
            }

            // The first component is taken as %A and wrapped in CMPercentAProperty instead of the
            // generic ramp property used for the others.
            if (flowHandler.ComponentProperties[0] != null)
            {
                var APercent = new CMPercentAProperty(_deviceControl, "%A.Value",
                    flowHandler.ComponentProperties[0], _logger);
                items.Add(APercent);
            }

            // The id joins the owner struct name and the property name; for example, owner "%C"
            // and property "Value" give "%C.Value", which maps to "PercentC". Components whose id
            // is not in the map get neither a ramp nor a curve property.
            foreach (var component in flowHandler.ComponentProperties)
            {
                var id = component.Owner.Name + "." + component.Name;
                if (id == "%A.Value")
                {
                    continue;
                }
                if (FlowDDKIDtoUCID.ContainsKey(id))
                {
                    var ucID = FlowDDKIDtoUCID[id];
                    var updator = new DoDirectControlUpdator(ucID, "", DoDirectControlData.EnumSetPropertyType.Normal);
                    var cmItem = _customPropertyHelper.CreateCmRampProperty(PropertyCategory.Action, id, ucID, component, updator, _logger);
                    if (cmItem != null)
                    {
                        items.Add(cmItem);
                    }

                    // The curve is looked up from the same component's owner, so "%C.Value" also
                    // yields the "%C.Curve" property mapped to "CurveC".
                    var curveItem = CreateCurve(component, description);
                    if (curveItem != null)
                    {
                        items.Add(curveItem);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Returns null for a null component, an owner that is not an IStruct, or an owner with no
        /// ".Curve" entry in the map. "%A.Curve" has no entry, so component A never gets a curve.
        /// </summary>
        private ICMProperty CreateCurve(IDoubleProperty item, IUCResourceDescriptions description)
        {
            if (item == null)
            {
                return null;
            }

            if (!(item.Owner is IStruct))
            {
                return null;
            }

            var parentName = (item.Owner as IStruct).Name + ".Curve";

            if (!FlowDDKIDtoUCID.ContainsKey(parentName))
            {
                return null;
            }

            var ucID = FlowDDKIDtoUCID[parentName];

            return _customPropertyHelper.CreateCmIntProperty(description, ucID, parentName, null, PropertyCategory.Action,
                true, true);
        }

        /// <summary>
        /// Only pumps with 4 mobile phases get mixing properties: a read-only A share plus writable
        /// B, C and D shares. Each one is pushed to the device through a pump-status updator keyed
        /// by its suffix and pump order.
        /// </summary>
        private List<ICMProperty> CreateMixingProperties(IUCResourceDescriptions descriptions)
        {
            var result = new List<ICMProperty>();
            for (int order = 1; order <= _numberOfPumps; order++)
            {
                if (_numberOfMobilePhasesMap.ContainsKey(order))
                {
                    if (_numberOfMobilePhasesMap[order] == 4)
                    {
                        result.Add(CreateMixingPercentAProperty(order));
                        for (int submenu = 2; submenu <= 4; submenu++) // solvent1 is excluded
                        {
                            string prefix = AlphaNumConverter.NumToAlpha(order);
                            string suffix = AlphaNumConverter.NumToAlpha(submenu);
                            string submenuName = string.Format("Pump{0}.MixingPercent{1}", prefix, suffix);
                            string UcId = string.Format("Pump{0}_MixingPercent{1}", prefix, suffix);
                            // The updator carries the pump order, so the same MixingPercent suffix
                            // on different pumps reaches the right pump.
                            var updator = new DoDirectControlPumpStatusUpdator(string.Format("MixingPercent{0}", suffix), order);
                            result.Add(_customPropertyHelper.CreateCmDoubleSetProperty(descriptions,
                                submenuName, UcId, false, PropertyOption.None, updator, null, false, DoDirectControlData.EnumSetPropertyType.Normal));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The A share is created read-only with 100.0, 0 and 100 passed to the helper; the user
        /// edits B to D, and CMMixingPercentAProperty is given the pump order to handle A.
        /// </summary>
        private CMMixingPercentAProperty CreateMixingPercentAProperty(int pumpOrder)
        {
            string pumpNum = AlphaNumConverter.NumToAlpha(pumpOrder);
            string name = string.Format("Pump{0}.MixingPercentA", pumpNum);
            var property = _customPropertyHelper.CreateDoubleProperty(name, 100.0, 1, 0, 100, Properties.Resources.UnitPercent, null, false);
            property.Writeable = false;
            return new CMMixingPercentAProperty(_deviceControl, name, pumpOrder, property, _logger);
        }

        /// <summary>
        /// Builds one compressibility property per pump and mobile phase; for example, a pump with
        /// mixing enabled gets four, one for each phase. Phases with no double description in the
        /// resources are skipped.
        /// </summary>
        private List<ICMProperty> CreateCompressValues(IUCResourceDescriptions descriptions)
        {
            var result = new List<ICMProperty>();

            for (int pumpOrder = 1; pumpOrder <= _numberOfPumps; pumpOrder++)
            {
                if (_numberOfMobilePhasesMap.ContainsKey(pumpOrder) == false)
                {
                    continue;
                }
                var numberOfMobilePhases = _numberOfMobilePhasesMap[pumpOrder];
                for (int submenu = 1; submenu <= numberOfMobilePhases; submenu++)
                {
                    var pumpNum = AlphaNumConverter.NumToAlpha(pumpOrder);
                    var solventNum = AlphaNumConverter.NumToAlpha(submenu);
                    var name = string.Format("Compressibility{0}_MobilePhase{1}", pumpNum, solventNum);
                    var ucId = string.Format("Pump{0}_Compress{1}_Value", pumpNum, solventNum);

                    var numDescription = descriptions.GetResourceDescription(ucId) as IUCKeyIdentificationDouble;
                    if (numDescription == null)
                    {
                        continue;
                    }

                    var unitDesc = numDescription as IUCKeyIdentificationUnit;
                    var limitsDesc = numDescription as IUCKeyIdentificationLimitDouble;
                    var defaultDesc = numDescription as IUCKeyIdentificationDefault;
                    var decimalDesc = numDescription as IUCKeyIdentificationFormattingDouble;

                    // Values missing from the description fall back to a maximum of 0.0, a default
                    // of 0.0, no unit and 1 decimal place. The minimum always comes from the
                    // smallest entry in the possible-values table.
                    var limitsMax = (limitsDesc == null) ? 0.0 : limitsDesc.MaxValue;
                    var defaultDoubleValueObj = (defaultDesc == null) ? null : defaultDesc.CreateDefaultValue() as IUCKeyValueDouble;
                    var defVal = (defaultDoubleValueObj == null) ? 0.0 : defaultDoubleValueObj.Value;
                    var unit = (unitDesc == null) ? "" : unitDesc.Unit;
                    var decPlaces = (decimalDesc == null) ? 1 : decimalDesc.DecimalPlaces;
                    var possleValues = CreateCompressPossibleValue();

                    var item = _customPropertyHelper.CreateCmDoubleProperty(descriptions, ucId, name, defVal, possleValues.Values.Min(), limitsMax, decPlaces, unit, possleValues, false);
                    if (item != null)
                    {
                        result.Add(item);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the integer compressibility table into a double-valued dictionary, because the
        /// double property builder takes a string-to-double table for both its allowed values and
        /// its minimum.
        /// </summary>
        private static Dictionary<string, double> CreateCompressPossibleValue()
        {
            Dictionary<string, double> values = new Dictionary<string, double>();
            var valuesInt = new EnumValueTableFactory().CreatePumpCompress().GetTable();
            foreach (var key in valuesInt.Keys)
            {
                values[key] = valuesInt[key];
            }
            return values;
        }

        /// <summary>
        /// Returns nothing when the module has 4 solvents. A pump is also skipped if it has 4
        /// mobile phases, is missing from either map, or its valve model gives a null or empty
        /// value table.
        /// </summary>
        private List<ICMProperty> CreateSolventProperties()
        {
            if (_numberOfSolvents == 4)
            {
                return new List<ICMProperty>();
            }

            var result = new List<ICMProperty>();
            var EnumValueTableFactory = new EnumValueTableFactory();

            for (int pumpOrder = 1; pumpOrder <= _numberOfPumps; pumpOrder++)
            {
                if (_numberOfMobilePhasesMap.ContainsKey(pumpOrder) == false ||
                    _valveTypeMap.ContainsKey(pumpOrder) == false)
                {
                    continue;
                }
                var numberOfMobilePhases = _numberOfMobilePhasesMap[pumpOrder];
                if (numberOfMobilePhases == 4)
                {
                    continue;
                }
                var valveType = _valveTypeMap[pumpOrder];
                var eTable = EnumValueTableFactory.CreatePumpSolventValveTable(valveType);
                if (eTable == null)
                {
                    continue;
                }
                var valueTable = eTable.GetTable();
                if (valueTable.Count == 0)
                {
                    continue;
                }
                result.Add(CreateSolventProperty(pumpOrder, valueTable));
            }
            return result;
        }

        /// <summary>
        /// Display keys are rewritten for the enum: "-" and "(" become "_" and ")" is removed, so
        /// "X-1(Y)" becomes "X_1_Y". Only the displayed table is rewritten; the write action and
        /// the value getter receive the original dictionary. The property range runs from 0 to the
        /// largest raw value.
        /// </summary>
        private ICMProperty CreateSolventProperty(int pumpOrder, Dictionary<string, int> valueDictionary)
        {
            var pumpOrderStr = AlphaNumConverter.NumToAlpha(pumpOrder);
            var name = string.Format("Solvent{0}", pumpOrderStr);
            var doDirectControlID = string.Format("SolenoidValve{0}", pumpOrderStr);
            var preFlightID = string.Format("Pump{0}_SolenoidValve", pumpOrderStr);

            Dictionary<string, int> editedValueDictionary = new Dictionary<string, int>();
            foreach (var kvp in valueDictionary)
            {
                string key = kvp.Key.Replace("-", "_");
                key = key.Replace("(", "_");
                key = key.Replace(")", "");
                editedValueDictionary.Add(key, kvp.Value);
            }

            var Item = _customPropertyHelper.CreateIntProperty(name, 0, 0, valueDictionary.Values.Max(), string.Empty, editedValueDictionary, true);
            Item.Writeable = true;

            var postAction = new DoDirectControlSolventValveAction(doDirectControlID, _deviceControl, valueDictionary, _logger);
            var preCmd = new PreflightDoDirectControlAction(_deviceControl, _logger, false);
            var constValueGetter = new DoDirectControlSolventValveUpdator(preFlightID, _deviceControl, valueDictionary);
            return new DoDirectControlProperty(name, Item, doDirectControlID, _deviceControl, postAction, preCmd, constValueGetter, _logger);
        }

        /// <summary>
        /// Autopurge line choices grow with the module: ISO and unrecognized modules get None and
        /// phase A with one line ID. BGE and BINPUMP add B and a second line, TGE adds C and a
        /// third, and LPGE adds D and a fourth, giving values 0 to 4. Every line shares that same
        /// table, with the minimum (None = 0) as its default.
        /// </summary>
        private List<ICMProperty> CreateAutopurgeLineProperties(IUCResourceDescriptions descriptions)
        {
            var result = new List<ICMProperty>();
            var ucIDs = new List<string>();
            var valueDictionary = new Dictionary<string, int>();
            valueDictionary["None"] = 0;
            valueDictionary["MobilePhase_A"] = 1;
            ucIDs.Add("PurgeLine1st");

            if (_moduleID == ModuleID.BGE ||
                _moduleID == ModuleID.BINPUMP ||
                _moduleID == ModuleID.TGE ||
                _moduleID == ModuleID.LPGE)
            {
                valueDictionary["MobilePhase_B"] = 2;
                ucIDs.Add("PurgeLine2nd");
            }
            if (_moduleID == ModuleID.TGE ||
                _moduleID == ModuleID.LPGE)
            {
                valueDictionary["MobilePhase_C"] = 3;
                ucIDs.Add("PurgeLine3rd");
            }
            if (_moduleID == ModuleID.LPGE)
            {
                valueDictionary["MobilePhase_D"] = 4;
                ucIDs.Add("PurgeLine4th");
            }

            int min = valueDictionary.Values.Min();
            int max = valueDictionary.Values.Max();
            int defaultValue = min;

            foreach (var ucId in ucIDs)
            {
                var name = string.Format("Autopurge.{0}", ucId);
                var keyUcId = ucId;
                result.Add(_customPropertyHelper.CreateCmIntProperty(descriptions, keyUcId, name, defaultValue, min, max,
                    string.Empty, valueDictionary, PropertyCategory.Action, true, true));
            }
            return result;
        }

        /// <summary>
        /// Status properties for the plain control interface come entirely from the default
        /// factory.
        /// </summary>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            return _default.CreateCustomStatusProperties(ucControlIF);
        }

        /// <summary>
        /// Needs both the status and the action descriptions for this device order; if either is
        /// missing, nothing is returned. The pressure property links the measured PumpA_Pressure
        /// with the MaximumPressureLimit description from the action side.
        /// </summary>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            var resourceProvider = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;
            var miscCommandKey = PropertyFactory.GetUCIdentifierString(PropertyCategory.Status);
            var pumpCommandKey = PropertyFactory.GetUCIdentifierString(PropertyCategory.Action);
            var miscDescription = CustomPropertyHelper.GetResourceDescriptions(miscCommandKey, _deviceOrder, resourceProvider);
            var pumpDescription = CustomPropertyHelper.GetResourceDescriptions(pumpCommandKey, _deviceOrder, resourceProvider);
            if (miscDescription == null || pumpDescription == null)
            {
                return new List<ICMProperty>();
            }

            var all = new List<ICMProperty>();
            all.Add(_customPropertyHelper.CreateCmPressureProperty(miscDescription, pumpDescription, "Pressure.Value",
                "PumpA_Pressure", "MaximumPressureLimit"));

            IUCResources uCResources = null;
            // Solvent-bottle settings are built only when the provider exposes a SolventSetting
            // resource interface; otherwise only the pressure property is returned.
            resourceProvider.GetResourceInterface(_deviceOrder, UCResourceIdentifier.SolventSetting.ToStringExt(), out uCResources);
            if (uCResources == null)
            {
                return all;
            }
            for (int index = 1; index <= _numberOfPumps; index++)
            {
                all.AddRange(CreateMobilePhaseSetting(index, miscDescription));
            }
            return all;
        }

        /// <summary>
        /// For each port it builds name, capacity, remaining, reset and under-alarm properties,
        /// then one level-check and one alarm-level property for the pump. For example, 4 phases
        /// give 22 entries before filtering. Pumps missing from the map are treated as having one
        /// phase. Null entries from the builders are dropped.
        /// </summary>
        private List<ICMProperty> CreateMobilePhaseSetting(int pumpOrder, IUCResourceDescriptions descriptions)
        {
            var structName = "MobilePhaseSettings_Pump" + AlphaNumConverter.NumToAlpha(pumpOrder);

            int numberOfMobilePhases = 1;
            if (_numberOfMobilePhasesMap.ContainsKey(pumpOrder))
            {
                numberOfMobilePhases = _numberOfMobilePhasesMap[pumpOrder];
            }

            var list = new List<ICMProperty>();
            for (int portOrder = 1; portOrder <= numberOfMobilePhases; portOrder++)
            {
                list.Add(CreateSolventNameProperty(pumpOrder, portOrder, structName));
                list.Add(CreateCapacityProperty(descriptions, pumpOrder, portOrder, structName));
                list.Add(CreateRemainingProperty(descriptions, pumpOrder, portOrder, structName));
                list.Add(CreateResetCommand(pumpOrder, portOrder, structName));
                list.Add(CreateAlarmLevelProperty(pumpOrder, portOrder, structName));
            }

            list.AddRange(CreateAlarmLevelProperties(pumpOrder, structName));
            var removeFilterList = new List<ICMProperty>();
            foreach (var item in list)
            {
                if (item != null)
                {
                    removeFilterList.Add(item);
                }
            }
            return removeFilterList;
        }

        /// <summary>
        /// A writable string limited to SOLVENTNAME_MAX_LENGTH, under the pump's settings struct. A
        /// preflight action runs before the write, the post action sends the new name, and the
        /// updator supplies the device's current value.
        /// </summary>
        private ICMProperty CreateSolventNameProperty(int pumpOrder, int portOrder, string structName)
        {
            var name = AlphaNumConverter.NumToAlpha(portOrder);
            var id = structName + IDSepareter + "SolventName" + name;
            var description = _customPropertyHelper.CreateStringProperty(id, SOLVENTNAME_MAX_LENGTH, "");
            description.Writeable = true;

            var postAction = new DoDirectControlSolventNameAction(pumpOrder, portOrder, _deviceControl, _logger);
            var constValueGetter = new DoDirectControlSolventNameUpdator(pumpOrder, portOrder, _deviceControl);
            var preCMD = new PreflightDoDirectControlAction(_deviceControl, _logger, false);

            return new DoDirectControlProperty(id, description, "", _deviceControl, postAction, preCMD, constValueGetter, _logger);
        }

        /// <summary>
        /// The struct member id carries the property's position, while the separate name (the third
        /// argument to DoDirectControlProperty) identifies the capacity resource description passed
        /// to the helper.
        /// </summary>
        private ICMProperty CreateCapacityProperty(IUCResourceDescriptions descriptions, int pumpOrder, int portOrder, string structName)
        {
            var pumpNum = AlphaNumConverter.NumToAlpha(pumpOrder);
            var solventNum = AlphaNumConverter.NumToAlpha(portOrder);
            var name = string.Format("Pump{0}_Solvent{1}_Capacity", pumpNum, solventNum);
            var id = structName + IDSepareter + "Capacity" + solventNum;
            var description = _customPropertyHelper.CreateSolutionSettingsProperty(descriptions, id, name);
            description.Writeable = true;

            var postAction = new DoDirectControlSolventCapacityAction(pumpOrder, portOrder, _deviceControl, _logger);
            var constValueGetter = new DoDirectControlSolventCapacityUpdator(pumpOrder, portOrder);
            var preCMD = new PreflightDoDirectControlAction(_deviceControl, _logger, false);

            return new DoDirectControlProperty(id, description, name, _deviceControl, postAction, preCMD, constValueGetter, _logger);
        }

        /// <summary>
        /// Unlike capacity, this property is not marked writeable here; CMRemainingProperty wraps
        /// the resource-described value under the name that the alarm property also references.
        /// </summary>
        private ICMProperty CreateRemainingProperty(IUCResourceDescriptions descriptions, int pumpOrder, int portOrder, string structName)
        {
            var pumpNum = AlphaNumConverter.NumToAlpha(pumpOrder);
            var solventNum = AlphaNumConverter.NumToAlpha(portOrder);
            var name = string.Format(RemainingFormat, pumpNum, solventNum);
            var id = structName + IDSepareter + "Remaining" + solventNum;
            var description = _customPropertyHelper.CreateSolutionSettingsProperty(descriptions, id, name);
            return new CMRemainingProperty(id, name, _deviceControl, description, _logger);
        }

        /// <summary>
        /// The id joins the struct name with "_Reset" and no separator, so the command sits beside
        /// the settings struct instead of inside it. The preflight check runs before
        /// SolventResetCommandAction acts for the given pump and port.
        /// </summary>
        private ICMProperty CreateResetCommand(int pumpOrder, int portOrder, string structName)
        {
            var solventNum = AlphaNumConverter.NumToAlpha(portOrder);
            var id = structName + "_Reset" + solventNum;
            var pre = new CommandPreflightAction(_logger, _deviceControl, false);
            var post = new SolventResetCommandAction(_deviceControl, pumpOrder, portOrder, _logger);
            return _customPropertyHelper.CreateCmCustomCommand(id, post, pre, "");
        }

        /// <summary>
        /// Boolean status per port that is given the name of the matching remaining property, built
        /// from the same RemainingFormat.
        /// </summary>
        private ICMProperty CreateAlarmLevelProperty(int pumpOrder, int i, string structName)
        {
            var pumpNum = AlphaNumConverter.NumToAlpha(pumpOrder);
            var solventNum = AlphaNumConverter.NumToAlpha(i);
            var IDstr = structName + IDSepareter + "UnderAlarmLevel" + solventNum;

            var description = _customPropertyHelper.CreateBoolProperty(IDstr, Properties.Resources.DDKBoolPropertyOff, Properties.Resources.DDKBoolPropertyOn, false);
            var relatedRemaining = string.Format(RemainingFormat, pumpNum, solventNum);
            return new CMSolventUnderAlarmLevelProperty(IDstr, pumpOrder, i, relatedRemaining, _deviceControl, description, _logger);
        }

        /// <summary>
        /// The level-check property is built first because its value getter is handed out and
        /// passed to the alarm-level action. The alarm level itself is a writable integer from 0 to
        /// 100 percent, one per pump.
        /// </summary>
        private List<ICMProperty> CreateAlarmLevelProperties(int pumpOrder, string structName)
        {
            IDoDirectControlRecentIntValueAcquirable updator;
            var result = new List<ICMProperty>() { CreateLevelCheckProperty(pumpOrder, structName, out updator) };

            var IDstr = structName + IDSepareter + "AlarmLevel";
            var propertyItem = _customPropertyHelper.CreateIntProperty(IDstr, 0, 0, 100, "%", null, false);
            propertyItem.Writeable = true;

            var postAction = new DoDirectControlSolventAlarmLevelAction(pumpOrder, _deviceControl, _logger, updator);
            var constValueGetter = new DoDirectControlSolventAlarmLevelUpdator(pumpOrder, _deviceControl);
            var preCMD = new PreflightDoDirectControlAction(_deviceControl, _logger, false);
            var item = new DoDirectControlProperty(IDstr, propertyItem, "", _deviceControl, postAction, preCMD, constValueGetter, _logger);
            result.Add(item);
            return result;
        }

        /// <summary>
        /// Writable on/off flag for bottle level checking. Its value getter is returned through the
        /// out parameter as well as used by this property, so the alarm-level action can read the
        /// most recent level-check value.
        /// </summary>
        private ICMProperty CreateLevelCheckProperty(int pumpOrder, string structName, out IDoDirectControlRecentIntValueAcquirable updator)
        {
            var ddkID = structName + IDSepareter + "LevelCheck";
            var propertyItem = _customPropertyHelper.CreateBoolProperty(ddkID, Properties.Resources.DDKBoolPropertyOff, Properties.Resources.DDKBoolPropertyOn, true);
            propertyItem.Writeable = true;

            var postAction = new DoDirectControlSolventLevelCheckAction(pumpOrder, _deviceControl, _logger);
            var constValueGetter = new DoDirectControlSolventLevelCheckUpdator(pumpOrder, _deviceControl);
            updator = constValueGetter;
            var preCMD = new PreflightDoDirectControlAction(_deviceControl, _logger, false);

            var item = new DoDirectControlProperty(ddkID, propertyItem, "", _deviceControl, postAction, preCMD, constValueGetter, _logger);
            return item;
        }

        /// <summary>
        /// Returns the motor on/off property and the flow-program stop command; either one is left
        /// out when the helper returns null.
        /// </summary>
        public List<ICMProperty> CreateCustomCommand()
        {
            List<ICMProperty> items = new List<ICMProperty>();
            var motorProp = CreateMotorProperty();
            if (motorProp != null)
            {
                items.Add(motorProp);
            }

            var stopCmd = _customPropertyHelper.CreateCmTimeProgramCommand("FlowProgram_Stop", "StopTime", "");
            if (stopCmd != null)
            {
                items.Add(stopCmd);
            }
            return items;
        }

        /// <summary>
        /// false sends the PumpOff system command and true sends PumpOn. The displayed state comes
        /// from the PumpOn status of pump order 1, whatever pump count is configured.
        /// </summary>
        private ICMProperty CreateMotorProperty()
        {
            var enableDictionary = new Dictionary<bool, string>();
            enableDictionary[false] = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.PumpOff);
            enableDictionary[true] = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.PumpOn);
            var updator = new DoDirectControlPumpStatusUpdator("PumpOn", 1);
            return _customPropertyHelper.CreateCmBoolPropertyWithDirectCommand("Motor", enableDictionary, Calvetix.ChromeleonLCDriver.CMDriver.Properties.Resources.DefaultFalseLabel, Calvetix.ChromeleonLCDriver.CMDriver.Properties.Resources.DefaultTrueLabel, true, updator, true);
        }

        /// <summary>
        /// This factory adds no optional properties.
        /// </summary>
        public List<ICMProperty> CreateOptionalProperties()
        {
            return new List<ICMProperty>();
        }

        /// <summary>
        /// Static UC IDs claimed by IsCustomProperty for every pump, covering flow composition,
        /// curves, solenoid valves A to C, pressure limits, purge lines and mixing shares for up to
        /// three pumps.
        /// </summary>
        static private List<string> CustomPropertyUCID = new List<string>
        {
            "Flow", "PercentB","PercentC", "PercentD","CurveB","CurveC", "CurveD","SolenoidValveA","SolenoidValveB","SolenoidValveC",
            "MinimumPressureLimit","MaximumPressureLimit",
            "PurgeLine1st","PurgeLine2nd","PurgeLine3rd","PurgeLine4th",
            "PumpA_MixingPercentB", "PumpA_MixingPercentC", "PumpA_MixingPercentD",
            "PumpB_MixingPercentB", "PumpB_MixingPercentC", "PumpB_MixingPercentD",
            "PumpC_MixingPercentB", "PumpC_MixingPercentC", "PumpC_MixingPercentD",
        };
    }
}
