/*
 * Exposes an input field's validation, enablement, read-only state, display name, range text and,
 * in the subclass, unit conversion. Each is computed from the field's metadata together with
 * reference values taken from other fields. Callers push those values in through UpdateRefData.
 * Each query then tries an optional dependent metadata interface with the collected values. It
 * falls back to the metadata's own answer when that interface is absent or, for some queries, when
 * no reference value has arrived yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    public class DependentActionInputExpressionDouble : IDependentAction
    {
        /// <summary>
        /// Held as the base metadata interface; the queries cast it to whichever optional dependent
        /// interface they need, so one metadata object can support any mix of them.
        /// </summary>
        private IIDDataInputExpressionDouble _idMetaData;
        /// <summary>
        /// Holds at most one value per ID, because UpdateRefData removes any entry with a matching
        /// ID before adding.
        /// </summary>
        private List<IValueAbstruct> _refValueCollection = new List<IValueAbstruct>();

        public DependentActionInputExpressionDouble(IIDDataInputExpressionDouble metaData)
        {
            _idMetaData = metaData;
         }

        public void UpdateRefData(IValueAbstruct refValue)
        {
            // The new value replaces an old one and goes to the end, e.g. [A(id 1), B(id 2)]
            // updated with A'(id 1) becomes [B, A'].
            _refValueCollection.RemoveAll(one => one.GetID() == refValue.GetID());
            _refValueCollection.Add(refValue);
        }

        public string Validate(IValueAbstruct currentValue)
        {
            IMetaDataDependentInputValidate dim = _idMetaData as IMetaDataDependentInputValidate;
            // With no reference values the field's own rule applies, and its message is returned
            // whatever the result.
            if (dim == null || _refValueCollection.Count() == 0)
                return _idMetaData.ValidateInputValue(currentValue).GetMessage();

            // On the dependent path null means valid; only a failed result yields a message.
            IValidationResult res = dim.ValidateDisplayValue(_refValueCollection, currentValue);
            if(res.GetResult() == false)
                return res.GetMessage();
            return null;
        }
        public bool IsEnabled()
        {
            IMetaDataDependentValidate dv = _idMetaData as IMetaDataDependentValidate;
            if (dv == null || _refValueCollection.Count() == 0)
                return _idMetaData.IsAvailable();

            return dv.IsEnabled(_refValueCollection);
        }
        public bool IsReadOnly()
        {
            IMetaDataDependentReadOnly dr = _idMetaData as IMetaDataDependentReadOnly;
            if (dr == null || _refValueCollection.Count() == 0)
                return _idMetaData.IsReadonly();

            return dr.IsReadonly(_refValueCollection);
        }
        public string GetDisplayName()
        {
            // Unlike validation, enablement and read-only state, the name is delegated even when
            // the reference list is empty.
            IMetaDataDependentName dn = _idMetaData as IMetaDataDependentName;
            if (dn == null)
                return _idMetaData.GetDisplayName();

            return dn.GetDisplayName(_refValueCollection);
        }
        protected IIDMetaData GetMetaData()
        {
            return _idMetaData;
        }
        protected List<IValueAbstruct> GetRefValues()
        {
            // Returns a new list holding the same elements, so callers can add or remove entries
            // without changing the stored collection.
            List<IValueAbstruct> copiedRefValues = new List<IValueAbstruct>();
            _refValueCollection.ForEach(one => copiedRefValues.Add(one));
            return copiedRefValues;
        }
        /// <summary>
        /// Virtual so the unit subclass can route range text through its unit-aware metadata
        /// instead.
        /// </summary>
        public virtual string GetRangeInformation()
        {
            IMetaDataDependentRange dr = _idMetaData as IMetaDataDependentRange;
            if (dr == null)
                return _idMetaData.GetRangeInformation();

            return dr.GetRangeInfo(_refValueCollection);
        }
    }

    /// <summary>
    /// 従属コマンドのアクション
    /// </summary>
    public class DependentActionInputExpressionUnitDouble : DependentActionInputExpressionDouble,IDependentActionUnitDouble
    {
        /// <summary>
        /// Seeding the unit value leaves the reference list non-empty from construction on, so the
        /// count checks in the validation and state queries pass from the start.
        /// </summary>
        public DependentActionInputExpressionUnitDouble(IIDDataInputExpressionDouble idMetadata, IValueAbstruct initialUnitValue) : base(idMetadata)
        {
            UpdateRefData(initialUnitValue);
        }
        public string ValidateByDisplayValue(IValueAbstruct currentValue)
        {
            IMetaDataDependentUnitDouble dimDependent = GetMetaData() as IMetaDataDependentUnitDouble;
            List<IValueAbstruct> refValues = GetRefValues();
            // Falls back to the inherited Validate, which can still apply dependent validation of
            // its own.
            if (dimDependent == null || refValues.Count() == 0)
                return Validate(currentValue);
            
            IValidationResult res = dimDependent.ValidateByConvertedValue(refValues, currentValue);
            if (res.GetResult() == false)
                return res.GetMessage();
            return null;
        }
        public IValueDouble ToDisplayValue(IValueDouble internalValue)
        {
            IMetaDataDependentUnitDouble metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData == null)
                return internalValue;

            IValueDouble converted = metaData.GetDisplayValue(GetRefValues(), internalValue);
            // A null conversion result counts as no conversion and returns the input unchanged;
            // ToDisplayValueNoRounded and ToInternalValue follow the same rule.
            return converted == null ? internalValue:converted;
        }
        public IValueDouble ToDisplayValueNoRounded(IValueDouble internalValue)
        {
            IMetaDataDependentUnitDouble metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData == null)
                return internalValue;

            IValueDouble converted = metaData.GetDisplayValueNoRounded(GetRefValues(),internalValue);
            return converted == null ? internalValue : converted;
        }

        public IValueDouble ToInternalValue(IValueDouble displayValue)
        {
            IMetaDataDependentUnitDouble metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData == null)
                return displayValue;

            IValueDouble converted = metaData.GetInternalValue(GetRefValues(), displayValue);
            return converted == null ? displayValue : converted;
        }

        public string GetUnit()
        {
            // Resolution order is the unit-dependent metadata with reference values, then a fixed
            // unit from IMetaDataUnit, then an empty string.
            IMetaDataDependentUnitDouble metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData == null)
            {
                IMetaDataUnit normal = GetMetaData() as IMetaDataUnit;
                if (normal == null)
                    return string.Empty;
                return normal.GetUnitString();
            }
            return metaData.GetUnit(GetRefValues());
        }
        public override string GetRangeInformation()
        {
            IMetaDataDependentUnitDouble metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData == null)
            {
                IIDMetaData normal = GetMetaData();
                if (normal == null)
                    return string.Empty;
                return normal.GetRangeInformation();
            }
            return metaData.GetRangeInformation(GetRefValues());
        }
        public int GetDecimalPlaces()
        {
            // Same resolution order as GetUnit, giving 0 decimal places when neither interface is
            // implemented.
            IMetaDataDependentUnitDouble metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData == null)
            {
                IMetaDataDecimalPlaces normal = GetMetaData() as IMetaDataDecimalPlaces;
                if (normal == null)
                    return 0;
                return normal.GetDecimalPlaces();
            }
            return metaData.GetDecimalPlaces(GetRefValues());
        }

    }

}
