/*
 * Wraps a general double setting so that it is enabled only in trap mode. The caller supplies the
 * id, display name, limits and flags, so one class can serve several settings. CreateChanged
 * rebuilds the object with the same properties and either a new or the kept value. Validation
 * ignores the related values and uses the single-value Validate inherited from DoubleData.
 * GetRelatedIDs names only the loop/trap mode id that IsEnabled reads.
 */
using System.Collections.Generic;
using System.Linq;
using static Calvetix.GCDriver.HS20Definitions.HS20BatchPreprocess;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS20Method
{
    public class TrapDoubleData: DoubleData, IMetaDataDependentValidate
    {
        public TrapDoubleData(string id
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

        public TrapDoubleData(string id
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
            var def = GetDefaultDoubleValue();
            var val = newValue as IValueDouble;
            // A non-double input, including null, keeps the current value; every other property,
            // the default included, is copied unchanged.
            var value = (val == null) ? GetDoubleValue() : val.GetValue();

            return new TrapDoubleData(
                GetID()
                , GetDisplayName()
                , def
                , GetUnitString()
                , GetMin()
                , GetMax()
                , GetIncrement()
                , IsAvailable()
                , IsReadonly()
                , value);
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string> {HS20MethodData.LOOP_TRAP_MODE_ID};
        }

        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            // Only the value itself is checked, by the base class's own rules; the loop/trap mode
            // affects only IsEnabled, never validity.
            return Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            var relatedValue = relatedValues.FirstOrDefault(one => one.GetID() == HS20MethodData.LOOP_TRAP_MODE_ID) as IValueString;

            // A missing mode entry, or one that is not a string value, leaves the setting enabled.
            if (relatedValue == null)
            {
                return true;
            }

            return relatedValue.GetValue() == ProcessMode.TrapMode.ToString();
        }
    }
}
