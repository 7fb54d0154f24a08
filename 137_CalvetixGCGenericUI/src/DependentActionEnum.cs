using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    public class DependentActionEnum : DependentAction, IDependentActionEnum
    {
        public DependentActionEnum(IIDMetaData metaData)
            : base(metaData)
        {
        }

        /// <summary>
        /// The choices follow the related values when the metadata depends on them; otherwise
        /// they are the metadata's fixed choices. Metadata without choices gives an empty table.
        /// </summary>
        public List<KeyValuePair<string, string>> GetTable()
        {
            var result = new List<KeyValuePair<string, string>>();
            var refValues = GetRefValues();
            var dependent = GetMetaData() as IMetaDataDependentPossibleString;
            var possible = GetMetaData() as IMetaDataPossibleString;
            INamedString[] namedValues = (dependent != null && refValues.Count != 0) ? dependent.GetNamedValues(refValues)
                : possible != null ? possible.GetNamedValues() : new INamedString[0];
            foreach (var one in namedValues)
            {
                result.Add(new KeyValuePair<string, string>(one.GetValue(), one.GetDisplayValue()));
            }
            return result;
        }
    }
}
