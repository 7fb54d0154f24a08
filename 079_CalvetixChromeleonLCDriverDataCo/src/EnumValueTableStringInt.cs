/*
 * Translates between a string on the UC side and an int code on the DDK side through one
 * dictionary keyed by the string. CreateValueChanged converts in the chosen direction, returning a
 * new value object from the target or null when the value is unreadable or not in the table.
 * GetTable exposes a copy.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class EnumValueTableStringInt : IEnumValueTableProvider<string, int>, IEnumValueTable
    {
        private string _tableID = string.Empty;
        private Dictionary<string, int> _ucDDKValueTable = new Dictionary<string, int>();

        public EnumValueTableStringInt(string tableID, Dictionary<string, int> ucDDKValueTable)
        {
            _tableID = tableID;
            // The caller's dictionary is kept as is, so its key comparer decides whether string
            // matching is case-sensitive. Null becomes an empty table.
            _ucDDKValueTable = ucDDKValueTable ?? new Dictionary<string, int>();
        }

        public Dictionary<string, int> GetTable()
        {
            // A copy, so callers cannot alter the table used by conversions.
            var result = new Dictionary<string, int>();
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
                if (!target.TryGetValue<int>(out ddkIntValue)
                    || !_ucDDKValueTable.ContainsValue(ddkIntValue))
                    return null;

                // This is a reverse lookup. If two strings map to the same code, the one
                // enumerated first is chosen. ContainsValue was checked first, so the lookup never
                // falls back to the default pair.
                string keyValueParameterValue = _ucDDKValueTable.FirstOrDefault(one => one.Value == ddkIntValue).Key;
                return target.CreateValueChanged<string>(keyValueParameterValue);
            }
            #endregion DDK → UC
            #region UC → DDK
            else
            {
                string ucIntValue;
                // The value must already be a string. PropertyValue coerces only among bool, int
                // and double, so a numeric payload fails here and yields null.
                if (!target.TryGetValue<string>(out ucIntValue)
                    || !_ucDDKValueTable.ContainsKey(ucIntValue))
                    return null;

                int ddkStringParameterValue = _ucDDKValueTable[ucIntValue];
                return target.CreateValueChanged<int>(ddkStringParameterValue);
            }
            #endregion UC → DDK
        }
    }
}
