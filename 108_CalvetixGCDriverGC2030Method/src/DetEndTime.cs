/*
 * Detector end time that becomes read-only while the oven program's link-to-acquisition flag is
 * set. GetRelatedIDs declares that flag's ID as the dependency. IsReadonly then looks for that ID
 * among the candidate values the caller passes in, so the check uses those values rather than
 * anything held here.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Detector acquisition end time. While the oven program is linked to the acquisition time the
    /// oven program decides the end, so this value is read-only then.
    /// </summary>
    public class DetEndTime : DoubleDataVisible, IMetaDataDependentReadOnly
    {
        private OvenTempProgram _ovenPGM;

        public DetEndTime(string id, string displayName, double defaultValue, string unit,
            double min, double max, double increment, bool available, bool isReadonly, OvenTempProgram ovenPGM)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            _ovenPGM = ovenPGM;
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Copies every setting and the oven program reference, then the visibility. The new
            // value is applied only to the copy.
            var created = new DetEndTime(GetID(), GetDisplayName(), GetDefaultDoubleValue(), GetUnitString(),
                GetMin(), GetMax(), GetIncrement(), IsAvailable(), IsReadonly(), _ovenPGM);
            created.UpdateVisible(IsVisible());
            created.Update(newValue);
            return created;
        }

        public bool IsReadonly(List<IValueAbstruct> candidateRelatedValues)
        {
            // FirstOrDefault gives null when the flag is missing from the candidates or is not an
            // IValueBool. In that case only the fixed read-only setting counts.
            var link = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _ovenPGM.LinkToAcq.GetID()) as IValueBool;
            return IsReadonly() || (link != null && link.GetValue());
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // Related values play no part in validation; only this value's own rules apply.
            return Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Being enabled depends only on availability, never on the link flag.
            return IsAvailable();
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string> { _ovenPGM.LinkToAcq.GetID() };
        }
    }
}
