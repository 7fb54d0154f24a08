namespace Calvetix.TalleDex.DALTENIX.FileTransferData
{
    /// <summary>
    /// A file read from the instrument: its bytes are handed over whole and parsed at once.
    /// </summary>
    internal interface IFileReadData
    {
        /// <summary>
        /// True when the last SetBytes parsed the whole file.
        /// </summary>
        bool IsValid { get; }

        int FileSize { get; }

        bool SetBytes(byte[] bytes);
    }

    /// <summary>
    /// A file to be written to the instrument.
    /// </summary>
    internal interface IFileWriteData
    {
        /// <summary>
        /// False when there is nothing to send, so the write can be skipped.
        /// </summary>
        bool HasWriteData();

        byte[] GetBytes();

        void ClearData();
    }
}
