/*
 * Blocks setup until the instrument reports the first and second auto-sampler units and the
 * sampler as linked. Each enabled unit's monitor value is polled until it equals WAITVALUE or
 * about 30 seconds pass. WaitAOCLink first logs how long it has been since this object was
 * created, then reads the hardware demo flag, then waits for each enabled unit in turn. The total
 * wait can add up across the three units. Software demo mode skips everything. Every failure is
 * logged and swallowed, so the caller goes on whether or not the links came up.
 */
using System;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.GCDriver.NCBMNET;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// AOCリンク後状態へ遷移する際(ユニット初期化時とリンク時)の待ちを行います。
    /// </summary>
    class WaitAOCLinkManager
    {
        private bool _isDemoMode;
        private bool _isHwDemoMode;
        private bool _waitAOC1;
        private bool _waitAOC2;
        private bool _waitSampler;

        /// <summary>
        /// Set when the object is created. The elapsed-time log therefore measures from
        /// construction to the WaitAOCLink call.
        /// </summary>
        DateTime _dateTimeSetConfigFinished = DateTime.UtcNow;
        private static int MAX_WAIT_SEC = 30;
        private static int WAITVALUE = 20;

        /// <summary>
        /// With this constructor all flags are false: WaitAOCLink only logs and reads the demo
        /// flag, and waits for no unit.
        /// </summary>
        public WaitAOCLinkManager()
        {
        }

        public WaitAOCLinkManager(bool isDemoMode, bool waitAOC1, bool waitAOC2, bool waitSampler)
        {
            _isDemoMode = isDemoMode;
            _waitAOC1 = waitAOC1;
            _waitAOC2 = waitAOC2;
            _waitSampler = waitSampler;
        }

        public void WaitAOCLink(ICRComm crComm)
        {
            if (_isDemoMode == true)
                return;

            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            try
            {
                TimeSpan ts = new TimeSpan(); ;
                DateTime dateTimeStart = DateTime.UtcNow;
                ts = dateTimeStart - _dateTimeSetConfigFinished;
                double t = ts.TotalSeconds;
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, string.Format("Seconds from OnSetConfigFinished() : {0} [s]", t));
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                NCBMLogger.Logger.LogException(ELogLevel.Warn, "Error on WaitAOCLink() [on Logging time]", e);
            }

            try
            {
                int hwDemo = 0;
                crComm.Get<int>("DEMO", out hwDemo);
                // The hardware demo flag is only reported in the warning below. It does not
                // shorten or skip any wait.
                _isHwDemoMode = (hwDemo == 1) ? true : false;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
                NCBMLogger.Logger.LogException(ELogLevel.Warn, "Error on WaitAOCLink() [on checking hw DEMO]", e);
            }

            // The units are waited for one after another. With all three enabled and none ever
            // reaching the target, the call can take roughly 90 seconds.
            WaitAOC1(crComm);
            WaitAOC2(crComm);
            WaitSampler(crComm);
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        private void WaitValue(ICRComm crComm, string command, int value)
        {
            if (_isDemoMode == true)
                return;

            try
            {
                int val = 0;
                crComm.Monit<int>(command, out val);
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, string.Format("{0} (1st) = {1}", command, val));

                if (val != value)
                {
                    int retryCount = 0;
                    // With 30 seconds and a 500 ms interval this allows 60 retries. Together with
                    // the first read, that gives up to 61 polls for one unit.
                    int retryMax = (MAX_WAIT_SEC * 1000) / 500;
                    do
                    {
                        retryCount++;
                        System.Threading.Thread.Sleep(500);
                        val = 0;
                        crComm.Monit<int>(command, out val);
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info, string.Format("{0} (Retry:{2}) = {1}", command, val, retryCount));
                    }
                    while (val != value && retryCount < retryMax);
                }

                // Only a final reading of zero is logged as a warning. Any other value that
                // differs from the target after the retries passes silently.
                if (val == 0)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Warn, string.Format("{0} not changed value {1} [H/W demo mode : {2}", command, val, _isHwDemoMode));
                }
            }
            catch (Exception e)
            {
                // A communication failure on a unit is logged and swallowed, and the next unit's
                // wait still runs.
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
                NCBMLogger.Logger.LogException(ELogLevel.Warn, string.Format("Error on WaitAOCLink() [Wait {0} failed.]", command), e);
            }
        }

        private void WaitAOC1(ICRComm crComm)
        {
            if (_waitAOC1 == false)
                return;

            // NAO1 is the first auto-sampler's monitor item, and WAITVALUE is the reading treated
            // as linked.
            WaitValue(crComm, "NAO1", WAITVALUE);
        }

        private void WaitAOC2(ICRComm crComm)
        {
            if (_waitAOC2 == false)
                return;

            WaitValue(crComm, "NAO2", WAITVALUE);
        }


        private void WaitSampler(ICRComm crComm)
        {
            if (_waitSampler == false)
                return;

            WaitValue(crComm, "NAOS", WAITVALUE);
        }
    }
}
