/*
 * Appends each message as its own line, prefixed with the local time in the current culture's
 * format, and creates the log file on first write.
 */
using System;
using System.IO;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// Appends time-stamped lines to a log file.
    /// </summary>
    public class Logger
    {
        private string _logFilePath;

        public Logger(string logFilePath)
        {
            _logFilePath = logFilePath;
        }

        public void Write(string message)
        {
            File.AppendAllText(_logFilePath, DateTime.Now.ToString() + " " + message + Environment.NewLine);
        }
    }
}
