/*
 * Two logger contracts. The internal one adds function enter/exit and named value logging to the
 * exception and message calls it shares with the public one, and both expose IsNLogType.
 */
using System;

namespace Calvetix.TalleDex.DALTENIX
{
    internal interface INCBMLogger
    {
        void LogException(ELogLevel logLevel, string message, Exception exception);
        void LogFunctionEnter(ELogLevel logLevel);
        void LogFunctionExit(ELogLevel logLevel);
        void LogMessage(ELogLevel logLevel, string message);
        void LogValue(ELogLevel logLevel, string valueName, string valueInString);
        bool IsNLogType { get; }
    }

    public interface INCBMLoggerInner
    {
        void LogException(ELogLevel logLevel, string message, Exception exception);
        void LogMessage(ELogLevel logLevel, string message);
        bool IsNLogType { get; }
    }
}
