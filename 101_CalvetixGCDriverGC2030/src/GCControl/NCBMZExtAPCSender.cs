/*
 * Runs a background thread that polls a shared extension storage entry, keyed by "HSSAPC_" plus
 * the system ID, and forwards the first non-empty request text to the GC through the APC control
 * table. Initialize hands the controller to that table and is meant to come before Start. The
 * thread logs the request, sends it, and then stops itself. Terminate sets the stop flag, waits
 * for the thread and terminates the control table.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class NCBMZExtAPCSender
    {
        private ILogger _logger;
        private string _storageID = string.Empty;
        private ExtGlobalStorage _extensionStorage = new ExtGlobalStorage();

        private Thread _ncbmServerThread;
        private GCZAPCControlTable _gcAPCFlowTable = new GCZAPCControlTable();
        /// <summary>
        /// Starts true, so Stop before Start returns at once and Terminate before Start only
        /// terminates the table.
        /// </summary>
        private bool _requestStop = true;

        public NCBMZExtAPCSender(string systemID, ILogger logger)
        {
            _storageID = "HSSAPC_" + systemID;
            _logger = logger;
        }

        public void Initialize(CBMObjZ gczCtrl)
        {
            _gcAPCFlowTable.SetNCBMZ(gczCtrl);
        }
        
        public void Start()
        {
            _requestStop = false;
            _ncbmServerThread = new System.Threading.Thread(NCBMServerRun);
            _ncbmServerThread.Start();
        }

        private void NCBMServerRun()
        {
            while (_requestStop == false)
            {
                try
                {
                    string req = _extensionStorage.ReadEntry(_storageID);
                    if (string.IsNullOrEmpty(req))
                    {
                        // Sleeps 1 ms between polls while the entry is null or empty, so the loop
                        // does not spin at full speed.
                        Thread.Sleep(1);
                        continue;
                    }
                    _logger.LogMessage(ELogLevel.Info, "Send external APC Flow Data. XML was >>>" + req + "<<<\n");
                    _gcAPCFlowTable.SendToGC(req);

                    // The loop ends after one send, so each Start delivers at most one request.
                    _requestStop = true;
                }
                
                catch
                {
                    // Any exception from reading or sending ends the thread without logging.
                    _requestStop = true;
                    break;
                }
                
            }
        }

        public void Stop()
        {
            if (_requestStop == true)
                return;
            _requestStop = true;
            
        }

        public void Terminate()
        {
            Stop();
            if (_ncbmServerThread != null)
            {
                // Blocks until the polling thread sees the flag, which can take a poll cycle or as
                // long as a send already in progress.
                _ncbmServerThread.Join();
                _ncbmServerThread = null;
            }
            _gcAPCFlowTable.Terminate();
        }

        /// <summary>
        /// Finalizer path: clears the run flag and aborts the thread if Terminate has not already
        /// cleared the reference.
        /// </summary>
        ~NCBMZExtAPCSender()
        {
            Stop();
            if (_ncbmServerThread != null)
            {
                _ncbmServerThread.Abort();
            }
        }
    }
}
