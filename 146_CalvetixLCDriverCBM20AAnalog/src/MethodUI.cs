/*
 * A Windows Forms control that edits an analog-input detector method: whether data acquisition is
 * on, whether acquisition stops with the LC or at its own end time, and the sampling setting,
 * entered either as a frequency or as a period. The host first calls SetConfigSettings and
 * SetMethodSettings, which parse XML into ConfigData and MethodData and copy the values into the
 * controls through UpdateUI while dirty events are suppressed. GetMethodSettings validates the
 * controls, copies them back into MethodData, embeds the serialized configuration and returns the
 * method XML. Control handlers raise DirtyEvent through FireDirtyEvent, keep the two sampling
 * combos on the same index and recheck the end time. Two OptionalSettings flags decide whether the
 * acquisition group box or a single check box is shown, and which of them is read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// メソッドパラメータの設定を行います
    /// </summary>
    public class MethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCUIMethodModifyState, IUCUIMethodModifyStateEvents
    {
        #region フィールド

        /// <summary>
        /// コンフィグデータ　※クラスの外で使われているので削除しないこと
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// メソッドデータ
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// 読み取り専用モード
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        ///  ExpectedTraceのイベントがハンドリングされているかどうか
        /// </summary>
        private bool _hasUpdateExpectedTraceHandler;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Acquisition on/off check box inside the acquisition group; it is read back only when
        /// both option flags are on.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        /// <summary>
        /// Chooses how sampling is entered: index SAMPLING_SETTING_HZ makes the frequency combo
        /// editable, and any other index makes the period combo editable.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetSampling;
        /// <summary>
        /// Frequency combo; each item's DataValue is one of the SAMPLING_RATE_* indexes, and that
        /// DataValue is what gets stored as MethodData.SamplingRate.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingHz;
        /// <summary>
        /// Period combo holding the raw millisecond values, kept at the same index as the frequency
        /// combo by Combo_ValueChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingTime;
        /// <summary>
        /// End time as a double with mask nnnn.nn; it is range-checked only while acquisition is
        /// checked and END_TIME is selected.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndTime;
        /// <summary>
        /// Item 0 is SAME_AS_LC_STOP_TIME and item 1 is END_TIME.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;
        /// <summary>
        /// Shows errors for controls other than CalvetixNumericEditor, which displays its own
        /// ErrorText instead.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxGeneral;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAcquisition;
        /// <summary>
        /// Single check box shown in place of the acquisition group when either option flag is off;
        /// it shares the CheckedChanged and ValidateCheckState handlers with
        /// _ultraCheckDataAcquisition.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckNoEndTimeAcqOn;

        #endregion

        /// <summary>
        /// 既定のシステム種別で初期化します
        /// </summary>
        public MethodUI() : this("CalvetixLC")
        {
        }

        /// <summary>
        /// サンプリング時間可能値リスト　改良アサ用
        /// </summary>
        List<int> _possibleSamplingTime = new List<int>(new int[] { SAMPLING_20MSEC, SAMPLING_100MSEC, SAMPLING_1000MSEC });
        /// <summary>
        /// _systemTypeを合わせるときここを合わせてあげること
        /// </summary>
        public MethodUI(string systemType)
        {
            _systemType = systemType;
            // Must run before CreateSamplingCombo and the layout changes below, because it creates
            // every control they touch.
            InitializeComponent();

            // Fills both sampling combos so that UpdateUI can later select an item by value.
            CreateSamplingCombo();

            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Detector_AnalogInput;

            // 本ドライバでは、タイムプログラムを使用しない。
            IsVisibleTimeProgram = false;

            // オプションフラグが無効の時は、データアクイジション終了時刻を無効にする
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                // The whole acquisition group is hidden and the single check box takes over with
                // the same caption.
                _ultraGroupBoxAcquisition.Visible = false;
                _ultraCheckNoEndTimeAcqOn.Visible = true;
                _ultraCheckNoEndTimeAcqOn.Text = _ultraCheckDataAcquisition.Text;
                // ビューを移動する
                _ultraGroupBoxGeneral.Top = _ultraCheckNoEndTimeAcqOn.Top + _ultraCheckNoEndTimeAcqOn.Height + 5;
            }
            
            // メソッド停止時間のオプションフラグが無効の時も、データアクイジション終了時刻を無効にする
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // Same steps as for the first flag; the position is computed from the check box
                // each time, so doing it twice gives the same result (check box Top 10, Height 20
                // puts the group at 35).
                _ultraGroupBoxAcquisition.Visible = false;
                _ultraCheckNoEndTimeAcqOn.Visible = true;
                _ultraCheckNoEndTimeAcqOn.Text = _ultraCheckDataAcquisition.Text;
                // ビューを移動する
                _ultraGroupBoxGeneral.Top = _ultraCheckNoEndTimeAcqOn.Top + _ultraCheckNoEndTimeAcqOn.Height + 5;
            }
        }

        #region IUCUIMethodBase メンバー

        /// <summary>
        /// コンフィグレーション設定情報をセットします
        /// </summary>
        /// <param name="xmlConfigSettings">コンフィグレーション情報</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // コンフィグ情報を保持する
            object outConfigData;
            // On a parse failure _configData is left as it was and only a log entry is raised; no
            // exception is thrown.
            bool parsed = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out outConfigData);
            // The type test also rejects a parse that succeeded but produced something other than
            // ConfigData.
            if (!parsed || outConfigData as ConfigData == null)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            // Kept for GetMethodSettings, which embeds it in the method XML, and for the check in
            // SetMethodSettings.
            _configData = outConfigData as ConfigData;

            // ヘッダに表示するモデル名設定
            HeaderText = _configData.ModelName;
            // Only the model name is shown in the header; the sub text is cleared.
            HeaderSubText = string.Empty;

            // メソッド未設定の場合は、デフォルトメソッドを設定する
            if (_data == null)
            {
                // Runs only when no method is loaded yet. SetMethodSettings then finds _configData
                // already set, so it does not call back into this method.
                try
                {
                    string defaultMethodSetting = "";
                    // Builds the default method XML from the same configuration string.
                    SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out defaultMethodSetting);
                    SetMethodSettings(defaultMethodSetting);
                }
                catch (Exception ex)
                {
                    // Any failure while building or loading the defaults, including exceptions
                    // thrown by SetMethodSettings, reaches the caller as an ArgumentException.
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }

            return;
        }

        /// <summary>
        /// メソッドパラメータを設定します
        /// </summary>
        /// <param name="xmlMethodSettings">メソッドパラメータを含む文字列</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // メソッド情報を保持する
            object outMethodData;
            bool parsed = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out outMethodData);
            // _data is replaced before the check, so a failed parse does not keep the previously
            // loaded method data.
            _data = outMethodData as MethodData;
            if (!parsed || _data == null)
            {
                NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
                return;
            }

            // Configurationが入っていなければ
            if (_configData == null)
            {
                // メソッドデータからConfigurationを復旧する
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    // With no configuration held and none embedded in the method, loading cannot
                    // continue, so this is logged and raised as fatal.
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }
                try
                {
                    // Recovers the configuration embedded by GetMethodSettings; _data is already
                    // set, so SetConfigSettings will not load a default method over it.
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    // Only UCFatalException is caught here. A parse failure inside
                    // SetConfigSettings only logs and leaves _configData null, and the check below
                    // then raises ArgumentException.
                    _configData = null;
                }
            }
            // それでも入ってなければ
            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateArgumentException("Configuration is not setting", true);
            }

            // Setting control values in UpdateUI fires the ValueChanged handlers; this flag stops
            // them from marking the method dirty.
            _fireDirtyEventCanceled = true;
            try
            {

                UpdateUI();
            }
            finally
            {
                // Runs even if UpdateUI throws, so a freshly loaded method always starts clean and
                // later edits raise dirty events again.
                _isDirtyFlag = false;
                _fireDirtyEventCanceled = false;
            }

            return;
        }

        /// <summary>
        /// (from CBM-20A MethodUI class)
        ///メソッドのパラメータ取得（外部からよびだされる）
        /// </summary>
        /// <param name="xmlMethodSettings">メソッドパラメータを含む文字列</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Allows a call before any method was set; the values then come entirely from the
            // controls.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // When validation fails the caller gets a DataException and no XML.
            if(!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }
            // GetMethodData validates again and leaves _data unchanged if that fails.
            GetMethodData();
            _isDirtyFlag = false;

            // The configuration is embedded so that SetMethodSettings can restore it when no
            // configuration was set first.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);
            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
        }

        /// <summary>
        /// (from CBM-20A MethodUI class)
        /// メソッド内で入力エラーがあるかをチェックする
        /// </summary>
        public bool ValidateMethodSettings()
        {
            // Validation sets error text on controls; dirty events are suppressed meanwhile so
            // that checking never marks the method changed.
            _fireDirtyEventCanceled = true;
            try
            {
                bool result = true;

                // ValidateEndTime
                if (!ValidateEndTime())
                {
                    // Only the end time is checked at present; further checks would also clear
                    // result here.
                    result = false;
                }

                return result;
            }
            finally
            {
                _fireDirtyEventCanceled = false;
            }
        }

        /// <summary>
        /// (from CBM-20A MethodUI class)
        /// ヘルプボタン押下時に呼ばれ、ドライバに実装されている
        /// ヘルプ表示処理を行うこと。ダイアログ表示を推奨
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// タブをアクティブにします（処理なし）
        /// </summary>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #endregion

        #region IUCUIMethodBaseEvents メンバ

        /// <summary>
        /// ドライバ要求イベント　ドライバがプロセスに対して要求を行うドライバ要求パラメータ処理
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// ログエントリ通知イベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// UpdateExpectedTrace handler
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// ドライバ要求イベントを発行する
        /// </summary>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // Raising only when there is a subscriber avoids a NullReferenceException.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログエントリイベントを発行する
        /// </summary>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// UpdateExpectedTraceが外部から参照可能であるか
        /// </summary>
        private bool HasUpdateExpectedTraceHandler
        {
            get
            {
                // The cached flag is refreshed on every read, so it reflects the current
                // subscribers.
                CheckUpdateExpectedTraceHander();
                return _hasUpdateExpectedTraceHandler;
            }
        }

        /// <summary>
        /// UpdateExpectedTraceの有無を確認する
        /// </summary>
        private void CheckUpdateExpectedTraceHander()
        {
            // Reset first so the flag goes back to false after the last handler is removed.
            _hasUpdateExpectedTraceHandler = false;
            if (UpdateExpectedTrace != null)
            {
                _hasUpdateExpectedTraceHandler = true;
            }
        }

        /// <summary>
        /// UpdateExpectedTraceイベントを発行する
        /// </summary>
        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            if (UpdateExpectedTrace != null)
            {
                // An exception thrown by a subscriber is logged as an error and not passed on to
                // the caller.
                try
                {
                    UpdateExpectedTrace(nTraceNumber, dTime, dData);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, ex.Message);
                }
            }
        }

        #endregion

        #region IUCUIMethodModifyState メンバー

        /// <summary>
        /// メソッド変更状態確認関数
        /// </summary>
        /// <returns>メソッドが変更された場合はtrue</returns>
        public bool IsDirty()
        {
            // Set by FireDirtyEvent and cleared by SetMethodSettings, UpdateUI and
            // GetMethodSettings.
            return _isDirtyFlag;
        }

        /// <summary>
        /// 読み取り専用モードの設定
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Read later by Check_ValidateCheckState and the option handlers to refuse edits.
            _isReadOnly = readOnly;

            _ultraOptionDataAcquisitionTime.Enabled = !readOnly;

            // 設定によって編集可能かどうか切り替える
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                // The end time is editable only when the control is not read-only and END_TIME is
                // selected.
                _ultraNumericEndTime.ReadOnly = readOnly;
            }
            else
            {
                // With SAME_AS_LC_STOP_TIME selected the end time stays locked even in edit mode.
                _ultraNumericEndTime.ReadOnly = true;
            }

            _ultraOptionSetSampling.Enabled = !readOnly;
            if (_isReadOnly)
            {
                // 編集不能。サンプリングに関係する要素をロックさせる
                _ultraComboSamplingHz.ReadOnly = readOnly;
                _ultraComboSamplingTime.ReadOnly = readOnly;
            }
            else
            {
                // サンプリングはオプションセットによって、編集可能かどうかを決める。これらは排他的な関係である必要がある。
                UpdateSamplingCombos();
            }
        }
        #endregion

        /// <summary>
        /// メソッド要求イベント
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #region プライベートメソッド

        /// <summary>
        /// DirtyEvent発生時に記録レポートのパラメータ変更通知処理を行う
        /// </summary>
        private void FireDirtyEvent()
        {
            // DirtyEvent発生を抑止するか（抑止する場合はメソッド変更状態を変化させない）
            if (_fireDirtyEventCanceled)
            {
                // While suppressed, neither the flag nor the event changes.
                return;
            }
            // The flag is set before the event fires, so handlers that call IsDirty see true.
            _isDirtyFlag = true;

            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// データをもとにメソッドのUIを初期化する
        /// </summary>
        private void UpdateUI()
        {
            // Both check boxes get the same value, so whichever one is visible shows the stored
            // setting.
            _ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
            _ultraCheckNoEndTimeAcqOn.Checked = _data.DataAcquisition;
            _ultraNumericEndTime.Value = _data.AcquisitionStopTime;
            // UseAcquisitionStopTime picks END_TIME, otherwise SAME_AS_LC_STOP_TIME.
            _ultraOptionDataAcquisitionTime.CheckedIndex = _data.UseAcquisitionStopTime ? END_TIME : SAME_AS_LC_STOP_TIME;

            // TimeBaseを固定値とHzの値のどちらを使うか
            _ultraOptionSetSampling.CheckedIndex = _data.SamplingRateSelectMode;

            // timebase
            _ultraComboSamplingHz.Value = _data.SamplingRate;

            // Refreshes the error display for the loaded values; the result is not used here.
            ValidateMethodSettings();
            // Cleared here as well, in addition to the reset by the caller.
            _isDirtyFlag = false;
        }

        /// <summary>
        /// 終了時刻をチェック
        /// </summary>
        /// <returns>エラーがない場合はtrue</returns>
        private bool ValidateEndTime()
        {
            // オプションでデータアクイジション終了時刻が無効の場合は、エラーチェックを行わない
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                // The end time field is hidden under this option, so any earlier error is cleared
                // and the check passes.
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
                return true;
            }

            // LC停止時刻と同じの場合は、エラーチェックを行わない
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME)
            {
                // Clears the error both through SetErrorProvider, which also updates the page
                // error list, and directly on the editor.
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
                _ultraNumericEndTime.ErrorText = string.Empty;
                return true;
            }

            bool result = true;

            // データアクイジションが有効の場合のみチェックする
            if (_ultraCheckDataAcquisition.Checked)
            {
                // Only END_TIME reaches the range check; otherwise the error is cleared.
                if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
                {
                    // Bounds come from MethodData.MIN_END_TIME and MAX_END_TIME; a false return
                    // makes the whole check fail.
                    if (!ValidateNumeric(_ultraNumericEndTime, MethodData.MIN_END_TIME,
                        MethodData.MAX_END_TIME))
                    {
                        result = false;
                    }
                }
                else
                {
                    SetErrorProvider(_ultraNumericEndTime, string.Empty);
                }
            }
            else
            {
                // When acquisition is off, the end time value is not checked, whatever it holds.
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// 画面の各種データからMethodDataを作る
        /// </summary>
        private void GetMethodData()
        {
            // エラーが存在する場合は、処理しない
            if (!ValidateMethodSettings())
            {
                // On invalid input _data keeps its previous values.
                return;
            }

            // オプションでデータアクイジション終了時刻が有効の場合は、終了時刻の設定も取得する
            if (OptionalSettings.Settings.DetectorAcqEndTimeEnabled && OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                _data.DataAcquisition = _ultraCheckDataAcquisition.Checked;
                if (_data.DataAcquisition)
                {
                    // True only for END_TIME; SAME_AS_LC_STOP_TIME stores false.
                    _data.UseAcquisitionStopTime = _ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME;

                    // WindowsFormsのEditorResizeの影響か、MaxLengthが効かなくてValueの値がint.minになることがある。
                    try
                    {
                        // If the cast throws, AcquisitionStopTime keeps its previous value.
                        _data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // When either option is off, the on/off setting comes from the single check box;
                // the stop-time fields stay untouched.
                _data.DataAcquisition = _ultraCheckNoEndTimeAcqOn.Checked;
            }

            // サンプリングの設定方法（Hz／時間）を保存する
            _data.SamplingRateSelectMode = _ultraOptionSetSampling.CheckedIndex;

            // timebaseのみ値を保存しておく
            _data.SamplingRate = (int)_ultraComboSamplingHz.SelectedItem.DataValue;

            // 空のタイムプログラムは保存しない
            if (_data.TimeProgram != null && _data.TimeProgram.Count == 0)
            {
                // An empty list is stored as null, so no empty time program is written to the XML.
                _data.TimeProgram = null;
            }
        }

        /// <summary>
        /// ErrorProviderに現在のモデル用のエラーメッセージを登録します。
        /// 
        /// (from CBM-20A MethodUI class)
        /// 必要ならば子クラスでオーバライドして使用して下さい
        /// </summary>
        /// <param name="sender">エラーメッセージを表示するコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // The numeric editor shows its own error text; every other control uses the shared
            // ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor) sender).ErrorText = message;
            }
            else
                _errorProvider.SetError(sender, message);

            // The error is also sent to the page's error list, using TabIndex as the sender id; an
            // empty message is sent as well.
            AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
            e.SenderID = sender.TabIndex;
            e.Message = message;
            AddErrorEvent(sender, e);
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        /// <param name="localizedMessage">各国語メッセージ</param>
        /// <param name="enMessage">英語メッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The log gets only the English text; subscribers get both the localized and the
            // English text.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);
            FireLogEntry(localizedMessage, enMessage);
        }

        #region Sampling Title Select
        /// <summary>
        /// サンプリングコンボの作成
        /// </summary>
        private void CreateSamplingCombo()
        {
            // The list is rebuilt so that repeated calls neither duplicate entries nor depend on
            // the field initializer.
            _possibleSamplingTime.Clear();
            _possibleSamplingTime.Add(SAMPLING_20MSEC);
            _possibleSamplingTime.Add(SAMPLING_100MSEC);
            _possibleSamplingTime.Add(SAMPLING_1000MSEC);
            _ultraComboSamplingHz.Items.Clear();
            _ultraComboSamplingTime.Items.Clear();

            // Both combos are filled in the same order so their indexes match: 0 is 20 ms / 50 Hz,
            // 1 is 100 ms / 10 Hz, 2 is 1000 ms / 1 Hz.
            foreach (int samplingTime in _possibleSamplingTime)
            {
                _ultraComboSamplingTime.Items.Add(samplingTime);
                _ultraComboSamplingHz.Items.Add(GetSamplingRateItem(samplingTime));
            }
        }

        /// <summary>
        /// サンプリング周波数コンボボックスのアイテムの作成
        /// </summary>
        /// <param name="samplingTime"></param>
        /// <returns></returns>
        private ValueListItem GetSamplingRateItem(int samplingTime)
        {
            ValueListItem result = null;

            // Integer division of 1000 ms by the period gives the frequency: 20 gives 50, 100
            // gives 10, 1000 gives 1.
            int samplingRate = 1000 / samplingTime;

            if (samplingTime == SAMPLING_20MSEC)
            {
                // DataValue is the SAMPLING_RATE_* index and the display text is the frequency, so
                // the combo shows 50 while storing 1.
                result = new ValueListItem(SAMPLING_RATE_50HZ, samplingRate.ToString());
            }
            else if (samplingTime == SAMPLING_100MSEC)
            {
                result = new ValueListItem(SAMPLING_RATE_10HZ, samplingRate.ToString());
            }
            else if (samplingTime == SAMPLING_1000MSEC)
            {
                result = new ValueListItem(SAMPLING_RATE_1HZ, samplingRate.ToString());
            }
            else
            {
                // For any other period the frequency itself becomes the DataValue, with no
                // separate display text.
                result = new ValueListItem(samplingRate);
            }

            return result;
        }

        /// <summary>
        /// サンプリング周波数文字列の取得
        /// </summary>
        /// <param name="samplingRateIndex"></param>
        /// <returns></returns>
        private string GetSamplingString(int samplingRateIndex)
        {
            // Converts a SAMPLING_RATE_* index back into frequency text: 2 gives "10".
            int result = 0;
            if (samplingRateIndex == SAMPLING_RATE_50HZ)
            {
                result = 1000 / SAMPLING_20MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_10HZ)
            {
                result = 1000 / SAMPLING_100MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_1HZ)
            {
                result = 1000 / SAMPLING_1000MSEC;
            }
            else
            {
                // Any index other than the three constants yields "50".
                result = 1000 / SAMPLING_20MSEC;
            }

            return result.ToString();
        }
        #endregion

        /// <summary>
        /// (from CBM-20A MethodUI class)
        /// 現在選択されているページにエラーメッセージを登録する
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">追加するエラー情報</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Forwards to the base class's AddErrorMessage.
            AddErrorMessage(sender, e);
        }


        /// <summary>
        /// (from CBM-20A MethodUI class)
        /// UI上の変更を通知する
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            FireDirtyEvent();
        }
        #endregion

        #region コントロールイベント処理

        /// <summary>
        /// コンボボックスの値が変更したときの処理
        /// </summary>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Dirty is raised first. Setting the other combo's index fires this handler again,
            // which assigns back the index the first combo already has.
            UserControlUI_DirtyEvent();

            if (sender == _ultraComboSamplingHz)
            {
                _ultraComboSamplingTime.SelectedIndex = _ultraComboSamplingHz.SelectedIndex;
            }
            else if (sender == _ultraComboSamplingTime)
            {
                _ultraComboSamplingHz.SelectedIndex = _ultraComboSamplingTime.SelectedIndex;
            }
        }

        /// <summary>
        /// サンプリングコンボボックスを設定する
        /// </summary>
        private void OptionSetSampling_ValueChanged(object sender, EventArgs e)
        {
            // In read-only mode both combos stay locked, so only the dirty notification happens.
            if (!_isReadOnly)
            {
                UpdateSamplingCombos();
            }

            // オプションセットが変更した場合も、DirtyとしてUIに表示する
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Makes exactly one of the two sampling combos editable, following the option set.
        /// </summary>
        private void UpdateSamplingCombos()
        {
            if (_ultraOptionSetSampling.CheckedIndex == SAMPLING_SETTING_HZ)
            {
                _ultraComboSamplingHz.ReadOnly = false;
                _ultraComboSamplingTime.ReadOnly = true;
            }
            else
            {
                _ultraComboSamplingHz.ReadOnly = true;
                _ultraComboSamplingTime.ReadOnly = false;
            }
        }

        /// <summary>
        /// データアクイジションのチェックボックスを変更したときの処理
        /// </summary>
        private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();

            // オプションでデータアクイジション終了時刻が無効の場合は、終了時刻チェックを行わない
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                return;
            }

            // Stop-time controls are usable only while acquisition is checked.
            _ultraOptionDataAcquisitionTime.Enabled = _ultraCheckDataAcquisition.Checked;
            _ultraNumericEndTime.Enabled = _ultraCheckDataAcquisition.Checked;

            // Rechecked so an error shown while acquisition was on is cleared when it is turned
            // off, and the reverse.
            ValidateEndTime();
        }

        /// <summary>
        /// 数値エディタが変更された時の処理
        /// </summary>
        private void ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }


        /// <summary>
        /// 読み取り専用モードで、チェックボックスを変更不能にする
        /// </summary>
        private void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // Serves both acquisition check boxes.
            UltraCheckEditor uec = sender as UltraCheckEditor;
            if (uec != null)
            {
                if (_isReadOnly)
                {
                    // Reassigning the current state as the new state cancels the user's click
                    // while read-only.
                    e.NewCheckState = uec.CheckState;
                }
            }
        }

        /// <summary>
        /// データアクイジション終了時刻オプションの変更
        /// </summary>
        private void _ultraOptionDataAcquisitionTime_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();

            if (!_isReadOnly)
            {
                // The end time is editable only when END_TIME is selected.
                _ultraNumericEndTime.ReadOnly = _ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME;
            }
            else
            {
                _ultraNumericEndTime.ReadOnly = _isReadOnly;
            }

            // Switching to SAME_AS_LC_STOP_TIME clears any end-time error; switching to END_TIME
            // checks the current value.
            ValidateEndTime();
        }

        /// <summary>
        /// 数値エディタのフォーカス解除
        /// </summary>
        private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            // 入力チェックを行う
            // 入力値が適切でない場合はValueChangedイベントが発生することはないので、エラーメッセージがリセットされない。
            // それを防ぐ処理（#7432）
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                // Invalid input raises no ValueChanged, so the check runs again on Leave to update
                // the error text.
                ValidateEndTime();
            }
            else
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }
        }

        #endregion

        /// <summary>
        /// components owns the ErrorProvider, so disposing it releases that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windowsフォーム デザイナにより生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSampling;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericEndTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBoxAcquisition = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxGeneral = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckNoEndTimeAcqOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAcquisition)).BeginInit();
            this._ultraGroupBoxAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxGeneral)).BeginInit();
            this._ultraGroupBoxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Analog.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxGeneral);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxAcquisition);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckNoEndTimeAcqOn);
            // 
            // _ultraPanelMain
            // 

            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced
            // 

            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            //
            this._ultraExpandableTimeProgramUI.Expanded = false;
            
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;

            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSamplingTimeUnit.Appearance = appearance3;

            resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;

            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelsamplingHzUnit.Appearance = appearance4;

            resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSampling
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;

            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSampling.Appearance = appearance2;

            resources.ApplyResources(_ultraLabelSampling, "_ultraLabelSampling");
            _ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // _ultraLabelTimeUnit
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;

            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelTimeUnit.Appearance = appearance9;

            resources.ApplyResources(_ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            _ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraLabelEndTime
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;

            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelEndTime.Appearance = appearance11;

            resources.ApplyResources(_ultraLabelEndTime, "_ultraLabelEndTime");
            _ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;

            resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;

            resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionSetSampling.CheckedIndex = 0;
            this._ultraOptionSetSampling.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem11.DataValue = "Hz";

            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = "time";

            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            this._ultraOptionSetSampling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            this._ultraOptionSetSampling.ItemSpacingVertical = 6;

            resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this.OptionSetSampling_ValueChanged);
            // 
            // _ultraCheckDataAcquisition
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance7;

            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            // 
            // _ultraNumericEndTime
            // 

            resources.ApplyResources(appearance1, "appearance7");
            this._ultraNumericEndTime.Appearance = appearance1;
            this._ultraNumericEndTime.IsRoundDigit = false;

            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxLength = 15;
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.ReadOnly = true;
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumeric_ValueChanged);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this._ultraNumericEndTime_Leave);
            // 
            // _ultraOptionDataAcquisitionTime
            // 
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionDataAcquisitionTime.Appearance = appearance5;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionDataAcquisitionTime.CheckedIndex = 0;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.DataValue = "0";

            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "1";
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 6;

            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this._ultraOptionDataAcquisitionTime_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGroupBoxAcquisition
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxAcquisition.Appearance = appearance6;
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraNumericEndTime);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraGroupBoxAcquisition.Controls.Add(_ultraLabelTimeUnit);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraGroupBoxAcquisition.Controls.Add(_ultraLabelEndTime);

            resources.ApplyResources(this._ultraGroupBoxAcquisition, "_ultraGroupBoxAcquisition");
            this._ultraGroupBoxAcquisition.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraGroupBoxAcquisition.Name = "_ultraGroupBoxAcquisition";
            // 
            // _ultraGroupBoxGeneral
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxGeneral.Appearance = appearance8;
            this._ultraGroupBoxGeneral.Controls.Add(this._ultraComboSamplingTime);
            this._ultraGroupBoxGeneral.Controls.Add(_ultraLabelSampling);
            this._ultraGroupBoxGeneral.Controls.Add(_ultraLabelSamplingTimeUnit);
            this._ultraGroupBoxGeneral.Controls.Add(this._ultraOptionSetSampling);
            this._ultraGroupBoxGeneral.Controls.Add(this._ultraComboSamplingHz);
            this._ultraGroupBoxGeneral.Controls.Add(_ultraLabelsamplingHzUnit);

            resources.ApplyResources(this._ultraGroupBoxGeneral, "_ultraGroupBoxGeneral");
            this._ultraGroupBoxGeneral.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraGroupBoxGeneral.Name = "_ultraGroupBoxGeneral";
            // 
            // _ultraCheckNoEndTimeAcqOn
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckNoEndTimeAcqOn.Appearance = appearance10;
            this._ultraCheckNoEndTimeAcqOn.Checked = true;
            this._ultraCheckNoEndTimeAcqOn.CheckState = System.Windows.Forms.CheckState.Checked;

            resources.ApplyResources(this._ultraCheckNoEndTimeAcqOn, "_ultraCheckNoEndTimeAcqOn");
            this._ultraCheckNoEndTimeAcqOn.Name = "_ultraCheckNoEndTimeAcqOn";
            this._ultraCheckNoEndTimeAcqOn.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckNoEndTimeAcqOn.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            // 
            // MethodUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Analog.Properties.Resources.icon_detector;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;

            resources.ApplyResources(this, "$this");
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAcquisition)).EndInit();
            this._ultraGroupBoxAcquisition.ResumeLayout(false);
            this._ultraGroupBoxAcquisition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxGeneral)).EndInit();
            this._ultraGroupBoxGeneral.ResumeLayout(false);
            this._ultraGroupBoxGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region フィールド・プロパティ

        // サンプリング周期
        static readonly int SAMPLING_20MSEC = 20;
        /// <summary>
        /// Sampling periods in milliseconds, listed in both combos in this order.
        /// </summary>
        static readonly int SAMPLING_100MSEC = 100;
        static readonly int SAMPLING_1000MSEC = 1000;

        // 固定のサンプリング周期
        static readonly int SAMPLING_RATE_50HZ = 1;
        /// <summary>
        /// Index values used as DataValue in the frequency combo and stored in
        /// MethodData.SamplingRate.
        /// </summary>
        static readonly int SAMPLING_RATE_10HZ = 2;
        static readonly int SAMPLING_RATE_1HZ = 3;

        // 選択（項目）インデックス
        static readonly int SAMPLING_SETTING_HZ = 0;
        /// <summary>
        /// Item indexes of _ultraOptionDataAcquisitionTime; internal, so other classes in the
        /// assembly can compare against them.
        /// </summary>
        internal static readonly int SAME_AS_LC_STOP_TIME = 0;
        internal static readonly int END_TIME = 1;
        #endregion
    }
}
