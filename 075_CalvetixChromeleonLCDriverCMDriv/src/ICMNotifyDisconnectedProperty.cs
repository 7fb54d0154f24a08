/*
 * Contract for properties that must be told the device has disconnected.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ICMNotifyDisconnectedProperty
    {
        void NotifyDisconnected();
    }
}
