/*
 * Acts as the single front end for a set of instrument modules, each keyed by device number in a
 * sorted list. Each module is loaded by reflection from the Type named in its XML configuration
 * and wrapped in an RCControl. The module's events are re-raised from this class. Most calls are
 * forwarded to the module for one device number, or fanned out to every module, and the results
 * are combined into one answer. All modules share one CommunicationEngine link, one PdaConnection
 * and, in demo mode, one DemoEngine; the per-run flags and activate/shutdown timers here are built
 * on top of these. The expected order of calls is SetConfigSettings for each device, optionally
 * SetConnectionInfo, then InitializeDevice. A run then goes through InitializeDeviceForRun,
 * polling IsDeviceReadyForInjection, PerformInjection (which starts the run) and polling
 * IsDeviceRunComplete, and the cycle ends with TerminateDevice or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.UnifiedControl.Properties;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>
    /// UnifiedControl インターフェース クラス
    /// </summary>
    public class UnifiedControlIF : IUCUnifiedControlDeviceStatus, IUCUnifiedControlRun, 
        IUCUnifiedControlBasicRunStatesEvents, IUCUnifiedControlChromTraces,
                            IUCUnifiedControlUVSpectrumTraces, IUCUnifiedControlAuxTraces, 
                                    IUCUnifiedControlMonitorTrace, IUCUnifiedControlAutosampler, 
                                    IUCUnifiedControlPreSequencePhase, IUCUnifiedControlPostSequencePhase, 
                                    IUCUnifiedControlDeviceGroupRuntime, IUCUnifiedControlResourcesProvider,
                                    IUCUnifiedControlDeviceControl, IUCUnifiedControlMethodUpload, 
                                    IUCUnifiedControlIFBase, IUCUnifiedControlIFBaseEvents,
                                    Calvetix.UniversalControl.IUCIFBase, IDisposable
    {
        #region Method

        /// <summary>
        /// AbortRun method
        /// </summary>
        public void AbortRun()
        {
            // _injEngine exists only after InitializeDevice has reached its creation, so an abort
            // before that skips it. Stopping goes in this order: the injection engine, then the
            // shared link, then the PDA connection.
            if (_injEngine != null)
            {
                _injEngine.Stop();
            }
            if (_cbm != null)
            {
                _cbm.Stop();
            }
            if (_pda != null)
            {
                _pda.AbortRun();
            }
        }

        /// <summary>
        /// DownloadConfigSettings method
        /// </summary>
        public void DownloadConfigSettings(int deviceNum, string xmlConfigSettings)
        {
            RCControl control;
            // An unknown device number becomes a control exception that aborts the sequence, with
            // the number formatted into the message; the configuration text is passed to the
            // module unchanged.
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            control.ControlIF.DownloadConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// InitializeDevice method
        /// </summary>
        public void InitializeDevice()
        {
            // A module whose SetConfigSettings threw is still registered but keeps
            // HasConfiguration false, and any such module blocks initialization of the whole
            // group. With no modules at all this check passes, but CheckConnectionInfo then fails
            // because no system controller has been set.
            if (_rcControls.Any(x => !x.Value.HasConfiguration))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.IllegalConfig, true);
            }
            // The real link checks its unit table only when no module runs on the DemoEngine.
            if (_cbmDemo == null && !_cbm.CheckConfig())
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.IllegalConfig, true);
            }

            // CheckConnectionInfo needs a registered system controller and fills any empty link or
            // PDA address from it; it fails when a required address is still empty.
            if(!CheckConnectionInfo())
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.IllegalConfig, true);
            }
            // A new engine is created on every call and before any connection is tried, so if a
            // later step throws, TerminateDevice and AbortRun still find an engine to stop.
            _injEngine = new InjectionEngine(this, _cbm);

            // _cbmDemo is non-null once any CBM module reported DemoMode in SetConfigSettings; in
            // that case the real link is not connected here, and the demo instrument is connected
            // after module initialization.
            if (_cbmDemo == null && !_cbm.Connect())
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.FailToConnect, true);
            }
            // _usePDA is set only when a PDA module was configured, so without one the PDA
            // connection is never opened here.
            if (_usePDA)
            {
                if (!_pda.Connect())
                {
                    throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                        MessageString.FailToConnect, true);
                }
            }

            // Modules are initialized in ascending device-number order. If one throws an
            // UCControlException, everything already set up is torn down, including both
            // connections, before rethrowing.
            try
            {
                // The count is taken once into i before the loop; the loop indexes Values
                // directly, so the order follows the sorted keys.
                for (int i = _rcControls.Values.Count, ix = 0; ix < i; ix++)
                {
                    _rcControls.Values[ix].ControlIF.InitializeDevice();
                }
            }
            catch (UCControlException)
            {
                // TerminateDevice calls TerminateDevice on every registered module, including
                // those the loop had not yet reached. Only UCControlException triggers this
                // teardown; other exception types propagate with the connections left open.
                TerminateDevice();
                throw;
            }
            // The demo instrument connects once the modules are initialized.
            if (_cbmDemo != null)
            {
                _cbmDemo.ConnectInstrument();
            }
            // The injection engine is initialized last, after every module has been initialized
            // and the link, PDA and demo instrument are connected.
            _injEngine.InitializeEngine();
        }

        /// <summary>
        /// SetConfigSettings method
        /// </summary>
        public void SetConfigSettings(int deviceNum, string xmlConfigSettings)
        {
            // Each device number can be configured once; a repeat is rejected before the XML is
            // parsed or any assembly is loaded.
            if (_rcControls.ContainsKey(deviceNum))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    Resources.Message_DuplicateDeviceNumber, true);
            }

            // CreateComponentControl picks the assembly and class from the Type element of the
            // XML. A Type missing from the component table gives an RCControl whose ControlIF is
            // null.
            RCControl rcControl = CreateComponentControl(deviceNum, xmlConfigSettings);
            if (rcControl == null)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    Resources.Message_LoadFail, true);
            }

            // The control is stored before its configuration is applied, so a failing
            // SetConfigSettings leaves the device registered. Afterwards the device is marked
            // unconfigured, and a second call with the same number is rejected as a duplicate.
            _rcControls[deviceNum] = rcControl;
            try
            {
                rcControl.ControlIF.SetConfigSettings(xmlConfigSettings);
            }
            catch
            {
                // The flag is cleared before rethrowing so that InitializeDevice later refuses to
                // start with this module.
                rcControl.HasConfiguration = false;
                throw;
            }
            rcControl.HasConfiguration = true;

            // CBMの設定有無を確認
            ICbmModule cbm = rcControl.ControlIF as ICbmModule;
            // Every module exposing ICbmModule is attached to a link here. Demo-mode modules all
            // share one lazily created DemoEngine; the others share the real CommunicationEngine
            // made in the constructor.
            if (cbm != null)
            {
                if (cbm.DemoMode)
                {
                    if (_cbmDemo == null)
                    {
                        _cbmDemo = new DemoEngine();
                    }
                    cbm.SetCbm(_cbmDemo);
                }
                else
                {
                    cbm.SetCbm(_cbm);
                }

                // Systemコントローラー
                if (cbm.IsSyscon)
                {
                    // Only one system controller may be configured; a second raises IllegalConfig.
                    // By then the second module is already registered and marked configured.
                    if (_syscon != null)
                    {
                        throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                            MessageString.IllegalConfig, true);
                    }
                    _syscon = rcControl;
                }
            }

            // PDAの設定有無を確認
            IPdaModule pda = rcControl.ControlIF as IPdaModule;
            if (pda != null)
            {
                // Only one PDA module is accepted; a second raises IllegalConfig after its own
                // configuration has already succeeded.
                if (_usePDA)
                {
                    throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                        MessageString.IllegalConfig, true);
                }
                _usePDA = true;
                // All PDA handling goes through the single PdaConnection created in the
                // constructor; _usePDA later makes InitializeDevice connect it and makes
                // CheckConnectionInfo require its address.
                pda.SetPda(_pda);
            }
        }

        /// <summary>
        /// SetConnectionInfo method
        /// </summary>
        public void SetConnectionInfo(int deviceNum, IUCConnectionInfo connectionInfo)
        {
            RCControl control;
            // The device number only selects which module receives the connection info; the shared
            // link and PDA addresses below are global.
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            
            // For TCP/IP the addresses go straight onto the shared link and PDA connection, so the
            // last device to call this sets them for all. With other types they stay as they are
            // and CheckConnectionInfo fills empty ones from the system controller. For example, a
            // SubAddress of "PDA:abc;def" gives the PDA address "abc".
            if (connectionInfo.Type == CbmConnectionType.TCPIP)
            {
                _cbm.Address = connectionInfo.Address;
                _pda.Address = GetPdaAddress(connectionInfo.SubAddress);
            }
            control.ControlIF.SetConnectionInfo(connectionInfo);
        }

        /// <summary>
        /// SetInstrumentInfo method
        /// </summary>
        public void SetInstrumentInfo(string tempPath, string instID)
        {
            // Both values are only stored here.
            _tempPath = tempPath;
            _instID = instID;
        }
        
        /// <summary>
        /// StartRun method
        /// </summary>
        public void StartRun()
        {
            // When any module is not yet initialized for the run, the call does nothing and raises
            // no error.
            if (IsDeviceInitializedForRun())
            {
                // Modules are started in descending device-number order, the reverse of
                // InitializeDevice, and the injection engine is started only after all of them.
                for (int i = _rcControls.Values.Count - 1; i >= 0; i--)
                {
                    _rcControls.Values[i].ControlIF.StartRun();
                }
                _injEngine.Start();
            }
        }

        /// <summary>
        /// TerminateDevice method
        /// </summary>
        public void TerminateDevice()
        {
            // Teardown runs in this order: the injection engine first, then the modules from the
            // highest device number down, then the link, the PDA connection and the demo
            // instrument. This method is also reached from a failed InitializeDevice and from
            // Dispose(true).
            if (_injEngine != null)
            {
                _injEngine.TerminateEngine();
            }
            // Every registered module is terminated, whether or not it was initialized.
            for (int i = _rcControls.Values.Count - 1; i >= 0; i--)
            {
                _rcControls.Values[i].ControlIF.TerminateDevice();
            }
            // Both connections are disconnected even when no PDA module was configured or the real
            // link was never connected in demo mode.
            _cbm.Disconnect();
            _pda.Disconnect();
            if (_cbmDemo != null)
            {
                _cbmDemo.DisconnectInstrument();
            }
        }

        #endregion 

        #region Event

        /// <summary>
        /// DeviceNotification event handler
        /// </summary>
        public event UnifiedDeviceNotificationEventHandler DeviceNotification;
        /// <summary>
        /// DriverRequest event handler
        /// </summary>
        public event UnifiedDriverRequestEventHandler DriverRequest;
        /// <summary>
        /// LogError event handler
        /// </summary>
        public event UnifiedLogErrorEventHandler LogError;
        /// <summary>
        /// SetDeviceConnectionState event handler
        /// </summary>
        public event UnifiedConnectionStateEventHandler SetDeviceConnectionState;
        /// <summary>
        /// SetDeviceErrorState event handler
        /// </summary>
        public event UnifiedErrorStateEventHandler SetDeviceErrorState;
        /// <summary>
        /// SetDeviceReadyState event handler
        /// </summary>
        public event UnifiedReadyStateEventHandler SetDeviceReadyState;
        /// <summary>
        /// SetDeviceRunState event handler
        /// </summary>
        public event UnifiedRunStateEventHandler SetDeviceRunState;

        #endregion Event

        #region IUCUnifiedControlDeviceStatus 

        /// <summary>
        /// GetDeviceStatus method
        /// </summary>
        public void GetDeviceStatus(int deviceNum, out string xmlStatus)
        {
            // The output starts as an empty string, so a module without IUCControlDeviceStatus
            // yields "" instead of an error; an unknown device number still throws.
            xmlStatus = string.Empty;
            if (!_rcControls.ContainsKey(deviceNum))
            {
                throw ExceptionHelper.CreateRCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }

            IUCControlDeviceStatus stat = _rcControls[deviceNum].ControlIF as IUCControlDeviceStatus;
            if (stat != null)
            {
                stat.GetDeviceStatus(out xmlStatus);
            }
        }

        #endregion IUCUnifiedControlDeviceStatus

        #region IUCUnifiedControlRun 

        /// <summary>
        /// AcquisitionIsComplete method
        /// </summary>
        public void AcquisitionIsComplete()
        {
            // Modules are notified in ascending device order; a module without IUCControlRun
            // throws NotImplemented, and the modules before it have already been notified by then.
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlRun ctrl = control.ControlIF as IUCControlRun;
                if (ctrl == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                ctrl.AcquisitionIsComplete();
            }
        }

        /// <summary>
        /// DownloadSettings method
        /// </summary>
        public void DownloadSettings(int deviceNum, string xmlMethod, IUCDownloadInfo downloadInfo)
        {
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // Unlike the trace getters, a module that cannot take run settings is treated as an
            // error, not skipped.
            IUCControlRun ctrl = control.ControlIF as IUCControlRun;
            if (ctrl == null)
            {
                throw ExceptionHelper.CreateNotImplementedException(true);
            }
            ctrl.DownloadSettings(xmlMethod, downloadInfo);
        }

        /// <summary>
        /// InitializeDeviceForRun method
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
        {
            // Each module must implement IUCControlRun, or a NotImplemented exception stops the
            // loop part-way.
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlRun ctrl = control.ControlIF as IUCControlRun;
                if (ctrl == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                ctrl.InitializeDeviceForRun(flags);
            }
            // Link housekeeping runs only after every module has accepted the flags.
            _cbm.ClearError();
            _cbm.ResetBuffer();
            // Both timers return to -1, meaning "not waiting", so the next readiness poll sends a
            // fresh Activate and the next completion poll sends a fresh Shutdown.
            _waitActivate = -1;
            _waitShutdown = -1;
            // Preview is used by SystemIsReadyForRun for the standby call; Shutdown decides
            // whether IsDeviceRunComplete puts the instrument to sleep.
            _previewRun = flags.Preview;
            _shutdownAfterRun = flags.Shutdown;
        }

        /// <summary>
        /// IsDeviceInitializedForRun method
        /// </summary>
        public bool IsDeviceInitializedForRun()
        {
            // retVal starts false, so an empty module list reports "not initialized". A module
            // lacking IUCControlRun also gives false. Otherwise the result is true only when every
            // module says so, and checking stops at the first false.
            bool retVal = false;
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlRun ctrl = control.ControlIF as IUCControlRun;
                if (ctrl != null)
                {
                    retVal = ctrl.IsDeviceInitializedForRun();
                    if (!retVal)
                    {
                        break;
                    }
                }
                else
                {
                    return false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// IsDeviceReadyForInjection method
        /// </summary>
        public EDeviceReadyForInjection IsDeviceReadyForInjection()
        {
            // Without a live link no module is asked and no activate timing starts.
            if (!_cbm.Connected)
            {
                return EDeviceReadyForInjection.eDeviceNotReady;
            }

            // activate信号を送出するまで2秒間のタイムラグを設ける
            if (!_cbm.ActOn)
            {
                // The first poll that finds activation off sends Activate and records the time;
                // this poll and every poll until activation is seen report not ready.
                if (_waitActivate < 0)
                {
                    _cbm.Activate(true);
                    // Masking off the sign bit keeps the stamp between 0 and int.MaxValue even
                    // after TickCount wraps negative, so it can never equal the -1 "not waiting"
                    // sentinel.
                    _waitActivate = Environment.TickCount & int.MaxValue;
                }
                else
                {
                    int wait = Environment.TickCount & int.MaxValue;
                    // Elapsed time accounts for the masked counter wrapping past int.MaxValue. For
                    // example, a stamp of 2147483000 and a current value of 1000 give 2147483647 -
                    // 2147483000 + 1000 = 1647 ms.
                    int ms = (wait > _waitActivate) ? wait - _waitActivate : int.MaxValue - _waitActivate + wait;
                    // While activation still has not been seen, Activate is sent again every 2000
                    // ms and the timer is restarted from that send.
                    if (ms >= 2000)
                    {
                        _cbm.Activate(true);
                        _waitActivate = Environment.TickCount & int.MaxValue;
                    }
                }
                return EDeviceReadyForInjection.eDeviceNotReady;
            }
            else if (_waitActivate >= 0)
            {
                // After activation is seen, modules are still not consulted until 2000 ms have
                // passed since the last Activate that was sent.
                int wait = Environment.TickCount & int.MaxValue;
                int ms = (wait > _waitActivate) ? wait - _waitActivate : int.MaxValue - _waitActivate + wait;
                if (ms < 2000)
                {
                    return EDeviceReadyForInjection.eDeviceNotReady;
                }
                // Clearing the stamp lets later polls in the same run skip the delay and go
                // straight to the module check.
                _waitActivate = -1;
            }
            
            EDeviceReadyForInjection result = EDeviceReadyForInjection.eDeviceNotReady;
            int nNO = 0;
            int nOptional = 0;
            int nYES = 0;
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlRun ctrl = control.ControlIF as IUCControlRun;
                if (ctrl == null)
                {
                    // A module without IUCControlRun makes the whole group not ready at once,
                    // before the remaining modules are asked.
                    return EDeviceReadyForInjection.eDeviceNotReady;
                }
                EDeviceReadyForInjection injection = ctrl.IsDeviceReadyForInjection();
                switch (injection)
                {
                case EDeviceReadyForInjection.eDeviceReady:
                    // 一台でもYESがあればYES
                    nYES++;
                    break;
                case EDeviceReadyForInjection.eDeviceNotReadyButInjectable:
                    // OPTIONALはYESがなければOPTIONAL
                    nOptional++;
                    break;
                case EDeviceReadyForInjection.eDeviceNotReady:
                default:
                    // 一台でもNOがあったらNO
                    nNO++;
                    break;
                }
            }
            // The priority is not-ready, then ready, then injectable. For example, with one module
            // Ready and one NotReadyButInjectable, nNO is 0 and nYES is 1, so the result is Ready;
            // one NotReady among any others gives NotReady. With no modules all counters stay 0
            // and the initial NotReady is returned.
            if (nNO > 0)
            {
                result = EDeviceReadyForInjection.eDeviceNotReady;
            }
            else if (nYES > 0)
            {
                result = EDeviceReadyForInjection.eDeviceReady;
            }
            else if (nOptional > 0)
            {
                result = EDeviceReadyForInjection.eDeviceNotReadyButInjectable;
            }
            return result;
        }

        /// <summary>
        /// IsDeviceRunComplete method
        /// </summary>
        public bool IsDeviceRunComplete()
        {
            // As with initialization, this starts false, so it reports false when no modules are
            // registered, and it stops at the first module still running.
            bool retVal = false;
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlRun ctrl = control.ControlIF as IUCControlRun;
                if (ctrl != null)
                {
                    retVal = ctrl.IsDeviceRunComplete();
                    if (!retVal)
                    {
                        break;
                    }
                }
                else
                {
                    return false;
                }
            }
            // With shutdown requested, the first poll that finds all modules complete sends
            // Shutdown and reports not complete. Later polls report complete only once the link
            // says it is asleep. The shutdown stamp here is only tested for being negative.
            if (retVal && _shutdownAfterRun)
            {
                if (_waitShutdown < 0)
                {
                    retVal = false;
                    _cbm.Shutdown();
                    _waitShutdown = Environment.TickCount & int.MaxValue;
                }
                else
                {
                    retVal = _cbm.Sleep;
                }
            }
            // After completion the per-run flags and the shutdown timer are cleared, so the next
            // run starts from InitializeDeviceForRun's settings only.
            if (retVal)
            {
                _previewRun = false;
                _shutdownAfterRun = false;
                _waitShutdown = -1;
            }
            return retVal;
        }

        /// <summary>
        /// RunHasBeenTriggered method
        /// </summary>
        public void RunHasBeenTriggered()
        {
            // A module lacking IUCControlRun throws after the lower-numbered modules have already
            // been told the run was triggered.
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlRun ctrl = control.ControlIF as IUCControlRun;
                if (ctrl == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                ctrl.RunHasBeenTriggered();
            }
        }

        /// <summary>
        /// SystemIsReadyForRun method
        /// </summary>
        public void SystemIsReadyForRun()
        {
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlRun ctrl = control.ControlIF as IUCControlRun;
                if (ctrl == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                ctrl.SystemIsReadyForRun();
            }
            // Standby is sent only after every module has accepted the call, using the preview
            // flag captured in InitializeDeviceForRun.
            _cbm.Standby(_previewRun);
        }

        /// <summary>
        /// UploadSettings method
        /// </summary>
        public void UploadSettings(int deviceNum, out string xmlMethod)
        {
            // The method stays null when the module has no IUCControlMethodUpload, which is
            // returned as a normal result; only an unknown device number throws.
            xmlMethod = null;
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            IUCControlMethodUpload ctrl = control.ControlIF as IUCControlMethodUpload;
            if (ctrl == null)
            {
                return;
            }
            ctrl.UploadSettings(out xmlMethod);
        }
        #endregion IUCUnifiedControlRun 

        #region IUCUnifiedControlChromTraces 

        /// <summary>
        /// GetChromTraceData method
        /// </summary>
        public void GetChromTraceData(int deviceNum, int traceNumber, out double[] time, out double[] chromData,
            out IUCChromTraceDataInfo traceDataInfo)
        {
            // Outputs are preset to null so that a module without chromatogram traces returns
            // nulls. A missing device here aborts only the current run, not the whole sequence as
            // the configuration calls do.
            time = null;
            chromData = null;
            traceDataInfo = null;
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            IUCControlChromTraces ctrl = control.ControlIF as IUCControlChromTraces;
            if (ctrl != null)
            {
                ctrl.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
            }
        }

        /// <summary>
        /// GetChromTraceDataStartOffset method
        /// </summary>
        public void GetChromTraceDataStartOffset(int deviceNum, int traceNumber, out double offsetTime)
        {
            // The offset is 0 when the module cannot supply chromatogram offsets.
            offsetTime = 0;
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            IUCControlChromTraces ctrl = control.ControlIF as IUCControlChromTraces;
            if (ctrl != null)
            {
                ctrl.GetChromTraceDataStartOffset(traceNumber, out offsetTime);
            }
        }

        #endregion IUCUnifiedControlChromTraces 

        #region IUCUnifiedControlAuxTraces 

        /// <summary>
        /// GetAuxTraceData method
        /// </summary>
        public void GetAuxTraceData(int deviceNum, int traceNumber, out double[] time, out double[] data,
            out IUCAuxTraceDataInfo traceDataInfo)
        {
            // Same pattern as the chromatogram getter: nulls for a module without aux traces, and
            // a run-only abort for an unknown device.
            time = null;
            data = null;
            traceDataInfo = null;
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            IUCControlAuxTraces ctrl = control.ControlIF as IUCControlAuxTraces;
            if (ctrl != null)
            {
                ctrl.GetAuxTraceData(traceNumber, out time, out data, out traceDataInfo);
            }
        }

        /// <summary>
        /// SetCollectAuxTraceInfo method
        /// </summary>
        public void SetCollectAuxTraceInfo(int deviceNum, int traceNum, double auxRunTime)
        {
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // A module without aux traces ignores the collection request without an error.
            IUCControlAuxTraces ctrl = control.ControlIF as IUCControlAuxTraces;
            if (ctrl != null)
            {
                ctrl.SetCollectAuxTraceInfo(traceNum, auxRunTime);
            }

        }

        #endregion IUCUnifiedControlAuxTraces 

        #region IUCUnifiedControlUVSpectrumTraces 

        /// <summary>
        /// GetUVSpectrumRunTraceData method
        /// </summary>
        public void GetUVSpectrumRunTraceData(int deviceNum, int traceNumber, 
            out IUCUVSpectra[] UVSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // The spectra array and info stay null when the module has no UV spectrum support.
            UVSpectraArray = null;
            traceDataInfo = null;
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            IUCControlUVSpectrumTraces ctrl = control.ControlIF as IUCControlUVSpectrumTraces;
            if (ctrl != null)
            {
                ctrl.GetUVSpectrumRunTraceData(traceNumber, out UVSpectraArray, out traceDataInfo);
            }
        }

        /// <summary>
        /// GetUVSpectrumRunTraceDataStartOffset method
        /// </summary>
        public void GetUVSpectrumRunTraceDataStartOffset(int deviceNum, int traceNumber, out double offSetTime)
        {
            // The offset stays 0 when the module has no UV spectrum support.
            offSetTime = 0;
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            IUCControlUVSpectrumTraces ctrl = control.ControlIF as IUCControlUVSpectrumTraces;
            if (ctrl != null)
            {
                ctrl.GetUVSpectrumRunTraceDataStartOffset(traceNumber, out offSetTime);
            }
        }

        #endregion IUCUnifiedControlUVSpectrumTraces 

        #region IUCUnifiedControlMonitorTrace 

        /// <summary>
        /// GetMonitorTraceData method
        /// </summary>
        public void GetMonitorTraceData(int deviceNum, int traceNumber, out IUCMonitorTraceDataInfo signalInfo,
            out double[] time, out double[] data)
        {
            // All three outputs stay null for a module without a monitor trace.
            time = null;
            data = null;
            signalInfo = null;
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            IUCControlMonitorTrace ctrl = control.ControlIF as IUCControlMonitorTrace;
            if (ctrl != null)
            {
                ctrl.GetMonitorTraceData(traceNumber, out signalInfo, out time, out data);
            }
        }

        #endregion IUCUnifiedControlMonitorTrace 

        #region IUCUnifiedControlAutosampler 

        /// <summary>
        /// DownloadPretreatSettings method
        /// </summary>
        public void DownloadPretreatSettings(int deviceNum, string xmlPretreat)
        {
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // Pretreatment settings go only to the named device, and a device that is not an
            // autosampler ignores them without an error.
            IUCControlAutosampler ctrl = control.ControlIF as IUCControlAutosampler;
            if (ctrl != null)
            {
                ctrl.DownloadPretreatSettings(xmlPretreat);
            }
        }

        /// <summary>
        /// PerformInjection method
        /// </summary>
        public void PerformInjection(IUCInjectionInfo InjectInfo)
        {
            // With no injectors listed, nothing is injected and StartRun is not called, so the run
            // is not started.
            if (InjectInfo.Injectors == null || InjectInfo.Injectors.Length <= 0)
            {
                return;
            }

            // Only the first autosampler in ascending device order receives the injection; the
            // loop stops there even if more modules implement the interface.
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlAutosampler ctrl = control.ControlIF as IUCControlAutosampler;
                if (ctrl != null)
                {
                    try
                    {
                        ctrl.PerformInjection(InjectInfo);
                    }
                    catch (UCControlException ex)
                    {
                        // The shared link is stopped before the injection error is passed on, so
                        // the run is not started.
                        _cbm.Stop();
                        throw ex;
                    }
                    break;
                }
            }
            // StartRun runs even when no module is an autosampler, and itself does nothing unless
            // every module reports initialized for run.
            StartRun();
        }

        /// <summary>
        /// PerformPretreatInjection method
        /// </summary>
        public void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            // Pretreatment uses the same first-autosampler selection as PerformInjection, but
            // neither stops the link on error nor starts the run.
            if (injectInfo.Injectors == null || injectInfo.Injectors.Length <= 0)
            {
                return;
            }

            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlAutosampler ctrl = control.ControlIF as IUCControlAutosampler;
                if (ctrl != null)
                {
                    ctrl.PerformPretreatInjection(injectInfo);
                    break;
                }
            }
        }

        #endregion IUCUnifiedControlAutosampler 

        #region IUCUnifiedControlPreSequencePhase 

        /// <summary>
        /// InitializeDeviceForPreSequencePhase method
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
            // Unlike the run calls, modules without pre-sequence support are skipped here instead
            // of raising NotImplemented.
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPreSequencePhase ctrl = control.ControlIF as IUCControlPreSequencePhase;
                if (ctrl != null)
                {
                    ctrl.InitializeDeviceForPreSequencePhase();
                }
            }
            // The flag is set only after every module has been initialized; it gates
            // IsDeviceInitializedForPreSequencePhase and is cleared when the post-sequence phase
            // completes.
            _sequenceRunning = true;
        }

        /// <summary>
        /// IsDeviceInitializedForPreSequencePhase method
        /// </summary>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            // Starting from _sequenceRunning makes this false until
            // InitializeDeviceForPreSequencePhase has run, even when no module takes part in the
            // phase.
            bool retVal = _sequenceRunning;
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPreSequencePhase ctrl = control.ControlIF as IUCControlPreSequencePhase;
                if (ctrl != null && !ctrl.IsDeviceInitializedForPreSequencePhase())
                {
                    retVal = false;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// IsPreSequencePhaseComplete method
        /// </summary>
        public bool IsPreSequencePhaseComplete()
        {
            // Starting from true means the phase counts as complete when no module implements it;
            // checking stops at the first module still busy.
            bool retVal = true;
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPreSequencePhase ctrl = control.ControlIF as IUCControlPreSequencePhase;
                if (ctrl != null && !ctrl.IsPreSequencePhaseComplete())
                {
                    retVal = false;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// PerformPreSequencePhase method
        /// </summary>
        public void PerformPreSequencePhase()
        {
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPreSequencePhase ctrl = control.ControlIF as IUCControlPreSequencePhase;
                if (ctrl != null)
                {
                    ctrl.PerformPreSequencePhase();
                }
            }

        }

        #endregion IUCUnifiedControlPreSequencePhase 

        #region IUCUnifiedControlPostSequencePhase 

        /// <summary>
        /// InitializeDeviceForPostSequencePhase method
        /// </summary>
        public void InitializeDeviceForPostSequencePhase()
        {
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPostSequencePhase ctrl = control.ControlIF as IUCControlPostSequencePhase;
                if (ctrl != null)
                {
                    ctrl.InitializeDeviceForPostSequencePhase();
                }
            }
        }

        /// <summary>
        /// IsDeviceInitializedForPostSequencePhase method
        /// </summary>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            // True when no module implements the post-sequence phase; otherwise every
            // participating module must confirm.
            bool retVal = true;
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPostSequencePhase ctrl = control.ControlIF as IUCControlPostSequencePhase;
                if (ctrl != null && !ctrl.IsDeviceInitializedForPostSequencePhase())
                {
                    retVal = false;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// IsPostSequencePhaseComplete method
        /// </summary>
        public bool IsPostSequencePhaseComplete()
        {
            bool retVal = true;
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPostSequencePhase ctrl = control.ControlIF as IUCControlPostSequencePhase;
                if (ctrl != null && !ctrl.IsPostSequencePhaseComplete())
                {
                    retVal = false;
                    break;
                }
            }
            // Completion of the post-sequence phase ends the sequence, so the pre-sequence check
            // returns false again until the next InitializeDeviceForPreSequencePhase.
            if (retVal)
            {
                _sequenceRunning = false;
            }
            return retVal;
        }

        /// <summary>
        /// PerformPostSequencePhase method
        /// </summary>
        public void PerformPostSequencePhase()
        {
            // Modules without post-sequence support are skipped.
            foreach (RCControl control in _rcControls.Values)
            {
                IUCControlPostSequencePhase ctrl = control.ControlIF as IUCControlPostSequencePhase;
                if (ctrl != null)
                {
                    ctrl.PerformPostSequencePhase();
                }
            }
        }

        #endregion IUCUnifiedControlPostSequencePhase 

        #region IUCUnifiedControlDeviceGroupRuntime 

        /// <summary>
        /// SetDeviceRuntime method
        /// </summary>
        public void SetDeviceRuntime(int nDeviceNum, double deviceRuntime)
        {
            RCControl control;
            if (!_rcControls.TryGetValue(nDeviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly,
                    string.Format(Resources.Message_DeviceNotPresent, nDeviceNum), true);
            }
            // A run-only abort is raised for an unknown device; a module without group runtime
            // support ignores the value.
            IUCControlDeviceGroupRuntime ctrl = control.ControlIF as IUCControlDeviceGroupRuntime;
            if (ctrl != null)
            {
                ctrl.SetDeviceRuntime(deviceRuntime);
            }
        }

        #endregion IUCUnifiedControlDeviceGroupRuntime 

        #region IUCUnifiedControlResourcesProvider 

        /// <summary>
        /// GetResourceInterface method
        /// </summary>
        public void GetResourceInterface(int deviceNum, string identifier, out IUCResources resources)
        {
            resources = null;
            // The list indexer is used directly, so an unknown device number throws
            // KeyNotFoundException, not the control exception used elsewhere; resources stay null
            // for a module that provides none.
            IUCResourcesProvider ctrl = _rcControls[deviceNum].ControlIF as IUCResourcesProvider;
            if (ctrl != null)
            {
                ctrl.GetResourceInterface(identifier, out resources);
            }
        }

        #endregion IUCUnifiedControlResourcesProvider 
                            
        #region IDisposable

        /// <summary>
        /// Suppressing finalization after the explicit teardown means the finalizer never runs for
        /// an object disposed this way.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable

        #region Constructor

        public UnifiedControlIF()
        {

            // The real link and PDA connection are always created here, which is why the methods
            // above use them without null checks even in demo mode or without a PDA module.
            _cbm = new CommunicationEngine();
            _pda = new PdaConnection();
            // A sorted list keeps modules in ascending device-number order, and the index loops
            // for initialization, start and termination depend on this.
            _rcControls = new SortedList<int, RCControl>();
            _previewRun = false;
            _shutdownAfterRun = false;
            _sequenceRunning = false;
            _waitActivate = -1;
            _waitShutdown = -1;

            // The component table must exist before any SetConfigSettings call, because
            // CreateComponentControl looks up each module type in it.
            this.InitializeComponentControlInfo();
        }

        ~UnifiedControlIF()
        {
            // Dispose(false) returns at once, so finalization sends nothing to the instrument.
            Dispose(false);
        }

        /// <summary>
        /// Explicit disposal runs TerminateDevice, which tears down the modules and both
        /// connections. Finalization touches no other object, since they may already be finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            TerminateDevice();
        }

        #endregion Constructor

        #region InitializeComponentControlInfo

        /// <summary>
        /// InitializeComponentControlInfo method
        /// </summary>
        private void InitializeComponentControlInfo()
        {
            //
            // Systemコントローラー
            //
            _compControlInfo = new Dictionary<string, ComponentControlInfo>();
            // Keys must match the text of the configuration's Type element exactly, since the
            // dictionary uses the default case-sensitive comparison. Several keys can map to the
            // same assembly and class, as the four pump variants below do. SUBCONB uses a
            // different class in the same assembly as SUBCON.
            _compControlInfo["SYSCON"] = new ComponentControlInfo(
                    EnumComponentID.SYSCON,
                    "Calvetix.BELRARO.CBM20A.SystemController.dll",
                    "Calvetix.BELRARO.CBM20A.SystemController.ControlIF");

            //
            // Pump
            //
            _compControlInfo["ISO"] = new ComponentControlInfo(
                    EnumComponentID.ISO,
                    "Calvetix.BELRARO.CBM20A.Pump.dll",
                    "Calvetix.BELRARO.CBM20A.Pump.ControlIF");
            _compControlInfo["BGE"] = new ComponentControlInfo(
                    EnumComponentID.BGE,
                    "Calvetix.BELRARO.CBM20A.Pump.dll",
                    "Calvetix.BELRARO.CBM20A.Pump.ControlIF");
            _compControlInfo["TGE"] = new ComponentControlInfo(
                    EnumComponentID.TGE,
                    "Calvetix.BELRARO.CBM20A.Pump.dll",
                    "Calvetix.BELRARO.CBM20A.Pump.ControlIF");
            _compControlInfo["LPGE"] = new ComponentControlInfo(
                    EnumComponentID.LPGE,
                    "Calvetix.BELRARO.CBM20A.Pump.dll",
                    "Calvetix.BELRARO.CBM20A.Pump.ControlIF");

            //
            // Autosampler
            //
            _compControlInfo["SAMPLER"] = new ComponentControlInfo(
                    EnumComponentID.SAMPLER,
                    "Calvetix.BELRARO.CBM20A.Autosampler.dll",
                    "Calvetix.BELRARO.CBM20A.Autosampler.ControlIF");

            //
            // Oven
            //
            _compControlInfo["OVEN"] = new ComponentControlInfo(
                    EnumComponentID.OVEN,
                    "Calvetix.BELRARO.CBM20A.Oven.dll",
                    "Calvetix.BELRARO.CBM20A.Oven.ControlIF");

            //
            // UVD
            //
            _compControlInfo["UV"] = new ComponentControlInfo(
                    EnumComponentID.UV,
                    "Calvetix.BELRARO.CBM20A.UVD.dll",
                    "Calvetix.BELRARO.CBM20A.UVD.ControlIF");

            //
            // RF
            //
            _compControlInfo["RF"] = new ComponentControlInfo(
                    EnumComponentID.RF,
                    "Calvetix.BELRARO.CBM20A.FLD.dll",
                    "Calvetix.BELRARO.CBM20A.FLD.ControlIF");

            //
            // ANALOG
            //
            _compControlInfo["AD"] = new ComponentControlInfo(
                    EnumComponentID.AD,
                    "Calvetix.BELRARO.CBM20A.Analog.dll",
                    "Calvetix.BELRARO.CBM20A.Analog.ControlIF");

            //
            // サブコントローラーⓐ
            //
            _compControlInfo["SUBCON"] = new ComponentControlInfo(
                    EnumComponentID.SUBCON,
                    "Calvetix.BELRARO.CBM20A.Subcontroller.dll",
                    "Calvetix.BELRARO.CBM20A.Subcontroller.ControlIF");

            //
            // サブコントローラーⓑ
            //
            _compControlInfo["SUBCONB"] = new ComponentControlInfo(
                    EnumComponentID.SUBCONB,
                    "Calvetix.BELRARO.CBM20A.Subcontroller.dll",
                    "Calvetix.BELRARO.CBM20A.Subcontroller.SubconbControlIF");

            //
            // PDA
            //
            _compControlInfo["PDA"] = new ComponentControlInfo(
                    EnumComponentID.PDA,
                    "Calvetix.BELRARO.CBM20A.PDA.dll",
                    "Calvetix.BELRARO.CBM20A.PDA.ControlIF");
        }

        /// <summary>
        /// Names the assembly file and the class to instantiate for one module type in the
        /// component table.
        /// </summary>
        public class ComponentControlInfo
        {
            public Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Type { get; set; }

            public string AssemblyName { get; set; }

            public string ClassName { get; set; }

            public ComponentControlInfo(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID type, 
                string assemblyName, string className)
            {
                this.Type = type;
                this.AssemblyName = assemblyName;
                this.ClassName = className;
            }
        }

        /// <summary>
        /// The XPath "//Type" searches the whole document and takes the first Type element at any
        /// depth. Malformed XML throws from LoadXml. A document with no Type element fails on
        /// InnerText, because SelectSingleNode returns null.
        /// </summary>
        private RCControl CreateComponentControl(int deviceNum, string xmlConfigSettings)
        {
            IUCControlIFBase comp = null;

            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            xml.LoadXml(xmlConfigSettings);
            string type = xml.DocumentElement.SelectSingleNode("//Type").InnerText;

            ComponentControlInfo compInfo = null;
            if (_compControlInfo.TryGetValue(type, out compInfo))
            {
                // The module assembly is expected in the same directory as this assembly, joined
                // with a backslash separator.
                string assemblyPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) +
                    @"\" + compInfo.AssemblyName;
                // コントロールIFのクラスのインスタンスを生成
                object instance = System.Activator.CreateInstanceFrom(assemblyPath, compInfo.ClassName).Unwrap();
                // An object that does not implement IUCControlIFBase leaves comp null, the same as
                // an unknown Type.
                comp = instance as IUCControlIFBase;
            }

            // Every control gets the seven forwarders attached, so its events reach this class's
            // subscribers tagged with its own device number.
            RCControl rcControl = new RCControl(deviceNum, comp);
            rcControl.DeviceNotification += new UnifiedDeviceNotificationEventHandler(UnifiedDeviceNotificationEH);
            rcControl.DriverRequest += new UnifiedDriverRequestEventHandler(UnifiedDriverRequestEH);
            rcControl.LogError += new UnifiedLogErrorEventHandler(UnifiedLogErrorEH);
            rcControl.SetDeviceConnectionState += new UnifiedConnectionStateEventHandler(UnifiedConnectionStateEH);
            rcControl.SetDeviceErrorState += new UnifiedErrorStateEventHandler(UnifiedErrorStateEH);
            rcControl.SetDeviceReadyState += new UnifiedReadyStateEventHandler(UnifiedReadyStateEH);
            rcControl.SetDeviceRunState += new UnifiedRunStateEventHandler(UnifiedRunStateEH);
            return rcControl;
        }

        /// <summary>
        /// 接続方法・接続先情報の確認
        /// </summary>
        /// <returns>true ... OK / false ... NG</returns>
        private bool CheckConnectionInfo()
        {
            // A system controller module is required, because it is the fallback source of both
            // addresses.
            if (_syscon == null)
            {
                return false;
            }

            // The system controller's address is used only when SetConnectionInfo has not already
            // set one over TCP/IP, so an explicit connection info takes precedence.
            if (string.IsNullOrEmpty(_cbm.Address))
            {
                _cbm.Address = (_syscon.ControlIF as ICbmModule).Address;
            }

            // The PDA address is derived from the system controller's SubAddress only when a PDA
            // module exists and no address was set.
            if (_usePDA && string.IsNullOrEmpty(_pda.Address))
            {
                _pda.Address = GetPdaAddress((_syscon.ControlIF as ICbmModule).SubAddress);
            }

            // Failing here means neither connection info nor the system controller supplied a link
            // address, and InitializeDevice then reports an illegal configuration.
            if (string.IsNullOrEmpty(_cbm.Address))
            {
                return false;
            }

            if (_usePDA && string.IsNullOrEmpty(_pda.Address))
            {
                return false;
            }

            return true;
        }

        #endregion InitializeComponentControlInfo

        #region UnifiedControlIF events

        /// <summary>
        /// デバイス通知イベント
        /// </summary>
        private void UnifiedDeviceNotificationEH(int nDeviceNum, EDeviceNotification eNotifyID, string xmlNotify)
        {
            // Each forwarder raises the public event only when a handler is attached; otherwise
            // the module's notification is dropped.
            if (this.DeviceNotification != null)
            {
                this.DeviceNotification(nDeviceNum, eNotifyID, xmlNotify);
            }
        }

        /// <summary>
        /// ドライバー要求の通知
        /// </summary>
        private void UnifiedDriverRequestEH(string[] identifiers, ref IUCDriverRequest[] DriverRequestList)
        {
            // The request list is passed by ref, so anything a subscriber assigns flows back to
            // the module that raised the request.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref DriverRequestList);
            }
        }

        /// <summary>
        /// ログ出力通知
        /// </summary>
        private void UnifiedLogErrorEH(int nDeviceNum, ELogErrorCodes nErrorCode, 
            string strErrorMessage, string strENErrorMessage)
        {
            // Both the localized and the English message are passed on unchanged with the device
            // number.
            if (this.LogError != null)
            {
                this.LogError(nDeviceNum, nErrorCode, strErrorMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// デバイスの接続状態通知
        /// </summary>
        private void UnifiedConnectionStateEH(int nDeviceNum, EDeviceConnectionStates eState)
        {
            if (this.SetDeviceConnectionState != null)
            {
                this.SetDeviceConnectionState(nDeviceNum, eState);
            }
        }

        /// <summary>
        /// デバイスのエラー状態通知
        /// </summary>
        private void UnifiedErrorStateEH(int nDeviceNum, EDeviceErrorStates eState)
        {
            if (this.SetDeviceErrorState != null)
            {
                this.SetDeviceErrorState(nDeviceNum, eState);
            }
        }

        /// <summary>
        /// デバイスのレディ状態通知
        /// </summary>
        private void UnifiedReadyStateEH(int nDeviceNum, EDeviceReadyStates eState)
        {
            if (this.SetDeviceReadyState != null)
            {
                this.SetDeviceReadyState(nDeviceNum, eState);
            }
        }

        /// <summary>
        /// 実行状態通知
        /// </summary>
        private void UnifiedRunStateEH(int nDeviceNum, EDeviceRunStates eState)
        {
            if (this.SetDeviceRunState != null)
            {
                this.SetDeviceRunState(nDeviceNum, eState);
            }
        }

        #endregion UnifiedControlIF events

        #region Private Method

        /// <summary>
        /// Only the first ';'-separated part is examined. "PDA:abc;def" gives "abc", while
        /// "def;PDA:abc", a part without the "PDA:" prefix, null, or an empty string all give an
        /// empty string.
        /// </summary>
        private string GetPdaAddress(string subAddress)
        {
            if (string.IsNullOrEmpty(subAddress))
            {
                return string.Empty;
            }
            string[] strArr = subAddress.Split(new char[] { ';' });
            if (strArr[0].StartsWith("PDA:"))
            {
                return strArr[0].Substring(4);
            }
            return string.Empty;
        }

        #endregion Private Method

        #region DirectControl Method

        /// <summary>
        /// DoDirectControl method
        /// </summary>
        public void DoDirectControl(int deviceNum, string xmlDirectInfo)
        {
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // A module without direct-control support is reported with the same "device not
            // present" message as an unknown device number.
            IUCControlDeviceControl ctrl = control.ControlIF as IUCControlDeviceControl;
            if (ctrl == null)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            ctrl.DoDirectControl(xmlDirectInfo);
        }

        /// <summary>
        /// DoRequestResponse method
        /// </summary>
        public void DoRequestResponse(int deviceNum, string xmlRequest, out string xmlResponse)
        {
            RCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // Both failure cases abort the sequence and leave xmlResponse unassigned for the
            // caller.
            IUCControlDeviceControl ctrl = control.ControlIF as IUCControlDeviceControl;
            if (ctrl == null)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            ctrl.DoRequestResponse(xmlRequest, out xmlResponse);
        }
        #endregion DirectControl Method

        #region Member
        /// <summary>
        /// Shared by every non-demo CBM module via SetCbm, and also used directly for activation,
        /// standby, shutdown and stop.
        /// </summary>
        private CommunicationEngine _cbm = null;
        private Calvetix.BELRARO.CBM20A.LCBase.DemoEngine _cbmDemo = null;     // デモモード用CBM
        private RCControl _syscon = null;                               // システムコントローラー
        /// <summary>
        /// Keyed by device number and kept in ascending order; entries are added only by
        /// SetConfigSettings.
        /// </summary>
        private SortedList<int, RCControl> _rcControls;                 // 配下Control保持用リスト
        private string _tempPath;                                       // テンポラリパス
        private string _instID;                                         // 装置モデル
        /// <summary>
        /// Null until InitializeDevice runs.
        /// </summary>
        private InjectionEngine _injEngine;                             // 注入制御
        private Dictionary<string, UnifiedControlIF.ComponentControlInfo> _compControlInfo = null;  // コンポーネントリスト
        private bool _previewRun;                                       // プレビューラン
        private bool _shutdownAfterRun;                                 // シャットダウンあり
        private bool _sequenceRunning;                                  // シーケンス実行中
        /// <summary>
        /// -1 means no activation is pending; otherwise it holds the masked tick count of the last
        /// Activate that was sent.
        /// </summary>
        private int _waitActivate = -1;                                 // activate待ち時間
        /// <summary>
        /// -1 until Shutdown is sent in IsDeviceRunComplete; reset when the run completes or a new
        /// run is initialized.
        /// </summary>
        private int _waitShutdown = -1;                                 // standby信号送出後のシャットダウン待ち時間
        /// <summary>
        /// Set by the first PDA module configured; a second PDA module is rejected while this is
        /// true.
        /// </summary>
        private bool _usePDA = false;
        private PdaConnection _pda = null;                              // PDA通信クラス
        #endregion Member
    }
}
