/*
 * Keeps the state of one interface ID, both as reported by the universal control (connection,
 * error, ready, run) and on the driver side (DDK connection and run). Only SetUCConnectionState
 * derives anything: after storing the UC value it may move the DDK connection state through
 * UpdateDDKConnectionState. The result tells the caller whether communication is still held.
 * IsReadyForRun and IsDDKIdle read combinations of the stored values. Error and ready states are
 * stored but not read within this class.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// 制御状態クラス
    /// UCとドライバの状態を保持するステートオブジェクトの状態を保持するクラス
    /// IFIDごとに一つ保持する。
    /// </summary>
    internal class ControlState
    {
        private readonly UCIFUniqueID _ucIFId;
        private DDKConnectionState _ddkConnectionState;
        /// <summary>
        /// Starting at eNotInitialized keeps IsReadyForRun false until the control reports eOnline.
        /// The other enum fields start at their zero value.
        /// </summary>
        private EDeviceConnectionStates _ucConnectionState = EDeviceConnectionStates.eNotInitialized;
        private EDeviceErrorStates _ucErrorState;
        private EDeviceReadyStates _ucReadyState;
        private DDKRunState _ddkRunState;
        private EDeviceRunStates _ucRunState;

        public ControlState(UCIFUniqueID ucIFId)
        {
            _ucIFId = ucIFId;
        }

        public bool IsThis(UCIFUniqueID ucIFId)
        {
            return _ucIFId.AreSame(ucIFId);
        }

        public void SetUCErrorState(EDeviceErrorStates errorState)
        {
            _ucErrorState = errorState;
        }

        public void SetUCReadyState(EDeviceReadyStates readyState)
        {
            _ucReadyState = readyState;
        }

        public void SetUCRunState(EDeviceRunStates runState)
        {
            _ucRunState = runState;
        }

        /// <summary>
        /// ドライバ接続状態を更新する
        /// </summary>
        /// <param name="connectionState">コントロールからの通知</param>
        /// <returns>true コマンドが成功している状態 false 失敗している状態</returns>
        public bool SetUCConnectionState(EDeviceConnectionStates connectionState)
        {
            // The UC value must be stored before the derivation, because UpdateDDKConnectionState
            // reads it.
            _ucConnectionState = connectionState;
            return UpdateDDKConnectionState();
        }

        public void SetDDKConnectionState(DDKConnectionState ddkConnectionState)
        {
            _ddkConnectionState = ddkConnectionState;
        }

        public void SetDDKRunState(DDKRunState ddkRunState)
        {
            _ddkRunState = ddkRunState;
        }

        /// <summary>
        /// Each branch that changes the state returns at once, so a call makes at most one
        /// transition. Online with UC offline or uninitialised goes to Offline (false). Connecting
        /// with UC online goes to Online (true). Disconnecting with UC uninitialised goes to
        /// Offline (true). For example, Connecting with UC eOffline stays Connecting and returns
        /// true.
        /// </summary>
        private bool UpdateDDKConnectionState()
        {
            //一時的に到達できない値が残されている可能性があるが、UCの通信シーケンスを考慮し、このままとしておく
            //ﾄﾞﾗｲﾊﾞ接続状態が「オンライン」
            if (_ddkConnectionState == DDKConnectionState.Online)
            {
                //制御モジュール接続状態が「オフライン」または「未接続」
                if (_ucConnectionState == EDeviceConnectionStates.eOffline ||
                    _ucConnectionState == EDeviceConnectionStates.eNotInitialized)
                {
                    _ddkConnectionState = DDKConnectionState.Offline;
                    // This is the only false result. UnifiedControlState reads it as a loss of
                    // communication.
                    return false;
                }
            }
            if (_ddkConnectionState == DDKConnectionState.Connecting)
            {
                //制御モジュール接続状態が「オンライン」
                if (_ucConnectionState == EDeviceConnectionStates.eOnline)
                {
                    _ddkConnectionState = DDKConnectionState.Online;
                    return true;
                }
            }
            if (_ddkConnectionState == DDKConnectionState.Disconnecting)
            {
                //制御モジュール接続状態が「未接続」
                if (_ucConnectionState == EDeviceConnectionStates.eNotInitialized)
                {
                    _ddkConnectionState = DDKConnectionState.Offline;
                    return true;
                }
            }
            // Every combination without a transition leaves the DDK state unchanged and counts as
            // success.
            return true;
        }

        public DDKConnectionState DDKConnectionState
        {
            get
            {
                return _ddkConnectionState;
            }
        }

        public EDeviceRunStates UCRunState
        {
            get
            {
                return _ucRunState;
            }
        }

        public bool IsReadyForRun()
        {
            // Both connection sides must be online.
            if (_ddkConnectionState != DDKConnectionState.Online)
                return false;

            if (_ucConnectionState != EDeviceConnectionStates.eOnline)
                return false;

            // Any DDK run state other than Idle counts as ready, which means a run must already be
            // requested on the driver side.
            if(_ddkRunState == DDKRunState.Idle)
                return false;

            return true;
        }

        public bool IsDDKIdle()
        {
            return _ddkRunState == DDKRunState.Idle;
        }
    }
}
