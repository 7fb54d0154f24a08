using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Int setting chosen from a list: RangeTable pairs each allowed value (Key) with its display text.
    /// </summary>
    public interface IViewModelPossibleInt : IViewModelWritable
    {
        List<KeyValuePair<int, string>> RangeTable { get; }
    }
}
