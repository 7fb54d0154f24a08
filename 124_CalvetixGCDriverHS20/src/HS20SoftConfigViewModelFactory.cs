/*
 * Builds the full default view-model tree for HS20 configuration data. It then keeps only the
 * overlap-injection and batch-config view models, looked up by their data IDs.
 */
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCGenericUI;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20
{
    public class HS20SoftConfigViewModelFactory : IViewModelFactory<HS20ConfigData>
    {
        public IViewModelStruct Create(HS20ConfigData data)
        {
            DefaultViewModelFactory<HS20ConfigData> factory = new DefaultViewModelFactory<HS20ConfigData>();
            IViewModelStruct result = factory.Create(data);
            ViewModelFindService viewFinder = new ViewModelFindService();
            IViewModel batchViewModel = viewFinder.Find(data.BatchConfig.GetID(), result);
            IViewModel overlapViewModel = viewFinder.Find(data.EnableOverlapInjection.GetID(), result);

            // The other view models built by the default factory are dropped, and the overlap view
            // model comes before the batch one.
            return new ViewModelStruct(data, new List<IViewModel>() { overlapViewModel, batchViewModel });
        }
    }
}
