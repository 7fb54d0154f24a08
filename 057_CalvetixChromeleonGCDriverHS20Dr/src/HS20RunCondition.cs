/*
 * Answers the run controller's questions about the device's run state. Start detection works on
 * edges, so IsStarted must be polled repeatedly. It remembers the run state from the previous call
 * and the last batch line it reported, and reports a start when the device leaves Run on a batch
 * line not yet reported. Disconnect and sequence-download readiness are judged from the string
 * status summary key, and the timeouts are fixed constants.
 */
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    public class HS20RunCondition : ICMDeviceRunConditionFullSequence, ICMDeviceRunCondition
    {
        private const int TIMEOUT_TIME = 21600;
        private const int WAIT_TIME_TO_CAN_DOWNLOAD_SEQUENCE = 3000;
        private readonly string SUMMARY_ID = "HS20StatusSummary";
        private readonly string SUMMARY_VALUE_READY = "Ready";
        private readonly string SUMMARY_VALUE_NOTREADY = "NotReady";
        private readonly string SUMMARY_VALUE_HEATEROFF = "HeaterOff";
        private readonly string SUMMARY_VALUE_ERROR = "Error";
        private readonly string SUMMARY_VALUE_NOTCONNECTED = " NotConnected";
        /// <summary>
        /// -1 means no batch line has been reported yet. Reset returns to it so that the next start
        /// counts on any line.
        /// </summary>
        private int _currentbatchLineNo = -1;
        /// <summary>
        /// Run state seen on the previous IsStarted call, starting as idle.
        /// </summary>
        private EDeviceRunStates _lastStateForStartFlag = EDeviceRunStates.eRIdle;

        public void Reset()
        {
            _currentbatchLineNo = -1;
        }

        public bool IsStarted(IDeviceControl deviceControl, bool isBlank)
        {
            if (isBlank == true)
            {
                // Blank runs count as started at once and leave the tracked state untouched.
                return true;
            }
            IDeviceControlRun control = deviceControl as IDeviceControlRun;
            if (control == null)
            {
                // Without run control there is nothing to watch, so the run is treated as started.
                return true;
            }
            IUCKeyValueInt batchLineNo = control.GetStatusKeyValue("InjectorStatus_BatchLineNo") as IUCKeyValueInt;
            bool startCondBatch = (batchLineNo == null || batchLineNo.Value != _currentbatchLineNo);
            bool isStarted = startCondBatch & _lastStateForStartFlag == EDeviceRunStates.eRRun & deviceControl.DeviceRunState != EDeviceRunStates.eRRun;
            // Recorded on every call, including when no start is found, so that each Run-to-other
            // transition is seen exactly once.
            _lastStateForStartFlag = deviceControl.DeviceRunState;
            if (isStarted == true && batchLineNo != null)
            {
                _currentbatchLineNo = batchLineNo.Value;
            }
            return isStarted;
        }

        public bool IsEnded(IDeviceControl deviceControl)
        {
            EDeviceRunStates state = deviceControl.DeviceRunState;
            // An unknown state also counts as ended, so a lost state does not leave the run
            // waiting.
            return state == EDeviceRunStates.eRIdle || state == EDeviceRunStates.eRStandby || state == EDeviceRunStates.eUnknown;
        }

        public bool IsReadyToDisconnect(IDeviceControl deviceControl)
        {
            IUCKeyValueString status = deviceControl.GetStatusKeyValue(SUMMARY_ID) as IUCKeyValueString;
            if (status == null)
            {
                // A missing or non-string summary key means the device is not ready to disconnect.
                return false;
            }
            string value = status.Value;
            // Disconnect is allowed in any listed summary state, including error states, but not
            // while the summary shows something else such as a running state.
            return value == SUMMARY_VALUE_READY || value == SUMMARY_VALUE_NOTREADY || value == SUMMARY_VALUE_HEATEROFF
                || value == SUMMARY_VALUE_ERROR || value == SUMMARY_VALUE_NOTCONNECTED;
        }

        public int GetInitializeDeviceForRunTimeoutSec()
        {
            return TIMEOUT_TIME;
        }

        public bool NeedDelaytermination
        {
            get { return false; }
        }
        public bool CanDownloadSequence(IDeviceControl deviceControlIF)
        {
            IUCKeyValueString status = deviceControlIF.GetStatusKeyValue(SUMMARY_ID) as IUCKeyValueString;
            if (status == null)
            {
                return false;
            }
            string value = status.Value;
            // Download needs the same summary key as disconnect but excludes the error and
            // not-connected states.
            return value == SUMMARY_VALUE_READY || value == SUMMARY_VALUE_NOTREADY || value == SUMMARY_VALUE_HEATEROFF;
        }

        public int GetTimeoutTime()
        {
            // おおよそ6時間を想定
            return TIMEOUT_TIME;
        }

        public int GetWaitTimeToCanDownloadSequence()
        {
            return WAIT_TIME_TO_CAN_DOWNLOAD_SEQUENCE;
        }
    }
}
