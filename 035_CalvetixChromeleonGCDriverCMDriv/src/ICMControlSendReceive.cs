using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// CM/DIからの情報を受信する
    /// </summary>
    public interface ICMControlSendReceive
    {
        /// <summary>
        /// Response取得
        /// </summary>
        /// <param name="ddk">DDKパッケージ</param>
        /// <param name="inputString">SendReceiveコマンド</param>
        /// <returns>Response</returns>
        string DoSendReceive(IDDK ddk, string inputString);
    }
}
