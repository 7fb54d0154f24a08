/*
 * Handles a reset command by casting the given device to ICMDeviceSystemCommand, calling Reset on
 * it and then writing an Abort-level audit message. If the cast fails, it logs that the module
 * does not support reset.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    class ResetCommandAction : ICommandAction
    {
        private IDDK _ddk;
        private ICMDeviceSystemCommand _device;

        private DriverLogger _logger;

        public ResetCommandAction(IDDK ddk, ICMDevice device, DriverLogger logger)
        {
            _ddk = ddk;
            // Null when the device lacks the system-command interface, which Execute checks first.
            _device = device as ICMDeviceSystemCommand;
            _logger = logger;
        }

        #region ICommandAction メンバ

        public void Execute(CommandEventArgs args)
        {
            if (_device == null)
            {
                _logger.LogMessage(EAuditLevel.Abort, "Module not supported Reset command.");
                return;
            }
            _device.Reset();
            _logger.LogMessage(EAuditLevel.Abort, Resources.Message.COMMAND_OnReset);
        }

        #endregion
    }
}
