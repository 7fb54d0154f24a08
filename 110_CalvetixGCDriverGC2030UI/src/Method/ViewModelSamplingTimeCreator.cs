/*
 * Builds sampling-time view models for method data whose id matches a detector's sampling cycle.
 * Each one is paired with the id of that detector's sampling unit display. The constructor fills
 * this table from the reference method's DetMethod entries, and both IsCorresponding and Create
 * look up ids in it.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class ViewModelSamplingTimeCreator : IViewModelCreator
    {
        private Dictionary<string, string> _id_unitTable = new Dictionary<string, string>();

        public ViewModelSamplingTimeCreator(GCZMethodData idRefMethod)
        {
            foreach (var det in idRefMethod.DetsMethod.OfType<DetMethod>())
            {
                // Two detectors sharing a sampling-cycle id would make Add throw here, inside the
                // constructor.
                _id_unitTable.Add(det.AcqInfo.SamplingCycle.GetID(), det.AcqInfo.SamplingUnitDisplay.GetID());
            }
        }

        public bool IsCorresponding(IIDData data)
        {
            return data is IMetaDataPossibleInt && data is IIDData && _id_unitTable.ContainsKey(data.GetID());
        }

        public List<string> GetRelatedIDs()
        {
            // No related ids are requested, and Create ignores relatedData.
            return new List<string>();
        }

        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            IIDData idValue = data as IIDData;
            // Returns null for data that is not an int-capable entry with a known sampling-cycle
            // id.
            if(idValue == null || !IsCorresponding(data))   { return null; }

            return new ViewModelSamplingTime(idValue, _id_unitTable[data.GetID()]);
        }
    }
}
