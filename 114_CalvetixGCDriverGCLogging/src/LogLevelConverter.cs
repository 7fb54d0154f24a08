/*
 * Maps each driver ELogLevel to the NLog level of the same name, with None and any value outside
 * the listed cases becoming NLog's Off. GCLogger and GCMessageLogger use it to ask NLog whether a
 * level is enabled.
 */
namespace Calvetix.GCDriver.GCLogging
{
    using NLog;
    /// <summary>
    /// このドライバ特有の LogLevel と NLog の LogLevel を相互変換するクラス
    /// </summary>
    public class LogLevelConverter
    {
        /// <summary>
        /// このドライバ特有の LogLevel から NLogLogLevel に変換するメソッド
        /// </summary>
        /// <param name="logLevel"></param>
        /// <returns></returns>
        public static NLog.LogLevel ToNLogLogLevel(Calvetix.GCInfrastructureServices.ELogLevel logLevel)
        {
            switch (logLevel)
            {
                case Calvetix.GCInfrastructureServices.ELogLevel.Trace:
                    return NLog.LogLevel.Trace;
                case Calvetix.GCInfrastructureServices.ELogLevel.Debug:
                    return NLog.LogLevel.Debug;
                case Calvetix.GCInfrastructureServices.ELogLevel.Info:
                    return NLog.LogLevel.Info;
                case Calvetix.GCInfrastructureServices.ELogLevel.Warn:
                    return NLog.LogLevel.Warn;
                case Calvetix.GCInfrastructureServices.ELogLevel.Error:
                    return NLog.LogLevel.Error;
                case Calvetix.GCInfrastructureServices.ELogLevel.Fatal:
                    return NLog.LogLevel.Fatal;
                case Calvetix.GCInfrastructureServices.ELogLevel.None:
                    return NLog.LogLevel.Off;
            }
            // Reached only for values not named in the switch, such as an integer cast to
            // ELogLevel, which are treated like None.
            return NLog.LogLevel.Off;
        }
    }
}
