using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Default dependent action of a data item. Until a related value has arrived, and for
    /// metadata without the matching dependent interface, every rule is the item's own metadata.
    /// </summary>
    public class DependentAction : IDependentAction
    {
        private IIDMetaData _idMetaData;

        /// <summary>
        /// Latest value of each related ID, one per ID.
        /// </summary>
        private List<IValueAbstruct> _refValueCollection = new List<IValueAbstruct>();

        public DependentAction(IIDMetaData metaData)
        {
            _idMetaData = metaData;
        }

        public void UpdateRefData(IValueAbstruct refValue)
        {
            _refValueCollection.RemoveAll(one => one.GetID() == refValue.GetID());
            _refValueCollection.Add(refValue);
        }

        public string Validate(IValueAbstruct currentValue)
        {
            IMetaDataDependentValidate dv = _idMetaData as IMetaDataDependentValidate;
            IValidationResult res = (dv == null || _refValueCollection.Count == 0)
                ? _idMetaData.Validate(currentValue)
                : dv.Validate(_refValueCollection, currentValue);
            return res.GetResult() ? null : res.GetMessage();
        }

        public bool IsEnabled()
        {
            IMetaDataDependentValidate dv = _idMetaData as IMetaDataDependentValidate;
            if (dv == null || _refValueCollection.Count == 0)
                return _idMetaData.IsAvailable();
            return dv.IsEnabled(_refValueCollection);
        }

        public bool IsReadOnly()
        {
            IMetaDataDependentReadOnly dr = _idMetaData as IMetaDataDependentReadOnly;
            if (dr == null || _refValueCollection.Count == 0)
                return _idMetaData.IsReadonly();
            return dr.IsReadonly(_refValueCollection);
        }

        public string GetDisplayName()
        {
            IMetaDataDependentName dn = _idMetaData as IMetaDataDependentName;
            if (dn == null || _refValueCollection.Count == 0)
                return _idMetaData.GetDisplayName();
            return dn.GetDisplayName(_refValueCollection);
        }

        public virtual string GetRangeInformation()
        {
            IMetaDataDependentRange dr = _idMetaData as IMetaDataDependentRange;
            if (dr == null || _refValueCollection.Count == 0)
                return _idMetaData.GetRangeInformation();
            return dr.GetRangeInfo(_refValueCollection);
        }

        protected IIDMetaData GetMetaData()
        {
            return _idMetaData;
        }

        /// <summary>
        /// A copy of the related values, so callers cannot change the stored list.
        /// </summary>
        protected List<IValueAbstruct> GetRefValues()
        {
            return new List<IValueAbstruct>(_refValueCollection);
        }
    }
}
