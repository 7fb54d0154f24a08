using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using System;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
	
	/// <summary>
	/// Sends each message to the driver logger and, when a device is present, to that device's
	/// audit trail with the level converted. Trace goes to the logger only.
	/// </summary>
	public class LoggingAndSystemAudit : ILoggingAndSystemAudit 
	{
		private readonly DriverLogger _logger;
		private readonly IDevice _device;

		public LoggingAndSystemAudit(DriverLogger logger, IDevice device)
		{
            _device = device;
			_logger = logger;
		}

		public void Execute(EAuditLevel auditlevel, string message)
		{
			_logger.LogMessage(auditlevel, message);

            if (_device != null)
            {
                _device.AuditMessage(ToDDKAuditLevel(auditlevel), message);
            }
        }

		public void Execute(EAuditLevel auditlevel, string message, Exception ex)
		{
			// The exception is passed only to the logger. The device audit gets just the message.
			_logger.LogMessage(auditlevel, message, ex);
            if (_device != null)
            {
                _device.AuditMessage(ToDDKAuditLevel(auditlevel), message);
            }
        }

		public void Trace(string message)
		{
			_logger.Trace(message);
		}

        /// <summary>
        /// Maps the driver's audit levels onto the device's levels.
        /// </summary>
        private AuditLevel ToDDKAuditLevel(EAuditLevel auditlevel)
        {
            switch(auditlevel)
            {
                case EAuditLevel.Debug :
                    // Debug messages go to the Calibration audit level.
                    return AuditLevel.Calibration;

                case EAuditLevel.Message:
                    return AuditLevel.Information;

                case EAuditLevel.Warning :
                    return AuditLevel.Warning;

                case EAuditLevel.Error:
                    return AuditLevel.Error;

                case EAuditLevel.Abort:
                    return AuditLevel.Critical;

                case EAuditLevel.Expert:
                    // Expert messages go to the Security audit level.
                    return AuditLevel.Security;

                default:
                    // Any level not listed above is audited as Error.
                    return AuditLevel.Error;
            }
        }
    }
}
