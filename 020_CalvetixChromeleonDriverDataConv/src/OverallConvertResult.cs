/*
 * Holds the merged outcome of ConverterCollection.Convert: IDs that had no matching value, IDs
 * whose converter failed, and the values converted successfully. The constructor copies all three
 * lists and every getter returns a fresh copy, so callers can't change the stored lists. The
 * property values inside are shared.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    //変換処理結果
    public class OverallConvertResult
    {
        private List<string> _notFoundIDs = new List<string>();
        private List<string> _failedIDs = new List<string>();
        private List<IPropertyValue> _convertedValues = new List<IPropertyValue>();

        public OverallConvertResult(List<string> notFoundIDs, List<string> failedIDs, List<IPropertyValue> convertedValues)
        {
            notFoundIDs.ForEach(one => { _notFoundIDs.Add(one); });
            failedIDs.ForEach(one => { _failedIDs.Add(one); });
            convertedValues.ForEach(one => { _convertedValues.Add(one); });
        }

        public List<string> GetFailList() { 
            var failedIDs = new List<string>();
            _failedIDs.ForEach(one => { failedIDs.Add(one); });
            return failedIDs;
        }

        public List<string> GetNotFound()
        {
            var notFoundIDs = new List<string>();
            _notFoundIDs.ForEach(one => { notFoundIDs.Add(one); });
            return notFoundIDs;
        }

        public List<IPropertyValue> GetConverted() {            
            var convertedValues = new List<IPropertyValue>();
            _convertedValues.ForEach(one => { convertedValues.Add(one); });
            return convertedValues;
        }
    }
}
