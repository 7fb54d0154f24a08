/*
 * Builds a UCSystemCheckStatus from an IUCResources value given by the caller.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface IUCSystemCheckStatusFactory 
    {
        UCSystemCheckStatus Create(IUCResources status);
    }
}
