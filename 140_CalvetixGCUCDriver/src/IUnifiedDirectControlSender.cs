/*
 * Sends an XML string to a numbered device, either as direct control or as a request response.
 */
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriver
{
    public interface IUnifiedDirectControlSender
    {
        void SendAsDirectControl(int deviceNo, string directControlXML);
        void SendAsRequestResponse(int deviceNo, string requestResponseXML);
    }
}
