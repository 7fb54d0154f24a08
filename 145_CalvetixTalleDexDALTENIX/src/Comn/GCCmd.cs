using System;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.Err;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;

namespace Calvetix.TalleDex.DALTENIX.Comn
{
    /// <summary>
    /// Sends single commands to the instrument, bypassing the download caches. In demo mode the
    /// commands act on the cached parameter and monitor values instead, so the simulated instrument
    /// follows them. A failed command throws NCBMException carrying the CRError.
    /// </summary>
    internal class GCCmd
    {
        private string _systemID;
        private ICRComm _crComm;
        private GCMonit _gcMonit;
        private bool _demo;
        private GCParam _gcParam;
        private bool _initialized;

        public GCCmd(string systemID, ICRComm crComm, GCMonit gcMonit, bool demo, GCParam gcParam)
        {
            _systemID = systemID;
            _crComm = crComm;
            _gcMonit = gcMonit;
            _demo = demo;
            _gcParam = gcParam;
        }

        /// <summary>
        /// Commands are accepted from Initialize until Uninitialize.
        /// </summary>
        public void Initialize()
        {
            if (!_demo && _crComm == null)
            {
                throw new InvalidOperationException();
            }
            _initialized = true;
        }

        public void Uninitialize()
        {
            _initialized = false;
        }

        public void SetValue<T>(string command, T value)
        {
            CheckInitialized(command);
            if (_demo)
            {
                // A parameter goes to the parameter cache, anything else to the monitor cache.
                try
                {
                    _gcParam.OverwriteValue<T>(command, value);
                }
                catch (Exception)
                {
                    _gcMonit.OverwriteValue<T>(command, value);
                }
                return;
            }
            CheckResult(command, _crComm.Set<T>(command, value));
        }

        public void GetValue<T>(string command, out T value)
        {
            CheckInitialized(command);
            if (_demo)
            {
                try
                {
                    value = _gcParam.GetValue<T>(command);
                }
                catch (Exception)
                {
                    value = _gcMonit.GetValue<T>(command);
                }
                return;
            }
            CheckResult(command, _crComm.Get<T>(command, out value));
        }

        public void GetMonitValue<T>(string command, out T value)
        {
            CheckInitialized(command);
            if (_demo)
            {
                value = _gcMonit.GetValue<T>(command);
                return;
            }
            CheckResult(command, _crComm.Monit<T>(command, out value));
        }

        /// <summary>
        /// Executes a command without value. In demo mode the start commands put the simulated
        /// instrument into Run and STOP takes it out again.
        /// </summary>
        public void CmdExec(string command)
        {
            CheckInitialized(command);
            if (_demo)
            {
                switch (command)
                {
                    case "STAR":
                    case "SSS2":
                        _gcMonit.OverwriteValue<float>("STTS", (float)Stts.Run);
                        break;
                    case "STOP":
                    case "STPR":
                        _gcMonit.OverwriteValue<float>("STTS", (float)(_gcMonit.SystemOn_Demo ? Stts.Ready : Stts.NotReady));
                        break;
                }
                return;
            }
            CheckResult(command, _crComm.Exec(command));
        }

        /// <summary>
        /// Turns the system (heaters and gas control) on or off (SYST).
        /// </summary>
        public void SystemOnOff(bool onOff)
        {
            if (_demo)
            {
                CheckInitialized("SYST");
                _gcMonit.SystemOn_Demo = onOff;
                _gcMonit.OverwriteValue<float>("SYSP", (float)(onOff ? SysProgStat.SysOn : SysProgStat.SysOff));
                return;
            }
            SetValue<short>("SYST", (short)(onOff ? 1 : 0));
        }

        /// <summary>
        /// Starts the instrument up or shuts it down (SFSW).
        /// </summary>
        public void SoftSwitchOnOff(bool onOff)
        {
            if (_demo)
            {
                CheckInitialized("SFSW");
                _gcMonit.SoftSwitch_Demo = onOff ? SoftSW.EndStartUp : SoftSW.Down;
                return;
            }
            SetValue<short>("SFSW", (short)(onOff ? 1 : 0));
        }

        /// <summary>
        /// Locks or unlocks the instrument keys (KLOK); the demo instrument has no keys.
        /// </summary>
        public void KeyLock(KlokMode mode)
        {
            if (_demo)
            {
                CheckInitialized("KLOK");
                return;
            }
            SetValue<short>("KLOK", (short)mode);
        }

        private void CheckInitialized(string command)
        {
            if (!_initialized)
            {
                throw new InvalidOperationException(string.Format("GCCmd is not initialized <SystemID:{0}> <Command:{1}>", _systemID, command));
            }
        }

        private void CheckResult(string command, CRError err)
        {
            if (err != CRError.OK)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed GCCmd <SystemID:{0}> <Command:{1}> <Result:{2}>", _systemID, command, err));
                throw new NCBMException(err);
            }
        }
    }
}
