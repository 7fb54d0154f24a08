using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Int setting chosen from a list. The list is the metadata's named values when it has them,
    /// otherwise every step from the minimum to the maximum.
    /// </summary>
    public class ViewModelPossibleInt : ViewModelInt, IViewModelPossibleInt, IViewModelUnit
    {
        private IMetaDataPossibleInt _possibleInt;

        public ViewModelPossibleInt(IIDData idDataValue)
            : base(idDataValue, new DependentActionPossibleInt(idDataValue))
        {
            _possibleInt = idDataValue as IMetaDataPossibleInt;
        }

        public List<KeyValuePair<int, string>> RangeTable
        {
            get
            {
                if (_possibleInt != null)
                {
                    return _possibleInt.GetNamedValues().Select(one => new KeyValuePair<int, string>(one.GetValue(), one.GetDisplayValue())).ToList();
                }
                return ((IDependentActionPossibleInt)DependentAction).GetTable();
            }
        }
    }
}
