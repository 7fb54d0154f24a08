namespace Calvetix.UniversalControl.AnalyticalFractionResults
{
    /// <summary>
    /// Reason why a fraction was started or ended
    /// </summary>
    public enum EFractionTriggerReason
    {
        /// <summary>
        /// eUnknown is 0, so a default-initialized value reads as unknown.
        /// </summary>
        eUnknown = 0,
        /// <summary>
        /// The numbers are explicit, so they stay fixed even if members are reordered or inserted.
        /// The same enum is used for both the start and the end reason of a fraction.
        /// </summary>
        ePeakDetector = 1,
        eTimeBasedTimeSlice = 2,
        eTimeBasedNumberOfFractions = 3,
        eVolume = 4,
        eDigitalTrigger = 5,
        eRecovery = 6,
        eExternal = 7,
        eOverfill = 8
    }

    /// <summary>
    /// Interface for the result data of a collected fraction
    /// </summary>
    public interface IUCAnalyticalFractionResultData : Calvetix.UniversalControl.AnalyticalResults.IUCAnalyticalResultData
    {
        /// <summary>
        /// Returns the fraction ID
        /// </summary>
        int FractionID { get; }

        /// <summary>
        /// Returns the location of the fraction
        /// </summary>
        string Location { get; }

        /// <summary>
        /// True if <see cref="Volume"/> is specified
        /// </summary>
        bool VolumeSpecified { get; }

        /// <summary>
        /// Returns the volume of the fraction
        /// </summary>
        double Volume { get; }

        /// <summary>
        /// Returns the start time of the fraction
        /// </summary>
        double StartTime { get; }

        /// <summary>
        /// Returns the end time of the fraction
        /// </summary>
        double EndTime { get; }

        /// <summary>
        /// Returns the reason the fraction was started
        /// </summary>
        EFractionTriggerReason StartReason { get; }

        /// <summary>
        /// Returns the reason the fraction was ended
        /// </summary>
        EFractionTriggerReason EndReason { get; }

        /// <summary>
        /// Returns the PDA information for the fraction
        /// </summary>
        IUCPeakDetectorFractionInfo[] PeakDetectorInfos { get; }
    }

    /// <summary>
    /// Interface for PDA information of a fraction
    /// </summary>
    public interface IUCPeakDetectorFractionInfo
    {
        /// <summary>
        /// Returns identification info about the PDA
        /// </summary>
        IUCPeakDetectorModuleInfo PeakDetector { get; }

        /// <summary>
        /// Returns the delay time of the PDA
        /// </summary>
        double DelayTime { get; }

        /// <summary>
        /// True if the PDA detected a peak
        /// </summary>
        bool PeakDetected { get; }
    }
}
