/*
 * Provides a GCLogger fixed to the logger name and NLog configuration file passed to its base.
 */
using Calvetix.GCDriver.GCLogging;
namespace Calvetix.GCDriver.GC2030HSS
{
    public class GC2030HSSLogger : GCLogger
    {
        public GC2030HSSLogger()
            : base("Calvetix.GCLogger", "Calvetix.GCDriver.NLog.dll.nlog")
        {

        }
    }
}
