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
    public class EnumValueTableIntInt : IEnumValueTableProvider<int, int>, IEnumValueTable
    {
        private string _tableID = string.Empty;
        private Dictionary<int, int> _ucDDKValueTable = new Dictionary<int, int>();

        public EnumValueTableIntInt(string tableID, Dictionary<int, int> ucDDKValueTable)
        {
             _tableID = tableID;
             _ucDDKValueTable = ucDDKValueTable != null ? ucDDKValueTable : new Dictionary<int, int>();
        }

        public Dictionary<int, int> GetTable()
        {
            //The return table was copied to protect inner variables.
            Dictionary<int, int> copiedTable = new Dictionary<int, int>();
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
        /// </summary>
        public IPropertyValueInternal CreateValueChanged(IPropertyValueInternal  target, bool isDDKtoUC)
        {
            if(isDDKtoUC)
            {
                int ddkIntValue;
                if(!target.TryGetValue<int>(out ddkIntValue)){return null;}
                
                // Reverse lookup: DDK 20 yields UC 1. Values missing from the table give null.
                if(!this._ucDDKValueTable.ContainsValue(ddkIntValue)){return null;}
                
                // When several UC codes map to the same DDK code, the first in enumeration order
                // wins, so the round trip may not return the original code.
                int enumValueInt = _ucDDKValueTable.FirstOrDefault(one => one.Value == ddkIntValue).Key;
                return target.CreateValueChanged<int>(enumValueInt);
            }
            else
            {
                int ucIntValue;
                if(!target.TryGetValue<int>(out ucIntValue)){return null;}
                
                // Forward lookup: UC 0 yields DDK 10. A code not in the table gives null.
                if(!this._ucDDKValueTable.ContainsKey(ucIntValue)){return null;}
                int ddkIntValue = _ucDDKValueTable[ucIntValue];
                return target.CreateValueChanged<int>(ddkIntValue);
            }
        }
    }
}
