/*
 * Collects the injections of a running sequence into one shared table, then runs every per-device
 * validator over it and merges their results. Callers add each sample preflight through
 * AddToSequenceValidation, call Validate, then call EndSequenceValidation to clear the table and
 * end each validator. SetNoNeedToValidate makes Validate return a default result until
 * EndSequenceValidation resets the flag. Injections are recorded only when the run context data is
 * a RunContextData in full-sequence mode.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    using Dionex.Chromeleon.Symbols;
    using Calvetix.ChromeleonGCDriver.AbstructConfig;
    using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
    using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
    using Calvetix.ChromeleonGCDriver.DriverEngine;
    using Calvetix.UniversalControl.DataInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SequenceValidator
    {
        /// <summary>
        /// Cleared at the start of EndSequenceValidation, even when the table is empty and nothing
        /// else happens there.
        /// </summary>
        private bool _noNeedToCheck = false;
        private List<SequenceTableEntry> _sequenceTable = new List<SequenceTableEntry>();
        private List<SequenceValidatorElement> _validators = new List<SequenceValidatorElement>();

        public SequenceValidator(List<SequenceValidatorElement> validators)
        {
            _validators.AddRange(validators);
        }

        public void AddToSequenceValidation(IUCInjectionInfo injectionInfo, SamplePreflightEventArgs args)
        {
            var logger = DriverLogger.CreateErrorLogger();
            logger.LogFunctionEnter();
            try
            {
                // The as cast yields null when CustomData is missing or of another type, and the
                // injection is then not recorded.
                var runContext = args.BatchEntryPreflight.RunContext.CustomData as RunContextData;
                if (null == runContext)
                {
                    logger.LogMessage(EAuditLevel.Message, "Failed to find RunContextData.");
                    return;
                }

                if (null == runContext.SystemMethodInfo || false == runContext.SystemMethodInfo.IsFullSequence())
                {
                    // noop.
                    logger.LogMessage(EAuditLevel.Message, "Not in full sequence mode.");
                    return;
                }

                // One row is added per validator that has method info for this injection, each
                // tagged with that validator's UCID, so a single injection can add several rows.
                foreach (var oneValidator in _validators)
                {
                    var methodInfo = runContext.SystemMethodInfo.GetDeviceMethodInfo(oneValidator.UCID);
                    if (null == methodInfo)
                    {
                        logger.LogMessage(EAuditLevel.Message, "Failed to get DeviceMethodInfo. ID:" + oneValidator.UCID.GetUniqueIDString());
                        continue;
                    }

                    // Both indices given to UCSequenceEntry are the table count before the add;
                    // for example, the third row added gets 2 and 2. Because the count spans every
                    // validator's rows, one device's indices can skip numbers.
                    var totalCount = _sequenceTable.Count();
                    var seqEntry = new UCSequenceEntry(injectionInfo, totalCount, totalCount);
                    _sequenceTable.Add(new SequenceTableEntry(oneValidator.UCID, seqEntry, methodInfo.MethodXml));
                }
            }
            finally
            {
                logger.LogFunctionExit();
            }
        }

        public void SetNoNeedToValidate()
        {
            _noNeedToCheck = true;
        }

        public void EndSequenceValidation()
        {
            var logger = DriverLogger.CreateErrorLogger();
            logger.LogFunctionEnter();
            
            _noNeedToCheck = false;

            try
            {
                // With an empty table the validators' End is not called, though the flag reset
                // above has already happened.
                if (_sequenceTable.Count() <= 0)
                {
                    logger.LogMessage(EAuditLevel.Message, "No need to execute validation end process.");
                    return;
                }

                _sequenceTable.Clear();
                _validators.ForEach((one) => one.End());
            }
            finally
            {
                logger.LogFunctionExit();
            }
        }

        public SequenceValidationResult Validate()
        {
            var logger = DriverLogger.CreateErrorLogger();
            logger.LogFunctionEnter();

            try
            {
                if (true == _noNeedToCheck)
                {
                    logger.LogMessage(EAuditLevel.Message, "No need to check (Other errors had already been ocurred.)");
                    return (new SequenceValidationResult());
                }

                if (_sequenceTable.Count() <= 0)
                {
                    logger.LogMessage(EAuditLevel.Message, "No need to sequence validation");
                    return (new SequenceValidationResult());
                }

                List<SequenceValidationResult> results = new List<SequenceValidationResult>();
                // Each validator receives the whole table and filters it to its own UCID; every
                // result is folded by UpdateBy into a fresh default result.
                _validators.ForEach((one) => results.Add(one.Validate(_sequenceTable)));
                SequenceValidationResult result = new SequenceValidationResult();
                results.ForEach((one) => result.UpdateBy(one));

                return result;
            }
            finally
            {
                logger.LogFunctionExit();
            }
        }
    }
}
