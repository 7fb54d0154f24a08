/*
 * Supplies the subcontroller's extra Chromeleon properties: valve model names at config time, and
 * valve, solenoid-valve and degassing-unit settings at method time. Calls must run in order.
 * Initialize fixes the module type and helper. CreateCustomConfigProperties then records which
 * valves, solenoid-valve model and degassing unit are present in instance fields.
 * CreateCustomMethodProperties reads those fields to decide which method properties to build. The
 * solenoid valve and degassing unit exist only for the "SUBCON" module; every other module ID is
 * handled as the B variant with just valves A–D. Status, command and optional lists are always
 * empty.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// Provides subcon custom property.
    /// UCID : ValveA_Model, ValveB_Model, ValveC_Model, ValveD_Model,
    ///        SolenoidValve_Model, DegassingUnit_Model
    /// UNIFIED_UCID : ValveA_Position, ValveB_Position, ValveC_Position, ValveD_Position,
    ///                SolenoidValve_Position, DegassingUnitMode
    /// </summary>
    public class CustomPropertyFactorySubcon : ICustomPropertyFactory
    {
        private enum SubconModuleID
        {
            SUBCON,
            SUBCONB
        }

        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private IPropertyUpdator _updator;
        private string _packageKey;
        private CustomPropertyFactory _default;
        private CustomPropertyHelper _customPropertyHelper;
        private SubconModuleID _moduleType;
        private string _solenoidValvelName;
        /// <summary>
        /// Maps valve number 1–4 (A–D) to its installed flag from config. A first value recorded is
        /// never overwritten by later config passes.
        /// </summary>
        private Dictionary<int, bool> _valveInstalled;
        /// <summary>
        /// Starts false and stays false for the B variant, so no degassing-unit method property is
        /// built there.
        /// </summary>
        private bool _degasUnitInstalled;

        public CustomPropertyFactorySubcon(string packageKey, IPropertyUpdator updator)
        {
            this._updator = updator;
            this._packageKey = packageKey;
            this._default = new CustomPropertyFactory(updator);
            this._valveInstalled = new Dictionary<int, bool>();
            this._solenoidValvelName = string.Empty;
            this._degasUnitInstalled = false;
        }

        public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config,
            SymbolHelper symbolHelper, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _logger = logger;
            _default.Initialize(ddk, deviceControl, config, symbolHelper, logger);
            this._customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator, config.UnitID, symbolHelper, logger);
            // Any ModuleID other than exactly "SUBCON" selects SUBCONB, so solenoid-valve and
            // degassing-unit handling switches off.
            this._moduleType = config.ModuleID == "SUBCON" ? SubconModuleID.SUBCON : SubconModuleID.SUBCONB;
        }

        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            bool ret = _default.IsCustomProperty(ucID, category);
            if (ret)
            {
                return ret;
            }
            // The model and position IDs here match the names used in the creation methods below,
            // so the default factory does not also build them.
            if (ucID == "ValveA_Model" ||
                ucID == "ValveB_Model" ||
                ucID == "ValveC_Model" ||
                ucID == "ValveD_Model" ||
                ucID == "SolenoidValve_Model" ||
                ucID == "DegassingUnit_Model" ||
                ucID == "ValveA_Position" ||
                ucID == "ValveB_Position" ||
                ucID == "ValveC_Position" ||
                ucID == "ValveD_Position" ||
                ucID == "SolenoidValve_Position" ||
                ucID == "DegassingUnitMode"
                )
            {
                return true;
            }
            return false;
        }

        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            string configUCId = PropertyFactory.GetUCIdentifierString(PropertyCategory.Config);
            IUCResourcesProvider resourceProvider = ucConfigIF as IUCResourcesProvider;
            IUCResourceDescriptions description = CustomPropertyHelper.GetResourceDescriptions(configUCId, resourceProvider);
            if (description == null)
            {
                return new List<ICMProperty>();
            }
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            // For each valve, for example i=1, this reads the string resource "ValveA_Model" and
            // publishes it as "ValveA.Type", then records whether "ValveA_Installed" is true for
            // the method pass.
            for (int i = 1; i <= 4; i++)
            {
                string valveUCID = string.Format("Valve{0}.Type", AlphaNumConverter.NumToAlpha(i));
                string valveDDKID = string.Format("Valve{0}_Model", AlphaNumConverter.NumToAlpha(i));
                propertyCMList.Add(CreateConfigNameProperty(description, valveUCID, valveDDKID));
                CheckValveInstalled(description, i);
            }
            // Only the full module reads these resources; the checks fill _degasUnitInstalled and
            // _solenoidValvelName for CreateCustomMethodProperties.
            if (_moduleType == SubconModuleID.SUBCON)
            {
                propertyCMList.Add(CreateConfigNameProperty(description, "SolenoidValve.ModelNo", "SolenoidValve_Model"));
                propertyCMList.Add(CreateConfigNameProperty(description, "DegassingUnit.Type", "DegassingUnit_Model"));
                CheckSolenoidValveModel(description);
                CheckDegassingUnitInstalled(description);
            }

            return propertyCMList;
        }

        private void CheckValveInstalled(IUCResourceDescriptions descriptions, int valveNum)
        {
            string num = AlphaNumConverter.NumToAlpha(valveNum);
            // ValveA_Installed
            string ucId = string.Format("Valve{0}_Installed", num);
            IUCKeyValue value;
            descriptions.GetResourceProperty(ucId, out value);
            IUCKeyValueBool property = value as IUCKeyValueBool;
            // A missing or non-boolean installed flag leaves the valve unrecorded, which the
            // method pass treats as not installed.
            if (property == null || _valveInstalled.ContainsKey(valveNum))
            {
                return;
            }
            _valveInstalled.Add(valveNum, property.Value);
        }

        /// <summary>
        /// Looks up the string resource named by the ucID argument, and returns a config string
        /// property named by the ddkID argument whose length is the string's length. Returns null
        /// when the resource is not a string value.
        /// </summary>
        private ICMProperty CreateConfigNameProperty(IUCResourceDescriptions descriptions, string ddkID, string ucID)
        {
            IUCKeyValue value;
            descriptions.GetResourceProperty(ucID, out value);
            IUCKeyValueString configProperty = value as IUCKeyValueString;
            if (configProperty == null)
            {
                return null;
            }
            string str = configProperty.Value;
            return _customPropertyHelper.CreateCmStringProperty(ddkID, str.Length, str, PropertyCategory.Config);
        }

        /// <summary>
        /// Despite its name, this reads "DegassingUnit_Model"; any value other than "None" marks
        /// the degassing unit as installed.
        /// </summary>
        private void CheckSolenoidValveModel(IUCResourceDescriptions descriptions)
        {
            if (_moduleType == SubconModuleID.SUBCONB)
            {
                return;
            }
            string ucId = "DegassingUnit_Model";
            IUCKeyValue value;
            descriptions.GetResourceProperty(ucId, out value);
            IUCKeyValueString property = value as IUCKeyValueString;
            string valveTypeName = property.Value;
            _degasUnitInstalled = (valveTypeName == "None") ? false : true;
        }

        /// <summary>
        /// Despite its name, this stores the "SolenoidValve_Model" string, which later selects the
        /// solenoid valve's position table.
        /// </summary>
        private void CheckDegassingUnitInstalled(IUCResourceDescriptions descriptions)
        {
            if (_moduleType == SubconModuleID.SUBCONB)
            {
                return;
            }
            string ucId = "SolenoidValve_Model";
            IUCKeyValue value;
            descriptions.GetResourceProperty(ucId, out value);
            IUCKeyValueString property = (IUCKeyValueString)value;
            _solenoidValvelName = property.Value;
        }

        /// <summary>
        /// Create subcon Method ID custom properties.
        /// </summary>
        /// <param name="ucProcessIF">Process interface.</param>
        /// <returns>List of CM properties.</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            IUCResourcesProvider resourceProvider = ucProcessIF as IUCResourcesProvider;
            string statusUCId = PropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            IUCResourceDescriptions description = CustomPropertyHelper.GetResourceDescriptions(statusUCId, resourceProvider);
            if (description == null)
            {
                return new List<ICMProperty>();
            }
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            // Valve properties come back null for valves not marked installed; the loop below
            // drops those nulls.
            for (int i = 1; i <= 4; i++)
            {
                propertyCMList.Add(CreateValveProperty(i, description));
            }

            if (_moduleType == SubconModuleID.SUBCON)
            {
                propertyCMList.Add(CreateSolenoidValveProperty(description));
                propertyCMList.Add(CreateDegasUnitProperty(description));
            }

            // Only non-null entries reach the caller, so an uninstalled valve or absent unit
            // simply has no property.
            List<ICMProperty> upperPropertyCMList = new List<ICMProperty>();
            foreach (ICMProperty propertyCM in propertyCMList)
            {
                if (propertyCM != null)
                {
                    upperPropertyCMList.Add(propertyCM);
                }
            }
            return upperPropertyCMList;
        }

        private ICMProperty CreateValveProperty(int portNum, IUCResourceDescriptions description)
        {
            Dictionary<string, int> possibleValue = new Dictionary<string, int>();
            // Valves A and B offer positions 0–1, and valves C and D offer 1–6. The map's minimum
            // serves as both default and lower bound, so valve C gets default 1, range 1–6.
            if (portNum <= 2)
            {
                possibleValue["0"] = 0;
                possibleValue["1"] = 1;
            }
            else if (3 <= portNum)
            {
                possibleValue["1"] = 1;
                possibleValue["2"] = 2;
                possibleValue["3"] = 3;
                possibleValue["4"] = 4;
                possibleValue["5"] = 5;
                possibleValue["6"] = 6;
            }
            // A valve number not recorded during config creation is treated as not installed.
            bool installed;
            if (_valveInstalled.TryGetValue(portNum, out installed) && installed)
            {
                string num = AlphaNumConverter.NumToAlpha(portNum);
                string ddkID = string.Format("Valve{0}.Position", num);
                string ucID = string.Format("Valve{0}_Position", num);
                return _customPropertyHelper.CreateCmIntSetProperty(description, ddkID, ucID, possibleValue.Values.Min(),
                    possibleValue.Values.Min(), possibleValue.Values.Max(), string.Empty, possibleValue, notUseInMethod: false);
            }
            return null;
        }

        private ICMProperty CreateSolenoidValveProperty(IUCResourceDescriptions description)
        {
            // A "None" model means there is no solenoid valve to control.
            if (_solenoidValvelName == "None")
            {
                return null;
            }

            EnumValueTableFactory factory = new EnumValueTableFactory();
            // The stored model name picks the name-to-code table; an unknown model or an empty
            // table yields no property.
            EnumValueTableStringInt enumValueTable = factory.CreatePumpSolventValveTable(_solenoidValvelName);
            if (enumValueTable == null)
            {
                return null;
            }
            Dictionary<string, int> possibleValue = enumValueTable.GetTable();
            if (possibleValue.Count == 0)
            {
                return null;
            }
            string ddkID = "SolenoidValve.Position";
            string ucID = "SolenoidValve_Position";
            // Named values have "-" and "(" turned into "_" and ")" dropped, so "A-B(1)" becomes
            // "A_B_1". Two names that end up equal would make Add throw.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            foreach (KeyValuePair<string, int> kv in possibleValue)
            {
                string key = kv.Key.Replace("-", "_");
                key = key.Replace("(", "_");
                key = key.Replace(")", "");
                dic.Add(key, kv.Value);
            }
            // Range runs from 0 to the table's largest code, with default 0. It is made writeable
            // so the position can be set from the method.
            IIntProperty property = _customPropertyHelper.CreateIntProperty(ddkID, 0, 0, possibleValue.Values.Max(), String.Empty, dic, true);
            property.Writeable = true;

            // The action and updator receive the unmodified table, so device-side translation uses
            // the original names, not the cleaned ones.
            DoDirectControlSolventValveAction doAction = new DoDirectControlSolventValveAction(ucID, _deviceControl, possibleValue, _logger);
            PreflightDoDirectControlAction preflightSolventValveAction = new PreflightDoDirectControlAction(_deviceControl, _logger, false);
            DoDirectControlSolventValveUpdator updator = new DoDirectControlSolventValveUpdator(ucID, _deviceControl, possibleValue);
            return new DoDirectControlProperty(ddkID, property, ucID, _deviceControl, doAction, preflightSolventValveAction, updator, _logger, PropertyCategory.Method);
        }

        private ICMProperty CreateDegasUnitProperty(IUCResourceDescriptions description)
        {
            // Set by the config pass from the degassing-unit model; without it no mode property is
            // built.
            if (_degasUnitInstalled == false)
            {
                return null;
            }
            Dictionary<string, int> possibleValue = new Dictionary<string, int>();
            possibleValue["Off"] = 0;
            possibleValue["Purge"] = 1;
            possibleValue["Operate"] = 2;
            // Mode codes run from 0 (Off) to 2 (Operate), with Off as the default.
            return _customPropertyHelper.CreateCmIntSetProperty(description, "DegassingUnit.Mode", "DegassingUnitMode",
                0, 0, 2, string.Empty, possibleValue, notUseInMethod: false);
        }

        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            return propertyCMList;
        }

        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            return propertyCMList;
        }

        public List<ICMProperty> CreateCustomCommand()
        {
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            return propertyCMList;
        }

        public List<ICMProperty> CreateOptionalProperties()
        {
            return new List<ICMProperty>();
        }

    }
}
