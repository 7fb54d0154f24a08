/*
 * Drives GC start-up. If the soft switch already reports EndStartUp, Start switches the system on
 * at once. Otherwise it starts a worker that turns the soft switch on when it is down or shutting
 * down, polls every 250 ms until EndStartUp, then switches the system on. Start and Abort share
 * one lock, so a new worker begins only after any earlier one is joined.
 */
using System;
using System.Linq;
using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX.StartUp
{
    internal class StartUpManager
    {
        private System.Threading.Thread _waitThread = null;
        /// <summary>
        /// Set only by Abort while it joins; the worker checks it before each poll and once more
        /// before switching the system on.
        /// </summary>
        private bool _requestAbort = false;
        private object _lockObjStartAbort = new object();

        public StartUpManager()
        {
        }

        public void Start(
            Comn.GCCmd gcCmd,
            bool isDemoMode,
            GCDevice.Common.GCMonit gcMonit,
            GCDevice.Common.GCParam gcParam)
        {
            // Same lock as Abort; Monitor locks are re-entrant, so the nested Abort call below
            // does not block on it.
            lock (_lockObjStartAbort)
            {
                NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
                _requestAbort = false;
                if (gcMonit.SoftSwitch == SoftSW.EndStartUp)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "StartUpManager.Start (already SoftSwitch is On)");
                    // This path sends SystemOnOff on the caller's thread and returns without
                    // creating a worker or stopping a running one.
                    gcCmd.SystemOnOff(true);
                    NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                    return;
                }
                // Joins any earlier worker; Abort leaves _requestAbort false again, so the new
                // worker starts unflagged.
                Abort();
                
                _waitThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.WaitSoftSwitchOnAndSystemOnProc));

                // The inputs travel in one object because ParameterizedThreadStart passes a single
                // argument.
                ThreadArg arg = new ThreadArg(gcCmd, isDemoMode, gcMonit, gcParam);
                _waitThread.Start(arg);

                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
            } // lock
        }

        public void Abort()
        {
            lock (_lockObjStartAbort)
            {
                _requestAbort = true;
                if (_waitThread != null)
                {
                    // Blocks the caller until the worker notices the flag, which can take up to
                    // one 250 ms sleep plus any GC call already in progress.
                    _waitThread.Join();
                    _waitThread = null;
                }
                // Reset after the join so a later worker does not see this request.
                _requestAbort = false;
            } // lock
        }

        private void WaitSoftSwitchOnAndSystemOnProc(object param)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            if (param == null)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Abort WaitSoftSwitchOnAndSystemOnProc (param == null)");
                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                return;
            }
            ThreadArg arg = (ThreadArg)param;
            GCDevice.Common.GCMonit gcMonit = arg.GCMonitInstance;
            Comn.GCCmd gcCmd = arg.GCCmdInstance;
            SoftSW soft = gcMonit.SoftSwitch;
            // Only Down and Shuttingdown get a soft-switch-on command; other states are just
            // waited on. If the command throws, the worker logs and ends without switching the
            // system on.
            if ((soft == SoftSW.Down)||(soft == SoftSW.Shuttingdown))
            {
                try
                {
                    gcCmd.SoftSwitchOnOff(true);
                }
                catch (Exception ex)
                {
                    NCBMLogger.Logger.LogException(ELogLevel.Error, "Failed to SoftSwitch On", ex);
                    NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                    return;
                }
            }
            // No time limit: polling runs until EndStartUp or an abort.
            while (soft != SoftSW.EndStartUp)
            {
                if (_requestAbort == true)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Abort WaitSoftSwitchOnAndSystemOnProc (waiting)");
                    NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                    return;
                }
                System.Threading.Thread.Sleep(250);
                soft = gcMonit.SoftSwitch;
            }

            // Catches an abort requested after the last poll but before SystemOnOff.
            if (_requestAbort == true)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Abort WaitSoftSwitchOnAndSystemOnProc");
                NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                return;
            }
            try
            {
                gcCmd.SystemOnOff(true);
            }
            catch (Exception ex)
            {
                // A failed system-on is only logged; the caller is not told.
                NCBMLogger.Logger.LogException(ELogLevel.Error, "Failed to System On in WaitSoftSwitchOnAndSystemOnProc", ex);
            }
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Read-only bundle of Start's arguments; the worker reads only the GCCmd and GCMonit.
        /// </summary>
        private class ThreadArg
        {
            private Comn.GCCmd _gcCmd = null;
            private bool _isDemoMode = false;
            private GCDevice.Common.GCMonit _gcMonit = null;
            private GCDevice.Common.GCParam _gcParam = null;

            public Comn.GCCmd GCCmdInstance
            {
                get { return _gcCmd; }
            }

            public bool IsDemoMode
            {
                get { return _isDemoMode; }
            }

            public GCDevice.Common.GCMonit GCMonitInstance
            {
                get { return _gcMonit; }
            }

            public GCDevice.Common.GCParam GCParamInstance
            {
                get { return _gcParam; }
            }

            public ThreadArg(Comn.GCCmd gcCmd,
                bool isDemoMode,
                GCDevice.Common.GCMonit gcMonit,
                GCDevice.Common.GCParam gcParam)
            {
                _gcCmd = gcCmd;
                _isDemoMode = isDemoMode;
                _gcMonit = gcMonit;
                _gcParam = gcParam;
            }
        }
    }
}
