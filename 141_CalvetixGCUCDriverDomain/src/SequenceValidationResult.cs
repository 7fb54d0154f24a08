/*
 * Carries a sequence validation outcome and its error messages back to the caller;
 * DefaultSequenceData.Validate fills both.
 */
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCUCInformation;


namespace Calvetix.GCUCDriverDomain
{
    public class SequenceValidationResult
    {
        private ESequenceValidationResult _result;
        private IUCSequenceErrors _errorMessageCollection = new UCSequenceErrors();

        /// <summary>
        /// Leaves the result at the enum's default value with an empty error collection.
        /// </summary>
        public SequenceValidationResult()
        {

        }

        /// <summary>
        /// Stores the given collection reference as is, so later changes to it show through
        /// GetErrorMessages.
        /// </summary>
        public SequenceValidationResult(ESequenceValidationResult result, IUCSequenceErrors errorMessages)
        {
            this._result = result;
            this._errorMessageCollection = errorMessages;
        }

        public ESequenceValidationResult GetResult()
        {
            return this._result;
        }

        public IUCSequenceErrors GetErrorMessages()
        {
            return this._errorMessageCollection;
        }
    }
}
