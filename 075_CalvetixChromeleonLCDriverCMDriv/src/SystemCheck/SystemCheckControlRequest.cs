namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>SendControlRequestのパラメータとして使用するクラスです。</summary>
    public class SystemCheckControlRequest
    {
        /// <summary>コマンド</summary>
        public string Command { get; set; }
        /// <summary>パラメータ</summary>
        public string Data { get; set; }
    }
}
