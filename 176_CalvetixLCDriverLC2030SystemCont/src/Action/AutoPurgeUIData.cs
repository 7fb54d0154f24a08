/*
 * Holds the display state of an auto-purge screen as change-notifying properties that a form can
 * bind to. There is one group each for pumps, the autosampler, equilibration, the
 * pressure-stabilisation wait, RI detector purge and after-purge requests. SetConfigData decides
 * which rows are shown, SetMethodData fills in names, times and flows, and SetStatusData turns
 * each status snapshot into progress text and button enablement. SetMethodData stores the rinse
 * settings that later SetStatusData calls use to route rinse progress, so a method should be
 * applied before rinse progress is relied on. Skip handling spans two calls: SkipButtonTriggered
 * records the purging sampler line, and later status updates keep the skip button disabled until
 * purging moves to a different line.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// UIデータ取り扱いクラス
    /// </summary>
    public class AutoPurgeUIData : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for RemainTime. It holds text that SetStatusData has already formatted to
        /// one decimal place, not a number.
        /// </summary>
        private string _remainTime;
        /// <summary>
        /// Backing field for RemainProgressBarValue. SetStatusData copies the status Progress value
        /// into it with no scaling or clamping.
        /// </summary>
        private int _remainProgressBar;
        /// <summary>
        /// Button enable flags. RunButtonEnable is derived from ReadyState together with the run
        /// state, and CancelAllButtonEnable from the run state alone.
        /// </summary>
        private bool _runButtonEnable;
        private bool _cancelAllButtonEnable;
        /// <summary>
        /// Pump group fields. Each of the four displayed lines has its own visibility, name, time,
        /// progress and cancel-enable value, filled from indices 0 to 3 of the method and status
        /// arrays.
        /// </summary>
        private bool _pumpGroupBoxVisible;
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
        private bool _autoSamplerGroupBoxVisible;
        private bool _autoSamplerGroupBoxEnable;
        private bool _autoSamplerOffVisible;
        private string _autoSamplerOffPurgeTime;
        private string _autoSamplerOffProgress;
        private bool _autoSamplerOffCancelButtonEnable;
        private bool _autoSamplerOnMeasuringVisible;
        private string _autoSamplerOnMeasuringLineName;
        private string _autoSamplerOnMeasuringPurgeTime;
        private string _autoSamplerOnMeasuringProgress;
        private bool _autoSamplerButtonsGroupVisible;
        private bool _autoSamplerOnCancelButtonEnable;

        /// <summary>
        /// Skip button enable. Besides status updates, SkipButtonTriggered switches it off
        /// directly.
        /// </summary>
        private bool _autoSamplerOnSkipButtonEnable;
        /// <summary>
        /// Set by SkipButtonTriggered. UpdateSkippeButton clears it once a sampler line other than
        /// _skippedLine becomes the first purging one. While it is set, status updates cannot
        /// re-enable the skip button.
        /// </summary>
        private bool _autoSamplerSkipTriggered;
        /// <summary>
        /// Index into SamplerStatus of the first line that was purging when skip was pressed. Each
        /// later status is compared against it to detect that purging has moved on.
        /// </summary>
        private int _skippedLine;

        /// <summary>
        /// Rinse row fields. Rinse row 1 also carries a label name, which the constructor and
        /// SetAutoSamplerMethodData set from different resource strings.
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
        private bool _initConcGroupBoxVisible;
        private bool _initConcGroupBoxEnable;
        private string _initConcTime;
        private string _initConcProgress;
        private bool _initConcCancelButtonEnable;
        private bool _warmUpGroupBoxVisible;
        private string _warmUpWaitTime;
        private string _warmUpProgress;
        private bool _warmUpCancelButtonEnable;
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
        private bool _groupVisibleRIDetector;
        private bool _visiblePurgeRIDetectorA;
        private bool _enabledPurgeRIDetectorA;
        private string _purgeTimeRIDetectorA;
        private string _purgeProgressRIDetectorA;
        private bool _visiblePurgeRIDetectorB;
        private bool _enabledPurgeRIDetectorB;
        private string _purgeTimeRIDetectorB;
        private string _purgeProgressRIDetectorB;
        /// <summary>
        /// After-purge fields. The two values that are not visibility flags are display strings
        /// chosen from resource texts, not booleans.
        /// </summary>
        private bool _afterPurgeGroupVisible;
        private bool _ovenOnAfterPurgeVisible;
        private string _ovenOnAfterPurge;
        private bool _pumpOnAfterPurgeVisible;
        private string _pumpOnAfterPurge;
        /// <summary>
        /// Copied from the method in SetAutoSamplerMethodData and read in SetAutoSamplerStatusData.
        /// Only the value 2 selects the per-port rinse routing; any other value sends sampler index
        /// 3 to rinse row 1.
        /// </summary>
        private int _samplerRinseType;
        /// <summary>
        /// Copied from the method. Under rinse type 2 it picks which sampler indices feed rinse
        /// rows 1 to 3. Values 0, 1 and 2 are handled; any other value leaves all rinse progress
        /// unchanged.
        /// </summary>
        private int _samplerRinsingPortSolution;
        /// <summary>
        /// Both RI cancel flags start true through their initialisers, so the constructor's
        /// assignment of true finds no change and notifies nothing. The other booleans start false
        /// and are flipped by the constructor.
        /// </summary>
        private bool _enablePurgeCancelRIDetectorA = true;
        private bool _enablePurgeCancelRIDetectorB = true;

        /// <summary>
        /// システム準備完了状態
        /// </summary>
        public bool ReadyState { get; set; }

        /// <summary>
        /// 自動パージ実行状態
        /// </summary>
        public bool AutoPurgeRunState { get; set; }

        /// <summary>
        /// ポンプの動作モード
        /// </summary>
        public EnumPumpMode PumpOperationMode { get; set; }

        /// <summary>
        /// ポンプAのモデル種
        /// </summary>
        public EnumPumpType PumpA_Model { get; set; }

        /// <summary>
        /// ポンプBのモデル種
        /// </summary>
        public EnumPumpType PumpB_Model { get; set; }

        /// <summary>
        /// ポンプCのモデル種
        /// </summary>
        public EnumPumpType PumpC_Model { get; set; }

        /// <summary>
        /// ポンプDのモデル種
        /// </summary>
        public EnumPumpType PumpD_Model { get; set; }

        /// <summary>
        /// オートサンプラの動作モード
        /// </summary>
        public EnumSamplerType SamplerType { get; set; }
        #region 共通
        /// <summary>
        /// 自動パージを動作させるボタン 表示
        /// </summary>
        public bool RunButtonEnable
        {
            get
            {
                return _runButtonEnable;
            }
            set
            {
                // Every backed setter in this class follows this pattern: compare with the backing
                // field, and store and notify only on a real change. Repeated status snapshots
                // with unchanged values therefore cause no binding refresh.
                if (value != _runButtonEnable)
                {
                    _runButtonEnable = value;
                    // The string passed must equal the property name exactly, because bound
                    // controls match notifications by name. Renaming the property without updating
                    // this string silently stops the UI from refreshing.
                    NotifyPropertyChanged("RunButtonEnable");
                }
            }
        }
        /// <summary>
        /// ステータス一括解除 起動ボタン表示
        /// </summary>
        public bool CancelAllButtonEnable
        {
            get
            {
                return _cancelAllButtonEnable;
            }
            set
            {
                if (value != _cancelAllButtonEnable)
                {
                    _cancelAllButtonEnable = value;
                    NotifyPropertyChanged("CancelAllButtonEnable");
                }
            }
        }
        /// <summary>
        /// 残り時間をバーで表示
        /// </summary>
        public int RemainProgressBarValue
        {
            get
            {
                return _remainProgressBar;
            }
            set
            {
                if (value != _remainProgressBar)
                {
                    // No range check is made here. The integer reaches the bar exactly as the
                    // status reported it.
                    _remainProgressBar = value;
                    NotifyPropertyChanged("RemainProgressBarValue");
                }
            }
        }
        /// <summary>
        /// 残り時間
        /// </summary>
        public string RemainTime
        {
            get
            {
                return _remainTime;
            }
            set
            {
                // C# string equality compares by value, so assigning an equal string held in a
                // different instance raises no notification.
                if (value != _remainTime)
                {
                    _remainTime = value;
                    NotifyPropertyChanged("RemainTime");
                }
            }
        }
        #endregion

        #region ポンプ グループ
        /// <summary>
        /// ポンプ行全体 表示
        /// </summary>
        public bool PumpGroupBoxVisible
        {
            get
            {
                return _pumpGroupBoxVisible;
            }
            set
            {
                if (value != _pumpGroupBoxVisible)
                {
                    _pumpGroupBoxVisible = value;
                    NotifyPropertyChanged("PumpGroupBoxVisible");
                }
            }
        }

        /// <summary>
        /// 1Line目の移動相名称
        /// </summary>
        public string PumpFirstPurgeName
        {
            get
            {
                return _pumpFirstPurgeName;
            }
            set
            {
                // SetPumpMethodData sets this to null when a line code is outside the handled set.
                // Null differs from the constructor's empty string, so that assignment still
                // notifies.
                if (value != _pumpFirstPurgeName)
                {
                    _pumpFirstPurgeName = value;
                    NotifyPropertyChanged("PumpFirstPurgeName");
                }
            }
        }
        /// <summary>
        /// 1Line目のパージ時間
        /// </summary>
        public string PumpFirstPurgeTime
        {
            get
            {
                return _pumpFirstPurgeTime;
            }
            set
            {
                // Integer text from ToString, so 15 becomes "15". The constructor's "0" matches
                // what a line code of 0 produces in SetPumpMethodData.
                if (value != _pumpFirstPurgeTime)
                {
                    _pumpFirstPurgeTime = value;
                    NotifyPropertyChanged("PumpFirstPurgeTime");
                }
            }
        }
        /// <summary>
        /// 1Line目のパージ進捗
        /// </summary>
        public string PumpFirstPurgeProgress
        {
            get
            {
                return _pumpFirstPurgeProgress;
            }
            set
            {
                // Text produced by GetProgressDisplay: either a percentage such as "45 %" or the
                // cancel resource text.
                if (value != _pumpFirstPurgeProgress)
                {
                    _pumpFirstPurgeProgress = value;
                    NotifyPropertyChanged("PumpFirstPurgeProgress");
                }
            }
        }
        /// <summary>
        /// 1Line目のキャンセルボタン有効設定
        /// </summary>
        public bool PumpFirstCancelButtonEnable
        {
            get
            {
                return _pumpFirstCancelButtonEnable;
            }
            set
            {
                // True only while the status reports line index 0 as Purging. It is recomputed on
                // every status update.
                if (value != _pumpFirstCancelButtonEnable)
                {
                    _pumpFirstCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpFirstCancelButtonEnable");
                }
            }
        }
        /// <summary>
        /// 1Line目の表示設定
        /// </summary>
        public bool PumpFirstLineVisible
        {
            get
            {
                return _pumpFirstLineVisible;
            }
            set
            {
                // The constructor and SetPumpConfigData both set this true, and nothing in this
                // class sets it false.
                if (value != _pumpFirstLineVisible)
                {
                    _pumpFirstLineVisible = value;
                    NotifyPropertyChanged("PumpFirstLineVisible");
                }
            }
        }

        /// <summary>
        /// 2Line目の移動相名称
        /// </summary>
        public string PumpSecondPurgeName
        {
            get
            {
                return _pumpSecondPurgeName;
            }
            set
            {
                // Follows the same rules as the first line, using index 1 of the method and status
                // arrays.
                if (value != _pumpSecondPurgeName)
                {
                    _pumpSecondPurgeName = value;
                    NotifyPropertyChanged("PumpSecondPurgeName");
                }
            }
        }
        /// <summary>
        /// 2Line目のパージ時間
        /// </summary>
        public string PumpSecondPurgeTime
        {
            get
            {
                return _pumpSecondPurgeTime;
            }
            set
            {
                if (value != _pumpSecondPurgeTime)
                {
                    _pumpSecondPurgeTime = value;
                    NotifyPropertyChanged("PumpSecondPurgeTime");
                }
            }
        }
        /// <summary>
        /// 2Line目のパージ進捗
        /// </summary>
        public string PumpSecondPurgeProgress
        {
            get
            {
                return _pumpSecondPurgeProgress;
            }
            set
            {
                if (value != _pumpSecondPurgeProgress)
                {
                    _pumpSecondPurgeProgress = value;
                    NotifyPropertyChanged("PumpSecondPurgeProgress");
                }
            }
        }
        /// <summary>
        /// 2Line目のキャンセルボタン有効設定
        /// </summary>
        public bool PumpSecondCancelButtonEnable
        {
            get
            {
                return _pumpSecondCancelButtonEnable;
            }
            set
            {
                if (value != _pumpSecondCancelButtonEnable)
                {
                    _pumpSecondCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpSecondCancelButtonEnable");
                }
            }
        }
        /// <summary>
        /// 2Line目の表示設定
        /// </summary>
        public bool PumpSecondLineVisible
        {
            get
            {
                return _pumpSecondLineVisible;
            }
            set
            {
                if (value != _pumpSecondLineVisible)
                {
                    _pumpSecondLineVisible = value;
                    NotifyPropertyChanged("PumpSecondLineVisible");
                }
            }
        }
        /// <summary>
        /// 3Line目の移動相名称
        /// </summary>
        public string PumpThirdPurgeName
        {
            get
            {
                return _pumpThirdPurgeName;
            }
            set
            {
                // Follows the same rules as the first line, using index 2 of the method and status
                // arrays.
                if (value != _pumpThirdPurgeName)
                {
                    _pumpThirdPurgeName = value;
                    NotifyPropertyChanged("PumpThirdPurgeName");
                }
            }
        }
        /// <summary>
        /// 3Line目のパージ時間
        /// </summary>
        public string PumpThirdPurgeTime
        {
            get
            {
                return _pumpThirdPurgeTime;
            }
            set
            {
                if (value != _pumpThirdPurgeTime)
                {
                    _pumpThirdPurgeTime = value;
                    NotifyPropertyChanged("PumpThirdPurgeTime");
                }
            }
        }
        /// <summary>
        /// 3Line目のパージ進捗
        /// </summary>
        public string PumpThirdPurgeProgress
        {
            get
            {
                return _pumpThirdPurgeProgress;
            }
            set
            {
                if (value != _pumpThirdPurgeProgress)
                {
                    _pumpThirdPurgeProgress = value;
                    NotifyPropertyChanged("PumpThirdPurgeProgress");
                }
            }
        }
        /// <summary>
        /// 3Line目のキャンセルボタン有効設定
        /// </summary>
        public bool PumpThirdCancelButtonEnable
        {
            get
            {
                return _pumpThirdCancelButtonEnable;
            }
            set
            {
                if (value != _pumpThirdCancelButtonEnable)
                {
                    _pumpThirdCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpThirdCancelButtonEnable");
                }
            }
        }
        /// <summary>
        /// 3Line目の表示設定
        /// </summary>
        public bool PumpThirdLineVisible
        {
            get
            {
                return _pumpThirdLineVisible;
            }
            set
            {
                if (value != _pumpThirdLineVisible)
                {
                    _pumpThirdLineVisible = value;
                    NotifyPropertyChanged("PumpThirdLineVisible");
                }
            }
        }
        /// <summary>
        /// 4Line目の移動相名称
        /// </summary>
        public string PumpFourthPurgeName
        {
            get
            {
                return _pumpFourthPurgeName;
            }
            set
            {
                // Follows the same rules as the first line, using index 3 of the method and status
                // arrays.
                if (value != _pumpFourthPurgeName)
                {
                    _pumpFourthPurgeName = value;
                    NotifyPropertyChanged("PumpFourthPurgeName");
                }
            }
        }
        /// <summary>
        /// 4Line目のパージ時間
        /// </summary>
        public string PumpFourthPurgeTime
        {
            get
            {
                return _pumpFourthPurgeTime;
            }
            set
            {
                if (value != _pumpFourthPurgeTime)
                {
                    _pumpFourthPurgeTime = value;
                    NotifyPropertyChanged("PumpFourthPurgeTime");
                }
            }
        }
        /// <summary>
        /// 4Line目のパージ進捗
        /// </summary>
        public string PumpFourthPurgeProgress
        {
            get
            {
                return _pumpFourthPurgeProgress;
            }
            set
            {
                if (value != _pumpFourthPurgeProgress)
                {
                    _pumpFourthPurgeProgress = value;
                    NotifyPropertyChanged("PumpFourthPurgeProgress");
                }
            }
        }
        /// <summary>
        /// 4Line目のキャンセルボタン有効設定
        /// </summary>
        public bool PumpFourthCancelButtonEnable
        {
            get
            {
                return _pumpFourthCancelButtonEnable;
            }
            set
            {
                if (value != _pumpFourthCancelButtonEnable)
                {
                    _pumpFourthCancelButtonEnable = value;
                    NotifyPropertyChanged("PumpFourthCancelButtonEnable");
                }
            }
        }
        /// <summary>
        /// 4Line目の表示設定
        /// </summary>
        public bool PumpFourthLineVisible
        {
            get
            {
                return _pumpFourthLineVisible;
            }
            set
            {
                if (value != _pumpFourthLineVisible)
                {
                    _pumpFourthLineVisible = value;
                    NotifyPropertyChanged("PumpFourthLineVisible");
                }
            }
        }
        #endregion

        #region オートサンプラ グループ
        /// <summary>
        /// オートサンプラ行全体 表示
        /// </summary>
        public bool AutoSamplerGroupBoxVisible
        {
            get
            {
                return _autoSamplerGroupBoxVisible;
            }
            set
            {
                if (value != _autoSamplerGroupBoxVisible)
                {
                    _autoSamplerGroupBoxVisible = value;
                    NotifyPropertyChanged("AutoSamplerGroupBoxVisible");
                }
            }
        }
        /// <summary>
        /// オートサンプラ行全体 有効設定
        /// </summary>
        public bool AutoSamplerGroupBoxEnable
        {
            get
            {
                return _autoSamplerGroupBoxEnable;
            }
            set
            {
                // After SetMethodData this mirrors the method's PurgeSampler flag. The constructor
                // starts it enabled.
                if (value != _autoSamplerGroupBoxEnable)
                {
                    _autoSamplerGroupBoxEnable = value;
                    NotifyPropertyChanged("AutoSamplerGroupBoxEnable");
                }
            }
        }
        /// <summary>
        /// オートサンプラOFF時 パージ時間
        /// </summary>
        public string AutoSamplerOffPurgeTime
        {
            get
            {
                return _autoSamplerOffPurgeTime;
            }
            set
            {
                // Shares SamplerPurgeTime[0] with the measuring row, so after a method load both
                // rows show the same time.
                if (value != _autoSamplerOffPurgeTime)
                {
                    _autoSamplerOffPurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOffPurgeTime");
                }
            }
        }
        /// <summary>
        /// オートサンプラOFF時 パージ進捗
        /// </summary>
        public string AutoSamplerOffProgress
        {
            get
            {
                return _autoSamplerOffProgress;
            }
            set
            {
                if (value != _autoSamplerOffProgress)
                {
                    _autoSamplerOffProgress = value;
                    NotifyPropertyChanged("AutoSamplerOffProgress");
                }
            }
        }
        /// <summary>
        /// オートサンプラOFF時 キャンセルボタン 有効設定
        /// </summary>
        public bool AutoSamplerOffCancelButtonEnable
        {
            get
            {
                return _autoSamplerOffCancelButtonEnable;
            }
            set
            {
                if (value != _autoSamplerOffCancelButtonEnable)
                {
                    _autoSamplerOffCancelButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOffCancelButtonEnable");
                }
            }
        }
        /// <summary>
        /// オートサンプラOFF時 表示設定
        /// </summary>
        public bool AutoSamplerOffVisible
        {
            get
            {
                return _autoSamplerOffVisible;
            }
            set
            {
                // SetAutoSamplerConfigData sets this true and hides all On rows, so after
                // configuration the Off layout is the one shown.
                if (value != _autoSamplerOffVisible)
                {
                    _autoSamplerOffVisible = value;
                    NotifyPropertyChanged("AutoSamplerOffVisible");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 測定試料入口試料名称
        /// </summary>
        public string AutoSamplerOnMeasuringLineName
        {
            get
            {
                return _autoSamplerOnMeasuringLineName;
            }
            set
            {
                // SetAutoSamplerMethodData clears this to empty text on every method load.
                if (value != _autoSamplerOnMeasuringLineName)
                {
                    _autoSamplerOnMeasuringLineName = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringLineName");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 測定試料入口 パージ時間
        /// </summary>
        public string AutoSamplerOnMeasuringPurgeTime
        {
            get
            {
                return _autoSamplerOnMeasuringPurgeTime;
            }
            set
            {
                if (value != _autoSamplerOnMeasuringPurgeTime)
                {
                    _autoSamplerOnMeasuringPurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringPurgeTime");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 測定試料入口 パージ進捗
        /// </summary>
        public string AutoSamplerOnMeasuringProgress
        {
            get
            {
                return _autoSamplerOnMeasuringProgress;
            }
            set
            {
                // Filled from SamplerProgress[0] and SamplerStatus[0] on each status update, even
                // while the row is hidden.
                if (value != _autoSamplerOnMeasuringProgress)
                {
                    _autoSamplerOnMeasuringProgress = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringProgress");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 測定試料入口 表示設定
        /// </summary>
        public bool AutoSamplerOnMeasuringVisible
        {
            get
            {
                return _autoSamplerOnMeasuringVisible;
            }
            set
            {
                if (value != _autoSamplerOnMeasuringVisible)
                {
                    _autoSamplerOnMeasuringVisible = value;
                    NotifyPropertyChanged("AutoSamplerOnMeasuringVisible");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 ボタン群 表示設定
        /// </summary>
        public bool AutoSamplerButtonsGroupVisible
        {
            get
            {
                return _autoSamplerButtonsGroupVisible;
            }
            set
            {
                // SetAutoSamplerConfigData hides this, and nothing in this class shows it again
                // afterwards.
                if (value != _autoSamplerButtonsGroupVisible)
                {
                    _autoSamplerButtonsGroupVisible = value;
                    NotifyPropertyChanged("AutoSamplerButtonsGroupVisible");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 キャンセルボタン 有効設定
        /// </summary>
        public bool AutoSamplerOnCancelButtonEnable
        {
            get
            {
                return _autoSamplerOnCancelButtonEnable;
            }
            set
            {
                // Recomputed in UpdateSkippeButton as true while any of sampler indices 0 to 3 is
                // Purging, whatever the skip state.
                if (value != _autoSamplerOnCancelButtonEnable)
                {
                    _autoSamplerOnCancelButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOnCancelButtonEnable");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 スキップボタン 有効設定
        /// </summary>
        public bool AutoSamplerOnSkipButtonEnable
        {
            get
            {
                return _autoSamplerOnSkipButtonEnable;
            }
            set
            {
                // SkipButtonTriggered and UpdateSkippeButton also write this; the skip-state rules
                // there decide when it may turn back on.
                if (value != _autoSamplerOnSkipButtonEnable)
                {
                    _autoSamplerOnSkipButtonEnable = value;
                    NotifyPropertyChanged("AutoSamplerOnSkipButtonEnable");
                }
            }
        }

        /// <summary>
        /// Call by Form to notify the Skip button is triggered.
        /// </summary>
        public void SkipButtonTriggered(AutoPurgeStatus status)
        {
            // A press while no sampler line is purging is ignored. No index is recorded, the skip
            // flag keeps its value and the button is not touched.
            if (!status.StatusData.SamplerStatus.Any(state => state == EnumAutoPurgeStatus.Purging))
            {
                return;
            }

            // Records the first Purging index; for example, statuses not-purging, Purging,
            // Purging, not-purging give 1. ToList builds a list only so that List.FindIndex can be
            // used.
            _skippedLine = status.StatusData.SamplerStatus.ToList().FindIndex(state => state == EnumAutoPurgeStatus.Purging);
            // This flag is what stops the next status update from turning the button back on.
            // Disabling the button below holds only until UpdateSkippeButton next runs.
            _autoSamplerSkipTriggered = true;
            AutoSamplerOnSkipButtonEnable = false;
        }

        /// <summary>
        /// オートサンプラON時 「リンスポート1」を「洗浄液」用の表示にするときのラベル名称
        /// </summary>
        public string AutoSamplerOnRinse1LabelName
        {
            get
            {
                return _autoSamplerOnRinse1LabelName;
            }
            set
            {
                // Starts as the RinsePortNo resource formatted with 1, and is replaced by the
                // RinsePort resource text on each method load.
                if (value != _autoSamplerOnRinse1LabelName)
                {
                    _autoSamplerOnRinse1LabelName = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1LabelName");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート1」の移動相名称
        /// </summary>
        public string AutoSamplerOnRinse1Name
        {
            get
            {
                return _autoSamplerOnRinse1Name;
            }
            set
            {
                // SetAutoSamplerMethodData clears this. Rinse2Name and Rinse3Name are set only by
                // the constructor, to empty text.
                if (value != _autoSamplerOnRinse1Name)
                {
                    _autoSamplerOnRinse1Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Name");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート1」のパージ時間
        /// </summary>
        public string AutoSamplerOnRinse1PurgeTime
        {
            get
            {
                return _autoSamplerOnRinse1PurgeTime;
            }
            set
            {
                // Taken from SamplerPurgeTime[3] with one decimal on method load. Nothing in this
                // class sets the rinse 2 and 3 times after the constructor, so they keep "0.0".
                if (value != _autoSamplerOnRinse1PurgeTime)
                {
                    _autoSamplerOnRinse1PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1PurgeTime");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート1」のパージ進捗
        /// </summary>
        public string AutoSamplerOnRinse1Progress
        {
            get
            {
                return _autoSamplerOnRinse1Progress;
            }
            set
            {
                // The sampler index it comes from depends on the stored rinse type and port
                // solution, as routed in SetAutoSamplerStatusData.
                if (value != _autoSamplerOnRinse1Progress)
                {
                    _autoSamplerOnRinse1Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Progress");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート1」の表示設定
        /// </summary>
        public bool AutoSamplerOnRinse1Visible
        {
            get
            {
                return _autoSamplerOnRinse1Visible;
            }
            set
            {
                // Hidden by both SetAutoSamplerConfigData and SetAutoSamplerMethodData.
                if (value != _autoSamplerOnRinse1Visible)
                {
                    _autoSamplerOnRinse1Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse1Visible");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート2」の移動相名称
        /// </summary>
        public string AutoSamplerOnRinse2Name
        {
            get
            {
                return _autoSamplerOnRinse2Name;
            }
            set
            {
                if (value != _autoSamplerOnRinse2Name)
                {
                    _autoSamplerOnRinse2Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Name");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート2」のパージ時間
        /// </summary>
        public string AutoSamplerOnRinse2PurgeTime
        {
            get
            {
                return _autoSamplerOnRinse2PurgeTime;
            }
            set
            {
                if (value != _autoSamplerOnRinse2PurgeTime)
                {
                    _autoSamplerOnRinse2PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2PurgeTime");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート2」のパージ進捗
        /// </summary>
        public string AutoSamplerOnRinse2Progress
        {
            get
            {
                return _autoSamplerOnRinse2Progress;
            }
            set
            {
                // Fed from sampler index 2 or 1, and only under rinse type 2 with port solution 0,
                // 1 or 2. Otherwise it keeps its last value.
                if (value != _autoSamplerOnRinse2Progress)
                {
                    _autoSamplerOnRinse2Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Progress");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート2」の表示設定
        /// </summary>
        public bool AutoSamplerOnRinse2Visible
        {
            get
            {
                return _autoSamplerOnRinse2Visible;
            }
            set
            {
                if (value != _autoSamplerOnRinse2Visible)
                {
                    _autoSamplerOnRinse2Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse2Visible");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート3」の移動相名称
        /// </summary>
        public string AutoSamplerOnRinse3Name
        {
            get
            {
                return _autoSamplerOnRinse3Name;
            }
            set
            {
                if (value != _autoSamplerOnRinse3Name)
                {
                    _autoSamplerOnRinse3Name = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Name");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート3」のパージ時間
        /// </summary>
        public string AutoSamplerOnRinse3PurgeTime
        {
            get
            {
                return _autoSamplerOnRinse3PurgeTime;
            }
            set
            {
                if (value != _autoSamplerOnRinse3PurgeTime)
                {
                    _autoSamplerOnRinse3PurgeTime = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3PurgeTime");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート3」のパージ進捗
        /// </summary>
        public string AutoSamplerOnRinse3Progress
        {
            get
            {
                return _autoSamplerOnRinse3Progress;
            }
            set
            {
                // Updated only under rinse type 2 with port solution 0, from sampler index 3.
                if (value != _autoSamplerOnRinse3Progress)
                {
                    _autoSamplerOnRinse3Progress = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Progress");
                }
            }
        }
        /// <summary>
        /// オートサンプラON時 「リンスポート3」の表示設定
        /// </summary>
        public bool AutoSamplerOnRinse3Visible
        {
            get
            {
                return _autoSamplerOnRinse3Visible;
            }
            set
            {
                if (value != _autoSamplerOnRinse3Visible)
                {
                    _autoSamplerOnRinse3Visible = value;
                    NotifyPropertyChanged("AutoSamplerOnRinse3Visible");
                }
            }
        }

        #endregion

        #region 平衡化 グループ
        /// <summary>
        /// 平衡化行全体 表示
        /// </summary>
        public bool InitConcGroupBoxVisible
        {
            get
            {
                return _initConcGroupBoxVisible;
            }
            set
            {
                if (value != _initConcGroupBoxVisible)
                {
                    _initConcGroupBoxVisible = value;
                    NotifyPropertyChanged("InitConcGroupBoxVisible");
                }
            }
        }
        /// <summary>
        /// 平衡化行全体 有効設定
        /// </summary>
        public bool InitConcGroupBoxEnable
        {
            get
            {
                return _initConcGroupBoxEnable;
            }
            set
            {
                // SetInitConcMethodData forces this false in BGE mode. Otherwise it follows the
                // method's InitConc flag.
                if (value != _initConcGroupBoxEnable)
                {
                    _initConcGroupBoxEnable = value;
                    NotifyPropertyChanged("InitConcGroupBoxEnable");
                }
            }
        }
        /// <summary>
        /// 平衡化 実施時間
        /// </summary>
        public string InitConcTime
        {
            get
            {
                return _initConcTime;
            }
            set
            {
                // Plain ToString of the method's InitConcTime, with no fixed number of decimals.
                if (value != _initConcTime)
                {
                    _initConcTime = value;
                    NotifyPropertyChanged("InitConcTime");
                }
            }
        }
        /// <summary>
        /// 平衡化 実施進捗
        /// </summary>
        public string InitConcProgress
        {
            get
            {
                return _initConcProgress;
            }
            set
            {
                if (value != _initConcProgress)
                {
                    _initConcProgress = value;
                    NotifyPropertyChanged("InitConcProgress");
                }
            }
        }
        /// <summary>
        /// 平衡化 キャンセルボタン 有効設定
        /// </summary>
        public bool InitConcCancelButtonEnable
        {
            get
            {
                return _initConcCancelButtonEnable;
            }
            set
            {
                if (value != _initConcCancelButtonEnable)
                {
                    _initConcCancelButtonEnable = value;
                    NotifyPropertyChanged("InitConcCancelButtonEnable");
                }
            }
        }
        #endregion

        #region 圧力安定待ち グループ
        /// <summary>
        /// 圧力安定待ち行全体 表示
        /// </summary>
        public bool WarmUpGroupBoxVisible
        {
            get
            {
                return _warmUpGroupBoxVisible;
            }
            set
            {
                if (value != _warmUpGroupBoxVisible)
                {
                    _warmUpGroupBoxVisible = value;
                    NotifyPropertyChanged("WarmUpGroupBoxVisible");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 実施時間
        /// </summary>
        public string WarmUpWaitTime
        {
            get
            {
                return _warmUpWaitTime;
            }
            set
            {
                // Plain ToString of the method's WaitTime.
                if (value != _warmUpWaitTime)
                {
                    _warmUpWaitTime = value;
                    NotifyPropertyChanged("WarmUpWaitTime");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 実施進捗
        /// </summary>
        public string WarmUpProgress
        {
            get
            {
                return _warmUpProgress;
            }
            set
            {
                if (value != _warmUpProgress)
                {
                    _warmUpProgress = value;
                    NotifyPropertyChanged("WarmUpProgress");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち キャンセルボタン 有効設定
        /// </summary>
        public bool WarmUpCancelButtonEnable
        {
            get
            {
                return _warmUpCancelButtonEnable;
            }
            set
            {
                if (value != _warmUpCancelButtonEnable)
                {
                    _warmUpCancelButtonEnable = value;
                    NotifyPropertyChanged("WarmUpCancelButtonEnable");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプAラベル名
        /// </summary>
        public string WarmUpPump1Name
        {
            // Backed by the field named with A. The notification uses the property name with 1,
            // which is the name bindings see.
            get
            {
                return _warmUpPumpAName;
            }
            set
            {
                // Only the constructor assigns the four pump names, and it sets each to empty
                // text.
                if (value != _warmUpPumpAName)
                {
                    _warmUpPumpAName = value;
                    NotifyPropertyChanged("WarmUpPump1Name");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプAフロー
        /// </summary>
        public string WarmUpPump1Flow
        {
            get
            {
                return _warmUpPumpAFlow;
            }
            set
            {
                // Four-decimal text from GetFlowFormat; a flow of 1.5 becomes "1.5000". The
                // constructor uses the same shape with "0.0000".
                if (value != _warmUpPumpAFlow)
                {
                    _warmUpPumpAFlow = value;
                    NotifyPropertyChanged("WarmUpPump1Flow");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプAフロー有効設定
        /// </summary>
        public bool WarmUpPump1Visible
        {
            get
            {
                return _warmUpPumpAVisible;
            }
            set
            {
                // SetWarmUpConfigData leaves only this pump row visible and hides rows 2 to 4.
                // Their flows are still formatted on every method load.
                if (value != _warmUpPumpAVisible)
                {
                    _warmUpPumpAVisible = value;
                    NotifyPropertyChanged("WarmUpPump1Visible");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプBラベル名
        /// </summary>
        public string WarmUpPump2Name
        {
            get
            {
                return _warmUpPumpBName;
            }
            set
            {
                if (value != _warmUpPumpBName)
                {
                    _warmUpPumpBName = value;
                    NotifyPropertyChanged("WarmUpPump2Name");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプBフロー
        /// </summary>
        public string WarmUpPump2Flow
        {
            get
            {
                return _warmUpPumpBFlow;
            }
            set
            {
                if (value != _warmUpPumpBFlow)
                {
                    _warmUpPumpBFlow = value;
                    NotifyPropertyChanged("WarmUpPump2Flow");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプBフロー有効設定
        /// </summary>
        public bool WarmUpPump2Visible
        {
            get
            {
                return _warmUpPumpBVisible;
            }
            set
            {
                if (value != _warmUpPumpBVisible)
                {
                    _warmUpPumpBVisible = value;
                    NotifyPropertyChanged("WarmUpPump2Visible");
                }
            }
        }

        /// <summary>
        /// 圧力安定待ち 表示 ポンプCラベル名
        /// </summary>
        public string WarmUpPump3Name
        {
            get
            {
                return _warmUpPumpCName;
            }
            set
            {
                if (value != _warmUpPumpCName)
                {
                    _warmUpPumpCName = value;
                    NotifyPropertyChanged("WarmUpPump3Name");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプCフロー
        /// </summary>
        public string WarmUpPump3Flow
        {
            get
            {
                return _warmUpPumpCFlow;
            }
            set
            {
                if (value != _warmUpPumpCFlow)
                {
                    _warmUpPumpCFlow = value;
                    NotifyPropertyChanged("WarmUpPump3Flow");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプCフロー有効設定
        /// </summary>
        public bool WarmUpPump3Visible
        {
            get
            {
                return _warmUpPumpCVisible;
            }
            set
            {
                if (value != _warmUpPumpCVisible)
                {
                    _warmUpPumpCVisible = value;
                    NotifyPropertyChanged("WarmUpPump3Visible");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプDラベル名
        /// </summary>
        public string WarmUpPump4Name
        {
            get
            {
                return _warmUpPumpDName;
            }
            set
            {
                if (value != _warmUpPumpDName)
                {
                    _warmUpPumpDName = value;
                    NotifyPropertyChanged("WarmUpPump4Name");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプDフロー
        /// </summary>
        public string WarmUpPump4Flow
        {
            get
            {
                return _warmUpPumpDFlow;
            }
            set
            {
                if (value != _warmUpPumpDFlow)
                {
                    _warmUpPumpDFlow = value;
                    NotifyPropertyChanged("WarmUpPump4Flow");
                }
            }
        }
        /// <summary>
        /// 圧力安定待ち 表示 ポンプDフロー有効設定
        /// </summary>
        public bool WarmUpPump4Visible
        {
            get
            {
                return _warmUpPumpDVisible;
            }
            set
            {
                if (value != _warmUpPumpDVisible)
                {
                    _warmUpPumpDVisible = value;
                    NotifyPropertyChanged("WarmUpPump4Visible");
                }
            }
        }
        #endregion

        #region RI検出器配管置換え グループ
        /// <summary>
        /// RI検出器配管置換え行全体 表示
        /// </summary>
        public bool RIDetectorGroupVisible
        {
            get
            {
                return _groupVisibleRIDetector;
            }
            set
            {
                // After SetConfigData this equals the RidB_Installed flag from the configuration.
                if (value != _groupVisibleRIDetector)
                {
                    _groupVisibleRIDetector = value;
                    NotifyPropertyChanged("RIDetectorGroupVisible");
                }
            }
        }
        /// <summary>
        /// RI検出器Aの表示
        /// </summary>
        public bool RIDetectorA_PurgeVisible
        {
            get
            {
                return _visiblePurgeRIDetectorA;
            }
            set
            {
                // SetRIDetectorConfigData sets this false on every configuration load.
                if (value != _visiblePurgeRIDetectorA)
                {
                    _visiblePurgeRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeVisible");
                }
            }
        }
        /// <summary>
        /// RI検出器Aの実行有無
        /// </summary>
        public bool RIDetectorA_PurgeEnabled
        {
            get
            {
                return _enabledPurgeRIDetectorA;
            }
            set
            {
                // Copied from RIDetectorA_ExecutePurge on method load.
                if (value != _enabledPurgeRIDetectorA)
                {
                    _enabledPurgeRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeEnabled");
                }
            }
        }
        /// <summary>
        /// RI検出器Aの配管置換え実施時間
        /// </summary>
        public string RIDetectorA_PurgeTime
        {
            get
            {
                return _purgeTimeRIDetectorA;
            }
            set
            {
                // Whole-number text produced by {0:f0}, so 12.6 becomes "13".
                if (value != _purgeTimeRIDetectorA)
                {
                    _purgeTimeRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeTime");
                }
            }
        }
        /// <summary>
        /// RI検出器Aの配管置換え実施進捗
        /// </summary>
        public string RIDetectorA_PurgeProgress
        {
            get
            {
                return _purgeProgressRIDetectorA;
            }
            set
            {
                if (value != _purgeProgressRIDetectorA)
                {
                    _purgeProgressRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeProgress");
                }
            }
        }
        /// <summary>
        /// RI検出器A キャンセルボタン 有効設定
        /// </summary>
        public bool RIDetectorA_PurgeCancelButtonEnabled
        {
            get
            {
                return _enablePurgeCancelRIDetectorA;
            }
            set
            {
                if (value != _enablePurgeCancelRIDetectorA)
                {
                    _enablePurgeCancelRIDetectorA = value;
                    NotifyPropertyChanged("RIDetectorA_PurgeCancelButtonEnabled");
                }
            }
        }
        /// <summary>
        /// RI検出器Bの表示
        /// </summary>
        public bool RIDetectorB_PurgeVisible
        {
            get
            {
                return _visiblePurgeRIDetectorB;
            }
            set
            {
                if (value != _visiblePurgeRIDetectorB)
                {
                    _visiblePurgeRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeVisible");
                }
            }
        }
        /// <summary>
        /// RI検出器Bの実行有無
        /// </summary>
        public bool RIDetectorB_PurgeEnabled
        {
            get
            {
                return _enabledPurgeRIDetectorB;
            }
            set
            {
                if (value != _enabledPurgeRIDetectorB)
                {
                    _enabledPurgeRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeEnabled");
                }
            }
        }
        /// <summary>
        /// RI検出器Bの配管置換え実施時間
        /// </summary>
        public string RIDetectorB_PurgeTime
        {
            get
            {
                return _purgeTimeRIDetectorB;
            }
            set
            {
                if (value != _purgeTimeRIDetectorB)
                {
                    _purgeTimeRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeTime");
                }
            }
        }
        /// <summary>
        /// RI検出器Bの配管置換え実施進捗
        /// </summary>
        public string RIDetectorB_PurgeProgress
        {
            get
            {
                return _purgeProgressRIDetectorB;
            }
            set
            {
                if (value != _purgeProgressRIDetectorB)
                {
                    _purgeProgressRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeProgress");
                }
            }
        }
        /// <summary>
        /// RI検出器B キャンセルボタン 有効設定
        /// </summary>
        public bool RIDetectorB_PurgeCancelButtonEnabled
        {
            get
            {
                return _enablePurgeCancelRIDetectorB;
            }
            set
            {
                if (value != _enablePurgeCancelRIDetectorB)
                {
                    _enablePurgeCancelRIDetectorB = value;
                    NotifyPropertyChanged("RIDetectorB_PurgeCancelButtonEnabled");
                }
            }
        }
        #endregion

        #region パージ終了後実行要求 グループ
        /// <summary>
        /// パージ終了後実行要求行全体 表示
        /// </summary>
        public bool AfterPurgeGroupVisible
        {
            get
            {
                return _afterPurgeGroupVisible;
            }
            set
            {
                if (value != _afterPurgeGroupVisible)
                {
                    _afterPurgeGroupVisible = value;
                    NotifyPropertyChanged("AfterPurgeGroupVisible");
                }
            }
        }
        /// <summary>
        /// カラム恒温槽 表示
        /// </summary>
        public bool OvenOnAfterPurgeVisible
        {
            get
            {
                return _ovenOnAfterPurgeVisible;
            }
            set
            {
                if (value != _ovenOnAfterPurgeVisible)
                {
                    _ovenOnAfterPurgeVisible = value;
                    NotifyPropertyChanged("OvenOnAfterPurgeVisible");
                }
            }
        }
        /// <summary>
        /// カラム恒温槽 実行有無
        /// </summary>
        public string OvenOnAfterPurge
        {
            get
            {
                return _ovenOnAfterPurge;
            }
            set
            {
                // A display string, either the Message_DoExecute or the Message_DontExecute
                // resource text, not a flag.
                if (value != _ovenOnAfterPurge)
                {
                    _ovenOnAfterPurge = value;
                    NotifyPropertyChanged("OvenOnAfterPurge");
                }
            }
        }
        /// <summary>
        /// ポンプ 表示
        /// </summary>
        public bool PumpOnAfterPurgeVisible
        {
            get
            {
                return _pumpOnAfterPurgeVisible;
            }
            set
            {
                // The constructor does not assign this, so it stays false until
                // SetAfterPurgeConfigData sets it true.
                if (value != _pumpOnAfterPurgeVisible)
                {
                    _pumpOnAfterPurgeVisible = value;
                    NotifyPropertyChanged("PumpOnAfterPurgeVisible");
                }
            }
        }
        /// <summary>
        /// ポンプ 実行有無
        /// </summary>
        public string PumpOnAfterPurge
        {
            get
            {
                return _pumpOnAfterPurge;
            }
            set
            {
                if (value != _pumpOnAfterPurge)
                {
                    _pumpOnAfterPurge = value;
                    NotifyPropertyChanged("PumpOnAfterPurge");
                }
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期表示の内容を設定
        /// </summary>
        public AutoPurgeUIData()
        {
            // Rinse type 0 means status updates send sampler index 3 to rinse row 1 until a method
            // supplies another type.
            _samplerRinseType = 0;
            _samplerRinsingPortSolution = 0;
            // The constructor sets RunButtonEnable to true directly below instead of deriving it
            // from these two flags. The first SetReadyState or SetStatusData call recomputes it
            // from them.
            ReadyState = false;
            AutoPurgeRunState = false;
            // Starts in BGE, and SetConfigData later switches it to LPGE. With either value,
            // SetWarmUpMethodData formats the flows.
            PumpOperationMode = EnumPumpMode.BGE;
            // default of an enum is its member with the value 0.
            SamplerType = default(EnumSamplerType);

            // These assignments go through the properties, so each setter's change check runs. No
            // handler can be attached yet, so no notification is raised during construction.
            RemainTime = "0.0";
            RemainProgressBarValue = 0;
            RunButtonEnable = true;
            CancelAllButtonEnable = true;

            PumpGroupBoxVisible = true;
            PumpFirstLineVisible = true;
            PumpFirstPurgeName = "";
            PumpFirstPurgeTime = "0";
            PumpFirstPurgeProgress = "";
            PumpFirstCancelButtonEnable = true;
            PumpSecondLineVisible = true;
            PumpSecondPurgeName = "";
            PumpSecondPurgeTime = "0";
            PumpSecondPurgeProgress = "";
            PumpSecondCancelButtonEnable = true;
            PumpThirdLineVisible = true;
            PumpThirdPurgeName = "";
            PumpThirdPurgeTime = "0";
            PumpThirdPurgeProgress = "";
            PumpThirdCancelButtonEnable = true;
            PumpFourthLineVisible = true;
            PumpFourthPurgeName = "";
            PumpFourthPurgeTime = "0";
            PumpFourthPurgeProgress = "";
            PumpFourthCancelButtonEnable = true;

            AutoSamplerGroupBoxVisible = true;
            AutoSamplerGroupBoxEnable = true;
            AutoSamplerOffVisible = true;
            AutoSamplerOffPurgeTime = "0.0";
            AutoSamplerOffProgress = "";
            AutoSamplerOffCancelButtonEnable = true;
            AutoSamplerOnMeasuringVisible = true;
            AutoSamplerOnMeasuringLineName = "";
            AutoSamplerOnMeasuringPurgeTime = "0.0";
            AutoSamplerOnMeasuringProgress = "";
            AutoSamplerButtonsGroupVisible = true;
            AutoSamplerOnCancelButtonEnable = true;
            AutoSamplerOnSkipButtonEnable = true;
            AutoSamplerOnRinse1Visible = true;
            // Label text built from the RinsePortNo resource with the port number 1 substituted.
            // SetAutoSamplerMethodData later replaces it.
            AutoSamplerOnRinse1LabelName = string.Format(Properties.Resources.AutoPurgeUI_RinsePortNo, 1);
            AutoSamplerOnRinse1Name = "";
            AutoSamplerOnRinse1PurgeTime = "0.0";
            AutoSamplerOnRinse1Progress = "";
            AutoSamplerOnRinse2Visible = true;
            AutoSamplerOnRinse2Name = "";
            AutoSamplerOnRinse2PurgeTime = "0.0";
            AutoSamplerOnRinse2Progress = "";
            AutoSamplerOnRinse3Visible = true;
            AutoSamplerOnRinse3Name = "";
            AutoSamplerOnRinse3PurgeTime = "0.0";
            AutoSamplerOnRinse3Progress = "";

            InitConcGroupBoxVisible = true;
            InitConcGroupBoxEnable = true;
            InitConcTime = "0";
            InitConcProgress = "";
            InitConcCancelButtonEnable = true;

            WarmUpGroupBoxVisible = true;
            WarmUpWaitTime = "0";
            WarmUpProgress = "";
            WarmUpCancelButtonEnable = true;
            WarmUpPump1Visible = true;
            WarmUpPump1Name = "";
            // Flows use four decimals to match the output of GetFlowFormat.
            WarmUpPump1Flow = "0.0000";
            WarmUpPump2Visible = true;
            WarmUpPump2Name = "";
            WarmUpPump2Flow = "0.0000";
            WarmUpPump3Visible = true;
            WarmUpPump3Name = "";
            WarmUpPump3Flow = "0.0000";
            WarmUpPump4Visible = true;
            WarmUpPump4Name = "";
            WarmUpPump4Flow = "0.0000";

            RIDetectorGroupVisible = true;
            RIDetectorA_PurgeVisible = true;
            RIDetectorA_PurgeEnabled = true;
            RIDetectorA_PurgeTime = "0";
            RIDetectorA_PurgeProgress = "";
            RIDetectorA_PurgeCancelButtonEnabled = true;
            RIDetectorB_PurgeVisible = true;
            RIDetectorB_PurgeEnabled = true;
            RIDetectorB_PurgeTime = "0";
            RIDetectorB_PurgeProgress = "";
            RIDetectorB_PurgeCancelButtonEnabled = true;

            // PumpOnAfterPurgeVisible is not assigned in this block, so it alone among the
            // after-purge flags starts false.
            AfterPurgeGroupVisible = true;
            OvenOnAfterPurgeVisible = true;
            OvenOnAfterPurge = Properties.Resources.Message_DontExecute;
            PumpOnAfterPurge = Properties.Resources.Message_DontExecute;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 接続構成からUIの内容を更新
        /// </summary>
        public void SetConfigData(ConfigData configData)
        {
            // Sets LPGE unconditionally before the group setters run. SetWarmUpMethodData later
            // reads this property, not the method's own mode, when deciding whether to format
            // flows.
            PumpOperationMode = EnumPumpMode.LPGE;

            // Each group setter touches only its own properties, so the order of these calls does
            // not change the result.
            SetPumpConfigData(configData);
            SetAutoSamplerConfigData(configData);
            SetInitConcConfigData(configData);
            SetWarmUpConfigData(configData);
            SetRIDetectorConfigData(configData);
            SetAfterPurgeConfigData(configData);
        }
        /// <summary>
        /// ステータスからUIの内容を更新
        /// </summary>
        public void SetStatusData(AutoPurgeStatus status)
        {
            // Only the Run state counts as running; every other EnumAutoPurgeRunState value is
            // treated as stopped.
            if (status.RunState == EnumAutoPurgeRunState.Run)
            {
                AutoPurgeRunState = true;
            }
            else
            {
                AutoPurgeRunState = false;
            }

            // One decimal place under the current culture; with a period as separator, 12.34
            // becomes "12.3".
            RemainTime = string.Format("{0:f1}", status.StatusData.RemainTime);
            RemainProgressBarValue = status.StatusData.Progress;

            // Computed after AutoPurgeRunState is refreshed above. Ready and running gives false,
            // ready and stopped gives true, and not ready always gives false.
            RunButtonEnable = ReadyState && ! AutoPurgeRunState;
            // Cancel-all is enabled exactly while running.
            CancelAllButtonEnable = AutoPurgeRunState;

            SetPumpStatusData(status.StatusData);
            // The autosampler step also updates the skip state, so a pending skip is checked
            // against the same snapshot that produced the progress text.
            SetAutoSamplerStatusData(status.StatusData);
            SetInitConcStatusData(status.StatusData);
            SetWarmUpStatusData(status.StatusData);
            SetRIDetectorStatusData(status.StatusData);
        }
        /// <summary>
        /// メソッドからUIの内容を更新
        /// </summary>
        public void SetMethodData(AutoPurgeMethod method)
        {
            // The autosampler step stores the rinse type and port solution that later
            // SetStatusData calls use to route rinse progress. The pressure-wait step reads this
            // object's PumpOperationMode, which SetConfigData may have changed.
            SetPumpMethodData(method.MethodData);
            SetAutoSamplerMethodData(method.MethodData);
            SetInitConcMethodData(method.MethodData);
            SetWarmUpMethodData(method.MethodData);
            SetRIDetectorMethodData(method.MethodData);

            // Turns the booleans into display text. True gives the DoExecute resource text and
            // false gives the DontExecute one.
            OvenOnAfterPurge = method.MethodData.OvenOnAfterPurge
                ? Properties.Resources.Message_DoExecute
                : Properties.Resources.Message_DontExecute;
            PumpOnAfterPurge = method.MethodData.PumpOnAfterPurge
                ? Properties.Resources.Message_DoExecute
                : Properties.Resources.Message_DontExecute;
        }
        /// <summary>
        /// 自動パージをRUNする為のレディ状態を設定する
        /// </summary>
        public void SetReadyState(bool isReady)
        {
            // Recomputes the run button with the same rule as SetStatusData, so whichever of the
            // two runs last leaves a consistent state.
            ReadyState = isReady;

            RunButtonEnable = ReadyState && ! AutoPurgeRunState;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// ポンプ群の配管置換え情報を更新
        /// </summary>
        private void SetPumpConfigData(ConfigData configData)
        {
            // Shows the pump group and all four lines on every call, whatever the configuration
            // holds.
            PumpGroupBoxVisible = true;

            PumpFirstLineVisible = true;
            PumpSecondLineVisible = true;
            PumpThirdLineVisible = true;
            PumpFourthLineVisible = true;
        }
        /// <summary>
        /// オートサンプラの配管置換え情報を更新
        /// </summary>
        private void SetAutoSamplerConfigData(ConfigData configData)
        {
            // SamplerType becomes SIL40 on every configuration load.
            SamplerType = EnumSamplerType.SIL40;

            // Selects the Off layout: the Off row is shown, while the measuring row, the rinse
            // rows and the On button group are hidden.
            AutoSamplerOffVisible = true;
            AutoSamplerOnMeasuringVisible = false;
            AutoSamplerOnRinse1Visible = false;
            AutoSamplerOnRinse2Visible = false;
            AutoSamplerOnRinse3Visible = false;
            AutoSamplerButtonsGroupVisible = false;
            AutoSamplerGroupBoxVisible = true;
        }
        /// <summary>
        /// 平衡化の配管置換え情報を更新
        /// </summary>
        private void SetInitConcConfigData(ConfigData configData)
        {
            // Sets visibility only. Enablement comes from the method in SetInitConcMethodData.
            InitConcGroupBoxVisible = true;
        }
        /// <summary>
        /// 圧力安定待ちの配管置換え情報を更新
        /// </summary>
        private void SetWarmUpConfigData(ConfigData configData)
        {
            WarmUpGroupBoxVisible = true;

            // Only pump row 1 stays visible here.
            WarmUpPump1Visible = true;
            WarmUpPump2Visible = false;
            WarmUpPump3Visible = false;
            WarmUpPump4Visible = false;
        }
        /// <summary>
        /// RI検出器の配管置換え情報を更新
        /// </summary>
        private void SetRIDetectorConfigData(ConfigData configData)
        {
            // The group and row B both follow RidB_Installed. With the flag false the whole group
            // is hidden; with it true the group shows only row B, because row A is hidden
            // unconditionally.
            RIDetectorGroupVisible = configData.InstalledDevice.RidB_Installed;
            RIDetectorA_PurgeVisible = false;
            RIDetectorB_PurgeVisible = configData.InstalledDevice.RidB_Installed;
        }
        /// <summary>
        /// パージ終了後実行要求の配管置換え情報を更新
        /// </summary>
        private void SetAfterPurgeConfigData(ConfigData configData)
        {
            // Shows the group and both request rows, including PumpOnAfterPurgeVisible, which the
            // constructor left false.
            AfterPurgeGroupVisible = true;
            OvenOnAfterPurgeVisible = true;
            PumpOnAfterPurgeVisible = true;
        }

        /// <summary>
        /// ポンプから返却されたStatusの値からUIを更新
        /// </summary>
        private void SetPumpStatusData(Calvetix.LCDriver.CommonData.AutoPurgeStatusData statusData)
        {
            // Index i of LineProgress and LineStatus drives pump line i+1. Progress 40 with a
            // non-Cancel status shows "40 %", while a Cancel status shows the cancel text whatever
            // the progress.
            PumpFirstPurgeProgress = GetProgressDisplay(statusData.LineProgress[0],
                statusData.LineStatus[0]);
            PumpSecondPurgeProgress = GetProgressDisplay(statusData.LineProgress[1],
                statusData.LineStatus[1]);
            PumpThirdPurgeProgress = GetProgressDisplay(statusData.LineProgress[2],
                statusData.LineStatus[2]);
            PumpFourthPurgeProgress = GetProgressDisplay(statusData.LineProgress[3],
                statusData.LineStatus[3]);

            // Each line's cancel button is enabled only while that line is Purging; any other
            // status disables it.
            PumpFirstCancelButtonEnable = statusData.LineStatus[0] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
            PumpSecondCancelButtonEnable = statusData.LineStatus[1] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
            PumpThirdCancelButtonEnable = statusData.LineStatus[2] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
            PumpFourthCancelButtonEnable = statusData.LineStatus[3] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
        }
        /// <summary>
        /// オートサンプラから返却されたStatusの値からUIを更新
        /// </summary>
        private void SetAutoSamplerStatusData(Calvetix.LCDriver.CommonData.AutoPurgeStatusData statusData)
        {
            //オートサンプラOFF
            AutoSamplerOffProgress = GetProgressDisplay(statusData.LineProgress[4],
                statusData.LineStatus[4]);
            // The Off row's cancel button follows the same Purging rule as the pump lines.
            AutoSamplerOffCancelButtonEnable = statusData.LineStatus[4] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;

            //オートサンプラON 測定試料入口
            AutoSamplerOnMeasuringProgress = GetProgressDisplay(statusData.SamplerProgress[0],
                statusData.SamplerStatus[0]);
            // Rinse type 2 routes rinse progress by port solution. Any other type sends sampler
            // index 3 to rinse row 1, the same index SetAutoSamplerMethodData uses for that row's
            // purge time.
            if (_samplerRinseType == 2)
            {
                switch (_samplerRinsingPortSolution)
                {
                    // Solution 0: rinse rows 1, 2 and 3 follow sampler indices 1, 2 and 3 in
                    // order.
                    case 0:
                        AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[1],
                            statusData.SamplerStatus[1]);
                        AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[2],
                            statusData.SamplerStatus[2]);
                        AutoSamplerOnRinse3Progress = GetProgressDisplay(statusData.SamplerProgress[3],
                            statusData.SamplerStatus[3]);
                        break;
                    // Solution 1: rows 1 and 2 take sampler indices 2 and 1, swapped, and row 3
                    // keeps its previous text.
                    case 1:
                        AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[2],
                            statusData.SamplerStatus[2]);
                        AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[1],
                            statusData.SamplerStatus[1]);
                        break;
                    // Solution 2: rows 1 and 2 take indices 1 and 2 in order, and row 3 keeps its
                    // previous text. A solution value outside 0 to 2 matches no case and leaves
                    // all rinse progress unchanged.
                    case 2:
                        AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[1],
                            statusData.SamplerStatus[1]);
                        AutoSamplerOnRinse2Progress = GetProgressDisplay(statusData.SamplerProgress[2],
                            statusData.SamplerStatus[2]);
                        break;
                }
            }
            else
            {
                AutoSamplerOnRinse1Progress = GetProgressDisplay(statusData.SamplerProgress[3],
                    statusData.SamplerStatus[3]);
            }

            // Runs last, so the skip logic sees the same status that produced the progress text
            // above.
            UpdateSkippeButton(statusData);
        }

        /// <summary>
        /// Derives the autosampler On cancel and skip buttons from sampler indices 0 to 3. While a
        /// recorded skip is still pending, the skip button is held disabled.
        /// </summary>
        private void UpdateSkippeButton(Calvetix.LCDriver.CommonData.AutoPurgeStatusData statusData)
        {
            var doingLine1 = statusData.SamplerStatus[0] ==
                EnumAutoPurgeStatus.Purging;
            var doingLine2 = statusData.SamplerStatus[1] ==
                EnumAutoPurgeStatus.Purging;
            var doingLine3 = statusData.SamplerStatus[2] ==
                EnumAutoPurgeStatus.Purging;
            var doingLine4 = statusData.SamplerStatus[3] ==
                EnumAutoPurgeStatus.Purging;

            // Cancel ignores the skip state: it is enabled while any of the four sampler lines is
            // Purging.
            AutoSamplerOnCancelButtonEnable = doingLine1 || doingLine2 || doingLine3 || doingLine4;

            // Trace: skip is pressed while index 1 is the first purging line, so _skippedLine is
            // 1. A status with index 1 still first purging returns early and leaves the button
            // off. A status with index 2 first purging clears the flag and falls through, enabling
            // skip again.
            if (_autoSamplerSkipTriggered)
            {
                // No line in progress: keep the skip state
                if (!statusData.SamplerStatus.Any(state => state == EnumAutoPurgeStatus.Purging))
                {
                    return;
                }

                // Skipped line still in progress: keep the skip button disabled
                if (statusData.SamplerStatus.ToList().FindIndex(state => state == EnumAutoPurgeStatus.Purging) == _skippedLine)
                {
                    return;
                }

                // Purging has moved to another line, so the recorded skip is complete and normal
                // enablement resumes below.
                _autoSamplerSkipTriggered = false;
            }

            // With no pending skip, the button mirrors whether any sampler line is Purging.
            AutoSamplerOnSkipButtonEnable = doingLine1 || doingLine2 || doingLine3 || doingLine4;
        }

        /// <summary>
        /// 平衡化から返却されたStatusの値からUIを更新
        /// </summary>
        private void SetInitConcStatusData(Calvetix.LCDriver.CommonData.AutoPurgeStatusData statusData)
        {
            // Index 5 of the line arrays is the equilibration step.
            InitConcProgress = GetProgressDisplay(statusData.LineProgress[5],
                statusData.LineStatus[5]);
            InitConcCancelButtonEnable = statusData.LineStatus[5] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
        }

        /// <summary>
        /// 圧力安定待ちから返却されたStatusの値からUIを更新
        /// </summary>
        private void SetWarmUpStatusData(Calvetix.LCDriver.CommonData.AutoPurgeStatusData statusData)
        {
            // Index 6 of the line arrays is the pressure-wait step.
            WarmUpProgress = GetProgressDisplay(statusData.LineProgress[6],
                statusData.LineStatus[6]);
            WarmUpCancelButtonEnable = statusData.LineStatus[6] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
        }
        /// <summary>
        /// RI検出器配管置換えから返却されたStatusの値からUIを更新
        /// </summary>
        private void SetRIDetectorStatusData(Calvetix.LCDriver.CommonData.AutoPurgeStatusData statusData)
        {
            // Index 7 feeds detector A and index 8 feeds detector B. Both are updated even when
            // configuration hides a row.
            RIDetectorA_PurgeProgress = GetProgressDisplay(statusData.LineProgress[7],
                statusData.LineStatus[7]);
            RIDetectorA_PurgeCancelButtonEnabled = statusData.LineStatus[7] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
            RIDetectorB_PurgeProgress = GetProgressDisplay(statusData.LineProgress[8],
                statusData.LineStatus[8]);
            RIDetectorB_PurgeCancelButtonEnabled = statusData.LineStatus[8] ==
                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
        }

        /// <summary>
        /// 進捗と状態から先頭のテキスト表示を判別する
        /// </summary>
        private string GetProgressDisplay(int progress, Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus status)
        {
            // Cancel is the only status with special text. Every other status shows the raw number
            // followed by a space and a percent sign, so 0 gives "0 %" and 100 gives "100 %".
            string tempAnswer = "";

            if (status == Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Cancel)
            {
                tempAnswer = Properties.Resources.AutoPurgeUI_Cancel;
            }
            else
            {
                // No range check is applied; a reported 120 would show "120 %".
                tempAnswer = progress.ToString() + " %";
            }

            return tempAnswer;
        }

        /// <summary>
        /// ポンプの配管置換えメソッドからUIの内容を更新
        /// </summary>
        private void SetPumpMethodData(AutoPurgeMethodData methodData)
        {
            // The arrays are sized from the method, but the assignments below read indices 0 to 3,
            // so PurgeLine needs at least four entries. The loop indexes PurgeTime by PurgeLine's
            // length, so PurgeTime must be at least as long.
            string[] mesStr = new string[methodData.PurgeLine.Length];
            int[] timeStr = new int[methodData.PurgeTime.Length];

            for (int i = 0; i < methodData.PurgeLine.Length; i++)
            {
                // Code 0 means no mobile phase. The time is forced to 0 whatever PurgeTime holds,
                // so the row shows the None resource text and "0".
                if (methodData.PurgeLine[i] == 0x0)
                {
                    timeStr[i] = 0;
                    mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_None;
                }
                else
                {
                    timeStr[i] = methodData.PurgeTime[i];

                    // Codes 1 to 4 map to the A to D resource texts, 101 to 104 to those texts
                    // with "-1" appended, and 105 to 108 to those texts with "-2". For example,
                    // PurgeLine 2, 105, 0, 4 with PurgeTime 5, 10, 7, 3 shows B, A with "-2", None
                    // and D, with times 5, 10, 0 and 3.
                    switch (methodData.PurgeLine[i])
                    {
                        case 1:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_A;
                            break;
                        case 2:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_B;
                            break;
                        case 3:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_C;
                            break;
                        case 4:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_D;
                            break;

                        case 101:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_A + "-1";
                            break;
                        case 102:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_B + "-1";
                            break;
                        case 103:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_C + "-1";
                            break;
                        case 104:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_D + "-1";
                            break;

                        case 105:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_A + "-2";
                            break;
                        case 106:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_B + "-2";
                            break;
                        case 107:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_C + "-2";
                            break;
                        case 108:
                            mesStr[i] = Properties.Resources.AutoPurgeUI_MobilePhase_D + "-2";
                            break;
                    }
                }
            }

            // A nonzero code that matches no case leaves its entry null. The name property stores
            // that null and notifies, while the code's time is still copied.
            PumpFirstPurgeName = mesStr[0];
            PumpSecondPurgeName = mesStr[1];
            PumpThirdPurgeName = mesStr[2];
            PumpFourthPurgeName = mesStr[3];

            // Times are shown as plain integer text, so 15 becomes "15".
            PumpFirstPurgeTime = timeStr[0].ToString();
            PumpSecondPurgeTime = timeStr[1].ToString();
            PumpThirdPurgeTime = timeStr[2].ToString();
            PumpFourthPurgeTime = timeStr[3].ToString();
        }
        /// <summary>
        /// オートサンプラの配管置換えメソッドからUIの内容を更新
        /// </summary>
        private void SetAutoSamplerMethodData(AutoPurgeMethodData methodData)
        {
            // Enables or disables the whole autosampler group from the method's PurgeSampler flag.
            AutoSamplerGroupBoxEnable = methodData.PurgeSampler;
            // The Off row and the measuring row both show SamplerPurgeTime[0] with one decimal, so
            // 2 becomes "2.0". Indices 1 and 2 are not displayed.
            AutoSamplerOffPurgeTime = methodData.SamplerPurgeTime[0]
                .ToString("F1");

            AutoSamplerOnMeasuringPurgeTime = methodData.SamplerPurgeTime[0]
                .ToString("F1");

            // Stored for SetAutoSamplerStatusData, which routes rinse progress with them on later
            // status updates.
            _samplerRinseType = methodData.SamplerRinseType;
            _samplerRinsingPortSolution = methodData.SamplerRinsingPortSolution;

            // Hides the measuring row and all rinse rows on every method load, whatever rinse type
            // was just stored. Status updates still compute their progress text.
            AutoSamplerOnMeasuringVisible = false;
            AutoSamplerOnRinse1Visible = false;
            AutoSamplerOnRinse2Visible = false;
            AutoSamplerOnRinse3Visible = false;

            // Replaces the constructor's numbered label with the RinsePort resource text.
            AutoSamplerOnRinse1LabelName = Properties.Resources.AutoPurgeUI_RinsePort;

            AutoSamplerOnMeasuringLineName = "";
            AutoSamplerOnRinse1Name = "";

            // Index 3 feeds rinse row 1, the same sampler index whose progress the routing for
            // types other than 2 shows in that row.
            AutoSamplerOnRinse1PurgeTime = methodData.SamplerPurgeTime[3]
                .ToString("F1");
        }

        /// <summary>
        /// 平衡化の配管置換えメソッドからUIの内容を更新
        /// </summary>
        private void SetInitConcMethodData(Calvetix.LCDriver.CommonData.AutoPurgeMethodData methodData)
        {
            // Uses the method's own pump mode, whereas SetWarmUpMethodData reads this object's
            // PumpOperationMode. BGE disables the group even when InitConc is true.
            if (methodData.PumpOperationMode == EnumPumpMode.BGE)
            {
                InitConcGroupBoxEnable = false;
            }
            else
            {
                InitConcGroupBoxEnable = methodData.InitConc;
            }

            // The time text is updated whatever the enable state.
            InitConcTime = methodData.InitConcTime.ToString();
        }
        /// <summary>
        /// 圧力安定待ちの配管置換えメソッドからUIの内容を更新
        /// </summary>
        private void SetWarmUpMethodData(Calvetix.LCDriver.CommonData.AutoPurgeMethodData methodData)
        {
            WarmUpWaitTime = methodData.WaitTime.ToString();

            // Switches on this object's PumpOperationMode. BGE and LPGE both format all four
            // flows; any other mode leaves the previous flow texts in place.
            switch (PumpOperationMode)
            {
                case EnumPumpMode.BGE:
                case EnumPumpMode.LPGE:
                    // Flow feeds pump 1, and FlowB to FlowD feed pumps 2 to 4.
                    WarmUpPump1Flow = string.Format(GetFlowFormat(), methodData.Flow);
                    WarmUpPump2Flow = string.Format(GetFlowFormat(), methodData.FlowB);
                    WarmUpPump3Flow = string.Format(GetFlowFormat(), methodData.FlowC);
                    WarmUpPump4Flow = string.Format(GetFlowFormat(), methodData.FlowD);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// RI検出器配管置換えメソッドからUIの内容を更新
        /// </summary>
        private void SetRIDetectorMethodData(Calvetix.LCDriver.CommonData.AutoPurgeMethodData methodData)
        {
            // Enable flags and times are copied straight from the method, with times rounded to
            // whole numbers by {0:f0}.
            RIDetectorA_PurgeEnabled = methodData.RIDetectorA_ExecutePurge;
            RIDetectorA_PurgeTime = string.Format("{0:f0}", methodData.RIDetectorA_PurgeTime);

            RIDetectorB_PurgeEnabled = methodData.RIDetectorB_ExecutePurge;
            RIDetectorB_PurgeTime = string.Format("{0:f0}", methodData.RIDetectorB_PurgeTime);
            
            // A detector that will not purge has its cancel button disabled now. When it will
            // purge, the button is left for the next status update to decide from the line status.
            if (!methodData.RIDetectorA_ExecutePurge)
            {
                RIDetectorA_PurgeCancelButtonEnabled = false;
            }

            if (!methodData.RIDetectorB_ExecutePurge)
            {
                RIDetectorB_PurgeCancelButtonEnabled = false;
            }
        }

        /// <summary>
        /// 流量桁をフォーマットする際に使用する文字列を取得
        /// </summary>
        private string GetFlowFormat()
        {
            // Composite format with four decimals, used with string.Format; with a period as
            // decimal separator, 0.25 becomes "0.2500".
            return "{0:f4}";
        }
        #endregion
        #region  プロパティ通知
        /// <summary>
        /// NotifyPropertyChanged raises this with the property name, and bound controls subscribe
        /// to it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            // Skipped when nothing is subscribed, which is why the constructor's assignments raise
            // no notifications.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
