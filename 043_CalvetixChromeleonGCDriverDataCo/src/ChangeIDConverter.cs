/*
 * Renames property values from one ID to another and, when a value table is given, also maps each
 * value through that table in the direction fixed at construction. ConvertValues first checks that
 * every input carries the target ID. It then builds each output by copying the value under the
 * result ID and, if a table exists, passing that copy to the table. The outputs are wrapped in a
 * successful ConvertResult, or a failed one when any input ID differs.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class ChangeIDConverter : IPropertyConverter
    {
        private string _id;

        private string _targetID;
        private string _resultID;

        private IEnumValueTable _valueTable;
        private bool _isDDKtoUC;

        public ChangeIDConverter(string id, string targetID, string resultID, IEnumValueTable valueTable, bool isDDKtoUC)
        {
            _id = id;
            _targetID = targetID;
            _resultID = resultID;
            _valueTable = valueTable;
            _isDDKtoUC = isDDKtoUC;
        }

        public string TargetID
        {
            get{return _targetID;}
        }

        public string ResultID
        {
            get{return _resultID;}
        }

        public string ConverterID
        {
            get{return _id;}
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>(){ _targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // One mismatched ID rejects the whole batch, so nothing is converted and the result
            // carries only the message.
            if(targetCollection.Exists(one => one.ID != _targetID))
            {
                return new ConvertResult("Tried to convert invalid parameters");
            }

            List<IPropertyValueInternal> converted = new List<IPropertyValueInternal>();
            foreach(IPropertyValueInternal one in targetCollection)
            {
                // The ID changes before the table lookup, so the table receives the value already
                // under the result ID.
                IPropertyValueInternal newIDValue = one.CreateIDChanged(_resultID);
                // Without a table the renamed copy is the output as it stands.
                if(_valueTable == null)
                {
                    converted.Add(newIDValue);
                    continue;
                }
            
                IPropertyValueInternal newValue = _valueTable.CreateValueChanged(newIDValue, _isDDKtoUC);
                    converted.Add(newValue); 
            }
            
            return new ConvertResult(converted);
        }
    }
}
