/*
 * Holds a position message and a volume message, where null or empty means that check passed. IsOK
 * is true only when both are empty, and PerformWriteCDSMessage writes each non-empty message to
 * the CDS logger at Error level.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    public class PosVolValidateResult
    {
        private string _positionMessage = string.Empty;
        private string _volumeMessage = string.Empty;

        /// <summary>
        /// Leaves both messages empty, so this result reports OK and writes nothing.
        /// </summary>
        public PosVolValidateResult()
        {
        }

        public PosVolValidateResult(string positionMessage, string volumeMessage)
        {
            _positionMessage = positionMessage;
            _volumeMessage = volumeMessage;
        }

        public bool IsOK()
        {
            return (string.IsNullOrEmpty(_positionMessage) && string.IsNullOrEmpty(_volumeMessage));
        }

        public void PerformWriteCDSMessage(LoggingAndSystemAudit cdsLogger)
        {
            if (!string.IsNullOrEmpty(_positionMessage))
            {
                cdsLogger.Execute(Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel.Error, _positionMessage);
            }

            if (!string.IsNullOrEmpty(_volumeMessage))
            {
                cdsLogger.Execute(Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel.Error, _volumeMessage);
            }
        }
    }
}
