namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Interface for analytical result data
    /// </summary>
    public interface IUCAnalyticalDataFileResultData : IUCAnalyticalResultData
    {
        /// <summary>
        /// Analytical result ID
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Sequence number of data file (0 indexed)
        /// </summary>
        int SequenceNumber { get; }

        /// <summary>
        /// File Data Type for supported files:
        /// Empower Flat File Type:
        /// "Calvetix Flat File Data"
        /// "Calvetix Nono File Data"
        /// uiFlatInfo.par
        /// "PAR"
        /// madg***.qdv
        /// "QDV"
        /// Empower Binary Type:
        /// iFlatTableInfo.ini
        /// "POSTable"
        /// </summary>
        string Type { get; }

        /// <summary>
        /// This is the contents of the file that is typed above.
        /// </summary>
        byte[] Content { get; }
    }
}
