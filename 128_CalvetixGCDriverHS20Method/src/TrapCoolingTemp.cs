/*
 * Represents the trap cooling temperature as a double setting whose lower bound depends on the
 * valve temperature and which is enabled only in trap mode. CreateChanged copies every limit into
 * a new instance that carries either the new value or, when the input is not a double, the current
 * one. Validate finds the valve temperature among the related values. It turns that temperature
 * into a minimum through GetMinValue and a matching message through GetMessage, then checks the
 * value against that minimum and the configured maximum. GetRelatedIDs names the valve temperature
 * id and the loop/trap mode id that Validate and IsEnabled read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20Config;
using static Calvetix.GCDriver.HS20Definitions.HS20BatchPreprocess;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Method
{
    /// <summary>
    /// トラップ冷却温度
    /// </summary>
    /// @implements IMetaDataDependentValidate
    public class TrapCoolingTemp: DoubleData, IMetaDataDependentValidate
    {
        public TrapCoolingTemp(double defaultValue, string unit, double minValue, double maxValue, double increment, bool loopTrapModeAvailable)
            : base(HS20MethodData.TRAP_COOLING_TEMP_ID, MethodResource.TrapCoolingTemp, defaultValue, unit, minValue, maxValue, increment, loopTrapModeAvailable, false)
        {
        }

        private TrapCoolingTemp(double defaultValue, string unit, double minValue, double maxValue, double increment, bool loopTrapModeAvailable, double value)
            : base(HS20MethodData.TRAP_COOLING_TEMP_ID, MethodResource.TrapCoolingTemp, defaultValue, unit, minValue, maxValue, increment, loopTrapModeAvailable, false, value)
        {
        }
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            var val = newValue as IValueDouble;

            // A non-double input, including null, rebuilds the object with its current value, so
            // the result is a fresh instance with unchanged limits.
            if (val == null)
            {
                return new TrapCoolingTemp(
                    GetDefaultDoubleValue()
                    , GetUnitString()
                    , GetMin()
                    , GetMax()
                    , GetIncrement()
                    , IsAvailable()
                    , GetDoubleValue());
            }
            else
            {
                var v = val.GetValue();

                return new TrapCoolingTemp(
                    GetDefaultDoubleValue()
                    , GetUnitString()
                    , GetMin()
                    , GetMax()
                    , GetIncrement()
                    , IsAvailable()
                    , v);
            }
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string> {HS20MethodData.VALVE_TEMP_ID, HS20MethodData.LOOP_TRAP_MODE_ID};
        }

        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            var relatedValue = relatedValues.FirstOrDefault(one => one.GetID() == HS20MethodData.VALVE_TEMP_ID);

            // With no valve temperature supplied, the value is accepted without any range check,
            // not even against the configured maximum.
            if (relatedValue == null)
            {
                return new ValidationResult(true);
            }

            // The lower bound comes only from the valve temperature; the configured minimum from
            // GetMin plays no part in this check.
            var min = GetMinValue(relatedValue);

            var v = value as IValueDouble;

            if (v == null)
            {
                throw new ArgumentException("Not a Double value " + HS20MethodData.VALVE_TEMP_ID + " was " + value.GetType().FullName);
            }

            // Both ends are exclusive but widened by RANGE_CHECK_EPSILON, so a value equal to a
            // bound passes. Example: a valve temperature of 200 gives a minimum of -20, so a value
            // of exactly -20 is accepted.
            var rangeInRule = (min - DecimalPlacesService.RANGE_CHECK_EPSILON < v.GetValue() && v.GetValue() < GetMax() + DecimalPlacesService.RANGE_CHECK_EPSILON);

            var resource = new GenericDataResourceProvider();

            if (!rangeInRule)
            {
                // The message is chosen from the same valve temperature band as the minimum. The
                // range text shows the computed minimum together with the configured maximum and
                // increment.
                return new ValidationResult(false, GetMessage(relatedValue, GetRangeInformation(min, GetMax(), GetIncrement())));
            }

            return new ValidationResult(true);
        }

        private double GetMinValue(IValueAbstruct relatedValue)
        {
            var val = relatedValue as IValueDouble;

            if (val == null)
            {
                throw new ArgumentException("Not a Double value " + HS20MethodData.VALVE_TEMP_ID + " was " + relatedValue.GetType().FullName);
            }

            var v = val.GetValue();

            // Valve temperatures below 150 allow down to -30, those from 150 up to but not
            // including 250 allow -20, and 250 or more allow -10. For example, a valve at exactly
            // 250 gives -10.
            if (v < 150)
            {
                return -30;
            }
            if (150 <= v && v < 250)
            {
                return -20;
            }
            if (250 <= v)
            {
                return -10;
            }

            return -10;
        }

        private string GetMessage(IValueAbstruct relatedValue, string rangeInfo)
        {
            var val = relatedValue as IValueDouble;

            if (val == null)
            {
                throw new ArgumentException("Not a Double value " + HS20MethodData.VALVE_TEMP_ID + " was " + relatedValue.GetType().FullName);
            }

            var v = val.GetValue();

            // Uses the same band boundaries as GetMinValue, so each message matches the minimum
            // used in the check; a band changed in one method must be changed in the other.
            if (v < 150)
            {
                return string.Format(MethodResource.ValidationError_TrapCoolingTemp_M30, rangeInfo);
            }
            if (150 <= v && v < 250)
            {
                return string.Format(MethodResource.ValidationError_TrapCoolingTemp_M20, rangeInfo);
            }
            if (250 <= v)
            {
                return string.Format(MethodResource.ValidationError_TrapCoolingTemp_M10, rangeInfo);
            }

            return string.Format(MethodResource.ValidationError_TrapCoolingTemp_M10, rangeInfo);
        }

        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            // The cast to IValueString yields null both when the mode entry is missing and when it
            // has another value type, and either case leaves the field enabled.
            var relatedValue = relatedValues.FirstOrDefault(one => one.GetID() == HS20MethodData.LOOP_TRAP_MODE_ID) as IValueString;

            if (relatedValue == null)
            {
                return true;
            }

            // The field is enabled only when the mode string equals the name of
            // ProcessMode.TrapMode.
            return relatedValue.GetValue() == ProcessMode.TrapMode.ToString();
        }
    }
}
