namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// eNormalSequence is 0, which is the value of an uninitialized field.
    /// </summary>
    public enum ESequenceProcessModes
    {
        eNormalSequence         = 0,
        eFullSequenceDownload   = 1,
        eNextSampleOverlap      = 2
    }

    /// <summary>
    /// The IUCConfigIFSequenceProcessModesBase describes the collection
    /// of calls necessary to support the extended configuration settings
    /// for driver of modules, which use special methods for sequence execution.
    /// </summary>
    public interface IUCConfigIFSequenceProcessModes : IUCConfigIFBase
    {
        /// <summary>
        /// This function is used to transmit the supported 
        /// configuration settings for during sequence execution
        /// </summary>
        void GetSequenceProcessingMode(out ESequenceProcessModes eSupportedModes, out ESequenceProcessModes eDefaultMode, out bool bSupportNormalMode);
    }

}
