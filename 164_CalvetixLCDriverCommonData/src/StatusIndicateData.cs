/*
 * Keeps the instrument's displayed status, timing values and error state in one object that raises
 * PropertyChanged as each value changes. A controller status is first worked out by the static
 * ConvertSystemControllerStatus from raw register words and flags. The result is assigned to
 * SystemStatus, and its setter then lays the stored autosampler and PDA states over it. Each
 * overlay replaces the incoming status only when that status's numeric value is above a per-case
 * threshold, so lower-numbered statuses are kept. IsConnect and HasError are computed from
 * SystemStatus and ErrorCodeList rather than stored.
 */
using System;
using System.ComponentModel;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Bindable status holder; every setter stores its field first and then notifies, so handlers
    /// read the new value.
    /// </summary>
    public class StatusIndicateData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for one property name; nothing is raised when no handler is
        /// attached, as during construction.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public EnumSystemStatus SystemStatus
        {
            get { return _systemStatus; }
            // The overlays read the stored _autosamplerStatus and _pdaStatus, so a new
            // SystemStatus is always merged with the latest sub-device states. IsConnect is also
            // notified because its getter is derived from this value.
            set
            {
                this._systemStatus = value;
                // Autosampler first, then PDA: the PDA overlay sees the autosampler result and may
                // replace it again if that result is above its own threshold.
                _systemStatus = AddAutosamplerStatusInSystemStatus(this._autosamplerStatus, _systemStatus);
                _systemStatus = AddPdaStatusInSystemStatus(this._pdaStatus, _systemStatus);
                NotifyPropertyChanged("SystemStatus");
                NotifyPropertyChanged("IsConnect");
            }
        }

        /// <summary>
        /// Starts as NotInitialized, so IsConnect reads false until a real status is assigned.
        /// </summary>
        private EnumSystemStatus _systemStatus = EnumSystemStatus.NotInitialized;

        public double RetentionTime
        {
            get { return _retentionTime; }
            set
            {
                this._retentionTime = value;
                NotifyPropertyChanged("RetentionTime");
            }
        }

        private double _retentionTime;

        public double AnalysisTime
        {
            get
            {
                return _analysisTime;
            }
            set
            {
                this._analysisTime = value;
                NotifyPropertyChanged("AnalysisTime");
            }
        }
        
        public double _analysisTime;

        public int AutosamplerStatus
        {
            get { return _autosamplerStatus; }
            // Writing here reassigns SystemStatus, whose setter runs both overlays again, so the
            // autosampler overlay is applied to the status twice before the PDA overlay runs.
            set
            {
                this._autosamplerStatus = value;
                SystemStatus = AddAutosamplerStatusInSystemStatus(this._autosamplerStatus, SystemStatus);
            }
        }

        private int _autosamplerStatus;

        public int PdaStatus
        {
            get
            {
                return _pdaStatus;
            }
            set
            {
                this._pdaStatus = value;
                // As with AutosamplerStatus, this goes through the SystemStatus setter, so the
                // autosampler overlay is reapplied as well.
                SystemStatus = AddPdaStatusInSystemStatus(this._pdaStatus, SystemStatus);
            }
        }

        /// <summary>
        /// Starts at -2; AddPdaStatusInSystemStatus checks this value with Enum.IsDefined before
        /// using it.
        /// </summary>
        private int _pdaStatus = -2;

        public ErrorDetailData ErrorCodeList
        {
            get
            {
                return _errorCodeList;
            }

            // Only HasError is notified; bindings on ErrorCodeList itself get no change event.
            set
            {
                this._errorCodeList = value;
                NotifyPropertyChanged("HasError");
            }
        }

        private ErrorDetailData _errorCodeList = new ErrorDetailData();

        public bool IsActivateOn
        {
            get
            {
                return _isActivateOn;
            }

            set
            {
                this._isActivateOn = value;
                this.NotifyPropertyChanged("IsActivateOn");
            }
        }

        private bool _isActivateOn;

        /// <summary>
        /// True for any non-null ErrorCodeList, including an empty one; the constructor assigns
        /// null, so a new instance starts with HasError false.
        /// </summary>
        public bool HasError
        {
            get
            {
                return this.ErrorCodeList != null;
            }
        }

        public bool IsConnect
        {
            // Always recomputed from SystemStatus, so the value last written through the setter is
            // overwritten on the next read.
            get
            {
                bool ret = false;
                // The raw zero check also covers a status of 0 whether or not it is a named
                // member.
                if ((int)this.SystemStatus == 0 ||
                    this.SystemStatus == EnumSystemStatus.Offline ||
                    this.SystemStatus == EnumSystemStatus.NotInitialized)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
                this._isConnect = ret;
                return ret;
            }
            // Setting false forces SystemStatus to NotConnected, which still passes through both
            // overlays, and clears IsActivateOn. Setting true changes neither and only raises the
            // notification.
            set
            {
                this._isConnect = value;
                if (this._isConnect == false)
                {
                    this.SystemStatus = EnumSystemStatus.NotConnected;
                    this.IsActivateOn = false;
                }
                this.NotifyPropertyChanged("IsConnect");
            }
        }
        private bool _isConnect;

        public bool IsInstrumentPowerOn
        {
            get
            {
                return this._isInstrumentPowerOn;
            }

            set
            {
                _isInstrumentPowerOn = value;
                this.NotifyPropertyChanged("IsInstrumentPowerOn");
            }
        }
        private bool _isInstrumentPowerOn;

        /// <summary>
        /// Assigning through the properties rather than the fields runs the SystemStatus overlays
        /// with the default autosampler value 0 and the -2 PDA value.
        /// </summary>
        public StatusIndicateData()
        {
            this.RetentionTime = 0.0;
            this.AnalysisTime = 0.0;
            this.SystemStatus = EnumSystemStatus.NotInitialized;
            this.ErrorCodeList = null;
        }

        /// <summary>
        /// Maps raw controller and RI detector status words to one display status by testing bits
        /// in a fixed priority order: the first matching test returns, and if none match the result
        /// is Ready. The order is the rule; moving a test changes which status wins when several
        /// bits are set. Each int is cast straight to its flag type, so unnamed bits pass through
        /// and are ignored by tests that do not mask them.
        /// </summary>
        public static EnumSystemStatus ConvertSystemControllerStatus(int cbmStatus1, int cbmStatus2, int cbmStatus3, int cbmStatus4, int ridStatus1, int ridStatus2, int cbmErrorStatus, int cbmNotReadyStatus, Calvetix.UniversalControl.Types.EDeviceRunStates runState, bool systemIsReadyForRun, EnumSystemCheckState systemCheckRunState, EnumAutoPurgeRunState autoPurgeRunState)
        {
            CBMStatus1 cs1 = (CBMStatus1)cbmStatus1;
            CBMStatus2 cs2 = (CBMStatus2)cbmStatus2;
            CBMStatus3 cs3 = (CBMStatus3)cbmStatus3;
            CBMStatus4 cs4 = (CBMStatus4)cbmStatus4;
            RIDStatus rs1 = (RIDStatus)ridStatus1;
            RIDStatus rs2 = (RIDStatus)ridStatus2;
            CBMErrorStatus err = (CBMErrorStatus)cbmErrorStatus;
            CBMNotReadyStatus ns = (CBMNotReadyStatus)cbmNotReadyStatus;

            // The controller error bit is checked before everything else, so an error hides every
            // other active state.
            if ((cs1 & CBMStatus1.LC_ERROR) == CBMStatus1.LC_ERROR)
                return EnumSystemStatus.Error;
            //Error Check List
            if ((err & CBMErrorStatus.OpticalLinkOff) == CBMErrorStatus.OpticalLinkOff)
                return EnumSystemStatus.OpticalLinkOff;

            // Local mode and the door, rack and changer conditions come before any purge or run
            // state, so an open door is shown even while running.
            if ((ns & CBMNotReadyStatus.LocalMode) == CBMNotReadyStatus.LocalMode)
                return EnumSystemStatus.LocalMode;
            if ((cs3 & CBMStatus3.STACK_OPEN) == CBMStatus3.STACK_OPEN)
                return EnumSystemStatus.StackOpen;
            if ((cs3 & CBMStatus3.SAFTY_LOCK) == CBMStatus3.SAFTY_LOCK)
                return EnumSystemStatus.SILDoorOpen_SafetyLock;
            if ((cs3 & CBMStatus3.SILDOOR_OPEN) == CBMStatus3.SILDOOR_OPEN)
                return EnumSystemStatus.SILDoorOpen;
            if ((cs3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_L) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_L)
                return EnumSystemStatus.NoRack_RackPlateL;
            if ((cs3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_M) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_M)
                return EnumSystemStatus.NoRack_RackPlateM;
            if ((cs3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_R) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_R)
                return EnumSystemStatus.NoRack_RackPlateR;
            if ((cs3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL)
                return EnumSystemStatus.NoRack_CtlRack;
            if ((cs4 & CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL) == CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL)
                return EnumSystemStatus.SILDoorOpen_CtrlRack;
            if ((cs3 & CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL) == CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL)
                return EnumSystemStatus.SILDoorOpen_FrontPanel;
            if ((cs3 & CBMStatus3.CHANGING_RACK) == CBMStatus3.CHANGING_RACK)
                return EnumSystemStatus.ChangingRack;
            if ((cs3 & CBMStatus3.INIT_CHANGER) == CBMStatus3.INIT_CHANGER)
                return EnumSystemStatus.InitializingChanger;
            if ((cs4 & CBMStatus4.ST4_MON_SIL_Z_HOME) == CBMStatus4.ST4_MON_SIL_Z_HOME)
                return EnumSystemStatus.SILNeedleZHome;
            if ((cs3 & CBMStatus3.WAIT_SIL) == CBMStatus3.WAIT_SIL)
                return EnumSystemStatus.WaitSIL;

            // R0 purging splits on the INJ bit: with it the measuring line is being purged,
            // without it the rinse port. R1 and R2 have no such split.
            if ((cs2 & CBMStatus2.LC_ST2_B_IPURGING_R0) == CBMStatus2.LC_ST2_B_IPURGING_R0 )
            {
                if ((cs2 & CBMStatus2.LC_ST2_B_IPURGING_INJ) == CBMStatus2.LC_ST2_B_IPURGING_INJ)
                    return EnumSystemStatus.PurgeMeasuringLineWithR0;
                else
                    return EnumSystemStatus.PurgeRinsePortWithR0;
            }

            if ((cs2 & CBMStatus2.LC_ST2_B_IPURGING_R1) == CBMStatus2.LC_ST2_B_IPURGING_R1)
            {
                return EnumSystemStatus.PurgeRinsePortWithR1;
            }

            if ((cs2 & CBMStatus2.LC_ST2_B_IPURGING_R2) == CBMStatus2.LC_ST2_B_IPURGING_R2)
            {
                return EnumSystemStatus.PurgeRinsePortWithR2;
            }
                 
            if ((cs1 & CBMStatus1.LC_PURGE) == CBMStatus1.LC_PURGE)
                return EnumSystemStatus.Purge;
            if ((cs1 & CBMStatus1.LC_WAITSUPP) == CBMStatus1.LC_WAITSUPP)
                return EnumSystemStatus.WaitSuppressor;
            if ((cs1 & CBMStatus1.LC_PAUSE) == CBMStatus1.LC_PAUSE)
                return EnumSystemStatus.Pause;
            if ((cs1 & CBMStatus1.LC_HOLD) == CBMStatus1.LC_HOLD)
                return EnumSystemStatus.Hold;
            // A run bit is reported as PerformingTimeProgram while the caller says the system is
            // not yet ready for a run, and as Running otherwise.
            if ((cs1 & CBMStatus1.LC_RUN) == CBMStatus1.LC_RUN)
            {
                if (systemIsReadyForRun == false)
                {
                    return EnumSystemStatus.PerformingTimeProgram;
                }
                else
                {
                    return EnumSystemStatus.Running;
                }
            }
            if ((cs2 & CBMStatus2.LC_PUMP_PURGE_A) == CBMStatus2.LC_PUMP_PURGE_A)
                return EnumSystemStatus.PumpPurgeA;
            if ((cs2 & CBMStatus2.LC_PUMP_PURGE_B) == CBMStatus2.LC_PUMP_PURGE_B)
                return EnumSystemStatus.PumpPurgeB;
            if ((cs2 & CBMStatus2.LC_PUMP_PURGE_C) == CBMStatus2.LC_PUMP_PURGE_C)
                return EnumSystemStatus.PumpPurgeC;
            if ((cs2 & CBMStatus2.LC_PUMP_PURGE_D) == CBMStatus2.LC_PUMP_PURGE_D)
                return EnumSystemStatus.PumpPurgeD;
            if ((cs3 & CBMStatus3.INIT_CONC_REPLACEMENT) == CBMStatus3.INIT_CONC_REPLACEMENT)
                return EnumSystemStatus.InitConcFlow;
            // Either RI detector channel executing autopurge is enough; both words are tested the
            // same way.
            if ((rs1 & RIDStatus.ExecutinAutopurge) == RIDStatus.ExecutinAutopurge || (rs2 & RIDStatus.ExecutinAutopurge) == RIDStatus.ExecutinAutopurge)
                return EnumSystemStatus.ExecutingRIDetectorAutopurge;
            if ((cs1 & CBMStatus1.LC_WAITCTO) == CBMStatus1.LC_WAITCTO)
                return EnumSystemStatus.WaitOven;

            if ((cs2 & CBMStatus2.LC_CTO_A_NOT_READY) == CBMStatus2.LC_CTO_A_NOT_READY)
                return EnumSystemStatus.WaitOvenA;
            if ((cs2 & CBMStatus2.LC_CTO_B_NOT_READY) == CBMStatus2.LC_CTO_B_NOT_READY)
                return EnumSystemStatus.WaitOvenB;
            if ((cs2 & CBMStatus2.LC_CTO_C_NOT_READY) == CBMStatus2.LC_CTO_C_NOT_READY)
                return EnumSystemStatus.WaitOvenC;
            if ((cs2 & CBMStatus2.LC_CTO_D_NOT_READY) == CBMStatus2.LC_CTO_D_NOT_READY)
                return EnumSystemStatus.WaitOvenD;
            if ((cs1 & CBMStatus1.LC_CTONOTREADY) == CBMStatus1.LC_CTONOTREADY)
                return EnumSystemStatus.WaitOven;
            if ((cs3 & CBMStatus3.CHECKING_RACK) == CBMStatus3.CHECKING_RACK)
                return EnumSystemStatus.DetectingRack;
            if ((cs2 & CBMStatus2.LC_INJECT_READY) == CBMStatus2.LC_INJECT_READY)
                return EnumSystemStatus.WaitingForStartSignal;
            // Either of these two bits leads to WaitingForStartSignal.
            if ((cs1 & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC || (cs2 & CBMStatus2.LC_WAIT_INJIN) == CBMStatus2.LC_WAIT_INJIN )
                return EnumSystemStatus.WaitingForStartSignal; 
            if ((cs3 & CBMStatus3.ST3_MON_SIL_POSTTREAT) == CBMStatus3.ST3_MON_SIL_POSTTREAT)
                return EnumSystemStatus.Posttreatment;
            if ((cs3 & CBMStatus3.ST3_MON_SIL_PRETREAT) == CBMStatus3.ST3_MON_SIL_PRETREAT)
                return EnumSystemStatus.Pretreatment;
            if ((cs3 & CBMStatus3.ST3_MON_SIL_STOP) == CBMStatus3.ST3_MON_SIL_STOP)
                return EnumSystemStatus.Stopping;

            if ((cs1 & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC)
                return EnumSystemStatus.WaitingDP;
           

            // A system check in its Running or Stopping state comes only after all controller
            // bits, so any controller activity takes precedence over it.
            if (systemCheckRunState == EnumSystemCheckState.Running || systemCheckRunState == EnumSystemCheckState.Stopping)
                return EnumSystemStatus.PerformingSystemCheck;

            // Unlike the other tests, oven doors use an any-of mask: one open door among A to D is
            // enough for OvenDoorOpen.
            if ((cs4 & (CBMStatus4.OvenDoorOpenA | CBMStatus4.OvenDoorOpenB | CBMStatus4.OvenDoorOpenC | CBMStatus4.OvenDoorOpenD)) != 0)
                return EnumSystemStatus.OvenDoorOpen;

            if ((cs4 & (CBMStatus4.SampleCoolerNotReady)) == (CBMStatus4.SampleCoolerNotReady))
                return EnumSystemStatus.WaitSampleCooler;

            if ((cs4 & (CBMStatus4.DetACellTempNotReady | CBMStatus4.DetBCellTempNotReady)) != 0)
                return EnumSystemStatus.WaitFlowCellThermostat;

            if (RIDetectorIsWaiting(rs1, rs2) == true)
                return EnumSystemStatus.WaitingForRIDetector;

            // Reached only when no tested bit or state applies.
            return EnumSystemStatus.Ready;
        }

        /// <summary>
        /// True when SeekingHome, CalcOptimumAmountLight or RunningMidEn is set in either detector
        /// word; a detector word of 0 contributes nothing.
        /// </summary>
        private static bool RIDetectorIsWaiting(RIDStatus rid1, RIDStatus rid2)
        {
            bool ret = false;

            if ((rid1 & RIDStatus.SeekingHome) == RIDStatus.SeekingHome ||
                (rid1 & RIDStatus.CalcOptimumAmountLight) == RIDStatus.CalcOptimumAmountLight ||
                (rid1 & RIDStatus.RunningMidEn) == RIDStatus.RunningMidEn ||
                (rid2 & RIDStatus.SeekingHome) == RIDStatus.SeekingHome ||
                (rid2 & RIDStatus.CalcOptimumAmountLight) == RIDStatus.CalcOptimumAmountLight ||
                (rid2 & RIDStatus.RunningMidEn) == RIDStatus.RunningMidEn)
            {
                ret = true;
            }

            return ret;
        }
        /// <summary>
        /// Lays the autosampler bit word over a system status. Each bit test replaces the status
        /// only if its numeric value is above that test's threshold, and the first rule that fires
        /// returns. For example, statusSIL 5 has bits 1 and 4; with a current status whose value is
        /// 70, (5 &amp; 4) == 4 and 70 &gt; 62, so Transmitting is returned before the later rules
        /// run.
        /// </summary>
        public static EnumSystemStatus AddAutosamplerStatusInSystemStatus(int statusSIL, EnumSystemStatus currentSystemStatus)
        {
            if ((statusSIL & 4) == 4 && (int)currentSystemStatus > 62)
            {
                return EnumSystemStatus.Transmitting;
            }

            // A WaitingForStartSignal status is left unchanged while bit 1 is set. Without bit 1
            // the status is replaced by WaitingDP only if its numeric value is above 70; otherwise
            // control falls through to the rules below.
            if (currentSystemStatus == EnumSystemStatus.WaitingForStartSignal)
            {
                if ((statusSIL & 1) == 1)
                {
                    return currentSystemStatus;
                }

                else if ((int)currentSystemStatus > 70)
                {
                    return EnumSystemStatus.WaitingDP;
                }
            }

            // Needs bits 1 and 2 together: statusSIL 3 gives Pretreatment for any current status
            // above 65, while 1 or 2 alone does not.
            if ((statusSIL & 1) == 1 &&
                (statusSIL & 2) == 2 &&
                (int)currentSystemStatus > 65)
            {
                return EnumSystemStatus.Pretreatment;
            }

            // Bit 64 uses a threshold of 66 and bit 8 uses 67, so with both set on a status above
            // 67, Stopping is returned before Rinsing is reached.
            if ((statusSIL & 64) == 64 && (int)currentSystemStatus > 66)
            {
                return EnumSystemStatus.Stopping;
            }

            if ((statusSIL & 8) == 8 && (int)currentSystemStatus > 67)
            {
                return EnumSystemStatus.Rinsing;
            }

            // With none of the tested bits set, for example statusSIL 0, the status comes back
            // unchanged.
            return currentSystemStatus;
        }

        /// <summary>
        /// Lays the PDA state over a system status. Each PDA state has its own threshold, and the
        /// status is replaced only if its numeric value is above it; otherwise the break falls
        /// through to return the input unchanged.
        /// </summary>
        private static EnumSystemStatus AddPdaStatusInSystemStatus(int pdaStatus, EnumSystemStatus currentSystemStatus)
        {
            // Values that are not members of EnumPdaStatus leave the status as it is, so the
            // overlay has no effect until a defined PDA state has been stored.
            if (Enum.IsDefined(typeof(EnumPdaStatus), pdaStatus) == false)
            {
                return currentSystemStatus;
            }

            switch ((EnumPdaStatus)pdaStatus)
            {
                // NotConnected and Offline share one mapping to PdaNotConnected.
                case EnumPdaStatus.NotConnected:
                case EnumPdaStatus.Offline:
                    if ((int)currentSystemStatus > 6)
                        return EnumSystemStatus.PdaNotConnected;
                    break;
                // A PDA fatal error becomes the general Error status only above threshold 4, so
                // the lowest-numbered statuses are not replaced by it.
                case EnumPdaStatus.FatalError:
                    if ((int)currentSystemStatus > 4)
                        return EnumSystemStatus.Error;
                    break;
                case EnumPdaStatus.NotConnectCell:
                    if ((int)currentSystemStatus > 7)
                        return EnumSystemStatus.PdaNotConnectCell;
                    break;
                case EnumPdaStatus.NotRegisterCell:
                    if ((int)currentSystemStatus > 8)
                        return EnumSystemStatus.PdaNotRegisterCell;
                    break;
                case EnumPdaStatus.NotAdjustExposureTime:
                    if ((int)currentSystemStatus > 9)
                        return EnumSystemStatus.PdaNotAdjustExposureTime;
                    break;
                case EnumPdaStatus.NotCalibrateWavelength:
                    if ((int)currentSystemStatus > 10)
                        return EnumSystemStatus.PdaCalibrateWavelength;
                    break;
                case EnumPdaStatus.Error:
                    if ((int)currentSystemStatus > 11)
                        return EnumSystemStatus.PdaError;
                    break;
                case EnumPdaStatus.PerformingSystemCheck:
                    if ((int)currentSystemStatus > 71)
                        return EnumSystemStatus.PerformingSystemCheck;
                    break;
                case EnumPdaStatus.Standby:
                    if ((int)currentSystemStatus > 77)
                        return EnumSystemStatus.PdaStandby;
                    break;
                // Measuring and Running both map to Running, replacing any current status above
                // 37.
                case EnumPdaStatus.Measuring:
                case EnumPdaStatus.Running:
                    if ((int)currentSystemStatus > 37)
                        return EnumSystemStatus.Running;
                    break;
                case EnumPdaStatus.TurnOnOffLamp:
                    if ((int)currentSystemStatus > 53)
                        return EnumSystemStatus.PdaTurnOnOffLamp;
                    break;
                case EnumPdaStatus.WaitFlowCellThermostat:
                    if ((int)currentSystemStatus > 74)
                        return EnumSystemStatus.PdaWaitFlowCellThermostat;
                    break;
                // A ready PDA replaces only statuses above 78, so Ready here can override little
                // more than the highest-numbered states.
                case EnumPdaStatus.Ready:
                    if ((int)currentSystemStatus > 78)
                        return EnumSystemStatus.Ready;
                    break;
                // NotInitialized, and any defined member without its own case, returns the input
                // status directly.
                case EnumPdaStatus.NotInitialized:
                default:
                    return currentSystemStatus;
            }
            return currentSystemStatus;
        }
    }
}
