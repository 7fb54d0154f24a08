/*
 * Hosts a method-editing control inside an instrument method editor page and moves settings
 * between the edited method's stage data and the control's XML. On entering a device-view session,
 * stage property values are converted to XML and loaded into the control, after the process
 * interface is reset to defaults while selected key values are kept. On leaving, the control's XML
 * is converted back to property values, stored into the edited method, passed through each
 * post-converter, and a root device is added to the ready-for-inject list. Initialize subscribes
 * to the page's events and stores the page and edited method, which the session, validation and
 * enabled-change handlers then read. Store and Cancel take and reapply a snapshot of the control's
 * XML, and a timer nudges the control's width to force a relayout after size changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    /// <summary>
    /// メソッドエディタのUIクラス
    /// </summary>
    public class MethodEditorUI : UserControl, IPageCancelable, IInitPage
    {
        private DeviceInformation _deviceInformation; //静的デバイス情報
        private IUCUIMethodBase _methodUI; //メソッド編集UI
        private IUCProcessIFMethod _processIF; //プロセスIF
        private IMethodOperatorFactory _methodOperatorFactory;
        private IRelatedValueFactory _relatedValueFactory;
        private IEditMethod _editMethod;
        private IPage _page;
        private string _captionText = string.Empty;
        private DriverLogger _logger;
        /// <summary>
        /// Snapshot written by Store and reapplied by Cancel; while it is still empty, Cancel does
        /// nothing.
        /// </summary>
        private string _baseSettingsXml = "";

        private IMethodPreValidator _preValidator;

        private List<IUCtoDDKPostConverter> _ucToDdkPostConverters = new List<IUCtoDDKPostConverter>();

        /// <summary>
        /// IDs of key values that survive the reset to default settings in SetScriptToMethod;
        /// filled once in the constructor.
        /// </summary>
        private List<string> _noChangeKeyValueID = new List<string>();

        /// <summary>
        /// Set after a store on session leave when the mode is not Add; while true, a later leave
        /// skips storing again. Cleared when a session is entered.
        /// </summary>
        private bool _hasSetMethodXmlToScript = false;

        /// <summary>
        /// Makes SetModified run at most once per session; reset on session enter.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Set by control_SizeChanged and consumed by the timer tick; guarded by a lock on this
        /// instance.
        /// </summary>
        private bool _isChanged;
        /// <summary>
        /// True only while the timer changes the width itself, so the SizeChanged events it raises
        /// are not recorded as new changes.
        /// </summary>
        private bool _isTimerProc;

        private IContainer components = null;
        private Timer _refleshTimer;
        private Panel _panelLoading;

        public MethodEditorUI(
            DeviceInformation deviceInformation, string captionText,
            IUCUIMethodBase methodUI, IUCProcessIFMethod processIF,
            IMethodOperatorFactory methodOperatorFactory,
            IRelatedValueFactory relatedValueFactory,
            List<IUCtoDDKPostConverter> ucToDdkPostConverters,
            IMethodPreValidator preValidator,
            List<string> noChangeKeyValueID
            )
        {
            this._relatedValueFactory = relatedValueFactory;
            this._methodOperatorFactory = methodOperatorFactory;
            this._preValidator = preValidator;
            var symbol = deviceInformation.CreateDeviceSymbolProperty();
            this._logger = new DriverLogger(this, symbol.GetInstrumentName());
            // AddRange copies the IDs, so later changes to the caller's list have no effect here.
            this._noChangeKeyValueID.AddRange(noChangeKeyValueID);

            if (deviceInformation == null) return;

            this._deviceInformation = deviceInformation;
            this._captionText = captionText ?? captionText;
            this._methodUI = methodUI;

            // Only a UI implementing the modify-state interface can report edits; with any other
            // UI the method is never marked modified from here.
            var modify = this._methodUI as IUCUIMethodModifyState;
            if (modify != null)
            {
                modify.DirtyEvent += new Calvetix.UniversalControl.Types.DirtyEventHandler(methodUIModify_DirtyEvent);
            }

            this._processIF = processIF;
            InitializeComponent();

            var control = methodUI as Control;
            if (control != null)
            {
                // The hosted control fills this page and starts hidden; MethodEditorUI_Load makes
                // it visible and hides the loading panel.
                this.Controls.Add(control);
                control.Dock = DockStyle.Fill;

                // Hooks Leave on the control and on every descendant, so leaving any of them runs
                // validation on all children.
                SetFourceLeave(control);

                control.Visible = false;

            }

            // Converters are kept in the given order, and SetMethodXmlToScript runs them in that
            // order.
            ucToDdkPostConverters.ForEach(one =>
            {
                this._ucToDdkPostConverters.Add(one);
            });

        }

        /// <summary>
        /// デバイスをReady for Injectリストに追加する
        /// </summary>
        private void AddWaitReadyForInjectDevice()
        {
            // Before Initialize has set the page there is nothing to register with.
            if (this._page == null)
            {
                return;
            }

            var deviceSymbol = this._deviceInformation.GetDeviceSymbol();

            var collection = this._page.Component.SystemComponent.InjectorSubsystem.ReadyForInjectDevices;
            // The check by symbol makes this idempotent, so calls from both Initialize and
            // SetMethodXmlToScript leave a single entry.
            if (collection.Any(x => x.Symbol == deviceSymbol) == true)
            {
                return;
            }

            collection.Add(deviceSymbol);
        }

        private void SetFourceLeave(Control control)
        {
            // Items in a Controls collection that are not Control instances arrive here as null
            // and end the recursion.
            if (control == null || control.Controls == null)
            {
                return;
            }

            // Depth-first: children are hooked before their parent.
            foreach (var child in control.Controls)
            {
                SetFourceLeave(child as Control);
            }

            control.Leave += new EventHandler(MethodEditorUI_Leave);
        }

        private void MethodEditorUI_Leave(object sender, EventArgs e)
        {
            // Validates all child controls of this editor, not only the one that lost focus.
            this.ValidateChildren();
        }

        /// <summary>
        /// 更新イベント処理
        /// </summary>
        private void methodUIModify_DirtyEvent()
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI Fire Dirty event"));

            // Ignored before Initialize has supplied the edited method, and after the first
            // forwarded change in the current session.
            if (this._editMethod == null || this._isDirty == true)
            {
                return;
            }

            var modify = this._methodUI as IUCUIMethodModifyState;
            // The event alone is not enough; the UI must also report itself dirty.
            if (modify == null || modify.IsDirty() == false)
            {
                return;
            }

            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "_editMethod.SetModified()"));
            this._editMethod.SetModified();
            this._isDirty = true;
        }

        /// <summary>
        /// script＝＞XML＝＝＞UIへパース
        /// </summary>
        private void SetScriptToMethod()
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.SetScriptToMethod()"));

            var stages = this._editMethod.Stages;
            // Here the flag is true for every mode other than Add, while the same-named flag in
            // SetMethodXmlToScript is true only in Add.
            bool isInWizard = this._editMethod.Mode != EditMode.Add;

            var createdPropertyValues = this._methodOperatorFactory.PropertyValueFactory.CreateByStages(this._deviceInformation, stages, isInWizard);
            var parentDeviceUID = this._deviceInformation.GetDeviceUID();
            var deviceName = this._deviceInformation.GetDeviceName();
            var converter = this._deviceInformation.CreateConverter();

            //メソッド読み込み時の不要項目リセット対応
            var currentKV = this.GetNoChangeValues();
            {
                string defaultXml;
                this._processIF.GetDefaultMethodSettings(out defaultXml);
                this._processIF.SetMethodSettings(defaultXml);
            }
            this.SetNoChangeValues(currentKV);

            string xml;
            // Converts the stage property values through the process interface into method XML for
            // the control.
            this._methodOperatorFactory.CreateConverter(this._deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), this._processIF)
                    .ConvertAndCreate(
                        this._deviceInformation.GetDeviecSettings(),
                        createdPropertyValues,
                        this._logger,
                        out xml
                    );

            // When conversion yields no XML, the control's own current XML is reloaded unchanged
            // and a warning is logged.
            if (string.IsNullOrEmpty(xml) == true)
            {
                this._methodUI.GetMethodSettings(out xml);
                this._logger.LogMessage(EAuditLevel.Warning, "Fail to convert method. DeviceName:" + deviceName);
            }

            this._logger.Trace(string.Format(
                "<MethodInfoXML><MethodInfo>[Script to MethodXML on PGM Editor, Convert Result XML][{0}]</MethodInfo>" +
                "<MethodXMLValue>{1}</MethodXMLValue></MethodInfoXML>",
                this._deviceInformation.GetDeviceName(), xml)
                );

            // The result of ValidateMethodSettings is not used here; validation is called only
            // after loading.
            this._methodUI.SetMethodSettings(xml);
            this._methodUI.ValidateMethodSettings();
        }

        private List<IUCKeyValue> GetNoChangeValues()
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.GetNoChangeValues()"));

            string xml;
            // Side effect: the control's XML is written into the process interface before the
            // values are read from it.
            this._methodUI.GetMethodSettings(out xml);

            this._processIF.SetMethodSettings(xml);
            var provider = this._processIF as IUCResourcesProvider;
            // Without a resource provider or a "method" resource set, an empty list is returned
            // and nothing is restored later.
            if (provider == null)
            {
                return new List<IUCKeyValue>();
            }

            IUCResources resources;
            provider.GetResourceInterface("method", out resources);
            if (resources == null)
            {
                return new List<IUCKeyValue>();
            }

            var results = new List<IUCKeyValue>();
            foreach (string keyValueID in this._noChangeKeyValueID)
            {
                IUCKeyValue keyValue;
                // IDs whose lookup is not OK are skipped; with three IDs and one failing lookup,
                // two values are returned.
                if (resources.GetResourceProperty(keyValueID, out keyValue).ResourceResult == EResourceResult.OK)
                {
                    results.Add(keyValue);
                }
            }

            return results;
        }

        private void SetNoChangeValues(List<IUCKeyValue> noChangeValues)
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.SetNoChangeValues()"));

            var provider = this._processIF as IUCResourcesProvider;
            if (provider == null)
            {
                return;
            }
            IUCResources resources;
            provider.GetResourceInterface("method", out resources);
            if (resources == null)
            {
                return;
            }

            IUCResourceResult[] results;
            // Per-value results are not inspected; an empty list writes nothing.
            resources.SetResourceProperties(noChangeValues.ToArray(), false, out results);
        }

        /// <summary>
        /// UI＝＞XML＝＝＞scriptへ変換
        /// </summary>
        private void SetMethodXmlToScript()
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.SetMethodXmlToScript()"));

            string xml;
            this._methodUI.GetMethodSettings(out xml);
            // Empty XML stops the store entirely: the method is unchanged, the stored flag keeps
            // its value and no ready-for-inject registration happens.
            if (string.IsNullOrEmpty(xml) == true)
            {
                return;
            }
            this._processIF.SetMethodSettings(xml);

            this._logger.Trace(string.Format(
                "<MethodInfoXML><MethodInfo>[MethodXML to Script on PGM Editor, XML in MethodUI][{0}]</MethodInfo>" +
                "<MethodXMLValue>{1}</MethodXMLValue></MethodInfoXML>",
                this._deviceInformation.GetDeviceName(), xml)
                );

            List<IPropertyValueInternal> propertyValues;
            // XML is parsed into property values first; these then replace the method's values,
            // and the post-converters run afterwards against the same method and page.
            this._methodOperatorFactory.CreateConverter(this._deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), this._processIF)
                    .Store(
                        this._deviceInformation.GetDeviecSettings(),
                        xml,
                        this._relatedValueFactory,
                        out propertyValues
                        );

            // True only in Add mode, the opposite of the flag in SetScriptToMethod.
            var isInWizard = this._editMethod.Mode == EditMode.Add;

            this._methodOperatorFactory.CreateStore(this._deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), this._deviceInformation)
                .StoreWithReplacing(propertyValues, this._editMethod, this._page, isInWizard);

            this._ucToDdkPostConverters.ForEach(one => { one.ConvertAndStore(this._editMethod, this._page, isInWizard); });

            // In Add mode this stays false, so every session leave stores the control's XML again.
            this._hasSetMethodXmlToScript = this._editMethod.Mode != EditMode.Add;

            // Only the root device registers itself for ready-for-inject.
            if (this._deviceInformation.IsRootDevice == true)
            {
                AddWaitReadyForInjectDevice();
            }
        }

        /// <summary>
        /// メソッドUIの内容を検証する
        /// </summary>
        /// <returns>OK:True, NG:False</returns>
        private bool ValidateMethodUI()
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.ValidateMethodUI()"));

            // Without a hosted UI the UI counts as valid.
            if (this._methodUI == null)
            {
                return true;
            }
            return this._methodUI.ValidateMethodSettings();
        }

        /// <summary>
        /// メソッドデータの内容を検証する
        /// </summary>
        /// <returns>OK:True, NG:False</returns>
        private bool ValidateMethodScript(out List<string> errorMessageList)
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.ValidateMethodScript()"));

            var stages = this._editMethod.Stages;
            errorMessageList = new List<string>();

            // The pre-validation of raw DDK values runs only in Edit mode; its errors are added to
            // the list but do not affect the return value.
            if (this._editMethod.Mode == EditMode.Edit)
            {
                var ddkValues = this._methodOperatorFactory.PropertyValueFactory.CreateDDKValueByStages(this._deviceInformation, stages, false);

                var ddkValidateResult = this._preValidator.Validate(this._deviceInformation.GetDeviecSettings(), ddkValues);
                if (!ddkValidateResult.IsOK())
                {
                    errorMessageList.AddRange(GetErrorMessages(ddkValidateResult));
                }
            }

            // Here the stage values are always built with the flag set to true, whatever the edit
            // mode.
            var createdPropertyValues = this._methodOperatorFactory.PropertyValueFactory.CreateByStages(this._deviceInformation, stages, true);
            var parentDeviceUID = this._deviceInformation.GetDeviceUID();
            var deviceName = this._deviceInformation.GetDeviceName();
            var converter = this._deviceInformation.CreateConverter();

            var result = this._methodOperatorFactory.CreateValidator(this._deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), this._processIF)
                            .Validate(
                                this._deviceInformation.GetDeviecSettings(),
                                createdPropertyValues
                            );

            var errors = GetErrorMessages(result);
            errorMessageList.AddRange(errors);

            // The result comes only from the main validator; with a failing pre-validation and a
            // passing main validation this returns true while the list still holds errors.
            return result.IsOK();
        }

        private List<string> GetErrorMessages(OverallValidateResult result)
        {
            var errorResults = result.GetErrorResultList();
            SymbolToIDConverter converter = this._deviceInformation.CreateConverter();
            var errorList = new List<string>();

            foreach (ValidateResult validateResult in errorResults)
            {
                var convertedDDK_IDs = new List<string>();
                foreach (string ddkIDofvalueInfo in validateResult.DDKPropertyIDs)
                {
                    // Each DDK property ID is turned into a full symbol path before the messages
                    // are built, so the messages name symbols rather than IDs.
                    convertedDDK_IDs.Add(converter.CreateSymbolFulPath(ddkIDofvalueInfo));
                }
                validateResult.GetErrorMessageList(convertedDDK_IDs).ForEach(m => errorList.Add(m));
            }
            return errorList;
        }

        private void _refleshTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms and refreshes the hosted control on each tick.
            var u_control = _methodUI as UserControl;
            if (u_control != null)
            {
                u_control.Refresh();
            }

            if (_isChanged)
            {
                _isTimerProc = true;

                // Growing and shrinking the width by one pixel forces a layout pass; both changes
                // raise SizeChanged while _isTimerProc is set, so they are not recorded.
                u_control.Width += 1;
                u_control.Width -= 1;

                lock (this)
                {
                    _isChanged = false;
                }

                _isTimerProc = false;
            }
        }

        private void control_SizeChanged(object sender, EventArgs e)
        {
            // Subscribed only in Edit mode from Initialize; changes are recorded only while the
            // control is visible.
            var control = _methodUI as Control;
            if (control == null)
            {
                return;
            }

            if (control.Visible == false)
            {
                return;
            }

            lock (this)
            {
                // A change raised by the timer's own nudge is ignored, which prevents an endless
                // resize loop.
                if (_isTimerProc == false)
                {
                    _isChanged = true;
                }
            }
        }

        #region IPageCancelable メンバ

        /// <summary>
        /// ページタイトルの取得
        /// </summary>
        /// <param name="mode">編集モード</param>
        /// <returns>ページタイトル</returns>
        public string GetCaption(EditMode mode)
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.GetCaption()"));

            // The edit mode is not used; the same caption is returned for every mode.
            return this._captionText;
        }

        public void Store()
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.Store()"));

            // The snapshot is taken only when the UI validates; otherwise the previous snapshot is
            // kept.
            if (this._methodUI.ValidateMethodSettings() == false)
            {
                return;
            }

            string xml = "";
            try
            {
                this._methodUI.GetMethodSettings(out xml);
                this._baseSettingsXml = xml;
            }
            catch (Exception ex)
            {
                // On failure the snapshot keeps its earlier value, and the error is logged.
                xml = "";
                this._logger.LogMessage(EAuditLevel.Abort, "Fail to Page cancel.", ex);
            }
        }

        public void Cancel()
        {
            this._logger.Trace(string.Format("[{0}]{1}", this._deviceInformation.GetDeviceName(), "MethodEditorUI.Cancel()"));

            // Without a successful Store there is no snapshot to restore.
            if (string.IsNullOrEmpty(this._baseSettingsXml) == true)
            {
                return;
            }

            try
            {
                // Reloads the XML captured by the last successful Store; a failure is logged and
                // not rethrown.
                this._methodUI.SetMethodSettings(this._baseSettingsXml);
            }
            catch (Exception ex)
            {
                this._logger.LogMessage(EAuditLevel.Abort, "Fail to Page cancel.", ex);
            }
        }

        #endregion

        #region IInitPage メンバ

        /// <summary>
        /// ページ初期化処理
        /// </summary>
        /// <param name="page"></param>
        /// <param name="editMethod"></param>
        public void Initialize(IPage page, IEditMethod editMethod)
        {
            var component = page.Component;
            // イベントをEditMethodに登録して編集エリアの青帯で実施する
            component.EditMethod.MethodValidationEvent += new EventHandler<MethodValidationArgs>(EditMethod_MethodValidationEvent);

            component.DeviceViewSessionEnterEvent += new EventHandler<SessionEventArgs>(component_DeviceViewSessionEnterEvent);
            component.DeviceViewSessionLeaveEvent += new EventHandler<SessionEventArgs>(component_DeviceViewSessionLeaveEvent);
            component.PageValidationEvent += new EventHandler<PageValidationArgs>(component_PageValidationEvent);
            component.EnabledChanged += new EventHandler<EnabledChangedEventArgs>(component_EnabledChanged);
            page.ShowHelp += new EventHandler<HandledEventArgs>(_page_ShowHelp);


            // The page and method are stored only after subscribing; handlers that read them
            // assume Initialize has completed.
            this._editMethod = editMethod;
            this._page = page;

            var control = _methodUI as Control;
            // Size tracking and hiding the control happen only in Edit mode.
            if (control != null && this._editMethod.Mode == EditMode.Edit)
            {
                control.SizeChanged += new EventHandler(control_SizeChanged);
                control.Visible = false;
            }

            // The loading panel is shown only in Add mode.
            this._panelLoading.Visible = this._editMethod.Mode == EditMode.Add;

            if (this._deviceInformation.IsRootDevice == true)
            {
                AddWaitReadyForInjectDevice();
            }
        }

        void _page_ShowHelp(object sender, HandledEventArgs e)
        {
            if (this._methodUI == null)
            {
                return;
            }

            this._methodUI.ShowHelp();
        }

        private void component_DeviceViewSessionEnterEvent(object sender, SessionEventArgs e)
        {
            // A new session starts clean: the next change marks the method modified again, and the
            // next leave stores again.
            this._isDirty = false;
            this._hasSetMethodXmlToScript = false;

            this.SetScriptToMethod();
        }

        private void component_DeviceViewSessionLeaveEvent(object sender, SessionEventArgs e)
        {
            // Skips the store when a non-Add session has already stored since entering.
            if (this._hasSetMethodXmlToScript == false)
            {
                this.SetMethodXmlToScript();
            }
        }

        private void component_PageValidationEvent(object sender, PageValidationArgs e)
        {
            // Only the UI is checked here; the stage data is checked in the method validation
            // event.
            if (this.ValidateMethodUI() == false)
            {
                var message = MessageResource.PageValidationFailed;

                e.Fail(message);
            }
        }

        /// <summary>
        /// メソッドエディタの検証イベント処理
        /// </summary>
        private void EditMethod_MethodValidationEvent(object sender, MethodValidationArgs e)
        {
            //UI検証
            bool uiValidateResult = this.ValidateMethodUI();
            if (uiValidateResult == false)
            {
                // The UI failure is listed under this page's caption.
                var message = MessageResource.ValidateFailed;

                e.AddErrorMessage(message, this._page, this._captionText);
            }

            List<string> errorMessageList = null;
            //バリューファイル編集内容検証
            var scriptValidateResult = this.ValidateMethodScript(out errorMessageList);
            // Saving with errors is allowed only when both checks pass; a valid UI with invalid
            // stage data gives false.
            e.AllowSavingMethodWithErrors = scriptValidateResult && uiValidateResult;
            foreach (string error in errorMessageList)
            {
                // Stage data errors are listed under the device name.
                e.AddErrorMessage(error, _page, this._deviceInformation.GetDeviceName());
            }
        }

        private void component_EnabledChanged(object sender, EnabledChangedEventArgs e)
        {
            var control = _methodUI as UserControl;
            if (control == null)
            {
                return;
            }

            bool newEnabled = true;
            // An Enabled value without a value means enabled.
            if(this._page.Component.Enabled.HasValue == true)
            {
                newEnabled = this._page.Component.Enabled.Value;
            }

            control.Enabled = newEnabled;
        }

        #endregion

        #region アプリケーションイベント

        private void MethodEditorUI_Load(object sender, EventArgs e)
        {
            var control = _methodUI as Control;
            if (control == null)
            {
                return;
            }

            // Showing the control and hiding the loading panel on Load replaces the placeholder
            // with the editor.
            control.Visible = true;
            _panelLoading.Visible = false;
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the refresh timer, so disposing it also stops the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created enabled, so it starts ticking at 500 ms intervals as soon as it is
        /// created, and the loading panel fills the page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this._refleshTimer = new Timer(this.components);
            this._panelLoading = new Panel();
            this.SuspendLayout();
            // 
            // _refleshTimer
            // 
            this._refleshTimer.Enabled = true;
            this._refleshTimer.Interval = 500;
            this._refleshTimer.Tick += new EventHandler(this._refleshTimer_Tick);
            // 
            // _panelLoading
            // 
            this._panelLoading.Dock = DockStyle.Fill;
            this._panelLoading.Location = new Point(0, 0);
            this._panelLoading.Name = "_panelLoading";
            this._panelLoading.Size = new Size(150, 150);
            this._panelLoading.TabIndex = 0;
            // 
            // MethodEditorUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._panelLoading);
            this.Name = "MethodEditorUI";
            this.Load += new EventHandler(this.MethodEditorUI_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
