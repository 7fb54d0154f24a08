/*
 * Supplies the integer view model for the AUX sampling period setting. The constructor reads that
 * setting's ID once from a new GCZConfigData. IsCorresponding matches incoming data against that
 * ID, and Create wraps the data in a ViewModelPossibleInt.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    public class AUXSamplingPeriodViewModelCreator : IViewModelCreator
    {
        private string _id;

        public AUXSamplingPeriodViewModelCreator()
        {
            var data = new GCZConfigData();
            this._id = data.GCGeneral.AUXTrace.AUXSamplingPeriod.GetID();
        }

        public bool IsCorresponding(IIDData data)
        {
            return data.GetID() == this._id;
        }

        /// <summary>
        /// An empty list means Create needs no related data, so relatedData goes unused.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            return new List<string>();
        }

        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            // Create returns null only when data is null; any non-null data is wrapped.
            var dataValue = data as IIDData;
            if (dataValue != null)
            {
                return new ViewModelPossibleInt(dataValue);
            }

            return null;
        }
    }
}
