/*
 * Translates enumeration values between two int codes, a UC code as the dictionary key and a DDK
 * code as its value. CreateValueChanged maps in the chosen direction and builds a new value object
 * from the target, or returns null when the value is unreadable or missing from the table.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class EnumValueTableIntInt : IEnumValueTableProvider<int, int>, IEnumValueTable
    {
        private string _tableID = string.Empty;
        private Dictionary<int, int> _ucDDKValueTable = new Dictionary<int, int>();

        public EnumValueTableIntInt(string tableID, Dictionary<int, int> ucDDKValueTable)
        {
            _tableID = tableID;
            // A null table is replaced by an empty one, so every later conversion yields null.
            _ucDDKValueTable = ucDDKValueTable ?? new Dictionary<int, int>();
        }

        public Dictionary<int, int> GetTable()
        {
            // Hands out a copy; changes to the result do not reach the stored table.
            var result = new Dictionary<int, int>();
            foreach (var one in _ucDDKValueTable)
                result.Add(one.Key, one.Value);
            return result;
        }

        public string GetID()
        {
            return _tableID;
        }

        public IPropertyValueInternal CreateValueChanged(IPropertyValueInternal target, bool isDDKtoUC)
        {
            #region DDK → UC
            if (isDDKtoUC)
            {
                int ddkIntValue;
                // With PropertyValue, a double payload such as 2.7 is coerced by Convert.ToInt32
                // to 3 before the lookup, and a bool becomes 0 or 1.
                if (!target.TryGetValue<int>(out ddkIntValue)
                    || !_ucDDKValueTable.ContainsValue(ddkIntValue))
                    return null;

                // This is a reverse lookup by value. When two UC codes map to the same DDK code,
                // the first pair in enumeration order is returned.
                int ucIntValue = _ucDDKValueTable.FirstOrDefault(one => one.Value == ddkIntValue).Key;
                return target.CreateValueChanged<int>(ucIntValue);
            }
            #endregion DDK → UC
            #region UC → DDK
            else
            {
                int ucIntValue;
                if (!target.TryGetValue<int>(out ucIntValue)
                    || !_ucDDKValueTable.ContainsKey(ucIntValue))
                    return null;

                // Cannot throw, because ContainsKey guarded the lookup above.
                int ddkIntValue = _ucDDKValueTable[ucIntValue];
                return target.CreateValueChanged<int>(ddkIntValue);
            }
            #endregion UC → DDK
        }

    }
}
