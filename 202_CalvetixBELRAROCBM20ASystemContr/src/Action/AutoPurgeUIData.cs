/*
 * Holds the display state of an auto purge screen as bindable properties, and raises
 * PropertyChanged only when a value actually changes. Callers feed it in three phases.
 * SetConfigData records the pump mode and the pump and sampler models, and decides which groups
 * and rows are visible. SetMethodData fills in names, times and flows, and SetStatusData and
 * SetReadyState refresh progress text and button states. The method and status mapping read values
 * stored by earlier calls, so SetConfigData should run before SetMethodData. A latch carries the
 * skip-button state from one status update to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    /// <summary>
    /// オートパージUI情報クラス
    /// </summary>
    public class AutoPurgeUIData : INotifyPropertyChanged
    {
        #region メンバー

        /// <summary>
        /// Remaining-time text shown to the user; SetStatusData writes it with one decimal place,
        /// and the constructor seeds it as "0.0" in the same format.
        /// </summary>
        private string _remainTime;
        /// <summary>
        /// Progress bar value, copied as is from the status Progress field with no clamping, so the
        /// bar control's own range limits apply.
        /// </summary>
        private int _remainProgressBar;
        /// <summary>
        /// Derived value: SetStatusData and SetReadyState both recompute it as ReadyState
        /// &amp;&amp; !AutoPurgeRunState, so setting it directly is overwritten by the next of
        /// those calls.
        /// </summary>
        private bool _runButtonEnable;
        private bool _cancelAllButtonEnable;

        // ポンプ
        private bool _pumpGroupBoxVisible;
        /// <summary>
        /// The four pump rows First..Fourth correspond to LineStatus/LineProgress indices 0–3 in
        /// status data and to PurgeLine/PurgeTime entries 0–3 in method data.
        /// </summary>
        private bool _pumpFirstLineVisible;
        private string _pumpFirstPurgeName;
        private string _pumpFirstPurgeTime;
        private string _pumpFirstPurgeProgress;
        private bool _pumpFirstCancelButtonEnable;
        private bool _pumpSecondLineVisible;
        private string _pumpSecondPurgeName;
        private string _pumpSecondPurgeTime;
        private string _pumpSecondPurgeProgress;
        private bool _pumpSecondCancelButtonEnable;
        private bool _pumpThirdLineVisible;
        private string _pumpThirdPurgeName;
        private string _pumpThirdPurgeTime;
        private string _pumpThirdPurgeProgress;
        private bool _pumpThirdCancelButtonEnable;
        private bool _pumpFourthLineVisible;
        private string _pumpFourthPurgeName;
        private string _pumpFourthPurgeTime;
        private string _pumpFourthPurgeProgress;
        private bool _pumpFourthCancelButtonEnable;

        // オートサンプラ
        private bool _autoSamplerGroupBoxEnable;
        /// <summary>
        /// Sampler "off" row: its progress and cancel state come from LineStatus/LineProgress index
        /// 4, and its time comes from SamplerPurgeTime[0].
        /// </summary>
        private bool _autoSamplerOffVisible;
        private string _autoSamplerOffPurgeTime;
        private string _autoSamplerOffProgress;
        private bool _autoSamplerOffCancelButtonEnable;

        /// <summary>
        /// Measuring row: its progress comes from SamplerStatus/SamplerProgress index 0, and its
        /// time shares SamplerPurgeTime[0] with the off row.
        /// </summary>
        private bool _autoSamplerOnMeasuringVisible;
        private string _autoSamplerOnMeasuringLineName;
        private string _autoSamplerOnMeasuringPurgeTime;
        private string _autoSamplerOnMeasuringProgress;

        // ボタン(オートサンプラ)
        private bool _autoSamplerButtonsGroupVisible;
        /// <summary>
        /// Both buttons follow sampler entries 0–3 in UpdateSkippeButton; the skip button can
        /// additionally be held off by the skip latch below.
        /// </summary>
        private bool _autoSamplerOnCancelButtonEnable;
        private bool _autoSamplerOnSkipButtonEnable;

        /// <summary>
        /// Skip latch. SkipButtonTriggered sets it, and UpdateSkippeButton clears it only once the
        /// first Purging sampler entry is a different index from _skippedLine; while it is set,
        /// status updates leave the skip button disabled.
        /// </summary>
        private bool _autoSamplerSkipTriggered;
        /// <summary>
        /// Index in SamplerStatus of the first Purging entry at the moment skip was pressed;
        /// SkipButtonTriggered only records it after checking that such an entry exists, so it is
        /// never -1 there.
        /// </summary>
        private int _skippedLine;

        /// <summary>
        /// Which sampler status entry feeds each rinse row depends on _samplerRinseType and
        /// _samplerRinsingPortSolution; the same mapping is used for times in
        /// SetAutoSamplerMethodData and for progress in SetAutoSamplerStatusData.
        /// </summary>
        private bool _autoSamplerOnRinse1Visible;
        private string _autoSamplerOnRinse1LabelName;
        private string _autoSamplerOnRinse1Name;
        private string _autoSamplerOnRinse1PurgeTime;
        private string _autoSamplerOnRinse1Progress;

        private bool _autoSamplerOnRinse2Visible;
        private string _autoSamplerOnRinse2Name;
        private string _autoSamplerOnRinse2PurgeTime;
        private string _autoSamplerOnRinse2Progress;

        private bool _autoSamplerOnRinse3Visible;
        private string _autoSamplerOnRinse3Name;
        private string _autoSamplerOnRinse3PurgeTime;
        private string _autoSamplerOnRinse3Progress;

        // 溶媒初期導入
        private bool _initConcGroupBoxVisible;
        /// <summary>
        /// Initial-concentration group: visibility comes from configuration, enablement from the
        /// method's InitConc flag, and progress from LineStatus/LineProgress index 5.
        /// </summary>
        private bool _initConcGroupBoxEnable;
        private string _initConcTime;
        private string _initConcProgress;
        private bool _initConcCancelButtonEnable;

        // ウォームアップ
        private bool _warmUpGroupBoxVisible;
        /// <summary>
        /// Warm-up group: wait time comes from method data, and progress and cancel state come from
        /// LineStatus/LineProgress index 6.
        /// </summary>
        private string _warmUpWaitTime;
        private string _warmUpProgress;
        private bool _warmUpCancelButtonEnable;

        /// <summary>
        /// The A..D letters in these field names are row slots 1..4 exposed as WarmUpPump1..4
        /// properties; they do not always show pumps A..D, for example in BGE mode row 2 shows pump
        /// C.
        /// </summary>
        private bool _warmUpPumpAVisible;
        private string _warmUpPumpAName;
        private string _warmUpPumpAFlow;

        private bool _warmUpPumpBVisible;
        private string _warmUpPumpBName;
        private string _warmUpPumpBFlow;

        private bool _warmUpPumpCVisible;
        private string _warmUpPumpCName;
        private string _warmUpPumpCFlow;

        private bool _warmUpPumpDVisible;
        private string _warmUpPumpDName;
        private string _warmUpPumpDFlow;

        // パージ後設定
        private bool _afterPurgeGroupVisible;
        /// <summary>
        /// The after-purge rows show localized "do/don't execute" text chosen from the method's
        /// boolean flags.
        /// </summary>
        private bool _ovenOnAfterPurgeVisible;
        private string _ovenOnAfterPurge;
        private bool _pumpOnAfterPurgeVisible;
        private string _pumpOnAfterPurge;

        /// <summary>
        /// Copied from method data in SetAutoSamplerMethodData; the value 2 selects the multi-rinse
        /// layout. Until SetMethodData runs it stays 0, so status updates use the single-rinse
        /// mapping.
        /// </summary>
        private int _samplerRinseType;
        /// <summary>
        /// Only consulted when _samplerRinseType is 2; the values 0, 1 and 2 pick the rinse row
        /// layout, and any other value leaves the rinse rows untouched.
        /// </summary>
        private int _samplerRinsingPortSolution;
        #endregion

        #region プロパティ
        /// <summary>
        /// Plain auto property with no change notification; it affects the screen only through
        /// RunButtonEnable, which SetReadyState and SetStatusData recompute from it.
        /// </summary>
        public bool ReadyState { get; set; }
        /// <summary>
        /// Set on every SetStatusData call, true only when RunState is Run; like ReadyState it
        /// raises no notification itself.
        /// </summary>
        public bool AutoPurgeRunState { get; set; }

        /// <summary>
        /// Stored by SetConfigData before its helpers run, because pump row visibility,
        /// initial-concentration visibility, warm-up names and warm-up flows all branch on it.
        /// </summary>
        public PumpMode PumpOperationMode { get; set; }

        /// <summary>
        /// Pump models are used only to choose the decimal places of warm-up flow text through
        /// GetFlowFormat in SetWarmUpMethodData.
        /// </summary>
        public EnumPumpType PumpA_Model { get; set; }
        public EnumPumpType PumpB_Model { get; set; }
        public EnumPumpType PumpC_Model { get; set; }
        public EnumPumpType PumpD_Model { get; set; }

        /// <summary>
        /// Stored in SetAutoSamplerConfigData and read again in SetAutoSamplerMethodData to decide
        /// rinse row visibility; it starts as Unknown, which hides every sampler row.
        /// </summary>
        public EnumSamplerType SamplerType { get; set; }

        /// <summary>
        /// [実行]ボタンの有効設定
        /// </summary>
        public bool RunButtonEnable
        {
            get { return this._runButtonEnable; }
            set
            {
                // Every setter in this class follows this pattern: the comparison suppresses
                // PropertyChanged when the value is unchanged. For strings the != operator
                // compares contents, so assigning equal text raises nothing.
                if (value != this._runButtonEnable)
                {
                    this._runButtonEnable = value;
                    // The literal passed here must match the public property name exactly, or
                    // bound controls will not refresh; renaming a property means changing this
                    // string too.
                    NotifyPropertyChanged("RunButtonEnable");
                }
            }
        }

        /// <summary>
        /// [全キャンセル]ボタンの有効設定
        /// </summary>
        public bool CancelAllButtonEnable
        {
            get { return this._cancelAllButtonEnable; }
            set
            {
                if (value != this._cancelAllButtonEnable)
                {
                    this._cancelAllButtonEnable = value;
                    NotifyPropertyChanged("CancelAllButtonEnable");
                }
            }
        }

        /// <summary>
        /// プログレスバーの値設定
        /// </summary>
        public int RemainProgressBarValue
        {
            get { return this._remainProgressBar; }
            set
            {
                // Status progress is forwarded without scaling or range checks.
                if (value != this._remainProgressBar)
                {
                    this._remainProgressBar = value;
                    NotifyPropertyChanged("RemainProgressBarValue");
                }
            }
        }

        /// <summary>
        /// 残り時間(分)
        /// </summary>
        public string RemainTime
        {
            get { return this._remainTime; }
            set
            {
                // Rewritten on each status update, but the event fires only when the formatted
                // text differs, for example when 12.34 and 12.31 both give "12.3" only the first
                // raises it.
                if (value != this._remainTime)
                {
                    this._remainTime = value;
                    NotifyPropertyChanged("RemainTime");
                }
            }
        }

        // ===============================================================

        // ポンプ

        /// <summary>
        /// ポンプGroupBox
        /// </summary>
        public bool PumpGroupBoxVisible
        {
            // Set from configuration: visible only when the instrument reports both a pump and
            // direct-injection autosampler attributes.
            get { return this._pumpGroupBoxVisible; }
            set
            {
                if (value != this._pumpGroupBoxVisible)
                {
                    this._pumpGroupBoxVisible = value;
                    NotifyPropertyChanged("PumpGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// ポンプパージ名1
        /// </summary>
        public string PumpFirstPurgeName
        {
            get { return this._pumpFirstPurgeName; }
            set
            {
                if (value != this._pumpFirstPurgeName)
                {
                    this._pumpFirstPurgeName = value;
                    NotifyPropertyChanged("PumpFirstPurgeName");
                }
            }
        }

        /// <summary>
        /// ポンプパージ時間1
        /// </summary>
        public string PumpFirstPurgeTime
        {
            get { return this._pumpFirstPurgeTime; }
            set
            {
                if (value != this._pumpFirstPurgeTime)
                {
                    this._pumpFirstPurgeTime = value;
                    NotifyPropertyChanged("PumpFirstPurgeTime");
                }
            }
        }

        /// <summary>
        /// ポンプ進捗状況1
        /// </summary>
        public string PumpFirstPurgeProgress
        {
            get { return this._pumpFirstPurgeProgress; }
            set
            {
                if (value != this._pumpFirstPurgeProgress)
                {
                    this._pumpFirstPurgeProgress = value;
                    NotifyPropertyChanged("PumpFirstPurgeProgress");
                }
            }
        }

        /// <summary>
        /// ポンプパージキャンセルボタン有効設定1
        /// </summary>
        public bool PumpFirstCancelButtonEnable
        {
            get { return this._pumpFirstCancelButtonEnable; }
            set
            {
                if (value != this._pumpFirstCancelButtonEnable)
                {
                    this._pumpFirstCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpFirstCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// タイトル/ラベルの表示設定1
        /// </summary>
        public bool PumpFirstLineVisible
        {
            // SetPumpConfigData always sets this to true; only the second to fourth rows depend on
            // the pump mode.
            get { return this._pumpFirstLineVisible; }
            set
            {
                if (value != this._pumpFirstLineVisible)
                {
                    this._pumpFirstLineVisible = value;
                    NotifyPropertyChanged("PumpFirstLineVisible");
                }
            }
        }

        /// <summary>
        /// ポンプパージ名2
        /// </summary>
        public string PumpSecondPurgeName
        {
            get { return this._pumpSecondPurgeName; }
            set
            {
                if (value != this._pumpSecondPurgeName)
                {
                    this._pumpSecondPurgeName = value;
                    NotifyPropertyChanged("PumpSecondPurgeName");
                }
            }
        }

        /// <summary>
        /// ポンプパージ時間2
        /// </summary>
        public string PumpSecondPurgeTime
        {
            get { return this._pumpSecondPurgeTime; }
            set
            {
                if (value != this._pumpSecondPurgeTime)
                {
                    this._pumpSecondPurgeTime = value;
                    NotifyPropertyChanged("PumpSecondPurgeTime");
                }
            }
        }

        /// <summary>
        /// ポンプ進捗状況2
        /// </summary>
        public string PumpSecondPurgeProgress
        {
            get { return this._pumpSecondPurgeProgress; }
            set
            {
                if (value != this._pumpSecondPurgeProgress)
                {
                    this._pumpSecondPurgeProgress = value;
                    NotifyPropertyChanged("PumpSecondPurgeProgress");
                }
            }
        }

        /// <summary>
        /// ポンプパージキャンセルボタン有効設定2
        /// </summary>
        public bool PumpSecondCancelButtonEnable
        {
            get { return this._pumpSecondCancelButtonEnable; }
            set
            {
                if (value != this._pumpSecondCancelButtonEnable)
                {
                    this._pumpSecondCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpSecondCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// タイトル/ラベルの表示設定2
        /// </summary>
        public bool PumpSecondLineVisible
        {
            // Visible in every pump mode except ISO.
            get { return this._pumpSecondLineVisible; }
            set
            {
                if (value != this._pumpSecondLineVisible)
                {
                    this._pumpSecondLineVisible = value;
                    NotifyPropertyChanged("PumpSecondLineVisible");
                }
            }
        }

        /// <summary>
        /// ポンプパージ名3
        /// </summary>
        public string PumpThirdPurgeName
        {
            get { return this._pumpThirdPurgeName; }
            set
            {
                if (value != this._pumpThirdPurgeName)
                {
                    this._pumpThirdPurgeName = value;
                    NotifyPropertyChanged("PumpThirdPurgeName");
                }
            }
        }

        /// <summary>
        /// ポンプパージ時間3
        /// </summary>
        public string PumpThirdPurgeTime
        {
            get { return this._pumpThirdPurgeTime; }
            set
            {
                if (value != this._pumpThirdPurgeTime)
                {
                    this._pumpThirdPurgeTime = value;
                    NotifyPropertyChanged("PumpThirdPurgeTime");
                }
            }
        }

        /// <summary>
        /// ポンプ進捗状況3
        /// </summary>
        public string PumpThirdPurgeProgress
        {
            get { return this._pumpThirdPurgeProgress; }
            set
            {
                if (value != this._pumpThirdPurgeProgress)
                {
                    this._pumpThirdPurgeProgress = value;
                    NotifyPropertyChanged("PumpThirdPurgeProgress");
                }
            }
        }

        /// <summary>
        /// ポンプパージキャンセルボタン有効設定3
        /// </summary>
        public bool PumpThirdCancelButtonEnable
        {
            get { return this._pumpThirdCancelButtonEnable; }
            set
            {
                if (value != this._pumpThirdCancelButtonEnable)
                {
                    this._pumpThirdCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpThirdCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// タイトル/ラベルの表示設定3
        /// </summary>
        public bool PumpThirdLineVisible
        {
            // Visible only in TGE and LPGE modes.
            get { return this._pumpThirdLineVisible; }
            set
            {
                if (value != this._pumpThirdLineVisible)
                {
                    this._pumpThirdLineVisible = value;
                    NotifyPropertyChanged("PumpThirdLineVisible");
                }
            }
        }

        /// <summary>
        /// ポンプパージ名4
        /// </summary>
        public string PumpFourthPurgeName
        {
            get { return this._pumpFourthPurgeName; }
            set
            {
                if (value != this._pumpFourthPurgeName)
                {
                    this._pumpFourthPurgeName = value;
                    NotifyPropertyChanged("PumpFourthPurgeName");
                }
            }
        }

        /// <summary>
        /// ポンプパージ時間4
        /// </summary>
        public string PumpFourthPurgeTime
        {
            get { return this._pumpFourthPurgeTime; }
            set
            {
                if (value != this._pumpFourthPurgeTime)
                {
                    this._pumpFourthPurgeTime = value;
                    NotifyPropertyChanged("PumpFourthPurgeTime");
                }
            }
        }

        /// <summary>
        /// ポンプ進捗状況4
        /// </summary>
        public string PumpFourthPurgeProgress
        {
            get { return this._pumpFourthPurgeProgress; }
            set
            {
                if (value != this._pumpFourthPurgeProgress)
                {
                    this._pumpFourthPurgeProgress = value;
                    NotifyPropertyChanged("PumpFourthPurgeProgress");
                }
            }
        }

        /// <summary>
        /// ポンプパージキャンセルボタン有効設定4
        /// </summary>
        public bool PumpFourthCancelButtonEnable
        {
            get { return this._pumpFourthCancelButtonEnable; }
            set
            {
                if (value != this._pumpFourthCancelButtonEnable)
                {
                    this._pumpFourthCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpFourthCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// タイトル/ラベルの表示設定4
        /// </summary>
        public bool PumpFourthLineVisible
        {
            // Visible only in LPGE mode, so all four pump rows appear together only there.
            get { return this._pumpFourthLineVisible; }
            set
            {
                if (value != this._pumpFourthLineVisible)
                {
                    this._pumpFourthLineVisible = value;
                    NotifyPropertyChanged("PumpFourthLineVisible");
                }
            }
        }

        // オートサンプラ

        /// <summary>
        /// オートサンプラGroupBox
        /// </summary>
        public bool AutoSamplerGroupBoxEnable
        {
            // Controls enablement rather than visibility; it follows the method's PurgeSampler
            // flag, while individual row visibility follows the sampler model.
            get { return this._autoSamplerGroupBoxEnable; }
            set
            {
                if (value != this._autoSamplerGroupBoxEnable)
                {
                    this._autoSamplerGroupBoxEnable = value;
                    NotifyPropertyChanged("AutoSamplerGroupBoxEnable");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] OFF 時間
        /// </summary>
        public string AutoSamplerOffPurgeTime
        {
            // Formatted with "F1", for example 3 becomes "3.0", the same format as the measuring
            // and rinse times.
            get { return this._autoSamplerOffPurgeTime; }
            set
            {
                if (value != this._autoSamplerOffPurgeTime)
                {
                    this._autoSamplerOffPurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOffPurgeTime");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] OFF 進捗
        /// </summary>
        public string AutoSamplerOffProgress
        {
            get { return this._autoSamplerOffProgress; }
            set
            {
                if (value != this._autoSamplerOffProgress)
                {
                    this._autoSamplerOffProgress = value;
                    NotifyPropertyChanged("AutoSamplerOffProgress");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] OFF キャンセルボタン
        /// </summary>
        public bool AutoSamplerOffCancelButtonEnable
        {
            // True only while LineStatus[4] is Purging.
            get { return this._autoSamplerOffCancelButtonEnable; }
            set
            {
                if (value != this._autoSamplerOffCancelButtonEnable)
                {
                    this._autoSamplerOffCancelButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOffCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// 表示設定[AUTO SAMPLER] OFF
        /// </summary>
        public bool AutoSamplerOffVisible
        {
            get { return this._autoSamplerOffVisible; }
            set
            {
                if (value != this._autoSamplerOffVisible)
                {
                    this._autoSamplerOffVisible = value;
                    NotifyPropertyChanged("AutoSamplerOffVisible");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) ラインの名称
        /// </summary>
        public string AutoSamplerOnMeasuringLineName
        {
            // Every branch of SetAutoSamplerMethodData fills this with the RinseSolution resource
            // formatted with 0.
            get { return this._autoSamplerOnMeasuringLineName; }
            set
            {
                if (value != this._autoSamplerOnMeasuringLineName)
                {
                    this._autoSamplerOnMeasuringLineName = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringLineName");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) 時間
        /// </summary>
        public string AutoSamplerOnMeasuringPurgeTime
        {
            get { return this._autoSamplerOnMeasuringPurgeTime; }
            set
            {
                if (value != this._autoSamplerOnMeasuringPurgeTime)
                {
                    this._autoSamplerOnMeasuringPurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringPurgeTime");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) 進捗
        /// </summary>
        public string AutoSamplerOnMeasuringProgress
        {
            get { return this._autoSamplerOnMeasuringProgress; }
            set
            {
                if (value != this._autoSamplerOnMeasuringProgress)
                {
                    this._autoSamplerOnMeasuringProgress = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringProgress");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) 表示設定
        /// </summary>
        public bool AutoSamplerOnMeasuringVisible
        {
            get { return this._autoSamplerOnMeasuringVisible; }
            set
            {
                if (value != this._autoSamplerOnMeasuringVisible)
                {
                    this._autoSamplerOnMeasuringVisible = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringVisible");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) スキップ/キャンセルボタングループ表示設定
        /// </summary>
        public bool AutoSamplerButtonsGroupVisible
        {
            // Visible only for SIL20AC or SIL20A samplers, the same models that show the measuring
            // and rinse rows.
            get { return this._autoSamplerButtonsGroupVisible; }
            set
            {
                if (value != this._autoSamplerButtonsGroupVisible)
                {
                    this._autoSamplerButtonsGroupVisible = value;
                    NotifyPropertyChanged("AutoSamplerButtonsGroupVisible");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) キャンセルボタン
        /// </summary>
        public bool AutoSamplerOnCancelButtonEnable
        {
            // Recomputed on each status update as true while any of sampler entries 0–3 is
            // Purging.
            get { return this._autoSamplerOnCancelButtonEnable; }
            set
            {
                if (value != this._autoSamplerOnCancelButtonEnable)
                {
                    this._autoSamplerOnCancelButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOnCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) スキップボタン
        /// </summary>
        public bool AutoSamplerOnSkipButtonEnable
        {
            // Normally mirrors the cancel button, but after skip is pressed it stays false until
            // the purging entry moves to another index.
            get { return this._autoSamplerOnSkipButtonEnable; }
            set
            {
                if (value != this._autoSamplerOnSkipButtonEnable)
                {
                    this._autoSamplerOnSkipButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOnSkipButtonEnable");
                }
            }
        }

        /// <summary>
        /// Handles a press of the skip button using the same status object the screen was last
        /// showing. It records which sampler entry was purging and disables the button, so that
        /// later status updates keep the button off until a different entry is purging.
        /// </summary>
        public void SkipButtonTriggered(AutoPurgeStatus status)
        {
            // With no sampler entry purging there is nothing to skip, so the latch is not set and
            // the button is left as it is.
            if (!status.StatusData.SamplerStatus.Any(state => state == EnumAutoPurgeStatus.Purging))
                return;

            // FindIndex returns the first match, so if several entries are Purging only the lowest
            // index is remembered; for [not purging, Purging, …] the stored index is 1.
            _skippedLine = status.StatusData.SamplerStatus.ToList().FindIndex(state => state == EnumAutoPurgeStatus.Purging);
            _autoSamplerSkipTriggered = true;

            // Assigned through the property so bound controls receive the change at once, without
            // waiting for the next status update.
            AutoSamplerOnSkipButtonEnable = false;
        }

        /// <summary>
        /// 表示設定[AUTO SAMPLER] ON (Measuring) RINSE 1
        /// </summary>
        public bool AutoSamplerOnRinse1Visible
        {
            // Starts visible from configuration for SIL20AC/SIL20A, and SetAutoSamplerMethodData
            // recomputes it with the same rule in each handled layout.
            get { return this._autoSamplerOnRinse1Visible; }
            set
            {
                if (value != this._autoSamplerOnRinse1Visible)
                {
                    this._autoSamplerOnRinse1Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Visible");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 1 ラベル名
        /// </summary>
        public string AutoSamplerOnRinse1LabelName
        {
            // With rinse type 2 it holds the RinsePortNo resource formatted with 1; for other
            // types it holds the plain RinsePort resource.
            get { return this._autoSamplerOnRinse1LabelName; }
            set
            {
                if (value != this._autoSamplerOnRinse1LabelName)
                {
                    this._autoSamplerOnRinse1LabelName = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1LabelName");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 1 ラインの名称
        /// </summary>
        public string AutoSamplerOnRinse1Name
        {
            // Which solution number appears here depends on the layout: 1 for port solutions 0 and
            // 2, 2 for port solution 1, and 0 when the rinse type is not 2.
            get { return this._autoSamplerOnRinse1Name; }
            set
            {
                if (value != this._autoSamplerOnRinse1Name)
                {
                    this._autoSamplerOnRinse1Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Name");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 1 時間
        /// </summary>
        public string AutoSamplerOnRinse1PurgeTime
        {
            get { return this._autoSamplerOnRinse1PurgeTime; }
            set
            {
                if (value != this._autoSamplerOnRinse1PurgeTime)
                {
                    this._autoSamplerOnRinse1PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1PurgeTime");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 1 進捗
        /// </summary>
        public string AutoSamplerOnRinse1Progress
        {
            get { return this._autoSamplerOnRinse1Progress; }
            set
            {
                if (value != this._autoSamplerOnRinse1Progress)
                {
                    this._autoSamplerOnRinse1Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Progress");
                }
            }
        }

        /// <summary>
        /// 表示設定[AUTO SAMPLER] ON (Measuring) RINSE 2
        /// </summary>
        public bool AutoSamplerOnRinse2Visible
        {
            // Shown only with rinse type 2, and only for SIL20AC/SIL20A samplers.
            get { return this._autoSamplerOnRinse2Visible; }
            set
            {
                if (value != this._autoSamplerOnRinse2Visible)
                {
                    this._autoSamplerOnRinse2Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Visible");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 2 ラインの名称
        /// </summary>
        public string AutoSamplerOnRinse2Name
        {
            get { return this._autoSamplerOnRinse2Name; }
            set
            {
                if (value != this._autoSamplerOnRinse2Name)
                {
                    this._autoSamplerOnRinse2Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Name");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 2 時間
        /// </summary>
        public string AutoSamplerOnRinse2PurgeTime
        {
            get { return this._autoSamplerOnRinse2PurgeTime; }
            set
            {
                if (value != this._autoSamplerOnRinse2PurgeTime)
                {
                    this._autoSamplerOnRinse2PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2PurgeTime");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 2 進捗
        /// </summary>
        public string AutoSamplerOnRinse2Progress
        {
            get { return this._autoSamplerOnRinse2Progress; }
            set
            {
                if (value != this._autoSamplerOnRinse2Progress)
                {
                    this._autoSamplerOnRinse2Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Progress");
                }
            }
        }

        /// <summary>
        /// 表示設定[AUTO SAMPLER] ON (Measuring) RINSE 3
        /// </summary>
        public bool AutoSamplerOnRinse3Visible
        {
            // Shown only with rinse type 2 and port solution 0; the other layouts set it to false.
            get { return this._autoSamplerOnRinse3Visible; }
            set
            {
                if (value != this._autoSamplerOnRinse3Visible)
                {
                    this._autoSamplerOnRinse3Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Visible");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 3 ラインの名称
        /// </summary>
        public string AutoSamplerOnRinse3Name
        {
            get { return this._autoSamplerOnRinse3Name; }
            set
            {
                if (value != this._autoSamplerOnRinse3Name)
                {
                    this._autoSamplerOnRinse3Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Name");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 3 時間
        /// </summary>
        public string AutoSamplerOnRinse3PurgeTime
        {
            get { return this._autoSamplerOnRinse3PurgeTime; }
            set
            {
                if (value != this._autoSamplerOnRinse3PurgeTime)
                {
                    this._autoSamplerOnRinse3PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3PurgeTime");
                }
            }
        }

        /// <summary>
        /// [AUTO SAMPLER] ON (Measuring) RINSE 3 進捗
        /// </summary>
        public string AutoSamplerOnRinse3Progress
        {
            get { return this._autoSamplerOnRinse3Progress; }
            set
            {
                if (value != this._autoSamplerOnRinse3Progress)
                {
                    this._autoSamplerOnRinse3Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Progress");
                }
            }
        }

        // 溶媒初期導入

        /// <summary>
        /// 溶媒初期導入GroupBox
        /// </summary>
        public bool InitConcGroupBoxVisible
        {
            // Visibility comes from configuration and needs a pump, a non-ISO mode and direct
            // injection; enablement below comes from the method instead.
            get { return this._initConcGroupBoxVisible; }
            set
            {
                if (value != this._initConcGroupBoxVisible)
                {
                    this._initConcGroupBoxVisible = value;
                    NotifyPropertyChanged("InitConcGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// 溶媒初期導入GroupBox
        /// </summary>
        public bool InitConcGroupBoxEnable
        {
            // Follows the method's InitConc flag, so the group can be visible yet disabled when
            // the method does not use initial concentration.
            get { return this._initConcGroupBoxEnable; }
            set
            {
                if (value != this._initConcGroupBoxEnable)
                {
                    this._initConcGroupBoxEnable = value;
                    NotifyPropertyChanged("InitConcGroupBoxEnable");
                }
            }
        }

        /// <summary>
        /// [INITIAL CONCENTRATION]時間
        /// </summary>
        public string InitConcTime
        {
            // Plain ToString of the method's InitConcTime, with no fixed decimal format, unlike
            // the sampler times.
            get { return this._initConcTime; }
            set
            {
                if (value != this._initConcTime)
                {
                    this._initConcTime = value;
                    NotifyPropertyChanged("InitConcTime");
                }
            }
        }

        /// <summary>
        /// [INITIAL CONCENTRATION] 進捗
        /// </summary>
        public string InitConcProgress
        {
            get { return this._initConcProgress; }
            set
            {
                if (value != this._initConcProgress)
                {
                    this._initConcProgress = value;
                    NotifyPropertyChanged("InitConcProgress");
                }
            }
        }

        /// <summary>
        /// [INITIAL CONCENTRATION]キャンセルボタン
        /// </summary>
        public bool InitConcCancelButtonEnable
        {
            get { return this._initConcCancelButtonEnable; }
            set
            {
                if (value != this._initConcCancelButtonEnable)
                {
                    this._initConcCancelButtonEnable = value;
                    NotifyPropertyChanged("InitConcCancelButtonEnable");
                }
            }
        }

        // ウォームアップ

        /// <summary>
        /// ウォームアップGroupBox
        /// </summary>
        public bool WarmUpGroupBoxVisible
        {
            get { return this._warmUpGroupBoxVisible; }
            set
            {
                if (value != this._warmUpGroupBoxVisible)
                {
                    this._warmUpGroupBoxVisible = value;
                    NotifyPropertyChanged("WarmUpGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 時間
        /// </summary>
        public string WarmUpWaitTime
        {
            // Plain ToString of the method's WaitTime; SetWarmUpMethodData writes it before its
            // mode switch, so it updates even when the mode is not one the switch handles.
            get { return this._warmUpWaitTime; }
            set
            {
                if (value != this._warmUpWaitTime)
                {
                    this._warmUpWaitTime = value;
                    NotifyPropertyChanged("WarmUpWaitTime");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 進捗
        /// </summary>
        public string WarmUpProgress
        {
            get { return this._warmUpProgress; }
            set
            {
                if (value != this._warmUpProgress)
                {
                    this._warmUpProgress = value;
                    NotifyPropertyChanged("WarmUpProgress");
                }
            }
        }

        /// <summary>
        /// [WARM UP] キャンセルボタン
        /// </summary>
        public bool WarmUpCancelButtonEnable
        {
            get { return this._warmUpCancelButtonEnable; }
            set
            {
                if (value != this._warmUpCancelButtonEnable)
                {
                    this._warmUpCancelButtonEnable = value;
                    NotifyPropertyChanged("WarmUpCancelButtonEnable");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 名称1
        /// </summary>
        public string WarmUpPump1Name
        {
            // Row 1 of the warm-up list, stored in the "A" field; the event name uses the row
            // number, matching the property name.
            get { return this._warmUpPumpAName; }
            set
            {
                if (value != this._warmUpPumpAName)
                {
                    this._warmUpPumpAName = value;
                    NotifyPropertyChanged("WarmUpPump1Name");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 流速1
        /// </summary>
        public string WarmUpPump1Flow
        {
            // Text produced by SetWarmUpMethodData with three or four decimals, depending on the
            // model of the pump whose flow this row shows.
            get { return this._warmUpPumpAFlow; }
            set
            {
                if (value != this._warmUpPumpAFlow)
                {
                    this._warmUpPumpAFlow = value;
                    NotifyPropertyChanged("WarmUpPump1Flow");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 表示設定1
        /// </summary>
        public bool WarmUpPump1Visible
        {
            get { return this._warmUpPumpAVisible; }
            set
            {
                if (value != this._warmUpPumpAVisible)
                {
                    this._warmUpPumpAVisible = value;
                    NotifyPropertyChanged("WarmUpPump1Visible");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 名称2
        /// </summary>
        public string WarmUpPump2Name
        {
            get { return this._warmUpPumpBName; }
            set
            {
                if (value != this._warmUpPumpBName)
                {
                    this._warmUpPumpBName = value;
                    NotifyPropertyChanged("WarmUpPump2Name");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 流速2
        /// </summary>
        public string WarmUpPump2Flow
        {
            get { return this._warmUpPumpBFlow; }
            set
            {
                if (value != this._warmUpPumpBFlow)
                {
                    this._warmUpPumpBFlow = value;
                    NotifyPropertyChanged("WarmUpPump2Flow");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 表示設定2
        /// </summary>
        public bool WarmUpPump2Visible
        {
            get { return this._warmUpPumpBVisible; }
            set
            {
                if (value != this._warmUpPumpBVisible)
                {
                    this._warmUpPumpBVisible = value;
                    NotifyPropertyChanged("WarmUpPump2Visible");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 名称3
        /// </summary>
        public string WarmUpPump3Name
        {
            get { return this._warmUpPumpCName; }
            set
            {
                if (value != this._warmUpPumpCName)
                {
                    this._warmUpPumpCName = value;
                    NotifyPropertyChanged("WarmUpPump3Name");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 流速3
        /// </summary>
        public string WarmUpPump3Flow
        {
            get { return this._warmUpPumpCFlow; }
            set
            {
                if (value != this._warmUpPumpCFlow)
                {
                    this._warmUpPumpCFlow = value;
                    NotifyPropertyChanged("WarmUpPump3Flow");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 表示設定3
        /// </summary>
        public bool WarmUpPump3Visible
        {
            get { return this._warmUpPumpCVisible; }
            set
            {
                if (value != this._warmUpPumpCVisible)
                {
                    this._warmUpPumpCVisible = value;
                    NotifyPropertyChanged("WarmUpPump3Visible");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 名称4
        /// </summary>
        public string WarmUpPump4Name
        {
            get { return this._warmUpPumpDName; }
            set
            {
                if (value != this._warmUpPumpDName)
                {
                    this._warmUpPumpDName = value;
                    NotifyPropertyChanged("WarmUpPump4Name");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 流速4
        /// </summary>
        public string WarmUpPump4Flow
        {
            get { return this._warmUpPumpDFlow; }
            set
            {
                if (value != this._warmUpPumpDFlow)
                {
                    this._warmUpPumpDFlow = value;
                    NotifyPropertyChanged("WarmUpPump4Flow");
                }
            }
        }

        /// <summary>
        /// [WARM UP] 表示設定4
        /// </summary>
        public bool WarmUpPump4Visible
        {
            get { return this._warmUpPumpDVisible; }
            set
            {
                if (value != this._warmUpPumpDVisible)
                {
                    this._warmUpPumpDVisible = value;
                    NotifyPropertyChanged("WarmUpPump4Visible");
                }
            }
        }

        // パージ後設定

        /// <summary>
        /// パージ後設定GroupBox
        /// </summary>
        public bool AfterPurgeGroupVisible
        {
            // Visible when the instrument has an oven, a pump or both; each row's own visibility
            // then follows its own attribute.
            get { return this._afterPurgeGroupVisible; }
            set
            {
                if (value != this._afterPurgeGroupVisible)
                {
                    this._afterPurgeGroupVisible = value;
                    NotifyPropertyChanged("AfterPurgeGroupVisible");
                }
            }
        }

        /// <summary>
        /// [After Purge] 表示設定(オーブン)
        /// </summary>
        public bool OvenOnAfterPurgeVisible
        {
            get { return this._ovenOnAfterPurgeVisible; }
            set
            {
                if (value != this._ovenOnAfterPurgeVisible)
                {
                    this._ovenOnAfterPurgeVisible = value;
                    NotifyPropertyChanged("OvenOnAfterPurgeVisible");
                }
            }
        }

        /// <summary>
        /// [After Purge]オーブン
        /// </summary>
        public string OvenOnAfterPurge
        {
            get { return this._ovenOnAfterPurge; }
            set
            {
                if (value != this._ovenOnAfterPurge)
                {
                    this._ovenOnAfterPurge = value;
                    NotifyPropertyChanged("OvenOnAfterPurge");
                }
            }
        }

        /// <summary>
        /// [After Purge] 表示設定(ポンプ)
        /// </summary>
        public bool PumpOnAfterPurgeVisible
        {
            // Set only in SetAfterPurgeConfigData; the constructor does not assign it, so it keeps
            // the field default false until configuration arrives.
            get { return this._pumpOnAfterPurgeVisible; }
            set
            {
                if (value != this._pumpOnAfterPurgeVisible)
                {
                    this._pumpOnAfterPurgeVisible = value;
                    NotifyPropertyChanged("PumpOnAfterPurgeVisible");
                }
            }
        }

        /// <summary>
        /// [After Purge]ポンプ
        /// </summary>
        public string PumpOnAfterPurge
        {
            // Holds the localized DoExecute or DontExecute text, not a boolean, so the view shows
            // it directly.
            get { return this._pumpOnAfterPurge; }
            set
            {
                if (value != this._pumpOnAfterPurge)
                {
                    this._pumpOnAfterPurge = value;
                    NotifyPropertyChanged("PumpOnAfterPurge");
                }
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoPurgeUIData()
        {
            // No handler can be attached to PropertyChanged during construction, so these property
            // assignments raise nothing; setters given a value equal to the field default, such as
            // false or 0, do not even assign.
            this._samplerRinseType = 0;
            this._samplerRinsingPortSolution = 0;

            this.ReadyState = false;
            this.AutoPurgeRunState = false;
            this.PumpOperationMode = PumpMode.ISO;

            this.PumpA_Model = EnumPumpType.Unknown;
            this.PumpB_Model = EnumPumpType.Unknown;
            this.PumpC_Model = EnumPumpType.Unknown;
            this.PumpD_Model = EnumPumpType.Unknown;

            this.SamplerType = EnumSamplerType.Unknown;

            // The defaults use the same text formats the later updates produce: one decimal for
            // remaining and sampler times, integers for pump and warm-up times, four decimals for
            // flows.
            this.RemainTime = "0.0";
            this.RemainProgressBarValue = 0;

            // Both buttons start enabled even though ReadyState is false; the first SetReadyState
            // or SetStatusData call recomputes them.
            this.RunButtonEnable = true;
            this.CancelAllButtonEnable = true;

            // Pump
            this.PumpGroupBoxVisible = true;

            this.PumpFirstLineVisible = true;
            this.PumpFirstPurgeName = "";
            this.PumpFirstPurgeTime = "0";
            this.PumpFirstPurgeProgress = "";
            this.PumpFirstCancelButtonEnable = true;

            this.PumpSecondLineVisible = true;
            this.PumpSecondPurgeName = "";
            this.PumpSecondPurgeTime = "0";
            this.PumpSecondPurgeProgress = "";
            this.PumpSecondCancelButtonEnable = true;

            this.PumpThirdLineVisible = true;
            this.PumpThirdPurgeName = "";
            this.PumpThirdPurgeTime = "0";
            this.PumpThirdPurgeProgress = "";
            this.PumpThirdCancelButtonEnable = true;

            this.PumpFourthLineVisible = true;
            this.PumpFourthPurgeName = "";
            this.PumpFourthPurgeTime = "0";
            this.PumpFourthPurgeProgress = "";
            this.PumpFourthCancelButtonEnable = true;

            // AutoSampler
            this.AutoSamplerGroupBoxEnable = true;
            this.AutoSamplerOffVisible = true;
            this.AutoSamplerOffPurgeTime = "0.0";
            this.AutoSamplerOffProgress = "";
            this.AutoSamplerOffCancelButtonEnable = true;

            this.AutoSamplerOnMeasuringVisible = true;
            this.AutoSamplerOnMeasuringLineName = "";
            this.AutoSamplerOnMeasuringPurgeTime = "0.0";
            this.AutoSamplerOnMeasuringProgress = "";

            this.AutoSamplerButtonsGroupVisible = true;
            this.AutoSamplerOnCancelButtonEnable = true;
            this.AutoSamplerOnSkipButtonEnable = true;

            this.AutoSamplerOnRinse1Visible = true;
            // The constructor gives the first rinse label the multi-port form with port 1;
            // SetAutoSamplerMethodData later switches it to the plain form when the rinse type is
            // not 2.
            this.AutoSamplerOnRinse1LabelName = String.Format(Properties.Resources.AutoPurgeUI_RinsePortNo, 1);
            this.AutoSamplerOnRinse1Name = "";
            this.AutoSamplerOnRinse1PurgeTime = "0.0";
            this.AutoSamplerOnRinse1Progress = "";

            this.AutoSamplerOnRinse2Visible = true;
            this.AutoSamplerOnRinse2Name = "";
            this.AutoSamplerOnRinse2PurgeTime = "0.0";
            this.AutoSamplerOnRinse2Progress = "";

            this.AutoSamplerOnRinse3Visible = true;
            this.AutoSamplerOnRinse3Name = "";
            this.AutoSamplerOnRinse3PurgeTime = "0.0";
            this.AutoSamplerOnRinse3Progress = "";

            // InitConc
            this.InitConcGroupBoxVisible = true;
            this.InitConcGroupBoxEnable = true;
            this.InitConcTime = "0";
            this.InitConcProgress = "";
            this.InitConcCancelButtonEnable = true;

            // WarmUp
            this.WarmUpGroupBoxVisible = true;
            this.WarmUpWaitTime = "0";
            this.WarmUpProgress = "";
            this.WarmUpCancelButtonEnable = true;

            this.WarmUpPump1Visible = true;
            this.WarmUpPump1Name = "";
            // Four decimals here match the "{0:f4}" format GetFlowFormat picks for LC30AD pumps;
            // other models later show three.
            this.WarmUpPump1Flow = "0.0000";

            this.WarmUpPump2Visible = true;
            this.WarmUpPump2Name = "";
            this.WarmUpPump2Flow = "0.0000";

            this.WarmUpPump3Visible = true;
            this.WarmUpPump3Name = "";
            this.WarmUpPump3Flow = "0.0000";

            this.WarmUpPump4Visible = true;
            this.WarmUpPump4Name = "";
            this.WarmUpPump4Flow = "0.0000";

            // AfterPurge
            this.AfterPurgeGroupVisible = true;
            this.OvenOnAfterPurgeVisible = true;
            // Both after-purge rows start as "don't execute" until SetMethodData reads the method
            // flags.
            this.OvenOnAfterPurge = Properties.Resources.Message_DontExecute;
            this.PumpOnAfterPurge = Properties.Resources.Message_DontExecute;
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 装置構成情報を設定
        /// </summary>
        /// <param name="configData">装置構成情報</param>
        public void SetConfigData(ConfigData configData)
        {
            // ポンプ運転モード
            this.PumpOperationMode = configData.PumpOperationMode;

            // ポンプ機種
            this.PumpA_Model = configData.InstalledDevice.PumpA_Model;
            // The mode and all four pump models are stored before the helpers below, because those
            // helpers and the later SetWarmUpMethodData read them from these properties rather
            // than from configData.
            this.PumpB_Model = configData.InstalledDevice.PumpB_Model;
            this.PumpC_Model = configData.InstalledDevice.PumpC_Model;
            this.PumpD_Model = configData.InstalledDevice.PumpD_Model;

            // The helpers are independent of one another except that each reads PumpOperationMode;
            // SetAutoSamplerConfigData also stores SamplerType, which SetAutoSamplerMethodData
            // needs later.
            this.SetPumpConfigData(configData);
            this.SetAutoSamplerConfigData(configData);
            this.SetInitConcConfigData(configData);
            this.SetWarmUpConfigData(configData);
            this.SetAfterPurgeConfigData(configData);
        }

        /// <summary>
        /// オートパージステータス情報を設定
        /// </summary>
        /// <param name="status">オートパージステータス情報</param>
        public void SetStatusData(AutoPurgeStatus status)
        {
            // Any run state other than Run, including unknown values, is treated as not running.
            if (status.RunState == EnumAutoPurgeRunState.Run)
            {
                this.AutoPurgeRunState = true;
            }
            else
            {
                this.AutoPurgeRunState = false;
            }

            // 残り時間
            this.RemainTime = string.Format("{0:f1}", status.StatusData.RemainTime);

            // プログレスバーの値
            this.RemainProgressBarValue = status.StatusData.Progress;

            // ボタンの設定
            this.RunButtonEnable = (this.ReadyState && !this.AutoPurgeRunState);
            // With ReadyState true and not running, Run is enabled and Cancel All disabled; while
            // running, Run is disabled and Cancel All enabled whatever ReadyState says.
            this.CancelAllButtonEnable = this.AutoPurgeRunState;

            // These helpers index LineStatus/LineProgress up to 6 and
            // SamplerStatus/SamplerProgress up to 3, so shorter arrays throw
            // IndexOutOfRangeException partway through, leaving earlier rows updated.
            this.SetPumpStatusData(status.StatusData);
            this.SetAutoSamplerStatusData(status.StatusData);
            this.SetInitConcStatusData(status.StatusData);
            this.SetWarmUpStatusData(status.StatusData);
        }

        /// <summary>
        /// オートパージメソッド情報を設定
        /// </summary>
        /// <param name="method">オートパージメソッド情報</param>
        public void SetMethodData(AutoPurgeMethod method)
        {
            // The sampler helper stores the rinse type and port solution that later status updates
            // use to map progress, so status shown before the first SetMethodData call uses the
            // single-rinse mapping.
            this.SetPumpMethodData(method.MethodData);
            this.SetAutoSamplerMethodData(method.MethodData);
            this.SetInitConcMethodData(method.MethodData);
            this.SetWarmUpMethodData(method.MethodData);

            // パージ後設定
            this.OvenOnAfterPurge = (method.MethodData.OvenOnAfterPurge) ? Properties.Resources.Message_DoExecute : Properties.Resources.Message_DontExecute;
            // Each after-purge flag becomes localized text: true shows DoExecute, false shows
            // DontExecute.
            this.PumpOnAfterPurge = (method.MethodData.PumpOnAfterPurge) ? Properties.Resources.Message_DoExecute : Properties.Resources.Message_DontExecute;
        }

        /// <summary>
        /// 機能実行準備状態を設定
        /// </summary>
        /// <param name="isReady">機能実行準備状態</param>
        public void SetReadyState(bool isReady)
        {
            // Stores readiness and recomputes only the Run button; Cancel All depends on the run
            // state alone and is left to SetStatusData.
            this.ReadyState = isReady;

            // Same rule as in SetStatusData, so whichever of the two calls runs last decides the
            // Run button, using the other's most recently stored value.
            this.RunButtonEnable = (this.ReadyState && !this.AutoPurgeRunState);
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// Decides pump group and row visibility from configuration and the stored pump mode. The
        /// mode sets how many rows show: ISO shows 1, BGE and BGEx2 show 2, TGE shows 3 and LPGE
        /// shows 4.
        /// </summary>
        private void SetPumpConfigData(ConfigData configData)
        {
            // ポンプ
            this.PumpGroupBoxVisible = (configData.Attribute_ContainPump && configData.Attribute_AutosamplerIsDirectInjection);

            this.PumpFirstLineVisible = true;

            // Any mode other than ISO shows the second row, including modes the later checks do
            // not name.
            this.PumpSecondLineVisible = (this.PumpOperationMode != PumpMode.ISO);

            this.PumpThirdLineVisible = (this.PumpOperationMode == PumpMode.TGE || this.PumpOperationMode == PumpMode.LPGE);

            this.PumpFourthLineVisible = (this.PumpOperationMode == PumpMode.LPGE);
        }

        /// <summary>
        /// Stores the sampler model and sets row visibility from it alone. SIL30AC/SIL30ACMP show
        /// only the off row, and SIL20AC/SIL20A show the measuring, rinse and button rows. Any
        /// other model hides all of them.
        /// </summary>
        private void SetAutoSamplerConfigData(ConfigData configData)
        {
            this.SamplerType = configData.InstalledDevice.Sampler_Model;

            // オートサンプラ
            this.AutoSamplerOffVisible = (this.SamplerType == EnumSamplerType.SIL30AC || this.SamplerType == EnumSamplerType.SIL30ACMP);

            // The rinse rows set here may be narrowed again by SetAutoSamplerMethodData, which
            // hides rows the rinse layout does not use.
            this.AutoSamplerOnMeasuringVisible = (this.SamplerType == EnumSamplerType.SIL20AC || this.SamplerType == EnumSamplerType.SIL20A);

            this.AutoSamplerOnRinse1Visible = (this.SamplerType == EnumSamplerType.SIL20AC || this.SamplerType == EnumSamplerType.SIL20A);
            this.AutoSamplerOnRinse2Visible = (this.SamplerType == EnumSamplerType.SIL20AC || this.SamplerType == EnumSamplerType.SIL20A);
            this.AutoSamplerOnRinse3Visible = (this.SamplerType == EnumSamplerType.SIL20AC || this.SamplerType == EnumSamplerType.SIL20A);

            // ボタン(オートサンプラ)
            this.AutoSamplerButtonsGroupVisible = (this.SamplerType == EnumSamplerType.SIL20AC || this.SamplerType == EnumSamplerType.SIL20A);
        }

        /// <summary>
        /// All three conditions must hold; for example, an ISO instrument with a pump and direct
        /// injection still hides this group.
        /// </summary>
        private void SetInitConcConfigData(ConfigData configData)
        {
            // 溶媒初期導入
            this.InitConcGroupBoxVisible = (configData.Attribute_ContainPump && this.PumpOperationMode != PumpMode.ISO && configData.Attribute_AutosamplerIsDirectInjection);
        }

        /// <summary>
        /// Labels the warm-up flow rows and shows each row only if the pumps feeding it are
        /// installed. Names come from resource templates: the ISO template takes a pump number, and
        /// the gradient templates label a mixed row.
        /// </summary>
        private void SetWarmUpConfigData(ConfigData configData)
        {
            // ウォームアップ
            this.WarmUpGroupBoxVisible = (configData.Attribute_ContainPump && configData.Attribute_AutosamplerIsDirectInjection);

            bool isPumpAInstalled = configData.InstalledDevice.PumpA_Installed;
            bool isPumpBInstalled = configData.InstalledDevice.PumpB_Installed;
            bool isPumpCInstalled = configData.InstalledDevice.PumpC_Installed;
            bool isPumpDInstalled = configData.InstalledDevice.PumpD_Installed;

            // For a mode that no case handles, only the group visibility above changes; row names
            // and visibility keep their earlier values.
            switch (this.PumpOperationMode)
            {
                default:
                    return;

                // Each of the four rows stands for one pump, numbered 1 to 4 and shown only if
                // pumps A to D are installed.
                case PumpMode.ISO:      // イソクラティック
                    this.WarmUpPump1Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);
                    this.WarmUpPump2Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 2);
                    this.WarmUpPump3Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 3);
                    this.WarmUpPump4Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 4);

                    this.WarmUpPump1Visible = isPumpAInstalled;
                    this.WarmUpPump2Visible = isPumpBInstalled;
                    this.WarmUpPump3Visible = isPumpCInstalled;
                    this.WarmUpPump4Visible = isPumpDInstalled;
                    break;

                // Row 1 carries the LPG label and rows 2 to 4 are numbered 1 to 3, but visibility
                // still follows pumps A to D in order.
                case PumpMode.LPGE:
                    this.WarmUpPump1Name = Properties.Resources.AutoPurgeUI_PumpFlow_LPG;
                    this.WarmUpPump2Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);
                    this.WarmUpPump3Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 2);
                    this.WarmUpPump4Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 3);

                    this.WarmUpPump1Visible = isPumpAInstalled;
                    this.WarmUpPump2Visible = isPumpBInstalled;
                    this.WarmUpPump3Visible = isPumpCInstalled;
                    this.WarmUpPump4Visible = isPumpDInstalled;
                    break;

                // Row 1 represents pumps A and B together and shows only if both are installed;
                // rows 2 and 3 show pumps C and D as numbers 1 and 2, and row 4 is hidden with its
                // name unchanged.
                case PumpMode.BGE:    // C/Qグラジエント
                    this.WarmUpPump1Name = Properties.Resources.AutoPurgeUI_PumpFlow_BGE;
                    this.WarmUpPump2Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);
                    this.WarmUpPump3Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 2);

                    this.WarmUpPump1Visible = (isPumpAInstalled && isPumpBInstalled);
                    this.WarmUpPump2Visible = isPumpCInstalled;
                    this.WarmUpPump3Visible = isPumpDInstalled;
                    this.WarmUpPump4Visible = false;
                    break;

                // Row 1 needs pumps A, B and C installed; row 2 shows pump D as number 1, and rows
                // 3 and 4 are hidden.
                case PumpMode.TGE:      // 3液グラジエント
                    this.WarmUpPump1Name = Properties.Resources.AutoPurgeUI_PumpFlow_TGE;
                    this.WarmUpPump2Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_ISO, 1);

                    this.WarmUpPump1Visible = (isPumpAInstalled && isPumpBInstalled && isPumpCInstalled);
                    this.WarmUpPump2Visible = isPumpDInstalled;
                    this.WarmUpPump3Visible = false;
                    this.WarmUpPump4Visible = false;
                    break;

                // Two gradient pairs: row 1 needs A and B, row 2 needs C and D; the pair number is
                // formatted into the BGE2 template.
                case PumpMode.BGEx2:     // BGE二液グラジエント
                    this.WarmUpPump1Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_BGE2, 1);
                    this.WarmUpPump2Name = String.Format(Properties.Resources.AutoPurgeUI_PumpFlow_BGE2, 2);

                    this.WarmUpPump1Visible = (isPumpAInstalled && isPumpBInstalled);
                    this.WarmUpPump2Visible = (isPumpCInstalled && isPumpDInstalled);
                    this.WarmUpPump3Visible = false;
                    this.WarmUpPump4Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Only configuration attributes are used; the text of these rows comes from SetMethodData.
        /// </summary>
        private void SetAfterPurgeConfigData(ConfigData configData)
        {
            // パージ後設定
            this.AfterPurgeGroupVisible = (configData.Attribute_ContainOven || configData.Attribute_ContainPump);
            this.OvenOnAfterPurgeVisible = configData.Attribute_ContainOven;
            this.PumpOnAfterPurgeVisible = configData.Attribute_ContainPump;
        }

        /// <summary>
        /// Progress and cancel state for the four pump rows come from line entries 0–3, whatever
        /// the mode; rows hidden by configuration are still updated.
        /// </summary>
        private void SetPumpStatusData(AutoPurgeStatusData statusData)
        {
            this.PumpFirstPurgeProgress = GetProgressDisplay(statusData.LineProgress[0], statusData.LineStatus[0]);
            this.PumpSecondPurgeProgress = GetProgressDisplay(statusData.LineProgress[1], statusData.LineStatus[1]);
            this.PumpThirdPurgeProgress = GetProgressDisplay(statusData.LineProgress[2], statusData.LineStatus[2]);
            this.PumpFourthPurgeProgress = GetProgressDisplay(statusData.LineProgress[3], statusData.LineStatus[3]);

            // A cancel button is enabled only while its own line is Purging.
            this.PumpFirstCancelButtonEnable = (statusData.LineStatus[0] == EnumAutoPurgeStatus.Purging);
            this.PumpSecondCancelButtonEnable = (statusData.LineStatus[1] == EnumAutoPurgeStatus.Purging);
            this.PumpThirdCancelButtonEnable = (statusData.LineStatus[2] == EnumAutoPurgeStatus.Purging);
            this.PumpFourthCancelButtonEnable = (statusData.LineStatus[3] == EnumAutoPurgeStatus.Purging);
        }

        /// <summary>
        /// Updates the off row from line entry 4 and the measuring and rinse rows from sampler
        /// entries, then refreshes the sampler cancel and skip buttons.
        /// </summary>
        private void SetAutoSamplerStatusData(AutoPurgeStatusData statusData)
        {
            this.AutoSamplerOffProgress = GetProgressDisplay(statusData.LineProgress[4], statusData.LineStatus[4]);
            this.AutoSamplerOffCancelButtonEnable = (statusData.LineStatus[4] == EnumAutoPurgeStatus.Purging);

            // The measuring row always reads sampler entry 0, whatever the rinse layout.
            this.AutoSamplerOnMeasuringProgress = GetProgressDisplay(statusData.SamplerProgress[0], statusData.SamplerStatus[0]);

            // This uses the rinse layout stored by the last SetMethodData call, so progress lands
            // on the same rows whose times and names that call filled.
            if (_samplerRinseType == 2)
            {
                switch (_samplerRinsingPortSolution)
                {
                    case 0: // 識別子Aが1液希釈 識別子Bが2液希釈
                        this.AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[1], statusData.SamplerStatus[1]);
                        this.AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[2], statusData.SamplerStatus[2]);
                        this.AutoSamplerOnRinse3Progress = GetProgressDisplay(statusData.SamplerProgress[3], statusData.SamplerStatus[3]);
                        break;

                    // Rows are swapped here: row 1 reads entry 2 and row 2 reads entry 1, matching
                    // the swapped names and times set in SetAutoSamplerMethodData.
                    case 1: // 識別子Aが1液希釈或は1液希釈+洗浄液B、識別子Bが1液希釈+洗浄液B或は1液希釈 
                        this.AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[2], statusData.SamplerStatus[2]);
                        this.AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[1], statusData.SamplerStatus[1]);
                        break;

                    case 2: // 識別子Aが1液+洗浄液、識別子Bが2液+洗浄液
                        this.AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[1], statusData.SamplerStatus[1]);
                        this.AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[2], statusData.SamplerStatus[2]);
                        break;
                }
            }
            else
            {
                // With a single rinse row, that row reads sampler entry 3, the same index its time
                // came from.
                this.AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[3], statusData.SamplerStatus[3]);
            }

            // Runs on every status update, including when the rinse layout matched no case above.
            UpdateSkippeButton(statusData);
        }

        /// <summary>
        /// Recomputes the sampler cancel and skip buttons from sampler entries 0–3. The skip button
        /// also honours the latch set by SkipButtonTriggered.
        /// </summary>
        private void UpdateSkippeButton(AutoPurgeStatusData statusData)
        {
            var samplerPurgeBusyFlags = new Dictionary<string, bool>();

            // Only entries 0–3 are checked, while the latch checks below search the whole
            // SamplerStatus sequence.
            samplerPurgeBusyFlags["normal"] = (statusData.SamplerStatus[0] == EnumAutoPurgeStatus.Purging);
            samplerPurgeBusyFlags["rinse1"] = (statusData.SamplerStatus[1] == EnumAutoPurgeStatus.Purging);
            samplerPurgeBusyFlags["rinse2"] = (statusData.SamplerStatus[2] == EnumAutoPurgeStatus.Purging);
            samplerPurgeBusyFlags["rinse3"] = (statusData.SamplerStatus[3] == EnumAutoPurgeStatus.Purging);

            // The cancel button is updated before any early return below, so it always reflects
            // the current status.
            this.AutoSamplerOnCancelButtonEnable = 
                samplerPurgeBusyFlags["normal"] ||
                samplerPurgeBusyFlags["rinse1"] ||
                samplerPurgeBusyFlags["rinse2"] || 
                samplerPurgeBusyFlags["rinse3"];

            // Trace: pressing skip while entry 1 purges stores 1. An update still showing entry 1
            // purging returns early and the button stays off. An update with entry 2 purging
            // clears the latch and enables the button.
            if (_autoSamplerSkipTriggered)
            {
                // With nothing purging the method returns and the latch stays set, so the skip
                // button stays disabled until some entry other than the skipped one is purging.
                if (!statusData.SamplerStatus.Any(state => state == EnumAutoPurgeStatus.Purging))
                    return;

                int busyLineInList = statusData.SamplerStatus.ToList().FindIndex(state => state == EnumAutoPurgeStatus.Purging);

                // The same entry is still the first purging one, so the skip has not taken effect
                // yet and the button is kept off.
                if (busyLineInList == _skippedLine)
                    return;

                // The purging entry has moved on, so the latch is released and the button is
                // recomputed normally below.
                _autoSamplerSkipTriggered = false;

            }

            // Enabled while any of entries 0–3 is Purging; if only a later entry is purging, the
            // button stays disabled.
            this.AutoSamplerOnSkipButtonEnable =
                samplerPurgeBusyFlags["normal"] ||
                samplerPurgeBusyFlags["rinse1"] ||
                samplerPurgeBusyFlags["rinse2"] ||
                samplerPurgeBusyFlags["rinse3"];

        }

        /// <summary>
        /// Initial-concentration progress and cancel state come from line entry 5.
        /// </summary>
        private void SetInitConcStatusData(AutoPurgeStatusData statusData)
        {
            this.InitConcProgress = GetProgressDisplay(statusData.LineProgress[5], statusData.LineStatus[5]);
            this.InitConcCancelButtonEnable = (statusData.LineStatus[5] == EnumAutoPurgeStatus.Purging);
        }

        /// <summary>
        /// Warm-up progress and cancel state come from line entry 6, the highest line index this
        /// class reads.
        /// </summary>
        private void SetWarmUpStatusData(AutoPurgeStatusData statusData)
        {
            this.WarmUpProgress = GetProgressDisplay(statusData.LineProgress[6], statusData.LineStatus[6]);
            this.WarmUpCancelButtonEnable = (statusData.LineStatus[6] == EnumAutoPurgeStatus.Purging);
        }

        /// <summary>
        /// Turns one line's status and progress into display text: a cancelled line shows the
        /// localized cancel text, and every other status shows the number with a percent sign.
        /// </summary>
        private string GetProgressDisplay(int progress, EnumAutoPurgeStatus status)
        {
            string display = "";
            if (status == EnumAutoPurgeStatus.Cancel)
            {
                display = Properties.Resources.AutoPurgeUI_Cancel;
            }
            else
            {
                // For example 45 becomes "45 %", and a line that has not started still shows its
                // progress number, such as "0 %".
                display = progress.ToString() + " %";
            }
            return display;
        }

        /// <summary>
        /// Builds names and times for the four pump rows from the method's line codes. Example:
        /// PurgeLine [1,0,3,0] with PurgeTime [5,8,2,4] gives names A, None, C, None and times "5",
        /// "0", "2", "0".
        /// </summary>
        private void SetPumpMethodData(AutoPurgeMethodData methodData)
        {
            // The loop indexes both arrays by PurgeLine's length, so PurgeTime must be at least as
            // long, and the rows below read indices 0–3, so both need four or more entries.
            string[] purgeLines = new string[methodData.PurgeLine.Length];
            int[] purgeTimes = new int[methodData.PurgeTime.Length];

            for (int i = 0; i < methodData.PurgeLine.Length; i++)
            {
                // A line code of 0 means no line is purged, so its configured time is replaced by
                // 0 for display.
                if (methodData.PurgeLine[i] == 0)
                {
                    purgeTimes[i] = 0;
                    purgeLines[i] = Properties.Resources.AutoPurgeUI_MobilePhase_None;
                }
                else
                {
                    purgeTimes[i] = methodData.PurgeTime[i];
                    // Codes 1–4 map to mobile phases A–D; any other nonzero code keeps its time
                    // but leaves the name at the array default, null.
                    switch (methodData.PurgeLine[i])
                    {
                        case 1:
                            purgeLines[i] = Properties.Resources.AutoPurgeUI_MobilePhase_A;
                            break;

                        case 2:
                            purgeLines[i] = Properties.Resources.AutoPurgeUI_MobilePhase_B;
                            break;

                        case 3:
                            purgeLines[i] = Properties.Resources.AutoPurgeUI_MobilePhase_C;
                            break;

                        case 4:
                            purgeLines[i] = Properties.Resources.AutoPurgeUI_MobilePhase_D;
                            break;
                    }
                }
            }

            // 名称
            this.PumpFirstPurgeName = purgeLines[0];
            // Name and time arrays are applied to the rows by index, whether or not the pump mode
            // shows that row.
            this.PumpSecondPurgeName = purgeLines[1];
            this.PumpThirdPurgeName = purgeLines[2];
            this.PumpFourthPurgeName = purgeLines[3];

            // 時間
            this.PumpFirstPurgeTime = purgeTimes[0].ToString();
            // Times are whole numbers shown with plain ToString, unlike the one-decimal sampler
            // times.
            this.PumpSecondPurgeTime = purgeTimes[1].ToString();
            this.PumpThirdPurgeTime = purgeTimes[2].ToString();
            this.PumpFourthPurgeTime = purgeTimes[3].ToString();
        }

        /// <summary>
        /// Fills sampler times and names from the method and stores the rinse layout for later
        /// status mapping. Visibility is recomputed from the SamplerType stored by
        /// SetAutoSamplerConfigData, so configuration should be applied first.
        /// </summary>
        private void SetAutoSamplerMethodData(AutoPurgeMethodData methodData)
        {
            // オートサンプラ
            this.AutoSamplerGroupBoxEnable = methodData.PurgeSampler;
            // Both the off row and the measuring row show SamplerPurgeTime[0]; "F1" uses the
            // current culture, so the decimal separator follows the system settings.
            this.AutoSamplerOffPurgeTime = methodData.SamplerPurgeTime[0].ToString("F1");
            this.AutoSamplerOnMeasuringPurgeTime = methodData.SamplerPurgeTime[0].ToString("F1");

            // These two values are kept because SetAutoSamplerStatusData needs them to route
            // sampler progress to the rinse rows.
            _samplerRinseType = methodData.SamplerRinseType;
            _samplerRinsingPortSolution = methodData.SamplerRinsingPortSolution;

            // Rinse type 2 uses the numbered port label, and the port solution picks between a
            // three-row layout and two two-row layouts.
            if (_samplerRinseType == 2)
            {
                this.AutoSamplerOnRinse1LabelName = String.Format(Properties.Resources.AutoPurgeUI_RinsePortNo, 1);

                switch (_samplerRinsingPortSolution)
                {
                    case 0: // 識別子Aが1液希釈 識別子Bが2液希釈
                        // Three rinse rows, shown for SIL20AC/SIL20A only, named with solutions 1,
                        // 2 and 0 and timed from SamplerPurgeTime indices 1, 2 and 3.
                        this.AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);

                        this.AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);
                        this.AutoSamplerOnRinse2Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);
                        this.AutoSamplerOnRinse3Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);

                        this.AutoSamplerOnMeasuringLineName = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);

                        this.AutoSamplerOnRinse1Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 1);
                        this.AutoSamplerOnRinse2Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 2);
                        // The third rinse row is named with solution 0, the same argument as the
                        // measuring line.
                        this.AutoSamplerOnRinse3Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);

                        this.AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[1].ToString("F1");
                        this.AutoSamplerOnRinse2PurgeTime = methodData.SamplerPurgeTime[2].ToString("F1");
                        this.AutoSamplerOnRinse3PurgeTime = methodData.SamplerPurgeTime[3].ToString("F1");
                        break;

                    // Two rinse rows in swapped order: row 1 shows solution 2 with
                    // SamplerPurgeTime[2], row 2 shows solution 1 with SamplerPurgeTime[1]; row 3
                    // is hidden.
                    case 1: // 識別子Aが1液希釈或は1液希釈+洗浄液B、識別子Bが1液希釈+洗浄液B或は1液希釈 
                        this.AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);

                        this.AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);
                        this.AutoSamplerOnRinse2Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);
                        this.AutoSamplerOnRinse3Visible = false;

                        this.AutoSamplerOnMeasuringLineName = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);

                        this.AutoSamplerOnRinse1Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 2);
                        this.AutoSamplerOnRinse2Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 1);

                        this.AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[2].ToString("F1");
                        this.AutoSamplerOnRinse2PurgeTime = methodData.SamplerPurgeTime[1].ToString("F1");
                        break;

                    // Two rinse rows in straight order, solutions 1 and 2 with times 1 and 2, and
                    // row 3 hidden.
                    case 2: // 識別子Aが1液+洗浄液、識別子Bが2液+洗浄液
                        this.AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);

                        this.AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);
                        this.AutoSamplerOnRinse2Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);
                        this.AutoSamplerOnRinse3Visible = false;

                        this.AutoSamplerOnMeasuringLineName = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);

                        this.AutoSamplerOnRinse1Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 1);
                        this.AutoSamplerOnRinse2Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 2);

                        this.AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[1].ToString("F1");
                        this.AutoSamplerOnRinse2PurgeTime = methodData.SamplerPurgeTime[2].ToString("F1");
                        break;
                }
            }
            else
            {
                // Any rinse type other than 2 shows one rinse row for SIL20AC/SIL20A and hides
                // rows 2 and 3.
                this.AutoSamplerOnMeasuringVisible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);

                this.AutoSamplerOnRinse1Visible = (SamplerType == EnumSamplerType.SIL20AC || SamplerType == EnumSamplerType.SIL20A);
                this.AutoSamplerOnRinse2Visible = false;
                this.AutoSamplerOnRinse3Visible = false;

                this.AutoSamplerOnRinse1LabelName = Properties.Resources.AutoPurgeUI_RinsePort;
                this.AutoSamplerOnMeasuringLineName = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);
                this.AutoSamplerOnRinse1Name = String.Format(Properties.Resources.AutoPurgeUI_RinseSolution, 0);

                // The single rinse row takes its time from SamplerPurgeTime[3], the same index its
                // progress is read from.
                this.AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[3].ToString("F1");
            }
        }

        /// <summary>
        /// Sets initial-concentration enablement and time straight from the method flag and value.
        /// </summary>
        private void SetInitConcMethodData(AutoPurgeMethodData methodData)
        {
            // 溶媒初期導入
            this.InitConcGroupBoxEnable = methodData.InitConc;
            this.InitConcTime = methodData.InitConcTime.ToString();
        }

        /// <summary>
        /// Formats the warm-up flows into the rows laid out by SetWarmUpConfigData, each using its
        /// pump's model for decimal places. It relies on PumpOperationMode and the pump models
        /// already stored by SetConfigData.
        /// </summary>
        private void SetWarmUpMethodData(AutoPurgeMethodData methodData)
        {
            // ウォームアップ
            this.WarmUpWaitTime = methodData.WaitTime.ToString();

            // For unhandled modes the flows keep their earlier text; only the wait time above has
            // been updated.
            switch (PumpOperationMode)
            {
                default:
                    return;

                // ISO and LPGE both put Flow, FlowB, FlowC and FlowD on rows 1 to 4, matching the
                // pump-per-row order used for visibility.
                case PumpMode.ISO:
                case PumpMode.LPGE:
                    this.WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    this.WarmUpPump2Flow = string.Format(GetFlowFormat(PumpB_Model), methodData.FlowB);
                    this.WarmUpPump3Flow = string.Format(GetFlowFormat(PumpC_Model), methodData.FlowC);
                    this.WarmUpPump4Flow = string.Format(GetFlowFormat(PumpD_Model), methodData.FlowD);
                    break;

                // Row 1 uses the combined Flow with pump A's format, and rows 2 and 3 show pumps C
                // and D; row 4 is not written.
                case PumpMode.BGE:
                    this.WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    this.WarmUpPump2Flow = string.Format(GetFlowFormat(PumpC_Model), methodData.FlowC);
                    this.WarmUpPump3Flow = string.Format(GetFlowFormat(PumpD_Model), methodData.FlowD);
                    break;

                // Row 1 uses Flow with pump A's format and row 2 shows pump D; rows 3 and 4 are
                // not written.
                case PumpMode.TGE:
                    this.WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    this.WarmUpPump2Flow = string.Format(GetFlowFormat(PumpD_Model), methodData.FlowD);
                    break;

                // Each gradient pair uses its first pump for format and value: pump A with Flow,
                // pump C with FlowC.
                case PumpMode.BGEx2:
                    this.WarmUpPump1Flow = string.Format(GetFlowFormat(PumpA_Model), methodData.Flow);
                    this.WarmUpPump2Flow = string.Format(GetFlowFormat(PumpC_Model), methodData.FlowC);
                    break;
            }
        }

        /// <summary>
        /// Chooses decimal places for a flow value: LC30AD pumps get four, every other model
        /// including Unknown gets three, so 1.5 shows as "1.5000" or "1.500".
        /// </summary>
        private string GetFlowFormat(EnumPumpType pumpType)
        {
            string format = "";
            if (pumpType == EnumPumpType.LC30AD)
            {
                format = "{0:f4}";
            }
            else
            {
                format = "{0:f3}";
            }
            return format;
        }

        /// <summary>
        /// プロパティ変更時の通知
        /// </summary>
        /// <param name="info">プロパティ名</param>
        private void NotifyPropertyChanged(String info)
        {
            // The null check avoids invoking an event with no handlers; handlers run on the
            // calling thread before the setter returns, so a view bound to this object should
            // receive updates on its own UI thread.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// プロパティ変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
