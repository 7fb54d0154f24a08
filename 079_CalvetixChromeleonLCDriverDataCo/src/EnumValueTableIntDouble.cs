/*
 * Translates enumeration values between an int on the UC side and a double on the DDK side using
 * one dictionary whose keys are UC values and whose values are DDK values. CreateValueChanged
 * looks the value up in the chosen direction and wraps the result in a new value object from the
 * target, or returns null when the value cannot be read or has no entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class EnumValueTableIntDouble : IEnumValueTableProvider<int, double>, IEnumValueTable
    {
        private string _tableID = string.Empty;
        private Dictionary<int, double> _ucDDKValueTable = new Dictionary<int, double>();

        public EnumValueTableIntDouble(string tableID, Dictionary<int, double> ucDDKValueTable)
        {
            _tableID = tableID;
            // A null table becomes an empty one, so every conversion then returns null instead of
            // throwing.
            _ucDDKValueTable = ucDDKValueTable ?? new Dictionary<int, double>();
        }

        public Dictionary<int, double> GetTable()
        {
            // Returns a copy, so callers cannot change the table used for conversions.
            var result = new Dictionary<int, double>();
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
                double ddkDoubleValue;
                if (!target.TryGetValue<double>(out ddkDoubleValue)
                    || !_ucDDKValueTable.ContainsValue(ddkDoubleValue))
                    return null;

                // This is a reverse lookup: if several keys share one double, the pair the
                // dictionary enumerates first wins. Matching uses exact double equality, so 0.1 +
                // 0.2 does not find an entry stored as 0.3.
                int ucIntValue = _ucDDKValueTable.FirstOrDefault(one => one.Value == ddkDoubleValue).Key;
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

                // The indexer cannot throw here because ContainsKey was checked just above.
                double ddkDoubleValue = _ucDDKValueTable[ucIntValue];
                return target.CreateValueChanged<double>(ddkDoubleValue);
            }
            #endregion UC → DDK
        }
    }
}
