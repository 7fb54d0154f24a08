/*
 * Contract with a single disconnect call, DisconnectWithNoLostCommunication.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMResetControl
    {
        void DisconnectWithNoLostCommunication();
    }
}
