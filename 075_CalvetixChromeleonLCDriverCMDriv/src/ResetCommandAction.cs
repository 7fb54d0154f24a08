/*
 * Runs the Reset command by forwarding it to the device when the device supports system commands,
 * then logs that the reset was issued.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver {
	internal class ResetCommandAction : ICommandAction {
		IDDK _ddk;
		ICMDeviceSystemCommand _device;
		DriverLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Calvetix.ChromeleonLCDriver.CMDriver.ResetCommandAction"/> class.
        /// </summary>
        /// <param name="ddk">DDK.</param>
        /// <param name="device">Device.</param>
        /// <param name="logger">Logger.</param>
        public ResetCommandAction(IDDK ddk, ICMDevice device, DriverLogger logger) {
			_ddk = ddk;
			// The cast yields null for devices without system commands; Execute then logs a plain
			// message and returns.
			_device = device as ICMDeviceSystemCommand;
			_logger = logger;
		}

		public void Execute(CommandEventArgs args) {
			if (_device == null) {
				_logger.LogMessage(EAuditLevel.Message, "Module not supported Reset command.");
				return;
			}

			_device.Reset();
			// This is logged after Reset returns, so an exception thrown by Reset skips it.
			_logger.LogMessage(EAuditLevel.Message, Message.COMMAND_OnReset);
		}
	}
}
