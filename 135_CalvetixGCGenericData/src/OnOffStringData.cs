/*
 * A length-limited ASCII string item whose validation and enabled state depend on an on/off
 * condition evaluated against related values. The shorter constructors fill in a minimum length of
 * 0, a maximum of int.MaxValue, or the default as the current value, and all of them end in the
 * full constructor. CreateChanged builds an item with the same limits, flags and condition that
 * starts at the default value, then passes the new value to Update and ignores Update's result.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class OnOffStringData : AsciiStringData, IMetaDataDependentValidate
    {
        /// <summary>
        /// Every copy made by CreateChanged receives this same condition reference, so they all
        /// share one condition object.
        /// </summary>
        private IOnOffCondition _condition;

        public OnOffStringData(string id, string displayName, int minlength, int maxlength, string defaultValue, bool available, bool isReadonly, string value, IOnOffCondition condition)
            : base(id, displayName, minlength, maxlength, defaultValue, available, isReadonly, value)
        {
            _condition = condition;
        }
        public OnOffStringData(string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly, string value, IOnOffCondition condition)
            : this(id, displayName, 0, maxlength, defaultValue, available, isReadonly, value, condition)
        {
        }
        public OnOffStringData(string id, string displayName, string defaultValue, bool available, bool isReadonly, string value, IOnOffCondition condition)
            : this(id, displayName, 0, int.MaxValue, defaultValue, available, isReadonly, value, condition)
        {
        }
        public OnOffStringData(string id, string displayName, int minlength, int maxlength, string defaultValue, bool available, bool isReadonly, IOnOffCondition condition)
            : this(id, displayName, minlength, maxlength, defaultValue, available, isReadonly, defaultValue, condition)
        {
        }
        public OnOffStringData(string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly, IOnOffCondition condition)
            : this(id, displayName, 0, maxlength, defaultValue, available, isReadonly, defaultValue, condition)
        {
        }
        public OnOffStringData(string id, string displayName, string defaultValue, bool available, bool isReadonly, IOnOffCondition condition)
            : this(id, displayName, 0, int.MaxValue, defaultValue, available, isReadonly, defaultValue, condition)
        {
        }
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            OnOffStringData newOne = new OnOffStringData(GetID(), GetDisplayName(), GetMinLength(), GetMaxLength(), GetDefaultStringValue(), IsAvailable(), IsReadonly(), _condition);
            newOne.Update(newValue);
            return newOne;
        }

        /// <summary>
        /// When the item is disabled, any value passes. Otherwise the base single-value Validate
        /// decides, so length and character rules apply only while the condition is on and the item
        /// is available.
        /// </summary>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            if (IsEnabled(candidateRelatedValues) == false)
            {
                return new ValidationResult(true);
            }
            return Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // The condition is evaluated before availability, so _condition must be non-null even
            // for an unavailable item.
            return _condition.IsEnabled(candidateRelatedValues) && IsAvailable();
        }

        /// <summary>
        /// Tells the caller which sibling values to gather and pass as candidateRelatedValues to
        /// IsEnabled and Validate.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            return _condition.GetRelatedDataIDs();
        }
    }
}
