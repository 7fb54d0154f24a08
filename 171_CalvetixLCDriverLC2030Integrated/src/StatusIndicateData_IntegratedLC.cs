using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// Maps the controller's raw status words to the single status shown on the status display.
    /// </summary>
    public class StatusIndicateData_IntegratedLC
    {
        /// <summary>
        /// Checks run in strict priority order and the first match wins, so moving a branch changes
        /// which state shows when several bits are set at once.
        /// </summary>
        public static EnumSystemStatus ConvertSystemControllerStatus(int cbmStatus1,
                                                                     int cbmStatus2,
                                                                     int cbmStatus3,
                                                                     int cbmStatus4,
                                                                     int cbmStatus5,
                                                                     int cbmStatus6,
                                                                     int ridStatus1,
                                                                     int ridStatus2,
                                                                     int cbmErrorStatus,
                                                                     int cbmNotReadyStatus,
                                                                     EDeviceRunStates runState,
                                                                     bool systemIsReadyForRun,
                                                                     EnumSystemCheckState systemCheckRunState,
                                                                     EnumAutoPurgeRunState autoPurgeRunState,
                                                                     bool hasValvePortA,
                                                                     bool hasValvePortB,
                                                                     bool hasValvePortC,
                                                                     bool hasValvePortD)
        {
            // Each int is reinterpreted as its flag enum with no range check, so undefined bits
            // are carried along and simply never match a test.
            CBMStatus1 c1Status = (CBMStatus1)cbmStatus1;
            CBMStatus2 c2Status = (CBMStatus2)cbmStatus2;
            CBMStatus3 c3Status = (CBMStatus3)cbmStatus3;
            CBMStatus4 c4Status = (CBMStatus4)cbmStatus4;
            CBMStatus6 c6Status = (CBMStatus6)cbmStatus6;
            RIDStatus rd1Status = (RIDStatus)ridStatus1;
            RIDStatus rd2Status = (RIDStatus)ridStatus2;
            CBMErrorStatus cErrStatus = (CBMErrorStatus)cbmErrorStatus;
            CBMNotReadyStatus cNotReadyStatus = (CBMNotReadyStatus)cbmNotReadyStatus;

            // Fatal, error and warning bits come before every other test, so an active fault
            // always hides whatever operation is in progress.
            if ((c6Status & CBMStatus6.LC_STATUS_FATAL) == CBMStatus6.LC_STATUS_FATAL)
            {
                return EnumSystemStatus.FatalError; //回復不能
            }
            else if ((c6Status & CBMStatus6.LC_STATUS_ERROR) == CBMStatus6.LC_STATUS_ERROR)
            {
                return EnumSystemStatus.FatalError; //回復不能
            }
            else if ((c6Status & CBMStatus6.LC_STATUS_WARNING) == CBMStatus6.LC_STATUS_WARNING)
            {
                return EnumSystemStatus.Warning; //回復可能
            }

            // Controller initialization is tested before power and communication faults, so it
            // takes priority over them.
            if ((c1Status & CBMStatus1.IS_INITIALIZING) == CBMStatus1.IS_INITIALIZING)
            {
                return EnumSystemStatus.Initializing; // System controllerの初期化中
            }
            else if ((c6Status & CBMStatus6.IS_POWER_NG) == CBMStatus6.IS_POWER_NG)
            {
                return EnumSystemStatus.PowerError;
            }
            else if ((cErrStatus & CBMErrorStatus.CBM_ERR_TIMEOUT_BUSY) == CBMErrorStatus.CBM_ERR_TIMEOUT_BUSY)
            {
                return EnumSystemStatus.Error_CommunicationBusy;
            }
            else if ((cNotReadyStatus & CBMNotReadyStatus.CBM_ERR_CAN) == CBMNotReadyStatus.CBM_ERR_CAN)
            {
                return EnumSystemStatus.Error_CommunicationCAN;
            }
            else if ((c3Status & CBMStatus3.IS_PUMPA_VACUUM_DEGAS) == CBMStatus3.IS_PUMPA_VACUUM_DEGAS)
            {
                return EnumSystemStatus.PumpConditioning;
            }
            else if ((c3Status & CBMStatus3.IS_INITIAL_FILL_MODE_SET_PROFILE) == CBMStatus3.IS_INITIAL_FILL_MODE_SET_PROFILE)
            {
                return EnumSystemStatus.PumpInitialFillModeSetProfile;
            }
            else if ((c3Status & CBMStatus3.IS_INITIAL_FILL_MODE_FRST_FLOW) == CBMStatus3.IS_INITIAL_FILL_MODE_FRST_FLOW)
            {
                return EnumSystemStatus.PumpInitialFillModeFirstFlow;
            }
            else if ((c3Status & CBMStatus3.IS_HIGH_FLOW_PURGE_WAIT) == CBMStatus3.IS_HIGH_FLOW_PURGE_WAIT)
            {
                return EnumSystemStatus.Purging;
            }
            else if ((c3Status & CBMStatus3.IS_HIGH_FLOW_NORMAL_WAIT) == CBMStatus3.IS_HIGH_FLOW_NORMAL_WAIT)
            {
                return EnumSystemStatus.HighFlowNormalWait;
            }
            else if ((c3Status & CBMStatus3.IS_HIGH_FLOW_STANDBY_WAIT) == CBMStatus3.IS_HIGH_FLOW_STANDBY_WAIT)
            {
                return EnumSystemStatus.HighFlowStandbyWait;
            }
            else if ((c3Status & CBMStatus3.IS_HIGH_FLOW_SLOW_WAIT) == CBMStatus3.IS_HIGH_FLOW_SLOW_WAIT)
            {
                return EnumSystemStatus.HighFlowSlowWait;
            }
            else if ((c4Status & CBMStatus4.IS_AUTOSAMPLER_INITIALIZING) == CBMStatus4.IS_AUTOSAMPLER_INITIALIZING)
            {
                return EnumSystemStatus.AutosamplerInitializing;
            }
            else if ((c3Status & CBMStatus3.IS_PUMPA_PMT_CALIBRATING) == CBMStatus3.IS_PUMPA_PMT_CALIBRATING)
            {
                return EnumSystemStatus.PumpCalibrating;
            }
            else if ((c3Status & CBMStatus3.IS_COLUMN_WARMUP) == CBMStatus3.IS_COLUMN_WARMUP)
            {
                return EnumSystemStatus.ColumnWarmingUp;
            }
            else if ((c3Status & CBMStatus3.IS_COLUMN_COOLDOWN) == CBMStatus3.IS_COLUMN_COOLDOWN)
            {
                return EnumSystemStatus.ColumnCoolingDown;
            }
            else if ((c4Status & CBMStatus4.IS_DETECTOR_INITIALIZING) == CBMStatus4.IS_DETECTOR_INITIALIZING)
            {
                return EnumSystemStatus.DetectorInitializing;
            }
            else if ((c3Status & CBMStatus3.IS_PARAM_SEND_AFTER_RST) == CBMStatus3.IS_PARAM_SEND_AFTER_RST)
            {
                return EnumSystemStatus.ModuleParameterSendingAfterReset;
            }
            else if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_WAIT_SYRINGE_INITIALIZING) == CBMStatus2.IS_AUTOSAMPLER_WAIT_SYRINGE_INITIALIZING)
            {
                if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_WAIT_MODE_MANUAL) == CBMStatus2.IS_AUTOSAMPLER_WAIT_MODE_MANUAL)
                {
                    return EnumSystemStatus.AutosamplerWaitingManualControl;
                }
                else
                {
                    return EnumSystemStatus.AutosamplerWaitingSamplerInitialize;
                }
            }
            else if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_WAIT_RACK_INITIALIZING) == CBMStatus2.IS_AUTOSAMPLER_WAIT_RACK_INITIALIZING)
            {
                return EnumSystemStatus.AutosamplerWaitingRackInitialize;
            }
            else if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_WAIT_SAMPLE_COOLER) == CBMStatus2.IS_AUTOSAMPLER_WAIT_SAMPLE_COOLER)
            {
                return EnumSystemStatus.AutosamplerWaitingSampleCooler;
            }
            else if ((c1Status & CBMStatus1.IS_PUMPA_PVSW_UNMATCHED) == CBMStatus1.IS_PUMPA_PVSW_UNMATCHED)
            {
                return EnumSystemStatus.Pump1_PVSW_UnmatchError;   //回復可能
            }
            else if ((c1Status & CBMStatus1.IS_PUMPC_PVSW_UNMATCHED) == CBMStatus1.IS_PUMPC_PVSW_UNMATCHED)
            {
                return EnumSystemStatus.Pump2_PVSW_UnmatchError;    //回復可能
            }
            else if ((c1Status & CBMStatus1.IS_MANUAL_OPERATION) == CBMStatus1.IS_MANUAL_OPERATION)
            {
                return EnumSystemStatus.ManualOperation;
            }
            else if ((c1Status & CBMStatus1.IS_EQUILIBRATING) == CBMStatus1.IS_EQUILIBRATING)
            {
                return EnumSystemStatus.Equilibrating;
            }
            else if ((c1Status & CBMStatus1.IS_WAITING_FOR_START) == CBMStatus1.IS_WAITING_FOR_START)
            {
                if (!systemIsReadyForRun)
                {
                    return EnumSystemStatus.WaitingForStart_NotReady;
                }
                else
                {
                    return EnumSystemStatus.WaitingForStart;
                }
            }
            else if ((c2Status & CBMStatus2.IS_PUMPA_WAIT_PORTA) == CBMStatus2.IS_PUMPA_WAIT_PORTA)
            {
                if (!hasValvePortA)
                {
                    return EnumSystemStatus.Pump1WaitPortA_Virtual;
                }
                else
                {
                    return EnumSystemStatus.Pump1WaitPortA;
                }
            }
            else if ((c2Status & CBMStatus2.IS_PUMPA_WAIT_PORTB) == CBMStatus2.IS_PUMPA_WAIT_PORTB)
            {
                if (!hasValvePortB)
                {
                    return EnumSystemStatus.Pump1WaitPortB_Virtual;
                }
                else
                {
                    return EnumSystemStatus.Pump1WaitPortB;
                }
            }
            else if ((c2Status & CBMStatus2.IS_PUMPC_WAIT_PORTC) == CBMStatus2.IS_PUMPC_WAIT_PORTC)
            {
                if (!hasValvePortC)
                {
                    return EnumSystemStatus.Pump2WaitPortC_Virtual;
                }
                else
                {
                    return EnumSystemStatus.Pump2WaitPortC;
                }
            }
            else if ((c2Status & CBMStatus2.IS_PUMPC_WAIT_PORTD) == CBMStatus2.IS_PUMPC_WAIT_PORTD)
            {
                if (!hasValvePortD)
                {
                    return EnumSystemStatus.Pump2WaitPortD_Virtual;
                }
                else
                {
                    return EnumSystemStatus.Pump2WaitPortD;
                }
            }
            else if ((c6Status & CBMStatus6.IS_COL1_WAIT_FOR_TEMP) == CBMStatus6.IS_COL1_WAIT_FOR_TEMP)
            {
                return EnumSystemStatus.Column1WaitingForTemperature;
            }
            else if ((c6Status & CBMStatus6.IS_COL2_WAIT_FOR_TEMP) == CBMStatus6.IS_COL2_WAIT_FOR_TEMP)
            {
                return EnumSystemStatus.Column2WaitingForTemperature;
            }
            else if ((c6Status & CBMStatus6.IS_COL3_WAIT_FOR_TEMP) == CBMStatus6.IS_COL3_WAIT_FOR_TEMP)
            {
                return EnumSystemStatus.Column3WaitingForTemperature;
            }
            else if ((c6Status & CBMStatus6.IS_COL4_WAIT_FOR_TEMP) == CBMStatus6.IS_COL4_WAIT_FOR_TEMP)
            {
                return EnumSystemStatus.Column4WaitingForTemperature;
            }
            else if ((c3Status & CBMStatus3.IS_COL_EX_WAIT_FOR_TEMP) == CBMStatus3.IS_COL_EX_WAIT_FOR_TEMP)
            {
                return EnumSystemStatus.ColumnExWaitingForTemperature;
            }
            else if ((rd1Status & RIDStatus.IS_WARM_UP) == RIDStatus.IS_WARM_UP || (rd2Status & RIDStatus.IS_WARM_UP) == RIDStatus.IS_WARM_UP)
            {
                return EnumSystemStatus.DetectorPurge;  //DetectorPurge in observed in RID200
            }
            else if ((c3Status & CBMStatus3.IS_STABILIZING) == CBMStatus3.IS_STABILIZING)
            {
                return EnumSystemStatus.Stabilizing;
            }
            else if ((c2Status & CBMStatus2.IS_SYRINGE_WASH) == CBMStatus2.IS_SYRINGE_WASH)
            {
                return EnumSystemStatus.SyringeWashing;
            }
            else if ((c1Status & CBMStatus1.IS_AUTOSAMPLER_WAIT_DOOR) == CBMStatus1.IS_AUTOSAMPLER_WAIT_DOOR)
            {
                return EnumSystemStatus.AutosamplerRackChangingWaiting;
            }
            else if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_RACK_INITIALIZING) == CBMStatus2.IS_AUTOSAMPLER_RACK_INITIALIZING)
            {
                return EnumSystemStatus.AutosamplerRackInitializing;
            }
            else if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_SLOWDOWN) == CBMStatus2.IS_AUTOSAMPLER_SLOWDOWN)
            {
                return EnumSystemStatus.AutosamplerRackSlowingDown;
            }
            else if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_RACK_CALIBRATING) == CBMStatus2.IS_AUTOSAMPLER_RACK_CALIBRATING)
            {
                return EnumSystemStatus.AutosamplerRackCalibrating;
            }
            else if ((c2Status & CBMStatus2.IS_AUTOSAMPLER_RACK_SETTING_CHECK) == CBMStatus2.IS_AUTOSAMPLER_RACK_SETTING_CHECK)
            {
                return EnumSystemStatus.AutosamplerRackSettingCheck;
            }
            else if ((c1Status & CBMStatus1.IS_AUTOSAMPLER_WAIT_DOOR_CLOSE) == CBMStatus1.IS_AUTOSAMPLER_WAIT_DOOR_CLOSE)
            {
                return EnumSystemStatus.AutosamplerRackChangingWaiting;
            }
            else if ((c3Status & CBMStatus3.IS_SYRINGE_CHECK) == CBMStatus3.IS_SYRINGE_CHECK)
            {
                return EnumSystemStatus.SyringeVerificationRun;
            }
            else if ((c2Status & CBMStatus2.IS_VALVE_NORIVAL) == CBMStatus2.IS_VALVE_NORIVAL)
            {
                return EnumSystemStatus.ValveRequestParam;
            }
            else if ((c1Status & CBMStatus1.IS_VALVE_INITIALIZING) == CBMStatus1.IS_VALVE_INITIALIZING || (c2Status & CBMStatus2.IS_VALVE_PARAM_SENDING) == CBMStatus2.IS_VALVE_PARAM_SENDING)
            {
                return EnumSystemStatus.ValveRequestParam;
            }
            else if ((c3Status & CBMStatus3.IS_DETECTOR_CALIBRATING) == CBMStatus3.IS_DETECTOR_CALIBRATING)
            {
                return EnumSystemStatus.DetectorCalibrating;
            }
            else if ((c3Status & CBMStatus3.IS_DETECTOR_RUN_IN) == CBMStatus3.IS_DETECTOR_RUN_IN)
            {
                return EnumSystemStatus.DetectorRunInOCT;
            }
            else if ((c3Status & CBMStatus3.IS_PUMP_VALVE_CHECK) == CBMStatus3.IS_PUMP_VALVE_CHECK)
            {
                return EnumSystemStatus.ExecutingCheckValves;
            }
            else if ((c1Status & CBMStatus1.IS_VALVE_INITIALIZING) == CBMStatus1.IS_VALVE_INITIALIZING)
            {
                return EnumSystemStatus.ValveInitializing;
            }

            // 以下、システムチェック中(Not Busyで統一)
            // System check
            if ((systemCheckRunState == EnumSystemCheckState.Ready) || (systemCheckRunState == EnumSystemCheckState.Running))
            {
                return EnumSystemStatus.SystemCheckRun;
            }

            // CBMStatus4
            if ((c4Status & (CBMStatus4.IS_WAIT_TIME_PROGRAM | CBMStatus4.IS_WAIT_TIME_CONTACT_CHECK | CBMStatus4.IS_WAIT_SYRINGE_COVER_OPEN | CBMStatus4.IS_WAIT_RACK_DOOR_CLOSE)) != 0x0)
            {
                return EnumSystemStatus.Stop;
            }
            else if ((c4Status & CBMStatus4.IS_PARAUNIT_CONTROL) == CBMStatus4.IS_PARAUNIT_CONTROL)
            {
                return EnumSystemStatus.AutosamplerControlCheck;
            }

            // Isocratic→Gradientを実行中にRunしたとき
            if (c4Status.HasFlag(CBMStatus4.IS_CHANGE_PUMPA_OP_MODE) || c4Status.HasFlag(CBMStatus4.IS_CHANGE_PUMPC_OP_MODE))
            {
                return EnumSystemStatus.Executing;
            }
            else if (RIDetectorIsWaiting(rd1Status, rd2Status))
            {
                return EnumSystemStatus.DetectorWaitStart;
            }
            // Ready
            return EnumSystemStatus.Ready;
        }

        /// <summary>
        /// True if either RI detector has any of its three wait bits set.
        /// </summary>
        private static bool RIDetectorIsWaiting(RIDStatus rid1, RIDStatus rid2)
        {
            bool isWaiting = false;
            if ((rid1 & RIDStatus.IS_WAIT_TIME_PROGRAM) == RIDStatus.IS_WAIT_TIME_PROGRAM ||
                (rid1 & RIDStatus.IS_WAIT_TIME_CONTACT_CHECK) == RIDStatus.IS_WAIT_TIME_CONTACT_CHECK ||
                (rid1 & RIDStatus.IS_WAIT_SYRINGE_COVER_OPEN) == RIDStatus.IS_WAIT_SYRINGE_COVER_OPEN ||
                (rid2 & RIDStatus.IS_WAIT_TIME_PROGRAM) == RIDStatus.IS_WAIT_TIME_PROGRAM ||
                (rid2 & RIDStatus.IS_WAIT_TIME_CONTACT_CHECK) == RIDStatus.IS_WAIT_TIME_CONTACT_CHECK ||
                (rid2 & RIDStatus.IS_WAIT_SYRINGE_COVER_OPEN) == RIDStatus.IS_WAIT_SYRINGE_COVER_OPEN)
            {
                isWaiting = true;
            }

            return isWaiting;
        }
    }
}
