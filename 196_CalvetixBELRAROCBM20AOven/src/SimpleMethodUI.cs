/*
 * Edits the oven part of a method in a Windows Forms panel: a check box turns temperature control
 * on or off, and two numeric editors hold the oven temperature and its upper limit. The host
 * supplies configuration XML, or SetMethodSettings takes it from the method XML. Method XML is
 * then deserialized into _data and copied onto the controls. GetMethodSettings validates the
 * controls, copies them back into _data, embeds the configuration and serializes the result. The
 * oven model in the configuration picks the ranges used by validation and the limit stored when
 * control is off, and edits set a dirty flag and raise DirtyEvent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    public class SimpleMethodUI : MethodBaseUI,
        IUCUIMethodModifyState,
        IUCUIMethodBase,
        IUCUIMethodBaseEvents,
        IUCUIMethodModifyStateEvents,
        IUCIFBase,
        IUCInterfaceAccessConsumer,
        IUCInterfaceAccessProvider,
        IUCResourcesProvider
    {
        #region メソッド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SimpleMethodUI()
        {
            InitializeComponent();

            // The help dialog opened by ShowHelp uses this ID.
            this._helpID = UIHelpProcedure.EnumHelpID.RC_Method_Wizard_Oven;

            // The handler is attached before the resources object is handed to the procedure
            // object, so every property set on it from here on reaches UpdateThisResource.
            this._resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(_resources_SetResourcePropertyEvent);

            this._resourceProcedure.SetMethodUIResource(this._resources);
        }

        #endregion
        #region SetConfigSettings(configuration)
        /// <summary>
        /// 選択したコンフィギュレーション情報をドライバのデータフィールドにセットする
        /// </summary>
        /// <param name="xmlConfigSettings">コンフィギュレーション情報</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The string is turned into UTF-16 bytes so the serializer can read it as a stream.
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                // The field is assigned only on success; if deserialization throws, the previous
                // configuration and header texts stay as they were.
                this._configData = (ConfigData)serializer.Deserialize(ms);
            }
            catch (InvalidOperationException exp)
            {
                //通知先指示
                this.NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", exp, true);
            }

            base.HeaderText = this._configData.ModelName;
            base.HeaderSubText = this._configData.GetTabLabel();

            // The command list is rebuilt from each newly accepted configuration.
            this._resourceProcedure.CreateCommandList(this._configData);
        }
        #endregion

        #region SetMethodSettings(xmlMethodSettings)
        /// <summary>
        /// 渡されたメソッドのデータをドライバのデータフィールドにセットする
        /// </summary>
        /// <param name="xmlMethodSettings">メソッドのデータ</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
            XmlSerializer serializer = MethodData.Serializer;

            try
            {
                // Only InvalidOperationException, which the serializer raises for malformed XML,
                // is logged and turned into an argument exception; other exceptions pass up
                // unchanged.
                this._data = (MethodData)serializer.Deserialize(ms);
            }
            catch (InvalidOperationException exp)
            {
                this.NotifyLogEntry(
                    MethodBaseUI.InvalidMethodLogMessageLocalized,
                    MethodBaseUI.InvalidMethodLogMessageEn);
                throw ExceptionHelper.CreateArgumentException(
                    MethodBaseUI.InvalidMethodLogMessageLocalized, exp, true); //hardfault
            }

           
            // With no configuration set yet, the method XML must carry one; GetMethodSettings
            // embeds it for this reason.
            if (this._configData == null)
            {
                if (string.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    string errorMessage = "Configuration is not setting in method settings xml.";
                    this.NotifyLogEntry(errorMessage, errorMessage);

                    throw ExceptionHelper.CreateRCFatalException(errorMessage, true);
                }

                try
                {
                    SetConfigSettings(this._data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    // A UCFatalException from the nested load clears the configuration, so the
                    // check below reports it as missing.
                    this._configData = null;
                }
            }

            // This check covers both a configuration that was never given and one whose embedded
            // XML failed to load; every later step reads _configData.Model.
            if (this._configData == null)
            {
                string errorMessage = "Configuration is not setting";
                this.NotifyLogEntry(errorMessage, errorMessage);

                throw ExceptionHelper.CreateRCFatalException(errorMessage, true);
            }

            // UpdateUI copies values into the controls, which raises their change handlers and
            // marks the panel dirty, so the flag is reset once loading is done.
            this.UpdateUI();
            this._isDirty = false;
        }
        #endregion

        #region GetMethodSettings(out xmlMethodSettings)
        /// <summary>
        /// データフィールドの値を判断してシリアライズされたセッティング情報を返す
        /// </summary>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // A call before any SetMethodSettings starts from a default MethodData, so the values
            // come entirely from the controls.
            if (this._data == null)
            {
                this._data = new MethodData();
            }

            // Validation runs before anything is copied into _data, so a failed call leaves the
            // stored method unchanged and marks the bad fields on screen.
            if (!this.ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }

            this.GetMethodData();
            // The configuration travels inside the method XML, so a later SetMethodSettings can
            // restore it on an instance that never received SetConfigSettings.
            this._data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), this._configData);

            MemoryStream ms = new MemoryStream();
            XmlSerializer serializer = MethodData.Serializer;

            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, this._data);
            
            xmlMethodSettings = sw.ToString();
        }
        #endregion

        #region ValidateMethodSettings()
        /// <summary>
        /// ユーザー入力されたメソッド情報の検証を行う
        /// </summary>
        public bool ValidateMethodSettings()
        {
            // Each panel check is combined into one result; the General panel is the only one on
            // this control.
            bool ret = true;

            // General画面のフィードバック
            ret = ret & this.ValidateDataGeneralPanel();

            return ret;
        }
        #endregion

        #region ShowHelp()
        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelpDialog();
        }
        #endregion

        #region アベイラビリティチェック

        #region ActivateTab(int deviceType, int data)
        /// <summary>
        /// メソッドのアベイラビリティチェックによってタブを強制的にアクティブにします
        /// </summary>
        /// <param name="deviceType">装置タイプ</param>
        /// <param name="data">データ (装置タイプ毎の解釈)</param>
        public void ActivateTab(int deviceType, int data)
        {
            //該当するタブが無いので処理なし
        }
        #endregion
        #endregion
        #endregion

        #region イベント

        #region DriverRequest
        /// <summary>
        /// 指定の識別要素に対してドライバからのリクエストを送る場合
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        #endregion

        #region LogEntry
        /// <summary>
        /// LogEntryイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        #endregion

        #region UpdateExpectedTrace
        /// <summary>
        /// UpdateExpectedTraceイベント
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        #endregion

        #region FireDriverRequest

        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Nothing happens when no handler is attached; handlers receive the request list by
            // reference.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        #endregion

        #region FireUpdateExpectedTrace

        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (this.UpdateExpectedTrace != null)
            {
                // A handler that throws is logged at error level instead of passing the exception
                // back to the caller.
                try
                {
                    this.UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, ex.Message);
                }
            }
        }

        #endregion

        #region IUCUIMethodModifyState

        #region IsDirty()
        /// <summary>
        /// IsDirty
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            return this._isDirty;
        }
        #endregion

        #region SetReadOnlyMode(readOnly)
        public void SetReadOnlyMode(bool readOnly)
        {
            // The flag is read by the check box's ValidateCheckState handler, because the check
            // box itself is not set read-only here.
            this._isReadOnly = readOnly;

            this._ultraNumericOvenTemperature.ReadOnly = readOnly;
            this._ultraNumericLimitTemperature.ReadOnly = readOnly;
        }
        #endregion
        #endregion

        #region ※IUCUIMethodModifyStateEvents

        #region DirtyEvent
        /// <summary>
        /// DirtyEvent
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;
        #endregion

        #endregion

        #region ※IUCInterfaceAccessConsumer

        #region SetInterfaceAccessProvider(InterfaceAccess)
        /// <summary>
        /// SetInterfaceAccessProvider
        /// </summary>
        /// <param name="interfaceAccess"></param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each lookup below returns quietly on failure, leaving any resources stored by an
            // earlier call in place.
            if (interfaceAccess == null) { return; }

            IUCResourcesProvider resourcesProvider = interfaceAccess as IUCResourcesProvider;
            if (resourcesProvider == null) { return; }

            IUCResources res;
            resourcesProvider.GetResourceInterface(MethodUIResources.ID_RESOURCE_PROPERTIES, out res);
            if (res == null) { return; }

            IUCKeyValue val;
            // The module-type lookup acts as a probe: the resource interface is kept only when it
            // answers this request with OK.
            IUCResourceResult retVal = res.GetResourceProperty(
                MethodUIResources.ID_MODULE_TYPE
                ,out val);
            if (retVal.ResourceResult != EResourceResult.OK) { return; }

            this._systemControllerResources = res;
        }
        #endregion

        #endregion

        #region ※IUCResourcesProvider

        #region GetResourceInterface(string identifier, out IUCResources resources)
        /// <summary>
        /// GetResourceInterface
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="resources"></param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties identifier is served; for any other identifier the
            // caller gets null.
            if (MethodUIResources.ID_RESOURCE_PROPERTIES == identifier)
            {
                resources = this._resources;
            }
            else
            {
                resources = null;
                return;
            }
        }
        #endregion
        #endregion

        #endregion

        #region プロパティ

        #region プライベートメソッド

        #region UIの初期画面への更新

        #region UpdateUI()
        /// <summary>
        /// 内部データの値によって、UIの表示を書き換える
        /// </summary>
        private void UpdateUI()
        {
            this.UpdateGeneralPanel();
            // Validation runs here so the error markers match the freshly loaded values.
            this.ValidateMethodSettings();

            this._isDirty = false;
        }

        #endregion

        #region 各パネルの書き換え

        private void UpdateGeneralPanel()
        {
            // Setting Checked can raise CheckedChanged, which enables or disables the numeric
            // editors to match the stored flag.
            this._ultraCheckUseOven.Checked = this._data.UseTemperatureControl;

            // The editors hold whole numbers; if a stored value has a fraction, the cast drops it,
            // so 40.7 shows as 40.
            this._ultraNumericOvenTemperature.Value = (int)this._data.Temperature;
            this._ultraNumericLimitTemperature.Value = (int)this._data.MaximumTemperatureLimit;
        }


        #endregion
        #endregion

        #region 全パネルの値を内部データにセット

        #region GetMethodData()
        private bool GetMethodData()
        {
            this.GetDataGeneralPanel();

            // Always returns true; the General panel copy has no failure result.
            return true;
        }

        #endregion

        #region 各パネルの値を内部データにセット

        /// <summary>
        /// GeneralPanelの値を内部データにセット
        /// </summary>
        private void GetDataGeneralPanel()
        {
            this._data.UseTemperatureControl = this._ultraCheckUseOven.Checked;

            // Entered values are stored only while temperature control is on.
            if (this._ultraCheckUseOven.Checked)
            {
                this._data.Temperature = (int)this._ultraNumericOvenTemperature.Value;
                this._data.MaximumTemperatureLimit = (int)this._ultraNumericLimitTemperature.Value;
            }
            else
            {
                // With control off, the temperature gets the INIT_OVEN_TEMPERATURE_LIMIT constant
                // and the limit gets the maximum for the configured model, so disabled fields
                // never carry stale entries.
                this._data.Temperature = MethodData.INIT_OVEN_TEMPERATURE_LIMIT;
                if (this._configData.Model == EnumOvenType.CTO30A)
                {
                    this._data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A;
                }
                else
                {
                    this._data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT;
                }
            }
        }
        #endregion
        #endregion

        #region 値チェック

        #region 各パネルの全要素の値チェック

        /// <summary>
        /// GeneralPanelの全要素の値チェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateDataGeneralPanel()
        {
            bool ret = true;

            // オーブン温度
            if (!this.ValidateOvenTemperature())
            {
                ret = false;
            }

            // 温度制限値
            if (!this.ValidateLimit())
            {
                ret = false;
            }

            return ret;
        }
        #endregion
        #region フィールドの値チェック
        private bool ValidateOvenTemperature()
        {
            // A disabled field cannot be wrong: its marker is cleared and it counts as valid.
            if (!this._ultraCheckUseOven.Checked)
            {
                // エラー表示をクリア
                this.SetErrorProvider(
                    this._ultraNumericOvenTemperature, string.Empty);
                return true;
            }

            bool ret = true;

            // オーブン温度
            if (this._configData.Model == EnumOvenType.CTO30A)
            {
                ret = this.ValidateNumeric(this._ultraNumericOvenTemperature,
                    MethodData.MIN_OVEN_TEMPERATURE, MethodData.MAX_OVEN_TEMPERATURE_CTO30A);

            }
            else
            {
                ret = this.ValidateNumeric(this._ultraNumericOvenTemperature,
                    MethodData.MIN_OVEN_TEMPERATURE, MethodData.MAX_OVEN_TEMPERATURE);
            }

            return ret;
        }

        private bool ValidateLimit()
        {
            if (!this._ultraCheckUseOven.Checked)
            {
                // エラー表示をクリア
                this.SetErrorProvider(
                    this._ultraNumericLimitTemperature, string.Empty);
                return true;
            }

            bool ret = true;

            // 温度制限値
            if (this._configData.Model == EnumOvenType.CTO30A)
            {
                ret = this.ValidateNumeric(this._ultraNumericLimitTemperature,
                    MethodData.MIN_OVEN_TEMPERATURE_LIMIT, MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A);

            }
            else
            {
                ret = this.ValidateNumeric(this._ultraNumericLimitTemperature,
                    MethodData.MIN_OVEN_TEMPERATURE_LIMIT, MethodData.MAX_OVEN_TEMPERATURE_LIMIT);
            }

            return ret;
        }

        /// <summary>
        /// CalvetixNumericEditor shows errors through its own ErrorText property, because it is
        /// outside the standard ErrorProvider. Every call, including one with an empty message that
        /// clears an error, also forwards the message to the error bar, keyed by the control's
        /// TabIndex.
        /// </summary>
        protected override void SetErrorProvider(Control sender, string message)
        {
            if (!(sender is CalvetixNumericEditor))
            {
                // 標準のErrorProviderで表示を行う
                this._errorProvider.SetError(sender, message);
            }
            else
            {
                // CalvetixNumericEditorは独自実装された値入力コントロールのため、
                // 標準のErrorProvider対象外
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }

            // The error bar entry is keyed by TabIndex, so a later call for the same control with
            // an empty message clears that control's entry.
            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            args.SenderID = sender.TabIndex;
            args.Message = message;
            this.AddErrorEvent(sender, args);
        }

        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Hands the error on to the base class's error list.
            this.AddErrorMessage(sender, e);
        }
        #endregion
        #endregion        

        #region 各クラスのイベント関連

        #region タブ上の値変更チェック
        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before the event is raised, so a listener that calls IsDirty sees
            // true.
            this._isDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        private void _ultraCheckUseOven_CheckedChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();

            // Turning control off disables both editors; the validation calls that follow then
            // clear their markers, because the validators treat unchecked fields as valid.
            this._ultraNumericOvenTemperature.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraNumericLimitTemperature.Enabled = this._ultraCheckUseOven.Checked;

            this.ValidateOvenTemperature();
            this.ValidateLimit();
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Any value change, including one made by UpdateGeneralPanel while loading, marks the
            // panel dirty.
            this.UserControlUI_DirtyEvent();
        }
        #endregion

        #region Read Only
        private void _ultraCheckUseOven_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            if (this._isReadOnly)
            {
                // In read-only mode the proposed state is replaced by the current one, which
                // cancels the click.
                e.NewCheckState = this._ultraCheckUseOven.CheckState;
            }
        }
        #endregion

        #region 入力チェック（フィールド更新時）
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // ここでpropertygridの更新が走る。
            // 入力チェックをやりコントロールを更新するとPropertyGridの更新とぶつかる
            // →PropertyGridの値がおかしくなる
            // フィールド更新の時にチェックを行うようにする。

            if (sender == this._ultraNumericOvenTemperature)
            {
                // Only the editor being left is checked, so a marker on the other field stays as
                // it was.
                this.ValidateOvenTemperature();
            }
            else if (sender == this._ultraNumericLimitTemperature)
            {
                this.ValidateLimit();
            }
        }
        #endregion

        #region リソースイベント

        #region _resources_SetResourcePropertyEvent(object sender, MethodUIResourcesEventArgs e)
        /// <summary>
        /// リソースにプロパティが設定された際に呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送出元</param>
        /// <param name="e">イベントデータ</param>
        /// <returns>送信された値が利用できるか報告する情報</returns>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // The result is always OK, whether or not the key was recognized.
            this.UpdateThisResource(e.Value);

            return new ResourceResult(
                EResourceResult.OK,
                string.Empty);
        }
        #endregion

        #region UpdateThisResource(IUCKeyValue keyValue)
        /// <summary>
        /// 流量に関するリソースの更新を行うよう指示する
        /// </summary>
        /// <param name="keyValue">受け取ったリソースの値</param>
        private void UpdateThisResource(IUCKeyValue keyValue)
        {
            string identifier = keyValue.ID;

            // Only a flow value given as a double is copied into the procedure's flow entry; other
            // identifiers and value types are ignored.
            if (MethodUIResources.ID_FLOW == identifier)
            {
                if (keyValue is IUCKeyValueDouble)
                {
                    this._resourceProcedure.KeyValueFlow.Value = ((IUCKeyValueDouble)keyValue).Value;
                }
            }
        }
        #endregion

        #endregion

        #endregion

        #region リソースとの連携処理

        #region NotifyLogEntry(string message)
        /// <summary>
        /// ロギングを行うためのLogEntryイベントを送出する
        /// </summary>
        /// <param name="localizedMessage"></param>
        /// <param name="enMessage"></param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text is always written to the driver log at warning level, even when no
            // LogEntry handler is attached.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);

            if (this.LogEntry == null) { return; }
            this.LogEntry(localizedMessage, enMessage);
        }
        #endregion

        #endregion
        #endregion

        #region IDispose

        #region Dispose(bool disposing)
        // オーバーライド必要
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container owns the error provider created in InitializeComponent, so
                // disposing it releases that too.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// The numeric editors accept up to three digits with no MinValue or MaxValue set, so
        /// ranges are enforced only by the validation methods. The check box starts checked, and
        /// each editor's ValueChanged and Leave events share one handler pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperature;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperatureUnit;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTEperatureLimit;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelLimitTemperature;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraPanelColumnOven = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericLimitTemperature = new CalvetixNumericEditor();
            this._ultraNumericOvenTemperature = new CalvetixNumericEditor();
            this._ultraCheckUseOven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelOvenTemperature = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOvenTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTEperatureLimit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelLimitTemperature = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraPanelColumnOven.ClientArea.SuspendLayout();
            this._ultraPanelColumnOven.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Properties.Resources.icon_oven;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelColumnOven);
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
            // _ultraLabelOvenTemperature
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance14, "appearance14");
            _ultraLabelOvenTemperature.Appearance = appearance14;
            resources.ApplyResources(_ultraLabelOvenTemperature, "_ultraLabelOvenTemperature");
            _ultraLabelOvenTemperature.Name = "_ultraLabelOvenTemperature";
            // 
            // _ultraLabelOvenTemperatureUnit
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelOvenTemperatureUnit.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelOvenTemperatureUnit, "_ultraLabelOvenTemperatureUnit");
            _ultraLabelOvenTemperatureUnit.Name = "_ultraLabelOvenTemperatureUnit";
            // 
            // _ultraLabelTEperatureLimit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelTEperatureLimit.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelTEperatureLimit, "_ultraLabelTEperatureLimit");
            _ultraLabelTEperatureLimit.Name = "_ultraLabelTEperatureLimit";
            // 
            // _ultraLabelLimitTemperature
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelLimitTemperature.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelLimitTemperature, "_ultraLabelLimitTemperature");
            _ultraLabelLimitTemperature.Name = "_ultraLabelLimitTemperature";
            // 
            // _ultraPanelColumnOven
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraPanelColumnOven.Appearance = appearance1;
            this._ultraPanelColumnOven.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelColumnOven.BorderStyle = (Infragistics.Win.UIElementBorderStyle)16;
            // 
            // _ultraPanelColumnOven.ClientArea
            // 
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelTEperatureLimit);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraNumericLimitTemperature);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelLimitTemperature);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelOvenTemperatureUnit);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraNumericOvenTemperature);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraCheckUseOven);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelOvenTemperature);
            this._ultraPanelColumnOven.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelColumnOven, "_ultraPanelColumnOven");
            this._ultraPanelColumnOven.Name = "_ultraPanelColumnOven";
            // 
            // _ultraNumericLimitTemperature
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericLimitTemperature.Appearance = appearance3;
            this._ultraNumericLimitTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericLimitTemperature, "_ultraNumericLimitTemperature");
            this._ultraNumericLimitTemperature.MaskInput = "nnn";
            this._ultraNumericLimitTemperature.MaxValue = null;
            this._ultraNumericLimitTemperature.MinValue = null;
            this._ultraNumericLimitTemperature.Name = "_ultraNumericLimitTemperature";
            this._ultraNumericLimitTemperature.PromptChar = ' ';
            this._ultraNumericLimitTemperature.TabNavigation = (Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation)0;
            this._ultraNumericLimitTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericLimitTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericOvenTemperature
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericOvenTemperature.Appearance = appearance6;
            this._ultraNumericOvenTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericOvenTemperature, "_ultraNumericOvenTemperature");
            this._ultraNumericOvenTemperature.MaskInput = "nnn";
            this._ultraNumericOvenTemperature.MaxValue = null;
            this._ultraNumericOvenTemperature.MinValue = null;
            this._ultraNumericOvenTemperature.Name = "_ultraNumericOvenTemperature";
            this._ultraNumericOvenTemperature.PromptChar = ' ';
            this._ultraNumericOvenTemperature.TabNavigation = (Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation)0;
            this._ultraNumericOvenTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericOvenTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckUseOven
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckUseOven.Appearance = appearance2;
            this._ultraCheckUseOven.Checked = true;
            this._ultraCheckUseOven.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckUseOven, "_ultraCheckUseOven");
            this._ultraCheckUseOven.Name = "_ultraCheckUseOven";
            this._ultraCheckUseOven.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseOven_ValidateCheckState);
            this._ultraCheckUseOven.CheckedChanged += new System.EventHandler(this._ultraCheckUseOven_CheckedChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SimpleMethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = Properties.Resources.icon_oven;
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraPanelColumnOven.ClientArea.ResumeLayout(false);
            this._ultraPanelColumnOven.ClientArea.PerformLayout();
            this._ultraPanelColumnOven.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Null until a configuration is set; validation, GetDataGeneralPanel and GetMethodSettings
        /// read it, so it must be set before they run.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Holds the method currently being edited; SetMethodSettings replaces it and
        /// GetMethodSettings writes the controls' values back into it.
        /// </summary>
        private MethodData _data;

        private bool _isReadOnly;
        /// <summary>
        /// True after any user edit; cleared after loading in UpdateUI and SetMethodSettings.
        /// </summary>
        private bool _isDirty;
        private IUCResources _systemControllerResources;
        /// <summary>
        /// Served to callers through GetResourceInterface; property sets on it are routed to
        /// _resources_SetResourcePropertyEvent.
        /// </summary>
        private readonly MethodUIResources _resources = new MethodUIResources();
        /// <summary>
        /// Receives the resources object in the constructor, builds its command list from each
        /// configuration and holds the flow value.
        /// </summary>
        private readonly MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        #endregion

        private System.ComponentModel.IContainer components;

        #region 入力要素

        private Infragistics.Win.Misc.UltraPanel _ultraPanelColumnOven;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseOven;
        private CalvetixNumericEditor _ultraNumericOvenTemperature;
        private CalvetixNumericEditor _ultraNumericLimitTemperature;

        #endregion

        #region バリデータ

        /// <summary>
        /// Used for every control except the numeric editors, which show errors through their own
        /// ErrorText.
        /// </summary>
        private ErrorProvider _errorProvider;

        #endregion

        #endregion

    }

}
