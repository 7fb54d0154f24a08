/*
 * Extends a double input whose stored value, limits and default are in Kpa, so that it can be
 * shown, validated and edited in whichever pressure unit a related value currently selects. Each
 * unit-aware method first finds that unit by looking for the related value whose ID matches the
 * metadata's pressure data ID. It then asks the metadata for a converter or for converted limits.
 * Values go out to the display through GetDisplayValue (converted, then rounded) and come back
 * through GetInternalValue (converted back to Kpa). An on/off condition, which defaults to
 * AlwaysOnCondition, decides together with availability whether validation runs at all, and it can
 * add a read-only state.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Calvetix.GCDriver.Unit
{
    public class PressureDoubleDataInput : DoubleDataInput, IMetaDataDependentUnitDouble, IMetaDataDependentInputValidate, IMetaDataDependentReadOnly, IMetaDataDependentMinMaxDouble
    {
        /// <summary>
        /// Source of the unit ID, converters and converted limits. It is passed unchanged to every
        /// copy made by CreateChanged and to every PressureDoubleData made by
        /// GetDisplayValueNoRounded.
        /// </summary>
        private IPressureMetaData _metaData;

        /// <summary>
        /// Decides, together with IsAvailable, whether the input is enabled. When it also
        /// implements IOnOffConditionReadonly, it can make the input read-only.
        /// </summary>
        private IOnOffCondition _condition;

        /// <summary>
        /// Builds an input without an explicit current value. The conversion methods later treat
        /// min, max and defaultValue as Kpa values.
        /// </summary>
        public PressureDoubleDataInput(string id, string displayName,
            double defaultValue, string unit,
            double min, double max, double increment,
            bool available, bool isReadonly,
            IPressureMetaData metaData, IOnOffCondition condition) : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            _metaData = metaData;
            _condition = condition;
        }

        /// <summary>
        /// Overload for inputs that have no condition; it chains to the first constructor with a
        /// new AlwaysOnCondition.
        /// </summary>
        public PressureDoubleDataInput(string id, string displayName,
            double defaultValue, string unit,
            double min, double max, double increment,
            bool available, bool isReadonly,
            IPressureMetaData metaData) : this(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, metaData, new AlwaysOnCondition())
        {

        }

        /// <summary>
        /// Like the first constructor, but it also hands an initial current value to the base
        /// class.
        /// </summary>
        public PressureDoubleDataInput(string id, string displayName,
            double defaultValue, string unit,
            double min, double max, double increment,
            bool available, bool isReadonly,
            double value,
            IPressureMetaData metaData, IOnOffCondition condition) : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            _metaData = metaData;
            _condition = condition;
        }

        /// <summary>
        /// Condition-less overload of the constructor above; it chains with a new
        /// AlwaysOnCondition.
        /// </summary>
        public PressureDoubleDataInput(string id, string displayName,
            double defaultValue, string unit,
            double min, double max, double increment,
            bool available, bool isReadonly,
            double value,
            IPressureMetaData metaData) : this(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value, metaData, new AlwaysOnCondition())
        {

        }

        /// <summary>
        /// Creates a copy with the same settings, metadata and condition, then applies newValue to
        /// the copy through Update. This instance itself is never modified.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Uses the value-less constructor, so the current value comes only from the Update
            // call below. The limits passed are the stored Kpa limits, not converted ones.
            var changed = new PressureDoubleDataInput(GetID(), GetDisplayName(), GetDefaultDoubleValue(), GetUnitString(), GetMin(), GetMax(), GetInputIncrement(), IsAvailable(), IsReadonly(),
                _metaData, _condition);
            changed.Update(newValue);
            return changed;
        }

        /// <summary>
        /// Returns the currently selected unit, taken from the first related value whose ID equals
        /// GetPressureDataID.
        /// </summary>
        private EPressureUnit GetUnitValue(List<IValueAbstruct> candidateRelatedValues)
        {
            var unitValue = candidateRelatedValues.FirstOrDefault((one) => one.GetID() == _metaData.GetPressureDataID()) as IValueString;
            // A missing entry, or one that is not an IValueString, falls back to Kpa. In that case
            // the display and internal value methods return their input unchanged.
            if (unitValue == null)
            {
                return EPressureUnit.Kpa;
            }

            // Enum.Parse is case-sensitive here and throws ArgumentException for a string that
            // matches no member. For example, "KPA" throws, "Kpa" gives EPressureUnit.Kpa, and a
            // numeric string such as "1" parses to Bar.
            return (EPressureUnit)Enum.Parse(typeof(EPressureUnit), unitValue.GetValue());
        }

        public string GetUnit(List<IValueAbstruct> candidateRelatedValues)
        {
            var unitValue = this.GetUnitValue(candidateRelatedValues);
            // The display text for the selected unit comes from the metadata, not from the
            // converter.
            return _metaData.GetDiplayUnit(unitValue);
        }

        /// <summary>
        /// Formats the range message from limits that are already converted. Min and max get as
        /// many decimals as the increment needs, while the increment is put into the format as it
        /// is.
        /// </summary>
        private string CreateRangeInformationString(double convertedMin, double convertedMax, double increment)
        {
            var decimalPlacesService = new DecimalPlacesService();
            var decimalPlaces = decimalPlacesService.GetDecimalPlaces(increment);

            // With decimalPlaces 1, a min of 12.36 becomes "12.4". Formatting follows the current
            // culture, so the decimal separator may be a comma.
            var min = convertedMin.ToString("f" + decimalPlaces.ToString());
            var max = convertedMax.ToString("f" + decimalPlaces.ToString());

            var provider = new GenericDataResourceProvider();
            // Placeholders 0, 1 and 2 of the Range_MinMaxIncrement resource receive min, max and
            // increment, in that order.
            return string.Format(provider.GetString(GenericDataResourceProvider.Eid.Range_MinMaxIncrement, false), min, max, increment);
        }

        public string GetRangeInformation(List<IValueAbstruct> candidateRelatedValues)
        {
            //現在の単位に合わせた文字列生成
            //現在の単位
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);
            // The converter runs from Kpa to the selected unit. Here its increment, rather than
            // the stored one, goes into the message.
            var converter = _metaData.CreateConverter(EPressureUnit.Kpa, pressureUnit);
            // The metadata converts the limits from the stored Kpa limits, just as
            // ValidateByConvertedValue does, so the message shows the same bounds that validation
            // checks.
            var convertedMax = _metaData.GetMax(pressureUnit, this.GetMax(), EPressureUnit.Kpa);
            var convertedMin = _metaData.GetMin(pressureUnit, this.GetMin(), EPressureUnit.Kpa);

            var decimalPlaces = converter.GetDecimalPlaces();
            var increment = converter.GetIncrement();

            return this.CreateRangeInformationString(convertedMin, convertedMax, increment);
        }

        /// <summary>
        /// Kpaの内蔵値から表示値を作成する
        /// </summary>
        /// <returns>表示用の値。丸めは行わない</returns>
        public IValueDouble GetDisplayValueNoRounded(List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue)
        {
            //現在の単位
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);
            var internalValueDouble = internalValue as IValueDouble;

            var converter = _metaData.CreateConverter(EPressureUnit.Kpa, pressureUnit);

            // Kpa needs no conversion, and a null internal value is passed straight back, so
            // callers can receive null.
            if (pressureUnit == EPressureUnit.Kpa || internalValueDouble == null)
            {
                return internalValue;
            }

            //単位変換
            var convertedMax = converter.Convert(this.GetMax());
            var convertedMin = converter.Convert(this.GetMin());
            // Builds a temporary PressureDoubleData with every Kpa setting converted to the
            // selected unit and the converted number as its current value. Only its value is used
            // afterwards.
            var res = new PressureDoubleData(GetID(), GetDisplayName(),
            converter.Convert(GetDefaultDoubleValue()), converter.GetUnitDisplayString(),
                convertedMin, convertedMax, converter.GetIncrement(),
                IsAvailable(), IsReadonly(),
                converter.Convert(internalValueDouble.GetValue()),
                _metaData, _condition
    );

            var convertedValue = res.GetValue() as IValueDouble;

            // If that object's value is not an IValueDouble, the unconverted Kpa value is returned
            // instead.
            return convertedValue ?? internalValue;
        }

        /// <summary>
        /// Kpaの内蔵値から表示値を作成する
        /// </summary>
        /// <returns>丸めた表示用の値</returns>
        public IValueDouble GetDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue)
        {
            //現在の単位
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);
            var converter = _metaData.CreateConverter(EPressureUnit.Kpa, pressureUnit);

            //単位変換
            var converted = this.GetDisplayValueNoRounded(candidateRelatedValues, internalValue);
            // This is null only when internalValue was null, because GetDisplayValueNoRounded
            // otherwise falls back to internalValue.
            if (converted == null)
            {
                return converted;
            }

            //表示小数点以下桁数に丸め
            var roundedValue = Math.Round(converted.GetValue(), converter.GetDecimalPlaces(), MidpointRounding.AwayFromZero);
            // The result is made through the converted value's own CreateChanged, not as a new
            // object of a fixed type.
            return converted.CreateChanged(roundedValue);
        }

        /// <summary>
        /// 表示に入っている値から内部値を作成する
        /// </summary>
        /// <returns>内部値</returns>
        public IValueDouble GetInternalValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble displayValue)
        {
            //現在の単位
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);
            var displayValueDouble = displayValue;
            // The result is built from this input's own current value, so that value must be an
            // IValueDouble.
            var internalValueDouble = this.GetValue() as IValueDouble;

            // The direction is reversed here: from the selected unit to Kpa.
            var converter = _metaData.CreateConverter(pressureUnit, EPressureUnit.Kpa);

            // In Kpa, or when either value is null or not a double, the display value is returned
            // as given, unconverted.
            if (pressureUnit == EPressureUnit.Kpa || displayValueDouble == null || internalValueDouble == null)
            {
                return displayValue;
            }

            //単位変換
            var convertedValue = converter.Convert(displayValueDouble.GetValue());
            // No rounding is applied on the way back, so the Kpa value may carry more decimals
            // than the display showed.
            return internalValueDouble.CreateChanged(convertedValue);
        }

        /// <summary>
        /// Lists the IDs that candidateRelatedValues should contain: the pressure unit ID first,
        /// then the condition's IDs.
        /// </summary>
        public virtual List<string> GetRelatedIDs()
        {
            var ret = new List<string>() { _metaData.GetPressureDataID() };
            foreach (var id in _condition.GetRelatedDataIDs())
            {
                // Only the pressure ID is skipped, so it appears once, at the front. Any other
                // duplicates returned by the condition stay in the list.
                if (id != _metaData.GetPressureDataID())
                {
                    ret.Add(id);
                }
            }

            return ret;
        }

        /// <summary>
        /// 単位変換後の値を検証する
        /// </summary>
        public IValidationResult ValidateByConvertedValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue)
        {
            // A disabled input always passes, whatever the value.
            if (!this.IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }

            //現在の単位
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);

            // Non-double values skip the unit checks and go to the base validation.
            var dblVal = convertedValue as IValueDouble;
            if (dblVal == null)
            {
                return base.Validate(convertedValue);
            }

            var converter = _metaData.CreateConverter(EPressureUnit.Kpa, pressureUnit);

            var convertedMax = _metaData.GetMax(pressureUnit, this.GetMax(), EPressureUnit.Kpa);
            var convertedMin = _metaData.GetMin(pressureUnit, this.GetMin(), EPressureUnit.Kpa);

            var decimalPlaces = converter.GetDecimalPlaces();
            var increment = converter.GetIncrement();

            var value = dblVal.GetValue();

            var decimalPlacesService = new DecimalPlacesService();
            // Compares the decimal places actually present in the value with those the selected
            // unit allows. For example, if the unit allows 1 and the value has 2, the check fails.
            var realDecimalPlaces = decimalPlacesService.GetDecimalPlaces(value);

            var decimalPlacesCheck = realDecimalPlaces <= decimalPlaces;
            // Both bounds are widened by RANGE_CHECK_EPSILON and compared strictly. A value equal
            // to a converted limit, or off from it by less than the epsilon, therefore still
            // passes.
            var rangeCheck = (convertedMin - DecimalPlacesService.RANGE_CHECK_EPSILON < value) && (value < convertedMax + DecimalPlacesService.RANGE_CHECK_EPSILON);
            // The increment check is set up with the converted minimum and the selected unit's
            // increment, not the stored Kpa ones.
            var incrementCheckService = new IncrementCheckService(convertedMin, increment);
            var incrementCheck = incrementCheckService.Check(value);

            // All three checks must hold. On failure the message carries the same range text that
            // GetRangeInformation builds for this unit.
            var res = decimalPlacesCheck && rangeCheck && incrementCheck;
            if (!res)
            {
                return new ValidationResult(false, this.CreateValidationFailedMessage(this.CreateRangeInformationString(convertedMin, convertedMax, increment)));
            }

            return new ValidationResult(true);
        }

        /// <summary>
        /// 小数点以下桁数を返す
        /// </summary>
        public int GetDecimalPlaces(List<IValueAbstruct> candidateRelatedValues)
        {
            //現在の単位
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);
            var converter = _metaData.CreateConverter(EPressureUnit.Kpa, pressureUnit);
            // Gives the number of decimals allowed in the selected unit. The same value drives
            // rounding in GetDisplayValue and the decimal check in validation.
            return converter.GetDecimalPlaces();
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            if (!this.IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }

            // Enabled inputs go to base.Validate with the value as given, without unit conversion.
            return base.Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Both the condition and availability must allow it; the condition is asked first.
            return _condition.IsEnabled(candidateRelatedValues) && this.IsAvailable();
        }

        /// <summary>
        /// 表示の値を検証する 単位変換は行わない
        /// </summary>
        public IValidationResult ValidateDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct displayValue)
        {
            if (!this.IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }

            // Checks the displayed value with the base input rules, without converting it first.
            return this.ValidateInputValue(displayValue);
        }

        /// <summary>
        /// 読み取り専用かどうか取得する
        /// </summary>
        public bool IsReadonly(List<IValueAbstruct> candidateRelatedValues)
        {
            // Conditions without the read-only extension leave only the input's own flag in
            // effect.
            var readOnly = _condition as IOnOffConditionReadonly;
            if (readOnly == null)
            {
                return this.IsReadonly();
            }

            // Either source being read-only is enough.
            return readOnly.IsReadonly(candidateRelatedValues) || this.IsReadonly();
        }

        /// <summary>
        /// 最大値を取得する
        /// </summary>
        public double GetMax(List<IValueAbstruct> candidateRelatedValues)
        {
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);
            // The metadata converts the stored Kpa maximum into the selected unit; with no unit
            // entry, the unit is Kpa.
            var convertedMax = _metaData.GetMax(pressureUnit, this.GetMax(), EPressureUnit.Kpa);
            return convertedMax;
        }

        /// <summary>
        /// 最小値を取得する
        /// </summary>
        public double GetMin(List<IValueAbstruct> candidateRelatedValues)
        {
            var pressureUnit = this.GetUnitValue(candidateRelatedValues);
            // The metadata converts the stored Kpa minimum into the selected unit; with no unit
            // entry, the unit is Kpa.
            var convertedMin = _metaData.GetMin(pressureUnit, this.GetMin(), EPressureUnit.Kpa);
            return convertedMin;
        }
    }
}
