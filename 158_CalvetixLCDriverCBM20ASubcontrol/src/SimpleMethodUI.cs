/*
 * Builds the method-editing panel for a subcontroller option box. It reads driver configuration
 * XML and method XML, shows valve positions, the degasser mode and the solenoid valve mode in
 * editors, and writes the edited values back out as method XML. Display and export both read
 * _configData, so SetConfigSettings must run first or the method XML must carry its own
 * configuration. Two XML layouts are handled: the plain OptionBoxVp classes and the B classes,
 * which are converted to and from ConfigData and MethodData so the rest of the code works on one
 * model. Valve positions are chosen through one shared popup container, whose Closed handler
 * copies the choice into the matching text box and marks the method dirty.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using Calvetix.LCDriver.LCBase;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.UniversalControl.Types;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.LCBaseUI.CommonEvent;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.LCDriver.Logger;
    /// <summary>
    /// SimpleMethodUI の概要の説明です。
    /// </summary>
    public class SimpleMethodUI : Calvetix.LCDriver.CBM20A.CommonUI.MethodBaseUI,
        Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase,
        Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBaseEvents,
        Calvetix.UniversalControl.IUCIFBase,
        Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodModifyState,
        Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodModifyStateEvents,
        Calvetix.UniversalControl.InterfaceAccess.IUCInterfaceAccessProvider,
        Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider
    {
        /// <summary>
        /// Item data values of the degasser combo box, stored as MethodData.DegassingUnitMode.
        /// GetDataDegassingUnitPanel unboxes the selected Value straight to int, so every item
        /// added to the combo must carry an int value.
        /// </summary>
        private static readonly int DEGASSING_UNIT_OFF = 0;
        private static readonly int DEGASSING_UNIT_PURGE = 1;
        private static readonly int DEGASSING_UNIT_OPERATE = 2;

        /// <summary>
        /// Vertical gap in pixels that PlaceValvePanel leaves between stacked panels.
        /// </summary>
        private static readonly int PADDING_PANEL = 4;

        #region デザイナで必要とされる変数

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Driver configuration for the connected unit. It stays null until SetConfigSettings
        /// succeeds, and SetMethodSettings uses that null state to decide whether to load the
        /// configuration embedded in the method XML.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Method values being edited. They are always held in the MethodData shape, even when the
        /// source XML used the B layout.
        /// </summary>
        private MethodData _data;
        /// <summary>
        /// Set by SetReadOnlyMode. Each valve editor button handler returns early while it is true,
        /// so no popup can change a value.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Set when any editor or popup reports a change. Cleared after a method is loaded and
        /// after UpdateUI redraws the panels.
        /// </summary>
        private bool _isDirty;

        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// One popup host shared by every valve editor button. Its PopupControl is replaced on each
        /// click, and the Closed handler works out which text box to fill from the popup's type.
        /// </summary>
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelDegassingUnit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDegassingUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboDegassingUnit;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSolenoidValve;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelValveUnitName;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelvalve;
        /// <summary>
        /// The position text boxes are read-only in the designer, so their text changes only
        /// through UpdateValvePanel or the popup Closed handler.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonA;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveA;

        /// <summary>
        /// Given _resources in the constructor, and handed the configuration by SetConfigSettings
        /// to build its command list.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// Resource object returned by GetResourceInterface for the properties identifier.
        /// </summary>
        private Calvetix.LCDriver.DataHelper.MethodUIResources _resources = new MethodUIResources();
        #endregion

        /// <summary>
        /// Replaces the designer's combo items with the three degasser modes keyed by the int
        /// constants, so the combo Value maps directly onto DegassingUnitMode. It then binds the
        /// resource procedure to _resources.
        /// </summary>
        public SimpleMethodUI()
        {
            //
            //コンストラクタ
            //
            InitializeComponent();
            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Wizard_Subcontroller;

            // ComboEditorの内容変更
            this._ultraComboDegassingUnit.Items.Clear();
            this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.DegassingUnit_Off);
            this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_PURGE, Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.DegassingUnit_Purge);
            this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OPERATE, Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.DegassingUnit_Operate);

            this._resourceProcedure.SetMethodUIResource(this._resources);
        }

        #region ILCDriverMethodModifyState メンバ

        /// <summary>
        /// ドライバ設定情報を設定する
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The root element name picks the XML layout before anything is deserialized. The
            // string is then encoded as UTF-16 bytes (Encoding.Unicode) to give the serializer a
            // stream.
            EnumSubControllerType type = CheckModelType(xmlConfigSettings);
            System.IO.MemoryStream memoryStreamConfigSettings;
            memoryStreamConfigSettings = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));
            System.Xml.Serialization.XmlSerializer serializer = null;

            // B configuration is read into its own class and converted into a ConfigData. Later
            // code therefore sees only ConfigData and checks Model to know the source layout.
            if (type == EnumSubControllerType.OptionBoxVpB)
            {
                serializer = ConfigDataB.Serializer;

                try
                {
                    ConfigDataB configDataB = new ConfigDataB();
                    configDataB = (ConfigDataB)serializer.Deserialize(memoryStreamConfigSettings);

                    _configData = new ConfigData();
                    _configData.SetConfigDataB(configDataB);

                }
                catch (System.InvalidOperationException exception)
                {
                    // A deserialization failure is logged and rethrown as an argument exception
                    // wrapping the cause. Because Deserialize runs before _configData is assigned,
                    // _configData keeps its earlier value in that case.
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", exception, true);
                }
            }
            else if (type == EnumSubControllerType.OptionBoxVp)
            {
                serializer = ConfigData.Serializer;

                try
                {
                    _configData = (ConfigData)serializer.Deserialize(memoryStreamConfigSettings);
                }
                catch (System.InvalidOperationException exception)
                {
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", exception, true);
                }
            }
            else
            {
                // Any layout other than B is read as a plain ConfigData, the same way as
                // OptionBoxVp.
                serializer = ConfigData.Serializer;

                try
                {
                    _configData = (ConfigData)serializer.Deserialize(memoryStreamConfigSettings);
                }
                catch (System.InvalidOperationException exception)
                {
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", exception, true);
                }
            }

            // The panel header shows the configured model name with an empty sub text.
            this.HeaderText = _configData.ModelName;
            this.HeaderSubText = "";

            // The B layout has no degasser or solenoid valve settings, so both panels are hidden.
            if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
            {
                this._ultraPanelDegassingUnit.Hide();
                this._ultraPanelSolenoidValve.Hide();
            }

            // This is a preliminary placement of the valve panel. UpdateUI recomputes all
            // positions through PlaceValvePanel once a method is loaded.
            if (_configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                // F21よりFCV18の位置が上にあるため
                this._ultraPanelvalve.Top = this._ultraPanelSolenoidValve.Top + this._ultraPanelSolenoidValve.Height + this._ultraPanelSolenoidValve.Margin.Bottom;
            }
            else
            {
                // For every model other than OptionBoxVp, the valve panel starts at the degasser
                // panel's top.
                this._ultraPanelvalve.Top = this._ultraPanelDegassingUnit.Top;
            }
           // Runs only after _configData has been set, so the command list reflects the
           // configuration just read.
           this._resourceProcedure.CreateCommandList(_configData);
       }


        /// <summary>
        /// メソッド条件を設定する
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // ここでconfig settingがない場合、Methodから確認して設定する。
            // CBM F21の場合はconfig settingがないデータで渡ってくることがある。
            EnumSubControllerType type = EnumSubControllerType.OptionBoxVp;

            // Without a prior configuration, the layout is judged from the method XML's root
            // element. Otherwise the configuration's Model decides, so the method XML is expected
            // to use the matching layout.
            if (this._configData == null)
            {
                type = CheckModelTypeInMethodXml(xmlMethodSettings);
            }
            else
            {
                type = this._configData.Model;
            }

            // Same UTF-16 stream conversion as in SetConfigSettings.
            System.IO.MemoryStream memoryStreamMethodSettings;
            memoryStreamMethodSettings = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlMethodSettings));

            // B method data is copied field by field into a MethodData. The embedded configuration
            // and the four valve positions carry over. The degasser mode becomes 0, the
            // DEGASSING_UNIT_OFF value, and the solenoid position gets the text for no solenoid
            // model.
            if (type == EnumSubControllerType.OptionBoxVpB)
            {
                System.Xml.Serialization.XmlSerializer serializer = MethodDataB.Serializer;

                try
                {
                    // BからAに変換
                    MethodDataB dataB = new MethodDataB();
                    dataB = (MethodDataB)serializer.Deserialize(memoryStreamMethodSettings);

                    _data = new MethodData();

                    _data.ConfigurationXml = dataB.ConfigurationXml;
                    _data.ValveA_Position = dataB.ValveA_Position;
                    _data.ValveB_Position = dataB.ValveB_Position;
                    _data.ValveC_Position = dataB.ValveC_Position;
                    _data.ValveD_Position = dataB.ValveD_Position;

                    _data.DegassingUnitMode = 0;
                    _data.SolenoidValve_Position = ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None);
                }
                catch (System.InvalidOperationException exception)
                {
                    // Invalid method XML is logged with the localized and English messages from
                    // MethodBaseUI, then rethrown as an argument exception.
                    NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
                    throw ExceptionHelper.CreateArgumentException(MethodBaseUI.InvalidMethodLogMessageLocalized, exception, true);
                }
            }
            else if (type == EnumSubControllerType.OptionBoxVp)
            {
                System.Xml.Serialization.XmlSerializer serializer = MethodData.Serializer;

                try
                {
                    _data = (MethodData)serializer.Deserialize(memoryStreamMethodSettings);
                }
                catch (System.InvalidOperationException exception)
                {
                    NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
                    throw ExceptionHelper.CreateArgumentException(MethodBaseUI.InvalidMethodLogMessageLocalized, exception, true);
                }
            }
            else
            {
                // A model other than the two option box types cannot be edited here and raises a
                // fatal exception.
                NotifyLogEntry("method (model type) is invalid", "method is invalid");
                throw ExceptionHelper.CreateUCFatalException("method is invalid", true);
            }

            // When no configuration was set, the one serialized into the method's ConfigurationXml
            // is loaded through SetConfigSettings. An empty value is fatal, because no panel could
            // be shown without it.
            if (this._configData == null)
            {
                if (string.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    // A UCFatalException from loading leaves _configData null, and the next check
                    // turns that into the fatal "Configuration is not setting" exception. Argument
                    // exceptions from malformed XML pass straight through to the caller.
                    SetConfigSettings(this._data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    this._configData = null;
                }
            }

            // The UI refresh needs both _data and _configData, since every panel update reads the
            // two together.
            if (this._configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }
            else
            {
                UpdateUI();

                this._isDirty = false;
            }

        }

        /// <summary>
        /// メソッド条件を取得する
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // A fresh MethodData is created when nothing was loaded, so a method can be exported
            // from the panel's current state alone. _configData must already be set, because the
            // export reads its Model.
            if (this._data == null)
            {
                this._data = new MethodData();
            }

            // A false result from ValidateMethodSettings aborts the export with a data exception
            // before any UI value is read.
            if (!this.ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            // UIからのデータ取得
            this.GetMethodData();

            // MethodData.ConfigurationXmlの設定
            if (this._configData.Model == EnumSubControllerType.OptionBoxVpB)
            {
                // For the B layout, the configuration is turned back into ConfigDataB before
                // serializing. The embedded ConfigurationXml then keeps the SubconBConfig root
                // that CheckModelType looks for on the next load.
                ConfigDataB dataB = null;
                _configData.GetConfigDataB(out dataB);
                this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigDataB.Serializer, dataB);
            }
            else
            {
                this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);
            }

            // A StringWriter reports UTF-16 as its encoding, so the written XML declaration says
            // utf-16. That matches the Encoding.Unicode bytes used when the text is read back.
            System.IO.StringWriter sw = new System.IO.StringWriter();

            // The B export carries only the embedded configuration and the four valve positions.
            // The degasser mode and solenoid position held in _data are not written.
            if (this._configData.Model == EnumSubControllerType.OptionBoxVpB)
            {
                MethodDataB methodDataB = new MethodDataB();
                methodDataB.ConfigurationXml = _data.ConfigurationXml;

                methodDataB.ValveA_Position = _data.ValveA_Position;
                methodDataB.ValveB_Position = _data.ValveB_Position;
                methodDataB.ValveC_Position = _data.ValveC_Position;
                methodDataB.ValveD_Position = _data.ValveD_Position;

                MethodDataB.Serializer.Serialize(sw, methodDataB);
            }
            else if (this._configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                // OptionBoxVp writes the whole MethodData, including the degasser mode and
                // solenoid position.
                MethodData.Serializer.Serialize(sw, this._data);
            }

            xmlMethodSettings = sw.ToString();

        }

        public bool ValidateMethodSettings()
        {
            return true;
        }

        /// <summary>
        /// Opens the help topic chosen by _helpID, which the constructor sets to the subcontroller
        /// method wizard entry.
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }


        /// <summary>
        /// destination device の type 番目のタブをアクティブにし、
        /// index 番目の（Channel 比べて1 index ずれた値）を選択状態にする。
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="data"></param>
        public void ActivateTab(int deviceType, int data)
        {

        }

        //driver request et.
        public event DriverRequestEventHandler DriverRequest = null;

        /// <summary>
        /// Raised by NotifyLogEntry with a localized and an English message, after the error has
        /// been written to the driver log.
        /// </summary>
        public event LogEntryEventHandler LogEntry = null;

        /// <summary>
        /// Raised through FireUpdateExpectedTrace, which logs and swallows any exception a
        /// subscriber throws.
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace = null;

        /// <summary>
        /// Passes the request array by reference, as the delegate signature requires. A subscriber
        /// may replace the array, but the replacement only changes this method's local parameter.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Exceptions thrown by a subscriber are logged at warning level instead of reaching the
        /// caller.
        /// </summary>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception exception)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, exception.Message);
                }
            }
        }
        #endregion

        #region IUCUIMethodModifyState メンバ

        /// <summary>
        /// Reports whether anything was changed since the last method load or UI refresh.
        /// </summary>
        public bool IsDirty()
        {
            return this._isDirty;
        }

        /// <summary>
        /// Stores the flag that blocks the valve popups and makes the degasser combo read-only. The
        /// valve text boxes are already read-only from the designer.
        /// </summary>
        public void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            _ultraComboDegassingUnit.ReadOnly = readOnly;
        }

        /// <summary>
        /// Raised from UserControlUI_DirtyEvent each time an edit or a closed popup marks the
        /// method dirty.
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent = null;
        #endregion

        #region IUCResourcesProvider メンバー

        /// <summary>
        /// Only the properties identifier returns a resource object; any other identifier yields
        /// null.
        /// </summary>
        public void GetResourceInterface(string identifier, out Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources)
        {
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
            }
            else
            {
                resources = null;
            }
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// UI更新する
        /// </summary>
        private void UpdateUI()
        {
            // An open popup is closed before the panels are refreshed. Its Closed handler writes
            // its value into a text box and raises the dirty flag, and the refresh and flag reset
            // below then override both.
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            // The three panel updates fill in names, values and enabled states from _data and
            // _configData. Positions are set afterwards by PlaceValvePanel.
            UpdateValvePanel();
            UpdateDegassingUnitPanel();
            UpdateSolenoidValvePanel();

            // パネルの位置を調整
            this.PlaceValvePanel();

            this.ValidateMethodSettings();
            this._isDirty = false;
        }

        /// <summary>
        ///　パネルの位置を調整する
        /// 　デガッサ、ソレノイドバルブの表示状態を反映してValveのパネルの表示位置を調整する。
        /// </summary>
        private void PlaceValvePanel()
        {
            // Panels are stacked downward from the degasser panel's top. Example: a configured
            // degasser with Top 10 and Height 50 gives 10+50+4 = 64. An installed solenoid panel
            // is moved to 64 and, at Height 40, pushes the valve panel to 64+40+4 = 108. With
            // neither, the valve panel takes the degasser panel's own top.
            int panelNextTop = _ultraPanelDegassingUnit.Top;

            // The degasser panel keeps its space when the unit is marked installed or when any
            // degasser configuration object is present.
            if (_configData.DegassingUnit_Installed || this._configData.DegassingUnitConfig != null )
            {
                panelNextTop = _ultraPanelDegassingUnit.Top + _ultraPanelDegassingUnit.Height + PADDING_PANEL;
            }

            // The solenoid panel is placed only when it is both installed and configured;
            // otherwise it is left out of the stack.
            if (_configData.SolenoidValve_Installed && this._configData.SolenoidValveConfig != null )
            {
                this._ultraPanelSolenoidValve.Top = panelNextTop;

                panelNextTop = _ultraPanelSolenoidValve.Top + _ultraPanelSolenoidValve.Height + PADDING_PANEL;
            }

            this._ultraPanelvalve.Top = panelNextTop;
        }

        /// <summary>
        /// Valveパネルに表示する文字列を設定する
        /// </summary>
        private void UpdateValvePanel()
        {
            // TwoPositionValveの表示設定
            this.SetValveText(this._ultraTextValveA, this._ultraTextValvePositonA, this._configData.ValveA_Installed, this._configData.ValveAConfig, this._data.ValveA_Position);
            // Each valve uses the SetValveText overload that matches the type of its configuration
            // object, so overload resolution picks the two-position or six-position name lookup.
            this.SetValveText(this._ultraTextValveB, this._ultraTextValvePositonB, this._configData.ValveB_Installed, this._configData.ValveBConfig, this._data.ValveB_Position);
            this.SetValveText(this._ultraTextValveC, this._ultraTextValvePositonC, this._configData.ValveC_Installed, this._configData.ValveCConfig, this._data.ValveC_Position);
            this.SetValveText(this._ultraTextValveD, this._ultraTextValvePositonD, this._configData.ValveD_Installed, this._configData.ValveDConfig, this._data.ValveD_Position);
        }

        /// <summary>
        /// DegassingUnitパネルに表示する文字列、設定状態を反映する
        /// </summary>
        private void UpdateDegassingUnitPanel()
        {
            // ExternalDegassingUnitの表示
            if (_configData.DegassingUnit_Installed &&
                _configData.DegassingUnit_Model != DegassingUnitData.EnumDegassingUnitType.None)
            {
                // With a real degasser model, the name comes from ConfigData and the combo shows
                // the stored mode. That mode must match one of the int item values added in the
                // constructor.
                this._ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(this._configData.DegassingUnit_Model);
                this._ultraComboDegassingUnit.Value = this._data.DegassingUnitMode;

            }
            else
            {
                // no installed
                this._ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.None);
                // Without a degasser, the combo is reduced to one blank OFF item and disabled, so
                // GetDataDegassingUnitPanel still reads 0.
                this._ultraComboDegassingUnit.Items.Clear();
                this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, " " );
                this._ultraComboDegassingUnit.Value = DEGASSING_UNIT_OFF;
                this._ultraComboDegassingUnit.Enabled = false;
            }
        }

        /// <summary>
        /// SolenoidValveパネルに表示する文字列、設定状態を反映する
        /// </summary>
        private void UpdateSolenoidValvePanel()
        {
            string valveName = string.Empty;
            string modeName = string.Empty;

            if (_configData.SolenoidValve_Installed && this._configData.SolenoidValveConfig != null &&
                this._configData.SolenoidValveConfig.Model != EnumSubconSolenoidValveModel.None)
            {
                // For FCV15AL, the stored XML text is converted to the form's display text.
                // GetDataSolenoidValvePanel applies the reverse conversion, so the two calls must
                // stay paired.
                valveName = ValveType.GetSubControllerSolenoidValveName(this._configData.SolenoidValveConfig.Model);
                if (this._configData.SolenoidValveConfig.Model == EnumSubconSolenoidValveModel.FCV15AL)
                {
                    modeName = Calvetix.LCDriver.CBM20A.CommonUI.FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText(this._data.SolenoidValve_Position);
                }
                else
                {
                    // Other solenoid models show and store the same text unchanged.
                    modeName = this._data.SolenoidValve_Position;
                }
            }
            else
            {
                // no installed
                valveName = ValveType.GetTwoPosValveName(Enum2posValveModel.None);
                modeName = string.Empty;
                // An absent or unconfigured solenoid valve shows the name ValveType gives for a
                // two-position None model, with an empty, disabled mode box.
                this._ultraTextValveMode.Enabled = false;
            }

            this._ultraLabelValveUnitName.Text = valveName;
            this._ultraTextValveMode.Text = modeName;
            // Visibility follows only the installed flag, independent of whether a model is
            // configured.
            this._ultraPanelSolenoidValve.Visible = _configData.SolenoidValve_Installed;
        }

        /// <summary>
        /// バルブスイッチの表示名・number textを表示状態に反映する
        /// </summary>
        /// <param name="ultraValveName"></param>
        /// <param name="ultraValvePosition"></param>
        /// <param name="isInstalled"></param>
        /// <param name="valveConfig"></param>
        /// <param name="position"></param>
        private void SetValveText(Infragistics.Win.UltraWinEditors.UltraTextEditor ultraValveName, Infragistics.Win.UltraWinEditors.UltraTextEditor ultraValvePosition, bool isInstalled, TwoPositionValveUnitData valveConfig, int position)
        {
            // For an installed valve with a real model, shows its name and its position as plain
            // digits; for example, position 2 shows as "2". Otherwise it shows the None name and
            // an empty, disabled position box.
            string valveName = string.Empty;
            string valuePosition = string.Empty;

            if (isInstalled &&
                valveConfig != null &&
                valveConfig.Model != Enum2posValveModel.None)
            {
                valveName = ValveType.GetTwoPosValveName(valveConfig.Model);
                valuePosition = string.Format("{0}", position);
            }
            else
            {
                // no installed
                valveName = ValveType.GetTwoPosValveName(Enum2posValveModel.None); ;
                valuePosition = string.Empty;
                ultraValvePosition.Enabled = false;
            }

            ultraValveName.Text = valveName;
            ultraValvePosition.Text = valuePosition;
        }

        /// <summary>
        /// バルブスイッチの表示名・number textを表示状態に反映する
        /// </summary>
        /// <param name="ultraValveName"></param>
        /// <param name="ultraValvePosition"></param>
        /// <param name="isInstalled"></param>
        /// <param name="valveConfig"></param>
        /// <param name="position"></param>
        private void SetValveText(Infragistics.Win.UltraWinEditors.UltraTextEditor ultraValveName, Infragistics.Win.UltraWinEditors.UltraTextEditor ultraValvePosition, bool isInstalled, SixPositionValveUnitData valveConfig, int position)
        {
            // Works like the two-position overload but uses six-position names. It also re-enables
            // the position box when the valve is present.
            string valveName = string.Empty;
            string valuePosition = string.Empty;

            if (isInstalled &&
                valveConfig != null &&
                valveConfig.Model != Enum6posValveModel.None)
            {
                valveName = ValveType.GetSixPosValveName(valveConfig.Model);
                valuePosition = string.Format("{0}", position);
                ultraValvePosition.Enabled = true;
            }
            else
            {
                // no installed
                valveName = ValveType.GetSixPosValveName(Enum6posValveModel.None); ;
                valuePosition = string.Empty;
                ultraValvePosition.Enabled = false;
            }

            ultraValveName.Text = valveName;
            ultraValvePosition.Text = valuePosition;
        }
        /// <summary>
        /// UIから_dataに更新
        /// </summary>
        private bool GetMethodData()
        {
            // Closing an open popup first lets its Closed handler put the chosen value into the
            // text box before the panels are read back.
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            this.GetDataValvePanel();
            this.GetDataDegassingUnitPanel();
            // The solenoid panel is read only for OptionBoxVp, since the B layout hides it and
            // never exports a solenoid position.
            if (_configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                this.GetDataSolenoidValvePanel();
            }

            return true;
        }

        /// <summary>
        /// Valvesパネル GUIから_dataに更新
        /// </summary>
        private void GetDataValvePanel()
        {
            // Empty or non-numeric text falls back to 0 for valves A and B and to 1 for C and D.
            // These are the same defaults the editor buttons use when seeding the popups.
            this._data.ValveA_Position = this.GetValvePosition(this._ultraTextValvePositonA, 0);
            this._data.ValveB_Position = this.GetValvePosition(this._ultraTextValvePositonB, 0);
            this._data.ValveC_Position = this.GetValvePosition(this._ultraTextValvePositonC, 1);
            this._data.ValveD_Position = this.GetValvePosition(this._ultraTextValvePositonD, 1);
        }

        /// <summary>
        ///  Degassingパネル　GUIから_dataに更新
        /// </summary>
        private void GetDataDegassingUnitPanel()
        {
            // The combo Value is unboxed to int, so it must hold one of the int item values set by
            // the constructor or by UpdateDegassingUnitPanel.
            this._data.DegassingUnitMode = (int)this._ultraComboDegassingUnit.Value;
        }

        /// <summary>
        /// SolenoidValveパネル　GUIから_dataに更新
        /// </summary>
        private void GetDataSolenoidValvePanel()
        {
            // FCV15AL mode text is converted from the display form back to the XML form; other
            // models store the text as shown. SolenoidValveConfig must be non-null here.
            if (this._configData.SolenoidValveConfig.Model == EnumSubconSolenoidValveModel.FCV15AL)
            {
                this._data.SolenoidValve_Position = Calvetix.LCDriver.CBM20A.CommonUI.FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(this._ultraTextValveMode.Text);
            }
            else
            {
                this._data.SolenoidValve_Position = this._ultraTextValveMode.Text;
            }
        }


        /// <summary>
        /// Closes any open popup and reports success.
        /// </summary>
        private bool ValidateData()
        {
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            return true;
        }
        #endregion

        #region ユーティリティ

        /// <summary>
        /// Parses the text with int.TryParse and returns the default when parsing fails. Example:
        /// "3" gives 3, while "" with a default of 1 gives 1.
        /// </summary>
        private int GetValvePosition(Infragistics.Win.UltraWinEditors.UltraTextEditor valveText, int defaultPosition = 0)
        {
            int position = 0;

            if (!int.TryParse( valveText.Text ,out position))
            {
                position = defaultPosition;
            }

            return position;
        }


        /// <summary>
        /// ErrorProviderにエラー情報を付加します
        /// </summary>
        /// <param name="sender">エラー情報が発生したControl</param>
        /// <param name="message">エラー情報</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show the message in their own ErrorText; other controls show it
            // through the form's ErrorProvider. In both cases the error is also forwarded to the
            // base error list, with the control's TabIndex as the sender ID.
            if (sender is Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
            e.SenderID = sender.TabIndex;
            e.Message = message;
            this.AddErrorEvent(sender, e);
        }

        /// <summary>
        /// TwoPositionValve用UI生成
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private IValvePopupControlContainer CreateValveUI(Enum2posValveModel model)
        {
            // Maps a two-position model to its popup: FCV12AH and FCV32AH share the FCV12 popup.
            // None and any other model give null, which makes the editor button do nothing.
            IValvePopupControlContainer valveUI = null;

            switch (model)
            {
                case Enum2posValveModel.None:
                    valveUI = null;
                    break;
                case Enum2posValveModel.FCV12AH:
                case Enum2posValveModel.FCV32AH:
                    valveUI = new Calvetix.LCDriver.CBM20A.CommonUI.FCV12_ValveSettingPopUpUI();
                    break;
                default:
                    valveUI = null;
                    break;
            }

            return valveUI;
        }

        /// <summary>
        /// SixPositionValve用UI生成
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private IValvePopupControlContainer CreateValveUI(Enum6posValveModel model)
        {
            // FCV13AL and FCV14AH share the FCV14 popup; None and any other model give null.
            IValvePopupControlContainer valveUI = null;

            switch (model)
            {
                case Enum6posValveModel.None:
                    valveUI = null;
                    break;
                case Enum6posValveModel.FCV13AL:
                case Enum6posValveModel.FCV14AH:
                    valveUI = new Calvetix.LCDriver.CBM20A.CommonUI.FCV14_ValveSettingPopUpUI();
                    break;
                default:
                    valveUI = null;
                    break;
            }

            return valveUI;
        }

        /// <summary>
        ///SolenoidValve用UI生成
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private ISolenoidValvePopupControlContainer CreateValveUI(EnumSubconSolenoidValveModel model)
        {
            // Each call creates a new popup instance. The two FCV10 variants share one popup type,
            // the two FCV11 variants share another, and FCV15AL has its own. None and unlisted
            // models give null.
            ISolenoidValvePopupControlContainer valveUI = null;

            switch (model)
            {
                case EnumSubconSolenoidValveModel.FCV10AL:
                    valveUI = new Calvetix.LCDriver.CBM20A.CommonUI.FCV10_ValveSettingPopUpUI();
                    break;
                case EnumSubconSolenoidValveModel.FCV10ALvp:
                    valveUI = new Calvetix.LCDriver.CBM20A.CommonUI.FCV10_ValveSettingPopUpUI();
                    break;
                case EnumSubconSolenoidValveModel.FCV11AL:
                    valveUI = new Calvetix.LCDriver.CBM20A.CommonUI.FCV11_ValveSettingPopUpUI();
                    break;
                case EnumSubconSolenoidValveModel.FCV11ALS:
                    valveUI = new Calvetix.LCDriver.CBM20A.CommonUI.FCV11_ValveSettingPopUpUI();
                    break;
                case EnumSubconSolenoidValveModel.FCV15AL:
                    valveUI = new Calvetix.LCDriver.CBM20A.CommonUI.FCV15_ValveSettingPopUpUI();
                    break;
                case EnumSubconSolenoidValveModel.None:
                    break;
                default:
                    break;
            }

            return valveUI;
        }

        /// <summary>
        ///
        /// F20ドライバのSolenoidValveモデルをF21ドライバのSolenoidモデルに変換して返す。
        /// EnumSubconSolenoidValveModel は0始まり、EnumSolenoidValveModelは１始まり
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private Calvetix.LCDriver.CommonData.EnumSolenoidValveModel ConvertValveType(EnumSubconSolenoidValveModel model)
        {
            // Matches models by name. A value not listed in the switch keeps the starting value,
            // FCV10AL.
            EnumSolenoidValveModel convertedValve = EnumSolenoidValveModel.FCV10AL;

            switch (model)
            {
                case EnumSubconSolenoidValveModel.None:
                    convertedValve = EnumSolenoidValveModel.None;
                    break;
                case EnumSubconSolenoidValveModel.FCV10AL:
                    convertedValve = EnumSolenoidValveModel.FCV10AL;
                    break;
                case EnumSubconSolenoidValveModel.FCV10ALvp:
                    convertedValve = EnumSolenoidValveModel.FCV10ALvp;
                    break;
                case EnumSubconSolenoidValveModel.FCV11AL:
                    convertedValve = EnumSolenoidValveModel.FCV11AL;
                    break;
                case EnumSubconSolenoidValveModel.FCV11ALS:
                    convertedValve = EnumSolenoidValveModel.FCV11ALS;
                    break;
                case EnumSubconSolenoidValveModel.FCV15AL:
                    convertedValve = EnumSolenoidValveModel.FCV15AL;
                    break;
            }

            return convertedValve;
        }

        /// <summary>
        /// ConfigSettingのXMLファイルからドライバ区分を判定して返す
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        /// <returns></returns>
        private EnumSubControllerType CheckModelType(string xmlConfigSettings)
        {
            // Loads the XML with XmlResolver set to null, so no external resources are fetched
            // while parsing.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;

            System.IO.MemoryStream memoryStreamConfigSettings;
            memoryStreamConfigSettings = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));

            document.Load(memoryStreamConfigSettings);

            // The node after the first child is taken as the root element, which relies on the
            // text starting with an XML declaration. A root named SubconBConfig means the B
            // layout; anything else means OptionBoxVp.
            EnumSubControllerType type = EnumSubControllerType.OptionBoxVp;

            // B or A
            if (document.FirstChild.NextSibling.Name == "SubconBConfig")
            {
                type = EnumSubControllerType.OptionBoxVpB;
            }

            return type;
        }

        /// <summary>
        ///　MethodのXMLファイルからドライバ区分を判定して返す
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        /// <returns></returns>
        private EnumSubControllerType CheckModelTypeInMethodXml(string xmlMethodSettings)
        {
            // Same check as CheckModelType, but against the method root name SubconBMethod. It is
            // used only when no configuration has been set yet.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;

            System.IO.MemoryStream memoryStreamConfigSettings;
            memoryStreamConfigSettings = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlMethodSettings));

            document.Load(memoryStreamConfigSettings);

            EnumSubControllerType type = EnumSubControllerType.OptionBoxVp;

            // B or A
            if (document.FirstChild.NextSibling.Name == "SubconBMethod")
            {
                type = EnumSubControllerType.OptionBoxVpB;
            }

            return type;
        }

        /// <summary>
        /// Forwards to the base class's AddErrorMessage.
        /// </summary>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            base.AddErrorMessage(sender, e);
        }
        // Methodに更新があった場合のイベントハンドラ
        private void UserControlUI_DirtyEvent()
        {
            // Every edit path ends here. The flag is set first, then DirtyEvent is raised if it
            // has subscribers.
            this._isDirty = true;

            if (DirtyEvent != null)
                DirtyEvent();
        }
        #endregion

        #region 画面
        /// <summary>
        /// 画面のComboの値が変更されたときのイベントハンドラ。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCombo_ValueChanged(object sender, System.EventArgs e)
        {
            // Wired to the degasser combo's ValueChanged event in InitializeComponent.
            this.UserControlUI_DirtyEvent();
        }

        private void Numeric_valueChanged(object sender, System.EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// When a numeric editor loses focus, checks its value against MethodData's syringe speed
        /// limits. Other senders are ignored.
        /// </summary>
        private void Numeric_Leave(object sender, System.EventArgs e)
        {
            CalvetixNumericEditor numericEdit = sender as CalvetixNumericEditor;
            if (numericEdit != null)
            {
                this.ValidateNumeric(numericEdit, MethodData.MIN_SYRINGE_SPEED, MethodData.MAX_SYRINGE_SPEED);
            }
        }

        /// <summary>
        /// Runs whenever the shared popup closes. A two-position popup's value goes to A or C when
        /// IsValveL is true, and to B or D otherwise, depending on whether it is an FCV12 or FCV14
        /// popup. A solenoid popup's text goes to the mode box. Either way the method is marked
        /// dirty, even if the value did not change.
        /// </summary>
        private void _ultraPopupControlContainer_Closed(object sender, System.EventArgs e)
        {
            IValvePopupControlContainer twoPosValveUI = this._ultraPopupControlContainer.PopupControl as IValvePopupControlContainer;
            if (twoPosValveUI != null)
            {
                this.UserControlUI_DirtyEvent();

                int value = twoPosValveUI.GetData();
                if (twoPosValveUI is Calvetix.LCDriver.CBM20A.CommonUI.FCV12_ValveSettingPopUpUI)
                {
                    if (twoPosValveUI.IsValveL)
                    {
                        _ultraTextValvePositonA.Text = value.ToString();
                    }
                    else
                    {
                        _ultraTextValvePositonB.Text = value.ToString();
                    }
                }
                else if (twoPosValveUI is Calvetix.LCDriver.CBM20A.CommonUI.FCV14_ValveSettingPopUpUI)
                {
                    if (twoPosValveUI.IsValveL)
                    {
                        _ultraTextValvePositonC.Text = value.ToString();
                    }
                    else
                    {
                        _ultraTextValvePositonD.Text = value.ToString();
                    }
                }
           }

            ISolenoidValvePopupControlContainer solenoidValveUI = this._ultraPopupControlContainer.PopupControl as ISolenoidValvePopupControlContainer;
            if (solenoidValveUI != null)
            {
                this.UserControlUI_DirtyEvent();

                string value = solenoidValveUI.GetData();
                _ultraTextValveMode.Text = value;
            }
        }

        /// <summary>
        /// Moves focus into the popup when it opens, unless focus is already inside it.
        /// </summary>
        private void _ultraPopupControlContainer_Opened(object sender, System.EventArgs e)
        {
            Infragistics.Win.Misc.UltraPopupControlContainer container = sender as Infragistics.Win.Misc.UltraPopupControlContainer;

            // PopUpControlにFocusを合わせます
            if (container != null)
                if (!container.PopupControl.ContainsFocus)
                    container.PopupControl.Focus();
        }

        /// <summary>
        /// Does nothing in read-only mode, or when valve A is not installed or not configured.
        /// Otherwise it builds a fresh popup for the model and marks it as the L side, so the
        /// Closed handler writes back to A. It seeds the popup with A's current position (default
        /// 0) and shows it.
        /// </summary>
        private void _ultraTextValvePositonA_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (this._isReadOnly)
            {
                return;
            }

            if (this._configData.ValveA_Installed &&
                this._configData.ValveAConfig != null)
            {
                IValvePopupControlContainer twoPosValveUI = CreateValveUI(_configData.ValveAConfig.Model);

                if (twoPosValveUI != null && twoPosValveUI is System.Windows.Forms.Control)
                {
                    twoPosValveUI.IsValveL = true;
                    twoPosValveUI.UpdateUI(this.GetValvePosition(this._ultraTextValvePositonA));
                    this._ultraPopupControlContainer.PopupControl = (System.Windows.Forms.Control)twoPosValveUI;

                    this._ultraPopupControlContainer.Show();
                }
            }
        }

        /// <summary>
        /// Same as valve A, but with IsValveL false so the chosen value returns to B.
        /// </summary>
        private void _ultraTextValvePositonB_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (this._isReadOnly)
            {
                return;
            }

            if (this._configData.ValveB_Installed &&
                this._configData.ValveBConfig != null)
            {
                IValvePopupControlContainer twoPosValveUI = CreateValveUI(_configData.ValveBConfig.Model);

                if (twoPosValveUI != null && twoPosValveUI is System.Windows.Forms.Control)
                {
                    twoPosValveUI.IsValveL = false;
                    twoPosValveUI.UpdateUI(this.GetValvePosition(this._ultraTextValvePositonB));
                    this._ultraPopupControlContainer.PopupControl = (System.Windows.Forms.Control)twoPosValveUI;

                    this._ultraPopupControlContainer.Show();
                }
            }
        }

        /// <summary>
        /// Valve C uses the L side, and a default position of 1 when its text is not a number.
        /// </summary>
        private void _ultraTextValvePositonC_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (this._isReadOnly)
            {
                return;
            }

            if (this._configData.ValveC_Installed &&
                this._configData.ValveCConfig != null)
            {
                IValvePopupControlContainer twoPosValveUI = CreateValveUI(_configData.ValveCConfig.Model);

                if (twoPosValveUI != null && twoPosValveUI is System.Windows.Forms.Control)
                {
                    twoPosValveUI.IsValveL = true;
                    twoPosValveUI.UpdateUI(this.GetValvePosition(this._ultraTextValvePositonC, 1));
                    this._ultraPopupControlContainer.PopupControl = (System.Windows.Forms.Control)twoPosValveUI;

                    this._ultraPopupControlContainer.Show();
                }
            }
        }

        /// <summary>
        /// Valve D uses IsValveL false and a default position of 1.
        /// </summary>
        private void _ultraTextValvePositonD_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (this._isReadOnly)
            {
                return;
            }

            if (this._configData.ValveD_Installed &&
                this._configData.ValveDConfig != null)
            {
                IValvePopupControlContainer twoPosValveUI = CreateValveUI(_configData.ValveDConfig.Model);

                if (twoPosValveUI != null && twoPosValveUI is System.Windows.Forms.Control)
                {
                    twoPosValveUI.IsValveL = false;
                    twoPosValveUI.UpdateUI(this.GetValvePosition(this._ultraTextValvePositonD, 1));
                    this._ultraPopupControlContainer.PopupControl = (System.Windows.Forms.Control)twoPosValveUI;

                    this._ultraPopupControlContainer.Show();
                }
            }
        }

        /// <summary>
        /// Sets the popup's valve type through ConvertValveType, then seeds the popup with the mode
        /// box's current display text.
        /// </summary>
        private void _ultraTextValveMode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (this._isReadOnly)
            {
                return;
            }

            if (this._configData.SolenoidValve_Installed &&
                this._configData.SolenoidValveConfig != null)
            {
                ISolenoidValvePopupControlContainer solenoidValveUI = CreateValveUI(_configData.SolenoidValveConfig.Model);

                if (solenoidValveUI != null && solenoidValveUI is System.Windows.Forms.Control)
                {
                    solenoidValveUI.ValveType = ConvertValveType(_configData.SolenoidValveConfig.Model);
                    solenoidValveUI.UpdateUI(this._ultraTextValveMode.Text);

                    this._ultraPopupControlContainer.PopupControl = (System.Windows.Forms.Control)solenoidValveUI;
                    this._ultraPopupControlContainer.Show();
                }
            }
        }
        #endregion

        #region ドライバログ出力
        /// <summary>
        /// The English message always goes to the driver log at error level. LogEntry is raised
        /// with both messages only when it has subscribers.
        /// </summary>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            if (this.LogEntry == null)
            {
                return;
            }

            this.LogEntry(localizedMessage, enMessage);
        }
        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, which owns the ErrorProvider and the
            // popup container, then lets the base class dispose the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSyringeUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoodValve;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveD;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveC;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveB;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveA;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValve;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton DropDownListButton = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton DropDownListButton2 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton DropDownListButton3 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton DropDownListButton4 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton DropDownListButton5 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraPanelDegassingUnit = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraComboDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelSolenoidValve = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextValveMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelValveUnitName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelvalve = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextValvePositonD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelSyringeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoodValve = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveD = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveC = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveB = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveA = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValve = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelDegassingUnit.ClientArea.SuspendLayout();
            this._ultraPanelDegassingUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).BeginInit();
            this._ultraPanelSolenoidValve.ClientArea.SuspendLayout();
            this._ultraPanelSolenoidValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).BeginInit();
            this._ultraPanelvalve.ClientArea.SuspendLayout();
            this._ultraPanelvalve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveA)).BeginInit();
            this.SuspendLayout();
            //
            // _ultraPictureDeviceIcon
            //
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.icon_subcon;
            //
            // _ultraPanelMain.ClientArea
            //
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelDegassingUnit);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelSolenoidValve);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelvalve);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            this._ultraExpandableTimeProgramUI.Expanded = false;
            this._ultraExpandableTimeProgramUI.ExpandedSize = new System.Drawing.Size(676, 503);
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            _ultraLabelSyringeUnit.Appearance = appearance2;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(_ultraLabelSyringeUnit, "_ultraLabelSyringeUnit");
            _ultraLabelSyringeUnit.Name = "_ultraLabelSyringeUnit";
            _ultraLabelSolenoodValve.Appearance = appearance5;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(_ultraLabelSolenoodValve, "_ultraLabelSolenoodValve");
            _ultraLabelSolenoodValve.Name = "_ultraLabelSolenoodValve";
            _ultraLabelValveD.Appearance = appearance7;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(_ultraLabelValveD, "_ultraLabelValveD");
            _ultraLabelValveD.Name = "_ultraLabelValveD";
            _ultraLabelValveC.Appearance = appearance8;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(_ultraLabelValveC, "_ultraLabelValveC");
            _ultraLabelValveC.Name = "_ultraLabelValveC";
            _ultraLabelValveB.Appearance = appearance9;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(_ultraLabelValveB, "_ultraLabelValveB");
            _ultraLabelValveB.Name = "_ultraLabelValveB";
            _ultraLabelValveA.Appearance = appearance10;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(_ultraLabelValveA, "_ultraLabelValveA");
            _ultraLabelValveA.Name = "_ultraLabelValveA";
            _ultraLabelValve.Appearance = appearance11;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(_ultraLabelValve, "_ultraLabelValve");
            _ultraLabelValve.Name = "_ultraLabelValve";
            //
            // _errorProvider
            //
            this._errorProvider.ContainerControl = this;
            //
            // _ultraPopupControlContainer
            //
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            //
            // _ultraPanelDegassingUnit
            //
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelDegassingUnit.Appearance = appearance25;
            this._ultraPanelDegassingUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelDegassingUnit.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(this._ultraTextDegassingUnit);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(_ultraLabelSyringeUnit);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(this._ultraComboDegassingUnit);
            this._ultraPanelDegassingUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelDegassingUnit, "_ultraPanelDegassingUnit");
            this._ultraPanelDegassingUnit.Name = "_ultraPanelDegassingUnit";
            //
            // _ultraTextDegassingUnit
            //
            resources.ApplyResources(this._ultraTextDegassingUnit, "_ultraTextDegassingUnit");
            this._ultraTextDegassingUnit.Name = "_ultraTextDegassingUnit";
            this._ultraTextDegassingUnit.ReadOnly = true;
            this._ultraTextDegassingUnit.TabStop = false;
            //
            // _ultraComboDegassingUnit
            //
            this._ultraComboDegassingUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboDegassingUnit, "_ultraComboDegassingUnit");
            this._ultraComboDegassingUnit.Name = "_ultraComboDegassingUnit";
            this._ultraComboDegassingUnit.ValueChanged += new System.EventHandler(this._ultraCombo_ValueChanged);
            //
            // _ultraPanelSolenoidValve
            //
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelSolenoidValve.Appearance = appearance22;
            this._ultraPanelSolenoidValve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelSolenoidValve.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraPanelSolenoidValve.ClientArea.Controls.Add(this._ultraTextValveMode);
            this._ultraPanelSolenoidValve.ClientArea.Controls.Add(this._ultraLabelValveUnitName);
            this._ultraPanelSolenoidValve.ClientArea.Controls.Add(_ultraLabelSolenoodValve);
            this._ultraPanelSolenoidValve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelSolenoidValve, "_ultraPanelSolenoidValve");
            this._ultraPanelSolenoidValve.Name = "_ultraPanelSolenoidValve";
            //
            // _ultraTextValveMode
            //
            this._ultraTextValveMode.ButtonsRight.Add(DropDownListButton);
            resources.ApplyResources(this._ultraTextValveMode, "_ultraTextValveMode");
            this._ultraTextValveMode.Name = "_ultraTextValveMode";
            this._ultraTextValveMode.ReadOnly = true;
            this._ultraTextValveMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValveMode_EditorButtonClick);
            //
            // _ultraLabelValveUnitName
            //
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance26, "appearance4");
            this._ultraLabelValveUnitName.Appearance = appearance26;
            resources.ApplyResources(this._ultraLabelValveUnitName, "_ultraLabelValveUnitName");
            this._ultraLabelValveUnitName.Name = "_ultraLabelValveUnitName";
            //
            // _ultraPanelvalve
            //
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelvalve.Appearance = appearance27;
            this._ultraPanelvalve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelvalve.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonD);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonC);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveD);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonB);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveC);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveD);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonA);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveC);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveB);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveA);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveB);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveA);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValve);
            this._ultraPanelvalve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelvalve, "_ultraPanelvalve");
            this._ultraPanelvalve.Name = "_ultraPanelvalve";
            //
            // _ultraTextValvePositonD
            //
            this._ultraTextValvePositonD.ButtonsRight.Add(DropDownListButton2);
            resources.ApplyResources(this._ultraTextValvePositonD, "_ultraTextValvePositonD");
            this._ultraTextValvePositonD.Name = "_ultraTextValvePositonD";
            this._ultraTextValvePositonD.ReadOnly = true;
            this._ultraTextValvePositonD.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonD_EditorButtonClick);
            //
            // _ultraTextValvePositonC
            //
            this._ultraTextValvePositonC.ButtonsRight.Add(DropDownListButton3);
            resources.ApplyResources(this._ultraTextValvePositonC, "_ultraTextValvePositonC");
            this._ultraTextValvePositonC.Name = "_ultraTextValvePositonC";
            this._ultraTextValvePositonC.ReadOnly = true;
            this._ultraTextValvePositonC.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonC_EditorButtonClick);
            //
            // _ultraTextValveD
            //
            resources.ApplyResources(this._ultraTextValveD, "_ultraTextValveD");
            this._ultraTextValveD.Name = "_ultraTextValveD";
            this._ultraTextValveD.ReadOnly = true;
            this._ultraTextValveD.TabStop = false;
            //
            // _ultraTextValvePositonB
            //
            this._ultraTextValvePositonB.ButtonsRight.Add(DropDownListButton4);
            resources.ApplyResources(this._ultraTextValvePositonB, "_ultraTextValvePositonB");
            this._ultraTextValvePositonB.Name = "_ultraTextValvePositonB";
            this._ultraTextValvePositonB.ReadOnly = true;
            this._ultraTextValvePositonB.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonB_EditorButtonClick);
            //
            // _ultraTextValveC
            //
            resources.ApplyResources(this._ultraTextValveC, "_ultraTextValveC");
            this._ultraTextValveC.Name = "_ultraTextValveC";
            this._ultraTextValveC.ReadOnly = true;
            this._ultraTextValveC.TabStop = false;
            //
            // _ultraTextValvePositonA
            //
            this._ultraTextValvePositonA.ButtonsRight.Add(DropDownListButton5);
            resources.ApplyResources(this._ultraTextValvePositonA, "_ultraTextValvePositonA");
            this._ultraTextValvePositonA.Name = "_ultraTextValvePositonA";
            this._ultraTextValvePositonA.ReadOnly = true;
            this._ultraTextValvePositonA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonA_EditorButtonClick);
            //
            // _ultraTextValveB
            //
            resources.ApplyResources(this._ultraTextValveB, "_ultraTextValveB");
            this._ultraTextValveB.Name = "_ultraTextValveB";
            this._ultraTextValveB.ReadOnly = true;
            this._ultraTextValveB.TabStop = false;
            //
            // _ultraTextValveA
            //
            resources.ApplyResources(this._ultraTextValveA, "_ultraTextValveA");
            this._ultraTextValveA.Name = "_ultraTextValveA";
            this._ultraTextValveA.ReadOnly = true;
            this._ultraTextValveA.TabStop = false;
            //
            // SimpleMethodUI
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.icon_subcon;
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelDegassingUnit.ClientArea.ResumeLayout(false);
            this._ultraPanelDegassingUnit.ClientArea.PerformLayout();
            this._ultraPanelDegassingUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).EndInit();
            this._ultraPanelSolenoidValve.ClientArea.ResumeLayout(false);
            this._ultraPanelSolenoidValve.ClientArea.PerformLayout();
            this._ultraPanelSolenoidValve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).EndInit();
            this._ultraPanelvalve.ClientArea.ResumeLayout(false);
            this._ultraPanelvalve.ClientArea.PerformLayout();
            this._ultraPanelvalve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveA)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
