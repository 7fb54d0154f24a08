/*
 * Preflight check for an inject command that reports explicit Position and Volume parameters as
 * errors. Manual execution outside a semantic check is skipped. In every other context, an integer
 * Position value is logged as an error and the check stops; otherwise a double Volume value is
 * logged.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    public class InjectPreflightAction : IPreflightCommandAction
    {
        // ------------------------------ メンバー変数 -------------------------- //

        private ILoggingAndSystemAudit _logger;
        private string _ucInjectorTypeID  =  string.Empty;

        // ------------------------------ コンストラクタ -------------------------- //

        public InjectPreflightAction(string ucInjectorTypeID, ILoggingAndSystemAudit logger)
        {
            _ucInjectorTypeID = ucInjectorTypeID;
            _logger = logger;
        }

        // ------------------------------ アクション関連 -------------------------- //

        public void Execute(Dionex.Chromeleon.Symbols.CommandEventArgs args)
        {
            //マニュアルの場合は何もしない
            if (!args.RunContext.IsSemanticCheck && args.RunContext.IsManual ) 
            {
                // Only a manual context that is not a semantic check returns here; a semantic
                // check of a manual run is still checked.
                return;
            }
            //パラメータの取得とチェック
            if ( args.ParameterValue(args.Command.FindParameter("Position")) is Dionex.Chromeleon.Symbols.IIntParameterValue )
            {
                // The logger is optional, so a null logger skips the message but still returns.
                if (_logger != null)
                {
                    _logger.Execute(AssemblyInfrastructure.EAuditLevel.Error, Messages.ERROR_InjectPositonNotAllowed);
                }
                // Returning after the Position error means a command carrying both parameters
                // yields only one message.
                return;
            }           
            // An is test on a null value is false, so only a value of the double parameter type
            // triggers the message.
            if (args.ParameterValue(args.Command.FindParameter("Volume")) is Dionex.Chromeleon.Symbols.IDoubleParameterValue)
            {
                if (_logger != null)
                {
                    _logger.Execute(AssemblyInfrastructure.EAuditLevel.Error, Messages.ERROR_InjectVolumeNotAllowed);
                }
            }
        }
    }
}
