/*
 * Turns a run's program steps into driver property values, validates them, and builds a device
 * method XML through a per-device process interface created from the device's configuration
 * string. The constructor creates the process and config interfaces first, then gets a converter
 * and validator bound to that process interface. CheckProgramSteps and GetDeviceMethodInfo use the
 * same conversion path: each step is matched to a symbol by reference, given a key prefixed with
 * unit ID and device order, and the result is merged with defaults from the default value creator.
 * Several public methods load method XML into the shared process interface before querying it, so
 * that XML stays current afterwards; only ValidateVolume restores the previous settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
	public class CMProcess
	{
		private readonly DriverLogger _logger;
		private readonly IDeviceSettings _deviceSettings;
		/// <summary>
		/// Built from unit ID and device order; it identifies this module to the default value
		/// creator.
		/// </summary>
		private readonly ModuleUniqueID _uid;
		/// <summary>
		/// Stays null when the device's configuration string is empty.
		/// </summary>
		private readonly IUCProcessIFMethod _processIF;
		private readonly IUCConfigIFBase _configIF;

		/// <summary>
		/// Pairs symbols with DDK keys; steps are matched to entries by comparing the symbol
		/// reference itself, not its name.
		/// </summary>
		private readonly List<ICMProperty> _symbols;
		private readonly List<ICMChannel> _channelDevices;
		
		private readonly MethodConverter _converter;
		private readonly MethodValidator _validator;

		private IProcessDefaultValueCreator _defaultValueFactory;

		private static readonly char _pathSeparator = '.';
		/// <summary>
		/// Acquisition stop time for manual runs. It is also the AcqOff time of every generated
		/// manual AcqOff value, and it uses the same unit as step retention minutes.
		/// </summary>
		private static readonly double _manualRunTime = 600.0;

		/// <summary>
		/// IDs of the internal values that carry run duration and acquisition stop time; the longer
		/// constructor can replace both.
		/// </summary>
		private readonly string _interenalRunStageDurationID = "RunStageDuration";
		private readonly string _internalAcquisitionStopTimeID = "AcquisitionStopTime";

		/// <summary>
		/// When set, any Inject command step adds one timed Inject value before validation.
		/// </summary>
		private bool _isAutoSampler = false;

		private IDriverMethodPreValidator _preValidator = null;

		public CMProcess(string instrumentName, string packageKey, IDeviceSettings deviceSettings,
			                IMethodConverterValidatorFactory methodOperatorFactory,
			                DriverLogger logger,
			                List<ICMChannel> channelDevices,
							List<ICMProperty> symbols, IProcessDefaultValueCreator defaultValueFactory, IDriverMethodPreValidator preValidator, bool isAutoSampler)
		{
			_logger = logger;
			_deviceSettings = deviceSettings;
			_preValidator = preValidator;
			_uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
			_channelDevices = channelDevices;
            _symbols = symbols;
			// The logger must be assigned before this call because CreateProcessIF logs on an
			// empty configuration. The converter and validator below receive the process
			// interface, so they must be created after it.
			_processIF = CreateProcessIF(packageKey, _deviceSettings);
			_configIF = CreateConfigIF(packageKey, _deviceSettings);
			_converter = methodOperatorFactory.CreateConverter(instrumentName, _processIF);
			_validator = methodOperatorFactory.CreateValidator(instrumentName, _processIF);

			_defaultValueFactory = defaultValueFactory;

			_isAutoSampler = isAutoSampler;
		}

		public CMProcess(string instrumentName, string packageKey, IDeviceSettings deviceSettings,
					IMethodConverterValidatorFactory methodOperatorFactory,
					DriverLogger logger,
					List<ICMChannel> channelDevices,
					List<ICMProperty> symbols, string interenalRunStageDurationID, string internalAcquisitionStopTimeID, IProcessDefaultValueCreator defaultValueFactory, IInjectHandlingInfoFactory vialVolumeInfoGetter, IDriverMethodPreValidator preValidator, bool isAutoSampler)
			: this(instrumentName, packageKey, deviceSettings, methodOperatorFactory, logger, channelDevices, symbols, defaultValueFactory, preValidator, isAutoSampler)
		{
			_interenalRunStageDurationID = interenalRunStageDurationID;
			_internalAcquisitionStopTimeID = internalAcquisitionStopTimeID;
		}

		#region IProcessIF

		public IUCProcessIFMethod ProcessIF => _processIF;

		#endregion

		/// <summary>
		/// Returns null after logging an error if the configuration is empty. Otherwise it creates
		/// the interface for the module ID, applies the configuration, and loads the module's own
		/// default method so the interface starts with complete method settings.
		/// </summary>
		private IUCProcessIFMethod CreateProcessIF(string packageKey, IDeviceSettings deviceSettings)
		{
			string config = deviceSettings.CBMConfiguration;
			if (string.IsNullOrEmpty(config))
			{
				_logger.LogMessage(EAuditLevel.Error, Message.ERROR_InvalidDDKConfig);
				return null;
			}

			var creator = new UCCreator(packageKey);
			var processIF = creator.CreateProcessIF(deviceSettings.ModuleID) as IUCProcessIFMethod;
			processIF.SetConfigSettings(config);


			string defaultXML;
			processIF.GetDefaultMethodSettings(out defaultXML);

			processIF.SetMethodSettings(defaultXML);
			return processIF;
		}

		/// <summary>
		/// Same configuration check as CreateProcessIF, but no method settings are loaded into the
		/// config interface.
		/// </summary>
		private IUCConfigIFBase CreateConfigIF(string packageKey, IDeviceSettings deviceSettings)
		{
			string config = deviceSettings.CBMConfiguration;
			if (string.IsNullOrEmpty(config))
			{
				_logger.LogMessage(EAuditLevel.Error, Message.ERROR_InvalidDDKConfig);
				return null;
			}

			var creator = new UCCreator(packageKey);
			var configIF = creator.CreateConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
			configIF.SetConfigSettings(config);

			return configIF;
		}

		public int GetDeviceNumber() => _deviceSettings.DeviceOrder;

		/// <summary>
		/// Flow: the manual-run retention check runs first, then the pre-validator, then conversion
		/// to property values, then validator checks. The online-flow check takes precedence over
		/// the choice between standalone and normal validation. Both failure paths log their
		/// messages as warnings through Output.
		/// </summary>
		public bool CheckProgramSteps(IRunContext runContext, bool isManualRun)
		{
			// The manual-run check logs errors, and validation stops when it fails.
			if (isManualRun)
			{
				if (!CheckConvertToPropertyValuesForManualRun(runContext))
					return false;
			}

			var overAllResult = _preValidator.Validate(_deviceSettings, _symbols, runContext);
			if (!overAllResult.IsOK())
			{
				Output(overAllResult);
				return false;
			}

			List<IPropertyValueInternal> propertyValues =
				isManualRun ? ConvertToPropertyValuesForManualRun(runContext) : ConvertToPropertyValues(runContext);
			
			if (_isAutoSampler)
			{
				// Only the presence of Inject steps matters: one step or many produce the same
				// single value at time 0.0.
				int injectCommandCount = runContext.ProgramSteps.OfType<ICommandStep>().Where(one => one.Command.Name == "Inject").Count();
				if(injectCommandCount > 0)
					propertyValues.Add(new PropertyValue<int>(GetStrictDDKKey("Inject", false), true, 0.0, 1));
			}

            OverallValidateResult result;
			if (IsOnlineFlow(runContext))
			{
				result = _validator.ValidateOnlineFlow(_deviceSettings, propertyValues);
				Output(result);
				
				return result.IsOK();
			}

			bool isStandAlone = runContext.IsStandAlone;
			result = !isStandAlone ? _validator.Validate(_deviceSettings, propertyValues) : _validator.ValidateStandAlone(_deviceSettings, propertyValues);

			Output(result);
            
			return result.IsOK();
		}
        
		/// <summary>
		/// Only the last OnlineFlow assignment counts. It is true only when that value is an
		/// integer greater than zero, so a missing, null or non-integer value means false.
		/// </summary>
		private bool IsOnlineFlow(IRunContext runContext)
		{
			List<IPropertyAssignmentStep> propertyAssignments = runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().ToList();
			var onlineFlowAssignemnt = propertyAssignments.LastOrDefault(one => one.Property.Name == "OnlineFlow");
			if (onlineFlowAssignemnt == null)
				return false;

			var value = onlineFlowAssignemnt.Value as IIntPropertyValue;
			if (value?.Value == null)
				return false;

			return (0 < value.Value.Value);
		}

		/// <summary>
		/// The given XML remains loaded in the process interface after validation.
		/// </summary>
		public bool CheckMethodXml(string methodXml)
		{
			_processIF.SetMethodSettings(methodXml);

			return _processIF.ValidateEntireMethod();
		}

		/// <summary>
		/// Maps each error's DDK IDs back to readable symbol paths before building its messages, so
		/// logged warnings name symbols rather than keys.
		/// </summary>
		private void Output(OverallValidateResult result)
		{
			var messages = result.GetErrorResultList()
				                .SelectMany(item => item.GetErrorMessageList(item.DDKPropertyIDs.Select(id => CreateSymbolFullPath(id, item.IsInitial)).ToList()));
			
			foreach (var message in messages)
				_logger.LogMessage(EAuditLevel.Warning, message);
		}

		/// <summary>
		/// Finds the symbol whose rebuilt key matches, then climbs its owners until it reaches an
		/// empty-named owner or the device itself. For example, a symbol "Temp" owned by "Oven",
		/// which is owned by the device "GC1", yields "GC1.Oven.Temp". If no symbol matches, the
		/// key is returned unchanged.
		/// </summary>
		private string CreateSymbolFullPath(string ddkKey, bool isInitial)
		{
			// The key is rebuilt with the same initial flag as the error, because initial and
			// timed keys differ by the "@Time." segment.
			if (!_symbols.Exists(symbol => GetStrictDDKKey(symbol.DDKKey, isInitial) == ddkKey))
				return ddkKey;

			ISymbol symbolRoot = _symbols.First(symbol => GetStrictDDKKey(symbol.DDKKey, isInitial) == ddkKey).Symbol;

			List<string> pathNames = new List<string>();
			pathNames.Add(symbolRoot.Name);

			ISymbol ancestor = symbolRoot;
			while(ancestor.Owner != null)
			{
				ancestor = ancestor.Owner;
				if (string.IsNullOrEmpty(ancestor.Name))
					break;

				pathNames.Add(ancestor.Name);

				if (ancestor.Name == _deviceSettings.DeviceName)
					break;
			}

			string path = "";
			pathNames.Reverse();
			foreach (var name in pathNames)
				path += _pathSeparator + name;
			// Each name was prefixed with the separator, so trimming removes the leading one.
			path = path.Trim(_pathSeparator);

			return path;
		}

		/// <summary>
		/// Converts the steps to method XML, then derives the overlap mode and per-channel
		/// acquisition data from it. Both helpers reload that XML into the process interface.
		/// </summary>
		public DeviceMethodInfo GetDeviceMethodInfo(IRunContext runContext, bool isManual)
		{
			string methodXml = ConvertStepToMethod(runContext, isManual);
			_logger.Trace($"<MethodInfoXML><MethodInfo>[Script to MethodXML on Driver][{_deviceSettings.DeviceName}]</MethodInfo><MethodXMLValue>{methodXml}</MethodXMLValue></MethodInfoXML>");
			MethodOverlapModes methodOverlapMode = GetMethodOverlapMode(methodXml);

			var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();
			var flags = CreateAcquisitionFlags(steps);
			var acquisitionInfos = GetAcquiaitionInfos(methodXml, flags);

			return new DeviceMethodInfo(methodXml, acquisitionInfos, methodOverlapMode);
		}

		/// <summary>
		/// Returns None when the interface has no overlap support at all, and Disabled when it does
		/// but the loaded settings do not allow overlap.
		/// </summary>
		private MethodOverlapModes GetMethodOverlapMode(string methodXml)
		{
			_processIF.SetMethodSettings(methodXml);

			IUCProcessIFOverlap overlapIF = _processIF as IUCProcessIFOverlap;
			if (overlapIF == null)
				return MethodOverlapModes.None;

			if (!overlapIF.CurrentSettingsSupportOverlap())
				return MethodOverlapModes.Disabled;

			return MethodOverlapModes.Enabled;
		}

		/// <summary>
		/// For each channel, records whether any AcqOn command is owned by an object with the
		/// channel's name. Channel names must be unique because Dictionary.Add throws on a repeated
		/// key.
		/// </summary>
		private Dictionary<string, bool> CreateAcquisitionFlags(List<IProgramStep> steps)
		{
			var all = steps.Where(step => step is ICommandStep).Cast<ICommandStep>();
			var aqcOns = all.Where(step => step.Command.Name == "AcqOn");
			Dictionary<string, bool> flags = new Dictionary<string, bool>();

			foreach (var channel in _channelDevices)
				flags.Add(channel.Name, aqcOns.Any(step => step.Command.Owner.Name == channel.Name));

			return flags;
		}

		/// <summary>
		/// Scan and unknown signal types get a null run info. The flags lookup relies on the flags
		/// being built from the same channel list.
		/// </summary>
		private Dictionary<string, AcquisitionInfo> GetAcquiaitionInfos(string methodXml, Dictionary<string, bool> flags)
		{
			_processIF.SetMethodSettings(methodXml);

			var acquiaitionInfos = new Dictionary<string, AcquisitionInfo>();

			IUCProcessIFChromTrace chromIF = _processIF as IUCProcessIFChromTrace;
			IUCProcessIFUVSpectrumTrace uvIF = _processIF as IUCProcessIFUVSpectrumTrace;

			foreach (var channel in _channelDevices)
			{
				IUCTraceRunInfoBase runInfo;
				switch (channel.SignalType)
				{
					case SignalType.Chromatogram:
						{
							IUCChromTraceRunInfo chromInfo;
							chromIF.GetChromTraceRunInfo(channel.TraceNum, out chromInfo);
							runInfo = chromInfo;
						}
						break;
					case SignalType.Spectrum:
						{
							IUCUVSpectrumTraceRunInfo uvInfo;
							uvIF.GetUVSpectrumTraceRunInfo(channel.TraceNum, out uvInfo);
							runInfo = uvInfo;
						}
						break;
					case SignalType.Scan:
						runInfo = null;
						break;
					default:
						runInfo = null;
						break;
				}

				acquiaitionInfos.Add(channel.Name, new AcquisitionInfo(flags[channel.Name], runInfo));
			}



			return acquiaitionInfos;
		}

		/// <summary>
		/// The converter writes the method string through its out parameter and also receives the
		/// logger.
		/// </summary>
		private string ConvertStepToMethod(IRunContext runContext, bool isManual)
		{
			List<IPropertyValueInternal> propertyValues =
				isManual ? ConvertToPropertyValuesForManualRun(runContext) : ConvertToPropertyValues(runContext);

			string methodString;
			_converter.ConvertAndCreate(_deviceSettings, propertyValues, _logger, out methodString);

			return methodString;
		}

		/// <summary>
		/// Steps are treated as initial until the first AcqOn or the first step with positive
		/// retention. After that, every later step is timed. The switch happens before conversion,
		/// so the AcqOn step itself is timed. For example, with steps at 0.0 (set temperature), 0.0
		/// (AcqOn) and 5.0, only the first step is initial.
		/// </summary>
		private List<IPropertyValueInternal> ConvertToPropertyValues(IRunContext runContext)
		{
			List<IPropertyValueInternal> defaultValues = _defaultValueFactory.CreateDefault(_uid, _symbols);

			List<IPropertyValueInternal> steps = new List<IPropertyValueInternal>();
			var programSteps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

			bool isBeingInitial = true;

			foreach (var step in programSteps)
			{

				if (isBeingInitial)
				{
					if (IsAcqOnStep(step))
						isBeingInitial = false;
					if (step.Retention.Minutes > 0)
						isBeingInitial = false;
				}

				var convertedStep = ConvertToPropertyValues(step, isBeingInitial);
				if (convertedStep != null)
					steps.Add(convertedStep);
			}

			// The run duration is added as an extra value alongside the converted steps.
			double duration = GetDuration(programSteps);
			steps.Add(new PropertyValue<double>(_interenalRunStageDurationID, duration));

			// Conversion returns null for steps with no matching symbol or no value, so those are
			// dropped before merging with defaults.
			var nullFreeSteps = steps.Where(step => step != null).ToList();

			return _defaultValueFactory.FillByDefault(_uid, nullFreeSteps, defaultValues);
		}

		/// <summary>
		/// In a manual run, every non-AcqOn step is initial. Each AcqOn becomes a pair: AcqOn at 0
		/// and AcqOff at the manual run time, followed by the fixed acquisition stop time.
		/// </summary>
		private List<IPropertyValueInternal> ConvertToPropertyValuesForManualRun(IRunContext runContext)
		{
			List<IPropertyValueInternal> defaultValues = _defaultValueFactory.CreateDefault(_uid, _symbols);
			var programSteps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

			List<IPropertyValueInternal> steps = new List<IPropertyValueInternal>();
			foreach (var step in programSteps)
			{

				if (IsAcqOnStep(step))
				{
                    steps.Add(CreateManualAcqOnOffCommand(step, true));
					steps.Add(CreateManualAcqOnOffCommand(step, false));
				}
				else
				{
					steps.Add(ConvertToPropertyValues(step, true));
				}
			}
			steps.Add(new PropertyValue<double>(_internalAcquisitionStopTimeID, _manualRunTime));

			var nullFreeSteps = steps.Where(step => step != null).ToList();

			return _defaultValueFactory.FillByDefault(_uid, nullFreeSteps, defaultValues);
		}

		/// <summary>
		/// An AcqOn step must sit within 0 to 0.01 minutes. The loop does not stop at the first
		/// failure, so every offending step is logged.
		/// </summary>
		private bool CheckConvertToPropertyValuesForManualRun(IRunContext runContext)
		{
			var programSteps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

			bool result = true;
			string signalName;
			foreach (var step in programSteps)
			{
				if (IsAcqOnStep(step))
				{
					if (step.Retention.Minutes < 0 || step.Retention.Minutes > 0.01)
					{
						signalName = GetSignalName(step);
						result = false;
						_logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_StartManualRunWithNot0, signalName));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the command's device name with a trailing colon for the message, or an empty
		/// string for non-command steps.
		/// </summary>
		private string GetSignalName(IProgramStep step)
		{
			ICommandStep commandStep = step as ICommandStep;
			if (commandStep == null)
				return "";

			string deviceName = commandStep.Command.Device.Name;
			return $"{deviceName}:";

		}

		/// <summary>
		/// Builds initial values from the symbols' current values. Integers are stored as doubles,
		/// commands as 1, and null values or other symbol types are skipped.
		/// </summary>
		private List<IPropertyValueInternal> CreatePropertyValuesFromCurrentSettings()
		{
			List<IPropertyValueInternal> steps = new List<IPropertyValueInternal>();
			foreach (var symbol in _symbols)
			{
				var path = GetStrictDDKKey(symbol.DDKKey, true);
				if(symbol.Symbol is IIntProperty)
				{
					var intProperty = symbol.Symbol as IIntProperty;
					if (intProperty?.Value == null)
						continue;

					steps.Add(new PropertyValue<double>(path, Convert.ToDouble(intProperty.Value.Value)));
					continue;
				}

				if (symbol.Symbol is IDoubleProperty)
				{
					var doubleProperty = symbol.Symbol as IDoubleProperty;
					if (doubleProperty?.Value == null)
						continue;

					steps.Add(new PropertyValue<double>(path, doubleProperty.Value.Value));
					continue;
				}
				if (symbol.Symbol is ICommand)
				{
					steps.Add(new PropertyValue<int>(path, 1));
					continue;
				}
			}

			return steps;
		}

		private IPropertyValueInternal CreateManualAcqOnOffCommand(IProgramStep step, bool isAcqOn)
		{
			var commandStep = step as ICommandStep;
			if (_symbols.All(symbol => symbol.Symbol != commandStep.Command))
				return null;

			string ddkKey = GetStrictDDKKey(_symbols.First(symbol => symbol.Symbol == commandStep.Command).DDKKey, false);
			var segments = ddkKey.Split(_pathSeparator);
			segments[segments.Length - 1] = isAcqOn ? "AcqOn" : "AcqOff";
			var path = "";
			foreach (var one in segments)
				path += _pathSeparator + one;
			path = path.Trim(_pathSeparator);

			// AcqOn is placed at time 0 and AcqOff at the manual run time.
			double propertyValue = isAcqOn ? 0 : _manualRunTime;
			return new PropertyValue<int>(path, propertyValue, 1);
		}

		private bool IsAcqOnStep(IProgramStep step)
		{
			if (!(step is ICommandStep))
				return false;

			ICommandStep commandStep = step as ICommandStep;
			if (commandStep.Command.Name != "AcqOn")
				return false;

			return true;
		}

		/// <summary>
		/// Matches by key suffix only.
		/// </summary>
		private bool IsAcqOnOffStep(IPropertyValueInternal step)
		{
			return step.ID.EndsWith("AcqOn") || step.ID.EndsWith("AcqOff");
		}
		
		/// <summary>
		/// Uses the latest AcqOff time when any AcqOff exists; otherwise it uses the latest
		/// retention of all steps.
		/// </summary>
		private double GetDuration(List<IProgramStep> steps)
		{
			var longTimeAcqOff =
				steps
					.Where(step => step is ICommandStep)
					.Cast<ICommandStep>()
					.Where(step => step.Command.Name == "AcqOff");

			if(longTimeAcqOff.Count() != 0)
				return longTimeAcqOff.Max(step => step.Retention.Minutes);

			return steps.Max(step => step.Retention.Minutes);
		}

		/// <summary>
		/// Dispatches on the step kind: property assignment, command or ramp. It returns null for
		/// unknown symbols or other step kinds. Ramp steps are always timed: their builder makes
		/// its own timed key and ignores the initial flag.
		/// </summary>
		private IPropertyValueInternal ConvertToPropertyValues(IProgramStep step, bool isInitial)
		{
			if (step is IPropertyAssignmentStep)
			{
				var propertyStep = step as IPropertyAssignmentStep;
				if (_symbols.All(symbol => symbol.Symbol != propertyStep.Property))
					return null;

				string key = GetStrictDDKKey(_symbols.First(symbol => symbol.Symbol == propertyStep.Property).DDKKey, isInitial);
				return CreatePropertyValue(key, propertyStep, isInitial);
			}

			if (step is ICommandStep)
			{
				var commandStep = step as ICommandStep;
				if (_symbols.All(symbol => symbol.Symbol != commandStep.Command))
					return null;

				var path = GetStrictDDKKey(_symbols.First(symbol => symbol.Symbol == commandStep.Command).DDKKey, isInitial);
				return CreateCommandValue(path, commandStep, isInitial);
			}

			if (step is IRampStep)
			{
				var propertyStep = step as IRampStep;
				if (_symbols.All(symbol => symbol.Symbol != propertyStep.StartValue.Property))
					return null;

				var symbol = _symbols.First(one => one.Symbol == propertyStep.StartValue.Property);
				if (symbol == null)
					return null;
				return CreatePropertyValue(symbol.DDKKey, propertyStep);
			}

			return null;
		}

		private string GetStrictDDKKey(string ddkKey, bool isInitial)
		{
			StringBuilder pathBuilder = new StringBuilder();
			pathBuilder.Append(_deviceSettings.UnitID);
			pathBuilder.Append(_deviceSettings.DeviceOrder);
			pathBuilder.Append(".");

			if (!isInitial)
				pathBuilder.Append("@Time.");

			pathBuilder.Append(ddkKey);

			return pathBuilder.ToString();
		}

		/// <summary>
		/// Supports integer, double and string properties. It returns null when the value is absent
		/// or the property type is anything else. Initial values carry no time, while timed values
		/// carry the step's retention.
		/// </summary>
		private IPropertyValueInternal CreatePropertyValue(string path, IPropertyAssignmentStep propertyStep, bool isInitial)
		{
			if (propertyStep.Property is IIntProperty)
			{
				var intValue = propertyStep.Value as IIntPropertyValue;
				if (intValue.Value == null)
					return null;

				var value = Convert.ToInt32(intValue.Value.Value);
				if (isInitial)
					return new PropertyValue<int>(path, value);

				return new PropertyValue<int>(path, propertyStep.Retention.Minutes, value);
			}

			if (propertyStep.Property is IDoubleProperty)
			{
				var doubleValue = propertyStep.Value as IDoublePropertyValue;
				if (doubleValue.Value == null)
					return null;

				var value = doubleValue.Value.Value;
				if (isInitial)
					return new PropertyValue<double>(path, value);

				return new PropertyValue<double>(path, propertyStep.Retention.Minutes, value);
			}

			if (propertyStep.Property is IStringProperty)
			{
				var stringValue = propertyStep.Value as IStringPropertyValue;
				if (stringValue.Value == null)
					return null;

				var value = stringValue.Value;
				if (isInitial)
					return new PropertyValue<string>(path, value);

				return new PropertyValue<string>(path, propertyStep.Retention.Minutes, value);
			}

			return null;
		}

		
		/// <summary>
		/// Only the ramp's start value is used, placed at the step's retention time. It returns
		/// null if that value is not a double or is null.
		/// </summary>
		private IPropertyValueInternal CreatePropertyValue(string ddkKey, IRampStep rampStep)
		{
			
			var startValue = rampStep.StartValue as IDoublePropertyValue;
			if (startValue?.Value == null)
				return null;

			double value = startValue.Value.Value;
			var path = GetStrictDDKKey(ddkKey, false);
			return new PropertyValue<double>(path, rampStep.Retention.Minutes, value);
		}

		
		/// <summary>
		/// A command is always encoded as the value 1; only the timing differs between initial and
		/// timed commands.
		/// </summary>
		private IPropertyValueInternal CreateCommandValue(string path, ICommandStep commandStep, bool isInitial)
		{
			if (isInitial)
				return new PropertyValue<int>(path, 1);
			
			return new PropertyValue<int>(path, commandStep.Retention.Minutes, 1);
		}


		/// <summary>
		/// Loads the XML, then asks for the device group runtime. It returns 0.0 when the interface
		/// does not support group runtime.
		/// </summary>
		public double GetDeviceRuntime(string methodXML)
		{
			_processIF.SetMethodSettings(methodXML);

			double deviceRunTime = 0.0;
			string groupID = string.Empty;

			IUCProcessDeviceGroupRuntime grSetIF = _processIF as IUCProcessDeviceGroupRuntime;
			if (grSetIF != null)
			{
				grSetIF.GetDeviceRuntime(out deviceRunTime, out groupID);
				_logger.Trace($"{_deviceSettings.ModelName}'s deviceRunTime = {deviceRunTime}, deviceGroupID = {groupID}");
			}

			return deviceRunTime;
		}

		/// <summary>
		/// Applies to whatever method is currently loaded. When group runtime is unsupported, it
		/// only writes a trace line.
		/// </summary>
		public void SetDeviceRuntime(double runTime)
		{
			var grSetIF = _processIF as IUCProcessDeviceGroupRuntime;
			if (grSetIF != null)
			{
				grSetIF.SetDeviceRuntime(runTime);
				_logger.Trace($"set {_deviceSettings.ModelName}'s deviceRunTime = {runTime}");
				return;
			}

			_logger.Trace($"{_deviceSettings.ModelName}'s processIF is null");
		}

		/// <summary>
		/// Reads run infos from the method currently loaded in the process interface. It writes
		/// them into this device's entry, indexed by device order and channel name, so both entries
		/// must already exist in the sample entry. Aux traces are handled here, while Scan and
		/// others get null.
		/// </summary>
		public void UpdateTraceRunInfos(SampleEntry sampleEntry)
		{
			var chromIF = _processIF as IUCProcessIFChromTrace;
			var uvIF =    _processIF as IUCProcessIFUVSpectrumTrace;
            var auxIF =   _processIF as IUCProcessIFAuxTrace;

			foreach (var channel in _channelDevices)
			{
				IUCTraceRunInfoBase runInfo;
				switch (channel.SignalType)
				{
					case SignalType.Chromatogram:
						{
							IUCChromTraceRunInfo chromInfo;
							chromIF.GetChromTraceRunInfo(channel.TraceNum, out chromInfo);
							runInfo = chromInfo;
						}
						break;
					case SignalType.Spectrum:
						{
							IUCUVSpectrumTraceRunInfo uvInfo;
							uvIF.GetUVSpectrumTraceRunInfo(channel.TraceNum, out uvInfo);
							runInfo = uvInfo;
						}
						break;
					case SignalType.Aux:
						{
							IUCAuxTraceRunInfo auxInfo;
							auxIF.GetAuxTraceRunInfo(channel.TraceNum, out auxInfo);
							runInfo = auxInfo;
						}
						break;
					default:
						runInfo = null;
						break;
				}

				sampleEntry.SystemMethodInfo.DeviceMethodInfos[_deviceSettings.DeviceOrder].AcquisitionInfos[channel.Name].RunInfo = runInfo;
			}
		}

		/// <summary>
		/// Returns true without checking when the device has no autosampler interface. Otherwise it
		/// saves the current method, loads the given one, and runs both checks even if the vial
		/// check fails, so both error strings can be filled. It then restores the saved method.
		/// </summary>
		internal bool ValidateVolume(string methodXml, string vial, double volume, out string vialError, out string volumeError)
		{
			string injector = "";

			vialError = "";
			volumeError = "";

			var autoSamplerIFBase = _processIF as IUCProcessIFAutosampler;
			if (autoSamplerIFBase == null)
			{
				_logger.LogMessage(EAuditLevel.Debug, "This device doesn't have a IRCProcessIFAutosampler interface.");
				return true;
			}

			bool result = true;

			string currentXml = "";
			_processIF.GetMethodSettings(out currentXml);

			_processIF.SetMethodSettings(methodXml);
			if (!autoSamplerIFBase.ValidateVial(injector, vial, out vialError))
			{
				result = false;
			}

			if (!autoSamplerIFBase.ValidateInjectionVolume("", volume, vial, out volumeError))
			{
				result = false;
			}

			_processIF.SetMethodSettings(currentXml);
			return result;
		}
	}
}
