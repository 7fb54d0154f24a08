using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Table whose display columns include selector columns that filter the choices of the column
    /// to their right.
    /// </summary>
    public interface IViewModelCollectionFilter : IViewModelCollection
    {
        bool IsFilter(int columnNo);
        List<INamedString> GetFilteredNamedValues(int columnNo, string filterValue);
    }
}
