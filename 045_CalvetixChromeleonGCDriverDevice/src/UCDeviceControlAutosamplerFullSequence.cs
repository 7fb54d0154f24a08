/*
 * Extends the autosampler device control with four full-sequence operations, each forwarded to the
 * control interface only when it also implements IUCControlFullSequence. Every method casts
 * ControlIF with as, and on a failed cast it logs a warning naming the interface's runtime type
 * and returns without throwing. The class keeps no state of its own between these calls, so any
 * ordering of start, add, download and end is left to the control interface.
 */
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public class UCDeviceControlAutosamplerFullSequence :
        UCDeviceControlAutosampler, IDeviceControlAutosamplerFullSequence
    {
        /// <summary>
        /// Passes every argument unchanged to the base autosampler control and adds no fields.
        /// </summary>
        public UCDeviceControlAutosamplerFullSequence
            (
            string instrumentName,
            Calvetix.UniversalControl.ControlInterfaces.IUCControlIFBase controlIF,
            int monitorTraceCount,
            Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo injectorInfo,
            IDeviceReadyCheck deviceReadyCheck,
            IActionBeforeLogging action
            )
            : base (instrumentName, controlIF, monitorTraceCount, injectorInfo, deviceReadyCheck, action)
        {
        }

        public void StartFullSequenceMode()
        {
            // The as cast yields null instead of throwing when ControlIF lacks full-sequence
            // support, which the next check relies on.
            Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence ctrlFullSeq =
                this.ControlIF as Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence;

            if (ctrlFullSeq == null)
            {
                // Logging the runtime type name shows which control interface lacked support.
                this.Logger.LogMessage(EAuditLevel.Warning, "This is not supported full sequence downloading. [" +
                    this.ControlIF.GetType().Name + "]");
                // Returning after the warning means the caller gets no exception or result to tell
                // an unsupported device from a completed call.
                return;
            }

            ctrlFullSeq.StartFullSequenceMode();
        }

        public void AddMethodSettings(int idMethod, string xmlSettings, string methodName)
        {
            Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence ctrlFullSeq =
                this.ControlIF as Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence;

            if (ctrlFullSeq == null)
            {
                this.Logger.LogMessage(EAuditLevel.Warning, "This is not supported full sequence downloading. [" +
                    this.ControlIF.GetType().Name + "]");
                return;
            }

            // The id, XML settings and name are forwarded as given, with no checks here.
            ctrlFullSeq.AddMethodSettings(idMethod, xmlSettings, methodName);
        }

        public void DownloadSequence(Calvetix.UniversalControl.SequenceInterfaces.IUCSequence sequence)
        {
            Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence ctrlFullSeq =
                this.ControlIF as Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence;

            if (ctrlFullSeq == null)
            {
                this.Logger.LogMessage(EAuditLevel.Warning, "This is not supported full sequence downloading. [" +
                    this.ControlIF.GetType().Name + "]");
                return;
            }

            // The sequence object is handed over unchanged.
            ctrlFullSeq.DownloadSequence(sequence);
        }

        public void EndFullSequenceMode(Calvetix.UniversalControl.SequenceInterfaces.ESequenceModeEndReason reason)
        {
            Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence ctrlFullSeq =
                this.ControlIF as Calvetix.UniversalControl.SequenceInterfaces.IUCControlFullSequence;

            if (ctrlFullSeq == null)
            {
                this.Logger.LogMessage(EAuditLevel.Warning, "This is not supported full sequence downloading. [" +
                    this.ControlIF.GetType().Name + "]");
                return;
            }

            // The end reason is passed through so the control interface decides how to close the
            // mode.
            ctrlFullSeq.EndFullSequenceMode(reason);
        }
    }
}
