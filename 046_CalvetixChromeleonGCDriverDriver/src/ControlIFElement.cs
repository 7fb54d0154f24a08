/*
 * Wraps one control interface with its unique ID and relays the interface's events to a shared
 * UnifiedControlState. The constructor subscribes to the state and log-error events, and
 * SetUnifiedState later sets the target that the handlers forward to. Until SetUnifiedState is
 * called with a non-null state, every event is silently dropped, not queued. CanDisconnectForRest
 * asks the interface whether it may be disconnected, if it supports waiting.
 */
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.GCDriver.PluginSupportIF;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    internal class ControlIFElement
    {
        UCIFUniqueID _ucIFId;

        IUCControlIFBase _controlIF;

        /// <summary>
        /// Null until SetUnifiedState is called; every handler checks it before forwarding.
        /// </summary>
        private UnifiedControlState _unifiedState;

        public ControlIFElement(UCIFUniqueID ucIFId, IUCControlIFBase controlIF)
        {
            _ucIFId = ucIFId;
            _controlIF = controlIF;

            // Only interfaces that also implement IUCControlBasicRunStatesEvents get the
            // connection, error, ready and run state handlers; others report no state changes.
            IUCControlBasicRunStatesEvents controlttEvent = _controlIF as IUCControlBasicRunStatesEvents;
            if (controlttEvent != null)
            {
                controlttEvent.SetDeviceConnectionState += new ConnectionStateEventHandler(OnSetDeviceConnectionState);
                controlttEvent.SetDeviceErrorState += new ErrorStateEventHandler(OnSetDeviceErrorState);
                controlttEvent.SetDeviceReadyState += new ReadyStateEventHandler(OnSetDeviceReadyState);
                controlttEvent.SetDeviceRunState += new RunStateEventHandler(OnSetDeviceRunState);
            }

            // The assignment needs no cast, so the interface is always an IUCControlIFBaseEvents;
            // this check only skips a null control interface.
            IUCControlIFBaseEvents errorevent = _controlIF;
            if (errorevent != null)
            {
                errorevent.LogError += new LogErrorEventHandler(OnLogError);
            }
        }

        #region Properties

        public UCIFUniqueID ID
        {
            get { return _ucIFId; }
        }

        public IUCControlIFBase ContorlIF
        { 
            get { return _controlIF; }
        }

        #endregion

        /// <summary>
        /// Calling this again redirects all later events to the new state; passing null stops
        /// forwarding.
        /// </summary>
        public void SetUnifiedState(UnifiedControlState unifiedState)
        {
            _unifiedState = unifiedState;
        }

        /// <summary>
        /// Each event is tagged with this element's ID, so the unified state can tell which
        /// interface reported it.
        /// </summary>
        private void OnSetDeviceConnectionState(EDeviceConnectionStates eState)
        {
            if (_unifiedState == null)
            {
                return;
            }
            _unifiedState.SetUCConnectionState(_ucIFId, eState);
        }

        private void OnSetDeviceErrorState(EDeviceErrorStates eState)
        {
            if (_unifiedState == null)
            {
                return;
            }
            _unifiedState.SetUCErrorState(_ucIFId, eState);
        }

        private void OnSetDeviceReadyState(EDeviceReadyStates eState)
        {
            if (_unifiedState == null)
            {
                return;
            }
            _unifiedState.SetUCReadyState(_ucIFId, eState);
        }

        private void OnSetDeviceRunState(EDeviceRunStates eState)
        {
            if (_unifiedState == null)
            {
                return;
            }
            _unifiedState.SetUCRunState(_ucIFId, eState);
        }

        public void OnLogError(ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            if (_unifiedState == null)
            {
                return;
            }
            _unifiedState.NotifyMessage(_ucIFId, nErrorCode, strErrorMessage, strENErrorMessage);
        }

        /// <summary>
        /// Interfaces without IGCControlWait have nothing to wait for, so they count as ready to
        /// disconnect.
        /// </summary>
        public bool CanDisconnectForRest()
        {
            IGCControlWait iWait= _controlIF as IGCControlWait;
            if (iWait == null)
            {
                return true;
            }
            return iWait.IsReadyToDisconnect();
        }
    }
}
