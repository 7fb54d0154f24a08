using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    /// <summary>
    /// Data structure to convert values from/top UC and DDK.
    /// </summary>
    public class EnumValueTableIntDouble : IEnumValueTableProvider<int, double>, IEnumValueTable
    {
        private string _tableID = string.Empty;
        private Dictionary<int, double> _ucDDKValueTable = new Dictionary<int, double>();

        public EnumValueTableIntDouble(string tableID, Dictionary<int, double> ucDDKValueTable)
        {
             _tableID = tableID;
             // A null table becomes empty, so every lookup then returns null rather than throwing.
             _ucDDKValueTable = ucDDKValueTable != null ? ucDDKValueTable : new Dictionary<int, double>();
        }

        public Dictionary<int, double> GetTable()
        {
            //The return table was copied to protect inner variables.
            Dictionary<int, double> copiedTable = new Dictionary<int, double>();
            foreach (var pair in _ucDDKValueTable)
            {
                copiedTable.Add(pair.Key, pair.Value);
            }
            return copiedTable;
        }

        public string GetID()
        {
            return _tableID;
        }

        /// <summary>
        /// Usually, more than oneway conversion do not occur simultaneously. (Conversion from both UC to DDK and DDK to UC do not occur simultaneously.)
        /// So storing the "direction of conversion" in this class, will cause code complexity and inescapable bugs.
        /// ("Conversion dierectional class" does not work correctly because of GC, when one class used by many instance.)
        /// Hence the inner flag to judge direction is deleted.
        /// This method can confirm whether the 'direction' is suitable or not for conversion.
        /// I abanded implementation that it checks equality of conversion from both way, because the equality check for double takes huge calculating resource.
        /// </summary>
        public IPropertyValueInternal CreateValueChanged(IPropertyValueInternal  target, bool isDDKtoUC)
        {
            if(isDDKtoUC)
            {
                double ddkDoubleValue;
                // Returns null, not an error, when the value is not a double or is not in the
                // table; callers must handle null.
                if(!target.TryGetValue<double>(out ddkDoubleValue)){return null;}
                
                // The reverse lookup compares doubles exactly, so 1.5000001 does not match 1.5.
                if(!this._ucDDKValueTable.ContainsValue(ddkDoubleValue)){return null;}
                
                // If several codes share the same decimal value, the first in the dictionary's
                // enumeration order is used.
                int enumValueInt = _ucDDKValueTable.FirstOrDefault(one => one.Value == ddkDoubleValue).Key;
                return target.CreateValueChanged<int>(enumValueInt);
            }
            else
            {
                int ucIntValue;
                if(!target.TryGetValue<int>(out ucIntValue)){return null;}
                
                if(!this._ucDDKValueTable.ContainsKey(ucIntValue)){return null;}
                double ddkDoubleValue = _ucDDKValueTable[ucIntValue];
                return target.CreateValueChanged<double>(ddkDoubleValue);
            }
        }
    }
}
