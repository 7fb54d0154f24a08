/*
 * Preflight check for switching acquisition on or off by hand. When the run context is manual but
 * the driver's own manual flag, set through SetManualMode, is false, a message is logged.
 */
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>
    /// Pre Flightで呼ばれる
    /// マニュアル実行時、マニュアルモードでなければメッセージで通知する。
    /// </summary>
    public class PreflightAcqOffCommand : IPreflightCommandAction
    {
        //-------------------メンバー変数----------------------//
        private ILoggingAndSystemAudit _ddkLogger;
        /// <summary>
        /// Defaults to false, so every manual context logs the message until SetManualMode(true) is
        /// called.
        /// </summary>
        private bool _isManual ;
        //--------------------------------------------------//

        public PreflightAcqOffCommand ( ILoggingAndSystemAudit ddkLogger )
        {
            _ddkLogger = ddkLogger;
        }

        public void SetManualMode ( bool isManual )
        {
            _isManual = isManual;
        }

        public void Execute(Dionex.Chromeleon.Symbols.CommandEventArgs args)
        {
            if (!args.RunContext.IsManual)
            {
                return;
            }
            if ( _isManual)
            {
                return;
            }

            _ddkLogger.Execute(AssemblyInfrastructure.EAuditLevel.Message, Messages.ERROR_ManualAcqOnOffNotAllowed);
        }
    }
}
