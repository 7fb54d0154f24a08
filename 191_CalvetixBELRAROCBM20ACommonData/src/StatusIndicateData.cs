/*
 * Holds the values a status display binds to (retention and analysis times, a combined system
 * status, autosampler and PDA codes, an error list, and activation and connection flags) and
 * raises PropertyChanged when they are set. The combined status is built in layers.
 * ConvertSystemControllerStatus turns raw controller bit words into one EnumSystemStatus through a
 * fixed priority order. The SystemStatus setter then folds in the stored autosampler and PDA codes
 * through AddAutosamplerStatusInSystemStatus and AddPdaStatusInSystemStatus. Setting
 * AutosamplerStatus or PdaStatus re-runs that merge on the current status, and every later status
 * write is merged with the last stored codes. Both merge helpers compare the enum's numeric value
 * against per-branch thresholds, so a status at or below a branch's threshold is kept.
 */
using System;
using System.ComponentModel;
using Calvetix.BELRARO.DataHelper;



namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>ステータス表示情報。</summary>
    public class StatusIndicateData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as NotInitialized, which IsConnect treats as not connected until a status is
        /// assigned.
        /// </summary>
        private EnumSystemStatus _systemStatus = EnumSystemStatus.NotInitialized;
        /// <summary>
        /// This -2 starts out as the stored PDA code and is passed to AddPdaStatusInSystemStatus on
        /// every SystemStatus write. Unless EnumPdaStatus defines -2, the IsDefined check there
        /// ignores it and leaves the status unchanged.
        /// </summary>
        private int _pdaStatus = -2;
        /// <summary>
        /// The constructor replaces this instance with null, so a new object starts with HasError
        /// false.
        /// </summary>
        private ErrorDetailData _errorCodeList = new ErrorDetailData();
        public event PropertyChangedEventHandler PropertyChanged;

        //--------イベント呼び出し関数（自クラスのみで使用する）----------
        /// <summary>プロパティ変更イベントメソッド。</summary>
        /// <param name="propertyName">プロパティ名。</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and the notification is skipped. This also
            // covers the property writes made inside the constructor.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>リテンションタイム格納変数。</summary>
        private Double _retentionTime;
        public Double _analysisTime;
        private int _autosamplerStatus;
        private Boolean _isActivateOn;
        /// <summary>
        /// Cache of the last connection state: the IsConnect getter overwrites it on each read, and
        /// the setter writes it before testing it.
        /// </summary>
        private Boolean _isConnect;

        /// <summary>リテンションタイム。</summary>
        public Double RetentionTime
        {
            get
            {
                return _retentionTime;
            }

            set
            {
                _retentionTime = value;
                this.NotifyPropertyChanged("RetentionTime");
            }
        }

        /// <summary>分析時間。</summary>
        public Double AnalysisTime
        {
            get
            {
                return _analysisTime;
            }

            set
            {
                _analysisTime = value;

                this.NotifyPropertyChanged("AnalysisTime");
            }
        }

        /// <summary>システムコントローラの状態。</summary>
        public EnumSystemStatus SystemStatus
        {
            get
            {
                return _systemStatus;
            }

            set
            {
                _systemStatus = value;
                // The autosampler code is merged first and the PDA code second, so a PDA override
                // replaces an autosampler override whenever its threshold allows. For example,
                // Transmitting from the autosampler becomes Running if the PDA reports Measuring
                // and Transmitting's value is above 33.
                _systemStatus = AddAutosamplerStatusInSystemStatus(this._autosamplerStatus, this._systemStatus);
                _systemStatus = AddPdaStatusInSystemStatus(this._pdaStatus, this._systemStatus);
                this.NotifyPropertyChanged("SystemStatus");
                // IsConnect is recomputed from SystemStatus on every read, so its listeners are told
                // here too.
                this.NotifyPropertyChanged("IsConnect");
            }
        }

        /// <summary>オートサンプラの状態。</summary>
        public int AutosamplerStatus
        {
            get
            {
                return _autosamplerStatus;
            }

            set
            {
                _autosamplerStatus = value;
                // This assigns through the SystemStatus property rather than the field. The value
                // merged here is merged again inside that setter together with the stored PDA
                // code, and the setter raises the change notifications.
                this.SystemStatus = AddAutosamplerStatusInSystemStatus(this._autosamplerStatus, this.SystemStatus);
            }
        }

        /// <summary>PDAの状態。</summary>
        public int PdaStatus
        {
            get
            {
                return _pdaStatus;
            }

            set
            {
                _pdaStatus = value;
                // As with AutosamplerStatus, this goes through the SystemStatus setter, so the
                // stored autosampler code is reapplied along with the new PDA code.
                this.SystemStatus = AddPdaStatusInSystemStatus(this._pdaStatus, this.SystemStatus);
            }
        }

        /// <summary>エラーコード一覧。</summary>
        public ErrorDetailData ErrorCodeList
        {
            get
            {
                return _errorCodeList;
            }

            set
            {
                _errorCodeList = value;
                // Only HasError is announced, because HasError is derived from this reference;
                // listeners bound to ErrorCodeList itself receive no notification.
                this.NotifyPropertyChanged("HasError");
            }
        }

        /// <summary>オンになっているかを示すフラグ[true（オン）]</summary>
        public Boolean IsActivateOn
        {
            get
            {
                return _isActivateOn;
            }

            set
            {
                _isActivateOn = value;
                this.NotifyPropertyChanged("IsActivateOn");
            }
        }

        /// <summary>エラー発生フラグ。</summary>
        public Boolean HasError
        {
            get
            {
                // Any non-null list counts as an error, including an instance that holds no
                // entries.
                return (ErrorCodeList != null);
            }
        }

        /// <summary>システムが未接続であれば、ｆａｌｓｅ。</summary>
        public Boolean IsConnect
        {
            get
            {
                Boolean retVal = false;

                // The comparison with 0 matches whichever EnumSystemStatus member has numeric
                // value zero, alongside Offline and NotInitialized.
                if (this.SystemStatus == 0
                    || this.SystemStatus == EnumSystemStatus.Offline
                    || this.SystemStatus == EnumSystemStatus.NotInitialized)
                {
                    retVal = false;
                }
                else
                {
                    retVal = true;
                }

                // The getter also writes the cached field, so reading IsConnect changes
                // _isConnect.
                _isConnect = retVal;
                return retVal;
            }

            set
            {
                _isConnect = value;

                if (_isConnect == false)
                {                                               // 未接続
                    // Goes through the SystemStatus setter, so the stored autosampler and PDA
                    // codes can still replace NotConnected with another status.
                    SystemStatus = EnumSystemStatus.NotConnected;         // ステータスを未接続とする
                    // Deactivation is forced on disconnect; reconnecting (value true) does not
                    // turn IsActivateOn back on.
                    IsActivateOn = false;
                }

                NotifyPropertyChanged("IsConnect");
            }
        }
        /// <summary>Defines the StatusIndicateData object.</summary>
        public StatusIndicateData()
        {
            //----------------------------------------------------------------------------------------------------------------//
            //                                      検査手順書：CBM_UTP_CommonData_03
            //                                      クラス名  ：StatusIndicateData
            //                                      処理名称  ：コンストラクタ
            //                                      再検査項目：－
            //----------------------------------------------------------------------------------------------------------------//

            //----------------------------------------------------------------------------------------------------------------//
            //     作業内容  初期値をセットする
            //----------------------------------------------------------------------------------------------------------------//
            this.RetentionTime = 0.0;
            this.AnalysisTime = 0.0;
            this.SystemStatus = EnumSystemStatus.NotInitialized;
            // Null here makes HasError false and raises a HasError notification.
            this.ErrorCodeList = null;
            return;
            //                                      コンストラクタ終了
            //----------------------------------------------------------------------------------------------------------------//
        }

        /// <summary>
        /// Maps raw controller words to a single status by testing flags in a fixed priority order
        /// and returning at the first match; later checks only run when every earlier one failed.
        /// The order is: controller error, then door, rack and changer conditions, then purges,
        /// then pause, hold and run, then pump purge and oven waits, then rack detection and
        /// start-signal waits, then autosampler treatment, then system check, then oven door,
        /// cooler and cell temperature. If nothing matches, the result is Ready. The integer
        /// arguments are cast straight to their flag enums without validation.
        /// </summary>
        public static EnumSystemStatus ConvertSystemControllerStatus(int cbmStatus1, int cbmStatus2, int cbmStatus3, int cbmStatus4, int cbmErrorStatus, int cbmNotReadyStatus, Calvetix.UniversalControl.Types.EDeviceRunStates runState, bool systemIsReadyForRun, EnumSystemCheckState systemCheckRunState, EnumAutoPurgeRunState autoPurgeRunState)
        {
            CBMStatus1 status1 = (CBMStatus1)cbmStatus1;
            CBMStatus2 status2 = (CBMStatus2)cbmStatus2;
            CBMStatus3 status3 = (CBMStatus3)cbmStatus3;
            CBMStatus4 status4 = (CBMStatus4)cbmStatus4;
            CBMErrorStatus errorStatus = (CBMErrorStatus)cbmErrorStatus;
            CBMNotReadyStatus notReadyStatus = (CBMNotReadyStatus)cbmNotReadyStatus;

            // Checked first, so LC_ERROR outranks every other flag. For example, LC_ERROR and
            // LC_RUN together yield Error.
            if ((status1 & CBMStatus1.LC_ERROR) == CBMStatus1.LC_ERROR)
            {
                return EnumSystemStatus.Error;
            }

            # region NotReadyStatus

            // Optical link loss comes from the error word and local mode from the not-ready word;
            // all other tests use the four status words.
            if ((errorStatus & CBMErrorStatus.OpticalLinkOff) == CBMErrorStatus.OpticalLinkOff)
            {
                return EnumSystemStatus.OpticalLinkOff;
            }

            if ((notReadyStatus & CBMNotReadyStatus.LocalMode) == CBMNotReadyStatus.LocalMode)
            {
                return EnumSystemStatus.LocalMode;
            }

            if ((status3 & CBMStatus3.STACK_OPEN) == CBMStatus3.STACK_OPEN)
            {
                return EnumSystemStatus.StackOpen;
            }

            if ((status3 & CBMStatus3.SAFTY_LOCK) == CBMStatus3.SAFTY_LOCK)
            {
                return EnumSystemStatus.SILDoorOpen_SafetyLock;
            }

            if ((status3 & CBMStatus3.SILDOOR_OPEN) == CBMStatus3.SILDOOR_OPEN)
            {
                return EnumSystemStatus.SILDoorOpen;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_L) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_L)
            {
                return EnumSystemStatus.NoRack_RackPlateL;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_M) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_M)
            {
                return EnumSystemStatus.NoRack_RackPlateM;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_R) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_R)
            {
                return EnumSystemStatus.NoRack_RackPlateR;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL) == CBMStatus3.ST3_MON_SIL_RACK_OPEN_CTRL)
            {
                return EnumSystemStatus.NoRack_CtlRack;
            }

            if ((status4 & CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL) == CBMStatus4.ST4_MON_SIL_DOOR_OPEN_CTRL)
            {
                return EnumSystemStatus.SILDoorOpen_CtrlRack;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL) == CBMStatus3.ST3_MON_SIL_DOOR_OPEN_FPANEL)
            {
                return EnumSystemStatus.SILDoorOpen_FrontPanel;
            }

            if ((status3 & CBMStatus3.CHANGING_RACK) == CBMStatus3.CHANGING_RACK)
            {
                return EnumSystemStatus.ChangingRack;
            }

            if ((status3 & CBMStatus3.INIT_CHANGER) == CBMStatus3.INIT_CHANGER)
            {
                return EnumSystemStatus.InitializingChanger;
            }

            if ((status4 & CBMStatus4.ST4_MON_SIL_Z_HOME) == CBMStatus4.ST4_MON_SIL_Z_HOME)
            {
                return EnumSystemStatus.SILNeedleZHome;
            }

            if ((status3 & CBMStatus3.WAIT_SIL) == CBMStatus3.WAIT_SIL)
            {
                return EnumSystemStatus.WaitSIL;
            }

            #endregion

            // The R0 purge is split by a second bit. R0 together with the INJ bit yields
            // PurgeMeasuringLineWithR0, and R0 without it yields PurgeRinsePortWithR0. R1 and R2
            // are tested only when the R0 bit is clear.
            if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_R0) == CBMStatus2.LC_ST2_B_IPURGING_R0)
            {
                if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_INJ) == CBMStatus2.LC_ST2_B_IPURGING_INJ)
                {
                    return EnumSystemStatus.PurgeMeasuringLineWithR0;
                }
                else
                {
                    return EnumSystemStatus.PurgeRinsePortWithR0;
                }
            }

            if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_R1) == CBMStatus2.LC_ST2_B_IPURGING_R1)
            {
                return EnumSystemStatus.PurgeRinsePortWithR1;
            }

            if ((status2 & CBMStatus2.LC_ST2_B_IPURGING_R2) == CBMStatus2.LC_ST2_B_IPURGING_R2)
            {
                return EnumSystemStatus.PurgeRinsePortWithR2;
            }

            if ((status1 & CBMStatus1.LC_PURGE) == CBMStatus1.LC_PURGE)
            {
                return EnumSystemStatus.Purge;
            }

            if ((status1 & CBMStatus1.LC_WAITSUPP) == CBMStatus1.LC_WAITSUPP)
            {
                return EnumSystemStatus.WaitSuppressor;
            }

            if ((status1 & CBMStatus1.LC_PAUSE) == CBMStatus1.LC_PAUSE)
            {
                return EnumSystemStatus.Pause;
            }

            if ((status1 & CBMStatus1.LC_HOLD) == CBMStatus1.LC_HOLD)
            {
                return EnumSystemStatus.Hold;
            }

            // The run bit is qualified by systemIsReadyForRun. For example, LC_RUN with no higher
            // flag and systemIsReadyForRun false yields PerformingTimeProgram; with it true, the
            // result is Running.
            if ((status1 & CBMStatus1.LC_RUN) == CBMStatus1.LC_RUN)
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

            # region NotReady - 2
            if ((status2 & CBMStatus2.LC_PUMP_PURGE_A) == CBMStatus2.LC_PUMP_PURGE_A)
            {
                return EnumSystemStatus.PumpPurgeA;
            }

            if ((status2 & CBMStatus2.LC_PUMP_PURGE_B) == CBMStatus2.LC_PUMP_PURGE_B)
            {
                return EnumSystemStatus.PumpPurgeB;
            }

            if ((status2 & CBMStatus2.LC_PUMP_PURGE_C) == CBMStatus2.LC_PUMP_PURGE_C)
            {
                return EnumSystemStatus.PumpPurgeC;
            }

            if ((status2 & CBMStatus2.LC_PUMP_PURGE_D) == CBMStatus2.LC_PUMP_PURGE_D)
            {
                return EnumSystemStatus.PumpPurgeD;
            }

            if ((status3 & CBMStatus3.INIT_CONC_REPLACEMENT) == CBMStatus3.INIT_CONC_REPLACEMENT)
            {
                return EnumSystemStatus.InitConcFlow;
            }

            // LC_WAITCTO here outranks the per-oven A–D waits below, while LC_CTONOTREADY, which
            // also yields WaitOven, ranks after them.
            if ((status1 & CBMStatus1.LC_WAITCTO) == CBMStatus1.LC_WAITCTO)
            {
                return EnumSystemStatus.WaitOven;
            }
            # endregion

            if ((status2 & CBMStatus2.LC_CTO_A_NOT_READY) == CBMStatus2.LC_CTO_A_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenA;
            }

            if ((status2 & CBMStatus2.LC_CTO_B_NOT_READY) == CBMStatus2.LC_CTO_B_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenB;
            }

            if ((status2 & CBMStatus2.LC_CTO_C_NOT_READY) == CBMStatus2.LC_CTO_C_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenC;
            }

            if ((status2 & CBMStatus2.LC_CTO_D_NOT_READY) == CBMStatus2.LC_CTO_D_NOT_READY)
            {
                return EnumSystemStatus.WaitOvenD;
            }

            if ((status1 & CBMStatus1.LC_CTONOTREADY) == CBMStatus1.LC_CTONOTREADY)
            {
                return EnumSystemStatus.WaitOven;
            }

            if ((status3 & CBMStatus3.CHECKING_RACK) == CBMStatus3.CHECKING_RACK)
            {
                return EnumSystemStatus.DetectingRack;
            }

            // Two separate conditions both produce WaitingForStartSignal: the inject-ready bit, or
            // either of the two wait bits on the next test.
            if ((status2 & CBMStatus2.LC_INJECT_READY) == CBMStatus2.LC_INJECT_READY)
            {
                return EnumSystemStatus.WaitingForStartSignal;
            }

            if ((status1 & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC || (status2 & CBMStatus2.LC_WAIT_INJIN) == CBMStatus2.LC_WAIT_INJIN)
            {
                return EnumSystemStatus.WaitingForStartSignal;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_POSTTREAT) == CBMStatus3.ST3_MON_SIL_POSTTREAT)
            {
                return EnumSystemStatus.Posttreatment;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_PRETREAT) == CBMStatus3.ST3_MON_SIL_PRETREAT)
            {
                return EnumSystemStatus.Pretreatment;
            }

            if ((status3 & CBMStatus3.ST3_MON_SIL_STOP) == CBMStatus3.ST3_MON_SIL_STOP)
            {
                return EnumSystemStatus.Stopping;
            }

            if ((status1 & CBMStatus1.LC_WAITPAC) == CBMStatus1.LC_WAITPAC)
            {
                return EnumSystemStatus.WaitingDP;
            }

            // The system-check run state is consulted only after every bit test above has failed,
            // so any flagged condition outranks a running system check.
            if (systemCheckRunState == EnumSystemCheckState.Running
                || systemCheckRunState == EnumSystemCheckState.Stopping)
            {
                return EnumSystemStatus.PerformingSystemCheck;
            }

            #region Ready - 2
            // Tests all four oven-door bits at once; any one of them set (a non-zero AND result)
            // yields OvenDoorOpen.
            if ((status4
                 & (CBMStatus4.OvenDoorOpenA | CBMStatus4.OvenDoorOpenB | CBMStatus4.OvenDoorOpenC |
                    CBMStatus4.OvenDoorOpenD)) != 0)
            {
                return EnumSystemStatus.OvenDoorOpen;
            }

            if ((status4 & CBMStatus4.SampleCoolerNotReady) == CBMStatus4.SampleCoolerNotReady)
            {
                return EnumSystemStatus.WaitSampleCooler;
            }

            // Either detector's cell-temperature bit is enough to yield WaitFlowCellThermostat.
            if (
                (status4 & (CBMStatus4.DetACellTempNotReady | CBMStatus4.DetBCellTempNotReady)) != 0)
            {
                return EnumSystemStatus.WaitFlowCellThermostat;
            }
            #endregion

            return EnumSystemStatus.Ready;
        }

        /// <summary>
        /// Overlays autosampler bits on a status. Each branch replaces the status only when the
        /// status's numeric value exceeds that branch's threshold, so lower-numbered statuses keep
        /// priority. Branches are tested in order, and the first one that returns decides the
        /// result.
        /// </summary>
        public static EnumSystemStatus AddAutosamplerStatusInSystemStatus(int statusSIL, EnumSystemStatus currentSystemStatus)
        {
            // For example, statusSIL 4 with a current status of value 50 yields Transmitting,
            // while the same bit with a status of value 47 or below falls through to the next
            // tests.
            if ((statusSIL & 4) == 4
                && (int)currentSystemStatus > 47)
            {
                return EnumSystemStatus.Transmitting;
            }

            // While waiting for a start signal, bit 1 set keeps WaitingForStartSignal unchanged
            // before any later test can replace it. With bit 1 clear, WaitingDP is returned only
            // if WaitingForStartSignal's own value exceeds 55; otherwise the later tests run.
            if (currentSystemStatus == EnumSystemStatus.WaitingForStartSignal)
            {
                if ((statusSIL & 1) == 1)
                {
                    return currentSystemStatus;
                }

                if ((int)currentSystemStatus > 55)
                {
                    return EnumSystemStatus.WaitingDP;
                }
            }

            // Both bit 1 and bit 2 must be set (statusSIL 3 or more with those bits) for
            // Pretreatment, and the current status value must be above 50.
            if ((statusSIL & 1) == 1
                && (statusSIL & 2) == 2
                && (int)currentSystemStatus > 50)
            {
                return EnumSystemStatus.Pretreatment;
            }

            if ((statusSIL & 64) == 64
                && (int)currentSystemStatus > 51)
            {
                return EnumSystemStatus.Stopping;
            }

            if ((statusSIL & 8) == 8
                && (int)currentSystemStatus > 52)
            {
                return EnumSystemStatus.Rinsing;
            }

            // With no qualifying bit, or a status at or below every threshold, the input status is
            // returned unchanged. With statusSIL 0, for example, nothing changes.
            return currentSystemStatus;
        }

        /// <summary>
        /// Overlays a PDA code on a status using the same threshold rule: each PDA state replaces
        /// the status only when the current numeric value exceeds that state's own threshold.
        /// </summary>
        private static EnumSystemStatus AddPdaStatusInSystemStatus(int pdaStatus, EnumSystemStatus currentSystemStatus)
        {
            {
                // Codes outside EnumPdaStatus are ignored rather than cast, so unknown values
                // leave the status as it is.
                if (!Enum.IsDefined(typeof(EnumPdaStatus), pdaStatus))
                {
                    return currentSystemStatus;
                }
            }

            switch ((EnumPdaStatus)pdaStatus)
            {
                // Offline and NotConnected share one outcome. For example, a current status of
                // value 10 becomes PdaNotConnected, while value 2 is kept.
                case EnumPdaStatus.Offline:
                case EnumPdaStatus.NotConnected:
                    if ((int)currentSystemStatus > 2)
                    {
                        return EnumSystemStatus.PdaNotConnected;
                    }

                    break;
                // FatalError has the lowest threshold of the switch, so it replaces any status
                // whose value is above 1 with Error.
                case EnumPdaStatus.FatalError:
                    if ((int)currentSystemStatus > 1)
                    {
                        return EnumSystemStatus.Error;
                    }

                    break;
                case EnumPdaStatus.NotConnectCell:
                    if ((int)currentSystemStatus > 3)
                    {
                        return EnumSystemStatus.PdaNotConnectCell;
                    }

                    break;
                case EnumPdaStatus.NotRegisterCell:
                    if ((int)currentSystemStatus > 4)
                    {
                        return EnumSystemStatus.PdaNotRegisterCell;
                    }

                    break;
                case EnumPdaStatus.NotAdjustExposureTime:
                    if ((int)currentSystemStatus > 5)
                    {
                        return EnumSystemStatus.PdaNotAdjustExposureTime;
                    }

                    break;
                case EnumPdaStatus.NotCalibrateWavelength:
                    if ((int)currentSystemStatus > 6)
                    {
                        return EnumSystemStatus.PdaCalibrateWavelength;
                    }

                    break;
                case EnumPdaStatus.Error:
                    if ((int)currentSystemStatus > 7)
                    {
                        return EnumSystemStatus.PdaError;
                    }

                    break;
                case EnumPdaStatus.PerformingSystemCheck:
                    if ((int)currentSystemStatus > 56)
                    {
                        return EnumSystemStatus.PerformingSystemCheck;
                    }

                    break;
                case EnumPdaStatus.Standby:
                    if ((int)currentSystemStatus > 61)
                    {
                        return EnumSystemStatus.PdaStandby;
                    }

                    break;
                case EnumPdaStatus.TurnOnOffLamp:
                    if ((int)currentSystemStatus > 39)
                    {
                        return EnumSystemStatus.PdaTurnOnOffLamp;
                    }

                    break;
                // Measuring and Running both map to the system's Running status, but only over
                // statuses whose value is above 33.
                case EnumPdaStatus.Measuring:
                case EnumPdaStatus.Running:
                    if ((int)currentSystemStatus > 33)
                    {
                        return EnumSystemStatus.Running;
                    }

                    break;
                case EnumPdaStatus.WaitFlowCellThermostat:
                    if ((int)currentSystemStatus > 59)
                    {
                        return EnumSystemStatus.PdaWaitFlowCellThermostat;
                    }

                    break;
                case EnumPdaStatus.Ready:
                    if ((int)currentSystemStatus > 62)
                    {
                        return EnumSystemStatus.Ready;
                    }

                    break;
                // NotInitialized, and any defined code without its own case, leave the status
                // unchanged.
                case EnumPdaStatus.NotInitialized:
                default:
                    break;
            }

            return currentSystemStatus;
        }
    } // クラス StatusIndicateData の終了
} // 名前空間 のの終了
