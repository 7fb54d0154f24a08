/*
 * Adapts pressure values and their editing metadata to the pressure unit chosen in a
 * GCPressureUnitMax. The three private properties read the unit, the decimal-digit option and the
 * unit label from that object. When it is null they fall back to kPa, Default and an empty label.
 * GetDisplayUnit and GetDisplayValue hand the current unit setting to the pressure data, which
 * formats itself. CreateMetaData instead builds a new DoubleData whose value, default, range and
 * increment have gone through PressureUnitConverter.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    public class ConvertedPressureDataFactory
    {
        private GCPressureUnitMax _pressureUnitInfo;


        /// <summary>
        /// 目標圧力単位
        /// </summary>
        private EPressureUnit _targetPressureUnit
        {
            get
            {
                // A null unit object counts as kPa, so CreateMetaData then returns its input
                // unchanged.
                if (_pressureUnitInfo == null) return EPressureUnit.Kpa;
                return _pressureUnitInfo.PressUnit.GetEnumValue();
            }
        }

        /// <summary>
        /// 小数桁数可変情報
        /// </summary>
        private EPressureUnitDidits _added
        {
            get
            {
                if (_pressureUnitInfo == null) return EPressureUnitDidits.Default;
                return _pressureUnitInfo.PressDigits.GetEnumValue();
            }
        }

        /// <summary>
        /// 目標圧力単位の表示文字列
        /// </summary>
        private string _targetPressureUnitDisplayString
        {
            get
            {
                if (_pressureUnitInfo == null) return string.Empty;
                return _pressureUnitInfo.PressUnit.GetDisplayValue();
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pressureUnitInfo">圧力単位</param>
        public ConvertedPressureDataFactory(
            GCPressureUnitMax pressureUnitInfo)
        {
            _pressureUnitInfo = pressureUnitInfo;
        }

        /// <summary>
        /// 関連値の取得
        /// </summary>
        /// <returns>関連値</returns>
        private List<IValueAbstruct> GetRelatedValues()
        {
            // Unlike the properties above, this reads _pressureUnitInfo with no null fallback, so
            // GetDisplayUnit and GetDisplayValue need a non-null unit object.
            return new List<IValueAbstruct>()
            {
                _pressureUnitInfo.PressUnit.GetValue()
            };
        }

        /// <summary>
        /// 目標圧力単位の取得
        /// </summary>
        /// <param name="pressureData">圧力データ</param>
        /// <returns>目標圧力単位文字列</returns>
        public string GetDisplayUnit(PressureDoubleDataInput pressureData)
        {
            return pressureData.GetUnit(GetRelatedValues());
        }

        /// <summary>
        /// Display値の取得
        /// </summary>
        /// <param name="pressureData">圧力データ</param>
        /// <returns>Display値文字列</returns>
        public string GetDisplayValue(PressureDoubleDataInput pressureData)
        {
            IValueDouble dValue = pressureData.GetValue() as IValueDouble;
            // A value that is not a double is shown through GetDoubleValue's plain ToString, with
            // no unit conversion.
            if (dValue == null) return pressureData.GetDoubleValue().ToString();

            IValueDouble displayValue = pressureData.GetDisplayValue(
                GetRelatedValues(),
                dValue);

            return displayValue.GetDisplayString();
        }

        /// <summary>
        /// 圧力情報のメタデータを作成する
        /// </summary>
        /// <param name="valueData">PC操作単位の圧力情報</param>
        /// <returns>メタデータ</returns>
        public IIDMetaData CreateMetaData(IIDData valueData)
        {
            // For kPa the same object is returned, not a copy.
            if (_targetPressureUnit == EPressureUnit.Kpa) return valueData;

            IIDMetaData retData = null;

            IValueAbstruct value = valueData.GetValue();

            // Only double and int values are converted; for any other value type retData stays
            // null and the method returns null.
            if (value is IValueDouble || value is IValueInt)
            {
                double defaultValue = 0.0;
                double min = 0.0;
                // These stay 0.0 when the value does not carry the matching min/max interface, so
                // the converted range is then Convert(0) to Convert(0).
                double max = 0.0;

                // defaultValue holds the current value, and this one holds the value from
                // GetDefault.
                double defaultValueAvailable = 0.0;

                if (value is IValueDouble)
                {
                    IValueDouble dValue = value as IValueDouble;
                    defaultValue = dValue.GetValue();

                    // The default must have the same numeric type as the value, because the cast
                    // result is used without a null check.
                    IValueDouble vDouble = valueData.GetDefault() as IValueDouble;
                    defaultValueAvailable = vDouble.GetValue();

                    IMetaDataMinMaxDouble minmax = value as IMetaDataMinMaxDouble;
                    if (minmax != null)
                    {
                        min = minmax.GetMin();
                        max = minmax.GetMax();
                    }
                }
                else if (value is IValueInt)
                {
                    IValueInt iValue = value as IValueInt;
                    // The int is widened to double so both branches feed the same conversion
                    // below.
                    defaultValue = iValue.GetValue();

                    IValueInt vInt = valueData.GetDefault() as IValueInt;
                    defaultValueAvailable = vInt.GetValue();

                    IMetaDataMinMaxInt minmax = value as IMetaDataMinMaxInt;
                    if (minmax != null)
                    {
                        min = minmax.GetMin();
                        max = minmax.GetMax();
                    }
                }

                PressureUnitConverter p = new PressureUnitConverter(_targetPressureUnit);

                double convertedDefaultValue = p.Convert(defaultValue);
                double increment = p.GetIncrement();
                // For psi with the Add digit option, a fixed step of 0.001 replaces the
                // converter's increment, giving finer input than the unit's usual step.
                if (_targetPressureUnit == EPressureUnit.Psi &&
                    _added == EPressureUnitDidits.Add)
                {
                    increment = 0.001;
                }
                
                double convertedMin = p.Convert(min);
                double convertedMax = p.Convert(max);
                double convertedDefaultValueAvailable = p.Convert(defaultValueAvailable);

                // The converted GetDefault value goes third and the converted current value goes
                // last; ID, name, availability and read-only state are copied as they are.
                retData = new DoubleData(
                    valueData.GetID(),
                    valueData.GetDisplayName(),
                    convertedDefaultValueAvailable,
                    _targetPressureUnitDisplayString,
                    convertedMin,
                    convertedMax,
                    increment,
                    valueData.IsAvailable(),
                    valueData.IsReadonly(),
                    convertedDefaultValue);
            }

            return retData;

        }
    }
}
