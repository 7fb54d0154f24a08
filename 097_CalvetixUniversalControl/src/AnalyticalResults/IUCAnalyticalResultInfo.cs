namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Interface for analytical result information
    /// </summary>
    public interface IUCAnalyticalResultInfo
    {
        /// <summary>
        /// Analytical result ID
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Analytical result name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Analytical result description
        /// </summary>
        string Description { get; }
    }
}
