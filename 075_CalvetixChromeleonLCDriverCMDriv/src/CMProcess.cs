/*
 * Wraps one device's process interface, which is built from a package key and the device's
 * configuration string. It turns a run context's program steps into keyed property values,
 * validates them, and converts them into method XML. From that XML it also derives overlap mode,
 * per-channel acquisition info, trace run info and device runtime. Most queries first load XML
 * into the shared _processIF with SetMethodSettings, so every result reflects whichever method was
 * loaded last. UpdateTraceRunInfos and SetDeviceRuntime load nothing themselves; they act on the
 * method left by an earlier call such as GetDeviceMethodInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class CMProcess
    {
        /// <summary>
        /// Joins DDK key segments in GetStrictDDKKey and CreateManualAcqOnOffCommand, and symbol
        /// names in CreateSymbolFullPath. It is also used to split and trim those strings, so all
        /// three must agree on it.
        /// </summary>
        private static readonly char _pathSeparator = '.';
        /// <summary>
        /// Serves both as the value stored under the acquisition stop ID and as the AcqOff time of
        /// manual runs, so the two always match.
        /// </summary>
        private static readonly double _manualRunTime = 600; //Manual Run時の測定時間600分
        /// <summary>
        /// Tolerance below which ValidateVolume treats an injection volume as zero, which makes the
        /// injection a blank run.
        /// </summary>
        private static readonly double EPSILON = 0.00001;

        private readonly DriverLogger _logger;
        private readonly IDeviceSettings _deviceSettings;
        /// <summary>
        /// Built from UnitID and DeviceOrder and passed to the default value factory, so its
        /// defaults are tied to this device.
        /// </summary>
        private readonly ModuleUniqueID _uid;
        /// <summary>
        /// Holds a single loaded method at a time, which each SetMethodSettings call replaces. It
        /// is null when the device's configuration string is empty.
        /// </summary>
        private readonly IUCProcessIFMethod _processIF;
        private readonly IUCConfigIFBase _configIF;
        /// <summary>
        /// The device's symbols with their DDK keys. A step is converted only when its property or
        /// command is one of these symbols, matched by reference.
        /// </summary>
        private readonly List<ICMProperty> _symbols;
        /// <summary>
        /// One entry per acquisition channel, keyed by channel name in the dictionaries built
        /// below, so duplicate names make Dictionary.Add throw.
        /// </summary>
        private readonly List<ICMChannel> _channelDevices;
        private readonly MethodConverter _converter;
        private readonly MethodValidator _validator;
        private IProcessDefaultValueCreator _defaultValueFactory;
        private bool _isAutoSampler;
        private IDriverMethodPreValidator _preValidator;

        /// <summary>
        /// Keys for the internal values appended after step conversion. The run stage duration is
        /// used in normal runs and the acquisition stop time in manual runs.
        /// </summary>
        private readonly string _interenalRunStageDurationID = "RunStageDuration";
        private readonly string _internalAcquisitionStopTimeID = "AcquisitionStopTime";

        /// <summary>
        /// _processIF must be created before the converter and the validator, because both
        /// factories receive it. When the configuration is empty, both factories are given null.
        /// </summary>
        public CMProcess(string instrumentName, string packageKey, IDeviceSettings deviceSettings, IMethodConverterValidatorFactory methodOperatorFactory, DriverLogger logger, List<ICMChannel> channelDevices, List<ICMProperty> symbols, IProcessDefaultValueCreator defaultValueFactory, IDriverMethodPreValidator preValidator, bool isAutoSampler)
        {
            _logger = logger;
            _deviceSettings = deviceSettings;
            _preValidator = preValidator;

            _uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _channelDevices = channelDevices;
            _symbols = symbols;

            _processIF = CreateProcessIF(packageKey, _deviceSettings);
            _configIF = CreateConfigIF(packageKey, _deviceSettings);

            _converter = methodOperatorFactory.CreateConverter(instrumentName, _processIF);
            _validator = methodOperatorFactory.CreateValidator(instrumentName, _processIF);

            _defaultValueFactory = defaultValueFactory;
            _isAutoSampler = isAutoSampler;
        }

        /// <summary>
        /// Runs the first constructor and then overrides the two internal value IDs, replacing
        /// their field initializers.
        /// </summary>
        public CMProcess(string instrumentName, string packageKey, 
            IDeviceSettings deviceSettings, IMethodConverterValidatorFactory methodOperatorFactory, DriverLogger logger, List<ICMChannel> channelDevices, 
            List<ICMProperty> symbols, string interenalRunStageDurationID, string internalAcquisitionStopTimeID, IProcessDefaultValueCreator defaultValueFactory, IInjectHandlingInfoFactory vialVolumeInfoGetter, IDriverMethodPreValidator preValidator, bool isAutoSampler) 
            : this(instrumentName, packageKey, deviceSettings, methodOperatorFactory, logger, channelDevices, symbols, defaultValueFactory, preValidator, isAutoSampler)
        {
            _interenalRunStageDurationID = interenalRunStageDurationID;
            _internalAcquisitionStopTimeID = internalAcquisitionStopTimeID;
        }

        /// <summary>
        /// Creates the interface for the device's ModuleID and applies its configuration. It then
        /// loads the device's default method, so the interface holds a usable method before any
        /// caller sets one.
        /// </summary>
        private IUCProcessIFMethod CreateProcessIF(string packageKey, IDeviceSettings deviceSettings)
        {
            var configString = deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(configString))
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InvalidDDKConfig);
                return null;
            }

            var GEN1 = new UCCreator(packageKey);
            var ret = GEN1.CreateProcessIF(deviceSettings.ModuleID) as IUCProcessIFMethod;
            ret.SetConfigSettings(configString);

            string dflt;
            ret.GetDefaultMethodSettings(out dflt);
            ret.SetMethodSettings(dflt);

            return ret;
        }

        /// <summary>
        /// Builds the configuration interface the same way, but loads no method into it.
        /// </summary>
        private IUCConfigIFBase CreateConfigIF(string packageKey, IDeviceSettings deviceSettings)
        {
            var configString = deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(configString))
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InvalidDDKConfig);
                return null;
            }

            var GEN1 = new UCCreator(packageKey);
            var ret = GEN1.CreateConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            ret.SetConfigSettings(configString);
            return ret;
        }

        public int GetDeviceNumber()
        {
            return _deviceSettings.DeviceOrder;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: the manual AcqOn timing
        /// check, then the pre-validator, then conversion and the device validator. Every failing
        /// validation result is logged through Output before false is returned.
        /// </summary>
        public bool CheckProgramSteps(IRunContext runContext, bool isManualRun)
        {
            if (isManualRun)
            {
                if (!CheckConvertToPropertyValuesForManualRun(runContext))
                {
                    return false;
                }
            }
            var preValidateResult = _preValidator.Validate(_deviceSettings, _symbols, runContext.ProgramSteps);
            if (!preValidateResult.IsOK())
            {
                Output(preValidateResult);
                return false;
            }

            // Manual runs convert every non-AcqOn step as an initial value, while other runs split
            // values into initial and timed ones at the first acquisition point.
            var values = isManualRun ? ConvertToPropertyValuesForManualRun(runContext) : ConvertToPropertyValues(runContext);

            if (_isAutoSampler)
            {
                if (runContext.ProgramSteps.OfType<ICommandStep>().Where(one => one.Command.Name == "Inject").Count() > 0)
                {
                    values.Add(new PropertyValue<int>(GetStrictDDKKey("Inject", false), true, 0, 1));
                }
            }

            //　オンラインフロー時はオンラインフロー専用のバリデートを行う
            if (IsOnlineFlow(runContext) || (runContext.IsManual == true && runContext.IsPreExecCheck == true))
            {
                // This branch serves online flow runs and also the pre-execution check of manual
                // runs.
                var ret = _validator.ValidateOnlineFlow(_deviceSettings, values);
                Output(ret);
                return ret.IsOK();
            }
            else
            {
                // Stand-alone runs use their own validation rule set; all other runs use the
                // standard Validate.
                var ret = runContext.IsStandAlone ? _validator.ValidateStandAlone(_deviceSettings, values) : _validator.Validate(_deviceSettings, values);
                Output(ret);
                return ret.IsOK();
            }
        }

        /// <summary>
        /// Only the last assignment to a property named OnlineFlow counts. For example,
        /// OnlineFlow=1 followed by OnlineFlow=0 yields false. A missing step, a value that is not
        /// an integer, or an empty value also yields false.
        /// </summary>
        private bool IsOnlineFlow(IRunContext runContext)
        {
            // IsReservedVariable が利用できる Proppertyを、ChromeleonのTaskScriptからあたえられる物にするドライバーが現れるまでは、
            // Symbolの名前をとる方式を踏襲する

            var step = runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().
                ToList().LastOrDefault(one => one.Property.Name == "OnlineFlow");

            if (step == null)
            {
                return false;
            }

            var intProperty = step.Value as IIntPropertyValue;
            if (intProperty == null || intProperty.Value.HasValue == false)
            {
                return false;
            }

            return 0 < intProperty.Value.Value;
        }

        /// <summary>
        /// Replaces the loaded method with the given XML before validating it, so later queries on
        /// _processIF see this XML.
        /// </summary>
        public bool CheckMethodXml(string methodXml)
        {
            _processIF.SetMethodSettings(methodXml);

            return _processIF.ValidateEntireMethod();
        }

        /// <summary>
        /// Before the messages are built, each error's DDK property IDs are mapped to symbol paths,
        /// so the logged text names symbols rather than raw keys. Each message is logged at Error
        /// level.
        /// </summary>
        private void Output(OverallValidateResult result)
        {
            var errors = result.GetErrorResultList().SelectMany(item => item.GetErrorMessageList(item.DDKPropertyIDs.Select(id => CreateSymbolFullPath(id, item.IsInitial)).ToList()));
            foreach (var error in errors)
            {
                _logger.LogMessage(EAuditLevel.Error, error);
            }
        }

        /// <summary>
        /// Maps a strict key back to a dotted symbol path. It walks up the owner chain, stops at an
        /// owner with an empty name (which is left out) or at the device's own name (which is
        /// included), and returns the key unchanged when no symbol matches. For example, "Flow"
        /// owned by the device "Pump" gives "Pump.Flow".
        /// </summary>
        private string CreateSymbolFullPath(string ddkKey, bool isInitial)
        {
            if (!_symbols.Exists(symbol => GetStrictDDKKey(symbol.DDKKey, isInitial) == ddkKey))
            {
                return ddkKey;
            }

            // When several symbols map to the same key, the first one in _symbols is used.
            ISymbol targetSymbol = _symbols.First(symbol => GetStrictDDKKey(symbol.DDKKey, isInitial) == ddkKey).Symbol;
            var nameList = new List<string>();
            nameList.Add(targetSymbol.Name);

            ISymbol owner = targetSymbol;
            while (owner.Owner != null)
            {
                owner = owner.Owner;
                if (string.IsNullOrEmpty(owner.Name))
                {
                    break;
                }
                nameList.Add(owner.Name);

                if (owner.Name == _deviceSettings.DeviceName)
                {
                    break;
                }
            }
            string ret = "";
            nameList.Reverse();
            foreach (var one in nameList)
            {
                ret += _pathSeparator + one; //こちらは、BSL書式。BSLの区切り文字である "." を利用する
            }
            // The loop puts a separator before every name, so the result starts with '.'. Trim
            // removes it, along with any dots at the outer ends of the names.
            ret = ret.Trim(_pathSeparator);
            return ret;
        }

        /// <summary>
        /// Converts the steps to XML and traces the result. The overlap mode and acquisition info
        /// are both read after loading that XML, so _processIF is left holding the converted
        /// method.
        /// </summary>
        public DeviceMethodInfo GetDeviceMethodInfo(IRunContext runContext, bool isManual)
        {
            var convertedMethodXml = ConvertStepToMethod(runContext, isManual);
            _logger.Trace("<MethodInfoXML>" + 
                          "<MethodInfo>[Script to MethodXML on Driver][" + _deviceSettings.DeviceName + "]</MethodInfo>" +
                          "<MethodXMLValue>" + convertedMethodXml + "</MethodXMLValue>" +
                          "</MethodInfoXML>"
                );

            var methodOverlapMode = GetMethodOverlapMode(convertedMethodXml);
            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();
            var flags = CreateAcquisitionFlags(steps);
            var infos = GetAcquiaitionInfos(convertedMethodXml, flags);

            return new DeviceMethodInfo(convertedMethodXml, infos, methodOverlapMode);
        }

        /// <summary>
        /// The overlap interface reads the loaded settings, which is why the XML is set first.
        /// Devices that lack the interface report None rather than Disabled.
        /// </summary>
        private MethodOverlapModes GetMethodOverlapMode(string methodXml)
        {
            _processIF.SetMethodSettings(methodXml);
            var overlapCheckIF = _processIF as IUCProcessIFOverlap; 
            if (overlapCheckIF == null)
            {
                return MethodOverlapModes.None;
            }
 
            if (!overlapCheckIF.CurrentSettingsSupportOverlap())
            {
                return MethodOverlapModes.Disabled;
            }

            return MethodOverlapModes.Enabled;
        }

        /// <summary>
        /// A channel is flagged when any AcqOn command's owner has the channel's name. For example,
        /// with channels "UV1" and "UV2" and a single AcqOn owned by "UV1", the result is {UV1:
        /// true, UV2: false}.
        /// </summary>
        private Dictionary<string, bool> CreateAcquisitionFlags(List<IProgramStep> steps)
        {
            var filtered = steps.Where(step => step is ICommandStep).Cast<ICommandStep>().Where(step => step.Command.Name == "AcqOn");

            var ret = new Dictionary<string, bool>();
            foreach (var channel in _channelDevices)
            {
                ret.Add(channel.Name, filtered.Any(step => step.Command.Owner.Name == channel.Name));
            }

            return ret;
        }

        /// <summary>
        /// Collects run info for chromatogram and spectrum channels from the loaded method; other
        /// channel types get null here. Each interface cast is used only when a channel of its type
        /// exists, so such a channel requires _processIF to implement that interface.
        /// </summary>
        private Dictionary<string, AcquisitionInfo> GetAcquiaitionInfos(string methodXml, Dictionary<string, bool> flags)
        {
            _processIF.SetMethodSettings(methodXml);
            var acquisitionInfos = new Dictionary<string, AcquisitionInfo>();
            var chromflagetIF = _processIF as IUCProcessIFChromTrace;
            var spectrumFlagetIF = _processIF as IUCProcessIFUVSpectrumTrace;
            foreach (var channel in _channelDevices)
            {
                IUCTraceRunInfoBase runInfo;
                switch (channel.SignalType)
                {
                    case SignalType.Chromatogram:
                        IUCChromTraceRunInfo chromRunInfo;
                        chromflagetIF.GetChromTraceRunInfo(channel.TraceNum, out chromRunInfo);
                        runInfo = chromRunInfo;
                        break;
                    case SignalType.Spectrum:
                        IUCUVSpectrumTraceRunInfo spectrumRunInfo;
                        spectrumFlagetIF.GetUVSpectrumTraceRunInfo(channel.TraceNum, out spectrumRunInfo);
                        runInfo = spectrumRunInfo;
                        break;
                    default:
                        runInfo = null;
                        break;
                }

                // Both dictionaries are built from the same _channelDevices list, so the channel
                // name is always present in flags.
                var aquisitionInfo = new AcquisitionInfo(flags[channel.Name], runInfo);
                acquisitionInfos.Add(channel.Name, aquisitionInfo);
            }

            return acquisitionInfos;
        }

        /// <summary>
        /// Returns whatever XML the converter produces from the values; validation is not repeated
        /// here.
        /// </summary>
        private string ConvertStepToMethod(IRunContext runContext, bool isManual)
        {
            var values = isManual ? ConvertToPropertyValuesForManualRun(runContext) : ConvertToPropertyValues(runContext);
            string convertedMethodXml;
            _converter.ConvertAndCreate(_deviceSettings, values, _logger, out convertedMethodXml);
            return convertedMethodXml;
        }

        /// <summary>
        /// Defaults for all symbols are built first, and the converted step values then replace
        /// them in FillByDefault. isInitial switches to false at the first AcqOn step or at the
        /// first step with a positive time, and it never switches back. The step that triggers the
        /// switch is already converted as timed.
        /// </summary>
        private List<IPropertyValueInternal> ConvertToPropertyValues(IRunContext runContext)
        {
            var values = _defaultValueFactory.CreateDefault(_uid, _symbols, _processIF);

            // Convert to PropertyValue
            var retList = new List<IPropertyValueInternal>();

            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

            bool isInitial = true;
            foreach (var step in steps)
            {
                if (isInitial)
                {
                    if (IsAcqOnStep(step))
                    {
                        isInitial = false;
                    }
                    // A step at time 0 that comes before any AcqOn step stays initial; the first
                    // step with a time above zero starts the timed part.
                    if (step.Retention.Minutes > 0)
                    {
                        isInitial = false;
                    }
                }
                var one = ConvertToPropertyValues(step, isInitial);
                if (one != null)
                {
                    retList.Add(one);
                }

            }
            // Appended after the step values under the configurable duration ID, so it is always
            // present in the list given to FillByDefault.
            var duration = GetDuration(steps);
            retList.Add(new PropertyValue<double>(_interenalRunStageDurationID, duration));

            var filteredRetList = retList.Where(step => step != null).ToList();

            return _defaultValueFactory.FillByDefault(_uid, filteredRetList, values);
        }

        /// <summary>
        /// Every non-AcqOn step is converted as initial, whatever its time. Each AcqOn step expands
        /// into an AcqOn at 0 and an AcqOff at the manual run time. Nulls come from steps whose
        /// symbol is unknown and are removed before the defaults are filled in.
        /// </summary>
        private List<IPropertyValueInternal> ConvertToPropertyValuesForManualRun(IRunContext runContext)
        {
            var values = _defaultValueFactory.CreateDefault(_uid, _symbols, _processIF);

            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();
            var retList = new List<IPropertyValueInternal>();
            foreach (var step in steps)
            {
                if (IsAcqOnStep(step))
                {
                    retList.Add(CreateManualAcqOnOffCommand(step, true));
                    retList.Add(CreateManualAcqOnOffCommand(step, false));
                }
                else
                {
                    retList.Add(ConvertToPropertyValues(step, true));
                }
            }

            retList.Add(new PropertyValue<double>(_internalAcquisitionStopTimeID, _manualRunTime));
            var filteredRetList = retList.Where(step => step != null).ToList();
            return _defaultValueFactory.FillByDefault(_uid, filteredRetList, values);
        }

        /// <summary>
        /// Only AcqOn steps whose device name appears in SignalSettingsList are checked, and their
        /// time must lie between 0 and 0.01 minutes. Every violating step is logged, not just the
        /// first, with the signal name and a colon inserted into the message.
        /// </summary>
        private bool CheckConvertToPropertyValuesForManualRun(IRunContext runContext)
        {
            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();
            bool ret = true;
            foreach (var step in steps)
            {
                if (IsAcqOnStep(step))
                {
                    var signalName = GetSignalName(step);
                    if (_deviceSettings.SignalSettingsList.Exists(x => x.Name == signalName))
                    {
                        if (step.Retention.Minutes < 0 || 0.01 < step.Retention.Minutes)
                        {
                            ret = false;
                            string message = signalName + ":";
                            _logger.LogMessage(EAuditLevel.Error, string.Format(Resources.Message.ERROR_StartManualRunWithNot0, message));
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the name of the command's device, which is the name matched against
        /// SignalSettingsList. Non-command steps give an empty string.
        /// </summary>
        private string GetSignalName(IProgramStep step)
        {
            var stp = step as ICommandStep;
            if (stp == null)
            {
                return "";
            }
            return stp.Command.Device.Name;
        }

        /// <summary>
        /// Builds initial-keyed values from the symbols' current values, storing integer and double
        /// properties as doubles and every command as 1. Properties whose value is empty are
        /// skipped.
        /// </summary>
        private List<IPropertyValueInternal> CreatePropertyValuesFromCurrentSettings()
        {
            var ret = new List<IPropertyValueInternal>();

            foreach (var symbol in _symbols)
            {
                var ddkKeyWithUid = GetStrictDDKKey(symbol.DDKKey, true);

                if (symbol.Symbol is IIntProperty)
                {
                    var prop = symbol.Symbol as IIntProperty;

                    if (prop.Value != null && prop.Value.HasValue == false)
                        continue;

                    ret.Add(new PropertyValue<double>(ddkKeyWithUid, prop.Value.Value));
                }
                else if (symbol.Symbol is IDoubleProperty)
                {
                    var prop = symbol.Symbol as IDoubleProperty;

                    if (prop.Value != null && prop.Value.HasValue == false)
                        continue;

                    ret.Add(new PropertyValue<double>(ddkKeyWithUid, prop.Value.Value));
                }
                else if (symbol.Symbol is ICommand)
                {
                    ret.Add(new PropertyValue<int>(ddkKeyWithUid, 1));
                }
            }

            return ret;
        }

        private IPropertyValueInternal CreateManualAcqOnOffCommand(IProgramStep step, bool isAcqOn)
        {
            var commandStep = step as ICommandStep;

            if (_symbols.All(symbol => symbol.Symbol != commandStep.Command))
            {
                return null;
            }

            var splitted = GetStrictDDKKey(_symbols.First(symbol => symbol.Symbol == commandStep.Command).DDKKey, false).Split(_pathSeparator);

            splitted[splitted.Length - 1] = isAcqOn ? "AcqOn" : "AcqOff";

            var path = "";
            foreach (var one in splitted)
            {
                path += _pathSeparator + one;
            }
            path = path.Trim(_pathSeparator);


            // AcqOn is placed at 0 and AcqOff at the manual run time, so the acquisition spans the
            // whole manual run.
            var time = isAcqOn ? 0.0 : _manualRunTime;

            return new PropertyValue<int>(path, time, 1);
        }

        private bool IsAcqOnStep(IProgramStep step)
        {
            if (!(step is ICommandStep))
            {
                return false;
            }

            if ((step as ICommandStep).Command.Name != "AcqOn")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Matches on the ID suffix, so any ID ending in AcqOn or AcqOff counts.
        /// </summary>
        private bool IsAcqOnOffStep(IPropertyValueInternal step)
        {
            return step.ID.EndsWith("AcqOn") || step.ID.EndsWith("AcqOff");
        }

        /// <summary>
        /// Uses the latest AcqOff time. With no AcqOff step it uses the latest time of any step,
        /// and an empty step list then makes Max throw InvalidOperationException. For example,
        /// AcqOff steps at 5 and 12 give 12.
        /// </summary>
        private double GetDuration(List<IProgramStep> steps)
        {
            var list = steps.Where(step => step is ICommandStep).Cast<ICommandStep>().Where(step => step.Command.Name == "AcqOff");

            if (list.Count() == 0)
            {
                return steps.Max(step => step.Retention.Minutes);
            }

            return list.Max(step => step.Retention.Minutes);
        }

        /// <summary>
        /// Dispatches on the step kind. Steps whose property or command is not in _symbols, and
        /// step kinds other than assignment, command and ramp, give null. Ramp steps are always
        /// keyed as timed, whatever isInitial is.
        /// </summary>
        private IPropertyValueInternal ConvertToPropertyValues(IProgramStep step, bool isInitial)
        {
            if (step is IPropertyAssignmentStep)
            {
                var propertyStep = step as IPropertyAssignmentStep;
                if (_symbols.All(symbol => symbol.Symbol != propertyStep.Property))
                {
                    return null;
                }

                var ddkKey = _symbols.First(symbol => symbol.Symbol == propertyStep.Property).DDKKey;
                var path = GetStrictDDKKey(ddkKey, isInitial);
                return CreatePropertyValue(path, propertyStep, isInitial);
            }
            else if (step is ICommandStep)
            {
                var commandStep = step as ICommandStep;
                if (_symbols.All(symbol => symbol.Symbol != commandStep.Command))
                {
                    return null;
                }

                var ddkKey = _symbols.First(symbol => symbol.Symbol == commandStep.Command).DDKKey;
                var path = GetStrictDDKKey(ddkKey, isInitial);
                return CreateCommandValue(path, commandStep, isInitial);
            }
            else if (step is IRampStep)
            {
                var propertyStep = step as IRampStep;
                if (_symbols.All(symbol => symbol.Symbol != propertyStep.StartValue.Property))
                {
                    return null;
                }

                var property = _symbols.First(symbol => symbol.Symbol == propertyStep.StartValue.Property);
                if (property == null)
                {
                    return null;
                }

                return CreatePropertyValue(property.DDKKey, propertyStep);
            }

            return null;
        }

        private string GetStrictDDKKey(string ddkKey, bool isInitial)
        {
            var ddkKeyWithUid = new StringBuilder();
            ddkKeyWithUid.Append(_deviceSettings.UnitID);
            ddkKeyWithUid.Append(_deviceSettings.DeviceOrder);
            ddkKeyWithUid.Append(_pathSeparator);

            if (!isInitial)
            {
                ddkKeyWithUid.Append("@Time.");
            }

            ddkKeyWithUid.Append(ddkKey);

            return ddkKeyWithUid.ToString();
        }

        /// <summary>
        /// The property's declared type selects the value type. An empty value gives null so that
        /// the default can fill it in later, and timed values also carry the step time in minutes.
        /// </summary>
        private IPropertyValueInternal CreatePropertyValue(string path, IPropertyAssignmentStep propertyStep, bool isInitial)
        {
            if (propertyStep.Property is IIntProperty)
            {
                var intProperty = propertyStep.Value as IIntPropertyValue;
                if (intProperty.Value == null || intProperty.Value.HasValue == false)
                    return null;

                var pv = Convert.ToInt32(intProperty.Value.Value);
                if (!isInitial)
                {
                    return new PropertyValue<int>(path, propertyStep.Retention.Minutes, pv);
                }
                return new PropertyValue<int>(path, pv);
            }
            else if (propertyStep.Property is IDoubleProperty)
            {
                var doubleProperty = propertyStep.Value as IDoublePropertyValue;
                if (doubleProperty.Value == null || doubleProperty.Value.HasValue == false)
                    return null;

                var pv = doubleProperty.Value.Value;
                if (!isInitial)
                {
                    return new PropertyValue<double>(path, propertyStep.Retention.Minutes, pv);
                }
                return new PropertyValue<double>(path, pv);
            }
            else if (propertyStep.Property is IStringProperty)
            {
                var stringProperty = propertyStep.Value as IStringPropertyValue;
                if (stringProperty.Value == null)
                    return null;

                var pv = stringProperty.Value;
                if (!isInitial)
                {
                    return new PropertyValue<string>(path, propertyStep.Retention.Minutes, pv);
                }

                return new PropertyValue<string>(path, pv);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Only the ramp's start value is used, at the ramp step's time. A start value that is not
        /// a double, or that is empty, gives null.
        /// </summary>
        private IPropertyValueInternal CreatePropertyValue(string ddkKey, IRampStep rampStep)
        {
            var startValue = rampStep.StartValue as IDoublePropertyValue;

            if (startValue == null || startValue.Value == null || startValue.Value.HasValue == false)
                return null;

            var val = startValue.Value.Value;

            return new PropertyValue<double>(GetStrictDDKKey(ddkKey, false), rampStep.Retention.Minutes, val);
        }

        /// <summary>
        /// A command is recorded as value 1, with the step's time attached when it is timed.
        /// </summary>
        private IPropertyValueInternal CreateCommandValue(string path, ICommandStep commandStep, bool isInitial)
        {
            if (!isInitial)
            {
                return new PropertyValue<int>(path, commandStep.Retention.Minutes, 1);
            }

            return new PropertyValue<int>(path, 1);
        }

        /// <summary>
        /// Loads the XML and reads the runtime through the device-group runtime interface. The
        /// result stays 0 when the interface is not implemented, and the group ID is only traced.
        /// </summary>
        public double GetDeviceRuntime(string methodXML)
        {
            _processIF.SetMethodSettings(methodXML);

            double deviceRunTime = 0;
            var deviceGroupID = string.Empty;

            var processDeviceGroupRuntime = _processIF as IUCProcessDeviceGroupRuntime;
            if (processDeviceGroupRuntime != null)
            {
                processDeviceGroupRuntime.GetDeviceRuntime(out deviceRunTime, out deviceGroupID);
                _logger.Trace(string.Format("{0}'s deviceRunTime = {1}, deviceGroupID = {2}", _deviceSettings.ModelName, deviceRunTime, deviceGroupID));
            }

            return deviceRunTime;
        }

        /// <summary>
        /// Applies the runtime to whichever method is currently loaded in _processIF; no XML is set
        /// here.
        /// </summary>
        public void SetDeviceRuntime(double runTime)
        {
            var processDeviceGroupRuntime = _processIF as IUCProcessDeviceGroupRuntime;
            if (processDeviceGroupRuntime != null)
            {
                processDeviceGroupRuntime.SetDeviceRuntime(runTime);
                _logger.Trace(string.Format("set {0}'s deviceRunTime = {1}", _deviceSettings.ModelName, runTime));
            }
            else
            {
                _logger.Trace(string.Format("{0}'s processIF is null", _deviceSettings.ModelName));
            }
        }

        /// <summary>
        /// Reads trace info from the loaded method without setting any XML, and unlike
        /// GetAcquiaitionInfos it also covers Aux channels. It requires sampleEntry to already hold
        /// an entry at this device's DeviceOrder that has acquisition info for every channel name.
        /// </summary>
        public void UpdateTraceRunInfos(SampleEntry sampleEntry)
        {
            var chromflagesIF = _processIF as IUCProcessIFChromTrace;
            var spectrumFlagesIF = _processIF as IUCProcessIFUVSpectrumTrace;
            var auxFlagesIF = _processIF as IUCProcessIFAuxTrace;
            foreach (var channel in _channelDevices)
            {
                IUCTraceRunInfoBase runInfo;
                switch (channel.SignalType)
                {
                    case SignalType.Chromatogram:
                        IUCChromTraceRunInfo chromRunInfo;
                        chromflagesIF.GetChromTraceRunInfo(channel.TraceNum, out chromRunInfo);
                        runInfo = chromRunInfo;
                        break;
                    case SignalType.Spectrum:
                        IUCUVSpectrumTraceRunInfo spectrumRunInfo;
                        spectrumFlagesIF.GetUVSpectrumTraceRunInfo(channel.TraceNum, out spectrumRunInfo);
                        runInfo = spectrumRunInfo;
                        break;
                    case SignalType.Aux:
                        IUCAuxTraceRunInfo auxRunInfo;
                        auxFlagesIF.GetAuxTraceRunInfo(channel.TraceNum, out auxRunInfo);
                        runInfo = auxRunInfo;
                        break;
                    default:
                        runInfo = null;
                        break;
                }
                sampleEntry.SystemMethodInfo.DeviceMethodInfos[_deviceSettings.DeviceOrder].AcquisitionInfos[channel.Name].RunInfo = runInfo;
            }
        }

        /// <summary>
        /// A volume within EPSILON of zero counts as a blank run and passes, and so does any device
        /// without the autosampler interface. An empty methodXml falls back to the device's default
        /// method, which then replaces the loaded method.
        /// </summary>
        internal bool ValidateVolume(string methodXml, string vial, double volume, out string vialError, out string volumeError)
        {
            vialError = "";
            volumeError = "";

            if (Math.Abs(volume) < EPSILON)
            {
                _logger.LogMessage(EAuditLevel.Debug, "This injection is BlankRun. Validation is not necessary.");
                return true;
            }

            var af = _processIF as IUCProcessIFAutosampler;

            if (af == null)
            {
                _logger.LogMessage(EAuditLevel.Debug, "This device doesn't have a IRCProcessIFAutosampler interface.");
                return true;
            }

            bool valid = true;
            if (string.IsNullOrEmpty(methodXml))
            {
                _processIF.GetDefaultMethodSettings(out methodXml);
            }
            _processIF.SetMethodSettings(methodXml);

            //  InjectionVolume系 setメソッドは、開始時点のでの検査であり、現在のMethodを起点に検査を行わない。
            if (!af.ValidateVial("", vial, out vialError))
            {
                valid = false;
            }

            // Runs even after the vial check has failed, so both error outputs are filled in a
            // single call.
            if (!af.ValidateInjectionVolume("", volume, vial, out volumeError))
            {
                valid = false;
            }

            return valid;
        }
    }
}
