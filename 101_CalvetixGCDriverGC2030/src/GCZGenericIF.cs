/*
 * Builds the generic interface by handing its base a DefaultGenericItemFactoryWithUI, made from a
 * new GC2030Logger and a GCZCommandProvider, and adds nothing else.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl.DataInterfaces;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030
{
    public class GCZGenericIF: GenericIF
    {
        public GCZGenericIF():base(new DefaultGenericItemFactoryWithUI(new GC2030Logger(), new GC2030DirectControl.GCZCommandProvider()))
        { }
    }
}
