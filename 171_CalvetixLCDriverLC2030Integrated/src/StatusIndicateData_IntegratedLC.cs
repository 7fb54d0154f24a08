/*
 * Collapses the integrated LC's raw controller and RI detector status words, together with run
 * readiness, system-check state and valve-port presence, into one EnumSystemStatus. The static
 * method casts each integer to its flag enum and walks a long if/else chain in fixed priority
 * order. It returns the first state whose flag is set, so a higher test hides every condition
 * below it. The private helper folds the two RI detectors' waiting bits into one answer, and no
 * state is kept between calls.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// Stateless holder whose members are all static, so it is used without creating an instance.
    /// </summary>
    public class StatusIndicateData_IntegratedLC
    {
        /// <summary>
        /// Order is the contract here: moving a test up or down changes which status wins when
        /// several bits are set at once. For example, a cbmStatus1 word with both LC_ERROR and
        /// LC_RUN set returns Error, because the error test comes first. The system check, oven
        /// doors, sample cooler, flow-cell temperature and RI detector readiness are looked at only
        /// after every controller-word test fails, and Ready is returned when none applies.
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
            // Plain enum casts reinterpret the integers bit for bit without any range check, so
            // undefined bits are carried along but only the named flags below are ever tested.
            CBMStatus1 c1Status = (CBMStatus1)cbmStatus1;
            CBMStatus2 c2Status = (CBMStatus2)cbmStatus2;
            CBMStatus3 c3Status = (CBMStatus3)cbmStatus3;
            CBMStatus4 c4Status = (CBMStatus4)cbmStatus4;
            CBMStatus6 c6Status = (CBMStatus6)cbmStatus6;
            // Both detectors share the RIDStatus layout, so the autopurge and waiting tests below
            // accept a match in either word.
            RIDStatus rd1Status = (RIDStatus)ridStatus1;
            RIDStatus rd2Status = (RIDStatus)ridStatus2;
            CBMErrorStatus cErrStatus = (CBMErrorStatus)cbmErrorStatus;
            // The error and not-ready words are each read for a single bit below: OpticalLinkOff
            // and LocalMode.
            CBMNotReadyStatus cNotReadyStatus = (CBMNotReadyStatus)cbmNotReadyStatus;

            // Power down, shutdown sequence and initializing of the integrated LC come before every
            // other test, so they hide whatever operation is in progress.
            if ((c6Status & CBMStatus6.PowerDown) == CBMStatus6.PowerDown)
            {
                return EnumSystemStatus.IntegratedLC_PowerDown;
            }
            else if ((c6Status & CBMStatus6.ShutdownSequencing) == CBMStatus6.ShutdownSequencing)
            {
                return EnumSystemStatus.IntegratedLC_ShutdownSequencing;
            }
            else if ((c6Status & CBMStatus6.Initializing) == CBMStatus6.Initializing)
            {
                return EnumSystemStatus.IntegratedLC_Initializing;
            }

            // The controller error bit is tested before maintenance validation and the link and
            // local-mode states, so it takes priority over them.
            if ((c1Status & CBMStatus1.LC_ERROR) == CBMStatus1.LC_ERROR)
            {
                return EnumSystemStatus.Error;
            }
            else if ((c6Status & CBMStatus6.MeintananceValidation) == CBMStatus6.MeintananceValidation)
            {
                return EnumSystemStatus.IntegratedLC_MeintenanceValidation;
            }
            else if ((cErrStatus & CBMErrorStatus.OpticalLinkOff) == CBMErrorStatus.OpticalLinkOff)
            {
                return EnumSystemStatus.OpticalLinkOff;
            }
            else if ((cNotReadyStatus & CBMNotReadyStatus.LocalMode) == CBMNotReadyStatus.LocalMode)
            {
                return EnumSystemStatus.LocalMode;
            }
            else if ((c3Status & CBMStatus3.STACK_OPEN) == CBMStatus3.STACK_OPEN)
            {
                return EnumSystemStatus.StackOpen;
            }
            else if ((c3Status & CBMStatus3.SAFTY_LOCK) == CBMStatus3.SAFTY_LOCK)
            {
                return EnumSystemStatus.SILDoorOpen_SafetyLock;
            }
            else if ((c3Status & CBMStatus3.SILDOOR_OPEN) == CBMStatus3.SILDOOR_OPEN)
            {
                return EnumSystemStatus.SILDoorOpen;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_RACK_OPEN_L) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_L)
            {
                return EnumSystemStatus.NoRack_RackPlateL;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_RACK_OPEN_M) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_M)
            {
                return EnumSystemStatus.NoRack_RackPlateM;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_RACK_OPEN_R) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_R)
            {
                return EnumSystemStatus.NoRack_RackPlateR;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL)
            {
                return EnumSystemStatus.NoRack_CtlRack;
            }
            else if ((c4Status & CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL) == CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL)
            {
                return EnumSystemStatus.SILDoorOpen_CtrlRack;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL) == CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL)
            {
                return EnumSystemStatus.SILDoorOpen_FrontPanel;
            }
            else if ((c3Status & CBMStatus3.CHANGING_RACK) == CBMStatus3.CHANGING_RACK)
            {
                return EnumSystemStatus.ChangingRack;
            }
            else if ((c3Status & CBMStatus3.INIT_CHANGER) == CBMStatus3.INIT_CHANGER)
            {
                return EnumSystemStatus.InitializingChanger;
            }
            else if ((c4Status & CBMStatus4.ST4_MON_SIL_Z_HOME) == CBMStatus4.ST4_MON_SIL_Z_HOME)
            {
                return EnumSystemStatus.SILNeedleZHome;
            }
            else if ((c3Status & CBMStatus3.WAIT_SIL) == CBMStatus3.WAIT_SIL)
            {
                return EnumSystemStatus.WaitSIL;
            }
            else if ((c2Status & CBMStatus2.LC_ST2_B_IPURGING_R0) == CBMStatus2.LC_ST2_B_IPURGING_R0)
            {
                if ((c2Status & CBMStatus2.LC_ST2_B_IPURGING_INJ) == CBMStatus2.LC_ST2_B_IPURGING_INJ)
                {
                    return EnumSystemStatus.PurgeMeasuringLineWithR0;
                }
                else
                {
                    return EnumSystemStatus.PurgeRinsePortWithR0;
                }
            }
            else if ((c2Status & CBMStatus2.LC_ST2_B_IPURGING_R1) == CBMStatus2.LC_ST2_B_IPURGING_R1)
            {
                return EnumSystemStatus.PurgeRinsePortWithR1;
            }
            else if ((c2Status & CBMStatus2.LC_ST2_B_IPURGING_R2) == CBMStatus2.LC_ST2_B_IPURGING_R2)
            {
                return EnumSystemStatus.PurgeRinsePortWithR2;
            }
            else if ((c1Status & CBMStatus1.LC_PURGE) == CBMStatus1.LC_PURGE)
            {
                return EnumSystemStatus.Purge;
            }
            else if ((c1Status & CBMStatus1.LC_WAITSUPP) == CBMStatus1.LC_WAITSUPP)
            {
                return EnumSystemStatus.WaitSuppressor;
            }
            else if ((c1Status & CBMStatus1.LC_PAUSE) == CBMStatus1.LC_PAUSE)
            {
                return EnumSystemStatus.Pause;
            }
            else if ((c1Status & CBMStatus1.LC_HOLD) == CBMStatus1.LC_HOLD)
            {
                return EnumSystemStatus.Hold;
            }
            else if ((c1Status & CBMStatus1.LC_RUN) == CBMStatus1.LC_RUN)
            {
                if (!systemIsReadyForRun)
                {
                    return EnumSystemStatus.PerformingTimeProgram;
                }
                else
                {
                    return EnumSystemStatus.Running;
                }
            }
            else if ((c2Status & CBMStatus2.LC_PUMP_PURGE_A) == CBMStatus2.LC_PUMP_PURGE_A)
            {
                if (!hasValvePortA)
                {
                    return EnumSystemStatus.PumpPurgeA;
                }
                else
                {
                    return EnumSystemStatus.IntegratedLC_PumpPurgeA1;
                }
            }
            else if ((c2Status & CBMStatus2.LC_PUMP_PURGE_B) == CBMStatus2.LC_PUMP_PURGE_B)
            {
                if (!hasValvePortB)
                {
                    return EnumSystemStatus.PumpPurgeB;
                }
                else
                {
                    return EnumSystemStatus.IntegratedLC_PumpPurgeB1;
                }
            }
            else if ((c2Status & CBMStatus2.LC_PUMP_PURGE_C) == CBMStatus2.LC_PUMP_PURGE_C)
            {
                if (!hasValvePortC)
                {
                    return EnumSystemStatus.PumpPurgeC;
                }
                else
                {
                    return EnumSystemStatus.IntegratedLC_PumpPurgeC1;
                }
            }
            else if ((c2Status & CBMStatus2.LC_PUMP_PURGE_D) == CBMStatus2.LC_PUMP_PURGE_D)
            {
                if (!hasValvePortD)
                {
                    return EnumSystemStatus.PumpPurgeD;
                }
                else
                {
                    return EnumSystemStatus.IntegratedLC_PumpPurgeD1;
                }
            }
            else if ((c6Status & CBMStatus6.PurgeA2) == CBMStatus6.PurgeA2)
            {
                return EnumSystemStatus.IntegratedLC_PumpPurgeA2;
            }
            else if ((c6Status & CBMStatus6.PurgeB2) == CBMStatus6.PurgeB2)
            {
                return EnumSystemStatus.IntegratedLC_PumpPurgeB2;
            }
            else if ((c6Status & CBMStatus6.PurgeC2) == CBMStatus6.PurgeC2)
            {
                return EnumSystemStatus.IntegratedLC_PumpPurgeC2;
            }
            else if ((c6Status & CBMStatus6.PurgeD2) == CBMStatus6.PurgeD2)
            {
                return EnumSystemStatus.IntegratedLC_PumpPurgeD2;
            }
            else if ((c3Status & CBMStatus3.INIT_CONC_REPLACEMENT) == CBMStatus3.INIT_CONC_REPLACEMENT)
            {
                return EnumSystemStatus.InitConcFlow;
            }
            else if ((rd1Status & RIDStatus.ExecutinAutopurge) == RIDStatus.ExecutinAutopurge || (rd2Status & RIDStatus.ExecutinAutopurge) == RIDStatus.ExecutinAutopurge)
            {
                return EnumSystemStatus.ExecutingRIDetectorAutopurge;
            }
            else if ((c3Status & CBMStatus3.WARM_UP) == CBMStatus3.WARM_UP)
            {
                return EnumSystemStatus.IntagratedLC_WarmUp;
            }
            else if ((c2Status & CBMStatus2.LC_DRAIN_OPEN) == CBMStatus2.LC_DRAIN_OPEN)
            {
                return EnumSystemStatus.IntegratedLC_DrainOpen;
            }
            else if ((c1Status & CBMStatus1.LC_WAITCTO) == CBMStatus1.LC_WAITCTO)
            {
                return EnumSystemStatus.WaitOven;
            }
            else if ((c2Status & CBMStatus2.LC_CTO_A_NOT_READY) == CBMStatus2.LC_CTO_A_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenA;
            }
            else if ((c2Status & CBMStatus2.LC_CTO_B_NOT_READY) == CBMStatus2.LC_CTO_B_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenB;
            }
            else if ((c2Status & CBMStatus2.LC_CTO_C_NOT_READY) == CBMStatus2.LC_CTO_C_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenC;
            }
            else if ((c2Status & CBMStatus2.LC_CTO_D_NOT_READY) == CBMStatus2.LC_CTO_D_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenD;
            }
            else if ((c1Status & CBMStatus1.LC_CTONOTREADY) == CBMStatus1.LC_CTONOTREADY)
            {
                return EnumSystemStatus.WaitOven;
            }
            else if ((c3Status & CBMStatus3.CHECKING_RACK) == CBMStatus3.CHECKING_RACK)
            {
                return EnumSystemStatus.DetectingRack;
            }
            else if ((c2Status & CBMStatus2.LC_INJECT_READY) == CBMStatus2.LC_INJECT_READY)
            {
                return EnumSystemStatus.WaitingForStartSignal;
            }
            else if ((c1Status & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC || (c2Status & CBMStatus2.LC_WAIT_INJIN) == CBMStatus2.LC_WAIT_INJIN)
            {
                return EnumSystemStatus.WaitingForStartSignal;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_POSTTREAT) == CBMStatus3.ST3_MON_SIL_POSTTREAT)
            {
                return EnumSystemStatus.Posttreatment;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_PRETREAT) == CBMStatus3.ST3_MON_SIL_PRETREAT)
            {
                return EnumSystemStatus.Pretreatment;
            }
            else if ((c3Status & CBMStatus3.ST3_MON_SIL_STOP) == CBMStatus3.ST3_MON_SIL_STOP)
            {
                return EnumSystemStatus.Stopping;
            }
            else if ((c1Status & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC)
            {
                return EnumSystemStatus.WaitingDP;
            }

            // 以下、システムチェック中(Not Busyで統一)
            // System check
            if ((systemCheckRunState == EnumSystemCheckState.Running) || (systemCheckRunState == EnumSystemCheckState.Stopping))
            {
                // The Running and Stopping system-check states both count as performing the check,
                // but only after no controller status bit above has matched.
                return EnumSystemStatus.PerformingSystemCheck;
            }

            // CBMStatus4
            if ((c4Status & (CBMStatus4.OvenDoorOpenA | CBMStatus4.OvenDoorOpenB | CBMStatus4.OvenDoorOpenC | CBMStatus4.OvenDoorOpenD)) != 0x0)
            {
                // Unlike the other tests, this one masks four door bits together and matches when
                // any one of them is set, so a single open oven door is enough.
                return EnumSystemStatus.OvenDoorOpen;
            }
            else if ((c4Status & CBMStatus4.SampleCoolerNotReady) == CBMStatus4.SampleCoolerNotReady)
            {
                return EnumSystemStatus.WaitSampleCooler;
            }

            // 検出セルA/Bの温調待ち
            if (c4Status.HasFlag(CBMStatus4.DetACellTempNotReady) || c4Status.HasFlag(CBMStatus4.DetBCellTempNotReady))
            {
                // HasFlag gives the same all-bits test as the mask-and-compare form used above,
                // and either cell flag alone is enough.
                return EnumSystemStatus.WaitFlowCellThermostat;
            }
            else if (RIDetectorIsWaiting(rd1Status, rd2Status))
            {
                // RI detector readiness is the last wait checked, so any earlier cause hides it.
                return EnumSystemStatus.WaitingForRIDetector;
            }
            // Ready
            return EnumSystemStatus.Ready;
        }

        /// <summary>
        /// Returns true when either detector word has the SeekingHome, CalcOptimumAmountLight or
        /// RunningMidEn bit set; the caller maps this to WaitingForRIDetector. Autopurge is not
        /// among these bits because the main chain tests it much earlier.
        /// </summary>
        private static bool RIDetectorIsWaiting(RIDStatus rid1, RIDStatus rid2)
        {
            bool isWaiting = false;
            if ((rid1 & RIDStatus.SeekingHome) == RIDStatus.SeekingHome ||
                (rid1 & RIDStatus.CalcOptimumAmountLight) == RIDStatus.CalcOptimumAmountLight ||
                (rid1 & RIDStatus.RunningMidEn) == RIDStatus.RunningMidEn ||
                (rid2 & RIDStatus.SeekingHome) == RIDStatus.SeekingHome ||
                (rid2 & RIDStatus.CalcOptimumAmountLight) == RIDStatus.CalcOptimumAmountLight ||
                (rid2 & RIDStatus.RunningMidEn) == RIDStatus.RunningMidEn)
            {
                isWaiting = true;
            }

            return isWaiting;
        }
    }
}
