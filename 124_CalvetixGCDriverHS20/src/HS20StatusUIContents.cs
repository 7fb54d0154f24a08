/*
 * A WinForms user control that arranges a set of indicators and buttons and forwards mode changes
 * and view-model updates to them. Each child is tied to its data by string IDs. SetUIMode first
 * passes the modes to the children found by UIControlGetter. It then restacks the left column,
 * centres the divider and places the trap and pressure indicators to its right. Last, it sets
 * visibility and the button positions. The public UpdateUI stores the view model, sends it to
 * every IRootDataUI child, then copies the command list and sends both to every
 * IRootDataUIDirectControl child.
 */
namespace Calvetix.GCDriver.HS20
{
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericUI;
    using Calvetix.GCUCDriverUI;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class HS20StatusUIContents : UserControl, IRootDataUIStatus, IRootDataUIDirectControl
    {
        /// <summary>
        /// Holds a copy of the most recent command list; each public UpdateUI call replaces its
        /// whole contents.
        /// </summary>
        private List<IDirectControlViewModel> _commandViewModel = new List<IDirectControlViewModel>();
        private IContainer components = null;
        /// <summary>
        /// Built with this control; used only to turn the saved designer locations into Large-mode
        /// positions.
        /// </summary>
        private ScaleConverer _converter;
        private IndicateControlParameterUI _ovenTempUI;
        private IndicateControlParameterUI _valveTempUI;
        private IndicateControlParameterUI _transferLineTemp;
        private IndicateControlParameterUI _pressureUI;
        private OnOffStringStateButton _ovenOn;
        private Point _originalLocation_OvenOn;
        private Point _originalLocation_Consumabls;
        private Point _originalLocation_Valve;
        private IndicateLineNoUI _lineIndicator;
        private IndicateControlHSTrapUI _trapIndicator;
        /// <summary>
        /// The view model from the latest UpdateUI call, kept after the children have been updated.
        /// </summary>
        private IViewModelStruct _statusViewModel;
        private LaunchFormButton _valveSettingsButton;
        private LaunchFormButton _consumablesButton;
        private IndicateVialUI _vialIndicator;
        private Infragistics.Win.Misc.UltraPanel _pnlLine;

        public HS20StatusUIContents()
        {
            InitializeComponent();
            // The layout is captured once, before any mode change, so that Large mode always
            // scales from the designer positions and switching modes never compounds the
            // enlargement.
            _originalLocation_OvenOn = _ovenOn.Location;
            _originalLocation_Consumabls = _consumablesButton.Location;
            _originalLocation_Valve = _valveSettingsButton.Location;
            _valveSettingsButton.SetFactory(new ValveFormFactory());
            _consumablesButton.SetFactory(new ConsumablesFormFactory());
            _converter = new ScaleConverer(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _lineIndicator = new Calvetix.GCDriver.GCUIControl.IndicateLineNoUI();
            _pressureUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            _transferLineTemp = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            _valveTempUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            _ovenTempUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            _valveSettingsButton = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
            _pnlLine = new Infragistics.Win.Misc.UltraPanel();
            _vialIndicator = new IndicateVialUI();
            _trapIndicator = new IndicateControlHSTrapUI();
            _consumablesButton = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
            _ovenOn = new Calvetix.GCDriver.GCUIControl.OnOffStringStateButton();
            this._pnlLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lineIndicator
            // 
            this._lineIndicator.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lineIndicator.ID_Monitor = "LineNo";
            this._lineIndicator.Location = new System.Drawing.Point(391, 1);
            this._lineIndicator.Margin = new System.Windows.Forms.Padding(1);
            this._lineIndicator.Name = "_lineIndicator";
            this._lineIndicator.Size = new System.Drawing.Size(48, 16);
            this._lineIndicator.TabIndex = 8;
            // 
            // _pressureUI
            // 
            this._pressureUI.CustomButtonCaption = null;
            this._pressureUI.DisconnectStatusSumamry = "NotConnected";
            this._pressureUI.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pressureUI.ID_CMD_Set = null;
            this._pressureUI.ID_Monitor = "PressureProfileMonitor";
            this._pressureUI.ID_Ready = "";
            this._pressureUI.ID_Settings = "";
            this._pressureUI.ID_StatusSummary = "HS20StatusSummary";
            this._pressureUI.IsEnabled = true;
            this._pressureUI.IsReady = true;
            this._pressureUI.Location = new System.Drawing.Point(220, 76);
            this._pressureUI.Margin = new System.Windows.Forms.Padding(0);
            this._pressureUI.MonitorValue = "";
            this._pressureUI.Name = "_pressureUI";
            this._pressureUI.SettingDialogCaption = "";
            this._pressureUI.SettingsValue = "";
            this._pressureUI.Size = new System.Drawing.Size(165, 38);
            this._pressureUI.StatusSummary = null;
            this._pressureUI.TabIndex = 5;
            // 
            // _transferLineTemp
            // 
            this._transferLineTemp.CustomButtonCaption = null;
            this._transferLineTemp.DisconnectStatusSumamry = "NotConnected";
            this._transferLineTemp.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._transferLineTemp.ID_CMD_Set = "SetTransferLineTemp";
            this._transferLineTemp.ID_Monitor = "TransferLineTempMonitor";
            this._transferLineTemp.ID_Ready = "TransferLineTempReady";
            this._transferLineTemp.ID_Settings = "TransferLineTempSettings";
            this._transferLineTemp.ID_StatusSummary = "HS20StatusSummary";
            this._transferLineTemp.IsEnabled = true;
            this._transferLineTemp.IsReady = true;
            this._transferLineTemp.Location = new System.Drawing.Point(0, 114);
            this._transferLineTemp.Margin = new System.Windows.Forms.Padding(0);
            this._transferLineTemp.MonitorValue = "";
            this._transferLineTemp.Name = "_transferLineTemp";
            this._transferLineTemp.SettingDialogCaption = "";
            this._transferLineTemp.SettingsValue = "";
            this._transferLineTemp.Size = new System.Drawing.Size(165, 38);
            this._transferLineTemp.StatusSummary = null;
            this._transferLineTemp.TabIndex = 2;
            // 
            // _valveTempUI
            // 
            this._valveTempUI.CustomButtonCaption = null;
            this._valveTempUI.DisconnectStatusSumamry = "NotConnected";
            this._valveTempUI.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._valveTempUI.ID_CMD_Set = "SetValveTemp";
            this._valveTempUI.ID_Monitor = "ValveTempMonitor";
            this._valveTempUI.ID_Ready = "ValveTempReady";
            this._valveTempUI.ID_Settings = "ValveTempSettings";
            this._valveTempUI.ID_StatusSummary = "HS20StatusSummary";
            this._valveTempUI.IsEnabled = true;
            this._valveTempUI.IsReady = true;
            this._valveTempUI.Location = new System.Drawing.Point(0, 76);
            this._valveTempUI.Margin = new System.Windows.Forms.Padding(0);
            this._valveTempUI.MonitorValue = "";
            this._valveTempUI.Name = "_valveTempUI";
            this._valveTempUI.SettingDialogCaption = "";
            this._valveTempUI.SettingsValue = "";
            this._valveTempUI.Size = new System.Drawing.Size(165, 38);
            this._valveTempUI.StatusSummary = null;
            this._valveTempUI.TabIndex = 1;
            // 
            // _ovenTempUI
            // 
            this._ovenTempUI.CustomButtonCaption = null;
            this._ovenTempUI.DisconnectStatusSumamry = "NotConnected";
            this._ovenTempUI.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ovenTempUI.ID_CMD_Set = "SetOvenTemp";
            this._ovenTempUI.ID_Monitor = "OvenTempMonitor";
            this._ovenTempUI.ID_Ready = "OvenTempReady";
            this._ovenTempUI.ID_Settings = "OvenTempSettings";
            this._ovenTempUI.ID_StatusSummary = "HS20StatusSummary";
            this._ovenTempUI.IsEnabled = true;
            this._ovenTempUI.IsReady = true;
            this._ovenTempUI.Location = new System.Drawing.Point(0, 38);
            this._ovenTempUI.Margin = new System.Windows.Forms.Padding(0);
            this._ovenTempUI.MonitorValue = "";
            this._ovenTempUI.Name = "_ovenTempUI";
            this._ovenTempUI.SettingDialogCaption = "";
            this._ovenTempUI.SettingsValue = "";
            this._ovenTempUI.Size = new System.Drawing.Size(165, 36);
            this._ovenTempUI.StatusSummary = null;
            this._ovenTempUI.TabIndex = 0;
            // 
            // _valveSettingsButton
            // 
            this._valveSettingsButton.AbstructImage = null;
            this._valveSettingsButton.AbstructImage_Large = null;
            this._valveSettingsButton.AbstructSize = new System.Drawing.Size(30, 30);
            this._valveSettingsButton.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._valveSettingsButton.Image = Calvetix.GCDriver.HS20.Properties.Resources.Valve;
            this._valveSettingsButton.Image_Large = Calvetix.GCDriver.HS20.Properties.Resources.Valve_L;
            this._valveSettingsButton.Location = new System.Drawing.Point(240, 6);
            this._valveSettingsButton.Margin = new System.Windows.Forms.Padding(0);
            this._valveSettingsButton.Name = "_valveSettingsButton";
            this._valveSettingsButton.Size = new System.Drawing.Size(32, 32);
            this._valveSettingsButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._valveSettingsButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._valveSettingsButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._valveSettingsButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._valveSettingsButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._valveSettingsButton.TabIndex = 11;
            // 
            // _pnlLine
            // 
            this._pnlLine.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._pnlLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._pnlLine.Location = new System.Drawing.Point(220, 5);
            this._pnlLine.Name = "_pnlLine";
            this._pnlLine.Size = new System.Drawing.Size(1, 144);
            this._pnlLine.TabIndex = 14;
            // 
            // _vialIndicator
            // 
            this._vialIndicator.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._vialIndicator.ID_Monitor = "VialStatusCollection";
            this._vialIndicator.Location = new System.Drawing.Point(0, 0);
            this._vialIndicator.Margin = new System.Windows.Forms.Padding(0);
            this._vialIndicator.Name = "_vialIndicator";
            this._vialIndicator.Size = new System.Drawing.Size(120, 38);
            this._vialIndicator.TabIndex = 13;
            // 
            // _trapIndicator
            // 
            this._trapIndicator.DisconnectStatusSumamry = "NotConnected";
            this._trapIndicator.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._trapIndicator.ID_CMD_WaitingSet = "SetTrapWaitTemp";
            this._trapIndicator.ID_Cooling = "TrapCoolTemp";
            this._trapIndicator.ID_Heating = "TrapHeatTemp";
            this._trapIndicator.ID_Monitor = "TrapTempMonitor";
            this._trapIndicator.ID_Ready = "TrapTempReady";
            this._trapIndicator.ID_StatusString = "TrapStatus";
            this._trapIndicator.ID_StatusSummary = "HS20StatusSummary";
            this._trapIndicator.ID_Waiting = "TrapWaitTemp";
            this._trapIndicator.IsReady = true;
            this._trapIndicator.Location = new System.Drawing.Point(220, 38);
            this._trapIndicator.MonitorValue = "";
            this._trapIndicator.Name = "_trapIndicator";
            this._trapIndicator.Size = new System.Drawing.Size(200, 38);
            this._trapIndicator.StatusString = "";
            this._trapIndicator.StatusSummary = null;
            this._trapIndicator.TabIndex = 10;
            // 
            // _consumablesButton
            // 
            this._consumablesButton.AbstructImage = null;
            this._consumablesButton.AbstructImage_Large = null;
            this._consumablesButton.AbstructSize = new System.Drawing.Size(30, 30);
            this._consumablesButton.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._consumablesButton.Image = Calvetix.GCDriver.HS20.Properties.Resources.Consumables;
            this._consumablesButton.Image_Large = Calvetix.GCDriver.HS20.Properties.Resources.Consumables_L;
            this._consumablesButton.Location = new System.Drawing.Point(282, 6);
            this._consumablesButton.Margin = new System.Windows.Forms.Padding(0);
            this._consumablesButton.Name = "_consumablesButton";
            this._consumablesButton.Size = new System.Drawing.Size(32, 32);
            this._consumablesButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._consumablesButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._consumablesButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._consumablesButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._consumablesButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._consumablesButton.TabIndex = 12;
            // 
            // _ovenOn
            // 
            this._ovenOn.ID_CMD_Set = "HeaterOn";
            this._ovenOn.ID_Monitor = "HeaterState";
            this._ovenOn.Image_Off = Calvetix.GCDriver.HS20.Properties.Resources.OFF;
            this._ovenOn.Image_Off_Large = Calvetix.GCDriver.HS20.Properties.Resources.OFF_L;
            this._ovenOn.Image_On = Calvetix.GCDriver.HS20.Properties.Resources.ON;
            this._ovenOn.Image_On_Large = Calvetix.GCDriver.HS20.Properties.Resources.ON_L;
            this._ovenOn.IsEnabled = true;
            this._ovenOn.Location = new System.Drawing.Point(130, 6);
            this._ovenOn.Margin = new System.Windows.Forms.Padding(0);
            this._ovenOn.Name = "_ovenOn";
            this._ovenOn.OffStateString = "Off";
            this._ovenOn.OnOffState = "Off";
            this._ovenOn.Size = new System.Drawing.Size(32, 32);
            this._ovenOn.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._ovenOn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._ovenOn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._ovenOn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._ovenOn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._ovenOn.TabIndex = 6;
            // 
            // HS20StatusUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlLine);
            this.Controls.Add(this._lineIndicator);
            this.Controls.Add(this._vialIndicator);
            this.Controls.Add(this._consumablesButton);
            this.Controls.Add(this._valveSettingsButton);
            this.Controls.Add(this._trapIndicator);
            this.Controls.Add(this._ovenOn);
            this.Controls.Add(this._pressureUI);
            this.Controls.Add(this._transferLineTemp);
            this.Controls.Add(this._valveTempUI);
            this.Controls.Add(this._ovenTempUI);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HS20StatusUIContents";
            this.Size = new System.Drawing.Size(440, 154);
            this._pnlLine.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            var getter = new UIControlGetter();
            var drivers = getter.FindControls<IRootDataUIStatus>(Controls);

            // Children apply the new modes first, so the Top and Bottom reads below use their
            // resized bounds.
            drivers.ForEach(one => one.SetUIMode(contentsMode, sizeMode));

            // With designer sizes the column stacks as follows: the vial indicator ends at 38, so
            // the oven goes at 38, the valve at 74 and the transfer line at 112.
            _ovenTempUI.Top = _vialIndicator.Bottom;
            _valveTempUI.Top = _ovenTempUI.Bottom;
            _transferLineTemp.Top = _valveTempUI.Bottom;

            // Centres the divider: (440 / 2) - (1 / 2) gives 220 - 0 = 220 with integer division.
            // Its height of 154 - 10 = 144 matches the designer.
            _pnlLine.Left = this.Width / 2 - _pnlLine.Width / 2;
            _pnlLine.Height = this.Height - 10;

            _trapIndicator.Top = _ovenTempUI.Top;
            // The trap column starts right after the divider, at 221 for the sizes above.
            _trapIndicator.Left = _pnlLine.Right;

            _pressureUI.Top = _trapIndicator.Bottom;
            _pressureUI.Left = _trapIndicator.Left;

            // The divider, consumables button and valve button appear only in Detail mode.
            _pnlLine.Visible = (contentsMode == EUIContentsMode.Detail);
            // The trap is shown only when its control reports valid data and the mode is
            // Detail.
            _trapIndicator.Visible = (_trapIndicator.IsValid() && contentsMode == EUIContentsMode.Detail);
            // Same rule as the trap: shown only with valid data and in Detail mode.
            _pressureUI.Visible = (_pressureUI.IsValid() && contentsMode == EUIContentsMode.Detail);
            // The heater switch is hidden only in Abstruct mode.
            _ovenOn.Visible = (contentsMode != EUIContentsMode.Abstruct);
            _consumablesButton.Visible = (contentsMode == EUIContentsMode.Detail);
            _valveSettingsButton.Visible = (contentsMode == EUIContentsMode.Detail);

            // In any mode other than Large, the designer position is restored.
            _ovenOn.Location = (sizeMode == EUISizeMode.Large) ? _converter.GetEnlargedLocation(_originalLocation_OvenOn) : _originalLocation_OvenOn;
            _consumablesButton.Location = (sizeMode == EUISizeMode.Large) ? _converter.GetEnlargedLocation(_originalLocation_Consumabls) : _originalLocation_Consumabls;
            _valveSettingsButton.Location = (sizeMode == EUISizeMode.Large) ? _converter.GetEnlargedLocation(_originalLocation_Valve) : _originalLocation_Valve;

            // Keeps the line indicator on the right edge: 440 - 48 - 1 = 391, which is its
            // designer position.
            _lineIndicator.Left = this.Width - _lineIndicator.Width - _lineIndicator.Margin.Right;
        }

        /// <summary>
        /// Stores the view model and passes it to every IRootDataUI child; the public overload
        /// calls this first.
        /// </summary>
        private void UpdateUI(IViewModelStruct viewModel)
        {
            _statusViewModel = viewModel;
            var getter = new UIControlGetter();
            var controls = getter.FindControls<IRootDataUI>(Controls);
            controls.ForEach(one => one.UpdateUI(viewModel));
        }

        /// <summary>
        /// ユーザーインターフェイスを更新します。
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="commandViewModel"></param>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            UpdateUI(viewModel);

            // Clearing before copying means no entries from an earlier call remain. Duplicates in
            // the input are kept, and commandViewModel must not be null.
            _commandViewModel.Clear();
            commandViewModel.ForEach(one => _commandViewModel.Add(one));

            var getter = new UIControlGetter();
            var controls = getter.FindControls<IRootDataUIDirectControl>(Controls);
            // Children receive the caller's list itself, not the copy held in _commandViewModel.
            controls.ForEach(one => one.UpdateUI(viewModel, commandViewModel));
        }
    }
}
