/*
 * Builds the custom Chromeleon properties and commands for a UV detector (SPD-20A or SPD-20AV) and
 * decides which unified-control IDs count as custom. The constructor only stores the updator and
 * creates the wrapped default factory. Initialize must run before any Create method, because it
 * initializes that default factory, builds the CustomPropertyHelper and sets the model type.
 * IsCustomProperty asks the default factory first, and config properties come only from it. Method
 * properties come from resource descriptions read off the process interface, and the model type
 * sets the wavelength limits and the lamp choices.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Properties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    public class CustomPropertyFactoryUVD : ICustomPropertyFactory
    {
        /// <summary>
        /// Set once in Initialize from the configured model name; only exact names give SPD20A or
        /// SPD20AV, and every other name gives None.
        /// </summary>
        private enum SPDModelType
        {
            SPD20A,
            SPD20AV,
            None
        }

        DriverLogger _logger;
        IDeviceControl _deviceControl;
        IPropertyUpdator _updator;
        string _packageKey;
        /// <summary>
        /// Wrapped generic factory; it answers IsCustomProperty first and supplies all config
        /// properties.
        /// </summary>
        CustomPropertyFactory _default;
        CustomPropertyHelper _customPropertyHelper;
        private SPDModelType _modelType;

        public CustomPropertyFactoryUVD(string packageKey, IPropertyUpdator updator)
        {
            _updator = updator;
            _packageKey = packageKey;

            // The default factory is created here but stays uninitialized until Initialize passes
            // on the DDK, device control, config, symbol helper and logger.
            _default = new CustomPropertyFactory(updator); 
        }

        /// <summary>
        /// Initialize custom property factory
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="deviceControl"></param>
        /// <param name="config"></param>
        /// <param name="logger"></param>
        public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config, SymbolHelper symbolHelper, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _logger = logger;

            // The default factory is initialized before the helper is built; the helper is tied to
            // config.UnitID and to the updator stored by the constructor.
            _default.Initialize(ddk, deviceControl, config, symbolHelper, logger); 
            _customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator, config.UnitID, symbolHelper, logger);

            // The model type is fixed here, so CreateWavelengthProperties and CreateLampMode see
            // the correct model only after Initialize has run.
            _modelType = ConvertModelType(config.ModelName);
        }

        /// <summary>
        /// Convert model name string to  SPD model enum
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        private SPDModelType ConvertModelType(string modelName)
        {
            // Comparison is exact and case-sensitive: "spd-20a" or "SPD-20A " falls through to
            // None.
            if (modelName == "SPD-20A") return SPDModelType.SPD20A;
            if (modelName == "SPD-20AV") return SPDModelType.SPD20AV;
            return SPDModelType.None;
        }

        /// <summary>
        /// Check if given uc id and category is custom property or not.
        /// </summary>
        /// <param name="ucID"></param>
        /// <param name="category"></param>
        /// <returns>
        /// True or False
        /// </returns>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            // A match from the default factory is returned at once, so the names below only add
            // IDs on top of it.
            bool isMatch = _default.IsCustomProperty(ucID, category);
            if (isMatch) return isMatch;

            // Only ucID is checked here, so these nine IDs count as custom in every
            // PropertyCategory.
            if ((ucID == "WavelengthMode") ||
                (ucID == "SamplingRate") ||
                (ucID == "AuxRange") ||
                (ucID == "RecorderMode") || 
                (ucID == "Wavelength1") ||
                (ucID == "Wavelength2") || 
                (ucID == "CellTemperature") || 
                (ucID == "UseTemperatureControl") || 
                (ucID == "Lamp"))
                   return true; 
            return false;
        }

        /// <summary>
        /// Create custom config properties
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            // No UV-specific config properties are added; the default factory's list is returned
            // unchanged.
            return _default.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// Create custom method properties.
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // The as-cast yields null when ucProcessIF does not implement IUCResourcesProvider,
            // and that value is passed on as is.
            IUCResourcesProvider resourceProvider = ucProcessIF as IUCResourcesProvider; 
            IUCResourceDescriptions descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Method), resourceProvider);

            // Without descriptions no method property is built, not even the waste property, which
            // does not use them; a fresh empty list is returned.
            if (descriptions == null)
            {
                return new List<ICMProperty>();
            }

            // The result keeps this order, followed by the two wavelengths and then the cell
            // temperature pair; any null entry is dropped by the loop below.
            var list = new List<ICMProperty>()
            {
                CreateUVDetectorDataCollectionRate(descriptions), 
                CreateUVDetectorResponse(descriptions), 
                CreateWavelengthMode(descriptions), 
                CreateLampMode(descriptions), 
                CreateRecordModeProperty(descriptions), 
                CreateAuxRange(descriptions),
                CreateWaste(descriptions), 
                _customPropertyHelper.CreateDetectorPolarity(descriptions), 
            }; 

            list.AddRange(CreateWavelengthProperties(descriptions)); 
            list.AddRange(CreateCellTempProperties(descriptions)); 

            //remove null values in the list.
            List<ICMProperty> result = new List<ICMProperty>();
            // The copy loop drops null entries and keeps the order of the rest.
            foreach (ICMProperty prop in list)
            {
                if (prop != null)
                {
                    result.Add(prop);
                }
            }
            return result;
        }

        private List<ICMProperty> CreateCellTempProperties(IUCResourceDescriptions descriptions) 
        { 
            List<ICMProperty> list = new List<ICMProperty>(); 

            // One updator names both CellTemperature and UseTemperatureControl, but only the
            // temperature setpoint receives it.
            DoDirectControlUpdator cellUpdator = new DoDirectControlUpdator("CellTemperature","UseTemperatureControl"); 

            // The setpoint is read from the resource "CellTemperature.Nominal" and exposed under
            // the ID CellTemperature.
            list.Add(_customPropertyHelper.CreateCmDoubleSetProperty(
                descriptions,
                "CellTemperature.Nominal",
                "CellTemperature", 
                particularUpdater: cellUpdator)); 

            // The TempCtrl resource is exposed as UseTemperatureControl with the Boolean set type,
            // so it acts as an on/off switch.
            list.Add(_customPropertyHelper.CreateCmIntSetProperty(
                descriptions,
                "TempCtrl",
                "UseTemperatureControl",
                setType: DoDirectControlData.EnumSetPropertyType.Boolean)); 

            return list; 
        } 


        /// <summary>
        /// Create wavelength property
        /// </summary>
        /// <param name="descriptions"></param>
        /// <returns></returns>
        private List<ICMProperty> CreateWavelengthProperties(IUCResourceDescriptions descriptions)
        {
            double commonDefaultValue = 190;
            // Only SPD-20A gets 700; SPD-20AV and an unrecognized model (None) both get 900.
            double commonMaxValue = (_modelType == SPDModelType.SPD20A) ? 700 : 900;
            double wavelength1DefaultValue = 254;
            // Both wavelengths get the same values in the same order: 254, 190, 700 or 900, then 0
            // and unit nm. Wavelength2 also uses the 254 held in wavelength1DefaultValue.
            int minValue = 0;

            return new List<ICMProperty>()
            {
                _customPropertyHelper.CreateCmDoubleSetProperty(
                    descriptions,
                    "@Signal#Signal1.Wavelength",
                    "Wavelength1",
                    wavelength1DefaultValue,
                    commonDefaultValue,
                    commonMaxValue,
                    minValue,
                    "nm"),
                _customPropertyHelper.CreateCmDoubleSetProperty(
                    descriptions,
                    "@Signal#Signal2.Wavelength",
                    "Wavelength2",
                    wavelength1DefaultValue,
                    commonDefaultValue,
                    commonMaxValue,
                    minValue,
                    "nm")
            };
        }

        /// <summary>
        /// Create uv detector data collection rate
        /// </summary>
        /// <param name="descriptions"></param>
        /// <returns></returns>
        private ICMProperty CreateUVDetectorDataCollectionRate(IUCResourceDescriptions descriptions)
        {
            string resourceName = "Data_Collection_Rate";
            Dictionary<string, int> dic = new Dictionary<string, int>();
            // The codes run opposite to frequency (100Hz is 0, 1Hz is 3), so the 0 to 3 bounds
            // passed below cover all four rates. The value 2, which is 10Hz, is also passed.
            dic["1Hz"] = 3;
            dic["10Hz"] = 2;
            dic["50Hz"] = 1;
            dic["100Hz"] = 0;
            return _customPropertyHelper.CreateCmIntProperty(descriptions, "SamplingRate", resourceName, 2, 0, 3, string.Empty, dic, PropertyCategory.Method, true);
        }

        /// <summary>
        /// Create UV detector response
        /// </summary>
        /// <param name="descriptions"></param>
        /// <returns></returns>
        private ICMProperty CreateUVDetectorResponse(IUCResourceDescriptions descriptions)
        {
            int defaultValue = 0;
            int minValue = 0;
            int maxValue = 0;
            bool updateOnRun = false;
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic["No_Filter"] = 0;
            dic["0p05"] = 1;
            dic["0p10"] = 2;
            dic["0p50"] = 3;
            dic["1p00"] = 4;
            dic["1p50"] = 5;
            // The codes are not in order of response time: 2p00 is 10, while 3p00 through 10p00
            // use 6 through 9.
            dic["2p00"] = 10;
            dic["3p00"] = 6;
            dic["6p00"] = 7;
            dic["8p00"] = 8;
            dic["10p00"] = 9;

            // Traced from the dictionary: the default becomes 0 (No_Filter), and both minValue and
            // maxValue become 10 (2p00).
            defaultValue = dic["No_Filter"];
            maxValue = dic["2p00"];
            minValue = dic["2p00"];
            updateOnRun = true;
            // Here the order is minValue, defaultValue, maxValue, followed by the seconds unit,
            // the dictionary, the category and updateOnRun set to true.
            return _customPropertyHelper.CreateCmIntProperty(
                            descriptions,
                            "Response",
                            "Response",
                            minValue,
                            defaultValue,
                            maxValue,
                            Properties.Resources.UnitSec,
                            dic,
                            PropertyCategory.Method,
                            true, 
                            updateOnRun);
        }

        private ICMProperty CreateWavelengthMode(IUCResourceDescriptions description)
        {
            var wavelengthUpdator = new DoDirectControlUpdator("WavelengthMode", "");
            // Single is 1 and Dual is 2, so the 1 to 2 bounds cover both modes and the default is
            // Single.
            int defaultValue = 1;
            int minValue = 1;
            int maxValue = 2;
            string labelStr = "";
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic["Single"] = 1;
            dic["Dual"] = 2;

            // The resource "Mode" is exposed as WavelengthMode, which is one of the IDs
            // IsCustomProperty reports.
            return _customPropertyHelper.CreateCmIntSetProperty(
                                description,
                                "Mode",
                                "WavelengthMode",
                                defaultValue,
                                minValue,
                                maxValue,
                                labelStr,
                                dic, 
                                true, 
                                false);
        }

        private ICMProperty CreateLampMode(IUCResourceDescriptions description)
        {
            var lampUpdator = new DoDirectControlUpdator("LampMode", "");
            int defaultValue = 0;
            int minValue = 0;
            int maxValue = 1;
            string labelstr = "";
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic["Off"] = 0;
            dic["D2"] = 1;
            // Only the SPD-20AV adds the W and Both lamp choices and raises the upper bound to 3.
            // SPD-20A and None keep Off/D2 with an upper bound of 1.
            if (_modelType == SPDModelType.SPD20AV)
            {
                dic["W"] = 2;
                dic["Both"] = 3;
                maxValue = 3;
            }

            // The resource "LampMode" is exposed under the ID Lamp, which is the name
            // IsCustomProperty checks.
            return _customPropertyHelper.CreateCmIntSetProperty(
                                description,
                                "LampMode",
                                "Lamp",
                                defaultValue,
                                minValue,
                                maxValue,
                                labelstr,
                                dic, 
                                true, 
                                false);
        }

        /// <summary>
        /// Create recorder mode property.
        /// </summary>
        /// <param name="descriptions"></param>
        /// <returns></returns>
        private ICMProperty CreateRecordModeProperty(IUCResourceDescriptions descriptions)
        {
            var dic = new Dictionary<string, int>();
            // The five output targets are coded 0 through 4, which matches the 0 and 4 bounds
            // passed below; the default is 0 (Ch1ChromatogramOutput).
            dic["Ch1ChromatogramOutput"] = 0;
            dic["Ch2ChromatogramOutput"] = 1;
            dic["RatioChromatogramOutputToChromatopac"] = 2;
            dic["RatioChromatogramOutputToRecorder"] = 3;
            dic["CellTemperatureOutput"] = 4;

            return _customPropertyHelper.CreateCmIntProperty(
                    descriptions,
                    "RecorderMode",
                    "RecorderSettings.Mode",
                    0,
                    0,
                    4,
                    string.Empty, 
                    dic);
        }

        /// <summary>
        /// Create aux range property.
        /// </summary>
        /// <param name="descriptions"></param>
        /// <returns></returns>
        private ICMProperty CreateAuxRange(IUCResourceDescriptions descriptions)
        {
            var dic = new Dictionary<string, int>();
            // The codes do not follow range size: 1p25 is 5 and 2p50 is 6, so the 1 to 6 bounds
            // below are needed to reach every entry. The value 2 (1p00) is also passed.
            dic["0p50"] = 1;
            dic["1p00"] = 2;
            dic["1p25"] = 5;
            dic["2p00"] = 3;
            dic["2p50"] = 6;
            dic["4p00"] = 4;

            // The resource "AuxiliaryRange" is exposed as AuxRange with unit AU/V.
            return _customPropertyHelper.CreateCmIntProperty(descriptions, 
                                                            "AuxRange",
                                                            "AuxiliaryRange", 
                                                            2, 
                                                            1, 
                                                            6, 
                                                            "AU/V", dic);
        }

        /// <summary>
        /// Create waste 
        /// </summary>
        /// <param name="descriptions"></param>
        /// <returns></returns>
        private ICMProperty CreateWaste(IUCResourceDescriptions descriptions)
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic["Auto"] = 0;
            dic["Drain"] = 1;

            // The waste property is built as a time-program property with no resource
            // descriptions; it takes Auto (0) or Drain (1), and the value passed is 0.
            return _customPropertyHelper.CreateCmIntTimeProgramProperty(
                "Waste",
                0,
                0,
                1,
                "", dic);
        }

        /// <summary>
        /// Create custom status properties
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            // The detector adds no status properties; each call returns a new empty list.
            List<ICMProperty> list = new List<ICMProperty>();
            return list;
        }

        /// <summary>
        /// Create custom status properties
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            // The unified-control overload also returns a new empty list on each call.
            List<ICMProperty> list = new List<ICMProperty>();
            return list;
        }

        /// <summary>
        /// Create custom commands
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            List<ICMProperty> list = new List<ICMProperty>();

            // Each command is added only when the helper returns non-null, so the list holds zero
            // to three commands.
            ICMCommand cmAutoZero = _customPropertyHelper.CreateCmCommand("Autozero", "Zero");
            if (cmAutoZero != null)
            {
                list.Add(cmAutoZero);
            }

            // SPDPlot and Mark are built as time-program commands; Autozero is built as a command
            // named with "Zero".
            ICMCommand spdPlotCmd = _customPropertyHelper.CreateCmTimeProgramCommand("SPDPlot");
            if (spdPlotCmd != null)
            {
                list.Add(spdPlotCmd);
            }

            ICMCommand markCmd =_customPropertyHelper.CreateCmTimeProgramCommand("Mark");
            if (markCmd != null)
            {
                list.Add(markCmd);
            }

            return list;
        }

        /// <summary>
        /// Create optional properties
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateOptionalProperties()
        {
            // No optional properties exist for this detector; a new empty list is returned on each
            // call.
            return new List<ICMProperty>();
        }
    }
}
