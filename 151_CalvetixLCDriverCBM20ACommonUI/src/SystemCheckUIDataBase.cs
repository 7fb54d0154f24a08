/*
 * Holds the bindable state of the LC system-check screen and turns status and method data into
 * display values. Every public property except ReadyState and SystemCheckRunState raises
 * PropertyChanged only when its value actually changes, so repeated status pushes cause no
 * redundant UI updates. SetStatusData is the main entry point. It derives the running state and
 * recomputes which buttons and group boxes are enabled. It then formats the last result through
 * FormatDate, GetResultString and GetResultColor, and rebuilds the per-module rows and times in
 * UpdateStatusData. SetMethodData and GetMethodData move the user-editable options in and out,
 * while SetReadyState and SetFinishedState adjust buttons and progress around a run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// LCのシステムチェック画面のユーザーインターフェースを実装します。
    /// </summary>
    public class SystemCheckUIDataBase : INotifyPropertyChanged
    {
        // Serviceとのdelegate用
        /// <summary>チェック開始</summary>
        public bool ReadyState { get; set; }
        /// <summary>実行中</summary>
        public bool SystemCheckRunState { get; set; }

        /// <summary>実行日時</summary>
        private string _dateTime;
        /// <summary>
        /// Holds the last check time already formatted for display by FormatDate, not a parsed
        /// value; this property's name shadows the System.DateTime type inside the class, which is
        /// why FormatDate spells out System.DateTime.
        /// </summary>
        public string DateTime
        {
            get { return _dateTime; }
            set
            {
                // Strings compare by value here, so assigning an equal string raises no
                // PropertyChanged; every setter in this class follows this guard-then-notify
                // pattern.
                if (value != _dateTime)
                {
                    _dateTime = value;
                    // The name passed must match the property name exactly, including the
                    // spellings RusultColor and OutoutDetail, or bound controls will not refresh.
                    NotifyPropertyChanged("DateTime");
                }
            }
        }
        /// <summary>実行結果</summary>
        private string _result;
        public string Result
        {
            get { return _result; }
            set
            {
                if (value != _result)
                {
                    _result = value;
                    NotifyPropertyChanged("Result");
                }
            }
        }
        /// <summary>実行結果色</summary>
        private Color _rusultColor;
        /// <summary>
        /// Set together with Result by UpdateLastStatus; Color is a struct, so the inequality test
        /// compares values rather than references.
        /// </summary>
        public Color RusultColor
        {
            get { return _rusultColor; }
            set
            {
                if (value != _rusultColor)
                {
                    _rusultColor = value;
                    NotifyPropertyChanged("RusultColor");
                }
            }
        }
        /// <summary>パスカラー</summary>
        private static readonly Color PASS_COLOR = Color.FromArgb(0, 0, 255);
        /// <summary>フェールカラー</summary>
        private static readonly Color FAIL_COLOR = Color.FromArgb(255, 0, 0);
        /// <summary>作業時間（予測）</summary>
        private string _expectedRunTime;
        /// <summary>
        /// Text of a TimeSpan built from the summed component estimates in UpdateStatusData, for
        /// example 00:01:00; SetFinishedState empties it only on reset.
        /// </summary>
        public string ExpectedRunTime
        {
            get { return _expectedRunTime; }
            set
            {
                if (value != _expectedRunTime)
                {
                    _expectedRunTime = value;
                    NotifyPropertyChanged("ExpectedRunTime");
                }
            }
        }
        /// <summary>推定作業時間</summary>
        private string _remainingTime;
        /// <summary>
        /// Total estimate minus elapsed time as TimeSpan text; it becomes 00:00:00 when a run
        /// finishes without reset.
        /// </summary>
        public string RemainingTime
        {
            get { return _remainingTime; }
            set
            {
                if (value != _remainingTime)
                {
                    _remainingTime = value;
                    NotifyPropertyChanged("RemainingTime");
                }
            }
        }
        /// <summary>進捗値</summary>
        private int _progressValue;
        /// <summary>
        /// Percentage computed by integer division in UpdateStatusData; SetFinishedState forces it
        /// to 100, or to 0 on reset.
        /// </summary>
        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                if (value != _progressValue)
                {
                    _progressValue = value;
                    NotifyPropertyChanged("ProgressValue");
                }
            }
        }
        /// <summary>モジュールステータスデータリスト</summary>
        private List<SystemCheckUIModuleStatusData> _moduleStatusDataList;
        /// <summary>
        /// One row per time-table component. UpdateStatusData and SetFinishedState clear and refill
        /// the same instance, so this setter notifies only when a different list object is
        /// assigned, and List&lt;T&gt; itself raises no change events.
        /// </summary>
        public List<SystemCheckUIModuleStatusData> ModuleStatusDataList
        {
            get { return _moduleStatusDataList; }
            set
            {
                if (value != _moduleStatusDataList)
                {
                    _moduleStatusDataList = value;
                    NotifyPropertyChanged("ModuleStatusDataList");
                }
            }
        }
        /// <summary>実行者</summary>
        private string _performer;
        public string Performer
        {
            get { return _performer; }
            set
            {
                if (value != _performer)
                {
                    _performer = value;
                    NotifyPropertyChanged("Performer");
                }
            }
        }
        /// <summary>装置名</summary>
        private string _instrumentName;
        public string InstrumentName
        {
            get { return _instrumentName; }
            set
            {
                if (value != _instrumentName)
                {
                    _instrumentName = value;
                    NotifyPropertyChanged("InstrumentName");
                }
            }
        }
        /// <summary>
        /// Second name line, filled alongside InstrumentName by SetSystemName.
        /// </summary>
        private string _instrumentName2;
        public string InstrumentName2
        {
            get { return _instrumentName2; }
            set
            {
                if (value != _instrumentName2)
                {
                    _instrumentName2 = value;
                    NotifyPropertyChanged("InstrumentName2");
                }
            }
        }

        /// <summary>波長確認あり</summary>
        private bool _waveLengthCheck;
        public bool WaveLengthCheck
        {
            get { return _waveLengthCheck; }
            set
            {
                if (value != _waveLengthCheck)
                {
                    _waveLengthCheck = value;
                    NotifyPropertyChanged("WaveLengthCheck");
                }
            }
        }
        /// <summary>消耗品</summary>
        private bool _outputConsumable;
        public bool OutputConsumable
        {
            get { return _outputConsumable; }
            set
            {
                if (value != _outputConsumable)
                {
                    _outputConsumable = value;
                    NotifyPropertyChanged("OutputConsumable");
                }
            }
        }
        /// <summary>LCによる装置点検</summary>
        private bool _outputLC;
        /// <summary>
        /// Turning this option off also clears OutoutDetail, and the detail option's enabled state
        /// is recomputed before OutputLC itself is announced.
        /// </summary>
        public bool OutputLC
        {
            get { return _outputLC; }
            set
            {
                if (value != _outputLC)
                {
                    _outputLC = value;
                    // Must follow the field assignment because UpdateDetailEnabled reads
                    // _outputLC.
                    UpdateDetailEnabled();
                    if (!_outputLC)
                    {
                        OutoutDetail = false;
                    }
                    NotifyPropertyChanged("OutputLC");
                }
            }
        }
        /// <summary>
        /// 「LCによる装置点検」の出力条件に合わせて「詳細を出力」の入力を可能にする
        /// </summary>
        private void UpdateDetailEnabled()
        {
            // Example: OutputLC true but the output group box disabled during a run gives false,
            // so the detail option is editable only when both are true. OutputGroupBoxEnabled's
            // setter does not call this, so whoever changes that box must call it afterwards, as
            // SetStatusData does.
            OutoutDetailEnabled = _outputLC && _outputGroupBoxEnabled;
        }
        /// <summary>詳細</summary>
        private bool _outoutDetail;
        public bool OutoutDetail
        {
            get { return _outoutDetail; }
            set
            {
                if (value != _outoutDetail)
                {
                    _outoutDetail = value;
                    NotifyPropertyChanged("OutoutDetail");
                }
            }
        }
        /// <summary>詳細を出力</summary>
        private bool _outoutDetailEnabled;
        /// <summary>
        /// Derived flag; in this class only UpdateDetailEnabled writes it.
        /// </summary>
        public bool OutoutDetailEnabled
        {
            get { return _outoutDetailEnabled; }
            set
            {
                if (value != _outoutDetailEnabled)
                {
                    _outoutDetailEnabled = value;
                    NotifyPropertyChanged("OutoutDetailEnabled");
                }
            }
        }
        /// <summary>エラーログ・機器ログ</summary>
        private bool _outputLogs;
        public bool OutputLogs
        {
            get { return _outputLogs; }
            set
            {
                if (value != _outputLogs)
                {
                    _outputLogs = value;
                    NotifyPropertyChanged("OutputLogs");
                }
            }
        }

        /// <summary>終了時に結果を表示する</summary>
        private bool _showResultAfterCheck;
        /// <summary>
        /// Mirrors OutputLC: disabling result display also clears ReportOutAfterCheck and
        /// recomputes whether that option can be edited.
        /// </summary>
        public bool ShowResultAfterCheck
        {
            get { return _showResultAfterCheck; }
            set
            {
                if (value != _showResultAfterCheck)
                {
                    _showResultAfterCheck = value;
                    UpdateReportOutEnabled();
                    if (!_showResultAfterCheck)
                    {
                        ReportOutAfterCheck = false;
                    }
                    NotifyPropertyChanged("ShowResultAfterCheck");
                }
            }
        }
        /// <summary>
        /// 「終了時に結果を表示する」の出力条件に合わせて「ファイルに出力する」の入力を可能にする
        /// </summary>
        private void UpdateReportOutEnabled()
        {
            // True only when results are shown after the check and the after-check group box is
            // enabled; AfterCheckGroupBoxEnabled's setter does not call this, so SetStatusData
            // calls it after updating the box.
            ReportOutAfterCheckEnabled = _showResultAfterCheck && _afterCheckGroupBoxEnabled;
        }
        /// <summary>ファイルに出力する</summary>
        private bool _reportOutAfterCheck;
        public bool ReportOutAfterCheck
        {
            get { return _reportOutAfterCheck; }
            set
            {
                if (value != _reportOutAfterCheck)
                {
                    _reportOutAfterCheck = value;
                    NotifyPropertyChanged("ReportOutAfterCheck");
                }
            }
        }
        /// <summary>ファイルに出力する入力可</summary>
        private bool _reportOutAfterCheckEnabled;
        public bool ReportOutAfterCheckEnabled
        {
            get { return _reportOutAfterCheckEnabled; }
            set
            {
                if (value != _reportOutAfterCheckEnabled)
                {
                    _reportOutAfterCheckEnabled = value;
                    NotifyPropertyChanged("ReportOutAfterCheckEnabled");
                }
            }
        }

        /// <summary>スタートボタンの有効・無効</summary>
        private bool _runButtonEnabled;
        /// <summary>
        /// Computed as ReadyState and not running, both in SetStatusData and in SetReadyState.
        /// </summary>
        public bool RunButtonEnabled
        {
            get { return _runButtonEnabled; }
            set
            {
                if (value != _runButtonEnabled)
                {
                    _runButtonEnabled = value;
                    NotifyPropertyChanged("RunButtonEnabled");
                }
            }
        }
        /// <summary>取消ボタンの有効・無効</summary>
        private bool _stopButtonEnabled;
        /// <summary>
        /// Only the constructor and SetReadyState write this; status updates alone do not change
        /// it.
        /// </summary>
        public bool StopButtonEnabled
        {
            get { return _stopButtonEnabled; }
            set
            {
                if (value != _stopButtonEnabled)
                {
                    _stopButtonEnabled = value;
                    NotifyPropertyChanged("StopButtonEnabled");
                }
            }
        }
        /// <summary>情報GroupBoxの有効・無効</summary>
        private bool _informationGroupBoxEnabled;
        public bool InformationGroupBoxEnabled
        {
            get { return _informationGroupBoxEnabled; }
            set
            {
                if (value != _informationGroupBoxEnabled)
                {
                    _informationGroupBoxEnabled = value;
                    NotifyPropertyChanged("InformationGroupBoxEnabled");
                }
            }
        }
        /// <summary>チェックGroupBoxの有効・無効</summary>
        private bool _checkGroupBoxEnabled;
        public bool CheckGroupBoxEnabled
        {
            get { return _checkGroupBoxEnabled; }
            set
            {
                if (value != _checkGroupBoxEnabled)
                {
                    _checkGroupBoxEnabled = value;
                    NotifyPropertyChanged("CheckGroupBoxEnabled");
                }
            }
        }
        /// <summary>出力GroupBoxの有効・無効</summary>
        private bool _outputGroupBoxEnabled;
        public bool OutputGroupBoxEnabled
        {
            get { return _outputGroupBoxEnabled; }
            set
            {
                if (value != _outputGroupBoxEnabled)
                {
                    _outputGroupBoxEnabled = value;
                    NotifyPropertyChanged("OutputGroupBoxEnabled");
                }
            }
        }
        /// <summary>点検終了後のGroupBoxの有効・無効</summary>
        private bool _afterCheckGroupBoxEnabled;
        public bool AfterCheckGroupBoxEnabled
        {
            get { return _afterCheckGroupBoxEnabled; }
            set
            {
                if (value != _afterCheckGroupBoxEnabled)
                {
                    _afterCheckGroupBoxEnabled = value;
                    NotifyPropertyChanged("AfterCheckGroupBoxEnabled");
                }
            }
        }

        /// <summary>
        /// LC点検の基本画面UIのコンストラクタです
        /// </summary>
        public SystemCheckUIDataBase()
        {
            // These assignments run before any handler can subscribe, so they raise no visible
            // events; several equal the field defaults and are skipped by the setters' equality
            // check.
            this.ReadyState = false;
            this.SystemCheckRunState = false;

            this.DateTime = "";
            this.Result = "";
            // An empty Color equals the field's default value, so this assignment records no
            // change.
            this.RusultColor = new Color();
            this.ExpectedRunTime = "";
            this.RemainingTime = "";
            this.ProgressValue = 0;
            this.ModuleStatusDataList = new List<SystemCheckUIModuleStatusData>();
            this.Performer = "";
            this.InstrumentName = "";
            this.InstrumentName2 = "";
            this.WaveLengthCheck = false;
            this.OutputConsumable = true;
            // _outputGroupBoxEnabled is still false here, so OutoutDetailEnabled stays false even
            // though OutputLC becomes true; ShowResultAfterCheck below likewise leaves
            // ReportOutAfterCheckEnabled false.
            this.OutputLC = true;
            this.OutoutDetail = true;
            this.OutputLogs = true;
            this.ShowResultAfterCheck = true;
            this.ReportOutAfterCheck = true;
            this.RunButtonEnabled = false;
            this.StopButtonEnabled = false;
            this.InformationGroupBoxEnabled = false;
            this.CheckGroupBoxEnabled = false; 
            this.OutputGroupBoxEnabled = false;
            this.AfterCheckGroupBoxEnabled = false;
        }

        /// <summary>
        /// コンフィグセット
        /// </summary>
        public void SetConfigData(string configXml)
        {
            // The public entry forwards to the virtual hook so derived screens can read their own
            // configuration; the base hook ignores the XML.
            OnSetConfigData(configXml);
        }

        protected virtual void OnSetConfigData(string configXml)
        {

        }

        /// <summary>
        /// ステータスデータセット
        /// </summary>
        public void SetStatusData(SystemCheckStatusDataBase statusData)
        {
            // 実行状態取得
            if (statusData.SystemCheckRunState == EnumSystemCheckState.Running)
            {
                // Only the Running state counts as running; every other EnumSystemCheckState value
                // is treated as idle.
                this.SystemCheckRunState = true;
            }
            else
            {
                this.SystemCheckRunState = false;
            }

            // While a check runs, every input group box is locked and the run button is off. When
            // idle, the run button also needs ReadyState from SetReadyState.
            this.RunButtonEnabled = this.ReadyState && !this.SystemCheckRunState;
            this.InformationGroupBoxEnabled = !this.SystemCheckRunState;
            this.CheckGroupBoxEnabled = !this.SystemCheckRunState;
            this.OutputGroupBoxEnabled = !this.SystemCheckRunState;
            this.AfterCheckGroupBoxEnabled = !this.SystemCheckRunState;
            // These two derived flags depend on the group-box flags just set, so they must be
            // recomputed after them.
            this.UpdateDetailEnabled();
            this.UpdateReportOutEnabled();

            // The last-result fields come from SystemCheckSummary and are separate from the
            // progress data handled next.
            this.UpdateLastStatus(statusData);

            this.UpdateStatusData(statusData);
        }

        /// <summary>
        /// 前回点検結果の反映
        /// </summary>
        private void UpdateLastStatus(SystemCheckStatusDataBase statusData)
        {
            // A date string that does not parse is shown unchanged.
            this.DateTime = this.FormatDate(statusData.SystemCheckSummary.DateChecked);
            this.Result = this.GetResultString(statusData.SystemCheckSummary.Result);
            // An empty or unknown result gives empty text but FAIL_COLOR, because GetResultColor
            // has no neutral case.
            this.RusultColor = this.GetResultColor(statusData.SystemCheckSummary.Result);
        }

        /// <summary>
        /// 入力可能エリアの値をセットします。
        /// </summary>
        public void SetMethodData(SystemCheckMethodData methodData)
        {
            // OutputLC is applied before OutoutDetail, and ShowResultAfterCheck before
            // ReportOutAfterCheck. The dependent values from methodData therefore remain even when
            // their parent option is false, because the parent setters clear them only at the
            // moment they change.
            this.Performer = methodData.Performer;
            this.WaveLengthCheck = methodData.WaveLengthCheck;
            this.OutputConsumable = methodData.OutputConsumable;
            this.OutputLC = methodData.OutputLC;
            this.OutoutDetail = methodData.OutputDetail;
            this.OutputLogs = methodData.OutputLogs;
            this.ShowResultAfterCheck = methodData.ShowResultAfterCheck;
            this.ReportOutAfterCheck = methodData.ReportOutAfterCheck;
        }

        /// <summary>
        /// システムチェック準備開始・終了を反映
        /// </summary>
        public void SetReadyState(bool isReady, bool isAvailableCancel)
        {
            this.ReadyState = isReady;

            // Example: ready while a check is running gives a disabled run button; the stop button
            // needs both cancel permission and a running check.
            this.RunButtonEnabled = isReady && !this.SystemCheckRunState;
            this.StopButtonEnabled = isAvailableCancel && this.SystemCheckRunState;
        }

        /// <summary>
        /// システム名の表示
        /// </summary>
        public void SetSystemName(string instrumentName, string instrumentName2)
        {
            this.InstrumentName = instrumentName;
            this.InstrumentName2 = instrumentName2;
        }

        /// <summary>
        /// チェック終了後の値設定
        /// </summary>
        public void SetFinishedState(bool isReset)
        {
            // A reset returns the progress area to empty; otherwise the rows are kept and shown as
            // completed.
            if (isReset)
            {
                this.ProgressValue = 0;
                this.ExpectedRunTime = string.Empty;
                this.RemainingTime = string.Empty;
                this.ModuleStatusDataList.Clear();
            }
            else
            {
                // Each row raises its own PropertyChanged when its Status changes, so bound row
                // views update even though the list object is not replaced.
                this.ModuleStatusDataList.ForEach(delegate(SystemCheckUIModuleStatusData data)
                {
                    data.Status = Properties.Resources.SystemCheck_DoneLabel;
                });
                // ExpectedRunTime is left as computed, so the planned duration stays visible after
                // the run.
                this.ProgressValue = 100;
                // A zero TimeSpan prints as 00:00:00.
                this.RemainingTime = new TimeSpan(0, 0, 0).ToString();
            }
        }

        /// <summary>
        /// 入力可能エリア（メソッド）の値を取得します。
        /// </summary>
        /// <returns></returns>
        public SystemCheckMethodData GetMethodData()
        {
            // Builds a new snapshot on each call; OutoutDetail maps to OutputDetail, the reverse
            // of SetMethodData.
            var methodData = new SystemCheckMethodData()
            {
                Performer = this.Performer,
                WaveLengthCheck = this.WaveLengthCheck,
                OutputConsumable = this.OutputConsumable,
                OutputLC = this.OutputLC,
                OutputDetail = this.OutoutDetail,
                OutputLogs = this.OutputLogs,
                ShowResultAfterCheck = this.ShowResultAfterCheck,
                ReportOutAfterCheck = this.ReportOutAfterCheck
            };
            return methodData;
        }

        /// <summary>
        /// Parses with invariant formatting and reformats with the current culture's "g" pattern,
        /// which is short date plus short time; null or empty input gives an empty string.
        /// </summary>
        private string FormatDate(string invariantDate)
        {
            if (string.IsNullOrEmpty(invariantDate))
            {
                return string.Empty;
            }
            try
            {
                System.DateTime date = System.DateTime.Parse(invariantDate, DateTimeFormatInfo.InvariantInfo);
                return date.ToString("g", CultureInfo.CurrentCulture.DateTimeFormat);
            }
            catch (ArgumentNullException)
            {

            }
            catch (FormatException)
            {

            }
            catch (NotSupportedException)
            {
                // DateTimeがなかったら  
            }
            // Reached only when parsing fails, so the raw input is displayed instead of an
            // exception being raised.
            return invariantDate;
        }

        /// <summary>
        /// Maps the summary's pass and fail codes to localized labels; any other value, including
        /// null, yields an empty string.
        /// </summary>
        private string GetResultString(string result)
        {
            if (string.IsNullOrEmpty(result))
            {
                return string.Empty;
            }
            else if (result == SystemCheckSummary.RESULT_PASS)
            {
                return Properties.Resources.SystemCheck_PassLabel;
            }
            else if (result == SystemCheckSummary.RESULT_FAIL)
            {
                return Properties.Resources.SystemCheck_FailLabel;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only an exact RESULT_PASS match yields PASS_COLOR.
        /// </summary>
        private Color GetResultColor(string result)
        {
            if (result == SystemCheckSummary.RESULT_PASS)
            {
                return PASS_COLOR;
            }
            else if (result == SystemCheckSummary.RESULT_FAIL)
            {
                return FAIL_COLOR;
            }
            // ターゲットカラー指定しそびれた場合は
            // とりあえずフェール
            return FAIL_COLOR;
        }
        /// <summary>
        /// 進捗などのデータ更新
        /// </summary>
        private void UpdateStatusData(SystemCheckStatusDataBase statusData)
        {
            // If the status, time table or progress is missing, the method returns before clearing
            // the list, so the previous rows, times and progress stay on screen.
            if (null == statusData)
            {
                return;
            }
            if (null == statusData.SystemCheckTimeTable)
            {
                return;
            }
            if (null == statusData.SystemCheckProgress)
            {
                return;
            }
            // Estimates are summed in the table's units and later divided by 1000 to form seconds,
            // so they are treated as milliseconds.
            int totalTimes = 0;
            int elapsedTimes = 0;
            int remainTimes = 0;
            // Steps before the current one are done. The current step is done or checking
            // depending on its elapsed time. Later steps get an empty status.
            int runningStep = statusData.SystemCheckProgress.CurrentStep;
            this.ModuleStatusDataList.Clear();
            SystemCheckComponent[] components = statusData.SystemCheckTimeTable.Components;
            for (int step = 0; step < components.Length; step++)
            {
                SystemCheckComponent comp = components[step];
                string status = "";
                // Example: estimates 10000, 20000 and 30000 with CurrentStep 1 and CurrentElapsed
                // 5000. Step 0 is done. Step 1 is checking, with elapsedTimes = 10000 + 5000 =
                // 15000. Step 2 is blank, and totalTimes ends at 60000.
                if (step == runningStep)
                {
                    int compElapsedTime = statusData.SystemCheckProgress.CurrentElapsed;
                    if (compElapsedTime >= comp.EstimatedTime)
                    {
                        status = Properties.Resources.SystemCheck_DoneLabel;
                    }
                    else
                    {
                        status = Properties.Resources.SystemCheck_CheckingLabel;
                    }
                    // totalTimes still holds only the preceding steps here, because this step's
                    // estimate is added after the branch.
                    elapsedTimes = totalTimes + compElapsedTime;
                }
                else if (step < runningStep)
                {
                    status = Properties.Resources.SystemCheck_DoneLabel;
                }
                totalTimes = totalTimes + comp.EstimatedTime;

                SystemCheckUIModuleStatusData uiData = new SystemCheckUIModuleStatusData();
                uiData.ItemName = comp.Name;
                uiData.Status = status;
                this.ModuleStatusDataList.Add(uiData);
            }
            // If CurrentStep matches no index, elapsedTimes stays 0 and the remaining time equals
            // the total.
            remainTimes = totalTimes - elapsedTimes;
            // Integer division truncates, so 1999 gives 1 second; the example above yields
            // 00:01:00 expected and 00:00:45 remaining.
            this.ExpectedRunTime = new TimeSpan(0, 0, totalTimes / 1000).ToString();
            this.RemainingTime = new TimeSpan(0, 0, remainTimes / 1000).ToString();
            // Guards the division when the table is empty or every estimate is zero.
            if (totalTimes == 0)
            {
                this.ProgressValue = 0;
            }
            else
            {
                // Integer arithmetic: 15000 * 100 / 60000 = 25.
                this.ProgressValue = elapsedTimes * 100 / totalTimes;
            }
        }

        /// <summary>変更を通知 PropertyChangedData</summary>
        private void NotifyPropertyChanged(string info)
        {
            // With no subscriber, the change is stored without any notification.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>変更時に呼び出されるデリゲート HandlePropertyChanged</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Opens the system-check help topic relative to the given parent control; derived screens
        /// may override either overload.
        /// </summary>
        public virtual void ShowHelp(Control parent)
        {
            UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.UC_System_Check);
        }

        /// <summary>
        /// Same topic, with systemType passed on to UIHelpProcedure.
        /// </summary>
        public virtual void ShowHelp(Control parent, string systemType)
        {
            UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.UC_System_Check, systemType);
        }
    }

    /// <summary>
    /// LCのシステムチェックのモジュールの基本データです
    /// </summary>
    public class SystemCheckUIModuleStatusData : INotifyPropertyChanged
    {
        /// <summary>アイテム名</summary>
        private string _itemName;
        /// <summary>
        /// Row model for ModuleStatusDataList: ItemName holds the component name, and Status holds
        /// the localized done or checking label or an empty string, as set by UpdateStatusData and
        /// SetFinishedState.
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set
            {
                if (value != _itemName)
                {
                    _itemName = value;
                    NotifyPropertyChanged("ItemName");
                }
            }
        }

        /// <summary>ステータス</summary>
        private string _status;
        public string Status
        {
            get { return _status; }
            set
            {
                // Same change guard as the screen data, so marking an already-done row as done
                // raises nothing.
                if (value != _status)
                {
                    _status = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }

        /// <summary>変更を通知 PropertyChangedData</summary>
        private void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>変更時に呼び出されるデリゲート HandlePropertyChanged</summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
