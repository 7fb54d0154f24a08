/*
 * Builds the per-device method data the driver attaches to each Chromeleon run context during
 * preflight, and records whether a run is a shutdown or preview-start run. UpdateRunType reads the
 * run's program steps and passes both flags to the SystemMethodInfo inside the RunContextData kept
 * in RunContext.CustomData. UpdateDeviceMethodInfo and UpdateDeviceMethodInfoIfNeed convert the
 * run context into property values and group them by key. Each group becomes a DeviceMethodInfo
 * through a converter the configuration creates, and the results are added to that same
 * SystemMethodInfo. A SystemMethodInfo that already holds data is left as it is.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    /// <summary>
    /// Holds no per-run state of its own; everything computed is stored on the run context's
    /// CustomData, so one instance can serve every sample.
    /// </summary>
    public class DriverMethodConverter
    {
        /// <summary>
        /// Source of per-key method converters, sequence process infos and possible injector IDs.
        /// </summary>
        IConfigMethodConverter _config;
        /// <summary>
        /// The driver's device symbol; its Name is what program steps are matched against to find
        /// this driver's own assignments and commands.
        /// </summary>
        DDKDeviceControlSymbol _ddkDeviceSymbols;
        DriverLogger _logger;
        /// <summary>
        /// Arguments are stored as given, without checks.
        /// </summary>
        public DriverMethodConverter(IConfigMethodConverter config, DDKDeviceControlSymbol ddkDeviceSymbols,DriverLogger logger)
        {
            _config = config;
            _ddkDeviceSymbols = ddkDeviceSymbols;
            _logger = logger;
        }
        /// <summary>
        /// 解析作業の各サンプルに、送信機器への送付メソッド情報を設定する.
        /// </summary>
        /// <remarks>Direct Injectがつかわれているとき、この処理は２回目以降は動作しない. </remarks>
        public void UpdateDeviceMethodInfo(ISequencePreflight targetDDKSequence)
        {
            // One factory is created per call and shared by every sample in the sequence.
            var factory = new DriverPropertyValueFactory(_ddkDeviceSymbols);

            foreach (var sample in targetDDKSequence.Samples)
            {
                UpdateDeviceMethodInfoBySample(sample, factory);
            }
        }

        public void UpdateDeviceMethodInfoIfNeed(ISamplePreflight samplePreflight)
        {
            IRunContext dataContext = samplePreflight.RunContext;
            // A sample with no run context is skipped silently.
            if (dataContext == null)
            {
                return;
            }
            RunContextData runContextData = dataContext.CustomData as RunContextData;
            // Only a context that has no RunContextData yet is filled here, so after UpdateRunType
            // or an earlier fill has attached one, this call does nothing.
            if (runContextData == null)
            {
                var factory = new DriverPropertyValueFactory(_ddkDeviceSymbols);
                UpdateDeviceMethodInfoBySample(samplePreflight, factory);
            }
        }
        void UpdateDeviceMethodInfoBySample(ISamplePreflight samplePreflight, DriverPropertyValueFactory factory)
        {
            IRunContext dataContext = samplePreflight.RunContext;
            RunContextData runContextData = dataContext.CustomData as RunContextData;
            // The RunContextData is created and attached on first use so that later calls on the
            // same context find it in CustomData.
            if (runContextData == null)
            {
                runContextData = new RunContextData();
                samplePreflight.RunContext.CustomData = runContextData;
            }

            SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo;
            // Data already present means the context was filled before; returning here keeps a
            // second call from adding the same methods twice.
            if (!systemMethodInfo.IsEmpty())
            {
                return;
            }
            
            // The choice of conversion depends on flags already stored on SystemMethodInfo, such
            // as those UpdateRunType passes to UpdateRunFlags.
            bool isPreviewStart = systemMethodInfo.PreviewStart;
            List<IPropertyValueInternal> values =
                isPreviewStart ?
                factory.ConvertRunContextForPreviewStart(dataContext) :
                factory.ConvertRunContext(dataContext);

            // Each entry in the result stands for one key's group of values, in the order the
            // grouping returns its keys.
            List<DeviceMethodInfo> ddkMethodInfos = ConvertToMethodInfos(values);
            foreach (var method in ddkMethodInfos)
            {
                systemMethodInfo.AddMethodInfoIfNeed(method);
            }

        }
        /// <summary>
        /// 独自のOverwrap型を、Engine向けのOverwrap型に変換する.
        /// </summary>
        MethodOverlapModes ConvertForEngine(EMethodOverlap converterOverlap)
        {
            switch (converterOverlap)
            {
                case EMethodOverlap.Enabled:
                    return MethodOverlapModes.Enabled;
                case EMethodOverlap.Disabled:
                    return MethodOverlapModes.Disabled;
                // Any overlap value not listed here maps to None.
                default:
                    return MethodOverlapModes.None;
            }
        }

        List<DeviceMethodInfo> ConvertToMethodInfos(List<IPropertyValueInternal> values)
        {
            List<DeviceMethodInfo> onePPRunMethods = new List<DeviceMethodInfo>();
            // Splits the flat value list into groups by key, so each group is converted
            // separately.
            ClassifiedPropertyValues classifiedPropertyValues = new ClassifiedPropertyValues(values);

            // Fetched once and searched for every key below.
            List<SequenceProcessInfo> sequenceProcess = _config.GetSequenceProcessInfos();

            // A single acquisition-flags factory is shared by every key's MethodValues.
            IAcqFlagsFactory acqFlagsFactory = new AcquisitionFlagsFactory(_config, _ddkDeviceSymbols);

            foreach (var oneKey in classifiedPropertyValues.GetKeys())
            {
                List<IPropertyValueInternal> subValues = classifiedPropertyValues.GetPropertyValues(oneKey);
                IMethodConverter singleMethodConverter = _config.CreateMethodConverter(oneKey);
                // Keys the configuration has no converter for produce no method info.
                if (singleMethodConverter == null)
                {
                    continue;
                }

                MethodValues methodValue = new MethodValues(subValues, singleMethodConverter, acqFlagsFactory, _logger);
                // A group whose values fail validation is dropped instead of being sent on.
                if (!methodValue.IsValid())
                {
                    continue;
                }
                // The first configured entry that claims this key wins if more than one does.
                SequenceProcessInfo sequenceInfo = sequenceProcess.FirstOrDefault(one => one.IsThis(oneKey));

                //EI etc return null.
                if (sequenceInfo == null)
                {
                    // Keys without a configured entry get a default entry with both flags false,
                    // so every method info still carries a sequence info.
                    sequenceInfo = new SequenceProcessInfo(
                        oneKey,
                        false,
                        false);
                }

                // get available sub injector from target.
                List<string> possibleInjectorIDs = _config.GetPossibleInjectorID(oneKey);
                DeviceMethodInfo build = new DeviceMethodInfo(
                        oneKey,
                        sequenceInfo,
                        methodValue,
                        possibleInjectorIDs);

                onePPRunMethods.Add(build);

            }

            // May be empty when no key had both a converter and valid values.
            return onePPRunMethods;
        }

        /// <summary>
        /// RunDataに対するRunTypeの求め方でいい.
        /// IRunDataからIRunContextを求める方法はない.
        ///(Chromeleon7.5のIPreflightEventにはIRunContextが有るので、そちらで確認すること).
        /// </summary>
        public void UpdateRunType(PreflightEventArgs args)
        {
            RunContextData runContextData = args.RunContext.CustomData as RunContextData;
            if (runContextData == null)
            {
                runContextData = new RunContextData();
                args.RunContext.CustomData = runContextData;
            }

            // Guarantees a SystemMethodInfo exists before the flags are written, even when
            // CustomData was just created or was filled without one.
            if (runContextData.SystemMethodInfo == null)
            {
                runContextData.SystemMethodInfo = new SystemMethodInfo();
            }
            SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo;

            bool isShutdown = IsShutdownRun(args.RunContext);

            bool isPreviewStart = IsPreviewStart(args.RunContext);
            systemMethodInfo.UpdateRunFlags(isShutdown, isPreviewStart);
        }
        bool IsShutdownRun(IRunContext runContext)
        {
            // Only property-assignment steps are checked; a program with none of them is never
            // treated as a shutdown run.
            IEnumerable<IPropertyAssignmentStep> properties = runContext.ProgramSteps.OfType<IPropertyAssignmentStep>();

            return properties.Any(property =>
            {
                // Only an integer IsShutdown assignment on this driver's own device counts. A
                // value of 1 marks a shutdown run, and any other value does not.
                if (property.Property.Name == CMSystemProperty.GetSystemPropertyName(ECMSystemProperty.IsShutdown) &&
                    property.Property.Device.Name == _ddkDeviceSymbols.Name
                    &&
                    property.Value is IIntPropertyValue
                    )
                {
                    return ((IIntPropertyValue)property.Value).Value == 1;
                }
                return false;
            });
        }
        bool IsPreviewStart(IRunContext runContext)
        {
            IProgramSteps steps = runContext.ProgramSteps;
            IEnumerable<ICommandStep> commandSteps = steps.OfType<ICommandStep>();

            // Keeps the commands sent either to this driver's device or to a device it owns.
            IEnumerable<ICommandStep> selectedCommandStep = commandSteps
                    .Where(one =>
                    {
                        return one.Command.Device.Name == _ddkDeviceSymbols.Name ||
                                (one.Command.Device.Owner != null && one.Command.Device.Owner.Name == _ddkDeviceSymbols.Name);
                    });
            // True only if at least one such command exists and every one of them is AcqOn. For
            // example AcqOn, AcqOn gives true; AcqOn, Autozero gives false; no selected commands
            // gives false.
            bool selectedCommandNoAcqOn =
                ((0 < selectedCommandStep.Count()) &&
                (selectedCommandStep.FirstOrDefault(one =>
                {
                    bool result = one.Command.Name != "AcqOn";
                    return result;
                }) == null));

            // A run counts as preview start only when it is manual, a pre-execution check and not
            // a sample; in every other case the result is false whatever the commands are.
            if (runContext.IsManual && runContext.IsPreExecCheck && !runContext.IsSample)
            {
                return selectedCommandNoAcqOn;
            }
            return false;
        }
    }
}
