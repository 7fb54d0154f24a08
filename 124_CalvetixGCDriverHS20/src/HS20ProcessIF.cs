/*
 * Exposes HS20 method data to the injector, method-volume, sequence-validation, overlap and
 * method-validation interfaces it implements. Most injector and volume queries first check
 * MethodData; if it is null they return a fallback value, otherwise they build vial or volume info
 * for the given injector ID and read from it. The sequence methods share the _sequenceData field:
 * SetSequence replaces it, StartSequenceValidation and EndSequenceValidation switch its read-only
 * flag, AddMethodSettings feeds it method XML, and ValidateSequence reads its result.
 * ValidateMethod rebuilds the method's view-model tree and turns every view model in error into
 * parameter error entries. Each interface method except ValidateMethod and ValidateEntireMethod
 * logs its exit in a finally block, so the exit is logged even when a call throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCGenericReport;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;

namespace Calvetix.GCDriver.HS20
{
    public class HS20ProcessIF : ProcessIF<HS20MethodData>, IUCProcessIFInjector, IUCProcessMethodVolume
        , IUCProcessIFValidateSequence, IUCProcessIFOverlap, IUCProcessIFAutosampler, IGCProcessIFValidate
    {
        /// <summary>
        /// Sequence state shared by the validation methods; it starts from the method data alone
        /// and is swapped by SetSequence for one that also holds the sequence.
        /// </summary>
        private ISequenceData _sequenceData;

        /// <summary>
        /// gcAssociation only reaches HS20MethodData; the parameterless constructor passes true.
        /// </summary>
        public HS20ProcessIF(bool gcAssociation)
            : base(new HS20MethodData(gcAssociation)
                 , new HS20MethodReportFactory()
                 , new HS20AuditTrailFactory<HS20MethodData>(new HS20MethodReportFactoryNormal())
                 , new HS20Logger())
        {
            // Set here so the sequence methods have an object to work on even if SetSequence is
            // never called.
            _sequenceData = new HS20SequenceData(MethodData, Logger);
        }

        public HS20ProcessIF()
            : this(true)
        {
        }

        #region Implementation of IUCProcessIFInjector

        /// <summary>
        /// With no method data the caller receives null injector info rather than an exception.
        /// </summary>
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                if (MethodData == null)
                {
                    injectorInfo = null;
                    return;
                }

                injectorInfo = MethodData.CreateInjInfo();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Falls back to vial "1" when there is no method data; otherwise the injector's default
        /// vial number is returned as a string.
        /// </summary>
        public void GetDefaultVial(string injectorID, out string vial)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                if (MethodData == null)
                {
                    vial = "1";
                    return;
                }

                var vialInfo = MethodData.CreateVialInfo(injectorID);

                vial = vialInfo.GetDefaultNo().ToString();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Without method data the volume is 0 and the unit is an empty string, so callers must not
        /// take 0 as a real default.
        /// </summary>
        public void GetDefaultVolume(string injectorID, out double volume, out string volumeUnits)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                if (MethodData == null)
                {
                    volume = 0;
                    volumeUnits = string.Empty;
                    return;
                }

                var volumeInfo = MethodData.CreateVolumeInfo(injectorID);

                volume = volumeInfo.GetDefault();
                volumeUnits = volumeInfo.GetUnit();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Both outputs get the same text, because the vial info supplies only one description.
        /// </summary>
        public void GetValidVialDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                if (MethodData == null)
                {
                    shortLabel = string.Empty;
                    completeMessage = string.Empty;
                    return;
                }

                var vialInfo = MethodData.CreateVialInfo(injectorID);

                shortLabel = vialInfo.GetVaildDescription();
                completeMessage = shortLabel;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Same pattern as the vial description: the one volume description fills both outputs.
        /// </summary>
        public void GetValidVolumeDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                if (MethodData == null)
                {
                    shortLabel = string.Empty;
                    completeMessage = string.Empty;
                    return;
                }

                var volumeInfo = MethodData.CreateVolumeInfo(injectorID);

                shortLabel = volumeInfo.GetVaildDescription();
                completeMessage = shortLabel;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// False only means there is no method data, and nextVial then echoes currentVial;
        /// otherwise the result is true whatever GetNextVial returns.
        /// </summary>
        public bool IncrementVial(string injectorID, string currentVial, int incrementBy, out string nextVial)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                if (MethodData == null)
                {
                    nextVial = currentVial;
                    return false;
                }

                var vialInfo = MethodData.CreateVialInfo(injectorID);

                nextVial = vialInfo.GetNextVial(currentVial, incrementBy);
                return true;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// The skip setting is checked before MethodData. With SkipVolumeCheck set and MethodData
        /// null, the call returns true with an empty error; with the setting off and MethodData
        /// null, it returns false, also with an empty error.
        /// </summary>
        public bool ValidateInjectionVolume(string injectorID, double vialVolume, string vial, out string error)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogValue(ELogLevel.Trace, "Vial [" + injectorID + "]", vial);
                Logger.LogValue(ELogLevel.Trace, "Volume [" + injectorID + "]", vialVolume.ToString());

                // A new settings object is created on each call, so the skip flag is read anew
                // every time a volume is validated.
                var optionalSettings = new HS20OptionalSettings();

                if (optionalSettings.SkipVolumeCheck)
                {
                    error = string.Empty;
                    return true;
                }

                if (MethodData == null)
                {
                    error = string.Empty;
                    return false;
                }

                var volumeInfo = MethodData.CreateVolumeInfo(injectorID);

                // The volume info decides validity and fills error.
                return volumeInfo.Validate(vialVolume, vial, out error);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }

        }

        /// <summary>
        /// Missing method data fails the vial with an empty error message, and no volume-style skip
        /// option applies here.
        /// </summary>
        public bool ValidateVial(string injectorID, string vial, out string error)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogValue(ELogLevel.Trace, "Vial [" + injectorID + "]", vial);

                if (MethodData == null)
                {
                    error = string.Empty;
                    return false;
                }

                var vialInfo = MethodData.CreateVialInfo(injectorID);

                return vialInfo.Validate(vial, out error);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion Implementation of IUCProcessIFInjector

        #region Implementation of IUCProcessMethodVolume

        /// <summary>
        /// Reports the volume currently set in the method, not the default that GetDefaultVolume
        /// returns.
        /// </summary>
        public void GetMethodVolume(string injectorID, out double volume)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                if (MethodData == null)
                {
                    volume = 0;
                    return;
                }

                var volumeInfo = MethodData.CreateVolumeInfo(injectorID);

                volume = volumeInfo.GetCurrentVolume();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion

        #region Implementation of IUCProcessIFValidateSequence

        /// <summary>
        /// Validates whichever sequence data object is current, either the one from the constructor
        /// or the last one set by SetSequence.
        /// </summary>
        public ESequenceValidationResult ValidateSequence(out IUCSequenceErrors errors)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                var result = _sequenceData.Validate();

                errors = result.GetErrorMessages();

                // GetResult is read once for logging and once for the return value.
                Logger.LogValue(ELogLevel.Trace, "Sequence Validation result", result.GetResult().ToString());

                return result.GetResult();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// The XML goes into the current sequence data object. A later SetSequence builds a new
        /// object from the sequence and method data only, so methods added before it are not
        /// carried over.
        /// </summary>
        public void AddMethodSettings(int idMethod, string xmlMethodSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogValue(ELogLevel.Trace, "Method XML [" + idMethod + "]", xmlMethodSettings);

                _sequenceData.AddMethod(idMethod, xmlMethodSettings);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }

        }

        public void AddPretreatSettings(int idPretreat, string xmlPretreatSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Clears the read-only flag set by StartSequenceValidation.
        /// </summary>
        public void EndSequenceValidation()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                _sequenceData.SetReadOnly(false);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Injector types are logged for every entry before MethodData is checked. If MethodData is
        /// null, the previous sequence data is kept and the new sequence is not stored.
        /// </summary>
        public void SetSequence(IUCSequence sequence)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                foreach (var one in sequence.SequenceEntries)
                {
                    // Count() here is the LINQ extension, and the loop indexes Injectors by
                    // position.
                    for (int i = 0; i < one.InjectionInfo.Injectors.Count(); i++)
                    {
                        Logger.LogValue(ELogLevel.Trace, "Injector Type [" + i + "]", one.InjectionInfo.Injectors[i].InjectorTypeID);
                    }
                }

                if (MethodData == null)
                {
                    return;
                }

                _sequenceData = new HS20SequenceData(sequence, MethodData, Logger);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Sets the sequence data read-only for the validation pass, until EndSequenceValidation
        /// clears it.
        /// </summary>
        public void StartSequenceValidation()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                _sequenceData.SetReadOnly(true);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion

        /// <summary>
        /// Overlap is reported as supported for every method setting; the method only logs and
        /// returns true.
        /// </summary>
        public bool CurrentSettingsSupportOverlap()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                return true;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Builds the whole view-model tree from MethodData, then calls Update with the same data
        /// before searching it, so error states reflect the current values.
        /// </summary>
        public List<InvalidParameterInfo> ValidateMethod()
        {
            var viewModelFactory = new HS20MethodViewModelFactory();
            var viewModelAll = viewModelFactory.Create(MethodData);
            viewModelAll.Update(MethodData);

            var findService = new ViewModelFindService();

            var allViewModels = findService.FindAll<IViewModelWritable>(viewModelAll);
            // Struct view models are excluded, so only the non-struct writable view models can add
            // errors.
            var nonStructViewModels = allViewModels.Where(one => !(one is IViewModelStruct)).ToList();
            var errorViewModels = nonStructViewModels.Where(one => one.InErrorState).ToList();

            var errors = new List<InvalidParameterInfo>();

            // Each view model in error adds one entry with its ID and error text. A collection
            // view model also adds one entry per row and key in its ColumnErrors. For example, a
            // collection in error with row 2 failing on keys A and B yields three entries.
            foreach (var vm in errorViewModels)
            {
                errors.Add(new InvalidParameterInfo(vm.ID, vm.Error));

                // Only collection view models carry column errors; the others stop after their
                // single entry.
                var writableCollection = vm as IViewModelWritableCollection;

                if (writableCollection == null)
                {
                    continue;
                }

                foreach (var columnError in writableCollection.ColumnErrors)
                {
                    foreach (var key in columnError.GetKeys())
                    {
                        var message = columnError.GetMessage(key);
                        // Row entries use the collection's ID together with the row number and
                        // column key, so rows of one collection can be told apart.
                        var info = new InvalidParameterInfo(writableCollection.ID, columnError.RowNo, key, message);
                        errors.Add(info);
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// True only when ValidateMethod returns an empty list.
        /// </summary>
        public override bool ValidateEntireMethod()
        {
            var errors = ValidateMethod();
            return errors.Count() <= 0;
        }
    }
}
