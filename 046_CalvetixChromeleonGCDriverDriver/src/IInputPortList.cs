/*
 * Receives notices that remote start was raised or cleared, each carrying a list of the remote
 * port lines involved.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface IInputPortList
    {
        void NotifyRemoteStart(List<ERemotePortLineNo> sampleLineNoList);

        void NotifyClearRemoteStart(List<ERemotePortLineNo> sampleLineNoList);
    }
}
