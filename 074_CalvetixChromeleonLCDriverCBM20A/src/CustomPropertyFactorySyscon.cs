/*
 * Builds the custom Chromeleon configuration, method, status, command and optional properties for
 * a system controller unit, handing some cases to a default CustomPropertyFactory built over the
 * same updator. Initialize has to run before any Create method, because it sets the helper, device
 * control, logger and pump flag that those methods use. Configuration properties come from the
 * unit's connection info and resource descriptions. Method properties add a PumpPurge time program
 * value. Status properties add a status display and two activation switches. Commands add
 * clear-error, stop, autopurge and time program entries, plus a time program stop when no pump is
 * installed.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Resources = Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
	public class CustomPropertyFactorySyscon : ICustomPropertyFactory
	{
		/// <summary>
		/// The default factory gets the same updator, so properties it creates and properties
		/// created here report through one channel.
		/// </summary>
		public CustomPropertyFactorySyscon(string packageKey, IPropertyUpdator updator)
		{
			_updator = updator;
			_packageKey = packageKey;
			_default = new CustomPropertyFactory(updator);
		}

		/// <summary>
		/// The device info is kept for the status property built in CreateDisplayStatusProperty;
		/// the other constructor leaves it at its default value.
		/// </summary>
		public CustomPropertyFactorySyscon(string packageKey, IPropertyUpdator updator, ref CMSystemStatusProperty.ConnectedDeviceInfo deviceInfo)
			: this(packageKey, updator)
		{
			_deviceInfo = deviceInfo;
		}

		/// <summary>
		/// The default factory is initialized first, then the helper is built for config.UnitID.
		/// _pumpInstalled stays false unless config implements ICBMDeviceSettings, and that flag
		/// later decides whether TimeProgram_Stop is created.
		/// </summary>
		public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config, SymbolHelper symbolHelper, DriverLogger logger)
		{
			_deviceControl = deviceControl;
			_logger = logger;
			_default.Initialize(ddk, deviceControl, config, symbolHelper, logger);
			_customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator, config.UnitID , symbolHelper, logger);
			if (config is ICBMDeviceSettings cbmConfig)
			{
				_pumpInstalled = cbmConfig.PumpInstalled;
			}
		}

		/// <summary>
		/// Returns true when the default factory claims the ID; otherwise it checks the local list,
		/// which holds only "Activate" and ignores category.
		/// </summary>
		public bool IsCustomProperty(string ucID, PropertyCategory category)
		{
			bool ret = _default.IsCustomProperty(ucID, category);
			if (ret)
			{
				return ret;
			}
			if (CustomPropertyUCID.Contains(ucID))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// With connection info present, the order is IPAddress, ExternalStart, Relay1 to Relay4,
		/// SystemPMaxMode and PressureUnit, which gives eight properties.
		/// </summary>
		public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
		{
			List<ICMProperty> customProperties = new List<ICMProperty>();

			IUCConnectionInfo ucConnectionInfo;
			ucConfigIF.GetConnectionInfo(out ucConnectionInfo);
			if (ucConnectionInfo != null)
			{
				string name = "IPAddress";
				ICMProperty ipAddProperty = _customPropertyHelper.CreateCmStringProperty(name, IP_ADDRESS_MAXLENGTH, ucConnectionInfo.Address, PropertyCategory.Config);
				customProperties.Add(ipAddProperty);
			}

			// The as cast gives null when the interface is not a resource provider, and that null
			// is passed on to the description lookup.
			IUCResourcesProvider ucResourcesProvider = ucConfigIF as IUCResourcesProvider;
			var descriptions = CustomPropertyHelper.GetResourceDescriptions(PropertyFactory.GetUCIdentifierString(PropertyCategory.Config), ucResourcesProvider);
			// Null descriptions return a new empty list, so an IPAddress property that was already
			// built is dropped as well.
			if (descriptions == null)
			{
				return new List<ICMProperty>();
			}
			customProperties.Add(CreateExtertnalStartProperty(descriptions));
			customProperties.AddRange(CreateRelayProperties(descriptions));
			customProperties.Add(CreateSystemPMaxProperty(descriptions));
			customProperties.Add(CreatePressureUnitProperty(descriptions));

			return customProperties;
		}

		/// <summary>
		/// The property is registered as FireStartRelayOn, and its labels are looked up under
		/// ExternalStart; Disable maps to 0, AllRuns to 1 and InjOnly to 2.
		/// </summary>
		private ICMProperty CreateExtertnalStartProperty(IUCResourceDescriptions descriptions)
		{
			string name = "FireStartRelayOn";
			string valueName = "ExternalStart";
			Dictionary<string, int> possibleValues = new Dictionary<string, int>()
			{
				{ "Disable", 0 },
				{ "AllRuns", 1 },
				{ "InjOnly", 2 },
			};
			return _customPropertyHelper.CreateCmIntProperty(descriptions, name, valueName, possibleValues);
		}

		private List<ICMProperty> CreateRelayProperties(IUCResourceDescriptions descriptions)
		{
			var relayProperties = new List<ICMProperty>();
			// Runs for i = 1 to 4 inclusive and gives Relay1 to Relay4, each using its own name as
			// both property and value name, with its own Start=0 to Event=3 table.
			for (int i = 1; i <= 4; i++)
			{
				string name = string.Format("Relay{0}", i);
				Dictionary<string, int> possibleValues = new Dictionary<string, int>()
				{
					{ "Start", 0 },
					{ "Stop", 1 },
					{ "Error", 2 },
					{ "Event", 3 },
				};
				relayProperties.Add(_customPropertyHelper.CreateCmIntProperty(descriptions, name, name, possibleValues));
			}
			return relayProperties;
		}

		private ICMProperty CreateSystemPMaxProperty(IUCResourceDescriptions descriptions)
		{
			string name = "SystemPMaxMode";
			// These codes start at 1 rather than 0: Off=1, AUTO=2, MANUAL=3.
			Dictionary<string, int> possibleValues = new Dictionary<string, int>()
			{
				{ "Off", 1 },
				{ "AUTO", 2 },
				{ "MANUAL", 3 },
			};
			return _customPropertyHelper.CreateCmIntProperty(descriptions, name, name, possibleValues);
		}

		private ICMProperty CreatePressureUnitProperty(IUCResourceDescriptions descriptions)
		{
			string name = "PressureUnit";
			// Unit codes also start at 1: psi=1, MPa=2, bar=3.
			Dictionary<string, int> possibleValues = new Dictionary<string, int>()
			{
				{ "Unit_psi", 1 },
				{ "Unit_MPa", 2 },
				{ "Unit_bar", 3 },
			};
			return _customPropertyHelper.CreateCmIntProperty(descriptions, name, name, possibleValues);
		}

		/// <summary>
		/// A non-provider interface yields an empty list. Otherwise the interface is not read
		/// further, and the result is always the single PumpPurge property.
		/// </summary>
		public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
		{
			if (!(ucProcessIF is IUCResourcesProvider))
			{
				return new List<ICMProperty>();
			}
			var ret = new List<ICMProperty>();
			ICMProperty pumpPurge = CreatePumpPurge();
			ret.Add(pumpPurge);

			return ret;
		}

		private ICMProperty CreatePumpPurge()
		{
			Dictionary<string, int> possibleValues = new Dictionary<string, int>()
			{
				{ "0", 0 },
				{ "1", 1 },
				{ "2", 2 },
				{ "3", 3 },
				{ "4", 4 }
			};
			// Time program int property with default 0, range 0 to 4 and no unit; each label is
			// the digit of its own value.
			return _customPropertyHelper.CreateCmIntTimeProgramProperty("PumpPurge", 0, 0, 4, String.Empty, possibleValues);
		}

		/// <summary>
		/// The classic control interface is handled entirely by the default factory.
		/// </summary>
		public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
		{
			var ret = _default.CreateCustomStatusProperties(ucControlIF);
			return ret;
		}

		/// <summary>
		/// Null entries are filtered here because CreateStatusProperties adds the Activated and
		/// Activation results without checking them.
		/// </summary>
		public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
		{
			if (!(ucUnifiedControlIF is IUCUnifiedControlResourcesProvider))
			{
				return new List<ICMProperty>();
			}

			List<ICMProperty> statusProperties = CreateStatusProperties();
			var customProperties = new List<ICMProperty>();
			foreach (var prop in statusProperties)
			{
				if (prop != null)
				{
					customProperties.Add(prop);
				}
			}
			return customProperties;
		}

		private List<ICMProperty> CreateStatusProperties()
		{
			var customProperties = new List<ICMProperty>();
			ICMProperty status = CreateDisplayStatusProperty();
			if (status != null)
			{
				customProperties.Add(status);
			}

			customProperties.Add(CreateActivated());
			customProperties.Add(CreateActivation());


			return customProperties;
		}

		/// <summary>
		/// If either the text or the color property cannot be created, this returns null and no
		/// Status property is produced. The text starts as NotConnected and is capped at
		/// DDKNameStatus_MaxLength characters.
		/// </summary>
		private ICMProperty CreateDisplayStatusProperty()
		{
			string name = "Status";
			IStringProperty statusProp = _customPropertyHelper.CreateStringProperty(name, DDKNameStatus_MaxLength, Resources.SystemStatus.NotConnected);
			IProperty statusColor = CreateStatusColorProperty();
			if (statusProp == null || statusColor == null)
			{
				return null;
			}
			return new CMSystemStatusProperty(_deviceControl, name, statusProp, statusColor, _deviceInfo, _logger, false);
		}

		private IProperty CreateStatusColorProperty()
		{
			const string name = "Status_Color";

			int minValue;
			int maxValue;
			int defValue;
			// Range and default come back through out parameters from CMSystemStatusProperty, so
			// the color property's limits match the status property that interprets them.
			var possibleColorValues = CMSystemStatusProperty.CreateStatusColorPossibleValues(out minValue, out maxValue, out defValue);
			return _customPropertyHelper.CreateIntProperty(name, defValue, minValue, maxValue, String.Empty, possibleColorValues);
		}

		/// <summary>
		/// Writing false sends the ActOff syscon command and true sends ActOn; the updator is named
		/// "Activate", the ID listed in CustomPropertyUCID.
		/// </summary>
		private ICMProperty CreateActivated()
		{
			string name = "Activated";
			Dictionary<bool, string> valueToCommandDictionary = new Dictionary<bool, string>()
			{
				{ false,DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOff) },
				{ true,DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOn) },
			};
			// Writeable is set after creation so the user can toggle the value and trigger the
			// command.
			var prop = _customPropertyHelper.CreateBoolProperty(name, Properties.Resources.DDKBoolPropertyNo, Properties.Resources.DDKBoolPropertyYes, true);
			prop.Writeable = true;
			return DoDirectControlProperty.CreateAction(name, valueToCommandDictionary, prop, _deviceControl
				, new DoDirectControlUpdator("Activate", ""), _logger);
		}

		/// <summary>
		/// Same command mapping and updator as Activated, differing only in the property name and
		/// its false and true labels.
		/// </summary>
		private ICMProperty CreateActivation()
		{
			string name = "Activation";
			Dictionary<bool, string> valueToCommandDictionary = new Dictionary<bool, string>()
			{
				{ false, DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOff) },
				{ true, DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ActOn) },
			};
			var prop = _customPropertyHelper.CreateBoolProperty(name, CMDriver.Properties.Resources.DefaultFalseLabel, CMDriver.Properties.Resources.DefaultTrueLabel, true);
			prop.Writeable = true;
			return DoDirectControlProperty.CreateAction(name, valueToCommandDictionary, prop, _deviceControl
				, new DoDirectControlUpdator("Activate", ""), _logger);
		}
		/// <summary>
		/// Each entry is added only when the helper returns non-null, in this order: ClearError,
		/// LCStop, Autopurge_Run, Autopurge_CancelAll, Start, Autopurge_IsRunning, then
		/// TimeProgram_Stop when allowed.
		/// </summary>
		public List<ICMProperty> CreateCustomCommand()
		{
			var commands = new List<ICMProperty>();

			string id = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.ClearError);
			var commandClearError = _customPropertyHelper.CreateCmCommand(id);
			if (commandClearError != null)
			{
				commands.Add(commandClearError);
			}		

			id = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.LCStop);
			var commandStop = _customPropertyHelper.CreateCmCommand(id);
			if (commandStop != null)
			{
				commands.Add(commandStop);
			}
			var commandAutopurge = _customPropertyHelper.CreateCmCommand("Autopurge_Run", "DoAutoPurge", "", true);
			if (commandAutopurge != null)
			{
				commands.Add(commandAutopurge);
			}

			// The argument built by CancelAutoPurgeRequest tells DoAutoPurge cancellation to cover
			// all autopurge requests.
			var commandAutopurgeCancelAll = _customPropertyHelper.CreateCmCommand("Autopurge_CancelAll", "CancelAutoPurge", CancelAutoPurgeRequest.CreateArgumentForCancelAllData(), true);
			if (commandAutopurgeCancelAll != null)
			{
				commands.Add(commandAutopurgeCancelAll);
			}

			var commandTimeProgramStart = _customPropertyHelper.CreateCmTimeProgramCommand("Start", "", "");
			if (commandTimeProgramStart != null)
			{
				commands.Add(commandTimeProgramStart);
			}

			// A status-like property that travels in the command list, so it is created together
			// with the autopurge commands.
			var propertyAutopurgeIsRunning = CreateAutopurgeIsRunning();
			if (propertyAutopurgeIsRunning != null)
			{
				commands.Add(propertyAutopurgeIsRunning);
			}

			// TimeProgram_Stop is offered only when Initialize found no installed pump; with a
			// pump it is left out.
			if (!_pumpInstalled)
			{
				var commandTimeProgramStop = _customPropertyHelper.CreateCmTimeProgramCommand("TimeProgram_Stop", "StopTime", "");
				if (commandTimeProgramStop != null)
				{
					commands.Add(commandTimeProgramStop);
				}
			}

			return commands;
		}

		/// <summary>
		/// Labels come from bool.ToString, so the values read "False" and "True"; a null base
		/// property returns null, which the caller skips.
		/// </summary>
		private ICMProperty CreateAutopurgeIsRunning()
		{
			string name = "Autopurge_IsRunning";
			var prop = _customPropertyHelper.CreateBoolProperty(name, false.ToString(), true.ToString(), false);
			if (prop == null)
			{
				return null;
			}
			return new CMAutoPurgeIsRunningProperty(_deviceControl, name, prop, _logger);
		}

		/// <summary>
		/// Ready, KeyLockStatus and LineInStatus are each added only when non-null. The software
		/// information is then set on device control as a side effect of every call.
		/// </summary>
		public List<ICMProperty> CreateOptionalProperties()
		{
			var optionals = new List<ICMProperty>();

			// Create default Ready property
			ReadyProperty ready = _customPropertyHelper.CreateReadyProperty();
			if (ready != null)
			{
				optionals.Add(ready);
			}

			ICMProperty keyLockStatus = CreateSystemProperty(EnumCMSystemProperty.KeyLockStatus);
			if (keyLockStatus != null)
			{
				optionals.Add(keyLockStatus);
			}

			ICMProperty lineIn = CreateSystemProperty(EnumCMSystemProperty.LineInStatus);
			if (lineIn != null)
			{
				optionals.Add(lineIn);
			}

			SetSystemCheckOption();

			return optionals;
		}

		/// <summary>
		/// The name comes from the enum through CMSystemProperty, so the property name and its
		/// handler type stay paired.
		/// </summary>
		private ICMProperty CreateSystemProperty(EnumCMSystemProperty type)
		{
			string name = CMSystemProperty.GetSystemPropertyName(type);
			IIntProperty prop = _customPropertyHelper.CreateBoolProperty(name, Properties.Resources.DDKBoolPropertyNo, Properties.Resources.DDKBoolPropertyYes, false);
			prop.Writeable = true;
			return CMSystemProperty.Create(type, prop, _logger);
		}

		/// <summary>
		/// A failure is logged as an error and not thrown, so the optional properties are still
		/// returned.
		/// </summary>
		private void SetSystemCheckOption()
		{
			// Set version for system check
			var cmswInfo = new CMSystemCheckSoftwareInfo(Resources.SoftwareInformation.Name, Resources.SoftwareInformation.Version);
			if (!CMSystemCheckControlData.SetSoftwareInformation(_deviceControl, cmswInfo, _logger))
			{
				_logger.LogMessage(Calvetix.ChromeleonLCDriver.Infrastructure.EAuditLevel.Error, "Fail to set software information for system check.");
			}
		}

		private static readonly int IP_ADDRESS_MAXLENGTH = 15;

		private ICustomPropertyFactory _default;
		private DriverLogger _logger;
		private CMSystemStatusProperty.ConnectedDeviceInfo _deviceInfo;
		private string _packageKey;
		private IDeviceControl _deviceControl;
		private IPropertyUpdator _updator;
		private CustomPropertyHelper _customPropertyHelper;

		/// <summary>
		/// UCIDs this factory claims beyond the default's; "Activate" matches the updator name used
		/// by both activation properties.
		/// </summary>
		private static List<string> CustomPropertyUCID = new List<string>()
		{
			"Activate",
		};
		/// <summary>
		/// Stays false until Initialize reads it from ICBMDeviceSettings.
		/// </summary>
		private bool _pumpInstalled = false;

		/// <summary>
		/// Caps the length of the Status text property.
		/// </summary>
		private const int DDKNameStatus_MaxLength = 37;

    }
}
