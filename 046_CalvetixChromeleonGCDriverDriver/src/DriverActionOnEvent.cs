using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// Turns run broadcasts from Chromeleon into actions on the sample engine, the sequence and the
    /// device control.
    /// </summary>
    public class DriverActionOnEvent
    {
        private IControlEngineSequence _controlEngine;

        private ISystemDeviceControl _systemDeviceControl;

        private SampleEngine _sampleEngine;
        private Sequence _sequence;
        private CMSystemCheck _systemCheck;

        private ILoggingAndSystemAudit _logger;

        private UnifiedControlState _unifiedState;

        public DriverActionOnEvent(IControlEngineSequence controlEngine, ISystemDeviceControl systemDelaySettings,
            SampleEngine sampleEngine, Sequence sequence, CMSystemCheck systemCheck, UnifiedControlState unifiedState, ILoggingAndSystemAudit logger)
        {
            this._controlEngine = controlEngine;
            // The parameter named for delay settings is kept as the device control.
            this._systemDeviceControl = systemDelaySettings;
            this._sampleEngine = sampleEngine;
            this._sequence = sequence;
            this._unifiedState = unifiedState;
            this._logger = logger;
            this._systemCheck = systemCheck;
        }

        /// <summary>
        /// Call when sample is start.
        /// </summary>
        public void Samplestart()
        {
            this._sampleEngine.TraceEngineInfos("at OnBroadcast in Samplestart.");

            // After sample start, the timeout time should be shorten.
            // Because when sample was aborted on wait status, time out will take a long time.
            this._systemDeviceControl.SetTerminationTimeout(120);

            // in case of transfer, to avoid Inject Response Error
            this._sampleEngine.WaitForChromeleon = true;
        }

        /// <summary>
        /// Call when one sample end or ClockStop.
        /// In case of Sample End, check whether next taget is exisits or not.
        /// If yes will execute next run.
        /// </summary>
        public void Sampleend()
        {
            // in case of transfer, broad cast may not set, call this on Sampleend again
            this._sampleEngine.WaitForChromeleon = false;

            // Manual acquisition mode is turned on only by ExecuteManualRun, so every run end
            // clears it.
            this._systemDeviceControl.SetManualAcqMode(false);

            // online run will be tested at PreivewCustomRun_CheckStatusChanged
            // therefore Preview flag should be reset here.
            this._unifiedState.SetPreview(false);

            // Must come before the sequence check so that the next run starts from a sample engine
            // that has already ended.
            this._sampleEngine.OnSampleEndorClockStop();

            // Sample end. Check whether complete or not. Whether execute run for next sample.
            // Here Sampleend event may be occurred beforehand.
            this._sequence.CheckEndAndPerformAfterProcess(false);

            this._sampleEngine.TraceEngineInfos("at OnBroadcast in Sampleend.");

            // Ready is raised last, after the next run has been decided.
            this._systemDeviceControl.UpdateReadyProperty(true);
        }

        /// <summary>
        /// Called when after try to execute next process in sequence if the process is for injection.
        /// </summary>
        public void Inject()
        {
            // in case of transfer, broad cast may not be set, call thid on Inject again
            this._sampleEngine.WaitForChromeleon = false;
            this._sampleEngine.TraceEngineInfos("at OnBroadcast in Inject.");
        }

        /// <summary>
        /// Called when Chromeleon does not tell driver to inject while the timeout.
        /// </summary>
        public void InjectResponse()
        {
            this._sampleEngine.WaitForChromeleon = false;
        }

        /// <summary>
        /// Called when Chromeleon tell driver to abort because of some error.
        /// </summary>
        public void OnAbortError()
        {
            // Exceptions are logged instead of thrown, so the stop broadcasts that call this still
            // finish.
            try
            {
                // The system check may be null here, as in AbortRun.
                if (this._systemCheck != null)
                {
                    this._systemCheck.Abort();
                }

                AbortSample();

            }
            catch (System.Exception ex)
            {
                this._logger.Execute(EAuditLevel.Error, "Exception on OnAbortErrorBroadcast" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Called when  Chromeleont tell driver to stop immediately.
        /// </summary>
        public void BatchStoppedImmediately()
        {
            // End processing runs before the abort, so the sequence is marked finished before the
            // running sample is aborted.
            this._sequence.CheckEndAndPerformAfterProcess(true);
            OnAbortError();
        }

        /// <summary>
        /// Called when  Chromeleont tell driver to stop after current sample.
        /// </summary>
        public void BatchStoppedAfterCurrentSample()
        {
            this._sequence.CheckEndAndPerformAfterProcess(true);

            // Abort only when the sequence is waiting to overlap into the next sample; otherwise
            // the current sample runs to its end.
            if (this._sequence.IsInNextSampleOverlapAndCan())
            {
                // Sample has been completed. If TE is empty vial and sequence was waiting for ready while sample,
                // Temature is changed to ready, the rise temperature will be enable.
                OnAbortError();
            }
        }

        /// <summary>
        /// Called when  Chromeleont tell driver to stop after current sequence.
        /// </summary>
        public void BatchStoppedAfterCurrentSequence()
        {
            if (this._sequence.IsInNextSampleOverlapAndCan())
            {
                // Sample has been completed. If TE is empty vial and sequence was waiting for ready while sample,
                // Temature is changed to ready, the rise temperature will be enable.
                OnAbortError();
            }
        }

        /// <summary>
        /// Called on ClockStop.
        /// 
        /// </summary>
        public void ClockStop()
        {
            // in case of transfer, broad cast may not set, call this on clock stop
            this._sampleEngine.WaitForChromeleon = false;

            if (this._unifiedState.IsPreview())
            {
                // Online run is virtually finished by clock stop.
                // And also end of samle will occur and next run may be called.
                // To obsolve it, abort the current sample.
                // Preview flag will be reset on OnSampleEndorClockStop,
                // and to obsolve next run, call PerformAfterProcess.
                AbortSample(); // this will be run before PerformAfterProcess.
            }

            // Preview is cleared on every clock stop, not only after the abort above, so the next
            // run is not taken for an online run.
            this._unifiedState.SetPreview(false);
            this._systemDeviceControl.SetManualAcqMode(false);
            this._sampleEngine.OnSampleEndorClockStop();

            this._sampleEngine.TraceEngineInfos("at OnBroadcast in ClockStop.");
        }

        /// <summary>
        /// Called on RZC. Except manualReady mode.
        /// </summary>
        public void RetentionZeroCrossed()
        {
            // to Odyssys, ClockTable Start is RZC
            this._sampleEngine.WaitForChromeleon = false;
        }

        /// <summary>
        /// Called when request to abort of run from Chromeleon.
        /// </summary>
        public void AbortRun()
        {
            // As in OnAbortError, the system check may be null here.
            if (this._systemCheck != null)
            {
                this._systemCheck.Abort();
            }

            AbortSample();

            this._logger.Execute(EAuditLevel.Message, Messages.COMMAND_DoAbortRun);
        }

        /// <summary>
        /// Common function to abort sample if sample was started.
        /// </summary>
        private void AbortSample()
        {
            // Waiting for ready is stopped first so no new sequence start can begin while the
            // abort runs.
            this._controlEngine.StopWaitForReadyToStartSequence();

            // The sequence null check comes after the control engine call, which is used without
            // one.
            if (this._sequence != null && this._sequence.Busy)
            {
                // To abort post process if has aborted.
                this._sequence.Abort();
            }

            if (this._sampleEngine == null)
            {
                return;
            }

            this._sampleEngine.TraceEngineInfos("start AbortSample.");
            this._sampleEngine.AbortRun();
            this._sampleEngine.TraceEngineInfos("Finish AbortSample.");
        }

        /// <summary>
        /// Called when OnTransferPreflightToRun of TransferInterface is called.
        /// </summary>
        /// <param name="instrumentID"></param>
        /// <param name="sampleEngine"></param>
        /// <param name="needToWait"></param>
        public void ExecuteSequenceRun(string instrumentID, SampleEngine sampleEngine, bool needToWait)
        {
            this._logger.Trace("OnTransferPreflightToRun is called for sequence run.");

            var result = this._sequence.ExecuteSequence(instrumentID, sampleEngine, needToWait);
            if (!result)
            {
                this._logger.Execute(EAuditLevel.Message, Messages.ERROR_FailedToStartSequence);
            }
        }

        /// <summary>
        /// Called when OnTransferPreflightToRun of TransferInterface is called.
        /// </summary>
        /// <param name="systemMethodInfo"></param>
        public void ExecuteStandAloneProgram(SystemMethodInfo systemMethodInfo)
        {
            this._logger.Trace("OnTransferPreflightToRun is called for execute program.");

            this._logger.Execute(EAuditLevel.Warning, Messages.WARNING_StandAloneProgram);

            this._controlEngine.Download(systemMethodInfo, UCDownloadInformarion.ForDownloadOnly());
        }

        /// <summary>
        /// Called when OnTransferPreflightToRun of PreviewInterface is called.
        /// </summary>
        /// <param name="systemMethodInfo"></param>
        public void ExecuteManualRun(SystemMethodInfo systemMethodInfo)
        {
            // Sample not started. So wait flag should be reset.
            this._sampleEngine.WaitForChromeleon = false;

            // Set sample for task
            this._sampleEngine.SetRunSample(SampleEntry.CreateEntryForManualRun(systemMethodInfo));

            // Manual acquisition and preview are set after the sample is queued; Sampleend and
            // ClockStop clear both.
            this._systemDeviceControl.SetManualAcqMode(true);

            this._unifiedState.SetPreview(true);
        }
    }

    /// <summary>
    /// An injection is done only after both the broadcast and the preflight have come, in either
    /// order.
    /// </summary>
    class InjectionFlag
    {
        /// <summary>
        /// flag for BroadCast
        /// </summary>
        private bool _hasBroadCasted = false;

        /// <summary>
        /// flag for PreFlight
        /// </summary>
        private bool _hasInjectPreflighted = false;

        /// <summary>
        /// InjectorTypeID is UCInjectionParameter's IsTypeID
        /// </summary>
        private string _ucInjectorTypeID = string.Empty;

        public InjectionFlag(string ucInjectorTypeID)
        {
            this._ucInjectorTypeID = ucInjectorTypeID;
        }

        public string UCInjectorTypeID
        {
            get
            {
                return _ucInjectorTypeID;
            }
        }

        public void SetBroadcasted()
        {
            this._hasBroadCasted = true;
        }

        public void SetPreflighted()
        {
            this._hasInjectPreflighted = true;
        }

        /// <summary>
        /// Both flags are set once and never reset, so a new instance is needed for each injection.
        /// </summary>
        public bool NeedPerformInject()
        {
            return this._hasInjectPreflighted && this._hasBroadCasted;
        }
    }
}
