using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Control that shows the choices (value, display text) of a choice-list view model.
    /// </summary>
    public interface IPossibleStringUIRangeUpdate
    {
        void UpdateRange(List<KeyValuePair<string, string>> rangeTable);
    }
}
