/*
 * Runs a background loop that about once a second refreshes the monitor values over the
 * communication interface. Each cycle can also write the refreshed data to a file in the temp
 * folder and trace how long the cycle took. Start creates the thread only when none exists, and
 * Stop signals the shared stop event so the loop leaves its wait at once instead of after the full
 * interval. The same event is both the stop signal and the wait between cycles, so the field state
 * and the event must be reset together before a restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Calvetix.GCDriver.NCBMNET;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common
{
    /// <summary>
    /// Polls the instrument monitor values (GCMonit.Update) once per interval on a background
    /// thread until stopped. A failed cycle is logged and the next one is tried.
    /// </summary>
    internal class GCMonitorThread
    {
        private const int MONITOR_INTERVAL_MS = 1000;
        private const string WHITE_BOARD_FILE_NAME = "DALTENIX_Monitor.wb";

        private ICRComm _crComm;
        private GCMonit _gcMonit;
        private GCParam _gcParam;
        private IOptionalSettings _optionalSettings;
        private Thread _thread;
        /// <summary>
        /// Starts unsignalled; the loop keeps running while it stays unsignalled, and each Set ends
        /// it.
        /// </summary>
        private ManualResetEvent _stopEvent = new ManualResetEvent(false);

        public GCMonitorThread(ICRComm crComm, GCMonit gcMonit, GCParam gcParam, IOptionalSettings optionalSettings)
        {
            _crComm = crComm;
            _gcMonit = gcMonit;
            _gcParam = gcParam;
            _optionalSettings = optionalSettings;
        }

        public void Start()
        {
            if (_thread != null)
            {
                return;
            }
            // Clears the signal left by an earlier Stop; without this a restarted loop would see
            // the event set and exit before its first cycle.
            _stopEvent.Reset();
            _thread = new Thread(ThreadProc);
            _thread.IsBackground = true;
            _thread.Name = "GCMonitorThread";
            _thread.Start();
        }

        /// <summary>
        /// Waits for the running cycle to end (unless called from the thread itself).
        /// </summary>
        public void Stop()
        {
            _stopEvent.Set();
            if (_thread != null && _thread != Thread.CurrentThread)
            {
                _thread.Join();
            }
            // Clearing the field lets a later Start create a fresh thread.
            _thread = null;
        }

        private void ThreadProc()
        {
            Stopwatch sw = new Stopwatch();
            // WaitOne returns false on timeout and true once stopped, so the first update comes
            // one interval after Start and the gap between cycles is 1000 ms plus the processing
            // time.
            while (!_stopEvent.WaitOne(MONITOR_INTERVAL_MS))
            {
                // Restarted each cycle so the traced time covers only this cycle's update and file
                // write, not the wait.
                sw.Reset();
                sw.Start();
                try
                {
                    _gcMonit.Update(_crComm);
                    if (_optionalSettings != null && _optionalSettings.EnabledWriteMonitorDataToWhiteBoard)
                    {
                        // The file is overwritten on every cycle, so it holds only the latest
                        // data.
                        File.WriteAllBytes(Path.Combine(Path.GetTempPath(), WHITE_BOARD_FILE_NAME), _gcMonit.GetWhiteBoardData());
                    }
                }
                catch (Exception ex)
                {
                    NCBMLogger.Logger.LogException(ELogLevel.Warn, "GCMonitorThread: monitor update failed", ex);
                }
                sw.Stop();
                if (_optionalSettings != null && _optionalSettings.TraceMonitorThreadProcessTime)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Trace, string.Format("GCMonitorThread: <processingTime:{0}ms>", sw.ElapsedMilliseconds));
                }
            }
        }
    }
}
