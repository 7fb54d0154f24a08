/*
 * Reports a match only for data whose ID equals the MHI times ID, and wraps that data in a
 * ViewModelPossibleInt. It lists no related IDs, so relatedData goes unused.
 */
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20
{
    public class HS20MHIViewModelCreator : IViewModelCreator
    {
        public bool IsCorresponding(IIDData data)
        {
            return data.GetID() == HS20MethodData.MHI_TIMES_ID;
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string>();
        }

        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            // The pattern fails only when data is null, and Create then returns null.
            if (data is IIDData arg)
            {
                return new ViewModelPossibleInt(arg);
            }
            return null;
        }
    }
}
