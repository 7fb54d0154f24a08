using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Dependent action of a choice-list int: GetTable gives the allowed values (value, display text).
    /// </summary>
    public interface IDependentActionPossibleInt : IDependentAction
    {
        List<KeyValuePair<int, string>> GetTable();
    }
}
