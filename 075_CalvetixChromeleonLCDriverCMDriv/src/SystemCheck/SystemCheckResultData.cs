namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>SendControlRequestのレスポンスに付いているデータです。</summary>
    public class SystemCheckResultData
    {
        /// <summary>実行結果</summary>
        public string ResourceResult { get; set; }
        /// <summary>実行結果メッセージ</summary>
        public string ResultString { get; set; }
    }
}
