/*
 * View model for a system-check tile that exposes run state, button enablement, timing, progress,
 * the last result and check options as properties that notify on change. A host attaches a service
 * provider, then pushes method data, readiness and repeated status snapshots. The start, stop and
 * viewer commands forward to that provider. The first status snapshot of a run builds a module
 * list with two padding items at each end. Each snapshot then moves the selection to the running
 * step and recomputes per-module and overall progress from the timetable. Option flags live twice:
 * applied fields, and a separate "InSettingUI" set edited in a settings dialog with its own
 * derived status.
 */
namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Input;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.LCBase;
    using Calvetix.LCDriver.LCBaseUI;
    using Calvetix.LCDriver.LCBaseUI.StatusTile;
    using Calvetix.LCDriver.LCBaseUI.StatusTile.Behavior;

    /// <summary>
    /// System Check Processing Data
    /// </summary>
    public abstract class SystemCheckTileUIDataBase : ViewModelBase
    {
        // FlagData
        /// <summary>
        /// Readiness State
        /// </summary>
        private bool _readyState = false;

        /// <summary>
        /// Showing Result After Check
        /// </summary>
        private bool _showResultAfterCheck = false;

        /// <summary>
        /// Showing Report After Check
        /// </summary>
        private bool _reportOutAfterCheck = false;

        /// <summary>
        /// Running State Of System Check
        /// </summary>
        protected bool _isSystemCheckRunning = false;

        /// <summary>
        /// when List is Creating, it is "true".
        /// </summary>
        private bool _isListDataCreated = false;

        // Provider
        /// <summary>
        /// SystemCheck Service Provider instance
        /// </summary>
        protected ISystemCheckServiceProvider _provider = null;

        // Parameters
        /// <summary>
        /// Wavelength Check
        /// </summary>
        protected bool _waveLengthCheck = false;
        /// <summary>
        /// Output Consumable
        /// </summary>
        protected bool _outputConsumable = false;
         /// <summary>
        /// Output LC
        /// </summary>
        protected bool _outputLC = false;
        /// <summary>
        /// Output Detail
        /// </summary>
        protected bool _outputDetail = false;
        /// <summary>
        /// Output Logs
        /// </summary>
        protected bool _outputLogs = false;

        // Time
        /// <summary>
        /// Extimate Time
        /// </summary>
        private string _expectedRunTime;
        /// <summary>
        /// Remainnig Time
        /// </summary>
        private string _remainingTime;
        /// <summary>
        /// ProgressBar Value
        /// </summary>
        private int _progressBarValue = 0;

        // ListComponent
        /// <summary>
        /// Selected ItemIndex
        /// </summary>
        private int _selectedItemIndex = 0;
        /// <summary>
        /// Scroll Type
        /// </summary>
        private ScrollType _scrollType;

        // Last Status
        /// <summary>
        /// Date and Time
        /// </summary>
        private string _dateTime;
        /// <summary>
        /// System Check Result
        /// </summary>
        private EnumSystemCheckResult _systemCheckResult;
        /// <summary>
        /// Performer
        /// </summary>
        private string _performer;

        // System
        /// <summary>
        /// Instrument Name
        /// </summary>
        private string _instrumentName;
        /// <summary>
        /// Instrument Name2
        /// </summary>
        private string _instrumentName2;

        /// <summary>
        /// Selected Current item Status in setting UI for binding sync
        /// </summary>
        private EnumCurrentOptionStatus _currentOptionStatusInSettingUI;

        #region SystemCheckSettingUIコマンド

        /// <summary>
        /// setting UI is showing, it's "true". setting UI is not, it's "false".
        /// </summary>
        public abstract bool IsShowingInformationUI { get; protected set; }

        /// <summary>
        /// OK:OK command for SystemCheckSettingUI
        /// </summary>
        public abstract ICommand SystemCheckSettingUIOKCommand { get; protected set; }

        /// <summary>
        /// Cancel:Cancel command for SystemCheckSettingUI
        /// </summary>
        public abstract ICommand SystemCheckSettingUICancelCommand { get; protected set; }
        #endregion

        /// <summary>
        /// ModuleStatusData list
        /// </summary>
        public ObservableCollection<SystemCheckTileModuleStatusData> ModuleStatusDataList { get; } = new ObservableCollection<SystemCheckTileModuleStatusData>();

        /// <summary>
        /// System Type
        /// </summary>
        public string SystemType { get; set; }

        /// <summary>
        /// Showing Result After Check
        /// </summary>
        public bool ShowResultAfterCheck
        {
            get
            {
                return this._showResultAfterCheck;
            }

            set
            {
                // Every notifying setter here follows this pattern: an equal value returns early,
                // so bindings that write back the same value raise no extra notification and
                // cascading setters stop recursing.
                if (this._showResultAfterCheck == value)
                {
                    return;
                }

                this._showResultAfterCheck = value;

                this.NotifyPropertyChanged(nameof(ShowResultAfterCheck));
            }
        }

        /// <summary>
        /// Showing Report After Check
        /// </summary>
        public bool ReportOutAfterCheck
        {
            get
            {
                return this._reportOutAfterCheck;
            }

            set
            {
                if (this._reportOutAfterCheck == value)
                {
                    return;
                }

                this._reportOutAfterCheck = value;

                this.NotifyPropertyChanged(nameof(ReportOutAfterCheck));
            }
        }

        /// <summary>
        /// Running State Of System Check
        /// </summary>
        public bool IsSystemCheckRunning
        {
            get
            {
                return this._isSystemCheckRunning;
            }

            set
            {
                if (this._isSystemCheckRunning == value)
                {
                    return;
                }

                this._isSystemCheckRunning = value;

                this.NotifyPropertyChanged(nameof(IsSystemCheckRunning));
            }
        }

        /// <summary>
        /// Current Option Status
        /// </summary>
        public EnumCurrentOptionStatus CurrentOptionStatus
        {
            get
            {
                return this._currentOptionStatus;
            }

            set
            {
                if (this._currentOptionStatus == value)
                {
                    return;
                }

                this._currentOptionStatus = value;

                this.NotifyPropertyChanged(nameof(CurrentOptionStatus));
            }
        }

        /// <summary>
        /// Run Button State
        /// </summary>
        private bool _isRunButtonEnabled = false;

        /// <summary>
        /// Run Button State
        /// </summary>
        public bool IsRunButtonEnabled
        {
            get
            {
                return this._isRunButtonEnabled;
            }

            set
            {
                if (value == this._isRunButtonEnabled)
                {
                    return;
                }

                this._isRunButtonEnabled = value;
                this.NotifyPropertyChanged(nameof(IsRunButtonEnabled));
            }
        }

        /// <summary>
        /// Stop Button State
        /// </summary>
        private bool _isStopButtonEnabled = false;

        /// <summary>
        /// Stop Button State
        /// </summary>
        public bool IsStopButtonEnabled
        {
            get
            {
                return this._isStopButtonEnabled;
            }

            set
            {
                if (value == this._isStopButtonEnabled)
                {
                    return;
                }

                this._isStopButtonEnabled = value;
                this.NotifyPropertyChanged(nameof(IsStopButtonEnabled));
            }
        }

        /// <summary>
        /// Expected Run Time
        /// </summary>
        public string ExpectedRunTime
        {
            get
            {
                return this._expectedRunTime;
            }

            set
            {
                if (value == this._expectedRunTime)
                {
                    return;
                }

                this._expectedRunTime = value;
                this.NotifyPropertyChanged(nameof(ExpectedRunTime));
            }
        }

        /// <summary>
        /// Remaining Time
        /// </summary>
        public string RemainingTime
        {
            get
            {
                return this._remainingTime;
            }

            set
            {
                if (value == this._remainingTime)
                {
                    return;
                }

                this._remainingTime = value;
                this.NotifyPropertyChanged(nameof(RemainingTime));
            }
        }

        /// <summary>
        /// Progress Bar value
        /// </summary>
        public int ProgressBarValue
        {
            get
            {
                return this._progressBarValue;
            }

            set
            {
                if (value == this._progressBarValue)
                {
                    return;
                }

                this._progressBarValue = value;
                this.NotifyPropertyChanged(nameof(ProgressBarValue));
            }
        }

        /// <summary>
        /// Selected ItemIndex
        /// </summary>
        public int SelectedItemIndex
        {
            get
            {
                return this._selectedItemIndex;
            }

            set
            {
                if (this._selectedItemIndex == value)
                {
                    return;
                }

                this._selectedItemIndex = value;
                this.NotifyPropertyChanged(nameof(SelectedItemIndex));
            }
        }

        /// <summary>
        /// Scroll Type
        /// </summary>
        public ScrollType ScrollType
        {
            get
            {
                return this._scrollType;
            }

            // SetStatusData assigns ScrollType.OneScroll on every step change, so the value is
            // usually already OneScroll; skipping the equality guard is what lets each of those
            // assignments reach the view.
            set
            {
                // Fires NotifyPropertyChanged on any assignment so that view notified assignment event surely.
                this._scrollType = value;
                this.NotifyPropertyChanged(nameof(ScrollType));
            }
        }

        /// <summary>
        /// Date and Time
        /// </summary>
        public string DateTime
        {
            get
            {
                return this._dateTime;
            }

            set
            {
                if (value == this._dateTime)
                {
                    return;
                }

                this._dateTime = value;
                this.NotifyPropertyChanged(nameof(DateTime));
            }
        }

        /// <summary>
        /// System Check Result
        /// </summary>
        public EnumSystemCheckResult SystemCheckResult
        {
            get
            {
                return this._systemCheckResult;
            }

            set
            {
                if (this._systemCheckResult == value)
                {
                    return;
                }

                this._systemCheckResult = value;
                this.NotifyPropertyChanged(nameof(SystemCheckResult));
            }
        }

        /// <summary>
        /// Performer
        /// </summary>
        public string Performer
        {
            get
            {
                return this._performer;
            }

            set
            {
                if (value == this._performer)
                {
                    return;
                }

                this._performer = value;
                this.NotifyPropertyChanged(nameof(Performer));
            }
        }

        /// <summary>
        /// Instrument Name
        /// </summary>
        public string InstrumentName
        {
            get
            {
                return this._instrumentName;
            }

            set
            {
                if (value == this._instrumentName)
                {
                    return;
                }

                this._instrumentName = value;
                this.NotifyPropertyChanged(nameof(InstrumentName));
            }
        }

        /// <summary>
        /// Instrument Name2
        /// </summary>
        public string InstrumentName2
        {
            get
            {
                return this._instrumentName2;
            }

            set
            {
                if (value == this._instrumentName2)
                {
                    return;
                }

                this._instrumentName2 = value;
                this.NotifyPropertyChanged(nameof(InstrumentName2));
            }
        }

        /// <summary>
        /// Start System Check Command
        /// </summary>
        public ICommand StartSystemCheckCommand { get; private set; }

        /// <summary>
        /// Stop System Check Command
        /// </summary>
        public ICommand StopSystemCheckCommand { get; private set; }

        /// <summary>
        /// Launch Viewer Command
        /// </summary>
        public ICommand LaunchViewerCommand { get; private set; }

        /// <summary>
        /// Selected Current item Status in setting UI for binding sync
        /// </summary>
        public EnumCurrentOptionStatus CurrentOptionStatusInSettingUI
        {
            get
            {
                return this._currentOptionStatusInSettingUI;
            }

            set
            {
                if (this._currentOptionStatusInSettingUI == value)
                {
                    return;
                }

                this._currentOptionStatusInSettingUI = value;
                this.NotifyPropertyChanged(nameof(CurrentOptionStatusInSettingUI));
            }
        }

        /// <summary>
        /// Wavelength Check
        /// </summary>
        public bool WaveLengthCheckInSettingUI
        {
            get
            {
                return this._waveLengthCheckInSettingUI;
            }

            set
            {
                if (value == this._waveLengthCheckInSettingUI)
                {
                    return;
                }

                this._waveLengthCheckInSettingUI = value;

                this.NotifyPropertyChanged(nameof(WaveLengthCheckInSettingUI));
                // Each option setter in the settings set recomputes
                // CurrentOptionStatusInSettingUI, so the dialog's Complete/Default/Custom
                // indicator follows every single toggle.
                this.UpdateCurrentOptionStatusInSettingUI();
            }
        }
        /// <summary>
        /// Wavelength Check in SettingUI
        /// </summary>
        private bool _waveLengthCheckInSettingUI = false;

        /// <summary>
        /// Output Consumable
        /// </summary>
        public bool OutputConsumableInSettingUI
        {
            get
            {
                return this._outputConsumableInSettingUI;
            }

            set
            {
                if (value == this._outputConsumableInSettingUI)
                {
                    return;
                }

                this._outputConsumableInSettingUI = value;

                this.NotifyPropertyChanged(nameof(OutputConsumableInSettingUI));
                this.UpdateCurrentOptionStatusInSettingUI();
            }
        }
        /// <summary>
        /// Output Consumable in SettingUI
        /// </summary>
        private bool _outputConsumableInSettingUI = false;

        /// <summary>
        /// Output LC
        /// </summary>
        public bool OutputLCInSettingUI
        {
            get
            {
                return this._outputLCInSettingUI;
            }

            set
            {
                if (value == this._outputLCInSettingUI)
                {
                    return;
                }

                this._outputLCInSettingUI = value;

                this.NotifyPropertyChanged(nameof(OutputLCInSettingUI));
                // Detail output depends on LC output: turning LC off also forces Detail off. That
                // nested setter already recomputes the status once, and the call below recomputes
                // it again with both new values.
                if (!this._outputLCInSettingUI)
                {
                    this.OutputDetailInSettingUI = false;
                }

                // Turning LC back on does not restore Detail; it stays false until set again.
                this.UpdateCurrentOptionStatusInSettingUI();
            }
        }
        /// <summary>
        /// Output LC in SettingUI
        /// </summary>
        private bool _outputLCInSettingUI = false;

        /// <summary>
        /// Output Detail
        /// </summary>
        public bool OutputDetailInSettingUI
        {
            get
            {
                return this._outputDetailInSettingUI;
            }

            set
            {
                if (value == this._outputDetailInSettingUI)
                {
                    return;
                }

                this._outputDetailInSettingUI = value;

                this.NotifyPropertyChanged(nameof(OutputDetailInSettingUI));
                this.UpdateCurrentOptionStatusInSettingUI();
            }
        }
        /// <summary>
        /// Output Detail in SettingUI
        /// </summary>
        private bool _outputDetailInSettingUI = false;

        /// <summary>
        /// Output Logs
        /// </summary>
        public bool OutputLogsInSettingUI
        {
            get
            {
                return this._outputLogsInSettingUI;
            }

            set
            {
                if (value == this._outputLogsInSettingUI)
                {
                    return;
                }

                this._outputLogsInSettingUI = value;

                this.NotifyPropertyChanged(nameof(OutputLogsInSettingUI));
                this.UpdateCurrentOptionStatusInSettingUI();
            }
        }
        /// <summary>
        /// Output Logs in SettingUI
        /// </summary>
        private bool _outputLogsInSettingUI = false;

        /// <summary>
        /// Showing Result After Check in SetingUI
        /// </summary>
        public bool ShowResultAfterCheckInSettingUI
        {
            get
            {
                return this._showResultAfterCheckInSettingUI;
            }

            set
            {
                if (value == this._showResultAfterCheckInSettingUI)
                {
                    return;
                }

                this._showResultAfterCheckInSettingUI = value;
                this.NotifyPropertyChanged(nameof(ShowResultAfterCheckInSettingUI));

                // Reporting after the check depends on showing the result, so clearing
                // ShowResultAfterCheckInSettingUI also clears ReportOutAfterCheckInSettingUI.
                // Setting it back to true leaves the report flag as it is.
                if (!this._showResultAfterCheckInSettingUI)
                {
                    this.ReportOutAfterCheckInSettingUI = false;
                }
            }
        }
        /// <summary>
        /// Showing Result After Check in SettingUI
        /// </summary>
        private bool _showResultAfterCheckInSettingUI = false;

        // 設定画面へ
        /// <summary>
        /// Showing Report After Check in SetingUI
        /// </summary>
        public bool ReportOutAfterCheckInSettingUI
        {
            get
            {
                return this._reportOutAfterCheckInSettingUI;
            }

            set
            {
                if (value == this._reportOutAfterCheckInSettingUI)
                {
                    return;
                }

                this._reportOutAfterCheckInSettingUI = value;
                this.NotifyPropertyChanged(nameof(ReportOutAfterCheckInSettingUI));
            }
        }
        /// <summary>
        /// Showing Report After Check in SettingUI
        /// </summary>
        private bool _reportOutAfterCheckInSettingUI = false;

        /// <summary>
        /// Reset To Default CheckOption Command
        /// </summary>
        public ICommand ResetToDefaultCheckOptionCommand { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public SystemCheckTileUIDataBase()
        {
            // Order matters: Initialize sets the option defaults and the derived
            // CurrentOptionStatus first, then the commands are created. Derived classes' abstract
            // members are not used by either step.
            this.Initialize();
            this.InitializeCommand();
        }

        /// <summary>
        /// Initialization
        /// </summary>
        private void Initialize()
        {
            // All four output options default to true while _waveLengthCheck keeps its false
            // initializer. UpdateCurrentOptionStatus below therefore yields Default, not Complete.
            _outputConsumable= true;
            _outputLC= true;
            _outputDetail= true;
            _outputLogs= true;
            // These go through the property setters rather than the fields, because the fields
            // start false and the setters must fire to move them to true.
            ShowResultAfterCheck = true;
            ReportOutAfterCheck = true;

            UpdateCurrentOptionStatus();
        }

        /// <summary>
        /// Initialization of commands
        /// </summary>
        private void InitializeCommand()
        {
            // All four commands wrap private methods of this class. Start, stop and viewer return
            // quietly while no provider is set, so binding them before
            // SetSystemCheckServiceProvider is harmless.
            StartSystemCheckCommand = new RelayCommand(this.ExecuteSystemCheck);
            StopSystemCheckCommand = new RelayCommand(this.StopSystemCheck);
            LaunchViewerCommand = new RelayCommand(ShowResult);
            ResetToDefaultCheckOptionCommand = new RelayCommand(this.ResetToDefaultCheckOption);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // A second call, or a call before any provider was set, returns here because _provider
            // is already null.
            if (this._provider == null)
            {
                return;
            }

            // A freshly constructed delegate removes the earlier subscription because delegate
            // equality compares the target and the method, not the instance. Both handlers are
            // detached before the reference is dropped.
            this._provider.DoSystemCheckResponse -= new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(this._provider_DoSystemCheckResponse);
            this._provider.CancelSystemCheckResonse -= new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(this._provider_CancelSystemCheckResonse);
            this._provider = null;
        }

        /// <summary>
        /// Setting Provider
        /// </summary>
        /// <param name="provider">SystemCheck Provider</param>
        public void SetSystemCheckServiceProvider(ISystemCheckServiceProvider provider)
        {
            // A null provider is ignored, so any previously attached provider and its
            // subscriptions stay in place.
            if (provider == null)
            {
                return;
            }

            this._provider = provider;

            // Subscribes to both response events. Dispose detaches exactly these two handlers.
            this._provider.DoSystemCheckResponse += new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(this._provider_DoSystemCheckResponse);
            this._provider.CancelSystemCheckResonse += new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(this._provider_CancelSystemCheckResonse);
        }

        /// <summary>
        /// DoSystemCheck Response
        /// </summary>
        /// <param name="xmlResponse">XML Response</param>
        private void _provider_DoSystemCheckResponse(string xmlResponse)
        {
        }

        /// <summary>
        /// CancelSystemCheck Response
        /// </summary>
        /// <param name="xmlResponse">XML Response</param>
        private void _provider_CancelSystemCheckResonse(string xmlResponse)
        {
        }

        /// <summary>
        /// Setting Configuration Data
        /// </summary>
        /// <param name="configData">Configuration Data</param>
        public void SetConfigData(string configXml)
        {
            // Template method: the public entry point passes the XML straight to the derived
            // class's parser.
            this.OnSetConfigData(configXml);
        }

        /// <summary>
        /// Setting Config Data
        /// </summary>
        /// <param name="configData">Configuration Data</param>
        protected abstract void OnSetConfigData(string configXml);

        /// <summary>
        /// Setting Method Data
        /// </summary>
        /// <param name="methodData">Method Data</param>
        public void SetMethodData(SystemCheckMethodData methodData)
        {
            // Precondition: methodData must be non-null. Performer and the two after-check flags
            // go through notifying properties. The five check options are written to fields
            // directly, and CurrentOptionStatus is recomputed once at the end instead of after
            // each one.
            this.Performer = methodData.Performer;
            this._waveLengthCheck = methodData.WaveLengthCheck;
            this._outputConsumable= methodData.OutputConsumable;
            this._outputLC= methodData.OutputLC;
            this._outputDetail= methodData.OutputDetail;
            this._outputLogs= methodData.OutputLogs;
            this.ShowResultAfterCheck = methodData.ShowResultAfterCheck;
            this.ReportOutAfterCheck = methodData.ReportOutAfterCheck;

            // Example: with WaveLengthCheck false, OutputLogs false and the other three true,
            // neither the Complete nor the Default branch matches, so CurrentOptionStatus becomes
            // Custom.
            this.UpdateCurrentOptionStatus();
        }

        /// <summary>
        /// Getting Method Data
        /// </summary>
        private SystemCheckMethodData GetMethodData()
        {
            // Builds the request from the applied fields, not the "InSettingUI" dialog copies.
            // Dialog edits reach a run only after they are written back into these fields.
            return new SystemCheckMethodData()
            {
                Performer = this.Performer,
                WaveLengthCheck = this._waveLengthCheck,
                OutputConsumable = this._outputConsumable,
                OutputLC = this._outputLC,
                OutputDetail = this._outputDetail,
                OutputLogs = this._outputLogs,
                ShowResultAfterCheck = this.ShowResultAfterCheck,
                ReportOutAfterCheck = this.ReportOutAfterCheck,
            };
        }

        /// <summary>
        /// Setting Status Data
        /// </summary>
        /// <param name="statusData">Status Data</param>
        public void SetStatusData(SystemCheckStatusDataBase statusData)
        {
            // Expects statusData and its time table, progress and summary to be non-null. Only the
            // Running state counts as running; any other state enables Run again when _readyState
            // is set.
            this.IsSystemCheckRunning = statusData.SystemCheckRunState == EnumSystemCheckState.Running;
            // Recomputed here with the same rule SetReadyState uses, so the Run button stays
            // correct whichever of the two calls arrives last.
            this.IsRunButtonEnabled = this._readyState && !this.IsSystemCheckRunning;

            // The module list is built once per run from the timetable. SetFinishedState clears
            // the flag, and the next snapshot rebuilds it.
            if (!this._isListDataCreated)
            {
                this.CreateListData(statusData.SystemCheckTimeTable.Components);
                // Resetting to step 0 matches SelectedItemIndex = 2 set by CreateListData. A first
                // snapshot already at step 0 then triggers no scroll, while any later step does.
                this._currentStep = 0;
            }

            if (statusData.SystemCheckProgress.CurrentStep != this._currentStep)
            {
                this._currentStep = statusData.SystemCheckProgress.CurrentStep;
                // The +2 skips the two empty padding items at the front of the list. For example,
                // step 3 selects index 5.
                this.SelectedItemIndex = this._currentStep + 2;
                this.ScrollType = ScrollType.OneScroll;
            }

            // The summary is refreshed on every snapshot, before the timing and progress figures.
            this.UpdateLastStatus(statusData);
            this.UpdateStatusData(statusData);
        }

        /// <summary>
        /// Updating Last Status
        /// </summary>
        /// <param name="statusData">Status Data</param>
        private void UpdateLastStatus(SystemCheckStatusDataBase statusData)
        {
            // The summary date is stored already formatted for display; see FormatDate for the
            // empty and unparsable cases.
            this.DateTime = FormatDate(statusData.SystemCheckSummary.DateChecked);

            this.UpdateSystemCheckResult(statusData.SystemCheckSummary.Result);
        }

        /// <summary>
        /// Format Date
        /// </summary>
        /// <param name="invariantDate">Universal date and time</param>
        /// <returns>Formatted date and time</returns>
        private static string FormatDate(string invariantDate)
        {
            // Null or empty input yields an empty string rather than a parse attempt.
            if (string.IsNullOrEmpty(invariantDate))
            {
                return string.Empty;
            }

            try
            {
                // Parses with invariant culture and re-renders in the "g" pattern of the current
                // culture, which is the short date followed by the short time.
                var dt = System.DateTime.Parse(invariantDate, CultureInfo.InvariantCulture);
                return dt.ToString("g", CultureInfo.CurrentCulture.DateTimeFormat);
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (NotSupportedException)
            {
            }

            // Any parse failure caught above falls through to this line, so the raw input string
            // is shown instead of an error.
            return invariantDate;
        }

        /// <summary>
        /// Update SystemCheck Result
        /// </summary>
        /// <param name="result">SystemCheck Result</param>
        private void UpdateSystemCheckResult(string result)
        {
            // Only exact, case-sensitive matches with the two summary constants map to Pass or
            // Fail. Null, empty or any other text becomes Unknown.
            if (string.IsNullOrEmpty(result))
            {
                this.SystemCheckResult = EnumSystemCheckResult.Unknown;
                return;
            }

            if (result == SystemCheckSummary.RESULT_PASS)
            {
                this.SystemCheckResult = EnumSystemCheckResult.Pass;
                return;
            }

            if (result == SystemCheckSummary.RESULT_FAIL)
            {
                this.SystemCheckResult = EnumSystemCheckResult.Fail;
                return;
            }

            // Unknown is also assigned for unrecognized text, so a stale Pass or Fail from an
            // earlier snapshot does not linger.
            this.SystemCheckResult = EnumSystemCheckResult.Unknown;
        }

        /// <summary>
        /// Updating Status Data
        /// </summary>
        /// <param name="statusData">Status Data</param>
        private void UpdateStatusData(SystemCheckStatusDataBase statusData)
        {
            // Nothing is updated when the snapshot lacks a timetable or progress, so the previous
            // figures stay on screen.
            if ((statusData == null) || (statusData.SystemCheckTimeTable == null) || (statusData.SystemCheckProgress == null))
            {
                return;
            }

            // Times are in milliseconds. expectedTime accumulates the estimates of all components,
            // and timeAtCurrentComponent ends as the elapsed time since the start of the run.
            int expectedTime = 0; // 測定完了予想時間
            int timeAtCurrentComponent = 0; // 現在のコンポーネントの開始じてんで、何ミリ秒経過したか
            int currentStep = statusData.SystemCheckProgress.CurrentStep;  // 現在実行中のコンポーネントの添字
            // Invariant: ModuleStatusDataList must have been built from a timetable with at least
            // as many components, because component i is written at index i + 2.
            var components = statusData.SystemCheckTimeTable.Components;

            // コンポーネントごとに測定予想時間 現在応答時刻の集計を行う。
            for (int i = 0; i < components.Length; ++i)
            {
                //進捗バー設定
                // 現在チェック中のステップであれば、進捗率を設定
                if (i == currentStep)
                {
                    // Example: estimates 30000, 60000 and 10000 ms, current step 1, elapsed 15000.
                    // At i = 1, timeAtCurrentComponent = 30000 + 15000 = 45000, and the module's
                    // bar gets 15000 * 100 / 60000 = 25. Integer division truncates, and a zero
                    // estimate yields 0 instead of dividing by zero.
                    int currentElapsed = statusData.SystemCheckProgress.CurrentElapsed;  // 現在走っているコンポーネントの経過時間。

                    // 現在スタートしてからの経過時間
                    timeAtCurrentComponent = expectedTime + currentElapsed;

                    // 進捗率（％）
                    this.ModuleStatusDataList[i + 2].ProgressBarValue = components[i].EstimatedTime == 0 ? 0 : (currentElapsed * 100) / components[i].EstimatedTime;
                }

                // Added after the current-step check, so at the current step expectedTime still
                // holds only the estimates of the earlier steps.
                expectedTime += components[i].EstimatedTime;
            }

            // 残り時間
            var remaining = expectedTime - timeAtCurrentComponent;

            // Milliseconds are truncated to whole seconds. Continuing the example: 100000 ms gives
            // "00:01:40", and the remaining 55000 ms gives "00:00:55".
            this.ExpectedRunTime = new TimeSpan(0, 0, expectedTime / 1000).ToString();
            this.RemainingTime = new TimeSpan(0, 0, remaining / 1000).ToString();
            // Overall percent of elapsed time over total estimate: 45000 * 100 / 100000 = 45. A
            // zero total yields 0.
            this.ProgressBarValue = expectedTime == 0 ? 0 : (timeAtCurrentComponent * 100) / expectedTime;
        }

        /// <summary>
        /// Current Step
        /// </summary>
        private int _currentStep = 0;

        /// <summary>
        /// Show Result
        /// </summary>
        private void ShowResult()
        {
            // Without a provider the viewer command does nothing.
            if (this._provider == null)
            {
                return;
            }

            this._provider.ShowResult();
        }

        /// <summary>
        /// Execute System Check
        /// </summary>
        private void ExecuteSystemCheck()
        {
            if (this._provider == null)
            {
                return;
            }

            // The provider is asked for readiness again at execution time, so a stale enabled Run
            // button cannot start a check the provider refuses.
            if (this._provider.IsReadyForSystemCheck())
            {
                // Sends a fresh snapshot of the applied options and performer built by
                // GetMethodData.
                this._provider.DoSystemCheck(this.GetMethodData());
            }
        }

        /// <summary>
        /// Stop System Check
        /// </summary>
        private void StopSystemCheck()
        {
            if (this._provider == null)
            {
                return;
            }

            // Only requests cancellation. The running flag changes when a later status snapshot
            // reports a state other than Running.
            this._provider.CancelSystemCheck();
        }

        /// <summary>
        /// Setting Readiness State
        /// </summary>
        /// <param name="isReady">System Check Readiness</param>
        /// <param name="isAvailableCancel">isAvailableCancel</param>
        public void SetReadyState(bool isReady, bool isAvailableCancel)
        {
            // Stored so that SetStatusData can recompute the Run button when the running state
            // changes.
            this._readyState = isReady;
            // Run is enabled only when the system is ready and no check is running.
            this.IsRunButtonEnabled = isReady && !this._isSystemCheckRunning;
            // Stop is enabled only while a check runs and the caller reports cancellation as
            // available. SetStatusData does not recompute it, so it changes only through this
            // call.
            this.IsStopButtonEnabled = isAvailableCancel && this._isSystemCheckRunning;
        }

        /// <summary>
        /// Setting Instrument Name
        /// </summary>
        /// <param name="instrumentName">Instrument Name</param>
        public void SetSystemName(string instrumentName, string instrumentName2)
        {
            this.InstrumentName = instrumentName;
            this.InstrumentName2 = instrumentName2;
        }

        /// <summary>
        /// Setting Finished State
        /// </summary>
        /// <param name="isReset">isReset</param>
        public void SetFinishedState(bool isReset)
        {
            // if isReset is true, Reset Status Indicator Data for Top Page.
            if (isReset)
            {
                // A reset clears the progress, times and module list for the top page. Clearing
                // the flag makes the next status snapshot rebuild the list from its timetable.
                this.ProgressBarValue = 0;
                this.ExpectedRunTime = string.Empty;
                this.RemainingTime = string.Empty;
                this.ModuleStatusDataList.Clear();
                this._isListDataCreated = false;
                return;
            }

            // if isReset is false, Set Items for meet to Finished UI.
            this.ProgressBarValue = 100;
            // A zero TimeSpan renders as "00:00:00".
            this.RemainingTime = new TimeSpan(0).ToString();
            // The list stays visible, but the next snapshot still rebuilds it because the flag is
            // cleared.
            this._isListDataCreated = false;
        }

        /// <summary>
        /// Creating ListItems Data
        /// </summary>
        /// <param name="components">Components of SystemCheck</param>
        private void CreateListData(SystemCheckComponent[] components)
        {
            // Clearing data in scroll area and detail info area.
            ModuleStatusDataList.Clear();

            // Creating Scroll Area Data
            foreach (var component in components)
            {
                // Component items are added in timetable order, so component i lands at index i +
                // 2 once the two front padding items are inserted.
                ModuleStatusDataList.Add(new SystemCheckTileModuleStatusData()
                {
                    ItemName = component.Name
                });

            }

            // Creating Detail Info Area Data
            this.ModuleStatusDataList.Insert(0, new SystemCheckTileModuleStatusData()
            {
            });
            // Two empty items are inserted at the front and two appended at the end. For 3
            // components the list holds 7 items, with the components at indexes 2 to 4.
            this.ModuleStatusDataList.Insert(0, new SystemCheckTileModuleStatusData()
            {
            });
            this.ModuleStatusDataList.Add(new SystemCheckTileModuleStatusData()
            {
            });
            ModuleStatusDataList.Add(new SystemCheckTileModuleStatusData()
            {
            });

            // Selects the first real component, index 2, which SetStatusData treats as step 0.
            this.SelectedItemIndex = 2;

            // Set last, after the list is fully built, so SetStatusData does not build it again
            // until SetFinishedState clears the flag.
            this._isListDataCreated = true;
        }

        /// <summary>
        /// Current item status
        /// </summary>
        private EnumCurrentOptionStatus _currentOptionStatus;

        /// <summary>
        /// Updating Current Option Status
        /// </summary>
        protected void UpdateCurrentOptionStatus()
        {
            // Complete requires all five options; Default means every option except the wavelength
            // check; any other combination is Custom.
            if (_waveLengthCheck && _outputConsumable && _outputLC && _outputDetail && _outputLogs)
            {
                this.CurrentOptionStatus = EnumCurrentOptionStatus.Complete;
            }
            else if (!_waveLengthCheck && _outputConsumable && _outputLC && _outputDetail && _outputLogs)
            {
                // The defaults from Initialize land in this branch: wavelength check false and all
                // four outputs true.
                this.CurrentOptionStatus = EnumCurrentOptionStatus.Default;
            }
            else
            {
                this.CurrentOptionStatus = EnumCurrentOptionStatus.Custom;
            }
        }

        /// <summary>
        /// Updating Current Option Status in setting UI
        /// </summary>
        protected void UpdateCurrentOptionStatusInSettingUI()
        {
            // Same classification as UpdateCurrentOptionStatus, applied to the dialog copies and
            // written to the dialog-facing status.
            if (this._waveLengthCheckInSettingUI && this._outputConsumableInSettingUI && this._outputLCInSettingUI && this._outputDetailInSettingUI && this._outputLogsInSettingUI)
            {
                this.CurrentOptionStatusInSettingUI = EnumCurrentOptionStatus.Complete;
            }
            else if (!this._waveLengthCheckInSettingUI && this._outputConsumableInSettingUI && this._outputLCInSettingUI && this._outputDetailInSettingUI && this._outputLogsInSettingUI)
            {
                this.CurrentOptionStatusInSettingUI = EnumCurrentOptionStatus.Default;
            }
            else
            {
                this.CurrentOptionStatusInSettingUI = EnumCurrentOptionStatus.Custom;
            }
        }

        /// <summary>
        /// Set 'Recommended' CheckOption To Setting UI
        /// </summary>
        private void ResetToDefaultCheckOption()
        {
            // Already on Default, so no setter needs to run.
            if (this.CurrentOptionStatusInSettingUI == EnumCurrentOptionStatus.Default)
            {
                return;
            }

            // Each assignment goes through its setter, which skips unchanged values and recomputes
            // the status. Starting from Complete, the first line alone reaches Default and the
            // other four are no-ops. Starting with LC off, setting LC true leaves Detail false
            // until the next line sets it.
            this.WaveLengthCheckInSettingUI = false;
            this.OutputConsumableInSettingUI = true;
            this.OutputLCInSettingUI = true;
            this.OutputDetailInSettingUI = true;
            this.OutputLogsInSettingUI = true;
        }
    }
}
