namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Interface for analytical result run information 
    /// </summary>
    public interface IUCAnalyticalResultRunInfo
    {
        /// <summary>
        /// Analytical result ID
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Defines if the result is to be acquired
        /// </summary>
        bool Acquire { get; }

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
