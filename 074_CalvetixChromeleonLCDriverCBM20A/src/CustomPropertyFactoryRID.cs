/*
 * Builds the Chromeleon property set for a refractive index detector unit on top of a general
 * CustomPropertyFactory: IDs that the default factory does not claim are handled here, and config
 * properties are handed to it. The constructor creates the default factory. Initialize must run
 * before the method, status and command builders, because it stores the device control and logger
 * and creates the CustomPropertyHelper they call. CreateCustomConfigProperties records in
 * _useRecycleValve whether a recycle valve is configured, and CreateCustomMethodProperties reads
 * that flag later. Property builders that get null from the helper are filtered out, and a command
 * is added only when the helper returns one.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Properties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    public class CustomPropertyFactoryRID : ICustomPropertyFactory
    {
        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private IPropertyUpdator _updator;
        private string _packageKey;
        /// <summary>
        /// General factory that is asked first in IsCustomProperty and that builds the config
        /// property list; it is created with the same updator as this class.
        /// </summary>
        private CustomPropertyFactory _default;
        /// <summary>
        /// Stays null until Initialize runs, so every builder that calls an instance method on it
        /// fails before then.
        /// </summary>
        private CustomPropertyHelper _customPropertyHelper;
        /// <summary>
        /// Written only by CheckRecycleValveInstalled during config property creation and read when
        /// method properties are built; it is false until then.
        /// </summary>
        private bool _useRecycleValve;

        public CustomPropertyFactoryRID(string packageKey, IPropertyUpdator updator)
        {
            _updator = updator;
            _packageKey = packageKey;
            // Both factories share one updator, so the default factory and this one report
            // property updates through the same object.
            _default = new CustomPropertyFactory(updator);
        }

        public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config
            , SymbolHelper symbolHelper, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _logger = logger;
			
			// The default factory gets the same DDK, device control, config, symbols and logger,
			// so both factories drive the same device.
			_default.Initialize(ddk, deviceControl, config, symbolHelper, logger);
			
            // The helper is bound to config.UnitID, so every property it builds belongs to this
            // unit.
            _customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator, config.UnitID, symbolHelper, logger);
        }

        /// <summary>
        /// A property is custom if the default factory claims it, or if its ID is one of the
        /// refractive index detector IDs listed below. The string == comparison is ordinal and
        /// case-sensitive, so "mode" would not match "Mode".
        /// </summary>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
			var baseIsCustomProperty = _default.IsCustomProperty(ucID, category);
			if(baseIsCustomProperty)
			{
				return baseIsCustomProperty;
			}

            //RI Detector	
            if (ucID == "SamplingRate"  ||
                    ucID == "Mode"             ||
                    ucID == "AuxRange"         ||                                   
                    ucID == "DetectorPurgeTime"              ||
                    ucID == "RecorderOutputRange"                     ||
                    ucID == "RecycleThresholdLevel"              ||

                    //Setting Lamp
                    ucID == "Response"                 ||

                    //TemperCtrl
                    ucID == "CellTemperature"              ||
                    ucID == "UseTemperatureControl")
            {
                // The category argument is ignored here; only the ID decides.
                return true;
            }
			
            return false;
        }

        /// <summary>
        /// Looks up the config descriptions through the interface as an IUCResourcesProvider. If no
        /// descriptions come back, it returns an empty list, skips the recycle valve check, and
        /// leaves _useRecycleValve with its previous value.
        /// </summary>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            var resourcesProvider = ucConfigIF as IUCResourcesProvider;
            var description = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Config), resourcesProvider);
            if (description == null)
            {
                return new List<ICMProperty>();
            }
			
			// Must run before CreateCustomMethodProperties, since that method decides from the
			// resulting flag whether to add the recycle threshold property.
			CheckRecycleValveInstalled(description);
			
			//元々のプロパティ処理
			return _default.CreateCustomConfigProperties(ucConfigIF);
        }
        
        /// <summary>
        /// Resets the flag first. It is set to true only when "UseRecycleValve" is present and
        /// holds a true boolean. A missing key or a non-boolean value leaves it false.
        /// </summary>
        private void CheckRecycleValveInstalled(IUCResourceDescriptions description)
        {
            _useRecycleValve = false;

            if (description != null)
            {
                IUCKeyValue valueObj = null;
                // If the lookup leaves valueObj null or returns a value of another type, the as
                // cast below yields null and the flag stays false.
                description.GetResourceProperty("UseRecycleValve", out valueObj);
                var boolValueObj = valueObj as IUCKeyValueBool;
                if (boolValueObj != null)
                {
                    _useRecycleValve = boolValueObj.Value;
                }
            }
        }

        /// <summary>
        /// Builds the method properties in a fixed order, which is the order they are returned in.
        /// The recycle threshold property is added just before purge time, and only when
        /// CreateCustomConfigProperties found a recycle valve.
        /// </summary>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            var resourcesProvider = ucProcessIF as IUCResourcesProvider;
            var description = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Method), resourcesProvider);
            if (description == null)
            {
                return new List<ICMProperty>();
            }
			
			var properties = new List<ICMProperty>();
			
            //RIDetector
            properties.Add(CreateRIDetectorDataCollectionRate(description));
            properties.Add(CreateRIDetectorResponse(description));
            properties.Add(CreateRIDAuxRange(description));
			// Polarity is built directly by the shared helper rather than by a method of this
			// class.
			properties.Add(_customPropertyHelper.CreateDetectorPolarity(description));
            properties.Add(CreateRIDetectorMode(description));
            properties.Add(CreateRIRecorderOutPutRange(description));
            properties.AddRange(CreateCellTempProperties(description));
            if(_useRecycleValve)
            {
               properties.Add(CreateRIDetectorRecycleThresholdLevel(description)); 
            }
            properties.Add(CreateRIDetectorPurgeTime(description));

            // Builders return null when the helper yields no property, for example
            // CreateCellTempNominalProperty. Those entries are dropped here so the caller gets
            // only real properties.
            var properties2 = new List<ICMProperty>();
            foreach (var property in properties)
            {
                if (property != null)
                {
                    properties2.Add(property);
                }
            }
			
			return properties2;
        }
        
        #region "CreateCustomMethodProperty"
        /// <summary>
        /// The device codes run against the rate: 1Hz is 3, 10Hz is 2 and 50Hz is 1. The default of
        /// 2 therefore selects 10Hz, and the range 1 to 3 covers exactly the three named codes.
        /// </summary>
        private ICMProperty CreateRIDetectorDataCollectionRate(IUCResourceDescriptions description)
        {
            var ddkName = "Data_Collection_Rate";
            var valueList = new Dictionary<string, int>
            {
                 {"1Hz", 3}
                ,{"10Hz", 2}
				,{"50Hz", 1}
            };

            int defaultValue = 2;
            int min = 1;
            int max = 3;

            return _customPropertyHelper.CreateCmIntProperty(description , "SamplingRate", ddkName
                                ,defaultValue, min, max, "", valueList, PropertyCategory.Method, true, true, PropertyOption.None);
        }
        
        /// <summary>
        /// The codes do not follow the list order: "2p00" maps to 10, while "3p00" through "10p00"
        /// use 6 to 9. The default of 10 therefore selects "2p00", and the range 0 to 10 covers
        /// every code. Because only named values are allowed, no integer outside the list is
        /// accepted.
        /// </summary>
        private ICMProperty CreateRIDetectorResponse(IUCResourceDescriptions description)
        {
            var valueList = new Dictionary<string, int>
            {
                {"No_Filter", 0}
                ,{"0p05", 1}
                ,{"0p10", 2}
                ,{"0p50", 3}
                ,{"1p00", 4}
                ,{"1p50", 5}
                ,{"2p00", 10}
                ,{"3p00", 6}
                ,{"6p00", 7}
                ,{"8p00", 8}
                ,{"10p00", 9}
            };

            int defaultValue = 10;
            int min = 0;
            int max = 10;
            bool isNamedValuesOnly = true;
            return _customPropertyHelper.CreateCmIntProperty(description, "Response", "Response"
                                                            , defaultValue, min, max, Properties.Resources.UnitSec, valueList, PropertyCategory.Method, true, isNamedValuesOnly, PropertyOption.None);
        }

        /// <summary>
        /// The default code 2 selects "1000uRIU", the middle of the three ranges.
        /// </summary>
        private ICMProperty CreateRIDAuxRange(IUCResourceDescriptions description)
        {
            var ddkName = "AuxiliaryRange";
            var valueList = new Dictionary<string, int>
            {
                {"100uRIU", 1}
                ,{"1000uRIU", 2}
                ,{"10000uRIU", 3}
            };

            int defaultValue = 2;
            int min = 1;
            int max = 3;

            return _customPropertyHelper.CreateCmIntProperty(description, "AuxRange", ddkName
                                ,defaultValue, min, max, "", valueList, PropertyCategory.Method, true, true, PropertyOption.None);
        }

        /// <summary>
        /// The default code 0 selects "Analytical", and the range 0 to 2 matches the three modes.
        /// </summary>
        private ICMProperty CreateRIDetectorMode(IUCResourceDescriptions description)
        {
            var ddkName = "Mode";
            var valueList = new Dictionary<string, int>
            {
                {"Analytical", 0}
                ,{"Semi_preparative", 1}
                ,{"Large_scale_preparative", 2}
            };

            int defaultValue = 0;
            int min = 0;
            int max = 2;

            return _customPropertyHelper.CreateCmIntProperty(description, "Mode", ddkName
                                ,defaultValue, min, max, "", valueList, PropertyCategory.Method, true, true, PropertyOption.None);
        }

        /// <summary>
        /// A double property with no default value (null) and no named values.
        /// </summary>
        private ICMProperty CreateRIRecorderOutPutRange(IUCResourceDescriptions descriptions)
        {
            var ddkName = "RecorderSettings.OutputRange";
            return _customPropertyHelper.CreateCmDoubleProperty(descriptions, "RecorderOutputRange", ddkName
                                , null, false, PropertyCategory.Method, true, PropertyOption.None);
        }

        /// <summary>
        /// Returns the nominal cell temperature and a boolean set property for
        /// "UseTemperatureControl" under "TempCtrl". Either entry may be null, and the caller
        /// removes nulls.
        /// </summary>
        private List<ICMProperty> CreateCellTempProperties(IUCResourceDescriptions descriptions)
        {
            return new List<ICMProperty>
            {
                CreateCellTempNominalProperty(descriptions),
                _customPropertyHelper.CreateCmIntSetProperty(descriptions, "TempCtrl", "UseTemperatureControl",
                    false, PropertyOption.None, null, null, false,
                    DoDirectControlData.EnumSetPropertyType.Boolean)
            };
        }
		
		/// <summary>
		/// Makes the nominal temperature writable and wraps it in a DoDirectControlProperty. Both
		/// the set action and the updator name "UseTemperatureControl" as their target, so a
		/// temperature write is linked to that switch. Returns null when the helper cannot build
		/// the base double property.
		/// </summary>
		private ICMProperty CreateCellTempNominalProperty(IUCResourceDescriptions descriptions)
        {
            var propertyName = "CellTemperature";
            var ddkName = "CellTemperature.Nominal";

            var property = _customPropertyHelper.CreateDoubleProperty(descriptions, propertyName, ddkName, null, false);
            if (property == null)
            {
                return null;
            }
            
            // Set before wrapping, so the wrapped property is exposed as writable.
            property.Writeable = true;

            var targetPropertyName = "UseTemperatureControl";
            var action = new SetPropertyDoubleAction(propertyName, ddkName, _deviceControl, _logger, targetPropertyName, true);
            var updator = new DoDirectControlUpdator(propertyName, targetPropertyName, DoDirectControlData.EnumSetPropertyType.Normal, true);
            var preflightAction = new PreflightDoDirectControlAction(_deviceControl, _logger, false);
            return new DoDirectControlProperty(ddkName, property, string.Empty, _deviceControl, action, preflightAction, updator, _logger, PropertyCategory.Method);
        }

        /// <summary>
        /// A double from 0 to 9999 with two decimals and a default of 9998.99. The named values
        /// mark the two ends of the range: "Drain" is 0.0 and "Recycle" is 9999.
        /// </summary>
        private ICMProperty CreateRIDetectorRecycleThresholdLevel(IUCResourceDescriptions descriptions)
        {
            var ddkName = "RecycleThresholdLevel";
            var valueDic = new Dictionary<string, double>
            {
                {"Drain", 0.0},
                {"Recycle", 9999}
            };

            return _customPropertyHelper.CreateCmDoubleProperty(descriptions, "RecycleThresholdLevel", ddkName
                                    , 9998.99, 0, 9999, 2, Properties.Resources.UnituRIU, valueDic, false, PropertyCategory.Method, true, PropertyOption.None);
        }
		
		/// <summary>
		/// Minutes from 1 to 99, default 20. With no value list and named-values-only set to false,
		/// any integer in that range is accepted.
		/// </summary>
		private ICMProperty CreateRIDetectorPurgeTime(IUCResourceDescriptions descriptions)
        {
            var ddkName = "Autopurge.DetectorPurgeTime";
            var unit = Properties.Resources.UnitMin;
            var min = 1;
            var max = 99;
            var defaultValue = 20;

            return _customPropertyHelper.CreateCmIntProperty(descriptions, "DetectorPurgeTime", ddkName
                                , defaultValue, min, max, unit, null, PropertyCategory.Method, true, false, PropertyOption.None);
        }
        #endregion
        

        /// <summary>
        /// The control interface overload always returns an empty list; status properties come only
        /// from the unified control overload.
        /// </summary>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {

            var properties = new List<ICMProperty>();
			
			return properties;
        }

        /// <summary>
        /// Returns an empty list for a null interface. Otherwise it builds five status properties
        /// and drops any the helper could not create. The interface itself is not used beyond the
        /// null check.
        /// </summary>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            var properties = new List<ICMProperty>();

            //Combine Status
            if (ucUnifiedControlIF == null)
            {
                return properties;
            }

            var tmpProperties = new List<ICMProperty>();

            tmpProperties.Add(CreateCellTempValueProperty());
            tmpProperties.Add(CreateBalanceValueProperty());
            tmpProperties.Add(CreateWLampOnTimeProperty());
            tmpProperties.Add(CreateCmIntRIDetectorWLampEnergy());
            tmpProperties.Add(CreateRIDAutopurgeStatus());
            
            var properties2 = new List<ICMProperty>();
            foreach(var property in tmpProperties)
            {
                if(property != null)
                {
                    properties2.Add(property);
                }
            }
			return properties2;
        }

        #region "CreateCustomStatusProperties"
        
        /// <summary>
        /// Lamp operating time in hours, 0 to 999999 with no decimals, tied to its XML node through
        /// CreateCmDoubleRIDetectorStatus.
        /// </summary>
        private ICMProperty CreateWLampOnTimeProperty()
        {
            var ddkName = "LampOnTime";
            var dvMin = 0;
            var dvMax = 999999;
            var decimalPoint = 0;
            var unit = Properties.Resources.UnitHour;
            var xmlParseNode = CMParseXmlProperty.UCNodeRidWLampOperatingTime;
            return CreateCmDoubleRIDetectorStatus(ddkName, dvMin, dvMax, decimalPoint: decimalPoint
                , unit: unit, xmlNodeName: xmlParseNode);
        }

        /// <summary>
        /// Balance in uRIU, from -999 to 999 with no decimals.
        /// </summary>
        private ICMProperty CreateBalanceValueProperty()
        {
            var ddkName = "Balance_Value";
            var dvMin = -999;
            var dvMax = 999;
            var decimalPoint = 0;
            var unit = Properties.Resources.UnituRIU;
            var xmlParseNode = CMParseXmlProperty.UCNodeRidBalance;
            return CreateCmDoubleRIDetectorStatus(ddkName, dvMin, dvMax, decimalPoint: decimalPoint
                , unit: unit, xmlNodeName: xmlParseNode);
        }

        /// <summary>
        /// Cell temperature in degrees, from 0 to 90 with one decimal, for example 35.5.
        /// </summary>
        private ICMProperty CreateCellTempValueProperty()
        {
            var ddkName = "CellTemperature.Value";
            var dvMin = 0;
            var dvMax = 90;
            var decimalPoint = 1;
            var unit = Properties.Resources.UnitDegree;
            var xmlParseNode = CMParseXmlProperty.UCNodeRidCellTemperature;
            return CreateCmDoubleRIDetectorStatus(ddkName, dvMin, dvMax, decimalPoint: decimalPoint
                , unit: unit, xmlNodeName: xmlParseNode);
        }

        /// <summary>
        /// Shared by the three double status properties. The lower limit is passed as both the
        /// helper's second and fourth arguments, the same pattern as
        /// CreateCmIntRIDetectorWLampEnergy. The result is wrapped in a CMParseXmlProperty with the
        /// given node name, or null is returned if the helper yields nothing.
        /// </summary>
        private ICMProperty CreateCmDoubleRIDetectorStatus(string ddkName, double min, double max
            , int decimalPoint = 0, string unit = "", string xmlNodeName ="")
        {
            var property = _customPropertyHelper.CreateDoubleProperty(ddkName, min, decimalPoint, min, max, unit);
            if (property == null)
            {
                return null;
            }
            return new CMParseXmlProperty(_deviceControl, ddkName, xmlNodeName, property, _logger);
        }

        /// <summary>
        /// A boolean status whose false and true labels come from resources, wrapped with the
        /// autopurge running XML node.
        /// </summary>
        private ICMProperty CreateRIDAutopurgeStatus()
        {
            var ddkName = "DetectorAutopurgeIsRunning";
            var property = _customPropertyHelper.CreateBoolProperty(ddkName, Properties.Resources.DefaultRunStateFalse, Properties.Resources.DefaultRunStateTrue);
            if (property == null)
            {
                return null;
            }
            return new CMParseXmlProperty(_deviceControl, ddkName, CMParseXmlProperty.UCNodeRidAutopurgeIsRunning, property, _logger);
        }

        /// <summary>
        /// An integer lamp energy in mV from 0 to 999999, wrapped in CMRidWLampEnergyProperty
        /// rather than CMParseXmlProperty.
        /// </summary>
        private ICMProperty CreateCmIntRIDetectorWLampEnergy()
        {
            var ddkName = "WLampEnergy";
            var min = 0;
            var max = 999999;
            var unit = "mV";

            var property = _customPropertyHelper.CreateIntProperty(ddkName, min, min, max, unit);
            if (property == null)
            {
                return null;
            }
            return new CMRidWLampEnergyProperty(_deviceControl, ddkName, property, _logger);
        }

        #endregion
        
        /// <summary>
        /// Builds five immediate commands and then three time program commands, keeping that order
        /// and skipping any the helper returns as null.
        /// </summary>
        public List<ICMProperty> CreateCustomCommand()
        {
            var properties = new List<ICMProperty>();
            // DDKName and updateName are reused across all eight commands, so each block must set
            // updateName again. "Balance" and "RIDPurge" pass "" directly, so the earlier "Zero"
            // does not carry over to them.
            var DDKName = "Autozero";
            var updateName = "Zero";
            var cmProperty = _customPropertyHelper.CreateCmCommand(DDKName, updateName, "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }

            DDKName = "Balance";
            cmProperty = _customPropertyHelper.CreateCmCommand(DDKName, "", "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }
            
            DDKName = "RIDPurge";
            cmProperty = _customPropertyHelper.CreateCmCommand(DDKName, "", "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }

            DDKName = "RIDAutopurge";
            updateName = "RIDAutoPurge";
            cmProperty = _customPropertyHelper.CreateCmCommand(DDKName, updateName, "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }

            //Cancel Auto Purge
            DDKName = "Autopurge_CancelRID";
            updateName = "RIDAutoPurge";
            cmProperty = _customPropertyHelper.CreateCmCommand(DDKName, updateName, "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }
            
            #region "CreateCmTimeProgramCommand"
            DDKName = "Mark";
            // Cleared here because updateName still holds "RIDAutoPurge" from the cancel command.
            updateName = "";
            cmProperty = _customPropertyHelper.CreateCmTimeProgramCommand(DDKName, updateName, "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }

            // The purge start and end commands share the update name "RIDPurge".
            DDKName = "RIDPurgeStart";
            updateName = "RIDPurge";
            cmProperty = _customPropertyHelper.CreateCmTimeProgramCommand(DDKName, updateName, "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }
            
            DDKName = "RIDPurgeEnd";
            updateName = "RIDPurge";
            cmProperty = _customPropertyHelper.CreateCmTimeProgramCommand(DDKName, updateName, "");
            if (cmProperty != null)
            {
                properties.Add(cmProperty);
            }
            #endregion
			
			return properties;
        }

        /// <summary>
        /// This unit has no optional properties; each call returns a new empty list.
        /// </summary>
        public List<ICMProperty> CreateOptionalProperties()
        {
			return new List<ICMProperty>();
        }
    }
}
