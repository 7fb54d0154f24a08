/*
 * Handles an abort-run command by passing it to the device's system-command interface and then
 * writing an Abort-level audit message. A device without that interface only gets a not-supported
 * message logged.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class AbortRunCommandAction : ICommandAction
    {
        private IDDK _ddk;
        private ICMDeviceSystemCommand _device;

        private DriverLogger _logger;

        public AbortRunCommandAction(IDDK ddk,ICMDevice device,DriverLogger  logger)
        {
            _ddk = ddk;
            // The as cast leaves _device null when the device does not implement
            // ICMDeviceSystemCommand, and Execute checks for that before calling AbortRun.
            _device = device as ICMDeviceSystemCommand;
            _logger = logger;
        }

        #region ICommandAction メンバ

        public void Execute(CommandEventArgs args)
        {
            if (_device == null)
            {
                _logger.LogMessage(EAuditLevel.Abort, "Module not supported Abort command.");
                return;
            }
            _device.AbortRun();
            _logger.LogMessage(EAuditLevel.Abort, Resources.Message.COMMAND_OnAbortRun);
        }

        #endregion
    }
}
