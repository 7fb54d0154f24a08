/*
 * Holds a two-way table between string keys and int values under a table ID. CreateValueChanged
 * picks the direction from its flag. With the flag set, it reads an int and returns a value
 * holding the matching string key; otherwise it reads a string and returns a value holding its
 * int. Each direction returns null when the value has the wrong type or is not in the table.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    /// <summary>
    /// Data structure to convert values from/top UC and DDK.
    /// </summary>
    public class EnumValueTableStringInt : IEnumValueTableProvider<string, int>, IEnumValueTable
    {
        private string _tableID = string.Empty;
        private Dictionary<string, int> _ucDDKValueTable = new Dictionary<string, int>();

        public EnumValueTableStringInt(string tableID, Dictionary<string, int> ucDDKValueTable)
        {
             _tableID = tableID;
             // A null table becomes an empty one, so every lookup then returns null instead of
             // throwing.
             _ucDDKValueTable = ucDDKValueTable != null ? ucDDKValueTable : new Dictionary<string, int>();
        }

        /// <summary>
        /// Hands out a copy so callers cannot alter the stored table.
        /// </summary>
        public Dictionary<string, int> GetTable()
        {
            //The return table was copied to protect inner variables.
            Dictionary<string, int> copiedTable = new Dictionary<string, int>();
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

        public IPropertyValueInternal CreateValueChanged(IPropertyValueInternal  target, bool isDDKtoUC)
        {
            if(isDDKtoUC)
            {
                int ddkIntValue;
                if(!target.TryGetValue<int>(out ddkIntValue)){return null;}
                
                // The reverse lookup scans all entries, so its cost grows with the table size.
                if(!this._ucDDKValueTable.ContainsValue(ddkIntValue)){return null;}
                
                // If several keys share the int, FirstOrDefault takes the first one in dictionary
                // enumeration order.
                string enumValueString = _ucDDKValueTable.FirstOrDefault(one => one.Value == ddkIntValue).Key;
                return target.CreateValueChanged<string>(enumValueString);
            }
            else
            {
                string ucStringValue;
                if(!target.TryGetValue<string>(out ucStringValue)){return null;}
                
                if(!this._ucDDKValueTable.ContainsKey(ucStringValue)){return null;}
                int ddkIntValue = _ucDDKValueTable[ucStringValue];
                return target.CreateValueChanged<int>(ddkIntValue);
            }
        }
    }
}
