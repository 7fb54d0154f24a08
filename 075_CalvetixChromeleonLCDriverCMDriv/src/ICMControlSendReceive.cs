using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// interface for send and receive
    /// </summary>
    public interface ICMControlSendReceive
    {
        /// <summary>
        /// Sending and receiving
        /// </summary>
        /// <param name="ddk">ddk this is chromeleon object</param>
        /// <param name="inputString">input is send to instrument string</param>
        /// <returns>returned string</returns>
        string DoSendReceive(IDDK ddk, string inputString);
    }
}
