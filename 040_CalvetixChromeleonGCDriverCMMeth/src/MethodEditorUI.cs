/*
 * Embeds a method-editing control in an instrument method editor page and keeps the control and
 * the edit method's stages in sync. Entering a device view session converts the stage values into
 * method XML and loads it into the control. Leaving the session converts the control's XML back
 * into property values, writes them into the stages and then runs the post converters. Page and
 * method validation events run the control's own check plus a script check over the stage values.
 * A dirty event from the control marks the edit method modified once per session, and a timer
 * forces the control to lay out again after it is resized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dionex.DDK.V2;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.Extensibility;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.Extensibility.HostedEditors;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// Handlers subscribed in Initialize read _editMethod and _page, so Initialize must run before
    /// any session, validation or dirty event can do real work.
    /// </summary>
    public class MethodEditorUI : UserControl, IPageCancelable, IInitPage
    {
        private IContainer components;
        private Timer _refleshTimer;
        private Panel _panelLoading;
        private DeviceInformation _deviceInformation;
        /// <summary>
        /// Returned by GetCaption and used as the error source when the control itself fails
        /// validation.
        /// </summary>
        string _captionText = string.Empty;
        /// <summary>
        /// Snapshot of the control's XML taken by Store and restored by Cancel; while it is empty,
        /// Cancel does nothing.
        /// </summary>
        private string _baseSettingsXml = "";
        private IUCUIMethodBase _methodUI;
        private IUCProcessIFMethod _processIF;
        private IMethodOperatorFactory _methodOperatorFactory;
        private IRelatedValueFactory _relatedValueFactory;
        private IEditMethod _editMethod;
        private IPage _page;
        /// <summary>
        /// Each converter runs after every write-back of the control's XML into the stages, in list
        /// order.
        /// </summary>
        private List<IUCtoDDKPostConverter> _ucToDdkPostConverters = new List<IUCtoDDKPostConverter>();
        private DriverLogger _logger;
        private IMethodPreValidator _preValidator;
        /// <summary>
        /// IDs of key values that survive the reset to default settings in SetScriptToMethod.
        /// </summary>
        List<string> _noChangeKeyValueID = new List<string>();
        /// <summary>
        /// Set after a write-back outside SystemMethod mode, so a second leave in the same session
        /// does not write again. Entering a session clears it. In SystemMethod mode it stays false,
        /// so every leave writes.
        /// </summary>
        private bool _hasSetMethodXmlToScript = false;
        /// <summary>
        /// Limits SetModified to one call per session; cleared when a session is entered.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Set by the size-change handler and consumed by the timer; _isTimerProc stops the timer's
        /// own width nudge from setting it again.
        /// </summary>
        private bool _isChanged;
        private bool _isTimerProc;

        public MethodEditorUI(
            DeviceInformation deviceInformation
            , string captionText
            , IUCUIMethodBase methodUI
            , IUCProcessIFMethod processIF
            , IMethodOperatorFactory methodOperatorFactory
            , IRelatedValueFactory relatedValueFactory
            , List<IUCtoDDKPostConverter> ucToDdkPostConverters
            , IMethodPreValidator preValidator
            , List<string> noChangeKeyValueID
            )
        {
            _relatedValueFactory = relatedValueFactory;
            _methodOperatorFactory = methodOperatorFactory;
            _preValidator = preValidator;

            DeviceSymbolProperty symbolProperty = deviceInformation.CreateDeviceSymbolProperty();
            _logger = new DriverLogger(this, symbolProperty.GetInstrumentName());

            // The IDs are copied into this control's own list, so later changes to the caller's
            // list have no effect here.
            _noChangeKeyValueID.AddRange(noChangeKeyValueID);

            if (deviceInformation != null)
            {
                _deviceInformation = deviceInformation;

                _captionText = (captionText != null) ? captionText : captionText;
                _methodUI = methodUI;
                IUCUIMethodModifyState methodUIModify = _methodUI as IUCUIMethodModifyState;
                if (methodUIModify != null)
                {
                    // Lets edits in the control mark the host's edit method as modified.
                    methodUIModify.DirtyEvent += methodUIModify_DirtyEvent;
                }

                _processIF = processIF;

                // InitializeComponent adds the loading panel first, so the method control is added
                // after it.
                this.InitializeComponent();

                Control ucUIMethodControl = methodUI as Control;
                if (ucUIMethodControl != null)
                {
                    // The control fills the page but stays hidden until the Load handler swaps it
                    // in for the loading panel.
                    this.Controls.Add(ucUIMethodControl);
                    ucUIMethodControl.Dock = DockStyle.Fill;
                    // Hooks Leave on the control and on every nested control, so leaving any of
                    // them runs child validation.
                    SetFourceLeave(ucUIMethodControl);
                    ucUIMethodControl.Visible = false;
                }

                ucToDdkPostConverters.ForEach(one => _ucToDdkPostConverters.Add(one));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer starts enabled and ticks every 500 ms, and the loading panel fills the page
        /// until Load runs.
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

        /// <summary>
        /// Registers this device's symbol in the injector subsystem's ready-for-inject list. It
        /// does nothing before Initialize has set _page or when the symbol is already listed, so
        /// repeated calls add no duplicates.
        /// </summary>
        private void AddWaitReadyForInjectDevice()
        {
            if (_page == null)
            {
                return;
            }

            ISymbol device = _deviceInformation.GetDeviceSymbol();

            IReadyForInjectDeviceCollection readyForInjectDevices = _page.Component.SystemComponent.InjectorSubsystem.ReadyForInjectDevices;
            if (readyForInjectDevices.Any(x => x.Symbol == device))
            {
                return;
            }

            readyForInjectDevices.Add(device);
        }

        /// <summary>
        /// Depth-first walk in which children are hooked before their parent. Calling it twice on
        /// the same tree would attach the handler twice.
        /// </summary>
        private void SetFourceLeave(Control control)
        {
            if (control == null || control.Controls == null)
            {
                return;
            }

            foreach (Control one in control.Controls)
            {
                SetFourceLeave(one);
            }

            control.Leave += MethodEditorUI_Leave;
        }

        /// <summary>
        /// Runs validation on child controls whenever focus leaves any hooked control.
        /// </summary>
        private void MethodEditorUI_Leave(object sender, EventArgs e)
        {
            this.ValidateChildren();
        }

        private void methodUIModify_DirtyEvent()
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI Fire Dirty event"));
            // Ignored before Initialize or once the edit method was already flagged in this
            // session.
            if (_editMethod == null || _isDirty)
            {
                return;
            }

            IUCUIMethodModifyState methodModifyState = _methodUI as IUCUIMethodModifyState;
            // Only a control that actually reports itself dirty marks the edit method modified.
            if (methodModifyState == null || !methodModifyState.IsDirty())
            {
                return;
            }
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "_editMethod.SetModified()"));
            _editMethod.SetModified();
            _isDirty = true;
        }

        /// <summary>
        /// The steps run in order. GetNoChangeValues loads the control's current XML into
        /// _processIF and reads the preserved keys. _processIF is then reset to defaults and the
        /// preserved keys are reapplied. Finally the stage values are converted on top, so keys
        /// missing from the stages keep either their preserved or their default value.
        /// </summary>
        private void SetScriptToMethod()
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.SetScriptToMethod()"));
            IStageCollection stageCollection = _editMethod.Stages;
            // True whenever the edit mode is anything other than SystemMethod.
            bool isSystemChange = (_editMethod.Mode != EditMode.SystemMethod);
            List<IPropertyValueInternal> settingValues = _methodOperatorFactory.PropertyValueFactory.CreateByStages(_deviceInformation, stageCollection, isSystemChange);

            string deviceUID = _deviceInformation.GetDeviceUID().GetUniqueIDString();
            string deviceName = _deviceInformation.GetDeviceName();
            SymbolToIDConverter symbolToXmlConverter = _deviceInformation.CreateConverter();

            List<IUCKeyValue> noChangeValues = GetNoChangeValues();
            string defaultMethodSettings = string.Empty;
            _processIF.GetDefaultMethodSettings(out defaultMethodSettings);
            _processIF.SetMethodSettings(defaultMethodSettings);
            SetNoChangeValues(noChangeValues);

            MethodConverter methodConverter = _methodOperatorFactory.CreateConverter(_deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), _processIF);
            string methodXml = string.Empty;
            methodConverter.ConvertAndCreate(_deviceInformation.GetDeviecSettings(), settingValues, _logger, out methodXml);
            // If conversion yields no XML, the control's current XML is loaded back, so the
            // control keeps its state; the failure is logged at abort level.
            if (string.IsNullOrEmpty(methodXml))
            {
                _methodUI.GetMethodSettings(out methodXml);
                _logger.LogMessage(EAuditLevel.Abort, "Fail to convert method. DeviceName:" + deviceName);
            }
            _logger.Trace(string.Format("<MethodInfoXML><MethodInfo>[Script to MethodXML on PGM Editor, Convert Result XML][{0}]</MethodInfo><MethodXMLValue>{1}</MethodXMLValue></MethodInfoXML>", _deviceInformation.GetDeviceName(), methodXml));
            _methodUI.SetMethodSettings(methodXml);
            // The validation result is not used here; it only lets the control refresh its own
            // error state.
            _methodUI.ValidateMethodSettings();
        }

        /// <summary>
        /// Returns an empty list when _processIF offers no resource provider or no "method"
        /// resource. IDs whose lookup is not OK are skipped, so three IDs with one failing yield
        /// two values. As a side effect it leaves the control's XML loaded in _processIF.
        /// </summary>
        private List<IUCKeyValue> GetNoChangeValues()
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.GetNoChangeValues()"));
            string getMethodXml = string.Empty;

            _methodUI.GetMethodSettings(out getMethodXml);
            _processIF.SetMethodSettings(getMethodXml);

            IUCResourcesProvider resourcesProvider = _processIF as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                return new List<IUCKeyValue>();
            }
            IUCResources resources;
            resourcesProvider.GetResourceInterface("method", out resources);
            if (resources == null)
            {
                return new List<IUCKeyValue>();
            }

            List<IUCKeyValue> values = new List<IUCKeyValue>();
            foreach (string one in _noChangeKeyValueID)
            {
                IUCKeyValue value;
                IUCResourceResult result = resources.GetResourceProperty(one, out value);
                if (result.ResourceResult == EResourceResult.OK)
                {
                    values.Add(value);
                }
            }
            return values;
        }

        /// <summary>
        /// Writes the preserved values back into the "method" resource. It does nothing without a
        /// provider or resource, and the per-value results are ignored.
        /// </summary>
        private void SetNoChangeValues(List<IUCKeyValue> noChangeValues)
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.SetNoChangeValues()"));

            IUCResourcesProvider resourcesProvider = _processIF as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                return;
            }
            IUCResources resources;
            resourcesProvider.GetResourceInterface("method", out resources);
            if (resources == null)
            {
                return;
            }
            IUCResourceResult[] results;
            resources.SetResourceProperties(noChangeValues.ToArray(), false, out results);
        }

        /// <summary>
        /// Writes the control's settings into the edit method. The XML is converted into property
        /// values, those values replace the matching stage values, and then every post converter
        /// runs.
        /// </summary>
        private void SetMethodXmlToScript()
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.SetMethodXmlToScript()"));
            string getMethodXml = string.Empty;

            _methodUI.GetMethodSettings(out getMethodXml);
            // An empty XML string writes nothing and leaves _hasSetMethodXmlToScript unchanged, so
            // the next leave tries again.
            if (string.IsNullOrEmpty(getMethodXml))
            {
                return;
            }
            _processIF.SetMethodSettings(getMethodXml);

            _logger.Trace(string.Format("<MethodInfoXML><MethodInfo>[MethodXML to Script on PGM Editor, XML in MethodUI][{0}]</MethodInfo><MethodXMLValue>{1}</MethodXMLValue></MethodInfoXML>", _deviceInformation.GetDeviceName(), getMethodXml));

            MethodConverter methodConverter = _methodOperatorFactory.CreateConverter(_deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), _processIF);
            List<IPropertyValueInternal> settingValues;
            methodConverter.Store(_deviceInformation.GetDeviecSettings(), getMethodXml, _relatedValueFactory, out settingValues);

            // Treated as wizard editing when the edit mode is SystemMethod.
            bool isInWizard = (_editMethod.Mode == EditMode.SystemMethod);

            MethodStore methodStore = _methodOperatorFactory.CreateStore(_deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), _deviceInformation);
            methodStore.StoreWithReplacing(settingValues, _editMethod, _page, isInWizard);

            _ucToDdkPostConverters.ForEach(one => one.ConvertAndStore(_editMethod, _page, isInWizard));
            _hasSetMethodXmlToScript = (_editMethod.Mode != EditMode.SystemMethod);
            // A root device re-registers itself for ready-for-inject after the stages are
            // replaced.
            if (_deviceInformation.IsRootDevice)
            {
                AddWaitReadyForInjectDevice();
            }
        }

        /// <summary>
        /// With no control there is nothing to check, so the result is valid.
        /// </summary>
        private bool ValidateMethodUI()
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.ValidateMethodUI()"));
            if (_methodUI == null)
            {
                return true;
            }
            bool isValid = _methodUI.ValidateMethodSettings();

            return isValid;
        }

        /// <summary>
        /// Fills errorMessageList and returns only the main validator's verdict. In Method mode the
        /// pre-validator also runs on DDK values, and its messages are reported but do not change
        /// the return value.
        /// </summary>
        private bool ValidateMethodScript(out List<string> errorMessageList)
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.ValidateMethodScript()"));
            IStageCollection stageCollection = _editMethod.Stages;
            errorMessageList = new List<string>();
            if (_editMethod.Mode == EditMode.Method)
            {
                List<DDKPropertyValueInternal> settingDdkValues = _methodOperatorFactory.PropertyValueFactory.CreateDDKValueByStages(_deviceInformation, stageCollection, false);

                OverallValidateResult preValidatedResult = _preValidator.Validate(_deviceInformation.GetDeviecSettings(), settingDdkValues);
                if (!preValidatedResult.IsOK())
                {
                    errorMessageList.AddRange(GetErrorMessages(preValidatedResult));
                }
            }

            // Stage values are rebuilt here with the flag set to true, unlike SetScriptToMethod,
            // which derives the flag from the edit mode.
            List<IPropertyValueInternal> settingValues = _methodOperatorFactory.PropertyValueFactory.CreateByStages(_deviceInformation, stageCollection, true);

            string deviceUID = _deviceInformation.GetDeviceUID().GetUniqueIDString();
            string deviceName = _deviceInformation.GetDeviceName();
            SymbolToIDConverter symbolToXmlConverter = _deviceInformation.CreateConverter();

            MethodValidator methodValidator = _methodOperatorFactory.CreateValidator(_deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(), _processIF);
            OverallValidateResult validatedResult = methodValidator.Validate(_deviceInformation.GetDeviecSettings(), settingValues);

            errorMessageList.AddRange(GetErrorMessages(validatedResult));
            return validatedResult.IsOK();
        }

        /// <summary>
        /// For each error result, its DDK property IDs are turned into symbol full paths and passed
        /// back to the result to format its messages. All messages are flattened into one list in
        /// result order.
        /// </summary>
        private List<string> GetErrorMessages(OverallValidateResult result)
        {
            List<ValidateResult> errorResults = result.GetErrorResultList();
            SymbolToIDConverter xmlToSymbolConverter = _deviceInformation.CreateConverter();
            List<string> errorList = new List<string>();
            foreach (ValidateResult one in errorResults)
            {
                List<string> ddkPaths = new List<string>();
                foreach (var ddkId in one.DDKPropertyIDs)
                {
                    ddkPaths.Add(xmlToSymbolConverter.CreateSymbolFulPath(ddkId));
                }
                List<string> validateResults = one.GetErrorMessageList(ddkPaths);
                validateResults.ForEach(m => errorList.Add(m));
            }
            return errorList;
        }

        #region Event handler
        /// <summary>
        /// Refreshes the control on every tick. After a size change it widens the control by one
        /// pixel and then narrows it back to force a relayout. _isTimerProc keeps the SizeChanged
        /// events raised by that nudge from setting _isChanged again, which would otherwise repeat
        /// the nudge on every tick.
        /// </summary>
        private void _refleshTimer_Tick(object sender, EventArgs e)
        {
            Control control = _methodUI as Control;
            if (control != null)
            {
                control.Refresh();
            }
            if (_isChanged)
            {
                _isTimerProc = true;
                control.Width += 1;
                control.Width -= 1;
                lock (this)
                {
                    _isChanged = false;
                }
                _isTimerProc = false;
            }
        }

        /// <summary>
        /// Hooked only in Method mode, and only a visible control requests the relayout; the lock
        /// matches the one the timer uses.
        /// </summary>
        private void control_SizeChanged(object sender, EventArgs e)
        {
            Control control = _methodUI as Control;
            if (control == null)
            {
                return;
            }
            if (!control.Visible)
            {
                return;
            }
            lock (this)
            {
                if (!_isTimerProc)
                {
                    _isChanged = true;
                }
            }
        }
        #endregion

        #region IPageCancelable メンバー

        /// <summary>
        /// The mode is ignored, so every mode gets the same caption.
        /// </summary>
        public string GetCaption(EditMode mode)
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.GetCaption()"));
            return _captionText;
        }

        /// <summary>
        /// Takes the snapshot only when the control validates. An invalid state or a read failure
        /// leaves the previous snapshot in place for Cancel.
        /// </summary>
        public void Store()
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.Store()"));
            if (!_methodUI.ValidateMethodSettings())
            {
                return;
            }
            string getMethodXml = string.Empty;
            try
            {
                _methodUI.GetMethodSettings(out getMethodXml);
                _baseSettingsXml = getMethodXml;
            }
            catch (Exception e)
            {
                getMethodXml = string.Empty;
                _logger.LogMessage(EAuditLevel.Message, "Fail to Page cancel.", e);
            }
        }

        /// <summary>
        /// Restores the last stored snapshot; a failure is logged and not rethrown.
        /// </summary>
        public void Cancel()
        {
            _logger.Trace(string.Format("[{0}]{1}", _deviceInformation.GetDeviceName(), "MethodEditorUI.Cancel()"));
            if (string.IsNullOrEmpty(_baseSettingsXml))
            {
                return;
            }
            try
            {
                _methodUI.SetMethodSettings(_baseSettingsXml);
            }
            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Message, "Fail to Page cancel.", e);
            }
        }

        #endregion

        #region IInitPage メンバー

        /// <summary>
        /// Subscribes to the host's session, validation, enable and help events and stores the page
        /// and edit method for later handlers.
        /// </summary>
        public void Initialize(IPage page, IEditMethod editMethod)
        {
            IEditorComponent component = page.Component;
            component.EditMethod.MethodValidationEvent += this.EditMethod_MethodValidationEvent;
            component.DeviceViewSessionEnterEvent += component_DeviceViewSessionEnterEvent;
            component.DeviceViewSessionLeaveEvent += component_DeviceViewSessionLeaveEvent;
            component.PageValidationEvent += component_PageValidationEvent;
            component.EnabledChanged += component_EnabledChanged;
            page.ShowHelp += _page_ShowHelp;
            
            _editMethod = editMethod;
            _page = page;

            Control control = _methodUI as Control;
            if (control != null)
            {
                // In Method mode the control starts hidden and its size changes drive the timer's
                // relayout.
                if (_editMethod.Mode == EditMode.Method)//Methodの時のみ
                {
                    control.SizeChanged += control_SizeChanged;
                    control.Visible = false;
                }
            }
            // The loading panel is shown only in SystemMethod mode; the Load handler later hides
            // it once the control is shown.
            _panelLoading.Visible = (_editMethod.Mode == EditMode.SystemMethod);
            if (_deviceInformation.IsRootDevice)
            {
                AddWaitReadyForInjectDevice();
            }
        }

        void _page_ShowHelp(object sender, HandledEventArgs e)
        {
            if (_methodUI == null)
            {
                return;
            }
            _methodUI.ShowHelp();
        }

        /// <summary>
        /// A new session clears both per-session flags before the stage values are loaded into the
        /// control.
        /// </summary>
        void component_DeviceViewSessionEnterEvent(object sender, SessionEventArgs e)
        {
            _isDirty = false;
            _hasSetMethodXmlToScript = false;
            SetScriptToMethod();
        }

        /// <summary>
        /// Writes back at most once per session in Method mode; see _hasSetMethodXmlToScript.
        /// </summary>
        void component_DeviceViewSessionLeaveEvent(object sender, SessionEventArgs e)
        {
            if (!_hasSetMethodXmlToScript)
            {
                SetMethodXmlToScript();
            }
        }

        /// <summary>
        /// Page validation checks only the control, not the stage values.
        /// </summary>
        void component_PageValidationEvent(object sender, PageValidationArgs e)
        {
            bool isUIValid = this.ValidateMethodUI();
            if (!isUIValid)
            {
                string errorMessage = MessageResource.PageValidationFailed;
                e.Fail(errorMessage);
            }
        }

        /// <summary>
        /// A control error is reported under the caption, and script errors under the device name.
        /// Saving is allowed only when both the control check and the script check pass.
        /// </summary>
        private void EditMethod_MethodValidationEvent(object sender, MethodValidationArgs e)
        {
            bool isUIValid = this.ValidateMethodUI();
            if (!isUIValid)
            {
                string errorMessage = MessageResource.ValidateFailed;
                e.AddErrorMessage(errorMessage, _page, _captionText);
                e.AllowSavingMethodWithErrors = false;
            }
            List<string> errroMessageList = null;
            bool isScriptValid = this.ValidateMethodScript(out errroMessageList);

            // This assignment decides whether saving is allowed, based on both the control check
            // and the script check.
            e.AllowSavingMethodWithErrors = isUIValid && isScriptValid;
            foreach (string msg in errroMessageList)
            {
                e.AddErrorMessage(msg, _page, _deviceInformation.GetDeviceName());
            }
        }

        /// <summary>
        /// Only acts when the control is a UserControl. When the component's Enabled is null, the
        /// control is enabled.
        /// </summary>
        void component_EnabledChanged(object sender, EnabledChangedEventArgs e)
        {
            UserControl control = _methodUI as UserControl;
            if (control == null)
            {
                return;
            }
            bool enabled = true;
            if (_page.Component.Enabled.HasValue)
            {
                enabled = _page.Component.Enabled.Value;
            }
            control.Enabled = enabled;
        }

        /// <summary>
        /// Replaces the loading panel with the control. If the method UI is not a Control, the
        /// loading panel stays visible.
        /// </summary>
        private void MethodEditorUI_Load(object sender, EventArgs e)
        {
            Control ucUIMethodControl = _methodUI as Control;
            if (ucUIMethodControl == null)
            {
                return;
            }
            ucUIMethodControl.Visible = true;
            _panelLoading.Visible = false;
        }
        #endregion
    }
}
