/*
 * Rebuilds numeric parameter metadata in a chosen pressure unit. The target unit and its display
 * label are fixed at construction, either from an EnumData selection, whose display value becomes
 * the label, or from an EPressureUnit, whose label comes from PressureUnitConverter.
 * CreateMetaData then returns the data untouched when the target is Kpa. Otherwise it converts the
 * current value, default, min and max into a new DoubleData carrying the target label and the
 * converter's increment.
 */
using System;
using System.Text;

using Calvetix.GCGenericData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// 本クラス使用クラス側スレッドセーフ。
    /// </summary>
    public class ConvertedPressureDataFactory
    {
        /// <summary>
        /// Target unit read by CreateMetaData; set only in the constructors.
        /// </summary>
        EPressureUnit _targetPressureUnit;
        //プロパティの見出しに表示する項目と表示値
        string _targetPressureUnitDisplayString = string.Empty;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertedPressureDataFactory(EnumData pressureUnitData)
        {
            // The unit comes from the enum's selected value, while the label comes from the
            // display text of its current IValue.
            this._targetPressureUnit = pressureUnitData.GetEnumValue<EPressureUnit>();
            IValue value = pressureUnitData.GetValue() as IValue;
            this._targetPressureUnitDisplayString = pressureUnitData.GetDisplayValue(value);
        }
        public ConvertedPressureDataFactory(EPressureUnit pressureUnit)
        {
            this._targetPressureUnit = pressureUnit;
            // Without EnumData there is no display text, so the converter supplies the unit label.
            var convertPressure = new PressureUnitConverter(this._targetPressureUnit);
            _targetPressureUnitDisplayString = convertPressure.GetUnitDisplayString();
        }
        /// <summary>
        /// 単位変換後のメタデータの，圧力単位を対象圧力と再設定します．
        /// 圧力単位でない場合もあるので．
        /// </summary>
        public IIDMetaData CreateMetaData(IIDData valueData)
        {
            // Kpa needs no conversion, so the same instance is returned, not a copy.
            if (this._targetPressureUnit == EPressureUnit.Kpa)
            {
                return valueData;
            }
            IValueAbstruct iVAValue;
            IIDMetaData iIDRltMetaData = null;
            iVAValue = valueData.GetValue();
            // Data whose value is neither double nor int falls through and yields null.
            if ((iVAValue is IValueDouble) || (iVAValue is IValueInt))
            {
                double value = 0.0;
                // If the value carries no min-max metadata, min and max stay 0.0 and are still
                // passed through Convert.
                double min = 0.0, max = 0.0, def = 0.0;
                if (iVAValue is IValueDouble)
                {
                    IValueDouble iVDValue = iVAValue as IValueDouble;
                    value = iVDValue.GetValue();
                    IValueDouble iVDValDef = valueData.GetDefault() as IValueDouble;
                    def = iVDValDef.GetValue();
                    // Limits are read from the value object itself when it also implements the
                    // min-max interface.
                    IMetaDataMinMaxDouble iMDMMDMetaData = iVAValue as IMetaDataMinMaxDouble;
                    if (iMDMMDMetaData != null)
                    {
                        min = iMDMMDMetaData.GetMin();
                        max = iMDMMDMetaData.GetMax();
                    }
                }
                else if (iVAValue is IValueInt)
                {
                    IValueInt iVIValue = iVAValue as IValueInt;
                    value = iVIValue.GetValue();
                    IValueInt iVIValDef = valueData.GetDefault() as IValueInt;
                    def = iVIValDef.GetValue();
                    IMetaDataMinMaxInt iMMIMValue = iVAValue as IMetaDataMinMaxInt;
                    if (iMMIMValue != null)
                    {
                        min = iMMIMValue.GetMin();
                        max = iMMIMValue.GetMax();
                    }
                }
                // Value, default and both limits go through the same converter, so they share one
                // unit.
                PressureUnitConverter pressUnitCvt = new PressureUnitConverter(this._targetPressureUnit);
                double value2 = pressUnitCvt.Convert(value);
                double increment = pressUnitCvt.GetIncrement();
                double min2 = pressUnitCvt.Convert(min);
                double max2 = pressUnitCvt.Convert(max);
                double def2 = pressUnitCvt.Convert(def);
                // The result is always a DoubleData, even for int input; ID, display name,
                // availability and read-only state are carried over.
                iIDRltMetaData = new DoubleData(valueData.GetID(), valueData.GetDisplayName(), def2, this._targetPressureUnitDisplayString,
                    min2, max2, increment, valueData.IsAvailable(), valueData.IsReadonly(), value2);
            }
            return iIDRltMetaData;
        }
    }
}
