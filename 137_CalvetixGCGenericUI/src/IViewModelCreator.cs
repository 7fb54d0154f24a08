using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Builds the view model for the data items it corresponds to. The data of GetRelatedIDs,
    /// found from the root, is passed to Create.
    /// </summary>
    public interface IViewModelCreator
    {
        bool IsCorresponding(IIDData data);
        List<string> GetRelatedIDs();
        IViewModel Create(IIDData data, params IIDData[] relatedData);
    }
}
