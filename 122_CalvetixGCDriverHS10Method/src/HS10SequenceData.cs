/*
 * Validates a sequence of injections for the headspace sampler before a run. Each entry's method
 * ID is looked up among the method XML strings registered through AddMethod and resolved against
 * the default method. The result then builds vial and volume checkers for each injector of the
 * entry. Other checks confirm that the injector IDs belong to this device. When there is no
 * sequence, every check passes and AddMethod does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;

using Calvetix.GCUCDriverDomain;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;

using Calvetix.GCUCInformation;

namespace Calvetix.GCDriver.HS10Method
{
    public class HS10SequenceData : ISequenceData
    {
        /// <summary>
        /// A specified injection volume at or below this value is treated as zero in Validate.
        /// </summary>
        public static readonly double VOLUME_EPSILON = 0.00001;

        private ILogger _logger;
        private IUCSequence _sequence;
        private HS10MethodData _defaultMethodData;
        /// <summary>
        /// Filled by AddMethod. Dictionary.Add throws on a duplicate method ID, so each ID can be
        /// registered only once.
        /// </summary>
        private Dictionary<int, string> _idMethodTable = new Dictionary<int, string>();
        private bool _isReadonly;

        public HS10SequenceData(IUCSequence sequence, HS10MethodData defaultMethod, ILogger logger)
        {
            _sequence = sequence;
            // A null default method is replaced by a new one built with the default config.
            _defaultMethodData = defaultMethod ?? new HS10MethodData();
            _logger = logger;
        }

        public HS10SequenceData(HS10MethodData defaultMethod, ILogger logger)
        {
            _sequence = null;
            _defaultMethodData = defaultMethod ?? new HS10MethodData();
            _logger = logger;
        }

        /// <summary>
        /// True only if every injector of every entry forms a valid ID for this module and device
        /// name. It stops at the first invalid one, and it is also true when there is no sequence
        /// or there are no injectors.
        /// </summary>
        public bool IsAllInjectLocationForThis()
        {
            if (_sequence == null)
            {
                return true;
            }

            foreach (IUCSequenceEntry entry in _sequence.SequenceEntries)
            {
                foreach (IUCInjectorType type in entry.InjectionInfo.Injectors)
                {
                    HSSInjectorID iid = new HSSInjectorID(
                        HS10ConfigData.MODULE_ID,
                        this._defaultMethodData.GetConfig().GetDeviceName(),
                        type.InjectorTypeID);

                    bool isValid = iid.IsValid();

                    if (!isValid)
                    {
                        return false;
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Checks that all injectors agree: either all form valid IDs or none do. Each is compared
        /// with the first one, so valid, valid, invalid gives false, while all invalid gives true.
        /// Zero or one injector gives true.
        /// </summary>
        public bool IsAllInjectLocationAcceptable()
        {
            bool isFirstTime = true;
            bool firstTimeAvairability = false;
            if (_sequence == null)
            {
                return true;
            }

            foreach (IUCSequenceEntry entry in _sequence.SequenceEntries)
            {
                foreach (IUCInjectorType type in entry.InjectionInfo.Injectors)
                {
                    HSSInjectorID iid = new HSSInjectorID(
                        HS10ConfigData.MODULE_ID,
                        this._defaultMethodData.GetConfig().GetDeviceName(),
                        type.InjectorTypeID);

                    if (isFirstTime)
                    {
                        isFirstTime = false;
                        firstTimeAvairability = iid.IsValid();
                    }
                    else
                    {
                        if (firstTimeAvairability != iid.IsValid())
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        public void SetReadOnly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// Silently ignored when read-only or when there is no sequence.
        /// </summary>
        public void AddMethod(int idMethod, string xmlMethodSettings)
        {
            if (_isReadonly || _sequence == null)
            {
                return;
            }

            _idMethodTable.Add(idMethod, xmlMethodSettings);
        }

        /// <summary>
        /// Falls back to the default method, with a warning, when the ID was never registered or
        /// the XML does not yield an HS10MethodData.
        /// </summary>
        private HS10MethodData GetInjectorMethod(int methodId)
        {
            if (!_idMethodTable.ContainsKey(methodId))
            {
                this._logger.LogMessage(ELogLevel.Warn, "No Method:" + methodId);
                return this._defaultMethodData;
            }

            HS10MethodData data = _defaultMethodData.CreateChangedByXML(_idMethodTable[methodId]) as HS10MethodData;

            if (data == null)
            {
                this._logger.LogMessage(ELogLevel.Warn, "Not a corresponding Method: " + _idMethodTable[methodId]);
                return this._defaultMethodData;
            }

            return data;
        }

        /// <summary>
        /// Each injector is checked in this order: vial, injector ID, zero volume, then the volume
        /// check. The first failure returns a fatal result with one error message.
        /// </summary>
        public SequenceValidationResult Validate()
        {
            if(_sequence == null)
            {
                return new SequenceValidationResult();
            }

			HS10OptionalSettings optionalSettings = new HS10OptionalSettings();

            foreach (IUCSequenceEntry entry in _sequence.SequenceEntries)
            {
                HS10MethodData methodData = GetInjectorMethod(entry.MethodId);

                foreach (IUCInjectorType type in entry.InjectionInfo.Injectors)
                {
                    IVialInfo vialInfo = methodData.CreateVialInfo(type.InjectorTypeID);

                    if (vialInfo == null)
                    {
                        this._logger.LogMessage(ELogLevel.Warn, "Could not create vialinfo: " + type.InjectorTypeID);
                        // Continuing here skips every later check for this injector, including the
                        // injector ID check.
                        continue;
                    }

                    string vial = type.Injection.InjectionVial;

                    string errMsg;
                    if (!vialInfo.Validate(vial, out errMsg))
                    {
                        UCSequenceErrors errors = new UCSequenceErrors();
                        errors.Add(new UCSequenceError(errMsg));

                        SequenceValidationResult result = new SequenceValidationResult(
                            ESequenceValidationResult.FatalError, errors);

                        return result;
                    }

                    HSSInjectorID iid = new HSSInjectorID(
                        HS10ConfigData.MODULE_ID,
                        this._defaultMethodData.GetConfig().GetDeviceName(),
                        type.InjectorTypeID);

                    if (!iid.IsValid())
                    {
                        UCSequenceErrors errors = new UCSequenceErrors();
                        errors.Add(new UCSequenceError(MethodResource.SequenceValidateError_NotHS10));

                        SequenceValidationResult result = new SequenceValidationResult(
                            ESequenceValidationResult.FatalError, errors);

                        return result;

                    }

                    if (type.Injection.InjectionVolume <= VOLUME_EPSILON && type.Injection.VolumeSpecified)
                    {
                        // A zero volume is fatal only when the sequence has more than one entry or
                        // the entry repeats. For example, a specified volume of 0.0 with 2
                        // repetitions fails, while a single entry run once passes.
                        if (1 < _sequence.SequenceEntries.Count() || 1 < entry.Repetitions)
                        {
                            UCSequenceErrors errors = new UCSequenceErrors();
                            errors.Add(new UCSequenceError(MethodResource.SequenceValidateError_VolumeZero));

                            SequenceValidationResult result = new SequenceValidationResult(
                                ESequenceValidationResult.FatalError, errors);

                            return result;
                        }
                    }

                    // When the optional setting skips the volume check, only the vial, ID and
                    // zero-volume checks apply.
                    if (!optionalSettings.SkipVolumeCheck)
                    {
                        IVolumeInfo volumeInfo = methodData.CreateVolumeInfo(type.InjectorTypeID);

                        if (volumeInfo == null)
                        {
                            this._logger.LogMessage(ELogLevel.Warn, "Could not create volumeinfo: " + type.InjectorTypeID);
                            // As with vial info, a missing volume checker skips the rest of this
                            // injector rather than failing.
                            continue;
                        }

                        if (!volumeInfo.Validate(type.Injection.InjectionVolume, vial, out errMsg))
                        {
                            UCSequenceErrors errors = new UCSequenceErrors();
                            errors.Add(new UCSequenceError(errMsg));

                            SequenceValidationResult result = new SequenceValidationResult(
                                ESequenceValidationResult.FatalError, errors);

                            return result;
                        }
                    }
                }
            }

            // Reached only when no check failed; it is the same result returned when there is no
            // sequence.
            return new SequenceValidationResult();
        }
    }
}
