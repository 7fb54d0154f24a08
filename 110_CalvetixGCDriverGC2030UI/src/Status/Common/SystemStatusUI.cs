/*
 * Hosts a status bar in which a status indicator sits at the left and a row of command buttons
 * follows it. Callers must call SetTileState and SetSystemCheckUIFactory before UpdateUI. UpdateUI
 * hands the view models to each button, builds the relay and system-check factories, and feeds the
 * GC ID and system-on view models to a shared UnifiedEnableController. Later SetExt* calls report
 * each device's status through that controller, and the controller decides whether connect,
 * disconnect and system check are allowed. The system-check view model is assigned only during
 * UpdateUI, so the SetExt* and SetSystemCheck* members need UpdateUI to have run first with custom
 * data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Common
{
    /// <summary>
    /// システムステータス表示用
    /// </summary>
    public partial class SystemStatusUI : UserControl
    {
        private IContainer components;
        private Status.UIControl.StatusControlledCMDButton _systemOnBtn;
        private Status.UIControl.StatusControlledCMDButton _systemOffBtn;
        private Status.UIControl.CommandButton _systemCheckBtn;
        private Status.UIControl.CommandButton _relayBtn;
        private Status.UIControl.ConnectDisconnectButton _connectBtn;
        private Status.UIControl.ConnectDisconnectButton _disconnectBtn;
        private GCDriver.GCUIControl.StatusIndicatorUI _statusIndicatorUI;
        private Status.UIControl.SoftSWCommandButton _softSWButton;
        private Status.UIControl.SimpleEventButton _btLine;
        private Status.UIControl.SimpleEventButton _helpBtn;
        /// <summary>
        /// Assigned only through SetTileState; UpdateUI and SwitchLine both use it without a null
        /// check.
        /// </summary>
        private GCDriver.GCUIControl.TileStatusUI.UnifiedTileViewState _tileState;
        /// <summary>
        /// Starts at the enum's default value; SwitchLine toggles it and UpdateUI re-applies it to
        /// the tile state.
        /// </summary>
        private GCDriver.GCUIControl.TileStatusUI.LineModuleTable.Line _lineNo;

        /// <summary>
        /// Used only as a source of IDs (GetID) for looking up entries in the incoming view model.
        /// </summary>
        private GCZStatusData _refIdStatusData = new GCZStatusData();
        /// <summary>
        /// Null until SetCommandButtonData finds custom data in the view model; every SetExt* and
        /// SetSystemCheck* member dereferences it.
        /// </summary>
        private SystemCheckUIPlugInViewModel _systemCheckViewModel;
        private Status.DirectControl.IDirectControlUIFactoryPlugInSystemCheck _systemCheckUIFactory;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemStatusUI));
            this._statusIndicatorUI = new Calvetix.GCDriver.GCUIControl.StatusIndicatorUI();
            this._disconnectBtn = new Calvetix.GCDriver.GC2030UI.Status.UIControl.ConnectDisconnectButton();
            this._connectBtn = new Calvetix.GCDriver.GC2030UI.Status.UIControl.ConnectDisconnectButton();
            this._relayBtn = new Calvetix.GCDriver.GC2030UI.Status.UIControl.CommandButton();
            this._systemCheckBtn = new Calvetix.GCDriver.GC2030UI.Status.UIControl.CommandButton();
            this._systemOffBtn = new Calvetix.GCDriver.GC2030UI.Status.UIControl.StatusControlledCMDButton();
            this._systemOnBtn = new Calvetix.GCDriver.GC2030UI.Status.UIControl.StatusControlledCMDButton();
            this._softSWButton = new Calvetix.GCDriver.GC2030UI.Status.UIControl.SoftSWCommandButton();
            this._btLine = new Calvetix.GCDriver.GC2030UI.Status.UIControl.SimpleEventButton();
            this._helpBtn = new Calvetix.GCDriver.GC2030UI.Status.UIControl.SimpleEventButton();
            this.SuspendLayout();
            // 
            // _statusIndicatorUI
            // 
            this._statusIndicatorUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(125)))), ((int)(((byte)(129)))));
            resources.ApplyResources(this._statusIndicatorUI, "_statusIndicatorUI");
            this._statusIndicatorUI.Name = "_statusIndicatorUI";
            // 
            // _disconnectBtn
            // 
            this._disconnectBtn.BackColor = System.Drawing.Color.Transparent;
            this._disconnectBtn.ConfirmExecution = true;
            resources.ApplyResources(this._disconnectBtn, "_disconnectBtn");
            this._disconnectBtn.EnableValue = true;
            this._disconnectBtn.ID_CMD_Set = "Disconnect";
            this._disconnectBtn.ID_EnableState = "GCSystemStatus_DisconnectEnabled";
            this._disconnectBtn.Name = "_disconnectBtn";
            this._disconnectBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._disconnectBtn.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._disconnectBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._disconnectBtn.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._disconnectBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._disconnectBtn.Style_Image = ((System.Drawing.Image)(resources.GetObject("_disconnectBtn.Style_Image")));
            this._disconnectBtn.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_disconnectBtn.Style_ImageLarge")));
            this._disconnectBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _connectBtn
            // 
            this._connectBtn.BackColor = System.Drawing.Color.Transparent;
            this._connectBtn.ConfirmExecution = false;
            resources.ApplyResources(this._connectBtn, "_connectBtn");
            this._connectBtn.EnableValue = false;
            this._connectBtn.ID_CMD_Set = "Connect";
            this._connectBtn.ID_EnableState = "GCSystemStatus_ConnectEnabled";
            this._connectBtn.Name = "_connectBtn";
            this._connectBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._connectBtn.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._connectBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._connectBtn.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._connectBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._connectBtn.Style_Image = ((System.Drawing.Image)(resources.GetObject("_connectBtn.Style_Image")));
            this._connectBtn.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_connectBtn.Style_ImageLarge")));
            this._connectBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _relayBtn
            // 
            this._relayBtn.BackColor = System.Drawing.Color.Transparent;
            this._relayBtn.ConfirmExecution = false;
            resources.ApplyResources(this._relayBtn, "_relayBtn");
            this._relayBtn.Name = "_relayBtn";
            this._relayBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._relayBtn.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._relayBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._relayBtn.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._relayBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._relayBtn.Style_Image = ((System.Drawing.Image)(resources.GetObject("_relayBtn.Style_Image")));
            this._relayBtn.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_relayBtn.Style_ImageLarge")));
            this._relayBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _systemCheckBtn
            // 
            this._systemCheckBtn.BackColor = System.Drawing.Color.Transparent;
            this._systemCheckBtn.ConfirmExecution = false;
            resources.ApplyResources(this._systemCheckBtn, "_systemCheckBtn");
            this._systemCheckBtn.Name = "_systemCheckBtn";
            this._systemCheckBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._systemCheckBtn.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._systemCheckBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._systemCheckBtn.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._systemCheckBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._systemCheckBtn.Style_Image = ((System.Drawing.Image)(resources.GetObject("_systemCheckBtn.Style_Image")));
            this._systemCheckBtn.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_systemCheckBtn.Style_ImageLarge")));
            this._systemCheckBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _systemOffBtn
            // 
            this._systemOffBtn.BackColor = System.Drawing.Color.Transparent;
            this._systemOffBtn.ConfirmExecution = false;
            resources.ApplyResources(this._systemOffBtn, "_systemOffBtn");
            this._systemOffBtn.EnableValue = true;
            this._systemOffBtn.ID_CMD_Set = "SystemOff";
            this._systemOffBtn.ID_EnableState = "GCSystemStatus_SystemOffEnabled";
            this._systemOffBtn.Name = "_systemOffBtn";
            this._systemOffBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._systemOffBtn.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._systemOffBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._systemOffBtn.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._systemOffBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._systemOffBtn.Style_Image = ((System.Drawing.Image)(resources.GetObject("_systemOffBtn.Style_Image")));
            this._systemOffBtn.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_systemOffBtn.Style_ImageLarge")));
            this._systemOffBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _systemOnBtn
            // 
            this._systemOnBtn.BackColor = System.Drawing.Color.Transparent;
            this._systemOnBtn.ConfirmExecution = false;
            resources.ApplyResources(this._systemOnBtn, "_systemOnBtn");
            this._systemOnBtn.EnableValue = true;
            this._systemOnBtn.ID_CMD_Set = "SystemOn";
            this._systemOnBtn.ID_EnableState = "GCSystemStatus_SystemOnEnabled";
            this._systemOnBtn.Name = "_systemOnBtn";
            this._systemOnBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._systemOnBtn.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._systemOnBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._systemOnBtn.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._systemOnBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._systemOnBtn.Style_Image = ((System.Drawing.Image)(resources.GetObject("_systemOnBtn.Style_Image")));
            this._systemOnBtn.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_systemOnBtn.Style_ImageLarge")));
            this._systemOnBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _softSWButton
            // 
            this._softSWButton.BackColor = System.Drawing.Color.Transparent;
            this._softSWButton.ConfirmExeState1 = true;
            this._softSWButton.ConfirmExeState2 = false;
            resources.ApplyResources(this._softSWButton, "_softSWButton");
            this._softSWButton.EnableValue = true;
            this._softSWButton.ID_CMD_State1 = "PowerOff";
            this._softSWButton.ID_CMD_State2 = "PowerOn";
            this._softSWButton.ID_EnableState = "GCSystemStatus_SoftSWEnabled";
            this._softSWButton.ID_State = "GCSystemStatus_PowerOn";
            this._softSWButton.Image_State1 = ((System.Drawing.Image)(resources.GetObject("_softSWButton.Image_State1")));
            this._softSWButton.Image_State1L = ((System.Drawing.Image)(resources.GetObject("_softSWButton.Image_State1L")));
            this._softSWButton.Image_State2 = ((System.Drawing.Image)(resources.GetObject("_softSWButton.Image_State2")));
            this._softSWButton.Image_State2L = ((System.Drawing.Image)(resources.GetObject("_softSWButton.Image_State2L")));
            this._softSWButton.Name = "_softSWButton";
            this._softSWButton.State = false;
            this._softSWButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._softSWButton.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._softSWButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._softSWButton.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._softSWButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._softSWButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _btLine
            // 
            this._btLine.BackColor = System.Drawing.Color.Transparent;
            this._btLine.IsEnabled = true;
            resources.ApplyResources(this._btLine, "_btLine");
            this._btLine.Name = "_btLine";
            this._btLine.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._btLine.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._btLine.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._btLine.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._btLine.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._btLine.Style_Image = ((System.Drawing.Image)(resources.GetObject("_btLine.Style_Image")));
            this._btLine.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_btLine.Style_ImageLarge")));
            this._btLine.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // _helpBtn
            // 
            this._helpBtn.BackColor = System.Drawing.Color.Transparent;
            this._helpBtn.IsEnabled = true;
            resources.ApplyResources(this._helpBtn, "_helpBtn");
            this._helpBtn.Name = "_helpBtn";
            this._helpBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._helpBtn.Style_DisableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._helpBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(110)))), ((int)(((byte)(115)))));
            this._helpBtn.Style_EnableBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._helpBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(90)))), ((int)(((byte)(131)))));
            this._helpBtn.Style_Image = ((System.Drawing.Image)(resources.GetObject("_helpBtn.Style_Image")));
            this._helpBtn.Style_ImageLarge = ((System.Drawing.Image)(resources.GetObject("_helpBtn.Style_ImageLarge")));
            this._helpBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(103)))), ((int)(((byte)(149)))));
            // 
            // SystemStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(125)))), ((int)(((byte)(129)))));
            this.Controls.Add(this._helpBtn);
            this.Controls.Add(this._btLine);
            this.Controls.Add(this._softSWButton);
            this.Controls.Add(this._statusIndicatorUI);
            this.Controls.Add(this._disconnectBtn);
            this.Controls.Add(this._connectBtn);
            this.Controls.Add(this._relayBtn);
            this.Controls.Add(this._systemCheckBtn);
            this.Controls.Add(this._systemOffBtn);
            this.Controls.Add(this._systemOnBtn);
            this.MaximumSize = new System.Drawing.Size(1036, 54);
            this.MinimumSize = new System.Drawing.Size(772, 40);
            this.Name = "SystemStatusUI";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The list order is the left-to-right order SetLayout uses, and only controls in this list
        /// are positioned or receive view model updates.
        /// </summary>
        private List<Control> _btnControlList = new List<Control>();

        /// <summary>
        /// Stored so that SetCommandButtonData can re-run SetLayout with the current mode after it
        /// changes button visibility.
        /// </summary>
        private EUISizeMode _sizeMode = EUISizeMode.Small;

        public SystemStatusUI()
        {
            var optionalSettings = new GC2030Definitions.GC2030OptionalSettings();

            this.InitializeComponent();

            
            // When the option is off, both buttons are hidden and are also left out of
            // _btnControlList below, so they get no layout and no UpdateUI.
            _connectBtn.Visible = optionalSettings.UseConnectDisconnectButton;
            _disconnectBtn.Visible = optionalSettings.UseConnectDisconnectButton;

            _btnControlList.Add(_systemOnBtn);
            _btnControlList.Add(_systemOffBtn);
            _btnControlList.Add(_btLine);
            _btnControlList.Add(_systemCheckBtn);
            _btnControlList.Add(_relayBtn);
            _btnControlList.Add(_helpBtn);
            _btnControlList.Add(_softSWButton);
            if (optionalSettings.UseConnectDisconnectButton)
            {
                _btnControlList.Add(_connectBtn);
                _btnControlList.Add(_disconnectBtn);
                _disconnectBtn.ConfirmMessage = CMDMessage.Msg_Disconnect;
            }
            
            _softSWButton.ConfirmMsgState1 = CMDMessage.Msg_PowerOff;

            // SwitchLine toggles between the two lines; _btLine is shown only when the configured
            // line count is above 1.
            _btLine.ClickEvent += SwitchLine;
            _helpBtn.ClickEvent += HelpButtonClicked;
        }

        private void HelpButtonClicked(object sender, System.EventArgs e)
        {
            GC2030HelpLauncher.ShowHelp(this, GC2030Definitions.GC2030HelpID.Status_Main);
        }

        /// <summary>
        /// システムチェックUIファクトリの設定
        /// </summary>
        /// <param name="systemCheckUIFactory"></param>
        public void SetSystemCheckUIFactory(Status.DirectControl.IDirectControlUIFactoryPlugInSystemCheck systemCheckUIFactory)
        {
            _systemCheckUIFactory = systemCheckUIFactory;
        }

        public void SetTileState(
            GCDriver.GCUIControl.TileStatusUI.UnifiedTileViewState state)
        {
            _tileState = state;
        }

        /// <summary>
        /// UI表示モード設定
        /// </summary>
        /// <param name="sizeMode"></param>
        public void SetUIMode(EUISizeMode sizeMode)
        {
            _sizeMode = sizeMode;
            // Any mode other than Large falls back to MinimumSize, so Large gives 1036x54 and
            // every other mode gives 772x40.
            this.Size = (sizeMode == EUISizeMode.Large) ? this.MaximumSize : this.MinimumSize;
            _statusIndicatorUI.SetSize(sizeMode);
            SetLayout(sizeMode);
        }

        /// <summary>
        /// ViewModelの設定と記憶
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Re-applies the currently selected line on each update, so a line chosen with _btLine
            // persists across refreshes.
            _tileState.SetLineModules(_lineNo);
            SetCommandButtonData(viewModel, commandViewModel);

            // Without custom provider data, _gcID keeps its GCZ default and the indicator and
            // controller are not re-targeted.
            var customModelStruct = viewModel as IViewModelStructCustomData<GCZStatusUIModelProvider>;
            if (customModelStruct != null)
            {
                var provider = customModelStruct.GetCustomData();
                var uiInfo = provider.ProvideStatusUIInfo();
                _gcID = uiInfo.GetGCDllID();
                _statusIndicatorUI.SetGCArea(_gcID);
                _enableController.SetGC(_gcID);
            }
        }

        public void AddExtDevice(EDllID dllID)
        {
            _statusIndicatorUI.AddStatusArea(dllID);
            _enableController.AddExtDevice(dllID);
        }

        public void ClearExtDeviceID()
        {
            _statusIndicatorUI.ClearExtStatusArea();
            _enableController.ClearExtDeviceID();
        }

        public void SetExtStatus(EDllID dllID, IExtensionStatusSummary extSummary, ExtSysCheckStatus extSystemCheckStatus)
        {
            this._statusIndicatorUI.SetDeviceStatus(dllID, extSummary);
            this._systemCheckViewModel.UpdateStatus(dllID, extSystemCheckStatus);

            // The controller is updated first, so both connect buttons and the system-check
            // read-only flag reflect this device's new summary.
            _enableController.Update(dllID, extSummary);
            _disconnectBtn.UpdateUnifiedState(
                _enableController.GetConnectionState(),
                _enableController.IsRunning());
            _connectBtn.UpdateUnifiedState(
                _enableController.GetConnectionState(),
                _enableController.IsRunning());

            string message;
            // System check becomes read-only whenever the controller refuses it, and the refusal
            // message is shown on the run button.
            this._systemCheckViewModel.ReadOnly = _enableController.CanPerformSystemCheck(out message) == false;
            this._systemCheckViewModel.RunButtonMessage = message;
        }

        public void SetExtResponse(EDllID dllID, string responseXML)
        {
            _systemCheckViewModel.SetResponse(dllID, responseXML);
        }

        private void SetCommandButtonData(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Reads the configured number of lines, passing 1 as the third argument; for example,
            // a value of 2 shows _btLine and a value of 1 hides it.
            var numberOfLinesTiemStatus = new InvisibleIntView(viewModel, this._refIdStatusData.ConfigData.Modules.NumberOfLines.GetID(), 1);
            _btLine.Visible = 1 < numberOfLinesTiemStatus.Value;

            _btLine.UpdateImage();
            _helpBtn.UpdateImage();

            // OfType filters the list, so only buttons that implement IRootDataUIDirectControl
            // receive the view models; others, such as _btLine and _helpBtn, are skipped.
            foreach (var btn in this._btnControlList.OfType<IRootDataUIDirectControl>())
            {
                btn.UpdateUI(viewModel, commandViewModel);
            }

            // A new relay factory is built on every update so the relay button always works from
            // the latest view models.
            var relayUIFactory = new Status.DirectControl.Relay.RelayUIFactory();
            relayUIFactory.SetViewModel(viewModel, commandViewModel);
            this._relayBtn.SetUIFactory(relayUIFactory);

            var f = new ViewModelFindService();

            var custom = viewModel as IViewModelStructCustomData<GCZStatusUIModelProvider>;

            if (custom != null)
            {
                var provider = custom.GetCustomData();

                this._systemCheckViewModel = provider.ProvideSystemCheckViewModel();
                var uiInfo = provider.ProvideStatusUIInfo();

                // Requires SetSystemCheckUIFactory to have been called earlier, because the stored
                // factory is dereferenced here.
                this._systemCheckUIFactory.SetViewModel(uiInfo, this._systemCheckViewModel);
                this._systemCheckBtn.SetUIFactory(this._systemCheckUIFactory);

                var systemOn = f.Find(this._refIdStatusData.SystemStatus.SystemOn.GetID(), viewModel) as IViewModelBool;
                var systemStatus = f.Find(this._refIdStatusData.SystemStatus.SystemStatus.GetID(), viewModel) as IViewModelString;

                // The controller receives the system-on and status view models only when both
                // lookups succeed with the expected types.
                if (systemOn != null && systemStatus != null)
                {
                    _enableController.SetSystemOnViewModel(
                        gcSystemOnViewModel: systemOn,
                        systemStatusViewModel: systemStatus);
                }
            }

            // Runs after the visibility of _btLine may have changed, so the remaining buttons
            // close up without a gap.
            this.SetLayout(this._sizeMode);
        }

        private void SetLayout(EUISizeMode sizeMode)
        {
            //ボタン間マージンもモードで変更となった。
            int Margin = sizeMode == EUISizeMode.Small ? 3 : 6;

            // For example, with the indicator at Left 0 and Width 300 in Small mode, the first
            // button lands at 303; each later button is placed at the previous left plus its width
            // plus 1.
            int hPos = _statusIndicatorUI.Left + _statusIndicatorUI.Width + Margin;
            // Centres the row vertically using _systemOnBtn's height; for example, a height of 40
            // with 34-pixel buttons gives a top of 3.
            int vPos = (this.Height - _systemOnBtn.Height) / 2;

            foreach (Control c in this._btnControlList)
            {
                // Hidden controls take no space in the row.
                if (c.Visible == false)
                {
                    continue;
                }
                var aRootDataUIStatus = c as IRootDataUIStatus;
                if (aRootDataUIStatus != null)
                {
                    // The mode is applied before c.Width is read below, so the position advance
                    // uses the width for the current mode.
                    aRootDataUIStatus.SetUIMode(EUIContentsMode.Normal, sizeMode);
                }
                
                c.Top = vPos;
                c.Left = hPos;
                hPos += c.Width + 1;
            }
        }
        #region Tile

        private void SwitchLine(object sender, System.EventArgs e)
        {
            // Any value other than No1 switches to No1, so the default value also toggles into the
            // No1/No2 cycle.
            _lineNo = _lineNo == LineModuleTable.Line.No1 ? LineModuleTable.Line.No2 : LineModuleTable.Line.No1;
            _tileState.SetLineModules(_lineNo);
        }
        #endregion
        private EDllID _gcID = EDllID.GCZ;
        /// <summary>
        /// Shared state that gathers the GC ID, the external devices and their summaries, and
        /// answers connection, running and system-check questions.
        /// </summary>
        private UnifiedEnableController _enableController = new UnifiedEnableController();

        public void SetExtReadonly(bool isReadonly)
        {
            string message;
            var enabled = this._enableController.CanPerformSystemCheck(out message);

            // The isReadonly argument applies only when no run is in progress and system check is
            // allowed. Otherwise the controller's state wins: a run disables disconnect, and a
            // refused check forces read-only with its message.
            if (this._enableController.IsRunning() || enabled == false)
            {
                if (this._enableController.IsRunning())
                {
                    this._disconnectBtn.Enabled = false;
                }

                if (enabled == false)
                {
                    this._systemCheckViewModel.SetForceReadOnly(!enabled);
                    this._systemCheckViewModel.RunButtonMessage = message;
                }
            }
            else
            {
                this._systemCheckViewModel.SetForceReadOnly(isReadonly);
                this._disconnectBtn.Enabled = !isReadonly;
            }
        }

        public void SetSystemCheckEnableOperatorName(bool value)
        {
            // Like the setters below, this forwards straight to the system-check view model, so
            // UpdateUI must already have supplied it.
            this._systemCheckViewModel.EnableExtOperatorName = value;
        }

        public void SetSystemCheckOperatorName(string operatorName)
        {
            this._systemCheckViewModel.ExtOperatorName = operatorName;
        }
        
        public void SetSystemCheckEnableSystemName(bool value)
        {
            this._systemCheckViewModel.EnableSystemName = value;
        }

        public void SetSystemCheckSystemName(string systemName)
        {
            this._systemCheckViewModel.SystemName = systemName;
        }

        public void SetSystemCheckEnableNodeName(bool value)
        {
            this._systemCheckViewModel.EnableNodeName = value;
        }

        public void SetSystemCheckNodeName(string systemName)
        {
            this._systemCheckViewModel.NodeName = systemName;
        }

        public void SetSystemCheckEnableLog(bool value)
        {
            this._systemCheckViewModel.EnableLog = value;
        }
    }
}
