/*
 * Contract for pushing an extension control string and clearing it again.
 */
namespace Calvetix.GCDriver.HS10CtrlNET
{
    public interface IExtControlSender
    {
        void Send(string extControlData);
        void Reset();
    }
}
