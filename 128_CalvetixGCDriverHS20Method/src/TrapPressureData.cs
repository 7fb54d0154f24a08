/*
 * Pressure setting that extends PressureData and is turned off unless the loop/trap mode is trap
 * mode. CreateChanged copies all limits and flags into a new instance holding either the new value
 * or the current one. GetRelatedIDs adds to the base list instead of replacing it, and Validate
 * checks only the value itself.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20Config;
using static Calvetix.GCDriver.HS20Definitions.HS20BatchPreprocess;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Method
{
    public class TrapPressureData: PressureData, IMetaDataDependentValidate
    {
        public TrapPressureData(string id
            , string displayName
            , double defaultValue
            , string unit
            , double min
            , double max
            , double increment
            , bool available
            , bool isReadonly)
            : base(id
            , displayName
            , defaultValue
            , unit
            , min
            , max
            , increment
            , available
            , isReadonly)
        {
        }

        public TrapPressureData(string id
            , string displayName
            , double defaultValue
            , string unit
            , double min
            , double max
            , double increment
            , bool available
            , bool isReadonly
            , double value)
            : base(id
            , displayName
            , defaultValue
            , unit
            , min
            , max
            , increment
            , available
            , isReadonly
            , value)
        {
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Both branches return a new object and differ only in the value. It is taken from the
            // input when that is an IValueDouble, and from this instance otherwise, including when
            // the input is null.
            var val = newValue as IValueDouble;

            if (val == null)
            {
                return new TrapPressureData(
                    GetID()
                    , GetDisplayName()
                    , GetDefaultDoubleValue()
                    , GetUnitString()
                    , GetMin()
                    , GetMax()
                    , GetIncrement()
                    , IsAvailable()
                    , IsReadonly()
                    , GetDoubleValue());
            }
            else
            {
                var v = val.GetValue();

                return new TrapPressureData(
                    GetID()
                    , GetDisplayName()
                    , GetDefaultDoubleValue()
                    , GetUnitString()
                    , GetMin()
                    , GetMax()
                    , GetIncrement()
                    , IsAvailable()
                    , IsReadonly()
                    , v);
            }
        }

        public override List<string> GetRelatedIDs()
        {
            var related = base.GetRelatedIDs();

            // The mode id is appended to whatever ids PressureData already reports, so the base
            // class's dependencies stay related alongside the one IsEnabled needs.
            related.Add(HS20MethodData.LOOP_TRAP_MODE_ID);

            return related;
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // The candidate related values are ignored and the result comes from the single-value
            // Validate, so a mode change affects only whether the field is enabled, not whether
            // its value is valid.
            return Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // A missing mode entry, or one that is not an IValueString, leaves the setting
            // enabled. Otherwise it is enabled only when the string equals the name of
            // ProcessMode.TrapMode.
            var relatedValue = candidateRelatedValues.FirstOrDefault(one => one.GetID() == HS20MethodData.LOOP_TRAP_MODE_ID) as IValueString;

            if (relatedValue == null)
            {
                return true;
            }

            return relatedValue.GetValue() == ProcessMode.TrapMode.ToString();
        }
    }
}
