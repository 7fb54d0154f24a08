/*
 * Turns Chromeleon run program steps into keyed property values, validates them, builds a method
 * XML from them and reports per-channel acquisition settings. The constructor parses the DDK
 * configuration and creates one process interface preloaded with default method settings, which
 * the converter and validator then share. Validation and method building both go through the same
 * conversion: ConvertToPropertyValues for normal runs and ConvertToPropertyValuesForManualRun for
 * manual runs. Every property key is the symbol's DDK key prefixed with module ID and device
 * order. Method settings held by the shared interface are overwritten by CheckMethodXml and
 * GetAcquiaitionInfos.
 */
namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.ProcessInterfaces;
    using Dionex.Chromeleon.Symbols;
    using Calvetix.ChromeleonDriver.AbstructInstrument;
    using Calvetix.ChromeleonDriver.CMDriver;
    using Calvetix.ChromeleonDriver.DataConverter;
    using Calvetix.ChromeleonDriver.DataValidator;
    using Calvetix.ChromeleonDriver.Infrastructure;
    using Calvetix.ChromeleonDriver.PDA.CustomConverters;
    using IPropertyValue = Calvetix.ChromeleonDriver.DataConverter.IPropertyValue;

    /// <summary>
    /// PDAVWD関わりCM処理専用クラス
    /// </summary>
    internal class PDACMProcess
    {
        /// <summary>
        /// Chromeleon計装ログ出力用
        /// </summary>
        private readonly DriverLogger _logger;

        /// <summary>
        /// Chromeleon DDK config情報
        /// </summary>
        private readonly DDKConfig _ddkConfig;

        /// <summary>
        /// Module ID
        /// </summary>
        private readonly ModuleUniqueID _uid;

        /// <summary>
        /// 計装RapidControl連携用
        /// </summary>
        private readonly IUCProcessIFMethod _processIF;

        /// <summary>
        /// Chromeleon symbols
        /// </summary>
        private readonly List<ICMProperty> _symbols;

        /// <summary>
        /// Chromeleonのチャンネル定義
        /// </summary>
        private readonly List<ICMChannel> _channelDevices;

        /// <summary>
        /// Chromeleon→計装 変換器
        /// </summary>
        private readonly MethodConverter _converter;

        /// <summary>
        /// Checks converted property values using rules from a validator factory built on the same
        /// map file the converter reads, and works through the same shared process interface.
        /// </summary>
        private readonly MethodValidator _validator;

        /// <summary>
        /// パスセパレーター
        /// </summary>
        private static readonly char _pathSeparator = '.';

        /// <summary>
        /// Manual Run時に入力されるRun.Timeのデフォルト値
        /// </summary>
        private static readonly double _manualRunTime = 600;

        /// <summary>
        /// フルパス生成用フォーマット
        /// </summary>
        private static readonly string fullPathFormat = "{0}{1}.{2}";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instrumentName">計装名</param>
        /// <param name="configuration">システム→デバイスで設定するDDK Configuration</param>
        /// <param name="logger">CM用Internal Tracing Log出力クラス</param>
        /// <param name="channelDevices">CMコンポーネント配下のチャンネル定義</param>
        /// <param name="symbols">CM Symbol定義</param>
        public PDACMProcess(string instrumentName, string configuration, DriverLogger logger, List<ICMChannel> channelDevices, List<ICMProperty> symbols)
        {
            this._logger = logger;
            this._ddkConfig = new DDKConfig(configuration);
            // The unique ID uses the same module ID and device order that GetStrictDDKKey puts in
            // front of every key, so validator and converter calls line up with the generated
            // paths.
            this._uid = new ModuleUniqueID(this._ddkConfig.DeviceSettings.ModuleID, this._ddkConfig.DeviceSettings.DeviceOrder);
            this._channelDevices = channelDevices;
            this._symbols = symbols;
            // The process interface has to exist before the converter and validator are created,
            // because both receive it.
            this._processIF = CreateProcessIF(this._ddkConfig);
            this._converter = CreateMethodConverter(instrumentName, this._processIF);
            this._validator = CreateMethodValidator(instrumentName, this._processIF);
        }

        private IUCProcessIFMethod CreateProcessIF(DDKConfig ddkConfig)
        {
            var cbmConfig = ddkConfig.DeviceSettings.CBMConfiguration;
            // An empty CBM configuration is logged as an error and no process interface is
            // created.
            if (string.IsNullOrEmpty(cbmConfig))
            {
                this._logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InvalidDDKConfig);
                return null;
            }
            var factory = new RCCreator(ddkConfig.PackageKey);
            var processIF = factory.CreateProcessIF(ddkConfig.DeviceSettings.ModuleID) as IUCProcessIFMethod;
            // Configuration settings are applied first. Then the interface's default method is
            // read back and loaded, so it starts from a complete baseline method before later
            // calls replace its settings.
            processIF.SetConfigSettings(cbmConfig);
            string defaultMethod;
            processIF.GetDefaultMethodSettings(out defaultMethod);
            processIF.SetMethodSettings(defaultMethod);
            return processIF;
        }

        private MethodConverter CreateMethodConverter(string instrumentName, IUCProcessIFMethod processIF)
        {
            // The converter and validator factories read the same property map file name, so
            // conversion and validation resolve the same properties.
            var converterFactory = new PDAConverterFactory(instrumentName, "MethodPropertyMap.xml");
            IKeyValueUpdator keyValueUpdator = new DefaultKeyValueUpdator();
            IIDResolverKeyValue resolver = new PDAIDResolverKeyValue(instrumentName);
            return new MethodConverter(processIF, converterFactory, resolver, keyValueUpdator, (IPropertyValueFactoryRC)null);
        }

        private MethodValidator CreateMethodValidator(string instrumentName, IUCProcessIFMethod processIF)
        {
            var validatorFactory = new PDAValidatorFactory(instrumentName, "MethodPropertyMap.xml");
            return new MethodValidator(processIF, validatorFactory);
        }

        /// <summary>
        /// Validate program steps.
        /// </summary>
        /// <param name="runContext">InstrumentのRunビューにあるContext</param>
        /// <param name="isManualRun">true: マニュアルRun時、false: 通常のRun時</param>
        /// <returns>Validate結果</returns>
        public bool CheckProgramSteps(IRunContext runContext, bool isManualRun)
        {
            // For a manual run, the AcqOn retention check runs before any conversion. Property
            // values are then built from current symbol settings rather than from timed steps.
            if (isManualRun)
            {
                // The manual retention check logs errors, and validation stops when it fails.
                if (!CheckConvertToPropertyValuesForManualRun(runContext))
                {
                    return false;
                }
            }
            var values = isManualRun ? ConvertToPropertyValuesForManualRun(runContext) : ConvertToPropertyValues(runContext);
            // Validation works on exactly the values that ConvertStepToMethod would turn into XML
            // for the same run mode.
            OverallValidateResult result = this._validator.Validate(this._uid, values);

            // Errors are logged as warnings before the overall result is returned.
            Output(result);

            return result.IsOK();
        }


        /// <summary>
        /// Method XMLをValidateする
        /// </summary>
        /// <returns>結果</returns>
        public bool CheckMethodXml(string methodXml)
        {
            // Replaces the settings held by the shared process interface, then validates the whole
            // method through that interface.
            this._processIF.SetMethodSettings(methodXml);
            return this._processIF.ValidateEntireMethod();
        }

        /// <summary>
        /// 結果出力
        /// </summary>
        /// <param name="result">checkMethod結果</param>
        private void Output(OverallValidateResult result)
        {
            // Each error result maps its DDK property IDs to readable symbol paths, then expands
            // into one or more messages.
            var messageList = result.GetErrorResultList().SelectMany(item =>
            {
                var symbolNamelist = item.DDKPropertyIDs.Select(id => CreateSymbolFullPath(id)).ToList();
                var messages = item.GetErrorMessageList(symbolNamelist);
                return messages;
            });
            foreach (var message in messageList)
            {
                this._logger.LogMessage(EAuditLevel.Warning, message);
            }
        }

        /// <summary>
        /// DDKキー(絶対パスではないStrictDDKKey)から、Chromeleon側が持つフルパスを生成する。
        /// </summary>
        private string CreateSymbolFullPath(string ddkKey)
        {
            // IDs from validation are strict keys, so each symbol's DDK key is made strict before
            // the comparison.
            var exist = this._symbols.Exists(symbol => GetStrictDDKKey(symbol.DDKKey) == ddkKey);
            // A key with no matching symbol is returned unchanged as its own display name.
            if (!exist) { return ddkKey; }

            var path = new List<string>();
            var item = this._symbols.First(symbol => GetStrictDDKKey(symbol.DDKKey) == ddkKey).Symbol;
            path.Add(item.Name);
            // Walks up the owner chain, stopping at an unnamed owner or right after adding the
            // configured device name, so the path is rooted at the device. For example, symbol
            // "Wavelength" owned by "UV_VIS_1", owned by device "PDA", gives
            // "PDA.UV_VIS_1.Wavelength".
            while (item.Owner != null)
            {
                item = item.Owner;

                if (string.IsNullOrEmpty(item.Name)) { break; }

                path.Add(item.Name);

                if (item.Name == this._ddkConfig.DeviceSettings.DeviceName) { break; }
            }

            var fullPath = "";
            // Names were collected leaf-first, so they are reversed. Each one is prefixed with the
            // separator, and the leading one is trimmed off.
            path.Reverse();
            foreach (var unitPath in path)
            {
                fullPath += _pathSeparator + unitPath;
            }

            fullPath = fullPath.Trim(_pathSeparator);

            return fullPath;
        }

        /// <summary>
        /// Method操作
        /// </summary>
        /// <param name="runContext">InstrumentのRunビューにあるContext</param>
        /// <param name="isManual">true: マニュアルRun時、false: 通常のRun時</param>
        /// <returns>Method情報</returns>
        public MethodInfo GetMethodInfo(IRunContext runContext, bool isManual)
        {

            var methodXml = ConvertStepToMethod(runContext, isManual);

            // Methodキー
            var methodKeyMethod = new Dictionary<int, string>();
            // The whole method XML is stored under key 0.
            methodKeyMethod.Add(0, methodXml);

            // Acq情報
            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();
            // Acquisition flags come from the program's AcqOn steps. Trace info comes from the
            // interface after the new XML is loaded, so this order matters.
            var acqFlags = this.CreateAcquisitionFlags(steps);
            var acqinfos = this.GetAcquiaitionInfos(methodXml, acqFlags);

            return new MethodInfo(false, methodKeyMethod, acqinfos);
        }

        /// <summary>
        /// 設定条件からAcq情報作成
        /// </summary>
        private Dictionary<string, bool> CreateAcquisitionFlags(List<IProgramStep> steps)
        {

            // A channel is flagged when any AcqOn command step has a command owner whose name
            // equals the channel name. Dictionary.Add throws on duplicate channel names.
            var commandSteps = (from step in steps where step is ICommandStep select step).Cast<ICommandStep>();
            var acqOnSteps = (from step in commandSteps where step.Command.Name == "AcqOn" select step).Cast<ICommandStep>();

            var dict = new Dictionary<string, bool>();
            foreach (var channel in this._channelDevices)
            {
                dict.Add(channel.Name, acqOnSteps.Any(step => step.Command.Owner.Name == channel.Name));
            }
            return dict;
        }

        private Dictionary<string, AcquisitionInfo> GetAcquiaitionInfos(string methodXml, Dictionary<string, bool> flags)
        {

            // Loads the XML just built into the shared interface, so the trace queries below
            // describe this method and not settings left by an earlier call.
            this._processIF.SetMethodSettings(methodXml);

            var channelSettings = new Dictionary<string, AcquisitionInfo>();

            // The same process interface object is queried through two optional trace interfaces.
            var chromTrace = this._processIF as IUCProcessIFChromTrace;
            var spectrumTrace = this._processIF as IUCProcessIFUVSpectrumTrace;

            foreach (var channel in this._channelDevices)
            {
                IUCTraceRunInfoBase traceinfo = null;
                // Chromatogram channels get chromatogram trace info and spectrum channels get UV
                // spectrum trace info. Any other signal type keeps a null trace info.
                if (channel.SignalType == SignalType.Chromatogram)
                {
                    IUCChromTraceRunInfo chromaInfo;
                    chromTrace.GetChromTraceRunInfo(channel.TraceNum, out chromaInfo);
                    traceinfo = chromaInfo;
                }
                else if (channel.SignalType == SignalType.Spectrum)
                {
                    IUCUVSpectrumTraceRunInfo spectrumInfo;
                    spectrumTrace.GetUVSpectrumTraceRunInfo(channel.TraceNum, out spectrumInfo);
                    traceinfo = spectrumInfo;
                }
                // The flag lookup always finds the channel, because CreateAcquisitionFlags builds
                // its keys from the same channel list.
                channelSettings.Add(channel.Name, new AcquisitionInfo(flags[channel.Name], traceinfo));

            }
            return channelSettings;
        }

        /// <summary>
        /// RunContext ProgramSteps(Chromeleon)→XML(RC)に変換
        /// </summary>
        /// <param name="runContext">InstrumentのRunビューにあるContext</param>
        /// <returns>RC Method XML</returns>
        private string ConvertStepToMethod(IRunContext runContext, bool isManual)
        {
            // Uses the same conversion as CheckProgramSteps, so the XML matches what was
            // validated.
            var values = isManual ? ConvertToPropertyValuesForManualRun(runContext) : ConvertToPropertyValues(runContext);

            string methodXml;
            this._converter.ConvertAndCreate(this._uid, values, out methodXml);
            return methodXml;
        }

        /// <summary>
        /// RunContext ProgramSteps(Chromeleon)→IPropertyValue(プロパティ情報)に変換。
        /// </summary>
        /// <param name="runContext">InstrumentのRunビューにあるContext</param>
        /// <returns>プロパティ情報</returns>
        private List<IPropertyValue> ConvertToPropertyValues(IRunContext runContext)
        {
            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

            var list = new List<IPropertyValue>();
            // Leading steps stay untimed until the first AcqOn or the first positive retention,
            // and the flag never returns to true. The AcqOn step itself is already timed. For
            // example, Wavelength at 0, AcqOn at 0 and AcqOff at 5 give an untimed Wavelength,
            // AcqOn timed at 0 and AcqOff timed at 5.
            var isInitial = true;
            foreach (var step in steps)
            {
                if (isInitial)
                {
                    if (IsAcqOnStep(step))
                    {
                        isInitial = false;
                    }

                    if (0 < step.Retention.Minutes)
                    {
                        isInitial = false;
                    }
                }

                list.Add(ConvertToPropertyValues(step, isInitial));
            }

            // The run stage duration is added as a separate untimed property after all steps.
            var duration = GetDuration(steps);
            list.Add(new PropertyValue<double>(DDKtoRC_PDAAcquisitionStopTime.RunStageDurationID, duration));
            // Steps whose property or command has no matching symbol converted to null and are
            // dropped here.
            return list.Where(step => step != null).ToList();
        }

        /// <summary>
        /// Manual runの場合
        /// </summary>
        private List<IPropertyValue> ConvertToPropertyValuesForManualRun(IRunContext runContext)
        {
            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

            // Manual runs start from current symbol values. Any AcqOn or AcqOff command entries
            // are removed, so acquisition starts only from the program's AcqOn steps.
            var list = CreatePropertyValuesFromCurrentSettings()
                        .Where(step => !IsAcqOnOffStep(step))
                        .ToList();
            foreach (var step in steps)
            {
                // Each AcqOn step becomes an untimed AcqOn command paired with an AcqOff command
                // timed at the manual run time.
                if (IsAcqOnStep(step))
                {
                    list.Add(ConvertToPropertyValues(step, true));
                    list.Add(CreateManualAcqOffCommand(step));
                }
            }

            // The stage duration is fixed for manual runs instead of being taken from step
            // retentions.
            list.Add(new PropertyValue<double>(DDKtoRC_PDAAcquisitionStopTime.RunStageDurationID, _manualRunTime));

            return list.Where(step => step != null).ToList();
        }

        private bool CheckConvertToPropertyValuesForManualRun(IRunContext runContext)
        {
            var steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

            var hasValid = true;
            // Every AcqOn step is checked and each failure is logged, not just the first one. For
            // example, an AcqOn at 0.5 fails and its device name is reported.
            foreach (var step in steps)
            {
                if (IsAcqOnStep(step))
                {
                    if (step.Retention.Minutes < 0 || 0.01 < step.Retention.Minutes) // 0.01=マニュアルランのRun時に、指定したRetTimeの許容誤差調査（任意の値）。
                    {
                        var name = GetSignalName(step);
                        hasValid = false;
                        this._logger.LogMessage(EAuditLevel.Error, string.Format(Resources.Message.ERROR_StartManualRunWithNot0, name));
                    }
                }
            }

            return hasValid;
        }

        private string GetSignalName(IProgramStep step)
        {
            // Non-command steps yield an empty name. Command steps yield the device name followed
            // by a colon.
            var cs = step as ICommandStep;
            if (cs == null)
            {
                return "";
            }
            string device = cs.Command.Device.Name;

            var name = string.Format("{0}:", device);

            return name;
        }

        private List<IPropertyValue> CreatePropertyValuesFromCurrentSettings()
        {
            var list = new List<IPropertyValue>();
            foreach (var symbol in this._symbols)
            {
                var path = GetStrictDDKKey(symbol.DDKKey);
                // Integer values are converted to double. Null int or double values are skipped.
                // Every command symbol is included as an untimed value of 1.
                if (symbol.Symbol is IIntProperty)
                {
                    var intType = symbol.Symbol as IIntProperty;
                    if (intType == null || intType.Value == null)
                    {
                        continue;
                    }
                    list.Add(new PropertyValue<double>(path, System.Convert.ToDouble(intType.Value)));
                }
                else if (symbol.Symbol is IDoubleProperty)
                {
                    var doubleType = symbol.Symbol as IDoubleProperty;
                    if (doubleType == null || doubleType.Value == null)
                    {
                        continue;
                    }
                    list.Add(new PropertyValue<double>(path, doubleType.Value.Value));
                }
                else if (symbol.Symbol is ICommand)
                {
                    list.Add(new PropertyValue<int>(path, 1));
                }
            }
            return list;
        }

        private IPropertyValue CreateManualAcqOffCommand(IProgramStep step)
        {
            var commandStep = step as ICommandStep;
            // Returns null when the command has no matching symbol, and the caller drops it.
            if (this._symbols.All(symbol => symbol.Symbol != commandStep.Command))
            {
                return null;
            }
            var path = GetStrictDDKKey(this._symbols.First(symbol => symbol.Symbol == commandStep.Command).DDKKey);
            var paths = path.Split(_pathSeparator);
            // Replaces the last key segment. For example, "M2.UV_VIS_1.AcqOn" becomes
            // "M2.UV_VIS_1.AcqOff", sent with value 1 at the manual run time.
            paths[paths.Length - 1] = "AcqOff";
            var newPath = "";
            foreach (var unitPath in paths)
            {
                newPath += _pathSeparator + unitPath;
            }

            newPath = newPath.Trim(_pathSeparator);

            return new PropertyValue<int>(newPath, _manualRunTime, 1);
        }

        private bool IsAcqOnStep(IProgramStep step)
        {
            if (!(step is ICommandStep))
            {
                return false;
            }
            var cstep = step as ICommandStep;
            if (cstep.Command.Name != "AcqOn") { return false; }

            return true;
        }

        private bool IsAcqOnOffStep(IPropertyValue step)
        {
            // Matches by ID suffix only, so any key ending in AcqOn or AcqOff counts.
            return step.ID.EndsWith("AcqOn") || step.ID.EndsWith("AcqOff");
        }

        private double GetDuration(List<IProgramStep> steps)
        {
            // The duration is the latest AcqOff retention if there is one. Otherwise it is the
            // latest retention of any step. For example, AcqOff steps at 5 and 8 give 8. Max
            // throws InvalidOperationException when the step list is empty.
            var commandSteps = from step in steps where step is ICommandStep select step;
            var acqOffSteps = from step in commandSteps.Cast<ICommandStep>() where step.Command.Name == "AcqOff" select step;

            if (acqOffSteps.Count() != 0)
            {
                return acqOffSteps.Max(step => step.Retention.Minutes);
            }

            return steps.Max(step => step.Retention.Minutes);
        }

        /// <summary>
        /// The step's property or command is matched to a symbol by reference. Step types other
        /// than property and command steps, and unmatched steps, return null.
        /// </summary>
        private IPropertyValue ConvertToPropertyValues(IProgramStep step, bool isInitial)
        {
            string path;

            // PropertyAssignmentStep
            if (step is IPropertyAssignmentStep)
            {
                var propertyStep = step as IPropertyAssignmentStep;

                if (this._symbols.All(symbol => symbol.Symbol != propertyStep.Property))
                {
                    return null;
                }
                path = GetStrictDDKKey(this._symbols.First(symbol => symbol.Symbol == propertyStep.Property).DDKKey);

                return CreatePropertyValue(path, propertyStep, isInitial);
            }

            // CommandStep
            if (step is ICommandStep)
            {
                var commandStep = step as ICommandStep;
                if (this._symbols.All(symbol => symbol.Symbol != commandStep.Command))
                {
                    return null;
                }

                path = GetStrictDDKKey(this._symbols.First(symbol => symbol.Symbol == commandStep.Command).DDKKey);

                return CreateCommandValue(path, commandStep, isInitial);
            }

            return null;
        }

        private string GetStrictDDKKey(string ddkKey)
        {
            return string.Format(fullPathFormat, this._ddkConfig.DeviceSettings.ModuleID, this._ddkConfig.DeviceSettings.DeviceOrder, ddkKey);
        }

        /// <summary>
        /// Only int and double properties are converted, and a null value returns null. Initial
        /// steps give an untimed value; later steps are timed at the step's retention.
        /// </summary>
        private IPropertyValue CreatePropertyValue(string path, IPropertyAssignmentStep propertyStep, bool isInitial)
        {
            double value;
            if (propertyStep.Property is IIntProperty)
            {
                var intType = propertyStep.Value as IIntPropertyValue;
                if (intType.Value == null)
                {
                    return null;
                }
                value = System.Convert.ToDouble(intType.Value);
            }
            else if (propertyStep.Property is IDoubleProperty)
            {
                var doubleType = propertyStep.Value as IDoublePropertyValue;
                if (doubleType.Value == null)
                {
                    return null;
                }
                value = doubleType.Value.Value;
            }
            else
            {
                return null;
            }

            if (isInitial)
            {
                return new PropertyValue<double>(path, value);
            }
            else
            {
                return new PropertyValue<double>(path, propertyStep.Retention.Minutes, value);
            }
        }

        private IPropertyValue CreateCommandValue(string path, ICommandStep commandStep, bool isInitial)
        {
            // Command steps always carry the value 1. Initial steps are untimed, and later ones
            // are timed at the step's retention.
            if (isInitial) { return new PropertyValue<int>(path, 1); }
            return new PropertyValue<int>(path, commandStep.Retention.Minutes, 1);
        }
    }
}
