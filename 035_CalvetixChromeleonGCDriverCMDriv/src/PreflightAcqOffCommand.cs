namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    using Dionex.Chromeleon.Symbols;
    using Calvetix.ChromeleonGCDriver.DeviceControl;
    using Calvetix.ChromeleonGCDriver.Infrastructure;

    /// <summary>
    /// SM4:AcqOff preflight command.
    /// </summary>
    public class PreflightAcqOffCommand : IPreflightCommandAction
    {
        /// <summary>
        /// Logger
        /// </summary>
        private readonly DriverLogger _logger;

        /// <summary>
        /// Device control
        /// </summary>
        private readonly IDeviceControl _control;

        /// <summary>
        /// Initializes a new instance of the <see cref="PreflightAcqOffCommand"/> class.
        /// </summary>
        /// <param name="logger">Logger.</param>
        /// <param name="control">Device control.</param>
        public PreflightAcqOffCommand(DriverLogger logger, IDeviceControl control)
        {
            this._logger = logger;
            this._control = control;
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        /// <param name="args">Command properties.</param>
        public void Execute(CommandEventArgs args)
        {
            // Without device control no check is possible, so the command logs an error and
            // returns without raising anything.
            if (this._control == null)
            {
                this._logger.LogMessage(EAuditLevel.Error, "Device control was not set.");
                return;
            }

            // Commands that are not manual always pass this preflight.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            // A manual AcqOff passes only while the device itself is in a manual run.
            if (this._control.IsManualRun)
            {
                return;
            }

            // Any other manual AcqOff logs the not-allowed message at Error level. The
            // command is blocked here.
            this._logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_ManualAcqOnOffNotAllowed);
        }
    }
}
