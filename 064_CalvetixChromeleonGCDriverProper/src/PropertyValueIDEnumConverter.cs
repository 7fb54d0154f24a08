/*
 * Converts int property values of one DDK ID into string UC values of one UC ID. Each string's
 * position in a possible-values list serves as its int.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class PropertyValueIDEnumConverter : IPropertyConverter
	{
		PropertyValueId _targetID = null;
		UCValueId _resultID = null;
		Dictionary<int, string> _valueTable = new Dictionary<int, string>();

		public PropertyValueIDEnumConverter(PropertyValueId targetID, UCValueId resultID, IUCKeyIdentificationPossibleValuesString possiblevalues)
		{
			_targetID = targetID;
			_resultID = resultID;

			// Numbers the distinct strings from 0 in enumeration order and skips repeats. For
			// example, "Off","On","Off","Auto" gives 0 Off, 1 On, 2 Auto.
			int counter = 0;
			foreach (var one in possiblevalues.PossibleValues)
			{
				if (_valueTable.ContainsValue(one.Value))
				{
					continue;
				}
				_valueTable.Add(counter, one.Value);
				counter++;
			}
		}

		public string ConverterID
		{
			get
			{
				return _targetID.GetUIDString() + "_to_" + _resultID.GetUIDString();
			}
		}

		public List<PropertyValueId> GetTargetPropertyIDs()
		{
			return new List<PropertyValueId>(new PropertyValueId[]{
				_targetID
			});
		}

		public PropertyConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, bool isEditor)
		{
			// If ID.AreSame(_targetID) is false for any value, the whole call fails with a message
			// and nothing is converted.
			var isValidParameter = targetCollection.Exists(one => false == one.ID.AreSame(_targetID));
			if (isValidParameter)
			{
				return new PropertyConvertResult("Tried to convert invalid parameters");
			}

			List<IUCValueInternal> ret = new List<IUCValueInternal>();
			// Values that are not int getters are skipped. An int with no table entry makes the
			// dictionary indexer throw KeyNotFoundException.
			foreach (var one in targetCollection.OfType<IPropertyValueInternalGetter<int>>())
			{
				int key = one.Value;
				string strValue = _valueTable[key];
				var valueChanged = one.CreateValueChanged<string>(strValue);
				var idChanged = valueChanged.CreateIDChanged(_resultID);
				ret.Add(idChanged);
			}
			return new PropertyConvertResult(ret);
		}
	}
}
