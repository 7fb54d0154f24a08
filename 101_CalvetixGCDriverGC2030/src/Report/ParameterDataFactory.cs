/*
 * Builds report rows of ID, display name, display value and unit from metadata items, returning
 * ParameterData or the ReportMetatData copy of it. Which metadata interfaces an item implements
 * decides how its name, value, unit and enabled state are obtained. The interfaces that depend on
 * other items receive those items' values, looked up in rootData by ID. A disabled item yields
 * null, or a placeholder row when the factory was built with fillAtEmpty. CreateEnableValuePair
 * combines a boolean switch item with the value item it governs.
 */
using System.Collections.Generic;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCDriver.GC2030.Report
{
    public class ParameterDataFactory
    {

        /// <summary>
        /// When true, disabled or unusable items give a row with _displayEmptyValue and an empty
        /// unit instead of null.
        /// </summary>
        private bool _fillAtEmpty;
        private string _displayEmptyValue = string.Empty;
        public ParameterDataFactory(bool fillAtEmpty, string displayEmptyValue)
        {
            this._fillAtEmpty = fillAtEmpty;
            this._displayEmptyValue = displayEmptyValue;
        }
        /// <summary>
        /// ParameterData作成。レポートに設定情報を記載する際に使用
        /// </summary>
        /// <param name="targetData">対象データ</param>
        /// <param name="rootData">ユニット、シリンジなどを格納したルートデータ</param>
        /// <returns></returns>
        public ParameterData Create(IIDData targetData, IIDDataStruct rootData)
        {
            // ID and name are computed before the enabled check so a placeholder row still carries
            // them.
            string id = targetData.GetID();
            string name = GetDisplayName(targetData, rootData);
            if (!IsEnabled(targetData, rootData)) // Enabled属性チェック
            {
                if (!_fillAtEmpty)
                {
                    return null;
                }
                else
                {
                    return new ParameterData(id, name, _displayEmptyValue, string.Empty);
                }
            }

            // Value and unit are read only for enabled items.
            string paramValue = GetDisplayValue(targetData, rootData);
            string unit = GetUnit(targetData, rootData);

            return new ParameterData(id, name, paramValue, unit);
        }

        /// <summary>
        /// The row always takes valueData's ID and name. The value and unit come from the value
        /// item when the switch is true and the value item produced a row; otherwise they come from
        /// the switch's own row. Example: switch true but the value item disabled, with fillAtEmpty
        /// false, makes valuePd null, so the switch's display value and unit are used.
        /// </summary>
        public ParameterData CreateEnableValuePair(IIDData enableBoolData, IIDData valueData, IIDDataStruct rootData)
        {
            string id = valueData.GetID();
            string name = GetDisplayName(valueData, rootData);
            // A switch whose value is not boolean is treated like a disabled item.
            IValueBool enableData = enableBoolData.GetValue() as IValueBool;
            if (enableData == null)
            {
                if (!_fillAtEmpty)
                {
                    return null;
                }
                else
                {
                    return new ParameterData(id, name, _displayEmptyValue, string.Empty);
                }
            }

            // Boolデータに関する表示値と単位を取得する
            ParameterData enablePd = Create(enableBoolData, rootData);
            // A disabled switch gives null or a placeholder whatever the value item holds.
            if (enablePd == null)
            {
                if (!_fillAtEmpty)
                {
                    return null;
                }
                else
                {
                    return new ParameterData(id, name, _displayEmptyValue, string.Empty);
                }
            }

            // Valueデータに関する表示値と単位を取得する
            ParameterData valuePd = Create(valueData, rootData);

            // Value and unit use the same condition, so both always come from the same source row.
            string paramValue = (enableData.GetValue() && valuePd != null) ? valuePd.Value : enablePd.Value;
            string unit = (enableData.GetValue() && valuePd != null) ? valuePd.Unit : enablePd.Unit;

            return new ParameterData(id, name, paramValue, unit);
        }

        /// <summary>
        /// Null from Create passes through, so callers must check for it.
        /// </summary>
        public ReportMetatData CreateMetadataForReport(IIDData targetData, IIDDataStruct rootData)
        {
            ParameterData pd = Create(targetData, rootData);
            if (pd == null)
            {
                return null;
            }
            return new ReportMetatData(pd.ID, pd.Name, pd.Value, pd.Unit);
        }

        public ReportMetatData CreateEnableValuePairMetaDataForReport(IIDData enableBoolData, IIDData valueData, IIDDataStruct rootData)
        {
            ParameterData pd = CreateEnableValuePair(enableBoolData, valueData, rootData);
            if (pd == null)
            {
                return null;
            }
            return new ReportMetatData(pd.ID, pd.Name, pd.Value, pd.Unit);
        }

        /// <summary>
        /// Items with dependent validation are judged from their related items' values; the rest
        /// use their own availability.
        /// </summary>
        private bool IsEnabled(IIDData targetData, IIDDataStruct rootData)
        {
            if (targetData is IMetaDataDependentValidate)
            {
                var dependent = (targetData as IMetaDataDependentValidate);
                var relatedValues = GetRelatedValues(dependent, rootData);
                return dependent.IsEnabled(relatedValues);
            }
            else
            {
                return targetData.IsAvailable();
            }
        }
        /// <summary>
        /// Values follow the order of GetRelatedIDs, but IDs not found in rootData are skipped, so
        /// the list can be shorter than the ID list and later values move forward.
        /// </summary>
        private List<IValueAbstruct> GetRelatedValues(IMetaDataDependent dependent, IIDDataStruct rootData)
        {
            DataSearchService service = new DataSearchService();
            List<string> parentIDs = dependent.GetRelatedIDs();

            List<IValueAbstruct> relatedValues = new List<IValueAbstruct>();

            foreach (string parentID in parentIDs)
            {
                IIDData parentData = service.Find(rootData, parentID);
                if (null != parentData)
                {
                    IValueAbstruct parentValue = parentData.GetValue();
                    relatedValues.Add(parentValue);
                }
            }

            return relatedValues;
        }
        /// <summary>
        /// The dependent name takes priority over the short report name, which takes priority over
        /// the plain display name.
        /// </summary>
        private string GetDisplayName(IIDData targetData, IIDDataStruct rootData)
        {
            if (targetData is IMetaDataDependentName) // 関連データの値が必要な場合
            {
                var namedependent = targetData as IMetaDataDependentName;
                List<IValueAbstruct> relatedValues = GetRelatedValues(namedependent, rootData);
                return namedependent.GetDisplayName(relatedValues);
            }

            if (targetData is IMetaDataShortDisplayName) // 参照レポート名表示設定に準拠する場合
            {
                IMetaDataShortDisplayName metaDataForReport = targetData as IMetaDataShortDisplayName;
                return metaDataForReport.GetShortDisplayName();
            }

            return targetData.GetDisplayName(); // 上記の対象外であればシンプルに取得
        }
        /// <summary>
        /// Only the first matching interface is used, in the order written, so an item implementing
        /// several is formatted by the earliest. An item matching none shows an empty value.
        /// </summary>
        private string GetDisplayValue(IIDData targetData, IIDDataStruct rootData)
        {
            IValueAbstruct value = targetData.GetValue();
            if (targetData is IMetaDataDisplayValue) // 値を整形可能である場合（単位の切り替えも含む）
            {
                var displayval = (targetData as IMetaDataDisplayValue);
                IValue val = value as IValue;
                // A formatter item whose value is not an IValue shows empty.
                if (val != null)
                {
                    return displayval.GetDisplayValue(val);
                }
                else
                {
                    return string.Empty;
                }
            }

            if (targetData is IMetaDataDependentGetValue) // 値が関連データに影響される可能性を持つ場合
            {
                var dependent = (targetData as IMetaDataDependentGetValue);
                var relatedValues = GetRelatedValues(dependent, rootData);
                IValueAbstruct dependentvalue = dependent.GetValue(relatedValues);
                return GetDisplayValueFromPrimitiveValue(dependentvalue);
            }

            if (targetData is IMetaDataDecimalPlaces) // 値を丸める場合
            {
                var decimalplaces = (targetData as IMetaDataDecimalPlaces);
                IValueAbstruct roundedvalue = decimalplaces.CreateRounded(value);
                return GetDisplayValueFromPrimitiveValue(roundedvalue);
            }

            if (targetData is IMetaDataDependentUnitDouble) // 値の単位が動的に変更されうる場合
            {
                var unitdependent = (targetData as IMetaDataDependentUnitDouble);
                var val = value as IValueDouble;
                // A value that is not a double shows empty, although GetUnit can still return a
                // unit for the same item.
                if (val == null)
                {
                    return string.Empty;
                }
                List<IValueAbstruct> relatedValues = GetRelatedValues(unitdependent, rootData);
                IValueAbstruct resultvalue = unitdependent.GetDisplayValue(relatedValues, val);
                return GetDisplayValueFromPrimitiveValue(resultvalue);
            }

            return string.Empty;
        }

        /// <summary>
        /// Tries string, double, int and then bool; bool prints through ToString as True or False,
        /// and any other type or null gives an empty string.
        /// </summary>
        private string GetDisplayValueFromPrimitiveValue(IValueAbstruct value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var strvalue = value as IValueString;
            if (strvalue != null)
            {
                return strvalue.GetValue();
            }

            var doublevalue = value as IValueDouble;
            if (doublevalue != null)
            {
                return doublevalue.GetDisplayString();
            }

            var intvalue = value as IValueInt;
            if (intvalue != null)
            {
                return intvalue.GetValue().ToString();
            }

            var boolvalue = value as IValueBool;
            if (boolvalue != null)
            {
                return boolvalue.GetValue().ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// A unit that depends on related values comes first, then a fixed unit string, otherwise
        /// no unit.
        /// </summary>
        private string GetUnit(IIDData targetData, IIDDataStruct rootData)
        {
            if (targetData is IMetaDataDependentUnitDouble) // 値の単位が動的に変更されうる場合
            {
                var unitdependent = (targetData as IMetaDataDependentUnitDouble);
                List<IValueAbstruct> relatedValues = GetRelatedValues(unitdependent, rootData);
                string unit = unitdependent.GetUnit(relatedValues);
                return unit;
            }

            if (targetData is IMetaDataUnit) // 文字列に単位が付与されている場合
            {
                IMetaDataUnit unitMetaData = targetData as IMetaDataUnit;
                return unitMetaData.GetUnitString();
            }

            return string.Empty;
        }
    }
}
