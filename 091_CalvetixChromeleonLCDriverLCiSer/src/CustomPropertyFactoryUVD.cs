/*
 * Adapts a general CustomPropertyFactory to a UV detector. Most interface calls are forwarded
 * unchanged to the wrapped factory. The class adds its own identifiers to the custom-property
 * check and sends set-capable keys to the wrapped factory's set-property builder by searching
 * three static lists. It also builds a fixed set of method properties and an auto-zero command.
 * Initialize passes device context to the wrapped factory and stores the logger; the
 * method-property builders pass _logger on, so it is still null if they run before Initialize.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.Command;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Properties;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Works as a decorator: every public member either calls _default directly or builds
    /// detector-specific properties through _default's creation helpers.
    /// </summary>
    public class CustomPropertyFactoryUVD : ICustomPropertyFactory
	{
        #region Fields

        #region Constants for UVD

        /// <summary>
        /// Pairs of constants link a driver-side name to the control-side name, so "Mode" on the
        /// driver side is "WavelengthMode" to the control layer.
        /// </summary>
        private const string DDKNameWavelengthMode = "Mode";
        private const string UCNameWavelengthMode = "WavelengthMode";

        private const string DDKNameWaste = "Waste";

        private const string DDKNameAutoZero = "Autozero";
        private const string UCNameAutoZero = "Zero";

        private const string UCNameAuxRange = "AuxRange{0}";
        private const string DDKNameAuxRange = "@Signal#Signal{0}.AuxiliaryRange";

        #endregion Constants for UVD

        #region Decorator

        /// <summary>
        /// The wrapped factory that receives nearly every call and holds the device context
        /// supplied by Initialize.
        /// </summary>
        private CustomPropertyFactory _default;

        #endregion Decorator


        #region UserControlinterface

        private const string UCNameSamplingPeriod = "SamplingPeriod";

        #endregion UserControlinterface

        #region Only Filled Fields

        private DriverLogger _logger;
        private UCCreator _creator;

        #endregion Only Filled Fields

        #endregion Fields


        #region Constructor

        /// <summary>
        /// The updator goes to the wrapped factory and the package key to the creator; no device
        /// context exists until Initialize runs.
        /// </summary>
        public CustomPropertyFactoryUVD(string packageKey, IPropertyUpdator updator)
        {
            _default = new CustomPropertyFactory(updator);
            _creator = new UCCreator(packageKey);
        }

        #endregion Constructor


        #region IOEM object's method

        /// <summary>
        /// Forwards all device context to the wrapped factory and keeps the logger for the property
        /// builders below.
        /// </summary>
        public void Initialize(
            IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl,
            IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            _default.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);
            _logger = logger;
        }

        #endregion IOEM object's method

        #region ICustomPropertyFactory implementation

        public ModuleUniqueID GetModuleID()
        {
            return _default.GetModuleID();
        }

        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            return _default.GetOwnerSymbol(ref ddkID);
        }

        /// <summary>
        /// A key counts as custom if the wrapped factory accepts it or it is one of four detector
        /// names. For example, "AuxRange2" fails the wrapped check and then matches the formatted
        /// ucNameAuxRange2, so the result is true.
        /// </summary>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            bool ret = _default.IsCustomProperty(ucID, category);
            if (ret == true)
            {
                return ret;
            }

            // The formatted names must match the ones CreateAuxRange produces for channels 1 and
            // 2.
            string ucNameAuxRange1 = string.Format(UCNameAuxRange, 1);
            string ucNameAuxRange2 = string.Format(UCNameAuxRange, 2);

            // UVD only
            if (ucID == UCNameWavelengthMode ||
                ucID == UCNameSamplingPeriod ||
                ucID == ucNameAuxRange1 ||
                ucID == ucNameAuxRange2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The result is always the wrapped factory's answer; no detector key is made read-only
        /// here.
        /// </summary>
        public bool IsReadOnly(string ddkID)
        {
            bool ret = _default.IsReadOnly(ddkID);
            if (ret == true)
            {
                return ret;
            }

            return false;
        }

        /// <summary>
        /// Searches three lists in a fixed order and stops at the first match. The order sets the
        /// kind of set property: Normal for the first list, Boolean for the second,
        /// UsePossibleValues for the third. For example, "Lamp" misses the first two lists and is
        /// built with UsePossibleValues. Keys in no list fall back to the wrapped factory's plain
        /// custom property.
        /// </summary>
        public ICMProperty CreateCmCustomProperty(IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            IDoDirectControlUpdator doDirectControlUpdator = null;
            // When EnableSetProperty reports true, it also yields the updator that is handed to
            // CreateCmSetProperty.
            if (CustomPropertyFactory.EnableSetProperty(
                category, ucKey, SetableMethodPropertyList, out doDirectControlUpdator) == true)
            {
                return _default.CreateCmSetProperty(
                    category, ddkFullKey, ucKey, property, doDirectControlUpdator, logger,
                    false, option, DoDirectControlData.EnumSetPropertyType.Normal);
            }
            else if (CustomPropertyFactory.EnableSetProperty(
                category, ucKey, SetableBooleanMethodPropertyList, out doDirectControlUpdator) == true)
            {
                return _default.CreateCmSetProperty(
                    category, ddkFullKey, ucKey, property, doDirectControlUpdator, logger,
                    false, option, DoDirectControlData.EnumSetPropertyType.Boolean);
            }
            else if (CustomPropertyFactory.EnableSetProperty(
                category, ucKey, SetablePossibleValueMethodPropertyList, out doDirectControlUpdator) == true)
            {
                return _default.CreateCmSetProperty(
                    category, ddkFullKey, ucKey, property, doDirectControlUpdator, logger,
                    false, option, DoDirectControlData.EnumSetPropertyType.UsePossibleValues);
            }
            else
            {
                return _default.CreateCmCustomProperty(updator, category, ddkFullKey, ucKey, property, logger, option);
            }
        }

        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            return _default.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// If the process interface does not provide resources, an empty list is returned and no
        /// detector method properties exist. Otherwise the list always holds seven entries in this
        /// order: collection rate, response, wavelength mode, aux range 1, aux range 2, waste and
        /// polarity.
        /// </summary>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            IUCResourcesProvider resourceProvider = ucProcessIF as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return new List<ICMProperty>();
            }
            IUCResources processResource = null;
            string identifier = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            // The resource fetched for the Method category is used only by the polarity property
            // at the end.
            resourceProvider.GetResourceInterface(identifier, out processResource);

            List<ICMProperty> ret = new List<ICMProperty>();

            //Data_Collection_Rate
            var possibleValueForSamplingPeriod = CreateUVDetectorDataCollectionRatePossibleValues();
            ret.Add(CreateUVDetectorDataCollectionRate("Data_Collection_Rate", possibleValueForSamplingPeriod));
            ret.Add(CreateUVDetectorResponse());
            ret.Add(CreateWavelengthMode());

            ret.Add(CreateAuxRange(1));
            ret.Add(CreateAuxRange(2));
            ret.Add(CreateWaste());
            ret.Add(_default.CreateDetectorPolarity(processResource));

            return ret;
        }

        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            return _default.CreateCustomStatusProperties(ucControlIF);
        }

        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            return _default.CreateCustomStatusProperties(ucUnifiedControlIF);
        }

        /// <summary>
        /// Builds at most one command, the auto-zero. A null result from the wrapped factory is
        /// dropped, so the list can be empty.
        /// </summary>
        public List<ICMProperty> CreateCustomCommand()
        {
            List<ICMProperty> ret = new List<ICMProperty>();

            ICMCommand autoZero = _default.CreateCmCommand(DDKNameAutoZero, UCNameAutoZero, string.Empty);
            if (autoZero != null)
            {
                ret.Add(autoZero);
            }

            return ret;
        }

        public List<ICMProperty> CreateOptionalProperties()
        {
            return _default.CreateOptionalProperties();
        }

        /// <summary>
        /// Refreshes help text for both signal channels, the same two channels served by the aux
        /// range properties.
        /// </summary>
        public void UpdateChannelDevice()
        {
            _default.UpdateChannelHelpText("Signal1");
            _default.UpdateChannelHelpText("Signal2");
        }

        public int GetPropertyTextLength(string ddkID)
        {
            return _default.GetPropertyTextLength(ddkID);
        }

        #endregion ICustomPropertyFactory implementation

        #region Creating methods

        /// <summary>
        /// The entries are mostly bare key names. CellTemperature also carries its own updator,
        /// which ties it to the UseTemperatureControl key.
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>
        {
            new CustomPropertyFactory.CmCustomPropertyData("Wavelength1"),
            new CustomPropertyFactory.CmCustomPropertyData("Wavelength2"),
            new CustomPropertyFactory.CmCustomPropertyData("CellTemperature", new DoDirectControlUpdator(
                "CellTemperature", "UseTemperatureControl",
                Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties.DoDirectControlData.EnumSetPropertyType.Normal, true)),
            new CustomPropertyFactory.CmCustomPropertyData("WavelengthMode"),
        };

        /// <summary>
        /// Keys here are set as Boolean values, because CreateCmCustomProperty searches this list
        /// second.
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableBooleanMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>
        {
            new CustomPropertyFactory.CmCustomPropertyData("UseTemperatureControl"),
        };

        /// <summary>
        /// Keys here are set through their possible-value table, because this list is searched
        /// last.
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetablePossibleValueMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>
        {
            new CustomPropertyFactory.CmCustomPropertyData("Lamp"),
        };

        /// <summary>
        /// Each value equals 1000 divided by the frequency in its label, so "50Hz" maps to 20. The
        /// smallest value is 10 and the largest is 1000.
        /// </summary>
        private static Dictionary<string, int> CreateUVDetectorDataCollectionRatePossibleValues()
        {
            return new Dictionary<string, int>
            {
                {"1Hz", 1000},
                {"10Hz", 100},
                {"50Hz", 20},
                {"100Hz", 10},
            };
        }

        private ICMProperty CreateUVDetectorDataCollectionRate(string ddkID, Dictionary<string, int> possibleValues)
        {
            // The numbers 1000, 10 and 1000 agree with the table: 1000 is the largest entry
            // ("1Hz") and 10 the smallest ("100Hz").
            var dataCollectionRate = _default.CreateIntProperty(ddkID, 1000, 10, 1000, string.Empty, possibleValues, true);
            dataCollectionRate.Writeable = true;
            PropertyType propertyType = new PropertyType(PropertyCategory.Method, PropertyOption.None);
            // The property is exposed under "SamplingPeriod", which is why IsCustomProperty
            // accepts that name.
            return new CMMethodProperty(dataCollectionRate.Name, dataCollectionRate, UCNameSamplingPeriod, _logger);
        }

        /// <summary>
        /// The limits, initial value and named-only flag all come from the response table, so
        /// changing the table changes the property's range as well.
        /// </summary>
        private ICMProperty CreateUVDetectorResponse()
        {
            int maxResponse;
            int minResponse;
            int initValue;
            bool isNamedValueOnly;
            var possibleValueForResponseTime = CreateUVDetectorResponsePossibleValues(out minResponse, out maxResponse, out initValue, out isNamedValueOnly);

            return _default.CreateDetectorResponse(minResponse, maxResponse, initValue,
                Properties.Resources.UnitSec, possibleValueForResponseTime, isNamedValueOnly);
        }

        /// <summary>
        /// Builds the Mode property directly as a set property under "WavelengthMode", with an
        /// updator of its own that names no linked key. Its allowed values are 1 (Single) and 2
        /// (Dual), and the initial value is 1.
        /// </summary>
        private ICMProperty CreateWavelengthMode()
        {
            var updator = new DoDirectControlUpdator(UCNameWavelengthMode, string.Empty,
                Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties.DoDirectControlData.EnumSetPropertyType.Normal, false);

            Dictionary<string, int> wavelengthModePossibleValues = new Dictionary<string, int>();
            wavelengthModePossibleValues["Single"] = 1;
            wavelengthModePossibleValues["Dual"] = 2;
            var wavelengthMode = _default.CreateIntProperty(DDKNameWavelengthMode, 1, 1, 2, string.Empty, wavelengthModePossibleValues, true);
            wavelengthMode.Writeable = true;
            return _default.CreateCmSetProperty(
                PropertyCategory.Method, DDKNameWavelengthMode, UCNameWavelengthMode, wavelengthMode, updator, _logger,
                false, PropertyOption.None, DoDirectControlData.EnumSetPropertyType.Normal);
        }

        /// <summary>
        /// Codes do not follow label order: "2p00" maps to 10 while "3p00" to "10p00" map to 6
        /// through 9. Taking max from "2p00" gives a range of 0 to 10 that covers every code, and
        /// init is also 10. Because isNamedValueOnly is true, only the named entries are offered.
        /// </summary>
        private static Dictionary<string, int> CreateUVDetectorResponsePossibleValues(out int min, out int max, out int init, out bool isNamedValueOnly)
        {
            var responsePossibleValues = new Dictionary<string, int>();
            responsePossibleValues["No_Filter"] = 0;
            responsePossibleValues["0p05"] = 1;
            responsePossibleValues["0p10"] = 2;
            responsePossibleValues["0p50"] = 3;
            responsePossibleValues["1p00"] = 4;
            responsePossibleValues["1p50"] = 5;
            responsePossibleValues["2p00"] = 10;
            responsePossibleValues["3p00"] = 6;
            responsePossibleValues["6p00"] = 7;
            responsePossibleValues["8p00"] = 8;
            responsePossibleValues["10p00"] = 9;

            min = responsePossibleValues["No_Filter"];
            max = responsePossibleValues["2p00"];
            init = responsePossibleValues["2p00"];
            isNamedValueOnly = true;

            return responsePossibleValues;
        }

        /// <summary>
        /// A two-value property with codes 0 "Auto" and 1 "Drain", initial value 0. An empty string
        /// is passed where CreateAuxRange passes its control-side name.
        /// </summary>
        private ICMProperty CreateWaste()
        {
            var possibleValues = new Dictionary<string, int>();
            possibleValues["Auto"] = 0;
            possibleValues["Drain"] = 1;
            return _default.CreateIntCmProperty(
                DDKNameWaste, 0, 0, 1, string.Empty, possibleValues,
                PropertyCategory.Method, true, true, PropertyOption.None, string.Empty);
        }

        /// <summary>
        /// Builds one aux range property per channel. The codes are not ordered by label, so the
        /// range 1 to 6 is set wide enough to cover all of them. The initial value 2 selects
        /// "1p00", and the unit is AU/V.
        /// </summary>
        private ICMProperty CreateAuxRange(int channel)
        {
            var driverName = string.Format(DDKNameAuxRange, channel);
            var factoryName = string.Format(UCNameAuxRange, channel);
            var possibleValues = new Dictionary<string, int>();
            possibleValues["0p50"] = 1;
            possibleValues["1p00"] = 2;
            possibleValues["1p25"] = 5;
            possibleValues["2p00"] = 3;
            possibleValues["2p50"] = 6;
            possibleValues["4p00"] = 4;
            return _default.CreateIntCmProperty(
                driverName, 2, 1, 6, "AU/V", possibleValues,
                PropertyCategory.Method, true, true, PropertyOption.None, factoryName);
        }

        #endregion Creating methods
    }
}
