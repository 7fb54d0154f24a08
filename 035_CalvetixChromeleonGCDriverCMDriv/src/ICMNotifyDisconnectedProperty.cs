/*
 * Contract for a property that is notified when its device disconnects.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMNotifyDisconnectedProperty
    {
        void NotifyDisconnected();
    }
}
