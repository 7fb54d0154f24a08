/*
 * Carries the outcome of one converter call. It is either a success with its converted values and
 * an empty message, or a failure with a message and no values; the third constructor sets all
 * three freely.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class ConvertResult
    {
        private bool _result;
        private List<IPropertyValue> _convertedValues = new List<IPropertyValue>();
        private string _message = string.Empty;

        public ConvertResult(List<IPropertyValue> convertedValues)
        {
            _result = true;
            _convertedValues = convertedValues;
            _message = string.Empty;
        }

        public ConvertResult(string message)
        {
            _result = false;
            _convertedValues = new List<IPropertyValue>();
            _message = message;
        }

        public ConvertResult(bool result, List<IPropertyValue> convertedValues, string message)
        {
            _result = result;
            _convertedValues = convertedValues;
            _message = message;
        }

        /// <summary>
        /// Returns a new list, so callers that add or remove entries don't change the stored list;
        /// the values themselves are shared.
        /// </summary>
        public List<IPropertyValue> GetConverted()
        {
            List<IPropertyValue> results = new List<IPropertyValue>();
            _convertedValues.ForEach(one => { results.Add(one); });
            return results;
        }

        public bool IsOK() { return _result; }
        public string GetMessage() { return _message; }
    }
}
