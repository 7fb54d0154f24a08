/*
 * Single-method contract: pass an input string, get a string back.
 */
namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
  public interface IHS20SendReceiveService
  {
    string SendReceive(string input);
  }
}
