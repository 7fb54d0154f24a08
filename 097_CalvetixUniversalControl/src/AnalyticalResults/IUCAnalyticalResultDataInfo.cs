namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Interface for analytical result information
    /// </summary>
    public interface IUCAnalyticalResultDataInfo
    {
        /// <summary>
        /// Signifies the end of the data for current Analytical result
        /// </summary>
        bool EndOfData { get; }
    }
}
