using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Default creator for table items. A table with a filtered choice column gets the filter view
    /// model. Tables take no values from the value provider.
    /// </summary>
    public class ViewModelCreatorCollection : IViewModelCreator
    {
        public ViewModelCreatorCollection(IValueProvider valueProvider)
        {
            // The provider is accepted like the value creator's, but no table view model takes it.
        }

        public bool IsCorresponding(IIDData data)
        {
            return data is IIDDataCollection;
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string>();
        }

        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            var collection = data as IIDDataCollection;
            if (collection == null)
                return null;
            IIDMetaData entry = collection.GetEntryMetaData();
            var entryStruct = entry as IIDMetaDataStruct;
            List<IIDMetaData> columns = entryStruct != null ? entryStruct.GetAllMemberMetaData() : new List<IIDMetaData> { entry };
            if (columns.Any(one => one is IMetaDataPossibleStringFilter))
                return new ViewModelCollectionFilter(collection);
            return new ViewModelCollection(collection);
        }
    }
}
