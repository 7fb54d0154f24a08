using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Dependent action of a choice-list string: GetTable gives the current choices (value, display text).
    /// </summary>
    public interface IDependentActionEnum : IDependentAction
    {
        List<KeyValuePair<string, string>> GetTable();
    }
}
