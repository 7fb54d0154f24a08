/*
 * Edits an autosampler method: it maps a configuration XML and a method XML onto a set of child
 * settings controls, and reads the edited values back into XML. SetConfigSettings parses the
 * configuration and picks the model-specific control variants (the SIL20A or SIL30A versions). It
 * also passes model, injection type and loop volumes to the children, builds the time-program
 * commands and, if no method is held yet, loads a default method. SetMethodSettings parses a
 * method, falls back to the configuration embedded in it, and fills every panel through UpdateUI.
 * GetMethodSettings validates every panel, copies the values back into the shared MethodData,
 * embeds the configuration and serializes the result. _configData and _data are shared by almost
 * every member, and the model checks dereference _configData, so configuration has to be set
 * before most other calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using TimeProgramConstant = Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;
using DirtyEventHandler = Calvetix.UniversalControl.Types.DirtyEventHandler;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.Autosampler.Properties;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// オートサンプラUI
    /// </summary>
    public class MethodUI : MethodBaseUI, IUCUIMethodModifyState, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        #region fields
        /// <summary>
        /// Given to the time program control as its FormErrorBaseIndex in the constructor; several
        /// other child controls get 0 in InitializeComponent.
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 5000;

        /// <summary>
        /// Fills _resources in the constructor and, in SetConfigSettings, builds the time-program
        /// command list whose entries decide whether the time program area is shown.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// UI リソース
        /// </summary>
        private MethodUIResources _resources = new MethodUIResources();

        /// <summary>
        /// メソッド設定
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// メソッド設定
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// 読み取り専用フラグ
        /// </summary>
        private bool _isReadOnly;

        #endregion

        #region constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUI()
        {
            // Must run first: every following statement touches controls that InitializeComponent
            // creates or configures.
            InitializeComponent();

            // リサイズ対応
            this._ultraPanelMain.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);
            // Anchoring all four sides makes both panels stretch and shrink with this control
            // instead of keeping their designer size.
            this._ultraPanelAdvanced.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);

            // Default help topic; SetConfigSettings switches it to the 20AC topic for SIL20A and
            // SIL20AC models.
            this._helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Autosampler;

            // Each of these six group boxes gets its own CreatingTextUIElement as creation filter;
            // the pretreatment and time program groups get none.
            this._ultraExpandableSampleRackSettings.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableInjectionSettings.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableAcquisitionCycleOptimization.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableRinseSettings.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandablePurgeSettings.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableAutoPurge.CreationFilter = new CreatingTextUIElement();

            // The rinse control is handed direct references to the SIL30A-variant general,
            // advanced rinse and purge controls; the SIL20A variants are not wired here.
            this._rinseSettingsUI.GeneralSettings = this._generalSettingsUI;
            this._rinseSettingsUI.AdvancedRinseSettings = this._advancedRinseSettingsUI;
            this._rinseSettingsUI.PurgeSettings = this._purgeSettingsUI;

            // TimeProgramUI
            this._timeProgramUI.Procedure = new TimeProgramUIProcedure();
            // Marks the time program as belonging to the autosampler module, so its commands and
            // errors are attributed to this module.
            this._timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Autosampler;
            this._timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;

            // _resources is filled once here, before GetResourceInterface can hand it out or the
            // time program receives it in SetConfigSettings.
            _resourceProcedure.SetMethodUIResource(_resources);

            // The acquisition cycle optimization group appears only when the optional
            // pretreatment-optimization setting is on; the setting is read only once, at
            // construction.
            if (OptionalSettings.Settings.PretreatmentOptimizationEnabled == false)
            {
                _ultraExpandableAcquisitionCycleOptimization.Visible = false;
            }
            else
            {
                _ultraExpandableAcquisitionCycleOptimization.Visible = true;
            }

            // Puts the pretreatment group on top of its siblings in the main panel's z-order, so
            // its expanded area is drawn over the table layout and the checkbox.
            this._ultraExpandablePretreat.BringToFront();
        }

        #endregion

        #region methods
        /// <summary>
        /// コンフィグ設定
        /// </summary>
        /// <param name="xmlConfigSettings">コンフィグXML</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object objConfigData;
            // The result is accepted only if the parse succeeded and the object really is a
            // ConfigData; either failure is handled the same way below.
            bool isSuccessed = (XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out objConfigData));

            // コンフィグデータ取得
            // _configData is set only after the check, so a failed parse keeps the configuration
            // set earlier.
            if (!isSuccessed || objConfigData as ConfigData == null)
            {
                // Logs at error level and raises LogEntry with the same text for both the
                // localized and the English message.
                this.NotifyLogEntry("error configuration XML",
                    "error configuration XML");
                return;
            }
            this._configData = objConfigData as ConfigData;

            // The header shows the model name; the subtext shows the injection type, and it is
            // empty for SIL20A models (see GetInjectionTypeText).
            base.HeaderText = this._configData.ModelName;
            base.HeaderSubText = GetInjectionTypeText();

            // [UT006] ヘルプ切替え
            switch (this._configData.Model)
            {
                // Both SIL30 models use the default help topic; both SIL20 models use the 20AC
                // topic; any other model keeps whatever help ID was set before.
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL30ACMP: // 実デバイス周りは未考慮
                    this._helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Autosampler;
                    break;
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    this._helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Autosampler_20AC;
                    break;
                default:
                    break;
            }

            // Model SIL30AC
            this._advancedRinseSettingsUI.Model = _configData.Model;
            // Both advanced rinse variants receive the model and are validated, even though only
            // one of them is made visible below.
            this._advancedRinseSettingsUI_SIL20A.Model = _configData.Model;
            this._advancedRinseSettingsUI.ValidateData();
            this._advancedRinseSettingsUI_SIL20A.ValidateData();

            // Only one variant of the advanced rinse and purge controls is visible at a time. For
            // a model that is neither SIL20A nor SIL30A, visibility and the rinse pump option stay
            // as they were.
            if (IsSIL20A())
            {
                this._rinseSettingsUI.RinsePumpOption = this._configData.RinsePumpOption;
                this._advancedRinseSettingsUI.Visible = false;
                this._advancedRinseSettingsUI_SIL20A.Visible = true;
                this._purgeSettingsUI.Visible = false;
                this._purgeSettingsUI_SIL20A.Visible = true;
            }
            else if (IsSIL30A())
            {
                // SIL30A models always get the rinse pump option; the configured RinsePumpOption
                // is used only for SIL20A models.
                this._rinseSettingsUI.RinsePumpOption = true;
                this._advancedRinseSettingsUI.Visible = true;
                this._advancedRinseSettingsUI_SIL20A.Visible = false;
                this._purgeSettingsUI.Visible = true;
                this._purgeSettingsUI_SIL20A.Visible = false;
            }

            // モデルタイプのセット
            this._generalSettingsUI.Model = _configData.Model;
            // The model is pushed into each child that varies its layout or limits by model.
            this._rinseSettingsUI.Model = _configData.Model;
            this._injectionSettingsUI.Model = _configData.Model;
            this._sampleRackSettingsUI.Model = _configData.Model;

            // ACCMロボット化: 変数が残っているので処理は残す： GeneralSettingsUI,InjectionSettingsUI,SampleRackSettingsUI
            this._generalSettingsUI.RackChanger = _configData.UseRackChanger;
            // The rack changer flag from the configuration goes to three children; of these, the
            // sample rack control is marked as the one that acts on it.
            this._injectionSettingsUI.RackChanger = _configData.UseRackChanger;
            this._sampleRackSettingsUI.RackChanger = _configData.UseRackChanger;    // 実処理

            // [UT012]
            this._generalSettingsUI.InjectionType = _configData.InjectionType;
            // The injection type goes to four children; the SIL20A advanced rinse variant does not
            // receive it.
            this._rinseSettingsUI.InjectionType = _configData.InjectionType;
            this._injectionSettingsUI.InjectionType = _configData.InjectionType;
            this._advancedRinseSettingsUI.InjectionType = _configData.InjectionType;

            // Both configured volumes are cast to int before they reach the injection control.
            this._injectionSettingsUI.NeedleLoopVolume = (int)_configData.NeedleLoopVolume;
            this._injectionSettingsUI.LoopVolume = (int)_configData.ValveLoopVolume;    // [UT022]

            // Add Time Program command
            this._resourceProcedure.CreateCommandList(_configData);
            // If the resource procedure produced no time-program commands (null or zero entries),
            // the whole time program area is hidden. Otherwise the area is shown and its commands
            // are registered under the module type, port number and name.
            if ((_resourceProcedure.KeyValueTimeProgramCommand.Entries == null) || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                // RCとの型不一致により、何も設定されない場合はUIを隠す
                base.IsVisibleTimeProgram = false;
            }
            else
            {
                base.IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(_resourceProcedure.KeyValueModuleType.Value,
                    _resourceProcedure.KeyValueModulePortNo.Value,
                    _resourceProcedure.KeyValueModuleName.Value,
                    _resources);
            }

            // Pretreatment exists only for SIL30AC, not for SIL30ACMP. For SIL30AC, sample rack
            // changes are forwarded to the pretreatment panel through ChangeSampleRack.
            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                this._ultraExpandablePretreat.Visible = true;
                _sampleRackSettingsUI.ChangeSampleRack += ChangeSampleRack;
            }
            else
            {
                this._ultraExpandablePretreat.Visible = false;
                // Assigning null drops every handler attached to ChangeSampleRack, including one
                // added by an earlier SIL30AC configuration.
                _sampleRackSettingsUI.ChangeSampleRack = null;
            }

            // SIL30AとSIL20AでUIサイズが異なるため、パネル幅を再度リサイズする。
            ReSizeAdvancedPanel();

            // リンスタイミングをPretreatUIへセット
            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                // The pretreatment panel gets the full configuration so it can read values such as
                // rinse timing.
                this._pretreatUI.SetConfigurationData(_configData);
                // Any existing subscriptions, including those made in InitializeComponent, are
                // removed first, so the pretreatment panel raises each notification once per change.
                this._pretreatUI.DirtyEvent -= new CommonUI.DirtyEventHandler(UserControlUI_DirtyEvent);
                this._pretreatUI.AddErrorEvent -= this.AddErrorEvent;
                this._pretreatUI.DirtyEvent += new CommonUI.DirtyEventHandler(UserControlUI_DirtyEvent);
                this._pretreatUI.AddErrorEvent += this.AddErrorEvent;
                // The rinse, injection and advanced rinse controls get a reference to the
                // pretreatment panel so their changes can reach it.
                this._rinseSettingsUI.RefPretreatUI = _pretreatUI;
                this._injectionSettingsUI.RefPretreatUI = _pretreatUI;
                this._advancedRinseSettingsUI.RefPretratUI = _pretreatUI;
            }
            else
            {
                // For other models, the pretreatment panel's dirty and error notifications are no
                // longer relayed by this control.
                this._pretreatUI.DirtyEvent -= new CommonUI.DirtyEventHandler(UserControlUI_DirtyEvent);
                this._pretreatUI.AddErrorEvent -= this.AddErrorEvent;
                this._rinseSettingsUI.RefPretreatUI = null;
            }

            // The advanced rinse control also needs the display model name, not only the model
            // enum.
            this._advancedRinseSettingsUI.ModelName = _configData.ModelName;    // [UT017]

            // Sample Method情報をdataへ設定
            if (this._data == null)
            {
                // With no method loaded yet, a default method is generated from this same
                // configuration and loaded. Because _configData is already set, SetMethodSettings
                // does not call back into SetConfigSettings.
                try
                {
                    string result;
                    // SetDefaultMethodSetting fills result with method XML for the given
                    // configuration; any exception from it or from loading is rethrown as an
                    // argument exception.
                    SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out result);
                    this.SetMethodSettings(result);
                }
                catch (Exception ex)
                {
                    // ここで失敗したら継続できないので
                    throw ExceptionHelper.CreateArgumentException("error configuration XML",
                        ex, true);
                }
            }

            // Any empty stack needle stroke tables in the method are filled from the
            // configuration's tables.
            this.AddDefaultNeedleStrokeData(this._data, this._configData);

            // 明示的チェック
            if (IsSIL20A())
            {
                // When the general settings fail validation, the cooler temperature is reset to
                // MIN_COOLER_TEMPERATURE, the panel is refreshed, and validation runs again so the
                // shown errors match the corrected value.
                if (!this._generalSettingsUI.ValidateData())
                {
                    this._data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                    this.UpdateGeneralPanel();
                    this._generalSettingsUI.ValidateData();
                }
                if (!this._purgeSettingsUI_SIL20A.ValidateData())
                {
                    // For SIL20A only PurgeTime is reset; the SIL30A branch below resets all six
                    // purge times to INIT_PURGE_SETTINGS_TIME.
                    this._data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                    this.UpdatePurgeSettingsPanel();
                    this._purgeSettingsUI_SIL20A.ValidateData();
                }
            }
            else if (IsSIL30A())
            {
                // Same repair as for SIL20A, using the SIL30A purge control.
                if (!this._generalSettingsUI.ValidateData())
                {
                    this._data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                    this.UpdateGeneralPanel();
                    this._generalSettingsUI.ValidateData();
                }
                if (!this._purgeSettingsUI.ValidateData())
                {
                    // Every purge-time field is set to the same initial value before the panel is
                    // refreshed and revalidated.
                    this._data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                    this._data.PurgeSettigs.PurgeTimeML = MethodData.INIT_PURGE_SETTINGS_TIME;
                    this._data.PurgeSettigs.PurgeTimeR_One = MethodData.INIT_PURGE_SETTINGS_TIME;
                    this._data.PurgeSettigs.PurgeTimeR_Two = MethodData.INIT_PURGE_SETTINGS_TIME;
                    this._data.PurgeSettigs.PurgeTimeR_Zero = MethodData.INIT_PURGE_SETTINGS_TIME;
                    this._data.PurgeSettigs.PurgeTimeRP = MethodData.INIT_PURGE_SETTINGS_TIME;
                    this.UpdatePurgeSettingsPanel();
                    this._purgeSettingsUI.ValidateData();
                }
            }
        }

        /// <summary>
        /// NeedleStrokeDataのチェック
        /// </summary>
        /// <param name="needleStrokeTable">チェック対象のデータ</param>
        /// <returns>true:正常 false:異常</returns>
        private bool CheckNeedleStrokeData(NeedleStrokeStackData needleStrokeTable)
        {
            // A table counts as usable only if it exists and holds at least one row; null, a null
            // row list and zero rows all return false.
            if (needleStrokeTable == null)
            {
                return false;
            }

            if ((needleStrokeTable.NeedleStrokeData == null) ||
                (needleStrokeTable.NeedleStrokeData.Count == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ニードルストロークテーブルのデータが空のとき、初期データを作成しセットする
        /// </summary>
        /// <param name="data">メソッドデータ</param>
        /// <param name="configData">コンフィグデータ</param>
        private void AddDefaultNeedleStrokeData(MethodData data, ConfigData configData)
        {
            // Each of the four stack tables in _data is checked against the matching configuration
            // table; the rack table (NeedleStrokeTable) is not touched.
            this.CopyNeedleStrokeData(this._data.StackA_NeedleStrokeTable, configData.StackA_NeedleStrokeTable);
            this.CopyNeedleStrokeData(this._data.StackB_NeedleStrokeTable, configData.StackB_NeedleStrokeTable);
            this.CopyNeedleStrokeData(this._data.StackC_NeedleStrokeTable, configData.StackC_NeedleStrokeTable);
            this.CopyNeedleStrokeData(this._data.StackD_NeedleStrokeTable, configData.StackD_NeedleStrokeTable);
        }

        /// <summary>
        /// NeedleStrokeDataをコピーする
        /// </summary>
        /// <param name="currentData">メソッドデータ</param>
        /// <param name="defaultData">コンフィグデータ</param>
        private void CopyNeedleStrokeData(NeedleStrokeStackData currentData, NeedleStrokeStackData defaultData)
        {
            // Existing rows are never overwritten. Defaults are copied only when the method has a
            // table with no rows, and only when the configuration has rows to copy.
            if (currentData != null && (this.CheckNeedleStrokeData(currentData)) == false)
            {
                // Defaults are copied only if the configuration table has rows. Example: a method
                // table with zero rows and a configuration table with three rows ends up with
                // three rows; a null method table is skipped entirely.
                if ((this.CheckNeedleStrokeData(defaultData)))
                {
                    // 既存データを削除する
                    if (currentData.NeedleStrokeData == null)
                    {
                        // A null row list is created first, so the Clear and Add calls below have
                        // a list to work on.
                        currentData.NeedleStrokeData = new List<NeedleStrokeStackData.StackNeedleStroke>();
                    }
                    currentData.NeedleStrokeData.Clear();

                    NeedleStrokeStackData.StackNeedleStroke newData = null;
                    foreach (NeedleStrokeStackData.StackNeedleStroke data in defaultData.NeedleStrokeData)
                    {
                        // New row objects are created rather than sharing the configuration's
                        // rows, so later edits to the method table leave the configuration
                        // untouched.
                        newData = new NeedleStrokeStackData.StackNeedleStroke();
                        newData.RackCode = data.RackCode;
                        newData.NeedleStroke = data.NeedleStroke;
                        currentData.NeedleStrokeData.Add(newData);
                    }
                }
            }
        }

        /// <summary>
        /// 注入方式ごとのタイトル取得
        /// </summary>
        /// <returns></returns>
        private string GetInjectionTypeText()
        {
            // Stays empty for SIL20A models, and also for SIL30A models whose injection type is
            // neither Direct nor Loop.
            string strVal = string.Empty;

            // 注入形式の表示[UT010]
            if (!IsSIL20A())
            {
                switch (_configData.InjectionType)
                {
                    case ConfigData.EnumInjectionType.Direct:
                        strVal = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.InjectionType_Direct;
                        break;
                    case ConfigData.EnumInjectionType.Loop:
                        strVal = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.InjectionType_Loop;
                        break;
                }
            }
            else
            {
                // SIL20の場合はタイトルを非表示にする
                strVal = "";
            }

            return strVal;
        }
        /// <summary>
        /// メソッドの設定
        /// </summary>
        /// <param name="xmlMethodSettings">メソッドデータ</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // Unlike SetConfigSettings, _data is replaced before the check, so a failed parse
            // leaves _data null rather than keeping the earlier method.
            object objData;
            bool isSuccessed = (XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out objData));

            this._data = objData as MethodData;

            if (!isSuccessed || this._data == null)
            {
                // An invalid method is only logged; the panels keep their previous contents.
                this.NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized,
                    MethodBaseUI.InvalidMethodLogMessageEn);
                return;
            }
            // Skyラインタイム対応
            if (this._configData == null)
            {
                // Needed when the method is loaded before any configuration: GetMethodSettings
                // embeds the configuration in ConfigurationXml, so a saved method can rebuild the
                // UI by itself.
                if (string.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    // コンフィグデータからUIを生成できない場合はエラー
                    this.NotifyLogEntry("Configuration is not setting in method settings xml.",
                        "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }
                try
                {
                    // _data is already set here, so SetConfigSettings does not load a default
                    // method. A fatal exception from it clears _configData, so the check below
                    // reports it.
                    this.SetConfigSettings(this._data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    this._configData = null;
                }
            }

            // Also reached when SetConfigSettings could not parse the embedded XML, because it
            // returns without setting _configData.
            if (this._configData == null)
            {
                // コンフィグデータからUIを生成できない場合はエラー
                this.NotifyLogEntry(
                        "Configuration is not setting",
                        "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }
            else
            {
                // Empty needle stroke tables are filled before UpdateUI pushes all method values
                // into the panels.
                this.AddDefaultNeedleStrokeData(this._data, this._configData);
                this.UpdateUI();

                // 明示的チェック
                if (IsSIL20A())
                {
                    // Same repair of invalid cooler temperature and purge times as at the end of
                    // SetConfigSettings, now applied to the loaded method.
                    if (!this._generalSettingsUI.ValidateData())
                    {
                        this._data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                        this.UpdateGeneralPanel();
                        this._generalSettingsUI.ValidateData();
                    }
                    if (!this._purgeSettingsUI_SIL20A.ValidateData())
                    {
                        this._data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                        this.UpdatePurgeSettingsPanel();
                        this._purgeSettingsUI_SIL20A.ValidateData();
                    }
                }
                else if (IsSIL30A())
                {
                    if (!this._generalSettingsUI.ValidateData())
                    {
                        this._data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                        this.UpdateGeneralPanel();
                        this._generalSettingsUI.ValidateData();
                    }
                    if (!this._purgeSettingsUI.ValidateData())
                    {
                        // All six SIL30A purge times get the initial value before the panel is
                        // refreshed and revalidated.
                        this._data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                        this._data.PurgeSettigs.PurgeTimeML = MethodData.INIT_PURGE_SETTINGS_TIME;
                        this._data.PurgeSettigs.PurgeTimeR_One = MethodData.INIT_PURGE_SETTINGS_TIME;
                        this._data.PurgeSettigs.PurgeTimeR_Two = MethodData.INIT_PURGE_SETTINGS_TIME;
                        this._data.PurgeSettigs.PurgeTimeR_Zero = MethodData.INIT_PURGE_SETTINGS_TIME;
                        this._data.PurgeSettigs.PurgeTimeRP = MethodData.INIT_PURGE_SETTINGS_TIME;
                        this.UpdatePurgeSettingsPanel();
                        this._purgeSettingsUI.ValidateData();
                    }
                }
            }
        }

        /// <summary>
        /// メソッドの取得
        /// </summary>
        /// <param name="xmlMethodSettings">メソッドデータ</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Without a loaded method, a new empty MethodData is used, and the panels' values are
            // written into it.
            if (this._data == null)
            {
                this._data = new MethodData();
            }

            // No XML is produced if any panel fails validation. The validation also reads
            // _configData.Model, so configuration must already be set.
            if (!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }
            // The boolean result is not used; GetMethodData returns true on every path.
            this.GetMethodData();

            // The configuration is embedded so that SetMethodSettings can later restore the UI
            // from the method XML alone.
            this._data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), this._configData);

            xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodData), this._data);
        }

        /// <summary>
        /// 設定入力Checkメソッド
        /// </summary>
        public bool ValidateMethodSettings()
        {
            // Every check runs even after an earlier failure, so each panel gets the chance to
            // show its own errors in a single pass.
            bool isValid = true;

            // General設定入力Check
            if (!this._generalSettingsUI.ValidateData())
            {
                isValid = false;
            }

            // Rinse設定Check
            if (!this._rinseSettingsUI.ValidateData())
            {
                isValid = false;
            }

            // Sample Racl設定入力Check
            if (!this._sampleRackSettingsUI.ValidateData())
            {
                isValid = false;
            }

            // Injection設定入力Check
            if (!this._injectionSettingsUI.ValidateData())
            {
                isValid = false;
            }

            // Advanced
            if (IsSIL30A())
            {
                // Only the advanced rinse variant that matches the model is validated; a model
                // that is neither SIL30A nor SIL20A skips it.
                if (!this._advancedRinseSettingsUI.ValidateData())
                {
                    isValid = false;
                }
            }
            else if (IsSIL20A())
            {
                if (!this._advancedRinseSettingsUI_SIL20A.ValidateData())
                {
                    isValid = false;
                }
            }

            // AcquisitionCycleTimeOptimization設定入力Check
            if (!this._acquisitionCycleTimeOptimizationUI.ValidateData())
            {
                isValid = false;
            }

            // Purge設定入力Check
            if (IsSIL30A())
            {
                if (!this._purgeSettingsUI.ValidateData())
                {
                    isValid = false;
                }
            }
            else if (IsSIL20A())
            {
                if (!this._purgeSettingsUI_SIL20A.ValidateData())
                {
                    isValid = false;
                }
            }

            // TA前処理
            if (this._configData.Model == EnumSamplerType.SIL30AC && !this._pretreatUI.ValidateData())
            {
                isValid = false;
            }

            // AutoPurge
            if (!this._autoPurgeUI.ValidateData())
            {
                isValid = false;
            }

            // Timeプログラム
            if (!_timeProgramUI.ValidateData(true))
            {
                isValid = false;
            }

            return isValid;
        }

        #endregion

        #region IUCUIMethodModifyState メンバ

        /// <summary>
        /// ヘルプウィンドウ表示要求
        /// </summary>
        public void ShowHelp()
        {
            // Delegates to the base class dialog, which uses _helpID as set by the constructor or
            // SetConfigSettings.
            base.ShowHelpDialog();
        }

        /// <summary>
        /// タブ変更
        /// </summary>
        /// <param name="deviceType">DeviceType列挙型</param>
        /// <param name="data">同値のIRCData型. false = Setting画面. true = Rack画面.</param>
        public void ActivateTab(int deviceType, int data)
        {
            // なし
        }

        #region driver request
        /// <summary>ドライバーリクエスト</summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ドライバーリクエストを発生させる
        /// </summary>
        /// <param name="identifiers">識別子List</param>
        /// <param name="driverRequestList">ドライバーリクエストList</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Raised only when a handler is attached; handlers receive the request array by
            // reference.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }
        #endregion

        #region LogEntry
        /// <summary>IRC LogEntry handler</summary>
        public event LogEntryEventHandler LogEntry;
        #endregion

        #region UpdateExpectedTrace
        /// <summary>
        /// <B>IRC UpdateExpectedTrace EventHandler</B><br/>
        /// Expext波形の更新が必要なタイミングでInterceptハンドラで登録されているメソッドを実行する
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// UpdateExpectedTraceを発生させる
        /// </summary>
        /// <param name="traceNumber">波形番号</param>
        /// <param name="time">Timeデータ</param>
        /// <param name="data">Exdectデータ</param>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            // A handler that throws is logged as a warning and the exception goes no further, so
            // drawing an expected trace cannot break this control.
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    this.UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, ex.Message);
                }
            }
        }
        #endregion

        #endregion

        #region IUCUIMethodModifyStateEvents メンバ

        /// <summary>
        /// UI情報が変更されたかどうか
        /// </summary>
        /// <returns>UI情報の変更状況</returns>
        public bool IsDirty()
        {
            // The method is dirty if the checkbox differs from the stored UseAutosampler flag or
            // any child reports changes. Because of the ||, once one source is dirty the remaining
            // IsDirty getters are not read.
            bool isDirty = !(this._data.UseAutosampler == this._ultraCheckAutosampler.Checked);
            isDirty = isDirty || this._generalSettingsUI.IsDirty;
            isDirty = isDirty || this._rinseSettingsUI.IsDirty;
            isDirty = isDirty || this._sampleRackSettingsUI.IsDirty;
            isDirty = isDirty || this._injectionSettingsUI.IsDirty;
            if (IsSIL30A())
            {
                // Only the advanced rinse and purge variants matching the model count; the
                // pretreatment panel is always counted, even when it is hidden.
                isDirty = isDirty || this._advancedRinseSettingsUI.IsDirty;
                isDirty = isDirty || this._purgeSettingsUI.IsDirty;
            }
            else if (IsSIL20A())
            {
                isDirty = isDirty || this._advancedRinseSettingsUI_SIL20A.IsDirty;
                isDirty = isDirty || this._purgeSettingsUI_SIL20A.IsDirty;
            }
            isDirty = isDirty || this._acquisitionCycleTimeOptimizationUI.IsDirty;
            isDirty = isDirty || this._pretreatUI.IsDirty;
            isDirty = isDirty || this._autoPurgeUI.IsDirty;
            isDirty = isDirty || this._timeProgramUI.IsDirty;

            return isDirty;
        }

        /// <summary>
        /// 読み取り専用に設定
        /// </summary>
        /// <param name="readOnly">読み取り専用ならTrue</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Stored for _ultraCheckAutosampler_ValidateCheckState. Every child, including the
            // hidden model variants, gets the same mode.
            this._isReadOnly = readOnly;
            this._generalSettingsUI.SetReadOnlyMode(readOnly);
            this._rinseSettingsUI.SetReadOnlyMode(readOnly);
            this._sampleRackSettingsUI.SetReadOnlyMode(readOnly);
            this._injectionSettingsUI.SetReadOnlyMode(readOnly);
            this._advancedRinseSettingsUI.SetReadOnlyMode(readOnly);
            this._advancedRinseSettingsUI_SIL20A.SetReadOnlyMode(readOnly);
            this._purgeSettingsUI.SetReadOnlyMode(readOnly);
            this._purgeSettingsUI_SIL20A.SetReadOnlyMode(readOnly);
            this._acquisitionCycleTimeOptimizationUI.SetReadOnlyMode(readOnly);
            this._pretreatUI.SetReadOnlyMode(readOnly);
            this._timeProgramUI.SetReadOnlyMode(readOnly);
            this._autoPurgeUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// Dirtyイベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        #endregion

        #region IUCResourcesProvider メンバ

        /// <summary>
        /// リソース情報の取得(id指定)
        /// </summary>
        /// <param name="identifier">リソース情報の識別子</param>
        /// <param name="resources">識別子で指定したリソース情報</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the properties identifier returns resources; any other identifier returns null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
            }
            else
            {
                resources = null;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// UIの生成と全体の入力チェック
        /// </summary>
        private void UpdateUI()
        {
            // Panels are filled in this order, then the whole method is validated once. The
            // checkbox is set last; if its value changes, CheckedValueChanged enables or disables
            // the children and raises DirtyEvent.
            UpdateGeneralPanel();
            UpdateRinsePanel();
            UpdateSampleRackSettingsPanel();
            UpdateInjectionSettingsPanel();
            UpdateAdvancedRinseSettingsPanel();
            UpdateAcquisitionCycleTimeOptimizationPanel();
            UpdatePurgeSettingsPanel();
            UpdatePretreatPanel();
            UpdateAutoPurgePanel();
            UpdateTimeProgramPanel();
            ValidateMethodSettings();
            this._ultraCheckAutosampler.Checked = _data.UseAutosampler;
        }

        /// <summary>
        /// GENERALPanelを更新
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // A fresh data object is built from the method values, so the control works on its own
            // copy rather than on _data.
            GeneralSettingsUI.GeneralMethodData generalMethodData = new GeneralSettingsUI.GeneralMethodData();
            generalMethodData.SamplingSpeed = this._data.SamplingSpeed;
            generalMethodData.SampleDischargeSpeed = this._data.SampleDischargeSpeed;
            generalMethodData.TemperatrureSettings.CoolerTemperature = this._data.CoolerTemperature;
            generalMethodData.TemperatrureSettings.CoolerTemperature_IsUsed = this._data.CoolerTemperature_IsUsed;
            generalMethodData.TemperatrureSettings.RackL_UseTemperatureControl = this._data.RackL_UseTemperatureControl;
            generalMethodData.TemperatrureSettings.RackM_UseTemperatureControl = this._data.RackM_UseTemperatureControl;
            generalMethodData.TemperatrureSettings.RackR_UseTemperatureControl = this._data.RackR_UseTemperatureControl;
            _generalSettingsUI.UpdateUI(generalMethodData);
        }

        /// <summary>
        /// Rinse Settingsを更新する
        /// </summary>
        private void UpdateRinsePanel()
        {
            // ExternalRinse is copied field by field into a new object, so the rinse control does
            // not share _data's instance.
            RinseSettingsUI.RinseMethodData rinseMethodData = new RinseSettingsUI.RinseMethodData();
            rinseMethodData.RinseType = this._data.EnumRinse;
            rinseMethodData.RinsingPortSolution = this._data.RinsingPortSolutionType;
            rinseMethodData.ExternalRinse = new MethodData.ExternalRinseData();
            rinseMethodData.ExternalRinse.RinseMode = this._data.ExternalRinse.RinseMode;
            rinseMethodData.ExternalRinse.DipTime = this._data.ExternalRinse.DipTime;
            rinseMethodData.ExternalRinse.RinsePumpMethod = this._data.ExternalRinse.RinsePumpMethod;
            rinseMethodData.ExternalRinse.RinseTime = this._data.ExternalRinse.RinseTime;

            _rinseSettingsUI.UpdateUI(rinseMethodData);
        }

        /// <summary>
        /// 次ラックのUIを更新する
        /// </summary>
        private void UpdateSampleRackSettingsPanel()
        {
            // The sample rack control gets the injection settings (for the rack fields) and all
            // five needle stroke tables.
            _sampleRackSettingsUI.UpdateUI(this._data.InjectionSettings,
                this._data.NeedleStrokeTable,
                this._data.StackA_NeedleStrokeTable,
                this._data.StackB_NeedleStrokeTable,
                this._data.StackC_NeedleStrokeTable,
                this._data.StackD_NeedleStrokeTable);
        }

        /// <summary>
        /// 注入のUIを更新する
        /// </summary>
        private void UpdateInjectionSettingsPanel()
        {
            _injectionSettingsUI.UpdateUI(this._data.InjectionSettings);
        }


        /// <summary>
        /// 詳細設定を更新する
        /// </summary>
        private void UpdateAdvancedRinseSettingsPanel()
        {
            // Builds the data object for the visible variant; SIL30A also carries the measuring
            // line purge volume and the internal rinse values.
            if (IsSIL30A())
            {
                AdvancedRinseSettingsUI.AdvancedRinseSettingsData advancedRinseSettingsData = new AdvancedRinseSettingsUI.AdvancedRinseSettingsData();
                advancedRinseSettingsData.RinsingSpeed = this._data.RinsingSpeed;
                advancedRinseSettingsData.RinsingPortPurgeVolume = this._data.RinsingPortPurgeVolume;
                advancedRinseSettingsData.MeasuringLinePurgeVolume = this._data.MeasuringLinePurgeVolume;
                advancedRinseSettingsData.InternalRinse = this._data.InternalRinse;

                _advancedRinseSettingsUI.UpdateUI(advancedRinseSettingsData);
            }
            else if (IsSIL20A())
            {
                AdvancedRinseSettingsUI_SIL20A.AdvancedRinseSettingsData advancedRinseSettingsData
                    = new AdvancedRinseSettingsUI_SIL20A.AdvancedRinseSettingsData();
                advancedRinseSettingsData.RinsingSpeed = this._data.RinsingSpeed;
                advancedRinseSettingsData.RinsingPortPurgeVolume = this._data.RinsingPortPurgeVolume;
                this._advancedRinseSettingsUI_SIL20A.UpdateUI(advancedRinseSettingsData);
            }
        }

        /// <summary>
        /// 置換設定を更新
        /// </summary>
        private void UpdatePurgeSettingsPanel()
        {
            // SIL30A receives the whole PurgeSettigs object; SIL20A receives only the method's
            // top-level PurgeTime, wrapped in its own data type.
            if (IsSIL30A())
            {
                this._purgeSettingsUI.UpdateUI(this._data.PurgeSettigs);
            }
            else if (IsSIL20A())
            {
                PurgeSettingsUI_SIL20A.AutoPurgeData purgeSettingsData = new PurgeSettingsUI_SIL20A.AutoPurgeData();
                purgeSettingsData.PurgeTime = this._data.PurgeTime;
                this._purgeSettingsUI_SIL20A.UpdateUI(purgeSettingsData);
            }
        }

        /// <summary>
        /// 前処理パネルを更新
        /// </summary>
        private void UpdatePretreatPanel()
        {
            // Only SIL30AC has a pretreatment panel. Besides the pretreatment data, it receives
            // the rinse, loop injection and volume values it depends on, with the volumes cast to
            // int.
            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                this._pretreatUI.UpdateUI(_data.Pretreat);
                this._pretreatUI.SetRinseType(_data.EnumRinse);
                this._pretreatUI.SetRinsePumpMethod(_data.ExternalRinse.RinsePumpMethod);
                this._pretreatUI.SetRinsePMode(_data.ExternalRinse.RinseMode);
                this._pretreatUI.SetLoopInjectionType(_data.LoopInjectionType);
                this._pretreatUI.SetUseAirGapVolume(_data.UseAirGapVolume);
                this._pretreatUI.SetRinseVolume((int)_data.InternalRinse_RinseVolume);
                this._pretreatUI.SetMeasuringLinePurgeVolume((int)_data.MeasuringLinePurgeVolume);
            }
        }

        /// <summary>
        /// Copies the pretreatment overlap mode and time into the acquisition cycle control; unlike
        /// other panels, this runs for every model.
        /// </summary>
        private void UpdateAcquisitionCycleTimeOptimizationPanel()
        {
            AcquisitionCycleTimeOptimizationUI.AcquisitionCycleTimeData acquisitionCycleTimeData =
                new AcquisitionCycleTimeOptimizationUI.AcquisitionCycleTimeData();
            acquisitionCycleTimeData.PretreatmentOverlapMode = _data.PretreatmentOverlapMode;
            acquisitionCycleTimeData.PretreatmentOverlapTime = _data.PretreatmentOverlapTime;

            _acquisitionCycleTimeOptimizationUI.UpdateUI(acquisitionCycleTimeData);
        }

        /// <summary>
        /// Timeプログラムを更新
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            // Hands the method's time program to the time program control through its wrapper
            // type.
            TimeProgramUI.TimeProramUIData timeProramUIData = new TimeProgramUI.TimeProramUIData();
            timeProramUIData.TimeProgram = _data.TimeProgram;
            _timeProgramUI.UpdateUI(timeProramUIData);
        }

        /// <summary>
        /// AutoPurgeパネルを更新
        /// </summary>
        private void UpdateAutoPurgePanel()
        {
            // The method's ExecuteSamplerPurge flag becomes the control's PurgeSampler value.
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData = new AutoPurgeSettingsUI.AutoPurgeData();
            autoPurgeData.PurgeSampler = _data.ExecuteSamplerPurge;

            _autoPurgeUI.UpdateUI(autoPurgeData);
        }

        /// <summary>
        /// MethodDataからメソッド設定を取得
        /// </summary>
        private bool GetMethodData()
        {
            // When the autosampler is unchecked, only this flag is stored; every other method
            // value stays as it was last loaded or saved.
            this._data.UseAutosampler = _ultraCheckAutosampler.Checked;
            if (!this._data.UseAutosampler)
            {
                return true;
            }

            // Order matters here: the injection step replaces _data.InjectionSettings, and the
            // sample rack step then writes its rack fields into that new object. Rinse runs before
            // purge because the purge step reads the EnumRinse value stored by the rinse step.
            this.GetDataGeneralPanel();
            this.GetDataRinsePanel();
            this.GetDataInjectionPanel();
            this.GetDataSampleRackPanel();
            this.GetDataAdvancedRinseSettingsPanel();
            this.GetAcquisitionCycleTimeOptimizationPanel();
            this.GetDataPurgeSettingsPanel();
            this.GetDataPretreatPanel();
            this.GetDataAutoPurgePanel();
            this.GetDataTimeProgramPanel();

            return true;
        }

        /// <summary>
        /// generalPanelからデータを取得
        /// </summary>
        private bool GetDataGeneralPanel()
        {
            // A null result leaves _data unchanged and returns false; GetMethodData ignores the
            // return value.
            GeneralSettingsUI.GeneralMethodData generalMethodData = null;
            this._generalSettingsUI.GetData(out generalMethodData);

            if (generalMethodData == null)
            {
                return false;
            }

            this._data.SamplingSpeed = generalMethodData.SamplingSpeed;
            this._data.SampleDischargeSpeed = generalMethodData.SampleDischargeSpeed;
            this._data.CoolerTemperature_IsUsed = generalMethodData.TemperatrureSettings.CoolerTemperature_IsUsed;
            // モデルタイプにより、クーラーの使用可能不可が切り替わる[LCCR408]
            if (this._configData.Model == EnumSamplerType.SIL30ACMP)
            {
                this._data.CoolerTemperature = generalMethodData.TemperatrureSettings.CoolerTemperature;
            }
            else if (this._data.CoolerTemperature_IsUsed)
            {
                this._data.CoolerTemperature = generalMethodData.TemperatrureSettings.CoolerTemperature;
            }
            
            // ACCMロボット化対応
            this._data.RackL_UseTemperatureControl = generalMethodData.TemperatrureSettings.RackL_UseTemperatureControl;
            this._data.RackM_UseTemperatureControl = generalMethodData.TemperatrureSettings.RackM_UseTemperatureControl;
            this._data.RackR_UseTemperatureControl = generalMethodData.TemperatrureSettings.RackR_UseTemperatureControl;
            
            return true;
        }

        /// <summary>
        /// Rinse SettingsをMethodDataへセットする
        /// </summary>
        private void GetDataRinsePanel()
        {
            RinseSettingsUI.RinseMethodData rinseMethodData = null;
            this._rinseSettingsUI.GetData(out rinseMethodData);

            // The rinse type is always taken, but the rinsing port solution is updated only for
            // SIL30A models with InternalExternal rinse.
            this._data.EnumRinse = rinseMethodData.RinseType;

            if (IsSIL30A())
            {
                if (rinseMethodData.RinseType == EnumRinseType.InternalExternal)
                {
                    this._data.RinsingPortSolutionType = rinseMethodData.RinsingPortSolution;
                }
            }

            // The control's ExternalRinse object is stored directly; it is not copied.
            this._data.ExternalRinse = rinseMethodData.ExternalRinse;
        }

        /// <summary>
        /// 次ラック設定をMethodDataへセットする
        /// </summary>
        private void GetDataSampleRackPanel()
        {
            MethodData.InjectionSettingsData injectionSettingsData = null;
            NeedleStrokeRackData needleStrokeRackTable;
            NeedleStrokeStackData needleStrokeStackA;
            NeedleStrokeStackData needleStrokeStackB;
            NeedleStrokeStackData needleStrokeStackC;
            NeedleStrokeStackData needleStrokeStackD;

            // The rack selections and the five needle stroke tables all come back from the control
            // in a single call.
            this._sampleRackSettingsUI.GetData(out injectionSettingsData,
                out needleStrokeRackTable, out needleStrokeStackA, out needleStrokeStackB,
                out needleStrokeStackC, out needleStrokeStackD);

            // Only the rack-related fields are copied, into the InjectionSettings object that
            // GetDataInjectionPanel has just put in place.
            _data.InjectionSettings.CheckRackInAnalysis = injectionSettingsData.CheckRackInAnalysis;
            _data.InjectionSettings.SamplerRack = injectionSettingsData.SamplerRack;
            _data.InjectionSettings.ChangerStackA = injectionSettingsData.ChangerStackA;
            _data.InjectionSettings.ChangerStackB = injectionSettingsData.ChangerStackB;
            _data.InjectionSettings.ChangerStackC = injectionSettingsData.ChangerStackC;
            _data.InjectionSettings.ChangerStackD = injectionSettingsData.ChangerStackD;
            _data.InjectionSettings.RackPlateL = injectionSettingsData.RackPlateL;
            _data.InjectionSettings.RackPlateM = injectionSettingsData.RackPlateM;
            _data.InjectionSettings.RackPlateR = injectionSettingsData.RackPlateR;

            // The needle stroke tables are replaced by the control's objects.
            _data.NeedleStrokeTable = needleStrokeRackTable;
            _data.StackA_NeedleStrokeTable = needleStrokeStackA;
            _data.StackB_NeedleStrokeTable = needleStrokeStackB;
            _data.StackC_NeedleStrokeTable = needleStrokeStackC;
            _data.StackD_NeedleStrokeTable = needleStrokeStackD;
        }

        /// <summary>
        /// 注入 SettingsをMethodDataへセットする
        /// </summary>
        private void GetDataInjectionPanel()
        {
            MethodData.InjectionSettingsData injectionSettingsData = null;

            this._injectionSettingsUI.GetData(out injectionSettingsData);

            // With LoopInjectionType 0, the loop fill factor is taken from the method's own
            // LoopFillFactor instead of from the control.
            if (injectionSettingsData.LoopInjectionType == 0)
            {
                injectionSettingsData.LoopFillFactor = _data.LoopFillFactor;
            }

            _data.InjectionSettings = injectionSettingsData;
        }

        /// <summary>
        /// AdvancedRinseSettingsをMethodDataへセットする
        /// </summary>
        private void GetDataAdvancedRinseSettingsPanel()
        {
            // Reads back the same fields that UpdateAdvancedRinseSettingsPanel wrote for the
            // matching variant; other models change nothing.
            if (IsSIL30A())
            {
                AdvancedRinseSettingsUI.AdvancedRinseSettingsData advancedRinseSettingsData = null;
                this._advancedRinseSettingsUI.GetData(out advancedRinseSettingsData);

                this._data.RinsingSpeed = advancedRinseSettingsData.RinsingSpeed;
                this._data.RinsingPortPurgeVolume = advancedRinseSettingsData.RinsingPortPurgeVolume;
                this._data.MeasuringLinePurgeVolume = advancedRinseSettingsData.MeasuringLinePurgeVolume;
                this._data.InternalRinse = advancedRinseSettingsData.InternalRinse;
            }
            else if (IsSIL20A())
            {
                AdvancedRinseSettingsUI_SIL20A.AdvancedRinseSettingsData advancedRinseSettingsData = null;
                this._advancedRinseSettingsUI_SIL20A.GetData(out advancedRinseSettingsData);
                this._data.RinsingSpeed = advancedRinseSettingsData.RinsingSpeed;
                this._data.RinsingPortPurgeVolume = advancedRinseSettingsData.RinsingPortPurgeVolume;
            }
        }

        /// <summary>
        /// PurgeSettingsPanelからデータを取得
        /// </summary>
        private void GetDataPurgeSettingsPanel()
        {
            if (IsSIL30A())
            {
                MethodData.PurgeSettigsData purgeMethodData = null;
                this._purgeSettingsUI.GetData(out purgeMethodData);

                // ローターシール寿命
                if (this._data.EnumRinse != EnumRinseType.InternalExternal)
                {
                    this._data.PurgeSettigs.PurgeTimeML = purgeMethodData.PurgeTimeML; // R二方向切り替え用測定ライン
                    this._data.PurgeSettigs.PurgeTimeRP = purgeMethodData.PurgeTimeRP; // R二方向切り替え用以外
                }
                else
                {
                    this._data.PurgeSettigs.PurgeTimeR_Zero = purgeMethodData.PurgeTimeR_Zero;
                    this._data.PurgeSettigs.PurgeTimeR_One = purgeMethodData.PurgeTimeR_One;
                    this._data.PurgeSettigs.PurgeTimeR_Two = purgeMethodData.PurgeTimeR_Two;
                }
            }
            else if (IsSIL20A())
            {
                PurgeSettingsUI_SIL20A.AutoPurgeData purgeMethodData = null;
                this._purgeSettingsUI_SIL20A.GetData(out purgeMethodData);
                // SIL20A writes the top-level PurgeTime, the same value UpdatePurgeSettingsPanel
                // reads.
                this._data.PurgeTime = purgeMethodData.PurgeTime;
            }
        }

        /// <summary>
        /// PreetratePanelからデータを取得
        /// </summary>
        private void GetDataPretreatPanel()
        {
            // Only SIL30AC stores pretreatment values; other models keep the method's pretreatment
            // data as loaded.
            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                PretreatData pretreatData = this._data.Pretreat;
                // The out call replaces the initial value, so pretreatData holds only what the
                // control returns.
                this._pretreatUI.GetData(out pretreatData);
                // A null result keeps the stored pretreatment data unchanged.
                if (null == pretreatData)
                {
                    return;
                }

                // With no stored pretreatment, the control's object is taken whole; otherwise its
                // values are merged into the existing object.
                if (this._data.Pretreat == null)
                {
                    this._data.Pretreat = pretreatData;
                }
                else
                {
                    this._data.Pretreat.Mode = pretreatData.Mode;
                    // Dilution and reagent data are replaced only when the control supplies them;
                    // null keeps the stored parts.
                    if (pretreatData.DilutionData != null)
                    {
                        this._data.Pretreat.DilutionData = pretreatData.DilutionData;
                    }

                    if (pretreatData.ReagentData != null)
                    {
                        this._data.Pretreat.ReagentData = pretreatData.ReagentData;
                    }

                    if (pretreatData.ProgramData != null)
                    {
                        this._data.Pretreat.ProgramData.StartPage = pretreatData.ProgramData.StartPage;
                        this._data.Pretreat.ProgramData.EditPage = pretreatData.ProgramData.EditPage;
                        // The pages are always copied, but command and comment are copied only
                        // when non-empty, so an empty value from the control does not erase stored
                        // text.
                        if (!string.IsNullOrEmpty(pretreatData.ProgramData.Command))
                        {
                            this._data.Pretreat.ProgramData.Command = pretreatData.ProgramData.Command;
                        }
                        if (!string.IsNullOrEmpty(pretreatData.ProgramData.Comment))
                        {
                            this._data.Pretreat.ProgramData.Comment = pretreatData.ProgramData.Comment;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the overlap mode and time back from the acquisition cycle control; runs for every
        /// model.
        /// </summary>
        private void GetAcquisitionCycleTimeOptimizationPanel()
        {
            AcquisitionCycleTimeOptimizationUI.AcquisitionCycleTimeData acquisitionCycleTimeData = null;
            this._acquisitionCycleTimeOptimizationUI.GetData(out acquisitionCycleTimeData);

            _data.PretreatmentOverlapMode = acquisitionCycleTimeData.PretreatmentOverlapMode;
            _data.PretreatmentOverlapTime = acquisitionCycleTimeData.PretreatmentOverlapTime;
        }

        /// <summary>
        /// Timeプログラムをデータへセットする
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData timeProramUIData = null;
            // Reads the edited time program back from the control and replaces the method's time
            // program with it.
            _timeProgramUI.GetData(out timeProramUIData, true);
            _data.TimeProgram = timeProramUIData.TimeProgram;
        }

        /// <summary>
        /// AutoPurgeをデータへセットする
        /// </summary>
        private void GetDataAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData = null;
            _autoPurgeUI.GetData(out autoPurgeData);
            // Stores the control's PurgeSampler value as the method's ExecuteSamplerPurge flag.
            _data.ExecuteSamplerPurge = autoPurgeData.PurgeSampler;
        }

        /// <summary>
        /// サンプリング設定の有効・無効を切り替える
        /// </summary>
        private void _ultraCheckAutosampler_CheckedValueChanged(object sender, EventArgs e)
        {
            // Every settings child follows the checkbox. For purge, SIL20A toggles its own variant
            // and all other models toggle the SIL30A control.
            this._generalSettingsUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._rinseSettingsUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._sampleRackSettingsUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._injectionSettingsUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._advancedRinseSettingsUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._advancedRinseSettingsUI_SIL20A.Enabled = this._ultraCheckAutosampler.Checked;
            if (IsSIL20A())
            {
                this._purgeSettingsUI_SIL20A.Enabled = this._ultraCheckAutosampler.Checked;
            }
            else
            {
                this._purgeSettingsUI.Enabled = this._ultraCheckAutosampler.Checked;
            }
            this._autoPurgeUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._timeProgramUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._acquisitionCycleTimeOptimizationUI.Enabled = this._ultraCheckAutosampler.Checked;
            this._pretreatUI.Enabled = this._ultraCheckAutosampler.Checked;

            // Toggling the checkbox counts as an edit, so hosts are told through DirtyEvent.
            this.UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Advancedパネルの展開状態が変更された時の処理
        /// </summary>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Handles expand and collapse for the group boxes wired to it. On expand, a group is
            // sized to its child's height plus EXPANDABLE_HEADER_HEIGHT; for example, a 300-pixel
            // child gives a group of 300 plus the header height.
            UltraExpandableGroupBox expandableGroupBox = sender as UltraExpandableGroupBox;
            if (null != expandableGroupBox)
            {
                // Expanding or collapsing the time program changes the width left for the
                // pretreatment group, so that width is recomputed in both directions.
                if (sender == this._ultraExpandableTimeProgramUI)
                {
                    this._ultraPanelMain_SizeChanged(sender, e);
                }

                if (true == expandableGroupBox.Expanded)
                {
                    // Pretreatment width is recomputed only on expand; _ultraPanelMain_SizeChanged
                    // itself returns at once while the group is collapsed.
                    if (sender == this._ultraExpandablePretreat)
                    {
                        this._ultraPanelMain_SizeChanged(sender, e);
                    }

                    if (sender == this._ultraExpandableSampleRackSettings)
                    {
                        this._ultraExpandableSampleRackSettings.Height = this._sampleRackSettingsUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandableInjectionSettings)
                    {
                        this._ultraExpandableInjectionSettings.Height = this._injectionSettingsUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandableRinseSettings)
                    {
                        UserControl rinseUserControl = null;
                        switch (this._configData.Model)
                        {
                            // With an unknown model there is no rinse control to measure, so the
                            // height is left alone.
                            case EnumSamplerType.Unknown:
                                return;
                            case EnumSamplerType.SIL30AC:
                            case EnumSamplerType.SIL30ACMP:
                                rinseUserControl = this._advancedRinseSettingsUI;
                                break;
                            case EnumSamplerType.SIL20A:
                            case EnumSamplerType.SIL20AC:
                                rinseUserControl = this._advancedRinseSettingsUI_SIL20A;
                                break;
                        }
                        this._ultraExpandableRinseSettings.Height = rinseUserControl.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandablePurgeSettings)
                    {
                        UserControl purgeUserControl = null;
                        switch (this._configData.Model)
                        {
                            // Same model-based choice as for rinse, here for the purge control
                            // whose height sizes the group.
                            case EnumSamplerType.Unknown:
                                return;
                            case EnumSamplerType.SIL30AC:
                            case EnumSamplerType.SIL30ACMP:
                                purgeUserControl = this._purgeSettingsUI;
                                break;
                            case EnumSamplerType.SIL20A:
                            case EnumSamplerType.SIL20AC:
                                purgeUserControl = this._purgeSettingsUI_SIL20A;
                                break;
                        }
                        this._ultraExpandablePurgeSettings.Height = purgeUserControl.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandableAcquisitionCycleOptimization)
                    {
                        this._ultraExpandableAcquisitionCycleOptimization.Height = this._acquisitionCycleTimeOptimizationUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                    }
                }
            }
        }

        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // The error is tagged with the caption of the group box holding the control that
            // raised it. General and rinse settings match no branch and get no section name, then
            // every error is passed to AddErrorMessage.
            if (e.Parent == _sampleRackSettingsUI)
            {
                e.AddSectionName(_ultraExpandableSampleRackSettings.Text);
            }
            else if (e.Parent == _injectionSettingsUI)
            {
                e.AddSectionName(_ultraExpandableInjectionSettings.Text);
            }
            else if (e.Parent == _advancedRinseSettingsUI)
            {
                e.AddSectionName(_ultraExpandableRinseSettings.Text);
            }
            else if (e.Parent == _advancedRinseSettingsUI_SIL20A)
            {
                e.AddSectionName(_ultraExpandableRinseSettings.Text);
            }
            else if (e.Parent == _purgeSettingsUI)
            {
                e.AddSectionName(_ultraExpandablePurgeSettings.Text);
            }
            else if (e.Parent == _purgeSettingsUI_SIL20A)
            {
                e.AddSectionName(_ultraExpandablePurgeSettings.Text);
            }
            else if (e.Parent == _pretreatUI)
            {
                e.AddSectionName(_ultraExpandablePretreat.Text);
            }
            else if (e.Parent == _acquisitionCycleTimeOptimizationUI)
            {
                e.AddSectionName(_ultraExpandableAcquisitionCycleOptimization.Text);
            }
            else if (e.Parent == _autoPurgeUI)
            {
                e.AddSectionName(_ultraExpandableAutoPurge.Text);
            }

            AddErrorMessage(sender, e);
        }

        private void UserControlUI_DirtyEvent()
        {
            // Relays any child's dirty notification to this control's DirtyEvent, if a handler is
            // attached.
            if (null != DirtyEvent)
            {
                DirtyEvent();
            }
        }

        private void _ultraCheckAutosampler_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode, the proposed state is replaced by the current state, so clicking
            // the checkbox cannot change it.
            if (sender is UltraCheckEditor)
            {
                if (this._isReadOnly)
                {
                    e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
                }
            }
        }

        internal void ChangeSampleRack(bool specifyRack, NeedleStrokeRackData.EnumRackType sampleRackType,
                                       NeedleStrokeStackData.EnumPlateType plateA, NeedleStrokeStackData.EnumPlateType plateB, 
                                       NeedleStrokeStackData.EnumPlateType plateC, NeedleStrokeStackData.EnumPlateType plateD)
        {
            // Passes the sample rack and plate selection on to the pretreatment panel;
            // SetConfigSettings attaches this only for SIL30AC.
            this._pretreatUI.ChangeSampleRack(specifyRack, sampleRackType, plateA, plateB, plateC, plateD);
        }
        #endregion

        private void AdvancedUserInterface_SizeChanged(object sender, EventArgs e)
        {
            // The advanced rinse control can shrink to zero height, depending on the rinse
            // selection; its group is then hidden instead of showing an empty box.
            if (sender == _advancedRinseSettingsUI)
            {
                // Rinse／INTERNALは選択状態によって表示非表示が切り替わるので独自処理
                this._ultraExpandableRinseSettings.Visible = (_advancedRinseSettingsUI.Height != 0);
                // Heights follow the child only while the group is expanded, so a collapsed group
                // keeps its collapsed size.
                if (this._ultraExpandableRinseSettings.Expanded)
                {
                    this._ultraExpandableRinseSettings.Height = _advancedRinseSettingsUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == _sampleRackSettingsUI)
            {
                // The sample rack group tracks its control's height the same way while expanded.
                if (this._ultraExpandableSampleRackSettings.Expanded)
                {
                    this._ultraExpandableSampleRackSettings.Height = _sampleRackSettingsUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == _purgeSettingsUI)
            {
                // Only the SIL30A purge control is wired to this handler; the SIL20A variant does
                // not resize its group.
                if (this._ultraExpandablePurgeSettings.Expanded)
                {
                    this._ultraExpandablePurgeSettings.Height = _purgeSettingsUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
        }

        private void _ultraPanelMain_SizeChanged(object sender, EventArgs e)
        {
            // 前処理パネルが展開されているときは、メインパネルの幅に合わせて幅を設定する
            if (false == this._ultraExpandablePretreat.Expanded)
            {
                // A collapsed pretreatment group keeps its width.
                return;
            }

            if (this.IsVisibleTimeProgram)
            {
                // The expanded pretreatment group fills the main panel beside the time program;
                // for example, a main width of 1000 and a time program width of 300 give 700.
                this._ultraExpandablePretreat.Width =
                    this._ultraPanelMain.Width - this._ultraExpandableTimeProgramUI.Width;
            }
            else
            {
                this._ultraExpandablePretreat.Width = this._ultraPanelMain.Width;
            }
        }

        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English message always goes to the driver log at error level; hosts get both
            // messages through LogEntry, if a handler is attached.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            if (LogEntry != null)
            {
                LogEntry(localizedMessage, enMessage);
            }
        }

        private bool IsSIL30A()
        {
            // SIL30ACMP counts as SIL30A here, although only SIL30AC has a pretreatment panel.
            // Both helpers dereference _configData, so they need configuration set first.
            return _configData.Model == EnumSamplerType.SIL30ACMP ||
                _configData.Model == EnumSamplerType.SIL30AC;
        }

        private bool IsSIL20A()
        {
            // Both SIL20 models share the SIL20A control variants.
            return _configData.Model == EnumSamplerType.SIL20A ||
               _configData.Model == EnumSamplerType.SIL20AC;
        }

        private void MethodUI_Load(object sender, EventArgs e)
        {
            // The error bar is shown and the advanced panel is resized once the control is loaded,
            // which can happen before any configuration is set.
            base.VisibleErrorBar = true;

            ReSizeAdvancedPanel();
        }

        private void ReSizeAdvancedPanel()
        {
            bool isPretreatUiVisible = false;
            // With no configuration yet, or any model other than SIL30AC, the pretreatment group
            // is treated as hidden.
            if (_configData == null ||
                _configData.Model != EnumSamplerType.SIL30AC)
            {
                isPretreatUiVisible = false;
            }
            else
            {
                isPretreatUiVisible = true;
            }

            if (isPretreatUiVisible)
            {
                // The advanced panel stretches up to the left edge of the neighbouring group; for
                // example, an advanced panel at left 10 and pretreatment at left 330 gives a width
                // of 320.
                this._ultraPanelAdvanced.Width = (this._ultraExpandablePretreat.Left - this._ultraPanelAdvanced.Left);
            }
            else
            {
                this._ultraPanelAdvanced.Width = (this._ultraExpandableTimeProgramUI.Left - this._ultraPanelAdvanced.Left);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds designer components so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Master switch for the whole method; when unchecked, all settings are disabled and only
        /// UseAutosampler is saved.
        /// </summary>
        private UltraCheckEditor _ultraCheckAutosampler;
        private GeneralSettingsUI _generalSettingsUI;
        /// <summary>
        /// Lays out the general and rinse settings, which always appear in the main panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private RinseSettingsUI _rinseSettingsUI;
        private UltraExpandableGroupBox _ultraExpandableInjectionSettings;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxInjectionSettings;
        private UltraExpandableGroupBox _ultraExpandablePurgeSettings;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private UltraExpandableGroupBox _ultraExpandableRinseSettings;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private InjectionSettingsUI _injectionSettingsUI;
        private AdvancedRinseSettingsUI _advancedRinseSettingsUI;
        private PurgeSettingsUI _purgeSettingsUI;
        private UltraExpandableGroupBox _ultraExpandablePretreat;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPretreat;
        private PretreatUI _pretreatUI;
        private UltraExpandableGroupBox _ultraExpandableSampleRackSettings;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxSampleRackSettings;
        private SampleRackSettingsUI _sampleRackSettingsUI;
        private UltraExpandableGroupBox _ultraExpandableAcquisitionCycleOptimization;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxAcquisitionCycleTime;
        private AcquisitionCycleTimeOptimizationUI _acquisitionCycleTimeOptimizationUI;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxTimeProgram;
        private UltraExpandableGroupBox _ultraExpandableAutoPurge;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private AutoPurgeSettingsUI _autoPurgeUI;
        /// <summary>
        /// SIL20A variant; it shares the rinse group box with _advancedRinseSettingsUI, and
        /// visibility decides which one is shown.
        /// </summary>
        private AdvancedRinseSettingsUI_SIL20A _advancedRinseSettingsUI_SIL20A;
        /// <summary>
        /// SIL20A variant; it shares the purge group box with _purgeSettingsUI.
        /// </summary>
        private PurgeSettingsUI_SIL20A _purgeSettingsUI_SIL20A;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and wires each child's DirtyEvent and AddErrorEvent to this
        /// control's relays. Also hooks most group boxes to ExpandedStateChanged and three children
        /// to SizeChanged; the auto purge group has no expand handler. The main and advanced
        /// panels, the time program group and control, and the device icon are used here without
        /// being declared in this class, so they come from MethodBaseUI.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._ultraCheckAutosampler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._generalSettingsUI = new GeneralSettingsUI();
            this._rinseSettingsUI = new RinseSettingsUI();
            this._ultraExpandablePurgeSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._purgeSettingsUI = new PurgeSettingsUI();
            this._purgeSettingsUI_SIL20A = new PurgeSettingsUI_SIL20A();
            this._ultraExpandableRinseSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._advancedRinseSettingsUI = new AdvancedRinseSettingsUI();
            this._advancedRinseSettingsUI_SIL20A = new AdvancedRinseSettingsUI_SIL20A();
            this._ultraExpandableAcquisitionCycleOptimization = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxAcquisitionCycleTime = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._acquisitionCycleTimeOptimizationUI = new AcquisitionCycleTimeOptimizationUI();
            this._ultraExpandableInjectionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxInjectionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._injectionSettingsUI = new InjectionSettingsUI();
            this._ultraExpandableSampleRackSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxSampleRackSettings = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._sampleRackSettingsUI = new SampleRackSettingsUI();
            this._ultraExpandablePretreat = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxPretreat = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._pretreatUI = new PretreatUI();
            this._ultraExpandableGroupBoxTimeProgram = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._autoPurgeUI = new AutoPurgeSettingsUI();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePurgeSettings)).BeginInit();
            this._ultraExpandablePurgeSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRinseSettings)).BeginInit();
            this._ultraExpandableRinseSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAcquisitionCycleOptimization)).BeginInit();
            this._ultraExpandableAcquisitionCycleOptimization.SuspendLayout();
            this._ultraExpandableGroupBoxAcquisitionCycleTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableInjectionSettings)).BeginInit();
            this._ultraExpandableInjectionSettings.SuspendLayout();
            this._ultraExpandableGroupBoxInjectionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSampleRackSettings)).BeginInit();
            this._ultraExpandableSampleRackSettings.SuspendLayout();
            this._ultraExpandableGroupBoxSampleRackSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePretreat)).BeginInit();
            this._ultraExpandablePretreat.SuspendLayout();
            this._ultraExpandableGroupBoxPretreat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).BeginInit();
            this._ultraExpandableAutoPurge.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_autosampler;
            // 
            // _ultraPanelMain
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraExpandablePretreat);
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanel);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckAutosampler);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            this._ultraPanelMain.SizeChanged += new System.EventHandler(this._ultraPanelMain_SizeChanged);
            // 
            // _ultraPanelAdvanced
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAutoPurge);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandablePurgeSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableRinseSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAcquisitionCycleOptimization);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableInjectionSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableSampleRackSettings);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            this._ultraExpandableTimeProgramUI.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            // 
            // _ultraCheckAutosampler
            // 
            this._ultraCheckAutosampler.Checked = true;
            this._ultraCheckAutosampler.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckAutosampler, "_ultraCheckAutosampler");
            this._ultraCheckAutosampler.Name = "_ultraCheckAutosampler";
            this._ultraCheckAutosampler.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckAutosampler_ValidateCheckState);
            this._ultraCheckAutosampler.CheckedValueChanged += new System.EventHandler(this._ultraCheckAutosampler_CheckedValueChanged);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._generalSettingsUI, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._rinseSettingsUI, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _generalSettingsUI
            // 
            resources.ApplyResources(this._generalSettingsUI, "_generalSettingsUI");
            this._generalSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._generalSettingsUI.InjectionType = ConfigData.EnumInjectionType.Loop;
            this._generalSettingsUI.IsDirty = false;
            this._generalSettingsUI.Model = EnumSamplerType.SIL30ACMP;
            this._generalSettingsUI.Name = "_generalSettingsUI";
            this._generalSettingsUI.RackChanger = true;
            this._generalSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._generalSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _rinseSettingsUI
            // 
            this._rinseSettingsUI.AdvancedRinseSettings = null;
            resources.ApplyResources(this._rinseSettingsUI, "_rinseSettingsUI");
            this._rinseSettingsUI.GeneralSettings = null;
            this._rinseSettingsUI.InjectionType = ConfigData.EnumInjectionType.Direct;
            this._rinseSettingsUI.IsDirty = false;
            this._rinseSettingsUI.Model = EnumSamplerType.SIL30AC;
            this._rinseSettingsUI.Name = "_rinseSettingsUI";
            this._rinseSettingsUI.PurgeSettings = null;
            this._rinseSettingsUI.RefPretreatUI = null;
            this._rinseSettingsUI.RinsePumpOption = true;
            this._rinseSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._rinseSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandablePurgeSettings
            // 
            this._ultraExpandablePurgeSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandablePurgeSettings.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._ultraExpandablePurgeSettings, "_ultraExpandablePurgeSettings");
            this._ultraExpandablePurgeSettings.Expanded = false;
            this._ultraExpandablePurgeSettings.ExpandedSize = new System.Drawing.Size(315, 190);
            this._ultraExpandablePurgeSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance7.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance7.BackColor2 = System.Drawing.Color.Silver;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandablePurgeSettings.HeaderAppearance = appearance7;
            this._ultraExpandablePurgeSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandablePurgeSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance8.Image = resources.GetObject("appearance8.Image");
            this._ultraExpandablePurgeSettings.HeaderCollapsedAppearance = appearance8;
            appearance9.Image = resources.GetObject("appearance9.Image");
            this._ultraExpandablePurgeSettings.HeaderExpandedAppearance = appearance9;
            this._ultraExpandablePurgeSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandablePurgeSettings.Name = "_ultraExpandablePurgeSettings";
            this._ultraExpandablePurgeSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._purgeSettingsUI);
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._purgeSettingsUI_SIL20A);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _purgeSettingsUI
            // 
            resources.ApplyResources(this._purgeSettingsUI, "_purgeSettingsUI");
            this._purgeSettingsUI.IsDirty = false;
            this._purgeSettingsUI.Name = "_purgeSettingsUI";
            this._purgeSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._purgeSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            this._purgeSettingsUI.SizeChanged += new System.EventHandler(this.AdvancedUserInterface_SizeChanged);
            // 
            // _purgeSettingsUI_SIL20A
            // 
            this._purgeSettingsUI_SIL20A.FormErrorBaseIndex = 0;
            this._purgeSettingsUI_SIL20A.IsDirty = false;
            resources.ApplyResources(this._purgeSettingsUI_SIL20A, "_purgeSettingsUI_SIL20A");
            this._purgeSettingsUI_SIL20A.Model = EnumSamplerType.SIL20A;
            this._purgeSettingsUI_SIL20A.Name = "_purgeSettingsUI_SIL20A";
            this._purgeSettingsUI_SIL20A.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._purgeSettingsUI_SIL20A.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableRinseSettings
            // 
            this._ultraExpandableRinseSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableRinseSettings.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._ultraExpandableRinseSettings, "_ultraExpandableRinseSettings");
            this._ultraExpandableRinseSettings.Expanded = false;
            this._ultraExpandableRinseSettings.ExpandedSize = new System.Drawing.Size(315, 447);
            this._ultraExpandableRinseSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance10.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance10.BackColor2 = System.Drawing.Color.Silver;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableRinseSettings.HeaderAppearance = appearance10;
            this._ultraExpandableRinseSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableRinseSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance11.Image = resources.GetObject("appearance11.Image");
            this._ultraExpandableRinseSettings.HeaderCollapsedAppearance = appearance11;
            appearance12.Image = resources.GetObject("appearance12.Image");
            this._ultraExpandableRinseSettings.HeaderExpandedAppearance = appearance12;
            this._ultraExpandableRinseSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableRinseSettings.Name = "_ultraExpandableRinseSettings";
            this._ultraExpandableRinseSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._advancedRinseSettingsUI);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._advancedRinseSettingsUI_SIL20A);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _advancedRinseSettingsUI
            // 
            resources.ApplyResources(this._advancedRinseSettingsUI, "_advancedRinseSettingsUI");
            this._advancedRinseSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._advancedRinseSettingsUI.InjectionType = ConfigData.EnumInjectionType.Loop;
            this._advancedRinseSettingsUI.IsDirty = true;
            this._advancedRinseSettingsUI.Model = EnumSamplerType.SIL30AC;
            this._advancedRinseSettingsUI.Name = "_advancedRinseSettingsUI";
            this._advancedRinseSettingsUI.RefPretratUI = null;
            this._advancedRinseSettingsUI.RinseType = default(EnumRinseType);
            this._advancedRinseSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedRinseSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            this._advancedRinseSettingsUI.SizeChanged += new System.EventHandler(this.AdvancedUserInterface_SizeChanged);
            // 
            // _advancedRinseSettingsUI_SIL20A
            // 
            this._advancedRinseSettingsUI_SIL20A.FormErrorBaseIndex = 0;
            this._advancedRinseSettingsUI_SIL20A.IsDirty = false;
            resources.ApplyResources(this._advancedRinseSettingsUI_SIL20A, "_advancedRinseSettingsUI_SIL20A");
            this._advancedRinseSettingsUI_SIL20A.Model = EnumSamplerType.SIL20A;
            this._advancedRinseSettingsUI_SIL20A.Name = "_advancedRinseSettingsUI_SIL20A";
            this._advancedRinseSettingsUI_SIL20A.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedRinseSettingsUI_SIL20A.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableAcquisitionCycleOptimization
            // 
            this._ultraExpandableAcquisitionCycleOptimization.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAcquisitionCycleOptimization.Controls.Add(this._ultraExpandableGroupBoxAcquisitionCycleTime);
            resources.ApplyResources(this._ultraExpandableAcquisitionCycleOptimization, "_ultraExpandableAcquisitionCycleOptimization");
            this._ultraExpandableAcquisitionCycleOptimization.Expanded = false;
            this._ultraExpandableAcquisitionCycleOptimization.ExpandedSize = new System.Drawing.Size(315, 98);
            this._ultraExpandableAcquisitionCycleOptimization.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance13.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance13.BackColor2 = System.Drawing.Color.Silver;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderAppearance = appearance13;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance14.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_right;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderCollapsedAppearance = appearance14;
            appearance15.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_down;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderExpandedAppearance = appearance15;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAcquisitionCycleOptimization.Name = "_ultraExpandableAcquisitionCycleOptimization";
            this._ultraExpandableAcquisitionCycleOptimization.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxAcquisitionCycleTime
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxAcquisitionCycleTime, "_ultraExpandableGroupBoxAcquisitionCycleTime");
            this._ultraExpandableGroupBoxAcquisitionCycleTime.Controls.Add(this._acquisitionCycleTimeOptimizationUI);
            this._ultraExpandableGroupBoxAcquisitionCycleTime.Name = "_ultraExpandableGroupBoxAcquisitionCycleTime";
            // 
            // _acquisitionCycleTimeOptimizationUI
            // 
            resources.ApplyResources(this._acquisitionCycleTimeOptimizationUI, "_acquisitionCycleTimeOptimizationUI");
            this._acquisitionCycleTimeOptimizationUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._acquisitionCycleTimeOptimizationUI.IsDirty = false;
            this._acquisitionCycleTimeOptimizationUI.Name = "_acquisitionCycleTimeOptimizationUI";
            this._acquisitionCycleTimeOptimizationUI.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Off;
            this._acquisitionCycleTimeOptimizationUI.PretreatmentOverlapTime = 0D;
            this._acquisitionCycleTimeOptimizationUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._acquisitionCycleTimeOptimizationUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableInjectionSettings
            // 
            this._ultraExpandableInjectionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableInjectionSettings.Controls.Add(this._ultraExpandableGroupBoxInjectionSettings);
            resources.ApplyResources(this._ultraExpandableInjectionSettings, "_ultraExpandableInjectionSettings");
            this._ultraExpandableInjectionSettings.Expanded = false;
            this._ultraExpandableInjectionSettings.ExpandedSize = new System.Drawing.Size(315, 272);
            this._ultraExpandableInjectionSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance16.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance16.BackColor2 = System.Drawing.Color.Silver;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableInjectionSettings.HeaderAppearance = appearance16;
            this._ultraExpandableInjectionSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableInjectionSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance17.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_right;
            this._ultraExpandableInjectionSettings.HeaderCollapsedAppearance = appearance17;
            appearance18.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_down;
            this._ultraExpandableInjectionSettings.HeaderExpandedAppearance = appearance18;
            this._ultraExpandableInjectionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableInjectionSettings.Name = "_ultraExpandableInjectionSettings";
            this._ultraExpandableInjectionSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxInjectionSettings
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxInjectionSettings, "_ultraExpandableGroupBoxInjectionSettings");
            this._ultraExpandableGroupBoxInjectionSettings.Controls.Add(this._injectionSettingsUI);
            this._ultraExpandableGroupBoxInjectionSettings.Name = "_ultraExpandableGroupBoxInjectionSettings";
            // 
            // _injectionSettingsUI
            // 
            resources.ApplyResources(this._injectionSettingsUI, "_injectionSettingsUI");
            this._injectionSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._injectionSettingsUI.InjectionType = ConfigData.EnumInjectionType.Loop;
            this._injectionSettingsUI.IsDirty = true;
            this._injectionSettingsUI.LoopVolume = 0;
            this._injectionSettingsUI.Model = EnumSamplerType.SIL30AC;
            this._injectionSettingsUI.Name = "_injectionSettingsUI";
            this._injectionSettingsUI.NeedleLoopVolume = 0;
            this._injectionSettingsUI.RackChanger = false;
            this._injectionSettingsUI.RefPretreatUI = null;
            this._injectionSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._injectionSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableSampleRackSettings
            // 
            this._ultraExpandableSampleRackSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableSampleRackSettings.Controls.Add(this._ultraExpandableGroupBoxSampleRackSettings);
            resources.ApplyResources(this._ultraExpandableSampleRackSettings, "_ultraExpandableSampleRackSettings");
            this._ultraExpandableSampleRackSettings.Expanded = false;
            this._ultraExpandableSampleRackSettings.ExpandedSize = new System.Drawing.Size(315, 243);
            this._ultraExpandableSampleRackSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance19.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance19.BackColor2 = System.Drawing.Color.Silver;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableSampleRackSettings.HeaderAppearance = appearance19;
            this._ultraExpandableSampleRackSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableSampleRackSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance20.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_right;
            this._ultraExpandableSampleRackSettings.HeaderCollapsedAppearance = appearance20;
            appearance21.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_down;
            this._ultraExpandableSampleRackSettings.HeaderExpandedAppearance = appearance21;
            this._ultraExpandableSampleRackSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableSampleRackSettings.Name = "_ultraExpandableSampleRackSettings";
            this._ultraExpandableSampleRackSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxSampleRackSettings
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxSampleRackSettings, "_ultraExpandableGroupBoxSampleRackSettings");
            this._ultraExpandableGroupBoxSampleRackSettings.Controls.Add(this._sampleRackSettingsUI);
            this._ultraExpandableGroupBoxSampleRackSettings.Name = "_ultraExpandableGroupBoxSampleRackSettings";
            // 
            // _sampleRackSettingsUI
            // 
            resources.ApplyResources(this._sampleRackSettingsUI, "_sampleRackSettingsUI");
            this._sampleRackSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._sampleRackSettingsUI.IsDirty = true;
            this._sampleRackSettingsUI.Model = EnumSamplerType.SIL30AC;
            this._sampleRackSettingsUI.Name = "_sampleRackSettingsUI";
            this._sampleRackSettingsUI.RackChanger = false;
            this._sampleRackSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._sampleRackSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            this._sampleRackSettingsUI.SizeChanged += new System.EventHandler(this.AdvancedUserInterface_SizeChanged);
            // 
            // _ultraExpandablePretreat
            // 
            this._ultraExpandablePretreat.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandablePretreat.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Far;
            this._ultraExpandablePretreat.Controls.Add(this._ultraExpandableGroupBoxPretreat);
            resources.ApplyResources(this._ultraExpandablePretreat, "_ultraExpandablePretreat");
            this._ultraExpandablePretreat.Expanded = false;
            this._ultraExpandablePretreat.ExpandedSize = new System.Drawing.Size(655, 503);
            this._ultraExpandablePretreat.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance22.BackColor = System.Drawing.Color.Silver;
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this._ultraExpandablePretreat.HeaderAppearance = appearance22;
            this._ultraExpandablePretreat.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandablePretreat.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance23.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_right;
            this._ultraExpandablePretreat.HeaderCollapsedAppearance = appearance23;
            appearance24.Image = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_expand_left;
            this._ultraExpandablePretreat.HeaderExpandedAppearance = appearance24;
            this._ultraExpandablePretreat.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.LeftOnBorder;
            this._ultraExpandablePretreat.Name = "_ultraExpandablePretreat";
            this._ultraExpandablePretreat.WrapText = false;
            this._ultraExpandablePretreat.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxPretreat
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxPretreat, "_ultraExpandableGroupBoxPretreat");
            this._ultraExpandableGroupBoxPretreat.Controls.Add(this._pretreatUI);
            this._ultraExpandableGroupBoxPretreat.Name = "_ultraExpandableGroupBoxPretreat";
            // 
            // _pretreatUI
            // 
            this._pretreatUI.IsDirty = false;
            resources.ApplyResources(this._pretreatUI, "_pretreatUI");
            this._pretreatUI.Name = "_pretreatUI";
            this._pretreatUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._pretreatUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableGroupBoxTimeProgram
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxTimeProgram, "_ultraExpandableGroupBoxTimeProgram");
            this._ultraExpandableGroupBoxTimeProgram.Name = "_ultraExpandableGroupBoxTimeProgram";
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAutoPurge.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(315, 51);
            this._ultraExpandableAutoPurge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance4.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance4.BackColor2 = System.Drawing.Color.Silver;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAutoPurge.HeaderAppearance = appearance4;
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance5.Image = resources.GetObject("appearance5.Image");
            this._ultraExpandableAutoPurge.HeaderCollapsedAppearance = appearance5;
            appearance6.Image = resources.GetObject("appearance6.Image");
            this._ultraExpandableAutoPurge.HeaderExpandedAppearance = appearance6;
            this._ultraExpandableAutoPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAutoPurge.Name = "_ultraExpandableAutoPurge";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._autoPurgeUI);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _autoPurgeUI
            // 
            this._autoPurgeUI.FormErrorBaseIndex = 0;
            this._autoPurgeUI.IsDirty = false;
            resources.ApplyResources(this._autoPurgeUI, "_autoPurgeUI");
            this._autoPurgeUI.Name = "_autoPurgeUI";
            this._autoPurgeUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._autoPurgeUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.icon_autosampler;
            this.HeaderText = "SIL-30AC";
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this.Load += new System.EventHandler(this.MethodUI_Load);
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePurgeSettings)).EndInit();
            this._ultraExpandablePurgeSettings.ResumeLayout(false);
            this._ultraExpandablePurgeSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRinseSettings)).EndInit();
            this._ultraExpandableRinseSettings.ResumeLayout(false);
            this._ultraExpandableRinseSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAcquisitionCycleOptimization)).EndInit();
            this._ultraExpandableAcquisitionCycleOptimization.ResumeLayout(false);
            this._ultraExpandableAcquisitionCycleOptimization.PerformLayout();
            this._ultraExpandableGroupBoxAcquisitionCycleTime.ResumeLayout(false);
            this._ultraExpandableGroupBoxAcquisitionCycleTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableInjectionSettings)).EndInit();
            this._ultraExpandableInjectionSettings.ResumeLayout(false);
            this._ultraExpandableInjectionSettings.PerformLayout();
            this._ultraExpandableGroupBoxInjectionSettings.ResumeLayout(false);
            this._ultraExpandableGroupBoxInjectionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSampleRackSettings)).EndInit();
            this._ultraExpandableSampleRackSettings.ResumeLayout(false);
            this._ultraExpandableSampleRackSettings.PerformLayout();
            this._ultraExpandableGroupBoxSampleRackSettings.ResumeLayout(false);
            this._ultraExpandableGroupBoxSampleRackSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePretreat)).EndInit();
            this._ultraExpandablePretreat.ResumeLayout(false);
            this._ultraExpandablePretreat.PerformLayout();
            this._ultraExpandableGroupBoxPretreat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).EndInit();
            this._ultraExpandableAutoPurge.ResumeLayout(false);
            this._ultraExpandableAutoPurge.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
