/*
 * Holds the name text for a detector heater and checks it only when that heater is in use. The
 * value counts as in use when two related entries, a heater port and a heater type, both hold a
 * value other than None and this entry is available. The validator passes the related values into
 * Validate. When the heater is not in use, any name passes; otherwise the base single-value rules
 * decide.
 */
using System;
using System.Collections.Generic;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config
{
    public class DetHeaterName : AsciiStringData, IMetaDataDependentValidate, IMetaDataDependent
    {
        /// <summary>
        /// IDs of the related entries read by IsEnabled. GetRelatedIDs reports them in this order:
        /// port first, then type.
        /// </summary>
        private string _heaterPortDataID = String.Empty;
        private string _heaterTypeDataID = String.Empty;


        public DetHeaterName(string id,
                             string displayName,
                             bool available,
                             bool isReadonly,
                             string heaterPortDataID, string heaterTypeDataID)
            : base(id, displayName, 1, 7, " ",
                   available, isReadonly)
        {
            _heaterPortDataID = heaterPortDataID;
            _heaterTypeDataID = heaterTypeDataID;
        }

        /// <summary>
        /// Builds a new instance with the same metadata and both related IDs, then applies the
        /// value to that copy. The instance this is called on is left unchanged.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            var changed = new DetHeaterName(GetID(), GetDisplayName(), IsAvailable(), IsReadonly(),
                                            _heaterPortDataID,
                                             _heaterTypeDataID);
            changed.Update(value);
            return changed;
        }

        #region IMetaDataDependent
        public List<string> GetRelatedIDs()
        {
            return new List<string>() { _heaterPortDataID, _heaterTypeDataID };
        }
        #endregion IMetaDataDependent

        #region IMetaDataDependentValidate
        /// <summary>
        /// A disabled heater always yields a passing result. This lets a leftover name on an unused
        /// heater through without running the base checks.
        /// </summary>
        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            if (IsEnabled(relatedValues) == false)
            {
                return new ValidationResult(true);
            }

            return Validate(value);
        }
        #endregion IMetaDataDependentValidate


        #region Privates

        /// <summary>
        /// Each related value must be found and must parse as its enum, or the result is false. For
        /// example, port None with any type gives false. If both are set to non-None values, the
        /// result falls through to IsAvailable().
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            var valueProvider = new ValueProvider(relatedValues);
            HeaterPort heaterPortVal;
            if (valueProvider.TryGetEnum(_heaterPortDataID, out heaterPortVal) == false)
            {
                return false;
            }

            HeaterType heaterTypeVal;
            if (valueProvider.TryGetEnum(_heaterTypeDataID, out heaterTypeVal) == false)
            {
                return false;
            }

            if ((heaterPortVal == HeaterPort.None) ||
                (heaterTypeVal == HeaterType.None))
            {
                return false;
            }

            return IsAvailable();
        }
        #endregion Privates
    }

}
