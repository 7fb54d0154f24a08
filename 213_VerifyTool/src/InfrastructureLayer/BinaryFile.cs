using System;
using System.Diagnostics;
using System.IO;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// A file on disk, read once when created; a file that can't be read has no binary (null),
    /// size 0 and no version.
    /// </summary>
    public class BinaryFile
    {
        private string _fullPath;
        private byte[] _binary;

        public BinaryFile(string fullPath)
        {
            _fullPath = fullPath;
            try
            {
                _binary = File.ReadAllBytes(fullPath);
            }
            catch
            {
                _binary = null;
            }
        }

        public byte[] GetBinary()
        {
            return _binary;
        }

        public string GetFullPath()
        {
            return _fullPath;
        }

        public string GetFileName()
        {
            return Path.GetFileName(_fullPath);
        }

        public long GetFileSize()
        {
            return (_binary == null) ? 0 : _binary.LongLength;
        }

        /// <summary>
        /// File version of an executable or library; empty for other files.
        /// </summary>
        public string GetVersion()
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(_fullPath).FileVersion;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Last write time in UTC.
        /// </summary>
        public DateTime GetLastUpdate()
        {
            return File.GetLastWriteTimeUtc(_fullPath);
        }
    }
}
