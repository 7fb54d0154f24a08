/*
 * Carries pass/fail results with a message, plus a subclass that also records a row number and an
 * item id. CreateRowChanged copies an element under another row number.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class ValidationResult : IValidationResult
    {
        bool _result = false;
        string _message = string.Empty;

        public ValidationResult(bool result, string message)
        {
            _result = result;
            _message = message;
        }

        public ValidationResult(bool result)
        {
            _result = result;
            // The one-argument form always stores an empty message; the two-argument form stores
            // whatever is passed, including null.
            _message = string.Empty;
        }

        public string GetMessage()
        {
            return _message;
        }

        public bool GetResult()
        {
            return _result;
        }
    }

    public class ValidationResultElement : ValidationResult, IValidationResultElement
    {
        private int _row = 0;
        private string _id = string.Empty;

        public ValidationResultElement(int row, string id, bool result, string message)
            : base(result, message)
        {
            _row = row;
            _id = id;
        }

        /// <summary>
        /// Without a row, the element is recorded at row 0.
        /// </summary>
        public ValidationResultElement(string id, bool result, string message)
            :this(0, id, result, message)
        {}

        public int Row
        {
            get
            {
                return _row;
            }
        }

        public string ID
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Builds a new element and leaves this one's row unchanged.
        /// </summary>
        public IValidationResultElement CreateRowChanged(int rowNo)
        {
            return new ValidationResultElement(rowNo, _id, GetResult(), GetMessage());
        }
    }
}
