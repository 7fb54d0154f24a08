/*
 * Lets an object be given the send-receive service it calls.
 */
namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  /// <summary>
  /// 通信サービスを利用できるインターフェイス
  /// </summary>
  public interface ISendReceiveServiceConsumer
  {
    void SetSendReceiveService(ISendReceiveService service);
  }
}
