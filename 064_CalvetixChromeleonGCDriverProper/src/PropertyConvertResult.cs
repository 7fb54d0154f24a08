/*
 * Holds one converter's outcome: a success flag, a message and the converted UC values. The
 * list-only constructor marks success with an empty message. The message-only one marks failure
 * with no values, and the third constructor sets all three directly.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    public class PropertyConvertResult
    {
        private bool _result;
        private string _message = string.Empty;
        private List<IUCValueInternal> _convertedValues = new List<IUCValueInternal>();

        public PropertyConvertResult(List<IUCValueInternal> convertedValues)
        {
            _result = true;
            // Copies the caller's list, so later changes to it do not alter this result.
            _convertedValues.AddRange(convertedValues);
            _message = string.Empty;
        }

        public PropertyConvertResult(string message)
        {
            _result = false;
            _convertedValues = new List<IUCValueInternal>();
            _message = message;
        }

        public PropertyConvertResult(bool result, List<IUCValueInternal> convertedValues,string message)
        {
            _result = result;
            _convertedValues.AddRange(convertedValues);
            _message = message;
        }
        
        public List<IUCValueInternal> GetConverted()
        {
            // Returns a fresh copy on each call, so changing it leaves the stored values intact.
            List<IUCValueInternal> copied = new List<IUCValueInternal>();
            copied.AddRange(_convertedValues);
            return copied;
        }

        public bool IsOK()
        {
            return _result;
        }

        public string GetMessage()
        {
            return _message;
        }
    }
}
