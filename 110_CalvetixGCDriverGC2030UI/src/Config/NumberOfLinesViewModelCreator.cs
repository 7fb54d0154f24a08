using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// Concrete factory that creates NumberOfLinesViewModel.
    /// </summary>
    public class NumberOfLinesViewModelCreator : IViewModelCreator
    {
        private string _id;

        public NumberOfLinesViewModelCreator()
        {
            GCZConfigData keys = new GCZConfigData();
            // A fresh GCZConfigData is built only to read the key ID for the number of lines.
            this._id = keys.Modules.NumberOfLines.GetID();
        }

        public bool IsCorresponding(IIDData data)
        {
            return _id == data.GetID();
        }

        public List<string> GetRelatedIDs()
        {
            // No related IDs, so Create receives none.
            return new List<string>();
        }

        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            // Only data that also carries a value (IIDData) gets a view model; any other
            // matching data yields null, so callers must handle a null result.
            var dataValue = data as IIDData;
            if (dataValue != null)
            {
                // Create a new data view model.
                return new ViewModelPossibleInt(dataValue);
            }

            return null;
        }
    }
}
