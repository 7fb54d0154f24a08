/*
 * Forwards a Chromeleon Abort command to the system-control object supplied at construction and
 * records the outcome in the audit log; Initialize is empty, so the class needs no per-run setup.
 */
using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>Abort run
    /// </summary>
    public class AbortRunCommandAction : ICommandAction
    {
        /// <summary>システム制御
        /// </summary>
        private ICMSystemControl _systemControl;

        /// <summary>ロガー
        /// </summary>
        private Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit _logger;


        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="systemControl">デバイス制御用クラス</param>
        /// <param name="logger">ロガー</param>
        public AbortRunCommandAction( ICMSystemControl systemControl, Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit logger )
        {
            // Null is accepted here; it marks a module without abort support and is handled when
            // the command executes.
            this._systemControl = systemControl;
            this._logger = logger;
        }

        /// <summary>Abort コマンド処理
        /// </summary>
        /// <param name="args">コマンド関連情報</param>
        public void ExecuteCommand( CommandEventArgs args )
        {
            // With no system control, the command is logged as unsupported and the method returns
            // without touching the device.
            if( this._systemControl == null ){
                _logger.Execute( Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel.Message, "Module not supported Abort command." );
                return;
            }

            // The audit message comes after the call, so it is written only once AbortRun has
            // returned without throwing.
            this._systemControl.AbortRun();
            _logger.Execute( Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel.Message, Messages.COMMAND_OnAbortRun );
        }

        /// <summary>RunStart時に一度だけ行う初期化処理。必要でない場合は実装する必要はない。
        /// </summary>
        /// <param name="controlIFList">デバイス通信制御アクセス情報</param>
        /// <param name="controlState">制御状態</param>
        public void Initialize( Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection controlIFList, Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState controlState )
        {
        }
    }
}
