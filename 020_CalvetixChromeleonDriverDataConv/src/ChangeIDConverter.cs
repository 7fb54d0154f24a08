/*
 * Renames property values. A converter is bound to one target ID. It checks that every value
 * handed to it carries that ID and returns copies that carry the result ID, keeping each value's
 * time-step data. ConverterCollection picks the values by the IDs from GetTargetPropertyIDs before
 * it calls ConvertValues.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class ChangeIDConverter : IPropertyConverter
    {
        private string _id = string.Empty;
        private string _targetID = string.Empty;
        private string _resultID = string.Empty;

        public ChangeIDConverter(string id, string targetID, string resultID)
        {
            _id = id;
            _targetID = targetID;
            _resultID = resultID;
        }

        public string ConverterID { get { return _id; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValue> targetCollection)
        {
            // A single value with any other ID rejects the whole batch. An empty list passes and
            // yields an empty successful result.
            if (targetCollection.Exists(one => { return one.ID != _targetID; }))
            {
                return new ConvertResult("Tried to convert invalid parameters");
            }

            var results = new List<IPropertyValue>();
            foreach (var target in targetCollection)
            {
                results.Add(target.CreateIDChanged(_resultID));
            }
            return new ConvertResult(results);
        }
    }
}
