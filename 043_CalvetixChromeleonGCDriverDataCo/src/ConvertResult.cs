/*
 * Carries the outcome of one conversion step as a success flag, the converted values and a
 * message. The list constructor marks success with an empty message, and the string constructor
 * marks failure with an empty list. The three static helpers build failure results with formatted
 * messages. GetConverted hands out a new list so callers cannot change the stored one.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    /// <summary>
    ///  Data structure that express a result of "one period value-conversion"
    /// </summary>
    /// <remarks>
    /// Index of this List&lt;IPropertyValueInternal&gt; corresponds to the index of List&lt;string&gt; RequestedIDs
    /// </remarks>
    public class ConvertResult
    {
        private bool _result;
        private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();
        private string _message = string.Empty;

        public ConvertResult(List<IPropertyValueInternal> convertedValues)
        {
             _result = true;
             _convertedValues = convertedValues;
             _message = string.Empty;
        }


        public ConvertResult(string message)
        {
            _result = false;
            _convertedValues = new List<IPropertyValueInternal>();
            _message = message;
        }

        public ConvertResult(bool result, List<IPropertyValueInternal> convertedValues, string message)
        {
            _result = result;
            _convertedValues = convertedValues;
            _message = message;
        }

        /// <summary>
        /// Copies the references into a fresh list; the value objects themselves are the same ones
        /// held here.
        /// </summary>
        public List<IPropertyValueInternal> GetConverted()
        {
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            _convertedValues.ForEach(one => results.Add(one));
            return results;
        }

        public bool IsOK()
        {
            return _result;
        }

        public string GetMessage()
        {
            return _message;
        }

        public static ConvertResult NotFound(string id)
        {
            // For example, NotFound("Temp") gives a failed result with the message "Not found:
            // Temp.".
            return new ConvertResult(string.Format("Not found: {0}.", id));
        }
        public static ConvertResult TypeMismatch(string id, string typeString)
        {
            // For example, TypeMismatch("Temp", "double") gives the message "Not a double value:
            // Temp.".
            return new ConvertResult(string.Format("Not a {0} value: {1}.", typeString, id));
        }
        
        public static ConvertResult InvalidValue()
        {
            return new ConvertResult("Invalid values.");
        }
    }
}
