/*
 * Contract for producing injector information; DefaultInjectorInfoFactory implements it.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public interface IInjectorInfoFactory
    {
        IUCInjectorInfo Create();
    }
}
