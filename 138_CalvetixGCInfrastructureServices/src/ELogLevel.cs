namespace Calvetix.GCInfrastructureServices
{
    /// <summary>
    /// ログレベル
    /// </summary>
    public enum ELogLevel : int
    {
        /// <summary>None</summary>
        None = 0,
    
        /// <summary>Trace</summary>
        Trace = 1,
    
        /// <summary>Debug</summary>
        Debug = 2,
    
        /// <summary>Info</summary>
        Info = 3,
    
        /// <summary>Warn</summary>
        Warn = 4,
    
        /// <summary>Error</summary>
        Error = 5,
    
        /// <summary>Fatal</summary>
        Fatal = 6,
    }
}
