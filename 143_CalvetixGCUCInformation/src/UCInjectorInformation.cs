/*
 * Top-level injector information: an array of location types, null until assigned.
 */
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.GCUCInformation
{
    public class UCInjectorInformation : IUCInjectorInfo
    {
        public IUCInjectLocationType[] InjectLocation { get; set; }
    }
}
