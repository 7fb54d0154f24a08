using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Collects cell errors into one ColumnError per row, in the order rows first get an error.
    /// </summary>
    public class ColumnErrorList
    {
        private readonly List<ColumnError> _errors = new List<ColumnError>();

        public void Add(int rowNo, string columnID, string message)
        {
            ColumnError rowError = _errors.FirstOrDefault(one => one.RowNo == rowNo);
            if (rowError == null)
            {
                rowError = new ColumnError(rowNo);
                _errors.Add(rowError);
            }
            rowError.SetMessage(columnID, message);
        }

        public void Clear()
        {
            _errors.Clear();
        }

        /// <summary>
        /// A new list, so callers cannot change the collected errors.
        /// </summary>
        public List<ColumnError> GetColumnErrors()
        {
            return new List<ColumnError>(_errors);
        }
    }
}
