using System;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// An error the tool reports to the user; the optional log text (e.g. the full path) rides along
    /// as the inner exception.
    /// </summary>
    public class ErrorException : Exception
    {
        public ErrorException(string message)
            : base(message)
        {
        }

        public ErrorException(string message, string logMessage)
            : base(message, new Exception(logMessage))
        {
        }

        /// <summary>
        /// The message shown to the user.
        /// </summary>
        public string GetMessage()
        {
            return Message;
        }
    }
}
