namespace Calvetix.GCInfrastructureServices
{
    /// <summary>
    /// ログの名称クラス
    /// </summary>
    public class LogName
    {
        /// <summary>
        /// Statusのログ名称
        /// </summary>
        public static readonly string LOGVALUE_STATUS = "Status";

        /// <summary>
        /// Methodのログ名称
        /// </summary>
        public static readonly string LOGVALUE_METHOD = "Method";

        /// <summary>
        /// Configのログ名称
        /// </summary>
        public static readonly string LOGVALUE_CONFIG = "Config";
    }
}
