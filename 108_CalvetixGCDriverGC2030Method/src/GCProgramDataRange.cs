/*
 * Holds a value made of rows, each described by the entry metadata of type T, and checks and
 * converts that value row by row. Validate walks the rows, hands each to the entry metadata and
 * merges collection results, tagging each member result with its row number. The collection-level
 * validator runs only when no row fails. CreateConverted and CreateInternal map each row between
 * its internal and converted forms with the same metadata. The item counts as enabled only when it
 * is available and its on/off condition holds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class GCProgramDataRange<T> : GCProgramData<T>, IMetaDataDependentValidate, IMetaDataDependent, IMetaDataDependentValueConvert where T : class, IIDData, IParameterPGMDefaultElement, IMetaDataDependentValidate, IMetaDataDependentValueConvert
    {
        #region Initialed Data

        /// <summary>
        /// Kept so CreateChanged can pass on a copy, and so ValidateOneRow can round with it when
        /// it supports decimal places.
        /// </summary>
        private IIDData _initialValueData;
        private readonly ICollectionDataValidator _validator;
        private IOnOffCondition _condition;
        /// <summary>
        /// ID of the member inside a row that carries the value, taken from the default entry;
        /// ValidateOneRow rounds the member with this ID.
        /// </summary>
        private string _valueID = string.Empty;


        #endregion

        #region Constructor

        public GCProgramDataRange(string id, string displayName, T defaultEntry,
            IOnOffCondition condition, bool available, bool isReadonly,
            ICollectionDataValidator validator, IIDData initialValueData,
            params IIDData[] entries)
            : base(id, displayName, defaultEntry, condition, available, isReadonly, validator, initialValueData, entries)
        {
            this._initialValueData = initialValueData;
            this._validator = validator;
            this._valueID = defaultEntry.GetValueID();
            this._condition = condition;                      
        }

        /// <summary>
        /// Uses a NullCollectionDataValidator for the collection-level check that Validate runs
        /// once every row has passed.
        /// </summary>
        public GCProgramDataRange(string id, string displayName, T defaultEntry,
            IOnOffCondition condition, bool available, bool isReadonly,
            IIDData initialValueData,
            params IIDData[] entries)
            : this(id, displayName, defaultEntry, condition, available, isReadonly, new NullCollectionDataValidator(), initialValueData, entries)
        {

        }

        #endregion

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The copy is built without entries and gets its rows only through Update, so it keeps
            // the metadata, condition, validator and a copy of the initial value but not the old rows.
            var changed = new GCProgramDataRange<T>(GetID(), GetDisplayName(),
                this.EntryMetaData,
                this._condition, IsAvailable(), IsReadonly(), this._validator, this._initialValueData.CreateChanged(this._initialValueData.GetValue()));
            changed.Update(value);
            return changed;
        }

        /// <summary>
        /// On the converted path (isInternal false), metadata that can convert validates the row as
        /// a converted value and skips rounding. Otherwise the row may first have its value member
        /// rounded to the initial value's decimal places, and the metadata validates the result.
        /// </summary>
        private IValidationResult ValidateOneRow(int rowNo, IValueAbstruct rowData, bool isInternal, IMetaDataDependentValidate elementMetaData, List<IValueAbstruct> candidateRelatedValues)
        {
            var unit = elementMetaData as IMetaDataDependentValueConvert;
            if (!isInternal && unit != null)
            {
                return unit.ValidateByConvertedValue(candidateRelatedValues, rowData);
            }

            var ddp = this._initialValueData as IMetaDataDecimalPlaces;
            var isv = rowData as IValueStruct;
            // Rounding is done only while the row counter is still zero, and only if the row is a
            // struct holding a member with _valueID.
            if (rowNo <= 0 && ddp != null && isv != null)
            {
                var ivo = isv.FirstOrDefault(one => one.GetID() == this._valueID);
                if (ivo != null)
                {
                    var ivp = ddp.CreateRounded(ivo);
                    var ivf = isv.CreateChanged(ivp);
                    return elementMetaData.Validate(candidateRelatedValues, ivf);
                }
            }

            return elementMetaData.Validate(candidateRelatedValues, rowData);
        }

        /// <summary>
        /// A disabled item always passes. A value that is not a collection, or metadata that cannot
        /// validate, falls back to the single-value Validate.
        /// </summary>
        private IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value, bool isInternal)
        {
            if (!IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }

            var valueC = value as IValueCollection;
            if (valueC == null)
            {
                return Validate(value);
            }

            var metaD = GetEntryMetaData() as IMetaDataDependentValidate;
            if (metaD == null)
            {
                return Validate(value);
            }

            bool result = true;
            string message = string.Empty;
            var elements = new List<IValidationResultElement>();

            int rowNo = 0;

            // Example: with two rows returning collection results and row 1 failing, member
            // results are tagged 0 and 1, result becomes false and the first non-empty message is
            // kept.
            foreach (var xvv in valueC)
            {
                var val = ValidateOneRow(rowNo, xvv, isInternal, metaD, candidateRelatedValues);
                var col = val as IValidationResultCollection;
                // A result that is not a collection ends the loop at once if it fails; if it
                // passes, the loop moves to the next row without changing the row counter.
                if (col == null)
                {
                    if (val.GetResult())
                    {
                        continue; 
                    }

                    return val;
                }

                if (!col.GetResult())
                {
                    result = false;
                }

                if (string.IsNullOrEmpty(message))
                {
                    message = col.GetMessage();
                }

                foreach (var ee in col.GetMemberResults())
                {
                    var eeRow = ee.CreateRowChanged(rowNo);

                    elements.Add(eeRow);
                }

                // The counter goes up only after a collection result, so it is the row number
                // given to CreateRowChanged.
                rowNo++;
            }

            // When any row fails, the merged row results are returned and the collection validator
            // is not called.
            if (!result)
            {
                return new ValidationResultCollection(result, message, elements);
            }

            return this._validator.Validate(valueC);
        }

        /// <summary>
        /// Values given here are treated as internal, so the rounding path in ValidateOneRow
        /// applies.
        /// </summary>
        public override IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            return Validate(candidateRelatedValues, value, true);
        }

        /// <summary>
        /// A value that is not a collection comes back unchanged. Otherwise each row is converted
        /// by EntryMetaData in order, and a new collection is built through CreateChanged.
        /// </summary>
        public IValueAbstruct CreateConverted(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct internalValue)
        {
            var valueCol = internalValue as IValueCollection;
            if (valueCol == null)
            {
                return internalValue;
            }

            var candidates = new List<IValueAbstruct>();

            foreach (var value in valueCol)
            {
                var meta = EntryMetaData;
                var cr = meta.CreateConverted(candidateRelatedValues, value);

                candidates.Add(cr);
            }

            return valueCol.CreateChanged(candidates);
        }

        /// <summary>
        /// The reverse of CreateConverted: each row is turned back into its internal form, and the
        /// order of rows is kept.
        /// </summary>
        public IValueAbstruct CreateInternal(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue)
        {
            var valueCol = convertedValue as IValueCollection;
            if (valueCol == null)
            {
                return convertedValue;
            }

            var candidates = new List<IValueAbstruct>();

            foreach (var value in valueCol)
            {
                var meta = EntryMetaData;
                var cr = meta.CreateInternal(candidateRelatedValues, value);

                candidates.Add(cr);
            }

            return valueCol.CreateChanged(candidates);
        }

        /// <summary>
        /// Runs the same row walk as Validate, but with isInternal false, so rows go through the
        /// metadata's converted-value validation.
        /// </summary>
        public IValidationResult ValidateByConvertedValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue)
        {
            return Validate(candidateRelatedValues, convertedValue, false);
        }

        public override bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Availability is checked before the condition, so an unavailable item never asks its
            // condition.
            if (!IsAvailable())
            {
                return false;
            }

            return this._condition.IsEnabled(candidateRelatedValues);
        }

        /// <summary>
        /// The condition's IDs come first, then those of the entry metadata when it can validate;
        /// duplicates are kept.
        /// </summary>
        public override List<string> GetRelatedIDs()
        {
            var meta = GetEntryMetaData();
            var ids = new List<string>();
            ids.AddRange(this._condition.GetRelatedDataIDs());
            var mdv = meta as IMetaDataDependentValidate;
            if (mdv != null)
            {
                ids.AddRange(mdv.GetRelatedIDs());
            }

            return ids;
        }
        
        /// <summary>
        /// Declared with new, so it hides the inherited member instead of overriding it, and still
        /// returns the base enumerator.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }
    }
}
