/*
 * Binds the generic GC driver base to this device by building its item factory at construction
 * from a new logger and a new command provider; the class adds nothing else.
 */
using GCTypeGCUCDriver = Calvetix.GCUCDriver.GenericIF;
using GCTypeIGenericItemFactory = Calvetix.GCUCDriverDomain.IGenericItemFacrtory;
using GCxCommandProvider = Calvetix.GCDriver.GC2030DirectControl.GCZCommandProvider;
using GCxGenericItemFactory = Calvetix.GCDriver.GC2030.GenericItem.GCZGenericItemFactory;
using GCxLogger = Calvetix.GCDriver.GC2030.GC2030Logger;

namespace Calvetix.GCDriver.GC2030
{
    public class GC2030GenericIF : GCTypeGCUCDriver
    {
        public GC2030GenericIF() :
            base(new GCxGenericItemFactory(
                new GCxLogger(),
                new GCxCommandProvider()))
        {
        }
    }
}
