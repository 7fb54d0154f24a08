/*
 * Represents one section of a result report: a DataType tag, a display caption and named
 * ReportValue items. A later AddItem for the same key replaces the earlier value. GetValue returns
 * null for an unknown key, and the GetFirst methods read whichever item the dictionary enumerates
 * first.
 */
using System.Collections.Generic;
using System.Linq;

namespace VerifyTool.DomainLayer
{
    public class ReportEntry
    {
        public enum DataType
        {
            FileResult,
            ProductInformation,
            ProductResult,
            OverallResult,
            VerifyInformation,
            ComputerInformation,
        }

        private string _itemString;
        private DataType _type;
        private Dictionary<string, ReportValue> _itemCollection = new Dictionary<string,ReportValue>();

        public ReportEntry(DataType dataType, string itemString)
        {
            _type =  dataType;
            _itemString = itemString;
        }

        public void AddItem(string key, ReportValue value)
        {
            if (_itemCollection.ContainsKey(key))
            {
                _itemCollection[key] = value;
            }
            else
            {
                _itemCollection.Add(key, value);
            }
        }

        public string GetItemString()
        {
            return _itemString;
        }

        public DataType GetDataType()
        {
            return _type;
        }

        public List<string> GetDataKeys()
        {
            // Returns a new list in the dictionary's enumeration order, which the export code uses
            // as its column and line order.
            return _itemCollection.Keys.ToList<string>();
        }

        public ReportValue GetValue(string dataKey)
        {
            if (_itemCollection.ContainsKey(dataKey))
            {
                return _itemCollection[dataKey];
            }
            else
            {
                return null;
            }
        }

        public string GetFirstKey()
        {
            // First throws InvalidOperationException when no item has been added.
            return _itemCollection.First().Key;
        }

        public ReportValue GetFirstValue()
        {
            return _itemCollection.First().Value;
        }
    }
}
