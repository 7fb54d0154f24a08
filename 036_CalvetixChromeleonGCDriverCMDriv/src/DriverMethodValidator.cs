/*
 * Checks a run's program before download and reports problems through a logging and audit object
 * tied to the root device. ValidateScript is the entry point. It skips semantic checks, runs
 * without RunContextData or SystemMethodInfo, and manual runs without preview start. It then runs
 * CanDownloadCheck, converts the run context into property values and groups them by key. For each
 * key that has a validator, it validates the values and the device method XML. If the
 * SystemMethodInfo has no device method info for a key, one is built from the converted values and
 * stored on it. Results are output back to this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    public class DriverMethodValidator : IValidationResultDisplay
    {
        DDKDeviceControlSymbol _ddkDeviceSymbols;
        IConfigMethodValidator _config;
        LoggingAndSystemAudit _loggingAndSystemAudit;
        DriverLogger _logger;
        
        public DriverMethodValidator(IConfigMethodValidator config, DDKDeviceControlSymbol ddkDeviceSymbols, DriverLogger logger)
        {
            _ddkDeviceSymbols = ddkDeviceSymbols;
            _config = config;
            // The same audit object carries the baseline-monitoring errors and the warnings from
            // OutputOneError.
            _loggingAndSystemAudit = new LoggingAndSystemAudit(logger, ddkDeviceSymbols.RootDevice);
            _logger = logger;
        }

        /// <summary>
        /// The identifier ties a validation message to one property: key, parent key and logical
        /// device ID come from the symbol's DDK key, and ramp steps get Ramp while all other steps
        /// get Initial.
        /// </summary>
        private PropertyValueId CreateID(ICMSymbol cmProperty, IProgramStep step)
        {
            string key;
            string parentKey;
            string logicalDeviceID;
            cmProperty.ID.GetDDKKey(out key, out parentKey, out logicalDeviceID);
            
            EPropertyValueType propertyValueType;
            if (cmProperty.ID.IsDDKRampStep()) propertyValueType = EPropertyValueType.Ramp;
            else propertyValueType = EPropertyValueType.Initial;

            return new PropertyValueId(propertyValueType, cmProperty.ID.UCIfID, key, parentKey, logicalDeviceID);

        }

        /// <summary>
        /// Assignment steps yield their property and command steps their command; any other step
        /// kind yields null, which CanDownloadCheck skips.
        /// </summary>
        private ISymbol GetSymbol(IProgramStep programStep)
        {
            IPropertyAssignmentStep property = programStep as IPropertyAssignmentStep;
            if (property != null)
                return property.Property;
            ICommandStep command = programStep as ICommandStep;
            if (command != null)
                return command.Command;
            
            return null;
        }

        /// <summary>
        /// Each AcqOn command is on a device; when that device is a known channel, the command must
        /// sit within 0.01 minutes of the start, or an error is logged.
        /// </summary>
        private void BaselineMonitoringCheck(IRunContext runContext)
        {
            IEnumerable<ICommandStep> acqOnCommands = runContext.ProgramSteps.OfType<ICommandStep>().Where(command => command.Command.Name == "AcqOn");

            foreach (var oneCommand in acqOnCommands)
            {
                var deviceName = oneCommand.Command.Device.Name;
                if (! _ddkDeviceSymbols.ExistChannel(deviceName)) continue;
                // The window is 0 to 0.01 inclusive, so AcqOn at 0.005 passes, while 0.5 or -0.1
                // is reported.
                if (0 <= oneCommand.Retention.Minutes && oneCommand.Retention.Minutes <= 0.01) continue;

                string errorDeviceName = string.Format("{0}:", deviceName);
                _loggingAndSystemAudit.Execute(EAuditLevel.Error, string.Format(Messages.ERROR_StartManualRunWithNotZero, errorDeviceName));
            }
        }

        public void CanDownloadCheck(IRunContext runContext, bool isPreviewStart)
        {
            IProgramSteps programSteps = runContext.ProgramSteps;
            // Only pre-exec, standalone, manual, ready-check and sample contexts are checked; any
            // other context returns with nothing reported.
            if (!(runContext.IsPreExecCheck || runContext.IsStandAlone || runContext.IsManual || runContext.IsReadyCheck || runContext.IsSample))
                return;

            if (isPreviewStart)
            {
                BaselineMonitoringCheck(runContext);
            }

            List<ValidationResultElement> validationResults = new List<ValidationResultElement>();
            foreach (var programStep in programSteps)
            {
                ISymbol symbol = GetSymbol(programStep);
                if (symbol == null) continue;
                if (symbol.Name == "Sharable") continue;
                // Steps whose symbol maps to a method step are accepted.
                ICMSymbol cmSymbol = _ddkDeviceSymbols.GetProperty<ICMSymbol>(symbol);
                if (cmSymbol != null && cmSymbol.ID.IsMethodStep())
                    continue;
                
                // A step whose symbol has no mapping gets its own warning at once, not a
                // validation element.
                if (cmSymbol == null)
                {
                    OutputOneError(string.Format(Messages.ERROR_InvalidStep, symbol.Name));
                    continue;
                }

                // Any other mapped step is not allowed in the script and becomes one error
                // element.
                ValidationResultElement element = new ValidationResultElement("CanDownloadCheck");
                var id = CreateID(cmSymbol, programStep);

                double retentionTimeMinutes = programStep.Retention.Minutes;
                // A retention within 1e-6 of zero, or one flagged Initial, gets the plain message.
                // Otherwise the time is formatted in, e.g. 2.5 minutes, and the literal "{0}" is
                // passed as an argument so a placeholder can remain in the text.
                string errorMessage = (Math.Abs(retentionTimeMinutes) <= 0.000001 || programStep.Retention.Initial) ? Messages.ERROR_InvalidStep : string.Format(Messages.ERROR_InvalidStep_Time, retentionTimeMinutes, "{0}");
                element.Add(id,errorMessage);
                validationResults.Add(element);
            }

            // All elements are collected first and output together.
            ValidationResults validationResult = new ValidationResults(validationResults);
            validationResult.OutTo(this);
        }

        public void ValidateScript(PreflightEventArgs args)
        {
            if (args.RunContext.IsSemanticCheck) return;

            RunContextData runContextData = args.RunContext.CustomData as RunContextData;
            if (runContextData == null) return;
            SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo;
            if (systemMethodInfo == null) return;

            // A manual run without preview start skips every check, including CanDownloadCheck.
            if (args.RunContext.IsManual && !systemMethodInfo.PreviewStart)
                return;

            CanDownloadCheck(args.RunContext, systemMethodInfo.PreviewStart);

            DriverPropertyValueFactory valueFactory = new DriverPropertyValueFactory(_ddkDeviceSymbols);
            // Preview start uses its own conversion of the run context.
            var propertyValues = systemMethodInfo.PreviewStart 
                ? valueFactory.ConvertRunContextForPreviewStart(args.RunContext) 
                : valueFactory.ConvertRunContext(args.RunContext);
            var classifiedPropertyValues = new ClassifiedPropertyValues(propertyValues);

            AcquisitionFlagsFactory acqFlagsFactory = new AcquisitionFlagsFactory(_config, _ddkDeviceSymbols);
            // Fetched once and searched per key below.
            var sequenceProcessInfos = _config.GetSequenceProcessInfos(); 

            foreach(var oneKey in classifiedPropertyValues.GetKeys()) {
                List<IPropertyValueInternal> propertyValueInternals = classifiedPropertyValues.GetPropertyValues(oneKey);
                
                var methodValidator = _config.CreateMethodValidator(oneKey);

                // Keys without a validator skip value validation, method info creation and XML
                // validation.
                if (methodValidator == null) continue;
              
                bool isManual = args.RunContext.IsManual;
                
                var validateResult = methodValidator.Validate(propertyValueInternals, isManual);
                validateResult.OutTo(this);

                var ddkDeviceMethodInfo = systemMethodInfo.GetDeviceMethodInfo(oneKey);
                // When the method info has none for this key, one is built from the converted
                // values.
                if (ddkDeviceMethodInfo == null)
                {
                    IMethodConverter converter = _config.CreateMethodConverter(oneKey);
                    MethodValues methodValues = new MethodValues(propertyValueInternals, converter, acqFlagsFactory, _logger);
                    // Invalid method values skip the XML check for this key.
                    if (!methodValues.IsValid())
                        continue;

                    SequenceProcessInfo sequenceProcessInfo = sequenceProcessInfos.FirstOrDefault(one => one.IsThis(oneKey));
                    // Keys with no configured process info get a default with both flags false.
                    if (sequenceProcessInfo == null)
                        sequenceProcessInfo = new SequenceProcessInfo(oneKey, false, false);
                    var possibleInjectorID = _config.GetPossibleInjectorID(oneKey);

                    ddkDeviceMethodInfo = new DeviceMethodInfo(oneKey, sequenceProcessInfo, methodValues, possibleInjectorID);
                    systemMethodInfo.AddMethodInfoIfNeed(ddkDeviceMethodInfo);
                }

                // The XML comes from the stored method info or from the one just built.
                var resultXML = methodValidator.ValidateXML(ddkDeviceMethodInfo.MethodXml);
                resultXML.OutTo(this);
            }
        }

        /// <summary>
        /// Signal IDs resolve to signal names; all other IDs resolve to names through their logical
        /// device ID.
        /// </summary>
        public string GetDisplayDeviceName(PropertyValueId propertyValueID)
        {
            if (propertyValueID.IsSignal())
                return _config.GetDDKSignalName(propertyValueID.GetSignalID());

            return _config.GetDDKDeviceName(propertyValueID.GetLogicalDeviceID());
        }

        public void OutputOneError(string errorMessage)
        {
            // Despite the name, this reports at Warning level.
            _loggingAndSystemAudit.Execute(EAuditLevel.Warning, errorMessage);
        }

    }
}
