/*
 * Contract for sending one string and getting one string back.
 */
namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public interface ISendReceiveService
    {
        string SendReceive(string input);
    }
}
