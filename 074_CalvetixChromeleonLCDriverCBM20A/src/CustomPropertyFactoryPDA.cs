/*
 * Builds the detector-specific properties that a Chromeleon driver exposes for a photodiode-array
 * detector, and decides for each identifier whether this factory or a wrapped default
 * CustomPropertyFactory handles it. The constructor creates the default factory. Initialize must
 * run before any Create method, because it sets the helper, the device control, the logger and the
 * model type that most methods branch on. IsCustomProperty claims identifiers so that the default
 * factory skips them, and the Create methods then build only some of them, depending on the model
 * and on whether the package key is "PDA". Method creation shares state: the cell-temperature
 * property stores its updator in a field that the temperature-control property reads right after
 * it.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
	/// <summary>
	/// Wraps a default factory and adds model-dependent properties on top of it. Config, command
	/// and optional creation fall back to the default factory when the package key is not "PDA",
	/// while method and status creation never delegate.
	/// </summary>
	public class CustomPropertyFactoryPDA : ICustomPropertyFactory
	{
		/// <summary>
		/// GetModelType maps "SPD-BELRARO" to SPDM30A, "SPD-M20A" to SPDM20A and anything else to
		/// None. In IsCustomProperty, None takes both model branches because it differs from each
		/// of the other two values.
		/// </summary>
		private enum PDAModelType
		{
			SPDM20A,
			SPDM30A,
			None
		};

		/// <summary>
		/// Asked first in IsCustomProperty. It builds config, command and optional properties
		/// whenever the package key is not "PDA".
		/// </summary>
		private ICustomPropertyFactory _default;

		private DriverLogger _logger;

		/// <summary>
		/// Set only by CreateCellTempProperty and read by CreateTempCtrlProperty. It stays null if
		/// the cell temperature property was never built or its description was missing.
		/// </summary>
		private IDoDirectControlUpdator _temperatureUpdator;

		/// <summary>
		/// Only the three-argument constructor sets this field, and CreateStatusProperties passes
		/// it on to CMSystemStatusProperty.
		/// </summary>
		private CMSystemStatusProperty.ConnectedDeviceInfo _deviceInfo;

		private string _packageKey;

		private IDeviceControl _deviceControl;

		private IPropertyUpdator _updator;

		private CustomPropertyHelper _customPropertyHelper;

		private const int DDKNameStatus_MaxLength = 37;

		/// <summary>
		/// Copied from the settings in Initialize and used only to pick resource descriptions for
		/// the unified-control status properties.
		/// </summary>
		private int _deviceOrder;

		/// <summary>
		/// Holds SPDM30A until Initialize replaces it with the result of GetModelType.
		/// </summary>
		private PDAModelType _modelType = PDAModelType.SPDM30A;

		/// <summary>
		/// Fifteen characters fit the longest dotted IPv4 address, for example 255.255.255.255.
		/// </summary>
		private static readonly int IP_ADDRESS_MAXLENGTH = 15;

		/// <summary>
		/// Compared with _packageKey. Only when they match does this factory build the config,
		/// status, command and optional properties itself.
		/// </summary>
		private static string CALVETIXPDA_PACKAGE = "PDA";

		/// <summary>
		/// These identifiers are claimed for every model. Because this list is checked before the
		/// model branches, UseTemperatureControl and CellTemperature are claimed for the SPD-M20A
		/// as well.
		/// </summary>
		private static List<string> CustomPropertyUCID = new List<string>
		{
			"IPAddress",
			"SlitWidth",
			"CellTemperature",
			"Lamp",
			"UseTemperatureControl",
			"SamplingRate",
			"TimeConstant",
			"WavelengthSetting2D_Ch1.ChromatogramType",
			"WavelengthSetting2D_Ch2.ChromatogramType",
			"WavelengthSetting2D_Ch3.ChromatogramType",
			"WavelengthSetting2D_Ch4.ChromatogramType",
			"WavelengthSetting2D_Ch5.ChromatogramType",
			"WavelengthSetting2D_Ch6.ChromatogramType",
			"WavelengthSetting2D_Ch7.ChromatogramType",
			"WavelengthSetting2D_Ch8.ChromatogramType",
			"WavelengthSettingAnalog_Ch1.ChromatogramType",
			"WavelengthSettingAnalog_Ch2.ChromatogramType",
			"WavelengthSettingAnalog_Ch3.ChromatogramType",
			"WavelengthSettingAnalog_Ch4.ChromatogramType",
			"WavelengthSettingAnalog_Ch1.OutputRange",
			"WavelengthSettingAnalog_Ch2.OutputRange",
			"WavelengthSettingAnalog_Ch3.OutputRange",
			"WavelengthSettingAnalog_Ch4.OutputRange",
			"LightStatus",
			"ReadyState"
		};

		/// <summary>
		/// Stores the key and updator and creates the default factory with the same updator. No
		/// device or helper exists until Initialize runs.
		/// </summary>
		public CustomPropertyFactoryPDA(string packageKey, IPropertyUpdator updator)
		{
			_updator = updator;
			_packageKey = packageKey;

			_default = new CustomPropertyFactory(updator);
		}

		/// <summary>
		/// Chains to the two-argument constructor and then keeps the device info for the status
		/// property.
		/// </summary>
		public CustomPropertyFactoryPDA(string packageKey, IPropertyUpdator updator, ref CMSystemStatusProperty.ConnectedDeviceInfo deviceInfo) : this(packageKey, updator)
		{
			_deviceInfo = deviceInfo;
		}

		/// <summary>
		/// The default factory is initialized with the same arguments first. The helper is then
		/// built with the unit ID, and the model type is read last, so every later Create call sees
		/// all three.
		/// </summary>
		public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config,
			SymbolHelper symbolHelper, DriverLogger logger)
		{
			_deviceControl = deviceControl;
			_logger = logger;
			_deviceOrder = config.DeviceOrder;
			_default.Initialize(ddk, deviceControl, config, symbolHelper, logger);
			_customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator, config.UnitID, symbolHelper,
				logger);

			_modelType = GetModelType(config);
		}

		/// <summary>
		/// Uses exact, case-sensitive comparison, so a name such as "spd-m20a" yields None.
		/// </summary>
		private PDAModelType GetModelType(IDeviceSettings config)
		{
			if (config.ModelName == "SPD-BELRARO")
			{
				return PDAModelType.SPDM30A;
			}
			if (config.ModelName == "SPD-M20A")
			{
				return PDAModelType.SPDM20A;
			}
			return PDAModelType.None;
		}

		/// <summary>
		/// Checks in a fixed order: the default factory, then the fixed list, then the
		/// model-specific identifiers, and the first match wins. For example, "FlowCellVolume"
		/// returns true for the SPD-M20A but false for the SPD-BELRARO unless the default factory
		/// claims it.
		/// </summary>
		public bool IsCustomProperty(string ucID, PropertyCategory category)
		{
			bool result = _default.IsCustomProperty(ucID, category);
			if (result)
			{
				return result;
			}

			if (CustomPropertyUCID.Contains(ucID))
			{
				return true;
			}

			// Models other than the SPD-BELRARO, including an unrecognised model (None), also claim
			// the flow-cell IDs and the analog-channel wavelength IDs. Those properties are then
			// never built, so routing them here keeps the default factory from creating them.
			if (_modelType != PDAModelType.SPDM30A)
			{
				if (SPDM20ACreateNonSupportedPropertyList().Contains(ucID)
				    || ucID == "FlowCellType"
				    || ucID == "FlowCellID"
				    || ucID == "FlowCellFunction"
				    || ucID == "FlowCellOpticalPathLength"
				    || ucID == "FlowCellVolume"
				    || ucID == "FlowCellInletVolume"
				    || ucID == "FlowCellOutletVolume"
					)
					{
						return true;
					}
			}
			// The SPD-BELRARO and None models also claim the W-lamp system-check, cell-temperature
			// and operating-time identifiers. For the SPD-M20A these fall through to false unless
			// they appear in the fixed list.
			if (_modelType != PDAModelType.SPDM20A)
			{
				if (ucID == "SystemCheck_WLampChangeInterval"
					|| ucID == "SystemCheck_MinimumWLampEnergy"
					|| ucID == "UseTemperatureControl"
					|| ucID == "CellTemperature"
					|| ucID == "CellTemperature_Actual"
					|| ucID == "WLampOperatingTime")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Rebuilt on every call, it yields twelve identifiers, three for each of four analog
		/// channels. For example, i = 2 adds WavelengthSettingAnalog_Ch2.ChromatogramType,
		/// .ToWavelength and .FromWavelength.
		/// </summary>
		private static List<string> SPDM20ACreateNonSupportedPropertyList()
		{
			const int maxChromatgramNumber = 4;

			List<string> list = new List<string>();
			for (int i = 1; i <= maxChromatgramNumber; i++)
			{
				list.Add(string.Format("WavelengthSettingAnalog_Ch{0}.ChromatogramType", i));
				list.Add(string.Format("WavelengthSettingAnalog_Ch{0}.ToWavelength", i));
				list.Add(string.Format("WavelengthSettingAnalog_Ch{0}.FromWavelength", i));
			}
			return list;
		}

		#region Create config Property

		/// <summary>
		/// Outside the "PDA" package the default factory builds everything. Inside it, the result
		/// holds at most the IPAddress property, seeded from the connection address, and it is
		/// empty when no connection info is returned.
		/// </summary>
		public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
		{
			if (_packageKey != CALVETIXPDA_PACKAGE)
			{
				return _default.CreateCustomConfigProperties(ucConfigIF);
			}

			IUCConnectionInfo connectInfo = null;
			ucConfigIF.GetConnectionInfo(out connectInfo);

			List<ICMProperty> customPropertiyList = new List<ICMProperty>();
			if (connectInfo != null)
			{
				string propertyName = "IPAddress";
				ICMProperty prop = _customPropertyHelper.CreateCmStringProperty(propertyName, IP_ADDRESS_MAXLENGTH,
					connectInfo.Address, PropertyCategory.Config, false, PropertyOption.None, string.Empty);

				customPropertiyList.Add(prop);
			}
			return customPropertiyList;
		}

		#endregion

		#region Create method Property

		/// <summary>
		/// Builds method properties for any package key and returns an empty list when no
		/// descriptions are found. The count depends on the model: five common properties plus
		/// eight chromatograms, then four analog properties for None, four analog properties and
		/// two temperature properties for the SPD-M20A (19 in all), or eight analog properties for
		/// the SPD-BELRARO (21 in all).
		/// </summary>
		public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
		{
			var prr = ucProcessIF as IUCResourcesProvider;
			var descriptions =
				CustomPropertyHelper.GetResourceDescriptions(
					PropertyFactory.GetUCIdentifierString(PropertyCategory.Method), prr);
			if (descriptions == null)
			{
				return new List<ICMProperty>();
			}

			var customPropertyList = new List<ICMProperty>();

			// Only the SPD-M20A gets the cell temperature and temperature-control method
			// properties. The SPD-BELRARO and unrecognised models get neither.
			if (_modelType == PDAModelType.SPDM20A)
			{
				// Must come before CreateTempCtrlProperty, because that call reads the
				// _temperatureUpdator assigned here.
				customPropertyList.Add(CreateCellTempProperty(descriptions));
				customPropertyList.Add(CreateTempCtrlProperty());
			}
			customPropertyList.Add(CreateLampModeProperty(descriptions));

			customPropertyList.Add(CreatePDADataCollectionRate(descriptions));
			customPropertyList.Add(CreatePDADetectorResponse(descriptions));
			customPropertyList.Add(CreatePDADetectorSlitWidth(descriptions));
			customPropertyList.Add(_customPropertyHelper.CreateDetectorPolarity(descriptions));
			customPropertyList.AddRange(CreateChromatgrams(descriptions));

			customPropertyList.AddRange(CreateAnalogProperties(descriptions));

			return customPropertyList;
		}

		/// <summary>
		/// The SPD-M20A offers four lamp modes, OFF, D2, W and Both, with values 0 to 3. Other
		/// models offer only OFF and D2.
		/// </summary>
		private ICMProperty CreateLampModeProperty(IUCResourceDescriptions descriptions)
		{
			string propertyName = "Lamp";
			string ucIdentifier = "LampMode";
			var doDirectControlUpdator = new DoDirectControlUpdator(propertyName, string.Empty);
			Dictionary<string, int> possibleValues = new Dictionary<string, int>();
			possibleValues["OFF"] = 0;
			possibleValues["D2"] = 1;
			if (_modelType == PDAModelType.SPDM20A)
			{
				possibleValues["W"] = 2;
				possibleValues["Both"] = 3;
			}

			return _customPropertyHelper.CreateCmIntSetProperty(descriptions, ucIdentifier, propertyName, false,
				PropertyOption.None, doDirectControlUpdator, possibleValues, false);
		}

		/// <summary>
		/// Returns null without touching _temperatureUpdator when the helper cannot build the
		/// double property. Otherwise the property is made writeable and wrapped with an action, a
		/// preflight check and an updator, all of which refer to UseTemperatureControl.
		/// </summary>
		private ICMProperty CreateCellTempProperty(IUCResourceDescriptions descriptions)
		{
			string cmName = "CellTemperature";
			string ucIdentifier = "CellTemperature.Nominal";
			IDoubleProperty doubleProperty = _customPropertyHelper.CreateDoubleProperty(descriptions, cmName, ucIdentifier,
				null, false);
			if (doubleProperty == null)
			{
				return null;
			}

			doubleProperty.Writeable = true;

			string readOnlyPropertyName = "UseTemperatureControl";
			var doDirectControlAction = new SetPropertyDoubleAction(cmName, ucIdentifier, _deviceControl, _logger,
				readOnlyPropertyName, true);
			var doDirectControlUpdator = new DoDirectControlTempUpdator(cmName, readOnlyPropertyName,
				cmName, readOnlyPropertyName, true);
			// Kept so that CreateTempCtrlProperty can hand this updator to its action as the
			// source of the recent temperature value.
			_temperatureUpdator = doDirectControlUpdator;

			var preflight = new PreflightDoDirectControlAction(_deviceControl, _logger);

			return new DoDirectControlProperty(ucIdentifier, doubleProperty, string.Empty, _deviceControl,
				doDirectControlAction, preflight, doDirectControlUpdator, _logger, PropertyCategory.Method);
		}

		#endregion

		#region Create Status Property

		/// <summary>
		/// Unlike the config, command and optional creators, this one does not delegate to the
		/// default factory. Outside the "PDA" package it returns an empty list.
		/// </summary>
		public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
		{
			var rsp = ucControlIF as IUCResourcesProvider;
			var descriptions =
				CustomPropertyHelper.GetResourceDescriptions(
					PropertyFactory.GetUCIdentifierString(PropertyCategory.Status), rsp);
			if (descriptions == null)
			{
				return new List<ICMProperty>();
			}

			var customPropertyList = new List<ICMProperty>();

			if (_packageKey == CALVETIXPDA_PACKAGE)
			{
				ICMProperty statusProp = CreateStatusProperties();
				customPropertyList.Add(statusProp);
				ICMProperty lightProp = CreateLightStatus(descriptions);
				customPropertyList.Add(lightProp);
			}
			return customPropertyList;
		}

		/// <summary>
		/// The status text starts as SystemStatus.NotConnected. If either the text property or the
		/// colour property cannot be created, null is returned instead of a partial status
		/// property.
		/// </summary>
		private ICMProperty CreateStatusProperties()
		{
			string cmStatusName = "Status";
			IStringProperty statusStrProp = _customPropertyHelper.CreateStringProperty(cmStatusName,
				DDKNameStatus_MaxLength, SystemStatus.NotConnected);
			IProperty statusTypeProp = CreateStatusColorProperty();
			if (statusStrProp == null || statusTypeProp == null)
			{
				return null;
			}
			return new CMSystemStatusProperty(_deviceControl, cmStatusName, statusStrProp, statusTypeProp, _deviceInfo,
				_logger, true);
		}

		/// <summary>
		/// The range, default and labels all come from CMSystemStatusProperty, so the colour values
		/// match what that class writes.
		/// </summary>
		private IProperty CreateStatusColorProperty()
		{
			string cmName = "StatusType";
			int lowerValue, upperValue, defaultValue;
			Dictionary<string, int> possibleValues = CMSystemStatusProperty.CreateStatusColorPossibleValues(out lowerValue,
				out upperValue, out defaultValue);

			return _customPropertyHelper.CreateIntProperty(cmName, defaultValue, lowerValue, upperValue, string.Empty,
				possibleValues, true);
		}

		/// <summary>
		/// The lamp status range, default and labels come from CMLampStatusProperty, and the
		/// resulting int property is wrapped in that class.
		/// </summary>
		private ICMProperty CreateLightStatus(IUCResourceDescriptions descriptions)
		{
			string cmName = "Lamp";

			int lowerValue, upperValue, defaultValue;
			Dictionary<string, int> possibleValues = CMLampStatusProperty.CreateLampStatusPossibleValues(out lowerValue,
				out upperValue, out defaultValue);

			IIntProperty lampProp = _customPropertyHelper.CreateIntProperty(cmName, defaultValue, lowerValue, upperValue,
				string.Empty, possibleValues, false);

			return new CMLampStatusProperty(_deviceControl, lampProp, _logger);
		}

		#endregion

		#region Create UnifiedControl Status Property

		/// <summary>
		/// Selects descriptions by _deviceOrder and builds only the lamp status property, whatever
		/// the package key.
		/// </summary>
		public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
		{
			var rsp = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;
			var descriptions =
				CustomPropertyHelper.GetResourceDescriptions(
					PropertyFactory.GetUCIdentifierString(PropertyCategory.Status), _deviceOrder, rsp);
			if (descriptions == null)
			{
				return new List<ICMProperty>();
			}

			var customPropertyList = new List<ICMProperty>();

			ICMProperty lightProp = CreateLightStatus(descriptions);
			customPropertyList.Add(lightProp);
			return customPropertyList;
		}

		#endregion

		#region Create Command Property

		/// <summary>
		/// For the "PDA" package, only the ClearError syscon command is offered. The list stays
		/// empty if the helper returns null for it.
		/// </summary>
		public List<ICMProperty> CreateCustomCommand()
		{
			if (_packageKey != CALVETIXPDA_PACKAGE)
			{
				return _default.CreateCustomCommand();
			}

			List<ICMProperty> customPropertyList = new List<ICMProperty>();

			string ucCommand = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ClearError);
			ICMCommand cmCommand = _customPropertyHelper.CreateCmCommand(ucCommand, string.Empty, string.Empty, false);
			if (cmCommand != null)
			{
				customPropertyList.Add(cmCommand);
			}

			return customPropertyList;
		}

		#endregion

		#region Create Optional Property

		/// <summary>
		/// Besides adding the Ready property, this registers the software name and version with the
		/// system check. A failure there is only logged, and the list is still returned.
		/// </summary>
		public List<ICMProperty> CreateOptionalProperties()
		{
			if (_packageKey != CALVETIXPDA_PACKAGE)
			{
				return _default.CreateOptionalProperties();
			}

			var customPropertyList = new List<ICMProperty>();
			customPropertyList.Add(_customPropertyHelper.CreateReadyProperty());

			var assemblyinfo = new CMSystemCheckSoftwareInfo(SoftwareInformation.Name, SoftwareInformation.Version);

			if (!CMSystemCheckControlData.SetSoftwareInformation(_deviceControl, assemblyinfo, _logger))
			{
				_logger.LogMessage(EAuditLevel.Error, "Fail to set software information for system check.");
			}

			return customPropertyList;
		}

		#endregion

		/// <summary>
		/// Without the SPD-BELRARO, the range is 10 to 2000 with nine entries. With it, a tenth
		/// entry of 5 is added and the range becomes 5 to 2000. The default of 640 applies to both.
		/// </summary>
		private ICMProperty CreatePDADataCollectionRate(IUCResourceDescriptions descriptions)
		{
			string ucIdentifier = "Data_Collection_Rate";
			Dictionary<string, int> possibleValues = new Dictionary<string, int>();

			int MinRate = 10;
			// The 200 Hz entry (5) exists only for the SPD-BELRARO, so the lower bound drops from 10
			// to 5 only for that model. The values grow as the rate falls, for example 100 Hz = 10
			// and 0.5 Hz = 2000, and the default of 640 is 1.5625 Hz.
			if (_modelType == PDAModelType.SPDM30A)
			{
				MinRate = 5;
				possibleValues["200Hz"] = 5;
			}

			possibleValues["100Hz"] = 10;
			possibleValues["40Hz"] = 25;
			possibleValues["12p5Hz"] = 80;
			possibleValues["6p25Hz"] = 160;
			possibleValues["4p1667Hz"] = 240;
			possibleValues["3p125Hz"] = 320;
			possibleValues["1p5625Hz"] = 640;
			possibleValues["0p78125Hz"] = 1280;
			possibleValues["0p5Hz"] = 2000;

			ICMProperty cmProp = _customPropertyHelper.CreateCmIntProperty(descriptions,
				"SamplingRate",
				ucIdentifier,
				640,
				MinRate,
				2000,
				string.Empty,
				possibleValues,
				PropertyCategory.Method,
				true,
				false,
				PropertyOption.None);

			return cmProp;
		}

		/// <summary>
		/// The lower bound and the default are read back from the table: No_Filter gives 1 and Fast
		/// gives 2. The upper bound of 2000 in milliseconds lies well above the largest named
		/// value, 4.
		/// </summary>
		private ICMProperty CreatePDADetectorResponse(IUCResourceDescriptions descriptions)
		{
			Dictionary<string, int> possibleValues = new Dictionary<string, int>();
			possibleValues["No_Filter"] = 1;
			possibleValues["Fast"] = 2;
			possibleValues["Standard"] = 3;
			possibleValues["Slow"] = 4;

			int lowerValue = possibleValues["No_Filter"];
			const int upperValue = 2000;

			int defaultValue = possibleValues["Fast"];
			const bool isWriteInLowerLowerValueAcceptable = false;

			ICMProperty prop = _customPropertyHelper.CreateCmIntProperty(descriptions, "TimeConstant", "Response", defaultValue,
				lowerValue, upperValue, Properties.Resources.UnitMs, possibleValues,
				PropertyCategory.Method,
				true,
				isWriteInLowerLowerValueAcceptable,
				PropertyOption.None);

			return prop;
		}

		/// <summary>
		/// Both models use the values 1 and 2 with 1 as the default. Only the label for 1 differs:
		/// "1p0" on the SPD-BELRARO and "1p2" otherwise.
		/// </summary>
		private ICMProperty CreatePDADetectorSlitWidth(IUCResourceDescriptions descriptions)
		{
			Dictionary<string, int> possibleValues = new Dictionary<string, int>();

			if (_modelType == PDAModelType.SPDM30A)
			{
				possibleValues["1p0"] = 1;
				possibleValues["8p0"] = 2;
			}
			else
			{
				possibleValues["1p2"] = 1;
				possibleValues["8p0"] = 2;
			}

			ICMProperty prop = _customPropertyHelper.CreateCmIntProperty(descriptions, "SlitWidth", "SlitWidth", 1, 1, 2,
				string.Empty,
				possibleValues,
				PropertyCategory.Method,
				true,
				true,
				PropertyOption.None);

			return prop;
		}

		/// <summary>
		/// One chromatogram-type property for each of the eight 2D channels, numbered 1 to 8.
		/// </summary>
		private List<ICMProperty> CreateChromatgrams(IUCResourceDescriptions descriptions)
		{
			return new List<ICMProperty>
			{
				CreateChromatgramProperty(1, descriptions),
				CreateChromatgramProperty(2, descriptions),
				CreateChromatgramProperty(3, descriptions),
				CreateChromatgramProperty(4, descriptions),
				CreateChromatgramProperty(5, descriptions),
				CreateChromatgramProperty(6, descriptions),
				CreateChromatgramProperty(7, descriptions),
				CreateChromatgramProperty(8, descriptions)
			};
		}

		private ICMProperty CreateChromatgramProperty(int number, IUCResourceDescriptions descriptions)
		{
			var cmName = string.Format("WavelengthSetting2D_Ch{0}", number);
			var ucIdentifier = string.Format("@Signal#Signal{0}.ChromatogramType", number);
			var possibleValues = new Dictionary<string, int>();
			possibleValues["Absorbance"] = 0;
			possibleValues["MaxPlot"] = 1; // Max plot
			possibleValues["Average"] = 2; // Multi-point averaged

			return _customPropertyHelper.CreateCmIntProperty(descriptions, cmName, ucIdentifier, 0, 0, 2, string.Empty,
				possibleValues,
				PropertyCategory.Method,
				true,
				true,
				PropertyOption.None);
		}

		/// <summary>
		/// Each of the four analog channels contributes one or two properties, so the list holds
		/// four or eight entries.
		/// </summary>
		private List<ICMProperty> CreateAnalogProperties(IUCResourceDescriptions descriptions)
		{
			var cmPropertieList = new List<ICMProperty>();
			cmPropertieList.AddRange(CreateAnalogProperty(1, descriptions));
			cmPropertieList.AddRange(CreateAnalogProperty(2, descriptions));
			cmPropertieList.AddRange(CreateAnalogProperty(3, descriptions));
			cmPropertieList.AddRange(CreateAnalogProperty(4, descriptions));
			return cmPropertieList;
		}

		private List<ICMProperty> CreateAnalogProperty(int analogNumber, IUCResourceDescriptions descriptions)
		{
			var cmPropertieList = new List<ICMProperty>();
			cmPropertieList.Add(CreateAnalogOutput(analogNumber, descriptions));

			// The SPD-BELRARO alone gets an analog chromatogram-type property. Other models get only
			// the output range, matching the analog wavelength IDs they claim in IsCustomProperty.
			if (_modelType == PDAModelType.SPDM30A)
			{
				cmPropertieList.Add(CreateAnalogChromatType(analogNumber, descriptions));
			}
			return cmPropertieList;
		}

		/// <summary>
		/// The values do not follow the label order: for example, 1p25 is 5 and 2p0 is 3. The range
		/// 1 to 6 covers all six values, and the default of 2 selects "1p0" in AU/V.
		/// </summary>
		private ICMProperty CreateAnalogOutput(int analogNumber, IUCResourceDescriptions descriptions)
		{
			var cmName = string.Format("WavelengthSettingAnalog_Ch{0}", analogNumber);
			var ucIdentifier = string.Format("Analog_{0}.OutputRange", analogNumber);
			var possibleValues = new Dictionary<string, int>();
			possibleValues["0p5"] = 1;
			possibleValues["1p0"] = 2;
			possibleValues["1p25"] = 5;
			possibleValues["2p0"] = 3;
			possibleValues["2p5"] = 6;
			possibleValues["4p0"] = 4;

			return _customPropertyHelper.CreateCmIntProperty(descriptions, cmName, ucIdentifier, 2, 1, 6, "AU/V",
				possibleValues,
				PropertyCategory.Method,
				true,
				true,
				PropertyOption.None);
		}

		/// <summary>
		/// Shares its CM name with the output range of the same channel but uses a different UC
		/// identifier. For example, channel 2 gives WavelengthSettingAnalog_Ch2 with
		/// "Analog_2.ChromatogramType".
		/// </summary>
		private ICMProperty CreateAnalogChromatType(int analogNumber, IUCResourceDescriptions descriptions)
		{
			var cmName = string.Format("WavelengthSettingAnalog_Ch{0}", analogNumber);
			var ucIdentifier = string.Format("Analog_{0}.ChromatogramType", analogNumber);
			var possibleValues = new Dictionary<string, int>();
			possibleValues["Absorbance"] = 0;
			possibleValues["MaxPlot"] = 1; // Max plot
			possibleValues["Average"] = 2; // Multi-point averaged

			return _customPropertyHelper.CreateCmIntProperty(descriptions, cmName, ucIdentifier, 0, 0, 2, string.Empty,
				possibleValues,
				PropertyCategory.Method,
				true,
				true,
				PropertyOption.None);
		}

		/// <summary>
		/// Maps false and true to the driver's default labels, and the displayed string starts with
		/// the false label. The action receives _temperatureUpdator through an as-cast, so it gets
		/// null if that field is null or does not implement the acquirable interface.
		/// </summary>
		private ICMProperty CreateTempCtrlProperty()
		{
			var cmName = "TempCtrl";
			var ucIdentifier = "UseTemperatureControl";
			var possibleValues = new Dictionary<bool, string> {
				[false] = CMDriver.Properties.Resources.DefaultFalseLabel,
				[true] = CMDriver.Properties.Resources.DefaultTrueLabel};
			
			var isEditable = _customPropertyHelper.CreateBoolProperty(cmName, CMDriver.Properties.Resources.DefaultFalseLabel,
				CMDriver.Properties.Resources.DefaultTrueLabel, true);
			// Made writeable so that the value can be set through the direct-control action.
			isEditable.Writeable = true;

			// _temperatureUpdator is assigned when the cell temperature property is created, and
			// it keeps the last temperature set while control was on.
			var doDirectControlAction = new DoDirectControlPDATempCtrlAction(possibleValues, cmName, _deviceControl, _logger,
				_temperatureUpdator as IDoDirectControlRecentDoubleValueAcquirable);
			var preflight = new PreflightDoDirectControlAction(_deviceControl, _logger);
			var displayString = possibleValues[false];

			return new DoDirectControlProperty(cmName, isEditable, displayString, _deviceControl,
				doDirectControlAction, preflight, new DoDirectControlUpdator(ucIdentifier, string.Empty), _logger,
				PropertyCategory.Method);
		}
	}
}
