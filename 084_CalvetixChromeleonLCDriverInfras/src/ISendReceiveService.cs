/*
 * Declares a single synchronous call that sends a string and returns a reply.
 */
namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    public interface ISendReceiveService
    {
        string SendReceive(string input);
    }
}
