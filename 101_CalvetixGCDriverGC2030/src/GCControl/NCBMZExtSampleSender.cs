/*
 * Watches a shared external-trigger entry on a background thread and starts a GC run when a
 * trigger arrives. Start stores the controller and the line count, clears the flags and launches
 * TriggerServerRun. That method polls every millisecond for the entry keyed by TRIGGER_ID plus the
 * system ID. Once it reads an entry, polling ends; if the entry asks for an operation, or a
 * not-injected notice is pending, it downloads injection info and starts the controller.
 * NotifyGCIsNotInjected either starts the run itself or stores the notice for the thread, and
 * Terminate removes the entry and joins the thread.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using System.Threading;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class NCBMZExtSampleSender
    {
        private ExtRunTriggerData _extSampleData = new ExtRunTriggerData();
        private string _systemID = null;
        private Thread _sampleSenderThread = null;
        /// <summary>
        /// True means the polling loop is not running or must end; it starts true, so nothing polls
        /// before Start.
        /// </summary>
        private bool _requestStop = true;
        private int _numberOfLines = 1;
        /// <summary>
        /// Combined with the system ID to form the key of the trigger entry that is read and
        /// removed.
        /// </summary>
        private readonly string TRIGGER_ID = "SoftwareTrigger_";
        private void RestFlags()
        {
            _started = false;
            _gcNoPerformed = false;
            _gcNoPerformedBlank = false;
        }
        private CBMObjZ _gczCtrl = null;
        private ILogger _logger;
        private IControlExceptionFactory _ctrlExFactory;

        /// <summary>
        /// _started records that the last entry read asked for something other than NoOperation.
        /// _gcNoPerformed and _gcNoPerformedBlank hold a not-injected notice and its blank flag
        /// until a run is started.
        /// </summary>
        private bool _started = false;
        private bool _gcNoPerformed = false;
        private bool _gcNoPerformedBlank = false;

        public NCBMZExtSampleSender(string systemID, IControlExceptionFactory ctrlExFactory, ILogger logger)
        {
            this._systemID = systemID;
            this._ctrlExFactory = ctrlExFactory;
            _logger = logger;
        }

        private void TriggerServerRun()
        {
            while (!_requestStop)
            {
                try
                {
                    // Idles until a controller is set; Terminate clears it, so a loop that is
                    // still running just waits for _requestStop.
                    if (_gczCtrl == null)
                    {
                        Thread.Sleep(1);
                        continue;
                    }

                    EExtInjectOperation injectOperation;
                    // If there is no entry yet, the loop waits 1 ms and polls again.
                    if (!this._extSampleData.TryReadEntry(TRIGGER_ID + _systemID, out injectOperation))
                    {
                        Thread.Sleep(1);
                        continue;
                    }

                    _started = (injectOperation != EExtInjectOperation.NoOperation);
                    // Reading any entry ends polling after this pass, so each Start handles at
                    // most one trigger entry.
                    _requestStop = true;
                    if (_started || _gcNoPerformed)
                    {
                        try
                        {
                            // A NoOperation entry that arrives while a not-injected notice is
                            // pending is treated as a start by another device.
                            bool othDevStart = _gcNoPerformed && injectOperation == EExtInjectOperation.NoOperation;
                            // When a notice is pending, its own blank flag becomes the blank
                            // argument; otherwise the argument is true only for a Blank entry.
                            var injectionInfoDownloader = new InjectionInfoDownloader(_gczCtrl, _logger, _ctrlExFactory);
                            // The first flag marks an injection on line 1; the second is true for
                            // an injection on line 2, or for a blank or another-device start when more
                            // than one line is in use. For example, with a blank and 2 lines both
                            // flags are true.
                            injectionInfoDownloader.Download(
                                new[]
                                {
                                    injectOperation == EExtInjectOperation.Blank 
                                    || othDevStart
                                    || injectOperation == EExtInjectOperation.InjectLine1,
                                    (injectOperation == EExtInjectOperation.Blank
                                    || othDevStart)
                                    && 1 < _numberOfLines ||
                                    injectOperation == EExtInjectOperation.InjectLine2
                                },
                                _gcNoPerformed ? _gcNoPerformedBlank : injectOperation == EExtInjectOperation.Blank);
                            this._gczCtrl.Start();
                            string strLogMsg = othDevStart ? "Triggered by another device" : "Triggered by HSS";                            
                            this._logger.LogMessage(ELogLevel.Info, strLogMsg);

                            // The pending notice is cleared only after a successful start; an
                            // NCBMException leaves it set.
                            _gcNoPerformed = false;
                            _gcNoPerformedBlank = false;
                        }
                        catch (NCBMException e)
                        {
                            this._logger.LogException(ELogLevel.Error, "StartRun error.", e);
                        }
                    }
                }
                catch
                {
                    // Any other exception ends polling for good.
                    _requestStop = true;
                    break;
                }
            }
        }

        public void NotifyGCIsNotInjected(bool isBlank)
        {
            if (_requestStop && !_started)
            {
                var injectionInfoDownloader = new InjectionInfoDownloader(_gczCtrl, _logger, _ctrlExFactory);
                injectionInfoDownloader.Download(
                    new[] { true, 1 < _numberOfLines },
                    isBlank);
                this._gczCtrl.Start();
                _logger.LogMessage(ELogLevel.Info, "Started by external device.");
                RestFlags();
            }
            else
            {
                // Otherwise the notice is stored, and TriggerServerRun uses it when it reads a
                // NoOperation entry.
                _gcNoPerformed = true;
                _gcNoPerformedBlank = isBlank;
            }
        }


        public void Start(int numberOfLines, CBMObjZ gczCtrl)
        {
            RestFlags();
            this._numberOfLines = numberOfLines;
            this._gczCtrl = gczCtrl;
            this._requestStop = false;

            // A new polling thread is created on every Start.
            this._sampleSenderThread = new Thread(this.TriggerServerRun);
            this._sampleSenderThread.Start();
        }

        public void Terminate()
        {
            RestFlags();
            _gczCtrl = null;
            // The entry is removed so that a later Start does not read it.
            _extSampleData.RemoveEntry(TRIGGER_ID + _systemID);
            if (!_requestStop)
            {
                this._requestStop = true;
            }

            if (this._sampleSenderThread != null)
            {
                // Join waits until the loop notices _requestStop or breaks out on an exception.
                this._sampleSenderThread.Join();
                this._sampleSenderThread = null;
            }
        }
        /// <summary>
        /// If Terminate already ran, the thread field is null and nothing is aborted; otherwise the
        /// thread is aborted instead of joined.
        /// </summary>
        ~NCBMZExtSampleSender()
        {
            RestFlags();
            if (!_requestStop)
            {
                this._requestStop = true;
            }
            if (this._sampleSenderThread != null)
            {
                this._sampleSenderThread.Abort();
                this._sampleSenderThread = null;
            }
        }
    }
}
