namespace Calvetix.UniversalControl.AnalyticalFractionResults
{
    /// <summary>
    /// Interface for unified control analytical fraction results run info
    /// </summary>
    public interface IUCAnalyticalFractionResultRunInfo : Calvetix.UniversalControl.AnalyticalResults.IUCAnalyticalResultRunInfo
    {
        /// <summary>
        /// Returns run info for PDAs used for fractionation
        /// </summary>
        IUCPeakDetectorRunInfo[] PeakDetectorInfos { get; }
    }

    /// <summary>
    /// Interface for PDA run info
    /// </summary>
    public interface IUCPeakDetectorRunInfo
    {
        /// <summary>
        /// Returns identification info about the PDA
        /// </summary>
        IUCPeakDetectorModuleInfo PeakDetector { get; }

        /// <summary>
        /// True if the PDA is used for activating fractionation; false if not
        /// </summary>
        bool IsUsed { get; }
    }

    /// <summary>
    /// Interfaces for PDA module ID
    /// </summary>
    public interface IUCPeakDetectorModuleInfo
    {
        /// <summary>
        /// Returns the module ID of the PDA
        /// </summary>
        string ModuleID { get; }

        /// <summary>
        /// Returns the serial number of the PDA
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Returns the trigger source ID of the PDA
        /// </summary>
        string PeakTriggerSourceID { get; }
    }
}
