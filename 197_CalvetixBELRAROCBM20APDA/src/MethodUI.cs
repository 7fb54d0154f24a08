/*
 * Builds the method-editing panel for the PDA detector: six child settings panels plus its own
 * sampling-rate and time-constant combos, all backed by one shared MethodUIProcedure. XML passed
 * to SetMethodSettings or SetConfigSettings is parsed by that procedure, and UpdateUI then pushes
 * its values into every child and control. GetMethodSettings runs the reverse path: GetData copies
 * each section back into the procedure before it serializes XML. Validation visits every section
 * and reports errors through AddErrorMessage, with errors from grouped children tagged by their
 * group box title. Control edits mark the panel dirty and raise DirtyEvent, while the procedure's
 * IsUpdateUI flag holds back the sampling-rate and time-constant coupling during bulk loads.
 */
namespace Calvetix.BELRARO.CBM20A.PDA
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.UI.MethodInterfaces;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Calvetix.BELRARO.CBM20A.CommonUI;
    using Calvetix.BELRARO.DataHelper;

    /// <summary>
    /// PDA Method UI.
    /// </summary>
    public class MethodUI : MethodBaseUI, IUCUIMethodModifyState
    {
        /// <summary>
        /// 処理いろいろ実装体。
        /// </summary>
        private MethodUIProcedure _procedure = new MethodUIProcedure();

        /// <summary>
        /// Remembered so that the event handlers which recompute ReadOnly, for the sampling option
        /// set and the time constant type, keep every control locked after SetReadOnlyMode(true).
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Owns the error provider, which is created with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sits at the top of _ultraPanelMain; AdjustMethodUI places _ultraPanel directly below it.
        /// </summary>
        private DataAcquisitionUI _dataAcquisitionUI;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboTimeConstant;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetSampling;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingHz;
        private WavelengthSettingsUI _wavelengthSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandable3DAcquisition;
        private ThreeDimensionalChannelSettingsUI _3DimensionalChannelSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAnalog;
        private AnalogSettingsUI _analogSettingsUI;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboTimeConstantValue;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        private AdvancedUI _advancedUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableReferenceCorrectionSettings;
        private ReferenceSettingUI _referenceSettingUI;
        /// <summary>
        /// Shows the sampling-rate and time-constant error next to _ultraComboTimeConstantValue;
        /// ValidateSammplingRateSettingData sets or clears it on every check.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// Holds the wavelength panel and the sampling-rate and time-constant controls; its Top is
        /// recomputed at runtime.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// Initializes a new instance of the <see cref="MethodUI"/> class.
        /// </summary>
        public MethodUI()
        {
            // Must run first, because every control field used below stays null until the designer
            // code creates it.
            this.InitializeComponent();

            this._helpID = UIHelpProcedure.EnumHelpID.RC_Method_PDADetector;

            // The same creation filter is attached to each of the four expandable group boxes in
            // the advanced panel.
            this._ultraExpandableAdvanced.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandable3DAcquisition.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableReferenceCorrectionSettings.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableAnalog.CreationFilter = new CreatingTextUIElement();

            this.IsVisibleTimeProgram = false;

            // The combos must hold their enum items before UpdateUI assigns procedure values to
            // them, otherwise those values would match no item.
            this.CreateSamplingRateCombos();
            this.CreateTimeConstantCombos();

            // 初期値を設定
            this._ultraOptionSetSampling.CheckedIndex = 0;

            // Overwrites the designer and combo defaults with the procedure's current values, then
            // runs a full validation so errors show from the start.
            this.UpdateUI();
        }

        #endregion

        /// <summary>
        /// Activates the tab.
        /// </summary>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="data">The data.</param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        /// <summary>
        /// Gets the method settings.
        /// </summary>
        /// <param name="xmlMethodSettings">The XML method settings.</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "Step in GetData");
            // Order matters: the procedure is prepared first, GetData then copies the current
            // screen values into it, and only then is the XML produced, so the output reflects
            // unsaved edits.
            this._procedure.PreGetMethodSettings();

            this.GetData();

            DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "_procedure.GetMethodSettings");
            this._procedure.GetMethodSettings(out xmlMethodSettings);
        }

        /// <summary>
        /// Sets the configuration settings.
        /// </summary>
        /// <param name="xmlConfigSettings">The XML configuration settings.</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            bool isUpdateMethodData = false;

            // The procedure reports through isUpdateMethodData whether applying the configuration
            // also changed method values.
            this._procedure.SetConfigSettings(xmlConfigSettings, out isUpdateMethodData);

            // Configuration-dependent items in the advanced panel are refreshed on every call,
            // even when the method data did not change.
            this.updateConfigurationUI();

            // A full UpdateUI, which also revalidates, runs only when the configuration changed
            // method values.
            if (isUpdateMethodData == true)
            {
                this.UpdateUI();
            }
        }


        /// <summary>
        /// Sets the method settings.
        /// </summary>
        /// <param name="xmlMethodSettings">The XML method settings.</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // The procedure parses the XML and returns whether the method data changed; the
            // controls are refreshed only in that case.
            bool isUpdateMethodData = this._procedure.SetMethodSettings(xmlMethodSettings);

            if (isUpdateMethodData == true)
            {
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelpDialog();
        }

        /// <summary>
        /// Validates the method settings.
        /// </summary>
        /// <returns></returns>
        public bool ValidateMethodSettings()
        {
            // Runs every section check, so all errors are reported, not just the first one.
            return this.ValidateData();
        }

        #region イベント処理

        /// <summary>
        /// Occurs when [driver request].
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// Occurs when [log entry].
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Occurs when [update expected trace].
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// Determines whether this instance is dirty.
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // True once any control or child panel has raised a change through childUI_DirtyEvent.
            return this._isDirtyFlag;
        }

        /// <summary>
        /// Sets the read only mode.
        /// </summary>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            // The option set has no read-only mode here, so it is disabled instead. Only the
            // combo for the chosen unit, and the value combo only for type Other, is editable,
            // and none of them while read-only.
            this._ultraOptionSetSampling.Enabled = !readOnly;
            // Example: readOnly false and CheckedIndex 1 (time) gives the Hz combo ReadOnly true
            // and the time combo ReadOnly false; readOnly true locks both whatever the index.
            this._ultraComboSamplingHz.ReadOnly = readOnly || (this._ultraOptionSetSampling.CheckedIndex != 0);
            this._ultraComboSamplingTime.ReadOnly = readOnly || (this._ultraOptionSetSampling.CheckedIndex == 0);
            // Equals compares the enum member with the combo's boxed Value, so a null or typed
            // text value also leaves the value combo read-only.
            this._ultraComboTimeConstantValue.ReadOnly = readOnly || !MethodData.EnumTimeConstantType.Other.Equals(this._ultraComboTimeConstant.Value);
            this._ultraComboTimeConstant.ReadOnly = readOnly;

            // Each child panel applies the same mode to its own controls.
            this._dataAcquisitionUI.SetReadOnlyMode(readOnly);
            this._wavelengthSettingsUI.SetReadOnlyMode(readOnly);
            this._3DimensionalChannelSettingsUI.SetReadOnlyMode(readOnly);
            this._referenceSettingUI.SetReadOnlyMode(readOnly);
            this._analogSettingsUI.SetReadOnlyMode(readOnly);
            this._advancedUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// Occurs when [dirty event].
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;
        #endregion

        #region private
        /// <summary>
        /// configurationUIの値を更新します。
        /// </summary>
        private void updateConfigurationUI()
        {
            // 拡張性の値によって動的に表示を変える項目を更新する
            this._advancedUI.SetConfiguration(this._procedure);
        }

        #region 表示系

        /// <summary>
        /// runtimeにUIの表示を調整します。
        /// </summary>
        private void AdjustMethodUI()
        {
            // 位置を調整する
            this._ultraPanel.Top = this._dataAcquisitionUI.Top + this._dataAcquisitionUI.Height;
        }

        /// <summary>
        /// UIを更新する
        /// </summary>
        private void UpdateUI()
        {
            // 分析データ取得条件設定
            this.UpdateDataAcquisitionUI();
            // 測定波長設定
            this.Update2DDataAcquisitonSettingsUI();
            // サンプリングレート設定
            this.UpdateSammpingRateSetting();
            // 3次元データ取込設定
            this.Update3dDataAcquisitionSettingsUI();
            // リファレンス補正設定
            this.UpdateReferenceSettingsUI();
            // アナログ出力設定
            this.UpdateAnalogOutputSettingsUI();
            // 拡張性
            this.UpdateAdvancedUI();
            // Chromeleon用の調整
            this.AdjustMethodUI();

            // The result is discarded here; the call is made so that error marks and messages
            // match the newly loaded values.
            this.ValidateData();
        }

        /// <summary>
        /// 分析データ取得条件設定を更新します。
        /// </summary>
        private void UpdateDataAcquisitionUI()
        {
            // Each Update* helper hands the shared procedure to one child, which reads its own
            // section from it.
            this._dataAcquisitionUI.UpdateUI(this._procedure);
        }

        /// <summary>
        /// UIを更新する
        /// </summary>
        private void Update2DDataAcquisitonSettingsUI()
        {
            this._wavelengthSettingsUI.UpdateUI(this._procedure);
        }

        /// <summary>
        /// UIを更新する　サンプリングレート設定
        /// </summary>
        private void UpdateSammpingRateSetting()
        {
            // Assigning the combos below fires their ValueChanged handlers; with this flag set,
            // AdjustTimeConstantValue returns at once, so a half-loaded pair of values is not
            // clamped or written back into the procedure.
            this._procedure.IsUpdateUI = true;

            this._ultraComboTimeConstant.Value = this._procedure.TimeConstantType;
            this._ultraComboTimeConstantValue.Value = this._procedure.TimeConstantValue;

            // Index 0 selects the Hz combo and 1 the time combo, matching the two items of the
            // option set.
            this._ultraOptionSetSampling.CheckedIndex = this._procedure.SamplingRateCheckedIndex;
            this._ultraComboSamplingTime.Value = this._procedure.SamplingRateTime;

            // The flag is cleared before the single AdjustTimeConstantValue call below, so the
            // coupling runs once with all values in place.
            this._procedure.IsUpdateUI = false;

            // サンプリングレートから時定数の許容値を調整
            this.AdjustTimeConstantValue();
        }

        /// <summary>
        /// 3次元データ取込設定を更新します。
        /// </summary>
        private void Update3dDataAcquisitionSettingsUI()
        {
            this._3DimensionalChannelSettingsUI.UpdateUI(this._procedure);
        }

        /// <summary>
        /// リファレンス補正設定を更新します。
        /// </summary>
        private void UpdateReferenceSettingsUI()
        {
            this._referenceSettingUI.UpdateUI(this._procedure);
        }

        /// <summary>
        /// アナログ出力設定を更新します。
        /// </summary>
        private void UpdateAnalogOutputSettingsUI()
        {
            this._analogSettingsUI.UpdateUI(this._procedure);
        }

        /// <summary>
        /// 拡張性を更新します。
        /// </summary>
        private void UpdateAdvancedUI()
        {
            this._advancedUI.UpdateUI(this._procedure);
        }

        #endregion

        #region コンボボックス作成

        /// <summary>
        /// サンプリングレートのコンボボックスを作成します。
        /// </summary>
        private void CreateSamplingRateCombos()
        {
            // Hzのコンボ
            this._ultraComboSamplingHz.Items.Clear();
            // Both sampling combos receive one item per enum member, in Enum.GetValues order, with
            // the same data value and a different caption (Hz text or time text); this shared
            // value is what lets ultraComboSampling_ValueChanged keep them in step.
            Array availableTypes = Enum.GetValues(typeof(MethodData.EnumSamplingRateType));
            foreach (MethodData.EnumSamplingRateType item in availableTypes)
            {
                // time用のアイテムを作成
                this._ultraComboSamplingHz.Items.Add(item, MethodUIProcedure.GetSamplingRateHzText(item));
                this._ultraComboSamplingTime.Items.Add(item, MethodUIProcedure.GetSamplingRateTimeText(item));
            }
            // 先頭アイテムを選択状態にする
            this._ultraComboSamplingHz.SelectedIndex = 0;
            // Selecting the first item in both combos gives each a starting value before UpdateUI
            // replaces it.
            this._ultraComboSamplingTime.SelectedIndex = 0;
        }

        /// <summary>
        /// 時定数のコンボボックスを作成します。
        /// </summary>
        private void CreateTimeConstantCombos()
        {
            // 名称
            this._ultraComboTimeConstant.Items.Clear();
            // The type combo lists every time-constant enum member with its display text.
            Array nameTypes = Enum.GetValues(typeof(MethodData.EnumTimeConstantType));
            foreach (MethodData.EnumTimeConstantType item in nameTypes)
            {
                this._ultraComboTimeConstant.Items.Add(item, MethodUIProcedure.GetTimeConstantTypeText(item));
            }

            // 値
            this._ultraComboTimeConstantValue.Items.Clear();
            // The value combo lists the integers in TimeConstantPossibleValues as plain items; its
            // DropDownStyle is not set in the designer code, unlike the other combos.
            foreach (int value in MethodUIProcedure.TimeConstantPossibleValues)
            {
                this._ultraComboTimeConstantValue.Items.Add(value);
            }

            // 先頭アイテムを選択状態にする
            this._ultraComboTimeConstant.SelectedIndex = 1;
            // Selects the second type in enum order and shows 100; UpdateUI in the constructor
            // then replaces both with the procedure's values.
            this._ultraComboTimeConstantValue.Value = 100;
        }

        #endregion

        #region GetData
        /// <summary>
        /// UIの値をメソッドにセットします。
        /// </summary>
        private void GetData()
        {
            // Copies the sections in the same order UpdateUI fills them; each child writes its
            // part into the shared procedure.
            this.GetAcquisitionSettingsData();

            this.Get2DDataAcquisitonSettingsData();

            this.GetSammpingRateSettingData();

            this.Get3dDataAcquisitionSettingsData();

            this.GetReferenceSettingsData();

            this.GetAnalogOutputSettingsData();

            this.GetAdvancedData();

        }

        /// <summary>
        /// 画面から分析データ取得条件を取得します。
        /// </summary>
        private void GetAcquisitionSettingsData()
        {
            // The procedure is passed by ref, so a child may replace the instance held in the
            // field, and later steps then use that instance.
            this._dataAcquisitionUI.GetData(ref this._procedure);
        }

        /// <summary>
        /// 画面から2D波長取得条件を取得します。
        /// </summary>
        private void Get2DDataAcquisitonSettingsData()
        {
            this._wavelengthSettingsUI.GetData(ref this._procedure);
        }

        /// <summary>
        /// 画面からサンプリングレートを取得します。
        /// </summary>
        private void GetSammpingRateSettingData()
        {
            // 時定数タイプ
            this._procedure.TimeConstantType = (MethodData.EnumTimeConstantType)this._ultraComboTimeConstant.Value;
            // 時定数値
            this._procedure.TimeConstantValue = MethodUIProcedure.GetIntValue(this._ultraComboTimeConstantValue.Value, 0);

            // サンプリングレートの水平バーを使うか時間で選択するか
            this._procedure.SamplingRateCheckedIndex = this._ultraOptionSetSampling.CheckedIndex;
            // サンプリングレートの時間を使うか
            this._procedure.SamplingRateTime = (MethodData.EnumSamplingRateType)this._ultraComboSamplingTime.Value;
        }

        /// <summary>
        /// 画面から3次元データ取込設定を取得します。
        /// </summary>
        private void Get3dDataAcquisitionSettingsData()
        {
            this._3DimensionalChannelSettingsUI.GetData(ref this._procedure);
        }

        /// <summary>
        /// 画面からリファレンス補正設定を取得します。
        /// </summary>
        private void GetReferenceSettingsData()
        {
            this._referenceSettingUI.GetData(ref this._procedure);
        }

        /// <summary>
        /// 画面からアナログ出力設定を取得します。
        /// </summary>
        private void GetAnalogOutputSettingsData()
        {
            this._analogSettingsUI.GetData(ref this._procedure);
        }

        /// <summary>
        /// Copies the advanced section from its child panel into the procedure.
        /// </summary>
        private void GetAdvancedData()
        {
            this._advancedUI.GetData(ref this._procedure);
        }

        #endregion

        #region Validate

        /// <summary>
        ///  入力チェック
        /// </summary>
        /// <returns>入力内容の正当性</returns>
        private bool ValidateData()
        {
            // Each check is called even after an earlier one fails, so every section sets its own
            // error marks; the result is false if any one fails.
            bool isValid = true;

            // 分析データ取得条件設定
            if (this.ValidateAcquisitionSettingsData() == false)
            {
                isValid = false;
            }

            // 測定波長設定
            if (this.Validate2DDataAcquisitonSettingsData() == false)
            {
                isValid = false;
            }

            // サンプリングレート設定
            if (this.ValidateSammplingRateSettingData() == false)
            {
                isValid = false;
            }

            // 3次元データ取込設定
            if (this.Validate3dDataAcquisitionSettingsData() == false)
            {
                isValid = false;
            }

            // リファレンス補正設定
            if (this.ValidateReferenceSettingsData() == false)
            {
                isValid = false;
            }

            // アナログ出力設定
            if (this.ValidateAnalogOutputSettingsData() == false)
            {
                isValid = false;
            }

            // 拡張性
            if (this.ValidateAdvancedData() == false)
            {
                isValid = false;
            }

            // True only when all seven section checks passed.
            return isValid;
        }

        /// <summary>
        /// 画面から分析データ取得条件を獲得して入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool ValidateAcquisitionSettingsData()
        {
            return this._dataAcquisitionUI.ValidateData();
        }

        /// <summary>
        /// 画面から2D波長取得条件を獲得して入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool Validate2DDataAcquisitonSettingsData()
        {
            return this._wavelengthSettingsUI.ValidateData();
        }

        /// <summary>
        /// 画面からサンプリングレートを獲得して入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool ValidateSammplingRateSettingData()
        {
            // These defaults are used when a combo's Value is null, so the procedure always
            // receives a defined sampling rate and type.
            MethodData.EnumSamplingRateType samplingTime = MethodData.EnumSamplingRateType.Rate10;
            MethodData.EnumTimeConstantType timeConstantType = MethodData.EnumTimeConstantType.Fast;
            int timeConstantValue = 0;

            if (this._ultraComboSamplingTime.Value != null)
            {
                samplingTime = (MethodData.EnumSamplingRateType)this._ultraComboSamplingTime.Value;
            }
            if (this._ultraComboTimeConstant.Value != null)
            {
                timeConstantType = (MethodData.EnumTimeConstantType)this._ultraComboTimeConstant.Value;
            }
            // An unreadable value becomes int.MinValue rather than the 0 used by GetData, so it
            // reaches the procedure's check as that value.
            timeConstantValue = MethodUIProcedure.GetIntValue(this._ultraComboTimeConstantValue.Value, int.MinValue);

            string errMessage = string.Empty;
            // The procedure decides validity from the three values and fills errMessage; it may be
            // empty when the values pass.
            bool result = this._procedure.ValidateSamplingRateSettingData(samplingTime, timeConstantType, timeConstantValue, out errMessage);
            
            // エラーメッセージセット;
            AddErrorInformationEventArgs add = new AddErrorInformationEventArgs(this);
            // The value combo's TabIndex identifies the source of this message among the collected
            // errors.
            add.SenderID = this._ultraComboTimeConstantValue.TabIndex;
            add.Message = errMessage;
            // In WinForms, an empty message clears the error icon, so a passing check removes a
            // mark left by an earlier failure.
            this._errorProvider.SetError(this._ultraComboTimeConstantValue, errMessage);
            // Reported on every check, passing or failing, with the same sender, so the entry for
            // this control is replaced each time.
            this.AddErrorMessage(this._ultraComboTimeConstantValue, add);

            // Only the procedure's verdict is returned; the error display above is a side effect.
            return result;
        }

        /// <summary>
        /// 画面から3次元データ取込設定を獲得して入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool Validate3dDataAcquisitionSettingsData()
        {
            return this._3DimensionalChannelSettingsUI.ValidateData();
        }

        /// <summary>
        /// 画面からリファレンス補正設定を獲得して入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool ValidateReferenceSettingsData()
        {
            return this._referenceSettingUI.ValidateData();
        }

        /// <summary>
        /// 画面からアナログ出力設定を獲得して入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool ValidateAnalogOutputSettingsData()
        {
            return this._analogSettingsUI.ValidateData();
        }

        /// <summary>
        /// 画面から拡張性を獲得して入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool ValidateAdvancedData()
        {
            return this._advancedUI.ValidateData();
        }
        #endregion Validate
        #endregion

        #region child uiのイベント
        /// <summary>
        /// [Event]分析データ取得条件設定値更新（UltraOptionSetの選択が変更された時）
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">event</param>
        private void _ultraOptionSetSampling_ValueChanged(object sender, EventArgs e)
        {
            // CheckedIndex 0 selects the Hz combo, 1 the time combo; at most one of the two is
            // editable, and neither while read-only.
            this._ultraComboSamplingTime.ReadOnly = this._ultraOptionSetSampling.CheckedIndex == 0 || this._isReadOnly;
            // Example: CheckedIndex 1 with _isReadOnly false leaves the time combo editable and
            // makes the Hz combo read-only.
            this._ultraComboSamplingHz.ReadOnly = this._ultraOptionSetSampling.CheckedIndex != 0 || this._isReadOnly;

            // dirtyにする
            this.childUI_DirtyEvent();
        }


        /// <summary>
        /// [Event]サンプリングレートHz値更新
        /// </summary>
        /// <param name="sender">ulatraComboSamplingHz or ulatraComboSamplingTime</param>
        /// <param name="e">event</param>
        private void ultraComboSampling_ValueChanged(object sender, EventArgs e)
        {
            // One handler serves both sampling combos; any other sender is ignored.
            UltraComboEditor comboBox = sender as UltraComboEditor;
            if (comboBox == null)
            {
                return;
            }

            object value = comboBox.Value;

            // Both combos hold the same enum values with different captions, so copying the value
            // makes the other combo show the same rate in its own unit.
            if (comboBox == this._ultraComboSamplingHz)
            {
                this._ultraComboSamplingTime.Value = value;
            }
            else if (comboBox == this._ultraComboSamplingTime)
            {
                this._ultraComboSamplingHz.Value = value;
            }

            // サンプリングレートから時定数の許容値を調整
            this.AdjustTimeConstantValue();

            // dirtyにする
            this.childUI_DirtyEvent();
        }


        /// <summary>
        /// [Event]時定数 値更新
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">event</param>
        private void ultraComboTimeConstant_ValueChanged(object sender, EventArgs e)
        {
            // Only a value the enum defines goes on to the cast below; otherwise nothing is
            // changed, not even the dirty flag.
            if (!Enum.IsDefined(typeof(MethodData.EnumTimeConstantType), this._ultraComboTimeConstant.Value))
            {
                return;
            }

            // Example: choosing Other with _isReadOnly false makes the value combo editable; any
            // other type, or read-only mode, locks it.
            MethodData.EnumTimeConstantType timeConstant = (MethodData.EnumTimeConstantType)this._ultraComboTimeConstant.Value;
            // The value combo is editable only for the Other type and not while read-only; for
            // every other type the procedure supplies the value.
            this._ultraComboTimeConstantValue.ReadOnly = !(timeConstant == MethodData.EnumTimeConstantType.Other) || this._isReadOnly;

            // サンプリングレートから時定数の許容値を調整
            this.AdjustTimeConstantValue();

            // dirtyにする
            this.childUI_DirtyEvent();
        }

        /// <summary>
        /// [Event]時定数 値更新
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">event</param>
        private void _ultraComboTimeConstantValue_ValueChanged(object sender, EventArgs e)
        {
            // dirtyにする
            this.childUI_DirtyEvent();
        }

        /// <summary>
        /// [Event]欄から離れた時に入力値チェック（サンプリングレートなどの条件で決定できる時定数Otherの値を制限するため）
        /// </summary>
        /// <param name="sender">ultraComboTimeConstantValue</param>
        /// <param name="e">event</param>
        private void _ultraComboTimeConstantValue_Leave(object sender, EventArgs e)
        {
            // 入力チェック
            this.ValidateSammplingRateSettingData();
        }

        /// <summary>
        ///　サンプリングレートに応じて、時定数の許容値を調整
        /// </summary>
        private void AdjustTimeConstantValue()
        {
            // データをクリップボードから読み込むなど一括でセットするとき（最後にUpdateUIが呼ばれる）はスルー
            if (this._procedure.IsUpdateUI == true)
            {
                // UpdateSammpingRateSetting calls this method once itself after clearing
                // IsUpdateUI.
                return;
            }

            // Returns when either combo is null or holds typed text instead of an enum member, so
            // the casts below cannot fail.
            if (!(this._ultraComboSamplingTime.Value is MethodData.EnumSamplingRateType) ||
                !(this._ultraComboTimeConstant.Value is MethodData.EnumTimeConstantType))
            {
                return;
            }

            MethodData.EnumSamplingRateType samplingRateTime = (MethodData.EnumSamplingRateType)this._ultraComboSamplingTime.Value;
            MethodData.EnumTimeConstantType timeConstantType = (MethodData.EnumTimeConstantType)this._ultraComboTimeConstant.Value;
            // An unreadable value is written to the procedure as 0.
            int timeConstantValue = MethodUIProcedure.GetIntValue(this._ultraComboTimeConstantValue.Value, 0);

            // サンプリングレート・時定数が変更されたらメソッド値に反映
            this._procedure.TimeConstantType = timeConstantType;
            // All three values are written before TimeConstantValue is read back, so the value
            // shown below is the one the procedure holds after the new sampling rate and type are
            // applied.
            this._procedure.TimeConstantValue = timeConstantValue;
            this._procedure.SamplingRateTime = samplingRateTime;

            // 時定数値に制限をかけたサンプリングレートの時定数を値を取得して表示値を上書き
            this._ultraComboTimeConstantValue.Value = this._procedure.TimeConstantValue;

            // 入力エラーチェック（フォーカスを外すと、値を制限するための入力チェックが入らないため、サンプリングレートと時定数を変更したときにエラーチェックを入力する）
            this.ValidateSammplingRateSettingData();

            // サンプリングレートの変更を3次元データ取込設定に通知する
            this._3DimensionalChannelSettingsUI.NotifyChangedSamplingRate();
        }


        /// <summary>
        /// 子UIからのエラー
        /// </summary>
        /// <param name="sender">子UI</param>
        /// <param name="e">エラー</param>
        private void childUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors from children inside an expandable group box get that group's title as their
            // section name; errors from the data acquisition and wavelength panels, which are not
            // in a group box, pass through without one.
            if (e.Parent == this._advancedUI)
            {
                e.AddSectionName(this._ultraExpandableAdvanced.Text);
            }
            else if (e.Parent == this._3DimensionalChannelSettingsUI)
            {
                e.AddSectionName(this._ultraExpandable3DAcquisition.Text);
            }
            else if (e.Parent == this._referenceSettingUI)
            {
                e.AddSectionName(this._ultraExpandableReferenceCorrectionSettings.Text);
            }
            else if (e.Parent == this._analogSettingsUI)
            {
                e.AddSectionName(this._ultraExpandableAnalog.Text);
            }


            // Forwards the error, with any section name added, to the shared error list of the
            // base panel.
            this.AddErrorMessage(sender, e);
        }


        /// <summary>
        /// Dirtyを立てる
        /// </summary>
        private void childUI_DirtyEvent()
        {
            // Set before the event is raised, so a handler that calls IsDirty already sees true.
            this._isDirtyFlag = true;

            // DirtyEvent is raised only when a handler is subscribed; child panels and the local
            // combo handlers all come through here.
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
        #endregion

        /// <summary>
        /// UIクローズ時のDispose処理です。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Lets the base panel release its own controls and resources.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeConstant;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSampling;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeConstantUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboTimeConstant = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraExpandable3DAcquisition = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableAnalog = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraComboTimeConstantValue = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableReferenceCorrectionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._wavelengthSettingsUI = new Calvetix.BELRARO.CBM20A.PDA.WavelengthSettingsUI();
            this._3DimensionalChannelSettingsUI = new Calvetix.BELRARO.CBM20A.PDA.ThreeDimensionalChannelSettingsUI();
            this._analogSettingsUI = new Calvetix.BELRARO.CBM20A.PDA.AnalogSettingsUI();
            this._advancedUI = new Calvetix.BELRARO.CBM20A.PDA.AdvancedUI();
            this._referenceSettingUI = new Calvetix.BELRARO.CBM20A.PDA.ReferenceSettingUI();
            this._dataAcquisitionUI = new Calvetix.BELRARO.CBM20A.PDA.DataAcquisitionUI();
            _ultraLabelTimeConstant = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraLabelTimeConstantUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ultraExpandableGroupBoxPanel2.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            ultraExpandableGroupBoxPanel3.SuspendLayout();
            ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandable3DAcquisition)).BeginInit();
            this._ultraExpandable3DAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAnalog)).BeginInit();
            this._ultraExpandableAnalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableReferenceCorrectionSettings)).BeginInit();
            this._ultraExpandableReferenceCorrectionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanel);
            this._ultraPanelMain.ClientArea.Controls.Add(this._dataAcquisitionUI);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced
            // 
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAnalog);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableReferenceCorrectionSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandable3DAcquisition);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            this._ultraExpandableTimeProgramUI.Expanded = false;
            // 
            // _timeProgramUI
            // 
            resources.ApplyResources(this._timeProgramUI, "_timeProgramUI");
            // 
            // _ultraLabelTimeConstant
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelTimeConstant.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelTimeConstant, "_ultraLabelTimeConstant");
            _ultraLabelTimeConstant.Name = "_ultraLabelTimeConstant";
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelsamplingHzUnit.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelSamplingTimeUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelSampling
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelSampling.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelSampling, "_ultraLabelSampling");
            _ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            ultraExpandableGroupBoxPanel2.Controls.Add(this._3DimensionalChannelSettingsUI);
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Controls.Add(this._analogSettingsUI);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _ultraLabelTimeConstantUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelTimeConstantUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelTimeConstantUnit, "_ultraLabelTimeConstantUnit");
            _ultraLabelTimeConstantUnit.Name = "_ultraLabelTimeConstantUnit";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            ultraExpandableGroupBoxPanel3.Controls.Add(this._advancedUI);
            ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            ultraExpandableGroupBoxPanel4.Controls.Add(this._referenceSettingUI);
            ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetSampling.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.DataValue = "Hz";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "time";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetSampling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetSampling.ItemSpacingVertical = 12;
            resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this._ultraOptionSetSampling_ValueChanged);
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.ultraComboSampling_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.ultraComboSampling_ValueChanged);
            // 
            // _ultraComboTimeConstant
            // 
            this._ultraComboTimeConstant.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboTimeConstant, "_ultraComboTimeConstant");
            this._ultraComboTimeConstant.Name = "_ultraComboTimeConstant";
            this._ultraComboTimeConstant.ValueChanged += new System.EventHandler(this.ultraComboTimeConstant_ValueChanged);
            // 
            // _ultraExpandable3DAcquisition
            // 
            this._ultraExpandable3DAcquisition.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandable3DAcquisition.Controls.Add(ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandable3DAcquisition, "_ultraExpandable3DAcquisition");
            this._ultraExpandable3DAcquisition.Expanded = false;
            this._ultraExpandable3DAcquisition.ExpandedSize = new System.Drawing.Size(356, 146);
            this._ultraExpandable3DAcquisition.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            appearance15.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance15.BackColor2 = System.Drawing.Color.Silver;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandable3DAcquisition.HeaderAppearance = appearance15;
            this._ultraExpandable3DAcquisition.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandable3DAcquisition.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance16.Image = resources.GetObject("appearance16.Image");
            this._ultraExpandable3DAcquisition.HeaderCollapsedAppearance = appearance16;
            appearance17.Image = resources.GetObject("appearance17.Image");
            this._ultraExpandable3DAcquisition.HeaderExpandedAppearance = appearance17;
            this._ultraExpandable3DAcquisition.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandable3DAcquisition.Name = "_ultraExpandable3DAcquisition";
            // 
            // _ultraExpandableAnalog
            // 
            this._ultraExpandableAnalog.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAnalog.Controls.Add(ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableAnalog, "_ultraExpandableAnalog");
            this._ultraExpandableAnalog.Expanded = false;
            this._ultraExpandableAnalog.ExpandedSize = new System.Drawing.Size(356, 237);
            this._ultraExpandableAnalog.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            appearance9.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance9.BackColor2 = System.Drawing.Color.Silver;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAnalog.HeaderAppearance = appearance9;
            this._ultraExpandableAnalog.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAnalog.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance10.Image = resources.GetObject("appearance10.Image");
            this._ultraExpandableAnalog.HeaderCollapsedAppearance = appearance10;
            appearance11.Image = resources.GetObject("appearance11.Image");
            this._ultraExpandableAnalog.HeaderExpandedAppearance = appearance11;
            this._ultraExpandableAnalog.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAnalog.Name = "_ultraExpandableAnalog";
            // 
            // _ultraComboTimeConstantValue
            // 
            resources.ApplyResources(this._ultraComboTimeConstantValue, "_ultraComboTimeConstantValue");
            this._ultraComboTimeConstantValue.Name = "_ultraComboTimeConstantValue";
            this._ultraComboTimeConstantValue.ValueChanged += new System.EventHandler(this._ultraComboTimeConstantValue_ValueChanged);
            this._ultraComboTimeConstantValue.Leave += new System.EventHandler(this._ultraComboTimeConstantValue_Leave);
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAdvanced.Controls.Add(ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(356, 130);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            appearance6.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance6.BackColor2 = System.Drawing.Color.Silver;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAdvanced.HeaderAppearance = appearance6;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance7.Image = resources.GetObject("appearance7.Image");
            this._ultraExpandableAdvanced.HeaderCollapsedAppearance = appearance7;
            appearance8.Image = resources.GetObject("appearance8.Image");
            this._ultraExpandableAdvanced.HeaderExpandedAppearance = appearance8;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            // 
            // _ultraExpandableReferenceCorrectionSettings
            // 
            this._ultraExpandableReferenceCorrectionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableReferenceCorrectionSettings.Controls.Add(ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._ultraExpandableReferenceCorrectionSettings, "_ultraExpandableReferenceCorrectionSettings");
            this._ultraExpandableReferenceCorrectionSettings.Expanded = false;
            this._ultraExpandableReferenceCorrectionSettings.ExpandedSize = new System.Drawing.Size(356, 117);
            this._ultraExpandableReferenceCorrectionSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            appearance12.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance12.BackColor2 = System.Drawing.Color.Silver;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableReferenceCorrectionSettings.HeaderAppearance = appearance12;
            this._ultraExpandableReferenceCorrectionSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableReferenceCorrectionSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance13.Image = resources.GetObject("appearance13.Image");
            this._ultraExpandableReferenceCorrectionSettings.HeaderCollapsedAppearance = appearance13;
            appearance14.Image = resources.GetObject("appearance14.Image");
            this._ultraExpandableReferenceCorrectionSettings.HeaderExpandedAppearance = appearance14;
            this._ultraExpandableReferenceCorrectionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableReferenceCorrectionSettings.Name = "_ultraExpandableReferenceCorrectionSettings";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPanel
            // 
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._wavelengthSettingsUI);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelSamplingTimeUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboSamplingHz);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboTimeConstant);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelsamplingHzUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboSamplingTime);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboTimeConstantValue);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelTimeConstant);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelSampling);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelTimeConstantUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraOptionSetSampling);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _wavelengthSettingsUI
            // 
            resources.ApplyResources(this._wavelengthSettingsUI, "_wavelengthSettingsUI");
            this._wavelengthSettingsUI.Name = "_wavelengthSettingsUI";
            this._wavelengthSettingsUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.childUI_DirtyEvent);
            this._wavelengthSettingsUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // _3DimensionalChannelSettingsUI
            // 
            resources.ApplyResources(this._3DimensionalChannelSettingsUI, "_3DimensionalChannelSettingsUI");
            this._3DimensionalChannelSettingsUI.Name = "_3DimensionalChannelSettingsUI";
            this._3DimensionalChannelSettingsUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.childUI_DirtyEvent);
            this._3DimensionalChannelSettingsUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // _analogSettingsUI
            // 
            resources.ApplyResources(this._analogSettingsUI, "_analogSettingsUI");
            this._analogSettingsUI.Name = "_analogSettingsUI";
            this._analogSettingsUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.childUI_DirtyEvent);
            this._analogSettingsUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // _advancedUI
            // 
            this._advancedUI.IsShowUVVutFilter = true;
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.childUI_DirtyEvent);
            this._advancedUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // _referenceSettingUI
            // 
            resources.ApplyResources(this._referenceSettingUI, "_referenceSettingUI");
            this._referenceSettingUI.Name = "_referenceSettingUI";
            this._referenceSettingUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.childUI_DirtyEvent);
            this._referenceSettingUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // _dataAcquisitionUI
            // 
            resources.ApplyResources(this._dataAcquisitionUI, "_dataAcquisitionUI");
            this._dataAcquisitionUI.Name = "_dataAcquisitionUI";
            this._dataAcquisitionUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.childUI_DirtyEvent);
            this._dataAcquisitionUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.icon_detector;
            this.HeaderText = "SPD-BELRARO";
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandable3DAcquisition)).EndInit();
            this._ultraExpandable3DAcquisition.ResumeLayout(false);
            this._ultraExpandable3DAcquisition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAnalog)).EndInit();
            this._ultraExpandableAnalog.ResumeLayout(false);
            this._ultraExpandableAnalog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableReferenceCorrectionSettings)).EndInit();
            this._ultraExpandableReferenceCorrectionSettings.ResumeLayout(false);
            this._ultraExpandableReferenceCorrectionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
