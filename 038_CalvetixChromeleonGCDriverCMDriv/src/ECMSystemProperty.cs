using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using DriverLogger = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.DriverLogger;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>システムステータス情報
    /// </summary>
    public enum ECMSystemProperty
    {
        /// <summary>システムシャットダウン状態
        /// </summary>
        IsShutdown = 0,
    }
}
