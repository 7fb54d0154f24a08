/*
 * Converts UC values holding a string choice into DDK property values holding that choice's index,
 * for one UC ID and one DDK ID. The index table is built once from the key's possible values in
 * the order they are given. ConvertValues rejects any batch containing a value whose ID differs
 * from the configured UC ID.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    /// <summary>
    ///  UCValueを、PropertyValueへ変換するコンバータ
    /// </summary>
    public class UCValueIDEnumConverter:IUCConverter
    {
        private UCValueId _targetID;
        private PropertyValueId _resultID;
        /// <summary>
        /// Maps each distinct possible string to its position among the distinct values; a repeated
        /// string keeps its first index.
        /// </summary>
        private Dictionary<string, int> _valueTable=new Dictionary<string, int>();
        
        public UCValueIDEnumConverter(UCValueId targetID, PropertyValueId resultID, IUCKeyIdentificationPossibleValuesString possiblevalues)
        {
            _targetID = targetID;
            _resultID = resultID;
            int count = 0;
            foreach (IUCKeyIdentificationPossibleValuesNamedString onePossibleValue in possiblevalues.PossibleValues)
            {
                // Example: possible values "Off", "On", "Off" give Off=0 and On=1; the repeated
                // "Off" is skipped and does not advance count.
                if (!_valueTable.ContainsKey(onePossibleValue.Value))
                {
                    _valueTable.Add(onePossibleValue.Value, count);
                    count++;
                }
            }
        }

        public string ConverterID
        {
            // Identifier formed from both IDs' UID strings joined by "_to_".
            get { return _targetID.GetUIDString() + "_to_" + _resultID.GetUIDString(); }
        }

        public List<UCValueId> GetTargetPropertyIDs()
        {
            return new List<UCValueId>() { _targetID };
        }

        /// <summary>
        ///  変換を行う
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        /// <remarks>変換されるIDはコンフィグレーションされているIDだけと限定できないので、
        /// コンフィグレーションされているIDの定義群targetを渡す。target群以外の値が渡された場合は、失敗の結果
        /// を返す</remarks>
        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            // A single foreign ID fails the whole batch and nothing is converted. An empty list
            // passes and yields a successful empty result.
            if (targetCollection.Exists(one => !one.ID.AreSame(_targetID)))
            {
                return new UCConvertResult("Tried to convert invalid parameters");
            }
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            // Values that are not string-typed UC values are skipped without error.
            foreach (IUCValueInternalGet<string> oneValue in targetCollection.OfType<IUCValueInternalGet<string>>())
            {
                // A string not present in the table makes the dictionary indexer throw
                // KeyNotFoundException, and nothing here catches it.
                int variationValue = _valueTable[oneValue.Value];
                IUCValueInternalChangeable changable = oneValue as IUCValueInternalChangeable;
                if (changable != null)
                {
                    // The value is swapped first, then the ID. The int index replaces the string,
                    // and the change to _resultID turns the UC value into a DDK property value.
                    IUCValueInternalChangeable idChanged = changable.CreateValueChanged(variationValue);
                    IPropertyValueInternal convertedValue = idChanged.CreateIDChanged(_resultID);
                    result.Add(convertedValue);
                }
            }
            return new UCConvertResult(result);

        }
    }
}
