using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CommonData
{
	/// <summary>
	/// Class for results. Inherits UniversalControl.ResourceInterfaces.IUCResourceResult.
	/// </summary>
	public class ResourceResult : IUCResourceResult
	{
        /// <summary>
        /// private member
        /// </summary>
        private string _resultString;

        /// <summary>
        /// private member
        /// </summary>
        EResourceResult _resourceResult = EResourceResult.OK;

        /// <summary>
        /// Create a result with the given execution result and string.
        /// </summary>
        /// <param name="resourceResult">Execution result</param>
        /// <param name="resultString">Result string</param>
		public ResourceResult(EResourceResult resourceResult, string resultString)
		{
            // The OK field initializer is always overwritten here.
            _resourceResult = resourceResult;
            _resultString   = resultString;
		}

        #region  = IUCResourceResult members =

        /// <summary>
        /// Get execution result with property.
        /// </summary>
        EResourceResult IUCResourceResult.ResourceResult
        {
            // This property is an explicit interface implementation, so the status is readable
            // only through IUCResourceResult.
            get { return _resourceResult; }
        }

        /// <summary>
        /// Get result string with property.
        /// </summary>
        public string ResultString
        {
            get { return _resultString; }
        }

        /// <summary>
        /// Set execution result.
        /// </summary>
        /// <param name="eResult">
        /// SUCCESS, ERROR, CANCEL, NONE
        /// </param>
        public void SetResult(EResourceResult eResult)
        {
            // The instance is mutable. Callers holding the same object see the changed status.
            _resourceResult = eResult;
        }

        /// <summary>
        /// Set result string.
        /// </summary>
        /// <param name="resultString">Result string</param>
        public void SetString(string resultString)
        {
            // No validation is done, so null is stored as given and returned by ResultString.
            this._resultString = resultString;
        }

        #endregion
	}
}
