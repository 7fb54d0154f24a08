/*
 * Edits one subcontroller method and converts it to and from XML for the host. The host passes
 * configuration XML to SetConfigSettings and method XML to SetMethodSettings. Each method checks
 * whether the root element names the double (B) format, deserializes the text, and keeps the
 * result in _configData and _data, converting B data into the single classes. SetMethodSettings
 * needs a configuration; when none was set, it takes the one embedded in the method's
 * ConfigurationXml, then fills the form through UpdateUI. Valve and solenoid positions are picked
 * in popups built on each click, whose Closed handler writes the text back and marks the form
 * dirty. GetMethodSettings reads the form into _data and serializes it with the current
 * configuration embedded.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.UniversalControl.Types;
using DirtyEventHandler = Calvetix.UniversalControl.Types.DirtyEventHandler;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

using Infragistics.Win.Misc;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller;

namespace Calvetix.BELRARO.TORSALIA.Subcontroller
{
    /// <summary>
    /// シングル型メソッド編集UI
    /// </summary>
    public partial class SimpleMethodUI : MethodBaseUI, IUCUIMethodModifyState, IUCResourcesProvider
    {
        // コンボボックスの選択値
        private static readonly int DEGASSING_UNIT_OFF = 0;
        /// <summary>
        /// Item values 0, 1 and 2 are the numbers stored in DegassingUnitMode. The double-format
        /// path in SetMethodSettings writes 0, which is the off item.
        /// </summary>
        private static readonly int DEGASSING_UNIT_PURGE = 1;
        private static readonly int DEGASSING_UNIT_OPERATE = 2;

        // パネルのコントロール間の余白
        private static readonly int PADDING_PANEL = 4;

        // 装置の構成
        private ConfigData _configData = null;
        // メソッドデータ
        private MethodData _data = null;

        /// <summary>
        /// The constructor points _resourceProcedure at _resources, and SetConfigSettings hands it
        /// each new configuration through CreateCommandList. GetResourceInterface gives the same
        /// _resources object to callers.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        private MethodUIResources _resources = new MethodUIResources();
        /// <summary>
        /// _isReadOnly stops every valve popup handler. _isDirty is set by any edit through
        /// UserControlUI_DirtyEvent and cleared after data has been loaded into the form.
        /// </summary>
        private bool _isReadOnly = false;
        private bool _isDirty = false;

        #region フィールド

        /// <summary>
        /// Subscribers of the four events stay null until a handler is attached, so every raise
        /// checks for null first.
        /// </summary>
        private DriverRequestEventHandler _driverRequest = null;
        private LogEntryEventHandler _logEntry = null;
        private UpdateExpectedTraceEventHandler _updateExpectedTrace = null;
        private DirtyEventHandler _dirtyEvent = null;

        #endregion

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimpleMethodUI()
        {
            InitializeComponent();
            
            // ヘルプIDを設定
            _helpID = UIHelpProcedure.EnumHelpID.ID_SUBCON_METHOD_SIMPLE;

            // 脱気ユニットのコンボに追加
            _ultraComboDegassingUnit.Items.Clear();
            // The three degassing modes are added after InitializeComponent has created the combo.
            // UpdateDegassingUnitPanel may later replace them with one blank item.
            _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, Properties.Resources.DegassingUnit_Off);
            _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_PURGE, Properties.Resources.DegassingUnit_Purge);
            _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OPERATE, Properties.Resources.DegassingUnit_Operate);

            // Links the procedure to the resources object that GetResourceInterface returns.
            _resourceProcedure.SetMethodUIResource(_resources);
        }

        #endregion

        #region IUCUIMethodModifyState メンバ

        /// <summary>
        /// Configurationの設定
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // シングル型かダブル型か判断する
            EnumSubControllerType firstModelType = CheckModelType(xmlConfigSettings);

            // The string is encoded as UTF-16 bytes so that the serializer can read it from a
            // stream. CheckModelType has already parsed the same text once to read the root name.
            MemoryStream mst = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            XmlSerializer ser = null;
            if (firstModelType == EnumSubControllerType.Double)
            {
                // ダブル型のConfig
                ser = ConfigDataB.Serializer;
                try
                {
                    ConfigDataB data2 = new ConfigDataB();
                    data2 = (ConfigDataB)ser.Deserialize(mst);

                    // The B data is converted through SetConfigDataB, so the rest of the form only
                    // works with ConfigData.
                    _configData = new ConfigData();
                    _configData.SetConfigDataB(data2); // コンバートして保持
                }
                catch (XmlException exXML)
                {
                    // The error is logged locally and through LogEntry, then rethrown as an
                    // argument exception that wraps the XML error.
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", exXML, true);
                }
            }
            else if (firstModelType == EnumSubControllerType.Single)
            {
                // シングル型のConfig
                ser = ConfigData.Serializer;
                try
                {
                    _configData = (ConfigData)ser.Deserialize(mst);
                }
                catch (XmlException exXML)
                {
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", exXML, true);
                }
            }
            else
            {
                // ここには通らない
                ser = ConfigData.Serializer;
                try
                {
                    _configData = (ConfigData)ser.Deserialize(mst);
                }
                catch (XmlException exXML)
                {
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", exXML, true);
                }
            }

            // ヘッダタイトルを設定
            HeaderText = _configData.ModelName;
            HeaderSubText = string.Empty;

            // 脱気ユニット&電磁バルブユニットをHide
            if ( _configData.Model == EnumSubControllerType.Double ) 
            {
                // A double configuration has no degassing or solenoid panel on this form. Both are
                // hidden, and the valve panel moves up to the top of the degassing panel.
                _ultraPanelDegassingUnit.Hide();
                _ultraPanelSolenoidValve.Hide();
            }

            // バルブパネルの配置を変更
            if (_configData.Model == EnumSubControllerType.Single)
            {
                // レイアウト変更
                _ultraPanelvalve.Top = _ultraPanelSolenoidValve.Top + _ultraPanelSolenoidValve.Height + _ultraPanelSolenoidValve.Margin.Bottom;
            }
            else
            {
                // Any model other than single puts the valve panel at the degassing panel's top.
                // PlaceValvePanel recomputes this position each time UpdateUI runs.
                _ultraPanelvalve.Top = _ultraPanelDegassingUnit.Top;
            }
            
            // The command list is rebuilt for each new configuration. SetMethodSettings and
            // GetMethodSettings rely on the _configData set above.
            _resourceProcedure.CreateCommandList(_configData);
        }

        /// <summary>
        /// メソッド設定の設定
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // When a configuration is already set, the method format follows it, so the method XML
            // is read with the serializer that matches the device. The method's own root name is
            // used only when there is no configuration.
            EnumSubControllerType modelType = EnumSubControllerType.Single ;
            if (_configData == null)
            {
                // _configDataがnullの場合には、メソッドXMLから型を判定する
                modelType = CheckModelTypeInMethodXml(xmlMethodSettings);
            }
            else
            {
                modelType = _configData.Model;
            }

            //（フォームは、シングル型のメソッドデータを保持している）
            MemoryStream mst = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
            if (modelType == EnumSubControllerType.Double)
            {
                //（ダブル型における、シングル型メソッドのデシリアライズ）
                XmlSerializer ser = MethodDataB.Serializer ;
                try
                {
                    MethodDataB mdb = new MethodDataB();
                    mdb = (MethodDataB)ser.Deserialize(mst);

                    // Double-format methods carry only valve positions A to D. The degassing mode
                    // is set to 0 (the off item) and the solenoid position to the drain text, so
                    // the single-format fields still have defined values.
                    _data = new MethodData();
                    _data.ConfigurationXml = mdb.ConfigurationXml;

                    _data.ValveA_Position = mdb.ValveA_Position;
                    _data.ValveB_Position = mdb.ValveB_Position;
                    _data.ValveC_Position = mdb.ValveC_Position;
                    _data.ValveD_Position = mdb.ValveD_Position;

                    _data.DegassingUnitMode = 0;
                    _data.SolenoidValve_Position = ValveType.GetSolenoidValveText(EnumSolenoidValveType.Drain);
                }
                catch (XmlException exXML)
                {
                    NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                    throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, exXML, true);
                }
            }
            else if (modelType == EnumSubControllerType.Single)
            {
                // このクラスが保持しているMethodDataのSerializerを使用
                XmlSerializer ser = MethodData.Serializer;
                try
                {
                    _data = (MethodData)ser.Deserialize(mst);
                }
                catch (XmlException exXML)
                {
                    NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                    throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, exXML, true);
                }
            }
            else
            {
                // ここには通らない
                NotifyLogEntry("method (model type) is invalid", "method is invalid");
                throw ExceptionHelper.CreateRCFatalException("method is invalid",true);
            }
            
            // ConfigurationXmlからConfigのセットアップ
            if (_configData == null)
            {
                // Without a configuration, the method must embed one. An empty or null
                // ConfigurationXml is a fatal error before any parsing is tried.
                if ( string.IsNullOrEmpty(_data.ConfigurationXml) )
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }
                try
                {
                    // SetConfigSettings sets _configData from the embedded XML and also applies
                    // the layout and builds the command list. A fatal exception from it leaves
                    // _configData null, which the check below turns into a fatal error.
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (RCFatalException)
                {
                    // Config情報がおかしいので初期化
                    _configData = null;
                }
            }

            if (_configData == null)
            {
                // Configが設定されていない可能性がある
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }

            // Methodをフォームに適応
            UpdateUI();
            _isDirty = false;
        }

        /// <summary>
        /// メソッド設定の取得
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // When no method has been loaded, a fresh MethodData is used, so the form contents
            // alone define the result.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // まずは現在の状態のValidate
            if (ValidateMethodSettings() == false)
            {
                // Stops with a data exception before _data is touched whenever validation returns
                // false.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }
            // Must run before serialization. GetMethodData closes any open popup and copies the
            // form values into _data.
            GetMethodData();

            // 現在のConfigをConfigurationXmlに設定する
            if (_configData.Model == EnumSubControllerType.Double)
            {
                ConfigDataB configB = null;
                _configData.GetConfigDataB(out configB);
                // The embedded configuration keeps the device's own format. Double devices store a
                // ConfigDataB converted back from _configData; single devices store the ConfigData
                // as it is.
                _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigDataB), configB);
            }
            else
            {
                _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
            }

            // Methodのシリアライズを行う
            StringWriter sw = new StringWriter();

            XmlSerializer ser = null;
            if (_configData.Model == EnumSubControllerType.Double)
            {
                // For double devices, only ConfigurationXml and positions A to D go into
                // MethodDataB. The degassing mode and solenoid position are left out of the
                // output.
                MethodDataB data2 = new MethodDataB();
                data2.ConfigurationXml = _data.ConfigurationXml;

                data2.ValveA_Position = _data.ValveA_Position;
                data2.ValveB_Position = _data.ValveB_Position;
                data2.ValveC_Position = _data.ValveC_Position;
                data2.ValveD_Position = _data.ValveD_Position;

                ser = MethodDataB.Serializer;
                ser.Serialize(sw, data2);
            }
            else if (_configData.Model == EnumSubControllerType.Single)
            {
                ser = MethodData.Serializer;
                ser.Serialize(sw, _data);
            }
            // StringWriter output is UTF-16 text, matching the Encoding.Unicode bytes used when
            // SetMethodSettings reads it back. For a model that is neither single nor double,
            // nothing is serialized and the result is an empty string.
            xmlMethodSettings = sw.ToString();
        }

        /// <summary>
        /// モデルが正しいかの判定
        /// </summary>
        /// <returns></returns>
        public bool ValidateMethodSettings()
        {
            // Returns true. GetMethodSettings refuses to serialize only when this returns false,
            // and UpdateUI calls it after refreshing.
            bool isValidated = true;
            return isValidated;
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// TabPageのアクティベート
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="data"></param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #endregion

        #region IUCUIMethodModifyStateEvents メンバ

        /// <summary>
        /// Custom accessors keep subscribers in the private delegates, so the Notify and Fire
        /// methods can test for null and invoke them directly.
        /// </summary>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest
        {
            add { _driverRequest += value; }
            remove { _driverRequest -= value; }
        }

        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry
        {
            add { _logEntry += value; }
            remove { _logEntry -= value; }
        }

        public event Calvetix.UniversalControl.Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace
        {
            add { _updateExpectedTrace += value; }
            remove { _updateExpectedTrace -= value; }
        }

        /// <summary>
        /// 実行ログにメッセージを発出
        /// </summary>
        /// <param name="localizedMessage"></param>
        /// <param name="enMessage"></param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text goes to the driver log at error level whether or not anyone
            // subscribes. LogEntry subscribers receive both texts.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            if (_logEntry == null)
            {
                return;
            }
            _logEntry(localizedMessage, enMessage);
        }

        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if ( _driverRequest != null)
            {
                // The request array is passed by reference, as the delegate signature requires.
                _driverRequest(identifiers, ref driverRequestList);
            }
        }

        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (_updateExpectedTrace != null)
            {
                // An exception from a trace subscriber is logged as a warning and swallowed, so it
                // does not propagate into the code that raised the event.
                try
                {
                    _updateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn,
                        ex.Message);
                }
            }
        }

        #endregion

        #region IUCUIMethodModifyState

        /// <summary>
        /// 変更があるかの判定
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // The flag is set by UserControlUI_DirtyEvent and cleared after UpdateUI and
            // SetMethodSettings load data.
            bool isDirty = _isDirty;
            return isDirty;
        }

        public void SetReadOnlyMode(bool readOnly)
        {
            // The combo is made read-only directly. Through _isReadOnly, no valve popup opens
            // either, and the position boxes are already read-only from the designer.
            _isReadOnly = readOnly;
            _ultraComboDegassingUnit.ReadOnly = readOnly;
        }
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent
        {
            add { _dirtyEvent += value; }
            remove { _dirtyEvent -= value; }
        }

        #endregion

        #region IUCResourcesProvider メンバ

        public void GetResourceInterface(string identifier,out IUCResources resources)
        {
            // Only the properties identifier is served. Any other identifier yields null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
                return;
            }
            resources = null;
        }

        #endregion

        #region フォームの制御（一般的なコントロールの設定）

        /// <summary>
        /// DataをUIに反映する
        /// </summary>
        private void UpdateUI()
        {
            // An open popup is closed first. Its Closed handler may write into the text boxes, but
            // the refresh below overwrites them.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }
            // The panel contents are filled first, then PlaceValvePanel stacks the panels using
            // their heights and the configuration flags.
            UpdateValvePanel();
            UpdateDegassingUnitPanel();
            UpdateSolenoidValvePanel();

            // バルブ部を配置を移動
            PlaceValvePanel();

            // Validate
            ValidateMethodSettings();
            // Loading the combo value can go through the dirty handler. The flag is cleared last,
            // so a freshly loaded method reports no changes.
            _isDirty = false;
        }

        /// <summary>
        /// Validateの設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // CalvetixNumericEditor ignores ErrorProvider, so its own ErrorText carries the message.
            if (sender is CalvetixNumericEditor)
            {
                // 独自コントロールには_errorProvider.SetErrorが効かないため、直接設定する
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // 標準コントロールなら_errorProviderで設定する
                _errorProvider.SetError(sender, message);
            }


            // Each error is also sent to the base class error list with the control's TabIndex as
            // its ID; for example, a control with TabIndex 3 gives SenderID 3.
            AddErrorInformationEventArgs arg =
               new AddErrorInformationEventArgs(this);
            arg.SenderID = (int)sender.TabIndex;
            arg.Message = message;
            AddErrorEvent(sender, arg);
        }

        #endregion

        private IValvePopupControlContainer CreateValveUI(EnumTwoValveType model)
        {
            // FCV_12 and FCV_12_SY share one two-position popup class. None and any value not
            // listed give null, which the click handlers treat as having no popup.
            IValvePopupControlContainer valveUI = null;
            switch (model)
            {
                case EnumTwoValveType.None:
                    valveUI = null;
                    break;
                case EnumTwoValveType.FCV_12:
                case EnumTwoValveType.FCV_12_SY:
                    valveUI = new FCV12_ValveSettingPopUpUI() ;
                    break;
            }
            return valveUI;
        }

        private IValvePopupControlContainer CreateValveUI(EnumSixValveType model)
        {
            // FCV_14 and FCV_14_SY share the six-position popup class. Other values give null.
            IValvePopupControlContainer valveUI = null;
            switch (model)
            {
                case EnumSixValveType.FCV_14:
                case EnumSixValveType.FCV_14_SY:
                    valveUI = new FCV14_ValveSettingPopUpUI();
                    break;
                case EnumSixValveType.None:
                    break;
            }
            return valveUI;
        }

        private ISolenoidValvePopupControlContainer CreateValveUI(EnumSubControllerSolenoidValveType model)
        {
            // A new popup is built on each click. The plain and SY variants of FCV_10 and FCV_11
            // share a class, FCV_15_SY has its own, and None gives null.
            ISolenoidValvePopupControlContainer valveUI = null;
            switch (model)
            {
                case EnumSubControllerSolenoidValveType.FCV_10:
                    valveUI = new FCV10_ValveSettingPopUpUI() ;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_10_SY:
                    valveUI = new FCV10_ValveSettingPopUpUI() ;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_11:
                    valveUI = new FCV11_ValveSettingPopUpUI() ;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_11_SY:
                    valveUI = new FCV11_ValveSettingPopUpUI() ;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_15_SY:
                    valveUI = new FCV15_ValveSettingPopUpUI() ;
                    break;
                case EnumSubControllerSolenoidValveType.None:
                    break;
            }

            return valveUI;
        }

        /// <summary>
        /// 電磁バルブのタイプを変換する
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private EnumSolenoidValveType ConvertValveType(EnumSubControllerSolenoidValveType model)
        {
            // Maps the configuration enum to the popup's valve type. None becomes Drain, and any
            // value not listed falls back to FCV_10.
            EnumSolenoidValveType result = EnumSolenoidValveType.FCV_10;
            switch (model)
            {
                case EnumSubControllerSolenoidValveType.None:
                    result = EnumSolenoidValveType.Drain;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_10:
                    result = EnumSolenoidValveType.FCV_10;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_10_SY:
                    result = EnumSolenoidValveType.FCV_10_SY;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_11:
                    result = EnumSolenoidValveType.FCV_11;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_11_SY:
                    result = EnumSolenoidValveType.FCV_11_SY;
                    break;
                case EnumSubControllerSolenoidValveType.FCV_15_SY:
                    result = EnumSolenoidValveType.FCV_15_SY;
                    break;
            }
            return result;
        }

        /// <summary>
        /// コンフィグ情報からメソッドの型がダブルかを判定する
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        /// <returns></returns>
        private EnumSubControllerType CheckModelType(string xmlConfigSettings)
        {
            // 頭にSubconBConfigがあると、ダブル型
            XmlDocument xmlConfig = new XmlDocument();
            // External resources are not resolved while the text is loaded.
            xmlConfig.XmlResolver = null;
            MemoryStream mst = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            xmlConfig.Load(mst);
            EnumSubControllerType output = EnumSubControllerType.Single;
            // Reads the node after the document's first child, which is the root element when the
            // text begins with an XML declaration. Only a root named SubconBConfig means double;
            // any other name means single.
            if (xmlConfig.FirstChild.NextSibling.Name == "SubconBConfig")
            {
                output = EnumSubControllerType.Double;
            }
            return output;
        }

        /// <summary>
        /// メソッドXMLからメソッドの型がダブルかを判定する
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        /// <returns></returns>
        private EnumSubControllerType CheckModelTypeInMethodXml(string xmlMethodSettings)
        {
            XmlDocument xmlMethod = new XmlDocument();
            xmlMethod.XmlResolver = null;
            MemoryStream mst = new MemoryStream( Encoding.Unicode.GetBytes(xmlMethodSettings) ) ;
            xmlMethod.Load(mst);
            EnumSubControllerType output = EnumSubControllerType.Single;
            // Same test for method XML: a root named SubconBMethod means double, and any other
            // name means single.
            if (xmlMethod.FirstChild.NextSibling.Name == "SubconBMethod")
            {
                output = EnumSubControllerType.Double;
            }
            return output;
        }

        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Adds the entry to the base error list that SetErrorProvider feeds.
            base.AddErrorMessage(sender, e);
        }

        /// <summary>
        /// Dirtyがあった場合
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Every edit path ends here. The flag is set before subscribers are told, so IsDirty
            // already returns true inside a DirtyEvent handler.
            _isDirty = true;
            if (_dirtyEvent != null)
            {
                _dirtyEvent();
            }
        }

        private void _ultraCombo_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }
        private void Numeric_valueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Only numeric editors are checked, against the syringe speed limits defined on
            // MethodData, using the inherited ValidateNumeric.
            CalvetixNumericEditor numeric = sender as CalvetixNumericEditor;
            if (numeric != null)
            {
                ValidateNumeric(numeric, MethodData.MIN_SYRINGE_SPEED, MethodData.MAX_SYRINGE_SPEED);
            }
        }

        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // The popup type and IsValveL decide which row to update: FCV12 with IsValveL goes to
            // A and without it to B; FCV14 with IsValveL goes to C and without it to D. These
            // match the flags set by the four click handlers.
            IValvePopupControlContainer valve = _ultraPopupControlContainer.PopupControl as IValvePopupControlContainer;
            if (valve != null)
            {
                this.UserControlUI_DirtyEvent();
                int position = valve.GetData();
                if (valve is FCV12_ValveSettingPopUpUI)
                {
                    // 2ポジションバルブ
                    if (valve.IsValveL)
                    {
                        _ultraTextValvePositonA.Text = position.ToString();
                    }
                    else
                    {
                        _ultraTextValvePositonB.Text = position.ToString();
                    }
                }
                else if (valve is FCV14_ValveSettingPopUpUI)
                {
                    // 6ポジションバルブ
                    if (valve.IsValveL)
                    {
                        _ultraTextValvePositonC.Text = position.ToString();
                    }
                    else
                    {
                        _ultraTextValvePositonD.Text = position.ToString();
                    }
                }
            }

            // The solenoid popup returns text, which is written into the mode box unchanged. The
            // FCV_15_SY conversion happens later, when GetDataSolenoidValvePanel reads the box.
            ISolenoidValvePopupControlContainer valveS = _ultraPopupControlContainer.PopupControl  as ISolenoidValvePopupControlContainer;
            if (valveS != null)
            {
                this.UserControlUI_DirtyEvent();
                string position = valveS.GetData();

                _ultraTextValveMode.Text = position;
            }

        }

        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            UltraPopupControlContainer popup = sender as UltraPopupControlContainer;

            // フォーカスが取れていないなら,強制的にPopupにフォーカスが当たるようにしないと、
            // 矢印キーでコンボの値が変わってしまう
            if (popup != null && !popup.PopupControl.ContainsFocus)
            {
                popup.PopupControl.Focus();
            }
        }
        private void _ultraTextValvePositonA_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // No popup opens in read-only mode, or when valve A is not installed, has no
            // configuration, or its model has no popup class.
            if (_isReadOnly)
            {
                return;
            }

            // UIの画面の作成
            if (_configData.ValveA_Installed && _configData.ValveAConfig != null)
            {
                IValvePopupControlContainer popupControl = this.CreateValveUI(_configData.ValveAConfig.Model);
                if (popupControl != null && popupControl is Control)
                {
                    // IsValveL marks the A side for the Closed handler. The popup starts at the
                    // current text, or at 0 when the text is not a number.
                    popupControl.IsValveL = true;
                    popupControl.UpdateUI(this.GetValvePosition(_ultraTextValvePositonA));
                    _ultraPopupControlContainer.PopupControl = (Control)popupControl;
                    _ultraPopupControlContainer.Show();
                }
            }
        }

        private void _ultraTextValvePositonB_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            // UIの画面の作成
            if (_configData.ValveB_Installed && _configData.ValveBConfig != null)
            {
                IValvePopupControlContainer popupControl = this.CreateValveUI(_configData.ValveBConfig.Model);
                if (popupControl != null && popupControl is Control)
                {
                    // Cleared IsValveL sends the popup's result to row B when it closes.
                    popupControl.IsValveL = false;
                    popupControl.UpdateUI(this.GetValvePosition(_ultraTextValvePositonB));
                    _ultraPopupControlContainer.PopupControl = (Control)popupControl;
                    _ultraPopupControlContainer.Show();
                }
            }
        }

        private void _ultraTextValvePositonC_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            // UIの画面の作成
            if (_configData.ValveC_Installed && _configData.ValveCConfig != null)
            {
                IValvePopupControlContainer popupControl = this.CreateValveUI(_configData.ValveCConfig.Model);
                if (popupControl != null && popupControl is Control)
                {
                    popupControl.IsValveL = true;
                    // C and D start at position 1 when their text is empty or not a number, while
                    // A and B start at 0.
                    popupControl.UpdateUI(this.GetValvePosition(_ultraTextValvePositonC, 1));
                    _ultraPopupControlContainer.PopupControl = (Control)popupControl;
                    _ultraPopupControlContainer.Show();
                }
            }
        }

        private void _ultraTextValvePositonD_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            // UIの画面の作成
            if (_configData.ValveD_Installed && _configData.ValveDConfig != null)
            {
                IValvePopupControlContainer popupControl = this.CreateValveUI(_configData.ValveDConfig.Model);
                if (popupControl != null && popupControl is Control)
                {
                    popupControl.IsValveL = false;
                    popupControl.UpdateUI(this.GetValvePosition(_ultraTextValvePositonD, 1));
                    _ultraPopupControlContainer.PopupControl = (Control)popupControl;
                    _ultraPopupControlContainer.Show();
                }
            }
        }

        private void _ultraTextValveMode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            // UIの画面の作成
            if (_configData.SolenoidValve_Installed && _configData.SolenoidValveConfig != null)
            {
                ISolenoidValvePopupControlContainer popupControl = this.CreateValveUI(_configData.SolenoidValveConfig.Model);
                if (popupControl != null && popupControl is Control)
                {
                    // The popup gets the converted valve type and the text shown in the box, which
                    // UpdateSolenoidValvePanel has already converted to screen text for FCV_15_SY.
                    popupControl.ValveType = this.ConvertValveType(_configData.SolenoidValveConfig.Model);
                    popupControl.UpdateUI(_ultraTextValveMode.Text);
                    _ultraPopupControlContainer.PopupControl = (Control)popupControl;
                    _ultraPopupControlContainer.Show();
                }
            }
        }
    }
}
