/*
 * Contract for sending a string and getting a string reply.
 */
namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  public interface ISendReceiveService
  {
    string SendReceive(string input);
  }
}
