using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Writable group of member view models; enumerating it yields the members.
    /// </summary>
    public interface IViewModelStruct : IViewModelWritable, IEnumerable<IViewModel>
    {
    }
}
