/*
 * Keeps one method-data slot per method ID used by a sequence, fills slots from method XML, and
 * validates that every slot holds a valid method. The constructor opens an empty slot for each
 * distinct ID. AddMethod fills a slot by asking the default method for a changed copy built from
 * XML. Validate reports empty and invalid slots. After SetReadOnly(true), AddMethod ignores calls
 * until the flag is set back to false.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.SequenceInterfaces;
using System;
using System.Collections.Generic;

namespace Calvetix.GCUCDriverDomain
{
    public class DefaultSequenceData<T> : ISequenceData where T : class, IMethodData
    {
        private T _defaultMethod;
        private bool _isReadonly = false;
        private IUCSequence _sequenceInfo;

        public DefaultSequenceData(IUCSequence sequence, T method)
        {
            this._defaultMethod = method;
            this._sequenceInfo = sequence;

            // Repeated method IDs in the sequence share one slot, so a sequence that uses ID 3
            // twice needs only one AddMethod call for it.
            foreach (var oneEntry in sequence.SequenceEntries)
            {
                if (!_sequence.ContainsKey(oneEntry.MethodId))
                {
                    _sequence.Add(oneEntry.MethodId, null);
                }
            }
        }

        /// <summary>
        /// This field is initialized before the constructor body runs, even though it is declared
        /// after it. A null value marks a slot that AddMethod has not filled.
        /// </summary>
        private Dictionary<int, T> _sequence = new Dictionary<int, T>();

        public List<T> GetMethods()
        {
            var methodCollection = new List<T>();
            // Empty slots are skipped, so the count can be smaller than the number of IDs.
            foreach (var oneSeqSetting in _sequence)
            {
                if (oneSeqSetting.Value != null)
                {
                    methodCollection.Add(oneSeqSetting.Value);
                }
            }

            return methodCollection;
        }

        public void SetReadOnly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        public void AddMethod(int idMethod, string xmlMethodSettings)
        {
            if (_isReadonly)
            { return; }

            // A null or non-T result is dropped, and the slot keeps its previous content.
            T createdMethod = _defaultMethod.CreateChangedByXML(xmlMethodSettings) as T;
            if (createdMethod == null)
            {
                return;
            }

            // The indexer overwrites an earlier method for the same ID. It also adds IDs the
            // sequence did not list, and Validate then checks those too.
            _sequence[idMethod] = createdMethod;
        }

        /// <summary>
        /// An empty slot makes the result FatalError. A filled slot whose own validation fails gives
        /// RecoverableError, but never lowers an existing FatalError.
        /// </summary>
        public SequenceValidationResult Validate()
        {
            var errorMessageCollection = new UCSequenceErrors();
            ESequenceValidationResult result = ESequenceValidationResult.Success;
            foreach (var oneMthodAndID in _sequence)
            {
                if (oneMthodAndID.Value == null)
                {
                    var errInfo = new UCSequenceError(String.Format(SequenceResource.ValidationError_NotFound, oneMthodAndID.Key));
                    errorMessageCollection.Add(errInfo);
                    result = ESequenceValidationResult.FatalError;
                }
                else
                {
                    T method = oneMthodAndID.Value;
                    IValidationResult validatedResult = method.Validate();
                    if (!validatedResult.GetResult())
                    {
                        var errInfo = new UCSequenceError(string.Format(SequenceResource.ValidationError_InvalidMethod, oneMthodAndID.Key));
                        errorMessageCollection.Add(errInfo);
                        // Keeps FatalError once it is set, so the order of entries does not change the
                        // overall result.
                        result = result == ESequenceValidationResult.FatalError ? ESequenceValidationResult.FatalError : ESequenceValidationResult.RecoverableError;
                    }
                }
            }

            return new SequenceValidationResult(result, errorMessageCollection);
        }
    }
}
