namespace Calvetix.GCDriver.GC2030
{
    using Calvetix.GCDriver.GCLogging;

    /// <summary>
    /// GC2030ドライバのロガー。
    /// </summary>
    public class GC2030Logger : GCLogger
    {
        /// <summary>
        /// 設定ファイル名を表す文字列。
        /// </summary>
        /// <remarks>
        /// いずれは、外部から指定できるようにしたい。そのためstatic fieldとして定義と思ったが、
        /// GCLoggerでの受け側がstaticでないのでできそうにない。
        /// </remarks> 
        public static readonly string SETTINGS_FILE = "Calvetix.GCDriver.NLog.dll.nlog";

        /// <summary>
        /// このクラスのインスタンスを初期化します。
        /// </summary>
        public GC2030Logger() : base("Calvetix.GCLogger", SETTINGS_FILE)
        {
        }
    }
}
