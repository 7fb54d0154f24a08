using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Error messages of one table row, keyed by column ID.
    /// </summary>
    public class ColumnError
    {
        private readonly Dictionary<string, string> _messages = new Dictionary<string, string>();

        public ColumnError(int rowNo)
        {
            RowNo = rowNo;
        }

        public int RowNo { get; private set; }

        public IEnumerable<string> GetKeys()
        {
            return _messages.Keys;
        }

        public string GetMessage(string key)
        {
            string message;
            return _messages.TryGetValue(key, out message) ? message : null;
        }

        /// <summary>
        /// A later message for the same column replaces the earlier one.
        /// </summary>
        internal void SetMessage(string key, string message)
        {
            _messages[key] = message;
        }
    }
}
