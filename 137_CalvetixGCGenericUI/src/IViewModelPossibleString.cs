using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// String setting chosen from a list: RangeTable pairs each value (Key) with its display text.
    /// </summary>
    public interface IViewModelPossibleString : IViewModelString
    {
        List<KeyValuePair<string, string>> RangeTable { get; }
        void SetRangeUpdatableUI(IPossibleStringUIRangeUpdate targetUI);
        string DisplayValue { get; set; }
    }
}
