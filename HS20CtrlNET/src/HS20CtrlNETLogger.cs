/*
 * Gives the GCLogger base constructor a fixed logger name and a fixed configuration file name.
 */
using Calvetix.GCDriver.GCLogging;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    internal class HS20CtrlNETLogger : GCLogger
    {
        public HS20CtrlNETLogger() : base(LogNameConst, ConfigFilePath) { }

        private const string LogNameConst = "Calvetix.GCLogger";
        private const string ConfigFilePath = "Calvetix.GCDriver.NLog.dll.nlog";
    }
}
