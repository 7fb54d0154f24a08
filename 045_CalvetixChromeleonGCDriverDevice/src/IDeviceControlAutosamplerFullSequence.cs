/*
 * Extends the autosampler contract with a full-sequence mode. Callers start the mode, add method
 * settings by numeric ID and name, download the sequence, and end the mode with a reason.
 */
using Calvetix.UniversalControl.SequenceInterfaces;


namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlAutosamplerFullSequence : IDeviceControlAutosampler
    {

        #region Methods

        void StartFullSequenceMode();
        void AddMethodSettings(int idMethod, string xmlSettings, string methodName);
        void DownloadSequence(IUCSequence sequence);
        void EndFullSequenceMode(ESequenceModeEndReason reason);

        #endregion Methods
    }
}
