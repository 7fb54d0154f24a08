/*
 * Rebuilds a numeric pressure item as a DoubleData whose value, default, limits and increment are
 * in a chosen pressure unit. The item's ID, name, availability and read-only flag are kept. Either
 * constructor fixes the target unit and its display string. CreateMetaData then does the work with
 * a new PressureUnitConverter on each call. When the target is Kpa, the input object itself is
 * handed back rather than a converted copy.
 */
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// 引数で指定された圧力データを元に、指定された単位へ変換するファクトリ
    /// </summary>
    public class ConvertedPressureDataFactory
    {
        private EPressureUnit _targetPressureUnit;
        private string _targetPressureUnitDisplayString = string.Empty;

        /// <summary>
        /// ConvertedPressureDataFactory のインスタンスを生成します、
        /// </summary>
        /// <param name="pressureUnitData">ユーザードライバの圧力単位設定のデータ</param>
        public ConvertedPressureDataFactory(EnumData pressureUnitData)
        {
            // The display string comes from the enum item's own display text for its current
            // value; the other constructor asks the converter for it instead.
            _targetPressureUnit = pressureUnitData.GetEnumValue<EPressureUnit>();
            IValue v = pressureUnitData.GetValue() as IValue;
            _targetPressureUnitDisplayString = pressureUnitData.GetDisplayValue(v);
        }

        /// <summary>
        /// ConvertedPressureDataFactory のインスタンスを生成します、
        /// </summary>
        /// <param name="pressureUnit">ユーザードライバの圧力単位</param>
        public ConvertedPressureDataFactory(EPressureUnit pressureUnit)
        {
            _targetPressureUnit = pressureUnit;
            PressureUnitConverter pc = new PressureUnitConverter(_targetPressureUnit);
            _targetPressureUnitDisplayString = pc.GetUnitDisplayString();
        }


        /// <summary>
        /// 引数で受け取ったデータを使用し、指定された単位の圧力データを生成する
        /// </summary>
        /// <param name="valueData">変換する圧力データ</param>
        /// <returns>変換したデータ。変換しなかった場合は、引数をそのまま返却する</returns>
        public IIDMetaData CreateMetaData(IIDData valueData)
        {
            // Kpa skips conversion entirely, while every other unit always goes through the
            // converter.
            if (_targetPressureUnit == EPressureUnit.Kpa)
            {
                return valueData;
            }

            IIDMetaData results = null;

            IValueAbstruct av = valueData.GetValue();
            // Items whose value is neither double nor int fall through, and the method then
            // returns null rather than the input.
            if (av is IValueDouble || av is IValueInt)
            {
                double current = 0.0;
                double min = 0.0;
                double max = 0.0;
                double dfault = 0.0;
                if (av is IValueDouble)
                {
                    IValueDouble vd = av as IValueDouble;
                    current = vd.GetValue();

                    // The default is cast to the same kind as the current value, so both are
                    // expected to share one value type.
                    IValueDouble dfvd = valueData.GetDefault() as IValueDouble;
                    dfault = dfvd.GetValue();

                    // Limits are read from the value object, not from valueData; when it carries
                    // no min/max, both stay 0.0 and are converted as 0.0.
                    IMetaDataMinMaxDouble mm = av as IMetaDataMinMaxDouble;
                    if (mm != null)
                    {
                        min = mm.GetMin();
                        max = mm.GetMax();
                    }

                }
                else if (av is IValueInt)
                {
                    IValueInt vi = av as IValueInt;
                    current = vi.GetValue();

                    IValueInt dfvi = valueData.GetDefault() as IValueInt;
                    dfault = dfvi.GetValue();
                    
                    IMetaDataMinMaxInt mm = av as IMetaDataMinMaxInt;
                    if (mm != null)
                    {
                        min = mm.GetMin();
                        max = mm.GetMax();
                    }
                }

                PressureUnitConverter converter = new PressureUnitConverter(_targetPressureUnit);

                double currentP = converter.Convert(current);
                // The increment comes from the converter rather than the source item, so the step
                // size depends only on the target unit.
                double increment = converter.GetIncrement();
                double minP = converter.Convert(min);
                double maxP = converter.Convert(max);
                double defaultP = converter.Convert(dfault);

                // An int source always becomes a DoubleData here, since converted values need not
                // be whole numbers.
                var dd = new DoubleData(valueData.GetID(), valueData.GetDisplayName(), defaultP, _targetPressureUnitDisplayString, minP, maxP, increment, valueData.IsAvailable(), valueData.IsReadonly(), currentP);
                results = dd;
            }


            return results;
        }
    }

}
