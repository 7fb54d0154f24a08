/*
 * Small result holders for sequence checks and for position and volume conversion.
 * SequenceValidationResult starts as OK with an empty message and is merged with UpdateBy. A
 * failing result makes it failed and adds its message, and a passing one changes nothing.
 * PosVolConvertResult carries a converted position and volume plus optional warnings, which
 * LogMessageIfNeed writes out.
 */
using System.Text;

using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    public class SequenceValidationResult
    {
        bool _result;
        string _message = string.Empty;

        public SequenceValidationResult(bool result, string message)
        {
            _result = result;
            _message = message;
        }

        public SequenceValidationResult()
        {
            _result = true;
            _message = string.Empty;
        }

        public bool IsOK()
        {
            return _result;
        }

        public string GetMessage()
        {
            return _message;
        }

        /// <summary>
        /// Once failed, the result stays failed. Messages accumulate line by line: merging failed
        /// "A" with failed "B" gives "A" and "B" on separate lines. A message already contained in
        /// the text is not added again, though the result still becomes failed.
        /// </summary>
        public void UpdateBy(SequenceValidationResult other)
        {
            if (other._result) return;
            _result = other._result;
            if (_message.Contains(other._message)) return;
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(_message);
            builder.AppendLine(other._message);
            _message = builder.ToString();
        }

    }

    public class PosVolConvertResult
    {
        string _ucPosition = string.Empty;
        double _ucVolume;
        string _positionErrorMessage= string.Empty;
        string _volumeErrorMessage = string.Empty;

        public PosVolConvertResult(string ucPosition, double ucVolume, string positionErrorMessage, string volumeErrorMessage)
        {
            _ucPosition = ucPosition;
            _ucVolume = ucVolume;
            _positionErrorMessage = positionErrorMessage;
            _volumeErrorMessage = volumeErrorMessage;
        }

        public string Position
        {
            get { return _ucPosition; }
        }

        public double Volume
        {
            get { return _ucVolume; }
        }

        /// <summary>
        /// Each non-empty message is logged as a separate warning, so both can appear. Nothing is
        /// logged when both are null or empty.
        /// </summary>
        public void LogMessageIfNeed(Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit logger)
        {
            if (!string.IsNullOrEmpty(_positionErrorMessage))
            {
                logger.Execute(EAuditLevel.Warning, _positionErrorMessage);
            }
            
            if (!string.IsNullOrEmpty(_volumeErrorMessage))
            {
                logger.Execute(EAuditLevel.Warning, _volumeErrorMessage);
            }
        }
    }
}
