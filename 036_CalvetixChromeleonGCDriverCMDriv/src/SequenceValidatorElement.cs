/*
 * Wraps one device's sequence validator together with the injector type IDs that device handles.
 * Validate takes the shared table's rows tagged with this device's UCID. It skips validation when
 * none of those rows use its injectors and rejects a mix of its own and other injectors. Otherwise
 * it passes the rows as a new sequence, plus each row's method XML, to the validator, and turns
 * the outcome and error reasons into a SequenceValidationResult. End closes the validation session
 * begun in Validate.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    using Dionex.Chromeleon.Symbols;
    using Calvetix.ChromeleonGCDriver.AbstructConfig;
    using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
    using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
    using Calvetix.ChromeleonGCDriver.CMDriverDevice;
    using Calvetix.ChromeleonGCDriver.DriverEngine;
    using Calvetix.ChromeleonGCDriver.PropertyConverter;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.SequenceInterfaces;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public class SequenceValidatorElement
    {
        private UCIFUniqueID _ucID;
        private IUCProcessIFValidateSequence _sequenceValidator;

        private List<string> _injectorIDs = new List<string>();

        public SequenceValidatorElement(UCIFUniqueID ucID,
            IUCProcessIFValidateSequence sequenceValidator, List<string> injectorIDs)
        {
            _ucID = ucID;
            _sequenceValidator = sequenceValidator;
            _injectorIDs.AddRange(injectorIDs);
        }

        public UCIFUniqueID UCID { get { return _ucID; } }

        /// <summary>
        /// True when any injector of the injection has a type ID in this element's list; an
        /// injection with no injectors gives false.
        /// </summary>
        public bool IsThis(IUCInjectionInfo injectionInfo)
        {
            foreach (var oneInjectorType in injectionInfo.Injectors)
            {
                if(_injectorIDs.Contains(oneInjectorType.InjectorTypeID))
                {
                    return true;
                }
            }

            return false;
        }
        
        public SequenceValidationResult Validate(List<SequenceTableEntry> sequenceTable)
        {
            var mySequenceTable = sequenceTable.Where((one) => one.UCID.AreSame(_ucID));
            // All is true on an empty set, so a device with no rows gets a default result, as does
            // one whose rows all use other injectors.
            if (mySequenceTable.All((one) => (false == IsThis(one.SequenceEntry.InjectionInfo))))
            {
                return (new SequenceValidationResult());
            }

            // Reached only when at least one row uses this device's injectors, so any other row
            // means a mix of injector types, which is reported as an error.
            if (mySequenceTable.Any((one) => (false == IsThis(one.SequenceEntry.InjectionInfo))))
            {
                return (new SequenceValidationResult(false, Messages.ERROR_CannotOverlapMultiInjectorSequence));
            }

            List<IUCSequenceEntry> pureSeqeuenceEntries = new List<IUCSequenceEntry>();
            foreach (var oneEntry in mySequenceTable)
            {
                pureSeqeuenceEntries.Add(oneEntry.SequenceEntry);
            }

            // Each call builds a sequence with a fresh GUID as its ID. Method settings are then
            // added once per row, so a method used by several rows is added several times, before
            // validation starts.
            var sequence = new UCSequence(System.Guid.NewGuid().ToString(), pureSeqeuenceEntries);
            _sequenceValidator.SetSequence(sequence);
            foreach (var oneEntry in mySequenceTable)
            {
                _sequenceValidator.AddMethodSettings(oneEntry.SequenceEntry.MethodId, oneEntry.MethodXML);
            }
            _sequenceValidator.StartSequenceValidation();

            IUCSequenceErrors errors;
            var valid = _sequenceValidator.ValidateSequence(out errors);
            {
                // Every error reason goes on its own line, and the message is built even on
                // success; validity comes only from the returned value being Success.
                StringBuilder message = new StringBuilder();
                foreach (var oneError in errors.Errors)
                {
                    message.AppendLine(oneError.Reason);
                }
            
                bool isValid = (ESequenceValidationResult.Success == valid);
                return (new SequenceValidationResult(isValid, message.ToString()));
            }
        }

        public void End()
        {
            _sequenceValidator.EndSequenceValidation();
        }
    }
}
