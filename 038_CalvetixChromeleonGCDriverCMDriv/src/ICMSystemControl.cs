using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using DriverLogger = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.DriverLogger;
using EAuditLevel = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>ステータス行以外のコマンド操作
    /// </summary>
    public interface ICMSystemControl
    {
        /// <summary>リセット実施
        /// </summary>
        void Reset();

        /// <summary> Run中断
        /// </summary>
        void AbortRun();
    }
}
