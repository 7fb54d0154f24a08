/*
 * One method that receives a log message string and an error message string.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriver
{
    public interface IUnifiedErrorLogger
    {
        void DoLogEntry(string strLogMessage, string strENErrorMessage);
    }
}
