/*
 * Writable view model that also reports per-column errors as a list.
 */
using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    public interface IViewModelWritableCollection : IViewModelWritable
    {
        List<ColumnError> ColumnErrors { get; }
    }
}
