/*
 * Holds a program table whose rows all follow one entry template. It adds row-by-row validation
 * and a separate initial-value item. Validation runs only while the table is available. Each row
 * is checked through the template's dependent validation, and failing rows are reported with their
 * row index. Only if every row passes does the collection validator judge the table as a whole.
 * CreateChanged rebuilds an empty table with a fresh copy of the initial-value data and then fills
 * it from the given value.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using System.Linq.Expressions;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// GCProgram
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GCProgramDataOven<T> : GCProgramData<T>, IMetaDataDependentValidate where T : class, IIDData, IMetaDataDependentValidate, IParameterPGMDefaultElement
    {
        private ICollectionDataValidator _validator;

        private IIDData _initialValueData;

        /// <summary>
        /// The base always gets an AlwaysOnCondition, so availability alone decides enablement (see
        /// IsEnabled).
        /// </summary>
        public GCProgramDataOven(string id, string displayName, T defaultEntry, bool available, bool isReadonly, ICollectionDataValidator validator,
            IIDData initialValueData,
            params IIDData[] entries)
            : base(id, displayName, defaultEntry, new AlwaysOnCondition(), available, isReadonly, validator, initialValueData, entries)
        {
            _validator = validator;
            _initialValueData = initialValueData;
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Makes a new initial-value item from its own value, so the copy does not share that
            // object with this one. The table starts with no entries and is filled by Update.
            GCProgramDataOven<T> newData = new GCProgramDataOven<T>(this.GetID(), this.GetDisplayName(), this.EntryMetaData, this.IsAvailable(), this.IsReadonly(), _validator, _initialValueData.CreateChanged(_initialValueData.GetValue()), new IIDData[] { });
            newData.Update(value);

            return newData;
        }

        public override IValidationResult ValidateDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            return Validate(candidateRelatedValues, value);
        }

        public override IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // While the table is unavailable, any value counts as valid.
            if (!IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }

            IValueCollection collection = value as IValueCollection;
            if (collection == null)
            {
                // Falls back to plain validation when the value is not a collection or the
                // template cannot validate against related values.
                return this.Validate(value);
            }

            IMetaDataDependentValidate metaDataDpValidate = this.GetEntryMetaData() as IMetaDataDependentValidate;
            if (metaDataDpValidate == null)
            {
                return this.Validate(value);
            }

            bool result = true;
            string message = string.Empty;

            List<IValidationResultElement> members = new List<IValidationResultElement>();
            int i = 0;

            // The counter i goes up only for rows that return a collection result, and it is used
            // as the row index on each member result.
            foreach (IValueAbstruct element in collection)
            {
                IValidationResult elementResult = metaDataDpValidate.Validate(candidateRelatedValues, element);

                IValidationResultCollection collectionResult = elementResult as IValidationResultCollection;
                if (collectionResult != null)
                {
                    if (!collectionResult.GetResult())
                    {
                        result = false;
                    }

                    // Keeps the first non-empty message, even if it comes from a row that passed.
                    // For example, if rows 0 and 2 fail, row 0's message is kept and members of
                    // all rows are tagged 0, 1 and 2.
                    if (string.IsNullOrEmpty(message))
                    {
                        message = collectionResult.GetMessage();
                    }

                    foreach (IValidationResultElement member in collectionResult.GetMemberResults())
                    {
                        members.Add(member.CreateRowChanged(i));
                    }
                    i++;
                }
                else
                {
                    if (!elementResult.GetResult())
                    {
                        // A failing non-collection result stops the loop and is returned as it is,
                        // without the row details gathered so far.
                        return elementResult;
                    }
                }
            }

            if (!result)
            {
                return new ValidationResultCollection(result, message, members);
            }
            else
            {
                // Table-wide rules run only after every row has passed.
                return this._validator.Validate(collection);
            }
        }

        public override bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Related values are ignored; only the table's own availability counts.
            return this.IsAvailable();
        }

        /// <summary>
        /// データ要素IDのリストを返す。与えられた表示値からこの値が有効になっているかどうかに関係なく、表示制御に使われる値もリストに含める
        /// </summary>
        /// <returns></returns>
        public override List<string> GetRelatedIDs()
        {
            IIDMetaData entryMetaData = this.GetEntryMetaData();
            List<string> relatedIDs = new List<string>();

            var validator = entryMetaData as IMetaDataDependentValidate;
            if (validator != null)
            {
                // Returns just the template's related IDs, or an empty list if the template does
                // not support dependent validation.
                relatedIDs.AddRange(validator.GetRelatedIDs());
            }

            return relatedIDs;
        }
    }
}
