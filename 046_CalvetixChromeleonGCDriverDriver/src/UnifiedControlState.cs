/*
 * Collects one ControlState per interface ID given at construction and combines them into
 * driver-wide answers. Each UC setter finds the matching state by ID and silently ignores unknown
 * IDs. A connection report recomputes the unified connected flag and tells the status handler when
 * communication has just been lost. A run report recomputes the actual started and running flags.
 * DDK connection and run states are pushed to every module at once. Preview mode makes the driver
 * report idle whatever the modules say.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// 統合状態クラス
    /// ユニバーサルコントロールの状態と、ドライバの状態を保持するステートオブジェクトの状態を集約し、
    /// 統合した状態を提供する機能を持つ
    /// </summary>
    public class UnifiedControlState
    {
        /// <summary>
        /// Recomputed only after a UC connection report, not by SetDDKConnectionStateAll.
        /// IsDDKConnected instead reads the modules directly.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// True from the first RunTriggered or Running until Idle. It lets only the first start
        /// signal of a run reset the actual run flags.
        /// </summary>
        private bool _isDDKRunStarted;
        private bool _isActualStarted;
        private bool _isActualRunning;
        private readonly List<ControlState> _controlStates = new List<ControlState>();
        private readonly IStatusChangeHandler _statusChangedHandler;
        private bool _isPreviewMode = false;

        /// <summary>
        /// With an empty list, every All-based query returns true. If the list holds a duplicate
        /// ID, only the first matching state ever receives updates.
        /// </summary>
        public UnifiedControlState(List<UCIFUniqueID> ucIFIds, IStatusChangeHandler statusHandler)
        {
            foreach (UCIFUniqueID ucId in ucIFIds)
            {
                _controlStates.Add(new ControlState(ucId));
            }
            _statusChangedHandler = statusHandler;
        }

        public void SetUCErrorState(UCIFUniqueID id, EDeviceErrorStates errorState)
        {
            // An ID that was not given at construction is ignored without error.
            ControlState controlState = _controlStates.FirstOrDefault(one => one.IsThis(id));
            if(controlState == null)
            {
                return;
            }
            controlState.SetUCErrorState(errorState);
        }

        public void SetUCReadyState(UCIFUniqueID id, EDeviceReadyStates readyState)
        {
            ControlState controlState = _controlStates.FirstOrDefault(one => one.IsThis(id));
            if (controlState == null)
            {
                return;
            }
            controlState.SetUCReadyState(readyState);
        }
        public void SetUCRunState(UCIFUniqueID id, EDeviceRunStates runState)
        {
            ControlState controlState = _controlStates.FirstOrDefault(one => one.IsThis(id));
            if (controlState == null)
            {
                return;
            }
            controlState.SetUCRunState(runState);
            // The started and running flags are rebuilt from all modules after each run report.
            UpdateUnifiedRunState();
        }
        public void SetUCConnectionState(UCIFUniqueID id, EDeviceConnectionStates connectionState)
        {
            ControlState controlState = _controlStates.FirstOrDefault(one => one.IsThis(id));
            if (controlState == null)
            {
                return;
            }
            bool isNowConnected = controlState.SetUCConnectionState(connectionState);
            // The check reads _isConnected before UpdateUnifiedConnectionState changes it, so it
            // compares against the last state. For example, when every module is online and one
            // reports eOffline, that module returns false and the handler is notified once.
            bool isJustLostedCOM = _isConnected && !isNowConnected;

            UpdateUnifiedConnectionState();
            // The handler may be null here, so each call to it is guarded.
            if(isJustLostedCOM && (_statusChangedHandler != null))
            {
                _statusChangedHandler.NotifyLostCommunication();
            }
        }

        public void NotifyMessage(UCIFUniqueID id, 
                                  ELogErrorCodes nErrorCode,
                                  string strErrorMessage,
                                  string strENErrorMessage)
        {
            EAuditLevel eLevel = LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode);
            // Only a user-stopped-run code asks the handler to show a dialog. The audit level
            // comes from the error code.
            bool isShowDialog = (nErrorCode == ELogErrorCodes.eLogAndUserStoppedCurrentRun);
            if (_statusChangedHandler != null)
            {
                _statusChangedHandler.NotifyMessage(eLevel, strErrorMessage, isShowDialog);
            }
        }

        public void SetDDKRunStateAll(DDKRunState ddkRunState)
        {
            _controlStates.ForEach(one =>
            {
                one.SetDDKRunState(ddkRunState);
            });
            // When a run starts from a non-started state, the flags left from an earlier run are
            // cleared. A RunTriggered followed by Running resets them only on the first call.
            if ((ddkRunState == DDKRunState.RunTriggered) || (ddkRunState == DDKRunState.Running))
            {
                //非分析中からのRUN開始
                if (!_isDDKRunStarted)
                {
                    _isDDKRunStarted = true;
                    _isActualStarted = false;
                    _isActualRunning = false;
                }
            }
            else if (ddkRunState == DDKRunState.Idle)
            {
                //分析終了
                if (_isDDKRunStarted)
                {
                    // After Idle, the next RunTriggered or Running counts as a new run.
                    _isDDKRunStarted = false;
                }
            }
        }

        public bool IsInDDKIdle()
        {
            // Preview mode reports idle even while modules hold another run state.
            if (_isPreviewMode)
            {
                return true;
            }
            return _controlStates.All(one => one.IsDDKIdle());
        }

        private void UpdateUnifiedConnectionState()
        {
            // Every module must be DDK Online. A single module that is offline or connecting makes
            // the whole driver count as disconnected.
            if (_controlStates.All(one => one.DDKConnectionState == DDKConnectionState.Online))
            {
                _isConnected = true; 
            }
            else
            {
                _isConnected = false;
            }
        }

        private void UpdateUnifiedRunState()
        {
            // Started covers both injecting and run; Running needs run. One
            // module in that state is enough.
            _isActualStarted = _controlStates.Exists(one => (one.UCRunState == EDeviceRunStates.eRInjecting) ||
                                                            (one.UCRunState == EDeviceRunStates.eRRun));
            _isActualRunning = _controlStates.Exists(one => one.UCRunState == EDeviceRunStates.eRRun);
        }

        public bool IsInActualStarted()
        {
            return _isActualStarted;
        }

        public bool IsInActualRunning()
        {
            return _isActualRunning;
        }

        public void SetDDKConnectionStateAll(DDKConnectionState ddkConnectionState)
        {
            _controlStates.ForEach(one =>
            {
                one.SetDDKConnectionState(ddkConnectionState);
            });
        }

        public bool IsDDKConnected()
        {
            // Read directly from the modules each time, so it also reflects
            // SetDDKConnectionStateAll.
            return _controlStates.All(one => one.DDKConnectionState == DDKConnectionState.Online);
        }

        public bool IsReadyForRun()
        {
            // The driver is ready only when every module is ready.
            return _controlStates.All(one => one.IsReadyForRun());
        }
        internal void SetPreview(bool isPreview)
        {
            _isPreviewMode = isPreview;
        }

        public bool IsPreview()
        {
            return _isPreviewMode;
        }
    }
}
