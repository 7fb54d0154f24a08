/*
 * Builds the detector-specific Chromeleon properties and commands for this CBM20A driver on top of
 * a general CustomPropertyFactory. The constructor creates that default factory. Initialize must
 * run before any Create method, because it initializes the default factory and builds the
 * CustomPropertyHelper that every property and command builder calls. IsCustomProperty lets the
 * default factory answer first, then claims its own identifiers. CreateCustomMethodProperties
 * fetches the method resource descriptions and assembles every detector method property from them.
 * Config properties come entirely from the default factory, and the status and optional lists stay
 * empty.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    using System;
    using System.Collections.Generic;
    using Dionex.Chromeleon.DDK;
    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
    using Calvetix.ChromeleonLCDriver.CBM20A.Property.Properties;
    using Calvetix.ChromeleonLCDriver.CMDriver;
    using Calvetix.ChromeleonLCDriver.DeviceControl;
    using Calvetix.ChromeleonLCDriver.Infrastructure;
    using Calvetix.UniversalControl.ProcessInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    
    /// <summary>
    /// Custom property factory of RF.
    /// </summary>
    public class CustomPropertyFactoryFLD : ICustomPropertyFactory
    {
        /// <summary>
        /// Field of Driver Logger.
        /// </summary>
        private DriverLogger _logger;
        
        /// <summary>
        /// Device control
        /// </summary>
        private IDeviceControl _deviceControl;
        
        /// <summary>
        /// Property updator
        /// </summary>
        private IPropertyUpdator _updator;

        private string _packageKey;
        
        /// <summary>
        /// Default Property 
        /// </summary>
        private CustomPropertyFactory _default;

        /// <summary>
        /// Shared Property helper
        /// </summary>
        private CustomPropertyHelper _customPropertyHelper;

        /// <summary>
        /// Initializes a new instance of the CustomPropertyFactoryFLD class.
        /// </summary>
        /// <param name="packageKey">Package Key</param>
        /// <param name="updator">Updator</param>
        public CustomPropertyFactoryFLD(string packageKey, IPropertyUpdator updator)
        {
            this._updator = updator;
            this._packageKey = packageKey;
            // The default factory is built with the same updator, so properties from both
            // factories report changes through one IPropertyUpdator.
            this._default = new CustomPropertyFactory(updator);
        }

        /// <summary>
        /// Initializes custom property factory.
        /// </summary>
        /// <param name="ddk">DDK</param>
        /// <param name="deviceControl">Device Control</param>
        /// <param name="config">Config</param>
        /// <param name="symbolHelper">SymbolHelper</param>
        /// <param name="logger">Logger</param>
        public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config, SymbolHelper symbolHelper, DriverLogger logger)
        {
            this._deviceControl = deviceControl;
            this._logger = logger;

            // The default factory gets the same arguments, so its custom checks and config
            // properties match this device before anything is delegated to it.
            this._default.Initialize(ddk, deviceControl, config, symbolHelper, logger);
            // The helper is bound to config.UnitID. Until this line runs, _customPropertyHelper is
            // null, so any Create method that reaches the helper would throw. A null config throws
            // here.
            this._customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, this._updator, config.UnitID, symbolHelper, logger);
        }
        
        /// <summary>
        /// Determines if a property with the specified category and UC identifier is a custom property.
        /// </summary>
        /// <param name="ucID">Uc ID</param>
        /// <param name="category">Property Category</param>
        /// <returns>whether the property is custom</returns>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            // The default factory is asked first, so anything it treats as custom stays custom
            // whatever the lists below say.
            if (this._default.IsCustomProperty(ucID, category))
            {
                return true;
            }

            // This is a substring test, not an equality test: any identifier that contains
            // "TimeProgramData" anywhere qualifies. A null ucID reaching this line throws.
            if (ucID.Contains("TimeProgramData"))
            {
                return true;
            }

            // These are exact, case-sensitive matches, and the category argument plays no part in
            // them. "AnalogOutput1Mode" is one of the names that CreateAnalogOutputMode formats
            // for order 1.
            if (ucID == "SamplingRate" ||
                ucID == "Sensitivity" ||
                ucID == "Gain" ||
                ucID == "Lamp" ||
                ucID == "EmissionWavelength1" ||
                ucID == "EmissionWavelength2" ||
                ucID == "EmissionWavelength3" ||
                ucID == "EmissionWavelength4" ||
                ucID == "ExcitationWavelength1" ||
                ucID == "ExcitationWavelength2" ||
                ucID == "ExcitationWavelength3" ||
                ucID == "ExcitationWavelength4" ||
                ucID == "CellTemperature" ||
                ucID == "WavelengthMode" ||
                ucID == "EmissionWavelength1_ZeroOrder" ||
                ucID == "UseTemperatureControl" ||
                ucID == "AnalogOutput1Mode" ||
                ucID == "AnalogOutput2Mode")
            {
                return true;
            }
            
            // Any identifier not matched above is left to the standard property path.
            return false;
        }

        /// <summary>
        /// Create Config properties
        /// </summary>
        /// <param name="ucConfigIF">Uc Config IF</param>
        /// <returns>List of configs</returns>
        public List<ICMProperty> CreateCustomConfigProperties(Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase ucConfigIF)
        {
            // No config properties of its own; the list comes entirely from the default factory.
            return this._default.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// Create method proeprties
        /// </summary>
        /// <param name="ucProcessIF">Uc Process IF</param>
        /// <returns>Custom method properties</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // The 'as' cast gives null when ucProcessIF does not implement IUCResourcesProvider,
            // and that null is passed on as is.
            IUCResourcesProvider resProvider = ucProcessIF as IUCResourcesProvider;

            // Descriptions are looked up under the identifier string for the Method category;
            // every builder below reads from this one set.
            IUCResourceDescriptions descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Method), resProvider);
            if (null == descriptions)
            {
                // With no descriptions, no method properties are created at all; the caller gets
                // an empty list rather than null.
                return new List<ICMProperty>();
            }
            
            // The list order is the order of the calls below. It always holds 19 entries: 5 single
            // properties, 2 analog outputs, 10 wavelength entries and 2 cell temperature entries.
            List<ICMProperty> list = new List<ICMProperty>();
            
            list.Add(this.CreateFLDetectorDataCollectionRate(descriptions));
            
            list.Add(this.CreateFLDetectorResponse(descriptions));

            list.Add(this.CreateFLDetectorGain(descriptions));

            list.Add(this.CreateFLDetectorSensitivity(descriptions));
            
            list.Add(this.CreateFLDetectorLamp(descriptions));
            
            list.AddRange(this.CreateFLDetectorOutputMode(descriptions));

            list.AddRange(this.CreateWavlengthProperties(descriptions));
                        
            list.AddRange(this.CreateCellTempProperies(descriptions));

            return list;
        }

        /// <summary>
        /// Create Collection Rate
        /// </summary>
        /// <param name="description">Description</param>
        /// <returns>Property</returns>
        private ICMProperty CreateFLDetectorDataCollectionRate(IUCResourceDescriptions description)
        {
            const string CmPropertyName = "Data_Collection_Rate";

            // The codes run in the opposite direction to the labels: 100Hz is 0 and 1Hz is 3. So
            // the default of 2 selects "10Hz", and the range 0..3 covers all four entries.
            Dictionary<string, int> enumSet = new Dictionary<string, int>();
            enumSet["1Hz"] = 3;
            enumSet["10Hz"] = 2;
            enumSet["50Hz"] = 1;
            enumSet["100Hz"] = 0;

            // The second true sits in the same argument position that CreateFLDetectorResponse
            // fills from its noScaled variable.
            return this._customPropertyHelper.CreateCmIntProperty(
                description,
                "SamplingRate",
                CmPropertyName,
                (int)2,
                0,
                3,
                string.Empty,
                enumSet,
                PropertyCategory.Method,
                true,
                true,
                PropertyOption.None);
        }

        /// <summary>
        /// Create Response Property.
        /// </summary>
        /// <param name="description">Description</param>
        /// <returns>Response Property</returns>
        private ICMProperty CreateFLDetectorResponse(IUCResourceDescriptions description)
        {
            int min = 0;
            int max = 0;
            int deflt = 0;

            bool noScaled = false;

            // The codes are not in label order: "2p00" is 10, while "3p00" through "10p00" take 6
            // to 9.
            Dictionary<string, int> enumSet = new Dictionary<string, int>();
            enumSet["No_Filter"] = 0;
            enumSet["0p05"] = 1;
            enumSet["0p10"] = 2;
            enumSet["0p50"] = 3;
            enumSet["1p00"] = 4;
            enumSet["1p50"] = 5;
            enumSet["2p00"] = 10;
            enumSet["3p00"] = 6;
            enumSet["6p00"] = 7;
            enumSet["8p00"] = 8;
            enumSet["10p00"] = 9;

            // The limits come from the set itself. min = 0 ("No_Filter"), and max and the default
            // are both 10 (the code of "2p00"), which is the highest code even though it is not
            // the last entry. So 0..10 spans every code.
            min = enumSet["No_Filter"];
            max = enumSet["2p00"];
            deflt = enumSet["2p00"];
            noScaled = true;
            
            // "Response" is used for both name arguments, and the unit string comes from the
            // project resources.
            return this._customPropertyHelper.CreateCmIntProperty(description, "Response", "Response", deflt, min, max, Properties.Resources.UnitSec, enumSet, PropertyCategory.Method, true, noScaled, PropertyOption.None);
        }

        /// <summary>
        /// Gain is built with the CreateCmIntSetProperty overload and the "RecorderSettings.Gain"
        /// path. Its codes run from 1 to 3, so the default of 2 selects "x4".
        /// </summary>
        private ICMProperty CreateFLDetectorGain(IUCResourceDescriptions description)
        {
            Dictionary<string, int> enumSet = new Dictionary<string, int>();
            enumSet["x1"] = 1;
            enumSet["x4"] = 2;
            enumSet["x16"] = 3;
            
            return this._customPropertyHelper.CreateCmIntSetProperty(
                description,
                "RecorderSettings.Gain",
                "Gain",
                (int)2,
                1,
                3,
                string.Empty,
                enumSet,
                true,
                false,
                PropertyOption.None,
                null,
                DoDirectControlData.EnumSetPropertyType.Normal);
        }

        /// <summary>
        /// Built the same way as gain, on the "RecorderSettings.Sensitivity" path. The default of 2
        /// selects "Medium", and the limits 1..3 cover all three entries.
        /// </summary>
        private ICMProperty CreateFLDetectorSensitivity(IUCResourceDescriptions description)
        {
            Dictionary<string, int> enumSet = new Dictionary<string, int>();
            enumSet["High"] = 1;
            enumSet["Medium"] = 2;
            enumSet["Low"] = 3;
            
            return this._customPropertyHelper.CreateCmIntSetProperty(
                description,
                "RecorderSettings.Sensitivity",
                "Sensitivity",
                (int)2,
                1,
                3,                
                string.Empty,
                enumSet,
                true,
                false,
                PropertyOption.None,
                null,
                DoDirectControlData.EnumSetPropertyType.Normal);
        }

        /// <summary>
        /// This uses the shorter CreateCmIntSetProperty overload, which takes no default or limits.
        /// The same name is passed for both name arguments, with Off as 0 and On as 1.
        /// </summary>
        private ICMProperty CreateFLDetectorLamp(IUCResourceDescriptions description)
        {
            const string CmPropertyName = "Lamp";
            
            Dictionary<string, int> enumSet = new Dictionary<string, int>();
            
            enumSet["Off"] = 0;
            enumSet["On"] = 1;
            
            return this._customPropertyHelper.CreateCmIntSetProperty(
                description,
                CmPropertyName,
                CmPropertyName,
                false,
                PropertyOption.None,
                null,
                enumSet,
                true,
                DoDirectControlData.EnumSetPropertyType.Normal);
        }

        /// <summary>
        /// Two analog outputs are built, order 1 first and then order 2, from one shared builder.
        /// </summary>
        private List<ICMProperty> CreateFLDetectorOutputMode(IUCResourceDescriptions descriptions)
        {
            return new List<ICMProperty>()
            {
                this.CreateAnalogOutputMode((int)1, descriptions),
                this.CreateAnalogOutputMode((int)2, descriptions)
            };
        }

        private ICMProperty CreateAnalogOutputMode(int analogOrder, IUCResourceDescriptions descriptions)
        {
            // All nine codes are contiguous from 0 to 8, matching the limits passed below. The
            // default of 0 selects "Ch1_Integrator".
            Dictionary<string, int> enumSet = new Dictionary<string, int>();
            enumSet["Ch1_Integrator"] = 0;
            enumSet["Ch1_Recorder"] = 1;
            enumSet["Ch2_Integrator"] = 2;
            enumSet["Ch2_Recorder"] = 3;
            enumSet["Ch3_Integrator"] = 4;
            enumSet["Ch3_Recorder"] = 5;
            enumSet["Ch4_Integrator"] = 6;
            enumSet["Ch4_Recorder"] = 7;
            enumSet["Cell_temperature"] = 8;

            // For analogOrder 2 this gives "Analog2.OutputMode" and "AnalogOutput2Mode". Both
            // analog outputs share the same enum set and limits.
            string handlerProperty = string.Format("Analog{0}.OutputMode", analogOrder);
            string cmPropertyName = string.Format("AnalogOutput{0}Mode", analogOrder);

            return this._customPropertyHelper.CreateCmIntProperty(
                descriptions,
                cmPropertyName,
                handlerProperty,
                (int)0,
                0,
                8,
                string.Empty,
                enumSet,
                PropertyCategory.Method,
                true,
                false,
                PropertyOption.None);
        }

        private List<ICMProperty> CreateWavlengthProperties(IUCResourceDescriptions descriptions)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            // Each pass adds an excitation entry, then an emission entry, for one signal. For i =
            // 3 these are "ExcitationWavelength3" on "@Signal#Signal3.ExWavelength" and
            // "EmissionWavelength3" on "@Signal#Signal3.EmWavelength". After four passes there are
            // 8 entries, ordered Ex1, Em1 through Ex4, Em4.
            for (int i = 1; i <= 4; i++)
            {
                string cmName1 = string.Format("ExcitationWavelength{0}", i);
                string handlerProp1 = string.Format("@Signal#Signal{0}.ExWavelength", i);
                properties.Add(this._customPropertyHelper.CreateCmDoubleSetProperty(
                    descriptions,
                    handlerProp1,
                    cmName1,
                    false,
                    PropertyOption.None,
                    null,
                    null,
                    false,
                    DoDirectControlData.EnumSetPropertyType.Normal));

                string cmName2 = string.Format("EmissionWavelength{0}", i);
                string handlerProp2 = string.Format("@Signal#Signal{0}.EmWavelength", i);

                properties.Add(this._customPropertyHelper.CreateCmDoubleSetProperty(
                   descriptions,
                   handlerProp2,
                   cmName2,
                   false,
                   PropertyOption.None,
                   null,
                   null,
                   false,
                   DoDirectControlData.EnumSetPropertyType.Normal));
            }

            // The mode and zero-order entries come after all eight wavelengths, which brings this
            // list to 10 entries.
            properties.Add(this.CreateWavelengthModeProperty(descriptions));

            // This uses the Boolean enum-set type, so no enum dictionary is passed. It is exposed
            // as "EmissionWavelength1_ZeroOrder", a name IsCustomProperty claims.
            properties.Add(this._customPropertyHelper.CreateCmIntSetProperty(
                descriptions,
                "UseEmZeroOrder",
                "EmissionWavelength1_ZeroOrder",
                false,
                PropertyOption.None,
                null,
                null,
                false,
                DoDirectControlData.EnumSetPropertyType.Boolean));

            return properties;
        }

        private ICMProperty CreateWavelengthModeProperty(IUCResourceDescriptions descriptions)
        {
            // Each label is the digit of its own code, so "3" maps to 3. The set covers signal
            // counts 1 to 4, matching the four wavelength pairs above.
            Dictionary<string, int> enumSet = new Dictionary<string, int>();
            enumSet["1"] = 1;
            enumSet["2"] = 2;
            enumSet["3"] = 3;
            enumSet["4"] = 4;

            return this._customPropertyHelper.CreateCmIntSetProperty(
                descriptions,
                "Mode",
                "WavelengthMode",
                false,
                PropertyOption.None,
                null,
                enumSet,
                true,
                DoDirectControlData.EnumSetPropertyType.Normal);
        }

        private List<ICMProperty> CreateCellTempProperies(IUCResourceDescriptions descriptions)
        {
            List<ICMProperty> cellTempProperties = new List<ICMProperty>();
 
            // The updator is built from the names of both cell temperature properties below, and
            // only the temperature property receives it.
            DoDirectControlUpdator ddUpdator = new DoDirectControlUpdator(
                "CellTemperature",
                "UseTemperatureControl",
                DoDirectControlData.EnumSetPropertyType.Normal,
                false);
            
            // Temperature is a double property read from "CellTemperature.Nominal", with no enum
            // set.
            cellTempProperties.Add(this._customPropertyHelper.CreateCmDoubleSetProperty(
                descriptions,
                "CellTemperature.Nominal",
                "CellTemperature",
                false,
                PropertyOption.None,
                ddUpdator,
                null,
                false,
                DoDirectControlData.EnumSetPropertyType.Normal));

            // The temperature-control switch is a Boolean-type property on "TempCtrl", exposed as
            // "UseTemperatureControl".
            cellTempProperties.Add(this._customPropertyHelper.CreateCmIntSetProperty(
                descriptions,
                "TempCtrl",
                "UseTemperatureControl",
                false,
                PropertyOption.None,
                null,
                null,
                false,
                DoDirectControlData.EnumSetPropertyType.Boolean));

            return cellTempProperties;
        }

        /// <summary>
        /// Create Custom status properties.
        /// </summary>
        /// <param name="ucControlIF">uc control IF</param>
        /// <returns>List of properties</returns>
        public List<ICMProperty> CreateCustomStatusProperties(Calvetix.UniversalControl.ControlInterfaces.IUCControlIFBase ucControlIF)
        {
            // The control interface argument is not read; a new empty list is returned on each
            // call.
            List<ICMProperty> list = new List<ICMProperty>();
            return list;
        }

        /// <summary>
        /// This overload for the unified control interface likewise ignores its argument and
        /// returns a new empty list.
        /// </summary>
        public List<ICMProperty> CreateCustomStatusProperties(Calvetix.UniversalControl.UnifiedControlInterfaces.IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            List<ICMProperty> list = new List<ICMProperty>();
            return list;
        }

        /// <summary>
        /// Create custom command
        /// </summary>
        /// <returns>List of Commands</returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            // The commands are added in the order Autozero, RFPlot, Mark. Each helper result is
            // kept only when it is non-null, so the list can hold anywhere from zero to three
            // commands.
            List<ICMProperty> list = new List<ICMProperty>();
            
            ICMCommand setZero = this._customPropertyHelper.CreateCmCommand("Autozero","Zero", "", false);
            if (null != setZero)
            {
                list.Add(setZero);
            }

            // RFPlot and Mark are created as time-program commands with empty strings for both
            // extra arguments.
            ICMCommand rfMarkCmd = this._customPropertyHelper.CreateCmTimeProgramCommand("RFPlot", "", "");
            if (null != rfMarkCmd)
            {
                list.Add(rfMarkCmd);
            }

            ICMCommand markCmd = this._customPropertyHelper.CreateCmTimeProgramCommand("Mark", "", "");
            if (null != markCmd)
            {
                list.Add(markCmd);
            }

            return list;
        }

        /// <summary>
        /// Create Optional property
        /// </summary>
        /// <returns>List of Properties</returns>
        public List<ICMProperty> CreateOptionalProperties()
        {
            // No optional properties are defined for this detector; callers get a new empty list.
            List<ICMProperty> list = new List<ICMProperty>();
            return list;
        }
    }
}
