namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// 送受信インターフェース。
    /// </summary>
    public interface IRemoteSendReceiveService
    {
        /// <summary>
        /// 通信を行いませ。
        /// </summary>
        /// <param name="input">送信データ。</param>
        /// <returns>応答データ。</returns>
        /// <exception cref="CommandException">ここで例外が発生すれば、エラーリカバリーが行われます。</exception>
        string SendReceive(string input);
    }
}
