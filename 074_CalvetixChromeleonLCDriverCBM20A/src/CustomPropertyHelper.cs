/*
 * Builds Chromeleon DDK properties and commands for one unit and wraps them in the driver's CM
 * property and command objects. Where a UC resource description is given, it supplies ranges,
 * units, decimal places, default and current values and named value lists; otherwise the caller's
 * arguments do. Most factories first check that the UC key resolves and then create the raw DDK
 * property through CreateIntProperty, CreateDoubleProperty, CreateBoolProperty or
 * CreateStringProperty. They then set its writeability and wrap it, either by category through
 * CreateCmProperty or as a direct-control property with an updator. The DDK handle, device
 * control, shared updator, unit ID, symbol helper and logger passed to the constructor are used by
 * every object built here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.CMDriver;

using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    public class CustomPropertyHelper
    {

        /// <summary>
        /// Creates the int, double and string type definitions that every raw property in this
        /// class is built on.
        /// </summary>
        private IDDK _ddk;
        private IDeviceControl _deviceControl;
        /// <summary>
        /// Shared updator given to every property wrapped by CreateCmProperty and to status ramps;
        /// direct-control properties get a per-key updator instead.
        /// </summary>
        private IPropertyUpdator _updator;
        /// <summary>
        /// Selects the help text for each property and command, and is passed on to the command
        /// factories.
        /// </summary>
        private string _unitID;

        /// <summary>
        /// Resolves a DDK name to its owner symbol; the name is passed by ref, so code after the
        /// call uses whatever name the helper leaves in the variable.
        /// </summary>
        private SymbolHelper _symbolHelper;

        private DriverLogger _logger;
        /// <summary>
        /// Divisor used only by CreateSolutionSettingsProperty, always with integer division, so
        /// remainders are dropped.
        /// </summary>
        private int MicroToMililiterFactor = 1000;

        /// <summary>
        /// Stores the collaborators without checking them, so a null argument only shows up when a
        /// factory first uses it.
        /// </summary>
        public CustomPropertyHelper(IDDK ddk, IDeviceControl deviceControl, IPropertyUpdator updator, string unitID,  SymbolHelper symbolHelper, DriverLogger logger)
        {
            _ddk = ddk;
            _deviceControl = deviceControl;
            _updator = updator;
            _symbolHelper = symbolHelper;
            _unitID = unitID;
            _logger = logger;
        }

        /// <summary>
        /// Wraps a finished DDK property by category. Config and Method get plain wrappers. Status
        /// gets a monitored wrapper bound to the device control and the shared updator, with no
        /// extra action. Other and any unlisted category get a demo wrapper. The option argument
        /// does not reach any wrapper: status wrappers always carry NeedsMonitoring and demo
        /// wrappers None.
        /// </summary>
        private static ICMProperty CreateCmProperty(IDeviceControl deviceControl, IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            ICMProperty cmProperty = null;
            switch (category)
            {
                case PropertyCategory.Config:
                    cmProperty = new CMConfigProperty(ddkFullKey, property, ucKey);
                    break;

                case PropertyCategory.Method:
                    cmProperty = new CMMethodProperty(ddkFullKey, property, ucKey, logger);
                    break;

                case PropertyCategory.Status:
                    cmProperty = new CMStatusProperty(new PropertyType(category, PropertyOption.NeedsMonitoring), ddkFullKey, property, ucKey, deviceControl, updator, logger, null);
                    break;

                case PropertyCategory.Other:
                default:
                    cmProperty = new CMDemoProperty(new PropertyType(category, PropertyOption.None), ddkFullKey, property, ucKey);
                    break;

            }
            return cmProperty;
        }
        /// <summary>
        /// Writable direct-control int property whose range, start value and named values come from
        /// the UC resource for ucKey, through the descriptions overload of CreateIntProperty.
        /// Returns null when the key does not resolve. Without a supplied updator, a new
        /// DoDirectControlUpdator is made for this key, so each such property has its own rather
        /// than the shared _updator.
        /// </summary>
        public ICMProperty CreateCmIntSetProperty(IUCResourceDescriptions descriptions, string ddkFullKey, string ucKey, bool notUseInMethod = false, PropertyOption option = PropertyOption.None, IDoDirectControlUpdator particularUpdater = null, Dictionary<string, int> possibleValues = null, bool isNamedValuesOnly = false, DoDirectControlData.EnumSetPropertyType setType = DoDirectControlData.EnumSetPropertyType.Normal)
        {

            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            var ddkProperty = CreateIntProperty(descriptions, ucKey, ddkFullKey, possibleValues, isNamedValuesOnly);
            if (ddkProperty == null)
            {
                return null;
            }

            // Set after creation because the raw factories leave writeability to the caller.
            ddkProperty.Writeable = true;

            var updator = particularUpdater != null ? particularUpdater : new DoDirectControlUpdator(ucKey,"", setType, false);

            return DoDirectControlProperty.CreateIntControlProperty(ddkFullKey, ucKey, ddkProperty, _deviceControl, updator, _logger, notUseInMethod, setType);
        }
        /// <summary>
        /// Same result as the resource-driven overload, but range, unit, start value and named
        /// values come from the arguments. The resource is only checked for existence, so a key
        /// unknown to the descriptions still yields null.
        /// </summary>
        public ICMProperty CreateCmIntSetProperty(IUCResourceDescriptions descriptions, string ddkFullKey, string ucKey, int currentValue, int min, int max, string unit, Dictionary<string, int> possibleValues, bool isNamedValuesOnly = false, bool notUseInMethod = false, PropertyOption option = PropertyOption.None, IDoDirectControlUpdator particularUpdater = null, DoDirectControlData.EnumSetPropertyType setType = DoDirectControlData.EnumSetPropertyType.Normal){
            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            var ddkProperty = CreateIntProperty(ddkFullKey, currentValue, min, max, unit, possibleValues, isNamedValuesOnly);
            if (ddkProperty == null)
            {
                return null;
            }

            ddkProperty.Writeable = true;


            var updator = particularUpdater != null ? particularUpdater : new DoDirectControlUpdator(ucKey, "", setType, false);

            return DoDirectControlProperty.CreateIntControlProperty(ddkFullKey, ucKey, ddkProperty, _deviceControl, updator, _logger, notUseInMethod, setType);
        }
        /// <summary>
        /// Double counterpart of the resource-driven int set property; setType only shapes the
        /// default updator here, since the double control factory is called without it.
        /// </summary>
        public ICMProperty CreateCmDoubleSetProperty(IUCResourceDescriptions descriptions, string ddkFullKey, string ucKey, bool notUseInMethod = false, PropertyOption option = PropertyOption.None, IDoDirectControlUpdator particularUpdater = null, Dictionary<string, double> possibleValues = null, bool isNamedValuesOnly = false, DoDirectControlData.EnumSetPropertyType setType = DoDirectControlData.EnumSetPropertyType.Normal)
        {

            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }
            var ddkProperty = CreateDoubleProperty(descriptions, ucKey, ddkFullKey, possibleValues, isNamedValuesOnly);
            if (ddkProperty == null)
            {
                return null;
            }

            ddkProperty.Writeable = true;

            var updator = particularUpdater != null ? particularUpdater : new DoDirectControlUpdator(ucKey, "" ,setType, false);

            return DoDirectControlProperty.CreateDoubleControlProperty(ddkFullKey, ucKey, ddkProperty, _deviceControl, updator,_logger, notUseInMethod);
        }
        /// <summary>
        /// Argument-driven double set property; decimalPlaces sets the formatting of the DDK double
        /// type, and the resource is only checked for existence before the values from the
        /// arguments are used.
        /// </summary>
        public ICMProperty CreateCmDoubleSetProperty(IUCResourceDescriptions descriptions, string ddkFullKey, string ucKey, double currentValue, double min, double max, int decimalPlaces, string unit, Dictionary<string, double> possibleValues = null, bool isNamedValueOnly = false, bool notUseInMethod = false, PropertyCategory category = PropertyCategory.Method, PropertyOption option = PropertyOption.None, IDoDirectControlUpdator particularUpdater = null, DoDirectControlData.EnumSetPropertyType setType = DoDirectControlData.EnumSetPropertyType.Normal)
        {
            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            var ddkProperty = CreateDoubleProperty(ddkFullKey, currentValue, decimalPlaces, min, max, unit, possibleValues, isNamedValueOnly); 
            if (ddkProperty == null)
            {
                return null;
            }

            ddkProperty.Writeable = true;

            var updator = particularUpdater != null ?particularUpdater : new DoDirectControlUpdator(ucKey, "", setType, false);
            return DoDirectControlProperty.CreateDoubleControlProperty(ddkFullKey, ucKey, ddkProperty, _deviceControl, updator, _logger, notUseInMethod);
        }

        /// <summary>
        /// Two-state property stored as an int, with falseText for 0 and trueText for 1. No
        /// resource check is made, so it can be built for names without a UC resource. It stays
        /// read-only unless writeable is true.
        /// </summary>
        public ICMProperty CreateCmBoolProperty(string ddkID, string falseText, string trueText, bool currentValue, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {

            // property factory
            var boolProperty = CreateBoolProperty(ddkID, falseText, trueText, currentValue);
            if (boolProperty == null)
            {
                return null;
            }

            boolProperty.Writeable = writeable;

            return CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, boolProperty, _logger, option);
        }

        /// <summary>
        /// Direct-control two-state property, always writable. commandMap is handed to the control
        /// property so each bool value is paired with a command string. It takes no UC key and
        /// makes no resource check.
        /// </summary>
        public ICMProperty CreateCmBoolPropertyWithDirectCommand(string ddkName, Dictionary<bool, string> commandMap, string falseText, string trueText, bool current, IDoDirectControlUpdator updator, bool notUseInMethod)
        {
            
            // property factory
            var boolProperty = CreateBoolProperty(ddkName, falseText, trueText, current);
            boolProperty.Writeable = true;

            return DoDirectControlProperty.CreateBoolControlProperty(ddkName, commandMap, boolProperty, _deviceControl, updator, _logger, notUseInMethod);
        }

        /// <summary>
        /// Resource-driven double property wrapped by category; it is read-only by default, so only
        /// callers passing writeable get an editable value.
        /// </summary>
        public ICMProperty CreateCmDoubleProperty(IUCResourceDescriptions descriptions, string ucKey, string ddkID, Dictionary<string, double> possibleValues, bool isNamedValueOnly, PropertyCategory category = PropertyCategory.Method, bool writeable = false, PropertyOption option = PropertyOption.None)
        {

            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            var doubleProperty = CreateDoubleProperty(descriptions, ucKey, ddkID, possibleValues, isNamedValueOnly);
            if (doubleProperty == null)
            {
                return null;
            }

            doubleProperty.Writeable = writeable;
            return CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, doubleProperty, _logger, option);

        }
        /// <summary>
        /// Argument-driven double property wrapped by category; the descriptions are consulted only
        /// to confirm that ucKey exists.
        /// </summary>
        public ICMProperty CreateCmDoubleProperty(IUCResourceDescriptions descriptions, string ucKey, string ddkID, double currentValue, double min, double max, int decimalPlaces, string unit, Dictionary<string, double> possibleValues, bool isNamedValueOnly, PropertyCategory category = PropertyCategory.Method, bool writeable = false, PropertyOption option = PropertyOption.None)
        {

            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }
            
            var doubleProperty = CreateDoubleProperty(ddkID, currentValue, decimalPlaces, min, max, unit, possibleValues, isNamedValueOnly);
            if (doubleProperty == null)
            {
                return null;
            }

            doubleProperty.Writeable = writeable;
            return CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, doubleProperty, _logger, option);
        }
        /// <summary>
        /// Resource-driven int property wrapped by category. A caller-supplied possibleValues
        /// replaces the resource's own value list.
        /// </summary>
        public ICMProperty CreateCmIntProperty(IUCResourceDescriptions descriptions, string ucKey, string ddkID, Dictionary<string, int> possibleValues, PropertyCategory category = PropertyCategory.Method, bool writeable = false, bool isNamedValuesOnly = false, PropertyOption option = PropertyOption.None)
        {

            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            var intProperty = CreateIntProperty(descriptions, ucKey, ddkID, possibleValues, isNamedValuesOnly);
            if (intProperty == null)
            {
                return null;
            }

            intProperty.Writeable = writeable;
            return CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, intProperty, _logger, option);

        }

        /// <summary>
        /// Argument-driven int property wrapped by category, after the same existence check on
        /// ucKey.
        /// </summary>
        public ICMProperty CreateCmIntProperty(IUCResourceDescriptions descriptions, string ucKey, string ddkID, int currentValue, int min, int max, string unit, Dictionary<string, int> possibleValues, PropertyCategory category = PropertyCategory.Method, bool writeable = false, bool isNamedValuesOnly = false, PropertyOption option = PropertyOption.None)
        {

            if (descriptions.CheckResource(ucKey).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            var intProperty = CreateIntProperty(ddkID, currentValue, min, max, unit, possibleValues, isNamedValuesOnly);
            if (intProperty == null)
            {
                return null;
            }

            intProperty.Writeable = writeable;
            return CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, intProperty, _logger, option);
        }

        /// <summary>
        /// Argument-driven int property with no resource check at all, so names without a UC key
        /// are accepted; ucKey defaults to empty.
        /// </summary>
        public ICMProperty CreateCmIntTimeProgramProperty(string ddkID, int currentValue, int min, int max, string unit, Dictionary<string, int> possibleValues, PropertyCategory category = PropertyCategory.Method, bool writeable = false, bool isNamedValuesOnly = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {

            var intProperty = CreateIntProperty(ddkID, currentValue, min, max, unit, possibleValues, isNamedValuesOnly);
            if (intProperty == null)
            {
                return null;
            }

            intProperty.Writeable = writeable;
            return CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, intProperty, _logger, option);
        }

        /// <summary>
        /// String property wrapped by category with no resource check; a maxLength of 0 becomes 1
        /// in CreateStringProperty.
        /// </summary>
        public ICMProperty CreateCmStringProperty(string ddkID, int maxLength, string currentValue, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {

            var stringProperty = CreateStringProperty(ddkID, maxLength, currentValue);
            if (stringProperty == null)
            {
                return null;
            }

            stringProperty.Writeable = writeable;

            var type = new PropertyType(category, option);
            return CreateCmProperty(_deviceControl, _updator, category, ddkID, ucKey, stringProperty, _logger, option);
        }

        /// <summary>
        /// Command on the device that owns ddkName, or null when the owner is not an IDevice.
        /// ucName falls back to ddkName before ddkName goes by ref to GetOwnerSymbol, so the UC
        /// name is the name as passed in, not any value the helper leaves behind.
        /// </summary>
        public ICMCommand CreateCmCommand(string ddkName, string ucName = "", string argument = "", bool notUseInDemo = false)
        {
            if (string.IsNullOrEmpty(ucName))
            {
                ucName = ddkName;
            }

            var ddkDevice = _symbolHelper.GetOwnerSymbol(ref ddkName) as IDevice;
            if (ddkDevice == null)
            {
                return null;
            }

            return Command.CreateCommand(ddkDevice, _deviceControl, ddkName, ucName, argument, _unitID, notUseInDemo, _logger);
        }
        /// <summary>
        /// Command whose execution and preflight are handled by the given action objects. Help text
        /// is looked up with the name before GetOwnerSymbol can change it. A null action leaves its
        /// event without a handler.
        /// </summary>
        public ICMCommand CreateCmCustomCommand(string ddkName, ICommandAction commandAction, IPreflightCommandAction preflightAction, string ucKey = "")
        {

            var helpText = PropertyHelpFactory.CreateHelpText(_unitID, ddkName);

            var ddkDevice = _symbolHelper.GetOwnerSymbol(ref ddkName) as IDevice;
            if (ddkDevice == null)
            {
                return null;
            }

            var ddkCommand = ddkDevice.CreateCommand(ddkName, helpText);
            if (commandAction != null)
            {
                ddkCommand.OnCommand += commandAction.Execute;
            }
            if (preflightAction != null)
            {
                ddkCommand.OnPreflightCommand += preflightAction.Execute;
            }

            return new Command(ddkName, ddkCommand, ucKey);
        }

        /// <summary>
        /// Time program command on the owning device; like CreateCmCommand, ucName defaults to the
        /// name before it is resolved, and null is returned when the owner is not an IDevice.
        /// </summary>
        public ICMCommand CreateCmTimeProgramCommand(string ddkName, string ucName = "", string argument = "")
        {
            if (string.IsNullOrEmpty(ucName))
            {
                ucName = ddkName;
            }

            var ddkDevice = _symbolHelper.GetOwnerSymbol(ref ddkName) as IDevice;
            if (ddkDevice == null)
            {
                return null;
            }

            return TimeProgramCommand.CreateCommand(ddkDevice, _deviceControl, ddkName, ucName, _unitID, _logger);
        }

        /// <summary>
        /// Int type limited to 0..1 with exactly two named values and NamedValuesOnly, so only
        /// falseText (0) or trueText (1) can be chosen; value true starts the property at 1. Help
        /// text is read before GetOwnerSymbol, so it uses the full ddkID.
        /// </summary>
        public IIntProperty CreateBoolProperty(string ddkID, string falseText, string trueText, bool value = false)
        {

            var helpText = PropertyHelpFactory.CreateHelpText(_unitID, ddkID);
            var owner = _symbolHelper.GetOwnerSymbol(ref ddkID);

            var ddkIntDef = _ddk.CreateInt(0, 1);
            ddkIntDef.AddNamedValue(falseText, 0);
            ddkIntDef.AddNamedValue(trueText, 1);
            ddkIntDef.NamedValuesOnly = true;

            var currentValue = value ? 1 : 0;

            var boolProperty = DefaultPropertyFactory.CreateProperty(owner, ddkID, helpText, ddkIntDef, currentValue);

            return boolProperty;
        }
        /// <summary>
        /// Raw int property on the owner resolved from ddkID; a null currentValue is passed on as
        /// is. The unit is set only when non-empty.
        /// </summary>
        public IIntProperty CreateIntProperty(string ddkID, int? currentValue, int min, int max, string unit, Dictionary<string, int> possibleValues = null, bool isNamedValuesOnly = false)
        {

            var helpText = PropertyHelpFactory.CreateHelpText(_unitID, ddkID);
            var owner = _symbolHelper.GetOwnerSymbol(ref ddkID);

            var ddkIntDef = _ddk.CreateInt(min, max);
            
            if (!string.IsNullOrEmpty(unit))
            {
                ddkIntDef.Unit = unit;
            }

            // Any non-null dictionary adds named values, even an empty one, and only then does
            // NamedValuesOnly follow isNamedValuesOnly; the double version requires at least one
            // entry.
            if (possibleValues != null)
            {
                foreach (var item in possibleValues)
                {
                    ddkIntDef.AddNamedValue(item.Key, item.Value);
                }
                ddkIntDef.NamedValuesOnly = isNamedValuesOnly;
            }

            var ddkProperty = DefaultPropertyFactory.CreateProperty(owner, ddkID, helpText, ddkIntDef, currentValue);
            return ddkProperty;
        }
        /// <summary>
        /// Resource-driven int property. Range, unit and start value come from
        /// GetResourceDescription, and they are used even when that lookup returns false, in which
        /// case they hold the zero or minimum values it assigned.
        /// </summary>
        public IIntProperty CreateIntProperty(IUCResourceDescriptions descriptions, string ucID, string ddkID, Dictionary<string, int> possibleValues, bool isNamedValuesOnly = false)
        {

            if (descriptions.CheckResource(ucID).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            int min, max, init;
            bool isBool;
            string unit;
            Dictionary<string, int> possibles = null;

            // 取り出した方から採用する
            if (GetResourceDescription(descriptions, ucID, out min, out max, out init, out unit, out possibles, out isBool))
            {

                // possibleValuesが引数で与えられていないときのみpossiblesを利用する
                if (possibleValues == null && possibles != null)
                {
                    // A resource that turned out to be boolean forces named-only, so only its two
                    // labels are accepted; for other resources the caller's flag applies.
                    var isNamedValueOnly = isBool ? true : isNamedValuesOnly;
                    // The resource's value list is used only when the caller passed none; a caller
                    // list always wins.
                    return CreateIntProperty(ddkID, init, min, max, unit, possibles, isNamedValueOnly);
                }

            }

            // Reached when the caller gave named values, when the resource had no list, or when
            // the lookup failed; e.g. an int limit of 0..500 with no default gives min 0, max 500
            // and init 0 here.
            return CreateIntProperty(ddkID, init, min, max, unit, possibleValues, isNamedValuesOnly);
        }

        /// <summary>
        /// Raw double property with the given range and decimal places on the owner resolved from
        /// ddkID; a null currentValue is passed on unchanged.
        /// </summary>
        public IDoubleProperty CreateDoubleProperty(string ddkID, double? currentValue, int decimalPlaces, double minValue, double maxValue, string unit, Dictionary<string, double> possibleValues = null, bool isNamedValuesOnly = false)
        {

            var helpText = PropertyHelpFactory.CreateHelpText(_unitID, ddkID);
            var owner = _symbolHelper.GetOwnerSymbol(ref ddkID);

            var ddkDoubleDef = _ddk.CreateDouble(minValue, maxValue, decimalPlaces);
            if (!String.IsNullOrEmpty(unit))
            {
                ddkDoubleDef.Unit = unit;
            }

            // ddkDoubleDef is ITypeDouble. possivleValues are AddNamedValues
            if (possibleValues != null && 0 < possibleValues.Count)
            {
                // Each entry becomes a named value; NamedValuesOnly is touched only when there is
                // at least one entry.
                foreach (var item in possibleValues)
                {
                    ddkDoubleDef.AddNamedValue(item.Key, item.Value);
                }
                ddkDoubleDef.NamedValuesOnly = isNamedValuesOnly;
            }

            var ddkProperty = DefaultPropertyFactory.CreateProperty(owner, ddkID, helpText, ddkDoubleDef, currentValue);
            return ddkProperty;
        }

        /// <summary>
        /// Resource-driven double property. The lookup's return value is ignored, so its range,
        /// decimals and start value are used even when no default was found.
        /// </summary>
        public IDoubleProperty CreateDoubleProperty(IUCResourceDescriptions descriptions, string ucID, string ddkID, Dictionary<string, double> possibleValues, bool isNamedValuesOnly = false)
        {

            if (descriptions.CheckResource(ucID).ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            double min, max, init;
            string unit;
            int decimalPlace;
            List<double> resourcePossivles = null;
            GetResourceDescription(descriptions, ucID, out min, out max, out init, out unit, out decimalPlace, out resourcePossivles);

            if(possibleValues == null && resourcePossivles != null )
            {
                // Resource values become named values labelled by x.ToString(), which follows the
                // current culture; two equal values in the list would make Dictionary.Add throw.
                possibleValues = new Dictionary<string, double>();
                resourcePossivles.ForEach(x => possibleValues.Add(x.ToString(), x));
            }

            return CreateDoubleProperty(ddkID, init, decimalPlace, min, max, unit, possibleValues, isNamedValuesOnly); ;

        }

        /// <summary>
        /// Raw string property; help text is read before GetOwnerSymbol, so it uses the full ddkID.
        /// </summary>
        public IStringProperty CreateStringProperty(string ddkID, int maxLength, string value)
        {

            var helpText = PropertyHelpFactory.CreateHelpText(_unitID, ddkID);
            var owner = _symbolHelper.GetOwnerSymbol(ref ddkID);

            // Zero is raised to 1; any other value, negatives included, goes to CreateString
            // unchanged.
            if (maxLength == 0)
            {
                maxLength = 1;
            }
            var ddkStringDef = _ddk.CreateString(maxLength);

            var ddkProperty = DefaultPropertyFactory.CreateProperty(owner, ddkID, helpText, ddkStringDef, value);
            return ddkProperty;
        }

        /// <summary>
        /// Asks the provider for the resources under identifier and returns them only when they
        /// also implement IUCResourceDescriptions; a null provider or any other resource type gives
        /// null.
        /// </summary>
        public static IUCResourceDescriptions GetResourceDescriptions(string identifier, IUCResourcesProvider provider)
        {
            if (provider == null)
            {
                return null;
            }
            IUCResources resources = null;
            provider.GetResourceInterface(identifier, out resources);

            var descriptions = resources as IUCResourceDescriptions;
            if (descriptions == null)
            {
                return null;
            }
            return descriptions;
        }

        /// <summary>
        /// Same lookup as above, but selects the device by its order within the unified control
        /// provider.
        /// </summary>
        public static IUCResourceDescriptions GetResourceDescriptions(string identifier, int deviceOrder, IUCUnifiedControlResourcesProvider statusProvider)
        {
            if (statusProvider == null)
            {
                return null;
            }
            IUCResources resources = null;
            statusProvider.GetResourceInterface(deviceOrder, identifier, out resources);

            var descriptions = resources as IUCResourceDescriptions;
            if (descriptions == null)
            {
                return null;
            }
            return descriptions;
            
        }

        /// <summary>
        /// Writable method property for the UC key "Polarity" as a two-state property: value 0
        /// shows the first UC possible value and 1 the second, starting at 0. Returns null when the
        /// descriptions lack the key.
        /// </summary>
        public ICMProperty CreateDetectorPolarity(IUCResourceDescriptions descriptions)
        {
            string key = "Polarity";
            if(descriptions.CheckResource(key).ResourceResult != EResourceResult.OK)
            {
                return null;
            }
            string ddkID = "Polarity";
            string falseText = "";
            string trueText = "";
            // Both labels are always assigned here, so the empty initial strings are never used.
            GetPolarityPossibleValues(descriptions, key, out falseText, out trueText);

            return this.CreateCmBoolProperty(ddkID, falseText, trueText, false, PropertyCategory.Method, true, PropertyOption.None, key);
        }
        /// <summary>
        /// Takes the first two UC string possible values in their given order, each passed through
        /// ConvertPolarityValueToDDK; values after the second are ignored. With no description, a
        /// non-string description or fewer than two values, it falls back to the positive and
        /// negative labels from the resources.
        /// </summary>
        private void GetPolarityPossibleValues(IUCResourceDescriptions resourceDescription, string ucID, out string polarityValue1st, out string polarityValue2nd)
        {
            IUCKeyIdentificationPossibleValuesString res = null;
            if (resourceDescription != null)
            {
                res = resourceDescription.GetResourceDescription(ucID) as IUCKeyIdentificationPossibleValuesString;
            }
            if (res == null || res.PossibleValues.Length < 2)
            {
                polarityValue1st = Properties.Resources.DDKPolarityStatePositive;
                polarityValue2nd = Properties.Resources.DDKPolarityStateNegative;
                return;
            }

            polarityValue1st = ConvertPolarityValueToDDK(res.PossibleValues[0].Value);
            polarityValue2nd = ConvertPolarityValueToDDK(res.PossibleValues[1].Value);
        }

        private string ConvertPolarityValueToDDK(string ucValue)
        {
            // Only the exact, case-sensitive "Reversed" is translated, to the negative label; any
            // other value, e.g. "Normal", is shown unchanged.
            if (ucValue == "Reversed")
            {
                return Properties.Resources.DDKPolarityStateNegative;
            }

            return ucValue;
        }
        /// <summary>
        /// Ready property under the fixed name "Ready", created on the device that owns that name.
        /// </summary>
        public ReadyProperty CreateReadyProperty()
        {
            string ddkName = "Ready";

            var ddkOwner = _symbolHelper.GetOwnerSymbol(ref ddkName) as IDevice;
            return DefaultPropertyFactory.CreateReadyProperty(_ddk, ddkOwner, _deviceControl, _logger);
        }

        /// <summary>
        /// Fills int range data for id. An int description (limit or value list) wins. Otherwise a
        /// bool description becomes range 0..1 with the default false and true labels, and
        /// isBoolean is set. Returns false when neither yields a result, and the outputs then hold
        /// what GetIntResouceDescription assigned.
        /// </summary>
        private static bool GetResourceDescription(IUCResourceDescriptions descriptions, string id, out int min, out int max, out int init, out string unit, out Dictionary<string, int> possibles, out bool isBoolean)
        {
            bool initBool = false;

            isBoolean = false;

            if( GetIntResouceDescription(descriptions, id, out min, out max, out init, out unit, out possibles))
            {
                return true;
            }

            if(GetBoolResourceDescription(descriptions, id, out initBool))
            {
                min = 0;
                max = 1;
                init = initBool ? 1 : 0;
                unit = string.Empty;
                possibles = new Dictionary<string, int>();
                possibles.Add(Calvetix.ChromeleonLCDriver.CMDriver.Properties.Resources.DefaultFalseLabel, 0);
                possibles.Add(Calvetix.ChromeleonLCDriver.CMDriver.Properties.Resources.DefaultTrueLabel, 1);
                isBoolean = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Range comes from an int limit, or from the smallest and largest entry of an int value
        /// list, which replaces the limit and also becomes possibles keyed by each value's text.
        /// The result is true only when a limit or list exists and an int default exists; e.g.
        /// values {5, 10, 20} with default 10 and current 20 give min 5, max 20, init 20.
        /// </summary>
        private static bool GetIntResouceDescription(IUCResourceDescriptions descriptions, string id, out int min, out int max, out int init, out string unit, out Dictionary<string, int> possibles)
        {
            min = 0;
            max = 0;
            init = 0;
            possibles = null;
            unit = string.Empty;

            var result = false;
            if (descriptions == null)
            {
                return result;
            }

            var res = descriptions.GetResourceDescription(id);
            var limit = res as IUCKeyIdentificationLimitInt;
            if (limit != null)
            {
                result = true;
                min = limit.MinValue;
                max = limit.MaxValue;
            }

            var possibleValues = res as IUCKeyIdentificationPossibleValuesInt;
            if (possibleValues != null)
            {
                result = true;
                // Enumerable.Min and Max throw InvalidOperationException on an empty list, and a
                // repeated value makes the Add below throw.
                min = System.Linq.Enumerable.Min(possibleValues.PossibleValues);
                max = System.Linq.Enumerable.Max(possibleValues.PossibleValues);
                possibles = new Dictionary<string, int>();
                foreach (var value in possibleValues.PossibleValues)
                {
                    possibles.Add(value.ToString(), value);
                }

            }

            var unitDescription = res as IUCKeyIdentificationUnit;
            if (unitDescription != null)
            {
                unit = unitDescription.Unit;
            }

            // Minimum is the fallback start value, kept when there is no int default.
            init = min;
            var defaultDescrption = res as IUCKeyIdentificationDefault;
            if (defaultDescrption == null)
            {
                return false;
            }

            var defaultValue = defaultDescrption.CreateDefaultValue() as IUCKeyValueInt;
            if (defaultValue == null)
            {
                return false;
            }

            // The default is replaced by the resource's current value whenever that value is an
            // int.
            init = defaultValue.Value;
            IUCKeyValue val;
            descriptions.GetResourceProperty(id, out val);
            var intValue = val as IUCKeyValueInt;
            if (intValue != null)
            {
                init = intValue.Value;
            }

            return result;
        }

        /// <summary>
        /// True only when the description is boolean and carries a bool default. init is the
        /// default, replaced by the current property value when that is a bool. A bool default
        /// without the bool identification still sets init but returns false.
        /// </summary>
        private static bool GetBoolResourceDescription(IUCResourceDescriptions descriptions, string id, out bool init)
        {
            init = false;

            var result = false;
            if (descriptions == null)
            {
                return result;
            }

            var res = descriptions.GetResourceDescription(id);
            if (res is IUCKeyIdentificationBool)
            {
                result = true;
            }

            var defaultDescrption = res as IUCKeyIdentificationDefault;
            if (defaultDescrption == null)
            {
                return false;
            }

            var defaultValue = defaultDescrption.CreateDefaultValue() as IUCKeyValueBool;
            if (defaultValue == null)
            {
                return false;
            }

            init = defaultValue.Value;
            IUCKeyValue val;
            descriptions.GetResourceProperty(id, out val);
            var boolValue = val as IUCKeyValueBool;
            if (boolValue != null)
            {
                init = boolValue.Value;
            }

            return result;
        }

        /// <summary>
        /// Double counterpart of the int lookup, also reading unit and decimal places. Every output
        /// is reset first, so any initial values a caller gives its locals are always replaced.
        /// Returns true only when a limit or value list exists and a double default exists.
        /// </summary>
        private static bool GetResourceDescription(IUCResourceDescriptions descriptions, string id, out double min, out double max, out double init, out string unit, out int decimalPlace, out List<double> possibles)
        {
            min = 0;
            max = 0;
            init = 0;
            unit = "";
            decimalPlace = 0;
            possibles = null;

            var result = false;
            if (descriptions == null)
            {
                return result;
            }

            var res = descriptions.GetResourceDescription(id);
            var limit = res as IUCKeyIdentificationLimitDouble;
            if (limit != null)
            {
                result = true;
                min = limit.MinValue;
                max = limit.MaxValue;
            }            

            var possibleValues = res as IUCKeyIdentificationPossibleValuesDouble;
            if (possibleValues != null)
            {
                result = true;
                // A value list replaces any limit; an empty list makes Min and Max throw
                // InvalidOperationException.
                min = System.Linq.Enumerable.Min(possibleValues.PossibleValues);
                max = System.Linq.Enumerable.Max(possibleValues.PossibleValues);
                possibles = new List<double>(possibleValues.PossibleValues);
            }

            // Minimum is the fallback start value when no double default exists.
            init = min;
            var unitDescription = res as IUCKeyIdentificationUnit;
            if (unitDescription != null)
            {
                unit = unitDescription.Unit;
            }

            // Decimal places stay 0 unless the description carries double formatting.
            var formattingDescription = res as IUCKeyIdentificationFormattingDouble;
            if (formattingDescription != null)
            {
                decimalPlace = formattingDescription.DecimalPlaces;
            }

            var defaultDescrption = res as IUCKeyIdentificationDefault;
            if (defaultDescrption == null)
            {
                return false;
            }

            var defaultValue = defaultDescrption.CreateDefaultValue() as IUCKeyValueDouble;
            if (defaultValue == null)
            {
                return false;
            }

            init = defaultValue.Value;
            IUCKeyValue val;
            descriptions.GetResourceProperty(id, out val);
            var doubleValue = val as IUCKeyValueDouble;
            if (doubleValue != null)
            {
                init = doubleValue.Value;
            }

            return result;
        }

        /// <summary>
        /// Returns null when the descriptions or either ID is missing, or when solventNumbers is
        /// below 1. The flow resource gives the DDK double type's range, decimals and unit. Of the
        /// percent resource, only its decimal places reach the handler. The initial values of the
        /// locals are replaced by the lookups, since the out parameters are always assigned.
        /// </summary>
        public IFlowHandler CreateFlowHandler(IUCResourceDescriptions resourceDescriptions, string ucFlowID, string ucPercentID, int solventNumbers)
        {
            if (resourceDescriptions == null || string.IsNullOrEmpty(ucFlowID) || string.IsNullOrEmpty(ucPercentID) || solventNumbers < 1)
            {
                return null;
            }

            double flowMin = 0;
            double flowMax = 10;
            double flowDefault = 0;
            int decimalPlace = 4;
            string flowUnit = "";
            List<double> flowPossibleValues = null;
            GetResourceDescription(resourceDescriptions, ucFlowID, out flowMin, out flowMax, out flowDefault, out flowUnit, out decimalPlace, out flowPossibleValues);

            double percentMin = 0;
            double percentMax = 100;
            double percentDefault = 0;
            string percentUnit = "";
            int decimalPlaceForPercent = 1;
            GetResourceDescription(resourceDescriptions, ucPercentID, out percentMin, out percentMax, out percentDefault, out percentUnit, out decimalPlaceForPercent, out flowPossibleValues);


            string ddkFlowName = "Flow";
            // The handler is created on the device that owns the name "Flow".
            var ddkOwner = _symbolHelper.GetOwnerSymbol(ref ddkFlowName) as IDevice;
            var ddkType = _ddk.CreateDouble(flowMin, flowMax, decimalPlace);
            ddkType.Unit = flowUnit;

            return ddkOwner.CreateFlowHandler(ddkType, solventNumbers, decimalPlaceForPercent);
        }


        /// <summary>
        /// Registers the property's owner with the symbol helper as a struct device first. Status
        /// ramps get a monitored wrapper with the shared _updator and a SetRampAction. Every other
        /// category becomes a direct-control ramp using statusUpdator. The logger argument is used
        /// instead of _logger.
        /// </summary>
        public ICMProperty CreateCmRampProperty(PropertyCategory category, string ddkFullKey, string ucKey, IDoubleProperty property, IDoDirectControlUpdator statusUpdator, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            _symbolHelper.AddStructDevice(property.Owner as IStruct);
            if (category == PropertyCategory.Status)
            {
                return new CMStatusProperty(new PropertyType(category, PropertyOption.NeedsMonitoring), ddkFullKey, property, ucKey, _deviceControl, _updator, logger, new SetRampAction());
            }

            return DoDirectControlProperty.CreateRamp(ddkFullKey, ucKey, property, _deviceControl, statusUpdator, logger);
        }

        /// <summary>
        /// Int property whose resource range and start value are divided by MicroToMililiterFactor
        /// before use. The starting values of the locals are replaced by the lookup. No named
        /// values are attached, even when the resource has them.
        /// </summary>
        public IIntProperty CreateSolutionSettingsProperty(IUCResourceDescriptions descriptions, string ddkID, string ucID)
        {
            int solutionsMin = 0;
            int solutionsMax = 9999;
            int solutionsDefault = 0;
            string solutionUnit = "";
            Dictionary<string, int> solutionsPossibles = null;
            bool isNamedOnlyBool = false;

            GetResourceDescription(descriptions, ucID, out solutionsMin, out solutionsMax, out solutionsDefault, out solutionUnit, out solutionsPossibles, out isNamedOnlyBool);
            
            // 表示単位は mL に固定
            solutionUnit = "mL";
            // Integer division, e.g. a resource range of 0..9999 with start 2500 becomes 0..9 with
            // start 2, shown in "mL".
            return CreateIntProperty(ddkID, solutionsDefault / MicroToMililiterFactor, solutionsMin / MicroToMililiterFactor, solutionsMax / MicroToMililiterFactor, solutionUnit, null);            
        }

        /// <summary>
        /// Rinse command on the owning device; ucName defaults to ddkName before the name is
        /// resolved, and null is returned when the owner is not an IDevice.
        /// </summary>
        public ICMProperty CreateCmRinseCommand(string ddkName, string ucName = "")
        {
            if (string.IsNullOrEmpty(ucName))
            {
                ucName = ddkName;
            }

            var ddkDevice = _symbolHelper.GetOwnerSymbol(ref ddkName) as IDevice;
            if (ddkDevice == null)
            {
                return null;
            }

            return RinseCommand.CreateCommand(ddkDevice, _deviceControl, ddkName, ucName, _unitID, _logger);
        }
        /// <summary>
        /// Read-only status property for ucID. Its maximum, decimal places, unit and start value
        /// come from the method resource maximumUCID, and the minimum is set to 0 after the lookup.
        /// E.g. a maximum limit of 0..130 with current value 100 gives range 0..130 starting at
        /// 100. The initial local values are always replaced by the lookup.
        /// </summary>
        public ICMProperty CreateCmPressureProperty(IUCResourceDescriptions statusDescriptions, IUCResourceDescriptions methodDescriptions, string ddkID, string ucID, string maximumUCID)
        {
            double min = 0;
            double max = 130;
            double init = 0;
            string unit = "";
            int decimalPlace = 1;
            List<double> possibles = null;

            GetResourceDescription(methodDescriptions, maximumUCID, out min, out max, out init, out unit, out decimalPlace, out possibles);
            min = 0;

            // ucID must resolve in statusDescriptions, not in the method descriptions, or null is
            // returned.
            return CreateCmDoubleProperty(statusDescriptions, ucID, ddkID, init, min, max, decimalPlace, unit, null, false, PropertyCategory.Status, false);
        }
    }
}
