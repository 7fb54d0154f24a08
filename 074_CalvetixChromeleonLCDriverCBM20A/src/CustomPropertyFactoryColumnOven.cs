/*
 * Builds the column-oven properties for Chromeleon, passing generic work to a default
 * CustomPropertyFactory and adding oven-specific config, method, status and command properties.
 * Initialize must run before any create call, because it builds the _customPropertyHelper and
 * initializes the default factory. CreateCustomConfigProperties reads the oven and valve model
 * names from resources and stores them in fields. CreateCustomMethodProperties and the unified
 * CreateCustomStatusProperties then read those fields to decide which valve, rotation and
 * linear-temperature properties to build. If config creation has not run, every model field is
 * still None, so no valve or rotation properties appear and LinearTemperature keeps its 85 limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// 機器Oven専用のプロパティを作成するクラス
    /// </summary>
    public class CustomPropertyFactoryColumnOven : ICustomPropertyFactory
    {
        /// <summary>
        /// Model parsed from the ModelName config resource; only CTO30A changes behaviour, raising
        /// the LinearTemperature limit and enabling the valve rotation status properties.
        /// </summary>
        private enum OvenModelType
        {
            None,
            CTO20A,
            CTO20AC,
            CTO30AS,
            CTO30A,
        }

        /// <summary>
        /// Valve model per side; None means no position or rotation property is built for that
        /// side.
        /// </summary>
        private enum ValveModelType
        {
            None,
            FCV12AH,
            FCV14AH,
            FCV32AH,
            FCV34AH,
            FCV36AH,
        }

        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private IPropertyUpdator _updator;
        private string _packageKey;
        private CustomPropertyFactory _default;
        private CustomPropertyHelper _customPropertyHelper;
        /// <summary>
        /// Set by CreateInstalledValve during config creation and read later by the method and
        /// status factories.
        /// </summary>
        private ValveModelType _valveLModel;
        private ValveModelType _valveRModel;
        private OvenModelType _ovenModelType;
        /// <summary>
        /// Used to select this device's status descriptions from the unified control resources.
        /// </summary>
        private int _deviceOrder;

        /// <summary>
        /// packageKeyをコンストラクタで受け取ります
        /// 他のオブジェクトの生成後に使用するメソッドが呼ばれるため
        /// 保持が必要です
        /// また、IDDKを初期化後にCustomPropertyHelperを利用するメソッドが
        /// 呼ばれるため、CustomPropertyFactoryのみこのコンストラクタで
        /// 生成します
        /// </summary>
        public CustomPropertyFactoryColumnOven(string packageKey,
            IPropertyUpdator updator)
        {
            _updator = updator;
            _packageKey = packageKey;
            //Customプロパティ取得のメソッド呼び出し前にDefaultのIsCustomPropertyが呼ばれるため
            //Defaultプロパティを用意する
            //Object生成で内部で使用しないのでHelperは保持しない
            _default = new CustomPropertyFactory(updator);
            _ovenModelType = OvenModelType.None;
            _valveLModel = ValveModelType.None;
            _valveRModel = ValveModelType.None;
        }

        public void Initialize(IDDK ddk, IDeviceControl deviceControl
            , IDeviceSettings config
            , SymbolHelper symbolHelper, DriverLogger logger)
        {

            _deviceOrder = config.DeviceOrder;
            _deviceControl = deviceControl;

            _logger = logger;

            // The default factory gets the same objects, so that its IsCustomProperty and
            // CreateCustomCommand answers later in this class are valid.
            _default.Initialize(ddk, deviceControl, config, symbolHelper, logger);

            // The helper exists only from here on; any create method that reaches
            // _customPropertyHelper before Initialize would dereference null.
            _customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator
                , config.UnitID, symbolHelper, logger);
        }

        /// <summary>
        /// 指定されたプロパティが機器個別プロパティか判定を行います
        /// </summary>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            // IDs claimed by the default factory win and return at once; only unclaimed IDs are
            // tested against the oven-specific list.
            bool isCustomProperty = _default.IsCustomProperty(ucID, category);
            if (isCustomProperty)
            {
                return isCustomProperty;
            }

            // These IDs are the UC identifiers used by the method properties below: the
            // temperature command and its UseTemperatureControl partner, the upper limit, heat
            // compensation and both valve positions.
            if (ucID == "UseTemperatureControl" || ucID == "Temperature"
                || ucID == "MaximumTemperatureLimit"
                || ucID == "HeatCompensationMode"
                || ucID == "ValveL_Position" || ucID == "ValveR_Position")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            // The as cast yields null when the config interface is not a resources provider; the
            // null is passed to the helper unchanged.
            IUCResourcesProvider provider = ucConfigIF as IUCResourcesProvider;

            var descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Config), provider);

            // With no descriptions, nothing is read, so the model fields keep their previous
            // values.
            if (descriptions == null)
            {
                return new List<ICMProperty>();
            }

            // Sets _ovenModelType, which CreateLinearTemperature and the unified status factory
            // use later.
            CheckModelName(descriptions);

            List<ICMProperty> properties = new List<ICMProperty>();

            properties.AddRange(CreateInstalledValve(descriptions));

            return properties;
        }

        private void CheckModelName(IUCResourceDescriptions descriptions)
        {
            IUCKeyValue keyValue;
            IUCResources resources = (IUCResources)descriptions;
            // If ModelName is absent or is not a string key value, the cast gives null and
            // _ovenModelType is left unchanged.
            resources.GetResourceProperty("ModelName", out keyValue);
            var modelName = keyValue as IUCKeyValueString;
            if (modelName != null)
            {
                _ovenModelType = ConvertToOvenType(modelName.Value);
            }
        }

        private OvenModelType ConvertToOvenType(string modelName)
        {
            // Matching is exact and case-sensitive; for example "CTO-30A" gives CTO30A, while an
            // unknown string maps to None just like "None".
            switch (modelName)
            {
                case "None":
                    return OvenModelType.None;
                case "CTO-20A":
                    return OvenModelType.CTO20A;
                case "CTO-20AC":
                    return OvenModelType.CTO20AC;
                case "CTO-30A":
                    return OvenModelType.CTO30A;
                case "CTO-30AS":
                    return OvenModelType.CTO30AS;
                default:
                    return OvenModelType.None;
            }
        }

        private List<ICMProperty> CreateInstalledValve(IUCResourceDescriptions descriptions)
        {
            List<ICMProperty> createProperties = new List<ICMProperty>();

            IUCKeyValue keyValueL;
            IUCResources resourcesL = (IUCResources)descriptions;
            // Each side is read independently; a string value creates a config string property
            // whose length equals the name's length, so "FCV-14AH" gives length 8.
            resourcesL.GetResourceProperty("ValveL_Model", out keyValueL);
            var valveLModelName = keyValueL as IUCKeyValueString;
            if (valveLModelName != null)
            {
                string lValveModelName = valveLModelName.Value;
                // A name that is present but unrecognized still yields the LeftValveType property,
                // yet the stored model becomes None, so no method or status property follows for
                // that side.
                _valveLModel = this.ConvertToValveType(valveLModelName.Value);
                createProperties.Add(this._customPropertyHelper
                    .CreateCmStringProperty("LeftValveType",
                    lValveModelName.Length,
                    lValveModelName,
                    PropertyCategory.Config,
                    false,
                    PropertyOption.None, ""));
            }

            IUCKeyValue keyValueR;
            IUCResources resourcesR = (IUCResources)descriptions;
            // Same handling as the left side, using the ValveR_Model resource and the
            // RightValveType property.
            resourcesR.GetResourceProperty("ValveR_Model", out keyValueR);
            var valveRModelName = keyValueR as IUCKeyValueString;
            if (valveRModelName != null)
            {
                string rValveModelName = valveRModelName.Value;
                _valveRModel = ConvertToValveType(rValveModelName);
                createProperties.Add(this._customPropertyHelper
                    .CreateCmStringProperty("RightValveType",
                    rValveModelName.Length,
                    rValveModelName,
                    PropertyCategory.Config,
                    false,
                    PropertyOption.None, ""));
            }

            return createProperties;
        }

        private ValveModelType ConvertToValveType(string modelName)
        {
            // Unknown names fall through to None, which suppresses that side's valve properties
            // later.
            switch (modelName)
            {
                case "None":
                    return ValveModelType.None;
                case "FCV-12AH":
                    return ValveModelType.FCV12AH;
                case "FCV-14AH":
                    return ValveModelType.FCV14AH;
                case "FCV-32AH":
                    return ValveModelType.FCV32AH;
                case "FCV-34AH":
                    return ValveModelType.FCV34AH;
                case "FCV-36AH":
                    return ValveModelType.FCV36AH;
                default:
                    return ValveModelType.None;
            }
        }

        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            IUCResourcesProvider provider = ucProcessIF as IUCResourcesProvider;

            var descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Method), provider);

            if (descriptions == null)
            {
                return new List<ICMProperty>();
            }

            // Properties are added in a fixed order; the loop below removes any null the helper
            // calls return, so only built properties are handed back.
            List<ICMProperty> prop = new List<ICMProperty>();
            prop.Add(CreateUpperLmitProperty(descriptions));
            prop.AddRange(CreateTemperatureProperties(descriptions));
            prop.Add(CreateHeatCompresationModeProperty(descriptions));
            // These checks rely on CreateCustomConfigProperties having run first; otherwise both
            // models are None and no valve position property is added.
            if (_valveLModel != ValveModelType.None)
            {
                prop.Add(CreateValveProperties(_valveLModel, "LeftValve", "ValveL_Position", descriptions));
            }
            if (_valveRModel != ValveModelType.None)
            {
                prop.Add(CreateValveProperties(_valveRModel, "RightValve", "ValveR_Position", descriptions));
            }
            prop.Add(CreateLinearTemperature());
            List<ICMProperty> retProperties = new List<ICMProperty>();
            foreach (var item in prop)
            {
                if (item != null)
                {
                    retProperties.Add(item);
                }
            }
            return retProperties;
        }

        private ICMProperty CreateLinearTemperature()
        {
            // Only the upper bound depends on the model: CTO30A gives 150, and every other model,
            // including None, gives 85; the 40 and 4 arguments stay fixed.
            int max = 85;
            if (_ovenModelType == OvenModelType.CTO30A)
            {
                max = 150;
            }
            return _customPropertyHelper.CreateCmIntTimeProgramProperty("LinearTemperature", 40, 4, max,
                            string.Empty, null, PropertyCategory.Method, true, false, PropertyOption.None, "");
        }

        private ICMProperty CreateValveProperties(ValveModelType valveModel,
            string ddkID, string ucID,
            IUCResourceDescriptions description)
        {

            Dictionary<string, int> valueDictionary = new Dictionary<string, int>();
            // Two-position valves (FCV12AH, FCV32AH, FCV36AH) get the values {0,1}; six-position
            // valves (FCV14AH, FCV34AH) get 1 to 6. For None the dictionary stays empty, and Min()
            // would throw InvalidOperationException, so callers pass only non-None models.
            switch (valveModel)
            {
                case ValveModelType.None:
                    break;
                case ValveModelType.FCV12AH:
                case ValveModelType.FCV32AH:
                case ValveModelType.FCV36AH:
                    valueDictionary.Add("0", 0);
                    valueDictionary.Add("1", 1);
                    break;
                case ValveModelType.FCV14AH:
                case ValveModelType.FCV34AH:
                    valueDictionary.Add("1", 1);
                    valueDictionary.Add("2", 2);
                    valueDictionary.Add("3", 3);
                    valueDictionary.Add("4", 4);
                    valueDictionary.Add("5", 5);
                    valueDictionary.Add("6", 6);
                    break;
                default:
                    break;
            }

            // The set's minimum is passed twice, followed by its maximum; for FCV14AH that is 1,
            // 1, 6, and for FCV12AH it is 0, 0, 1.
            return _customPropertyHelper.CreateCmIntSetProperty(description
                , ddkID, ucID, valueDictionary.Values.Min(), valueDictionary.Values.Min(),
                valueDictionary.Values.Max(), string.Empty
                , valueDictionary, true, false
                , PropertyOption.None, particularUpdater: null,
                            setType: DoDirectControlData.EnumSetPropertyType.Normal);
        }

        private ICMProperty CreateHeatCompresationModeProperty(IUCResourceDescriptions descriptions)
        {
            Dictionary<string, int> valueDictionary = new Dictionary<string, int>();
            // The labels map to integer codes: AUTO is 0 and MANUAL is 1.
            valueDictionary["AUTO"] = 0;
            valueDictionary["MANUAL"] = 1;
            return _customPropertyHelper.CreateCmIntProperty(descriptions, "HeatCompensationMode", "HeatCompensation.Mode", valueDictionary,
                PropertyCategory.Method, true, true, PropertyOption.None);
        }

        private ICMProperty CreateUpperLmitProperty(IUCResourceDescriptions descriptions)
        {
            string cmmmand = "MaximumTemperatureLimit";
            string identifier = "Temperature.UpperLimit";
            // Binds the Temperature.UpperLimit resource to the MaximumTemperatureLimit command
            // with no particular updater and no named values.
            return _customPropertyHelper.CreateCmDoubleSetProperty(descriptions, identifier, cmmmand,
                false, PropertyOption.None, particularUpdater: null, possibleValues: null, isNamedValuesOnly: false
                , setType: DoDirectControlData.EnumSetPropertyType.Normal);
        }

        private List<ICMProperty> CreateTemperatureProperties(IUCResourceDescriptions descriptions)
        {
            List<ICMProperty> props = new List<ICMProperty>();
            string temperatureCommand = "Temperature";
            string temperatureIdentifier = "Temperature.Nominal";

            // One updator instance is shared by the Temperature property and the TempCtrl
            // property, linking the Temperature command with UseTemperatureControl.
            var tempUpdator = new DoDirectControlTempUpdator(temperatureCommand, "UseTemperatureControl", temperatureCommand, "UseTemperatureControl", false);

            // Passing tempUpdator as the particular updater routes the Temperature property's
            // updates through that shared instance.
            ICMProperty creaetdTemperatureProperty = this._customPropertyHelper.CreateCmDoubleSetProperty(descriptions, temperatureIdentifier,
                temperatureCommand, false, PropertyOption.None, particularUpdater: tempUpdator, possibleValues: null, isNamedValuesOnly: false, setType: DoDirectControlData.EnumSetPropertyType.Normal);
            props.Add(creaetdTemperatureProperty);
            props.Add(CreateTempCtrlProperty(tempUpdator));
            return props;
        }

        private ICMProperty CreateTempCtrlProperty(IDoDirectControlUpdator temperatureUpdator)
        {
            // Maps the boolean state to syscon command IDs: false sends OvenOff and true sends
            // OvenOn.
            Dictionary<bool, String> boolSysconCommandDict = new Dictionary<bool, string>()
            {
                {
                    false, DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.OvenOff)
                 },
                {
                    true,   DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.OvenOn)
                 }
            };
            IIntProperty anIntProperty = this._customPropertyHelper.CreateBoolProperty("TempCtrl", CMDriver.Properties.Resources.DefaultFalseLabel,
                CMDriver.Properties.Resources.DefaultTrueLabel, true);
            // Made writable after creation so that a method can switch temperature control on or
            // off.
            anIntProperty.Writeable = true;
            // The on-action receives the shared updator through
            // IDoDirectControlRecentDoubleValueAcquirable; the as cast gives null if the updator
            // does not implement that interface.
            DoDirectControlOvenOnAction ovenOnaction = new DoDirectControlOvenOnAction(boolSysconCommandDict, "TempCtrl", _deviceControl, _logger, temperatureUpdator as IDoDirectControlRecentDoubleValueAcquirable);
            PreflightDoDirectControlAction preAction = new PreflightDoDirectControlAction(_deviceControl, _logger, false);
            // The default command is the one for false, so the property starts from OvenOff.
            string defaultSysconCommandID = boolSysconCommandDict[false];
            return new DoDirectControlProperty("TempCtrl", anIntProperty, defaultSysconCommandID, _deviceControl, ovenOnaction, preAction
                , new DoDirectControlUpdator("OvenOn", string.Empty, DoDirectControlData.EnumSetPropertyType.Normal, false), _logger, PropertyCategory.Method);
        }

        /// <summary>
        /// The control-interface overload provides no oven status properties; they come from the
        /// unified overload.
        /// </summary>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            return properties;
        }

        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            IUCUnifiedControlResourcesProvider provider = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;

            // Unlike the config and method paths, status descriptions are looked up by device
            // order as well.
            var descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Status), this._deviceOrder, provider);

            if (descriptions == null)
            {
                return new List<ICMProperty>();
            }

            List<ICMProperty> customProperties = new List<ICMProperty>();

            // Only CTO30A adds status properties; every other model, including an unparsed None,
            // returns an empty list.
            switch (_ovenModelType)
            {
                case OvenModelType.None:
                case OvenModelType.CTO20A:
                case OvenModelType.CTO20AC:
                case OvenModelType.CTO30AS:
                    break;
                case OvenModelType.CTO30A:
                    customProperties.AddRange(CreateValveRotationsProperty(descriptions));
                    break;
            }
            return customProperties;
        }

        private List<ICMProperty> CreateValveRotationsProperty(IUCResourceDescriptions descriptions)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            // A rotation counter is created only for a side whose valve model was recognized
            // during config creation.
            if (_valveLModel != ValveModelType.None)
            {
                // The null value dictionary gives a plain integer status property rather than a
                // set of named values.
                properties.Add(_customPropertyHelper.CreateCmIntProperty(descriptions, "RotaryValveL_Rotations", "LeftValveRotations", null, PropertyCategory.Status, false, false, PropertyOption.None));
            }
            if (_valveRModel != ValveModelType.None)
            {
                properties.Add(_customPropertyHelper.CreateCmIntProperty(descriptions, "RotaryValveR_Rotations", "RightValveRotations", null, PropertyCategory.Status, false, false, PropertyOption.None));
            }

            return properties;
        }

        /// <summary>
        /// プロパティを生成します
        /// </summary>
        public List<ICMProperty> CreateCustomCommand()
        {
            // The default commands come first; the OvenOff command is appended only when the
            // helper returns one, and it is cast to ICMProperty to fit the list.
            List<ICMProperty> commands = _default.CreateCustomCommand();
            ICMCommand command = _customPropertyHelper.CreateCmCommand("OvenOff", "", "", false);
            if (command != null)
            {
                commands.Add((ICMProperty)command);
            }
            return commands;
        }

        /// <summary>
        /// プロパティを生成します
        /// </summary>
        public List<ICMProperty> CreateOptionalProperties()
        {
            // The oven defines no optional properties, so an empty list is returned.
            List<ICMProperty> options = new List<ICMProperty>();
            return options;
        }
    }
}
