using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GCUIControl;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class AutoSamplerUIContents
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Temperature ProgramのUltraExpandableGroupBox
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandTempPrg;

        /// <summary>
        /// Temperature ProgramのUltraPanel
        /// </summary>
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoSamplerUIContents));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this._contentPanel = new Infragistics.Win.Misc.UltraPanel();
            this._autosamplerInjectionModeControl = new Calvetix.GCDriver.GC2030UI.Method.AutosamplerInjectionModeControl();
            this._commonPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ePlungerSpeedInj = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._eSyringeInsertionSpeed = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._dblViscosityCompTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._ePlungerSpeedSuction = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._intRinsesWithSample = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._intRinsesWithSolvent = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._intRinseWithPresolvent = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._injVolumePanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelSyringe = new Infragistics.Win.Misc.UltraLabel();
            this._dblInjVolume = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._advanceOverLapPanel = new Infragistics.Win.Misc.UltraPanel();
            this._eRadioOverLap = new Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI();
            this._dblOverlapTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._eDropType = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._grpOverLap = new Calvetix.GCDriver.GCUIControl.GroupLabelUI();
            this._advancedSolventVialPanel = new Infragistics.Win.Misc.UltraPanel();
            this._eUseSolventVial = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._advanceCommonPanel = new Infragistics.Win.Misc.UltraPanel();
            this._intSyringeInjectionPosition = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._intSyringeSuctionPosition = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._eWashingVolume = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._ePlungerWashingSpeed = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._eTerminalAirtGap = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._dblInjectionPortDwell = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._intPumpingTime = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._intMultiInjectionCount = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._advancedSolventSelectionPanel = new Infragistics.Win.Misc.UltraPanel();
            this._eSolventSelection = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._expandTempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._contentPanel.ClientArea.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this._commonPanel.ClientArea.SuspendLayout();
            this._commonPanel.SuspendLayout();
            this._injVolumePanel.ClientArea.SuspendLayout();
            this._injVolumePanel.SuspendLayout();
            this._advanceOverLapPanel.ClientArea.SuspendLayout();
            this._advanceOverLapPanel.SuspendLayout();
            this._advancedSolventVialPanel.ClientArea.SuspendLayout();
            this._advancedSolventVialPanel.SuspendLayout();
            this._advanceCommonPanel.ClientArea.SuspendLayout();
            this._advanceCommonPanel.SuspendLayout();
            this._advancedSolventSelectionPanel.ClientArea.SuspendLayout();
            this._advancedSolventSelectionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).BeginInit();
            this._expandTempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandTempPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            // 
            // _pnlNormal
            // 
            // 
            // _pnlNormal.ClientArea
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._contentPanel);
            // 
            // _contentPanel
            // 
            // 
            // _contentPanel.ClientArea
            // 
            this._contentPanel.ClientArea.Controls.Add(this._autosamplerInjectionModeControl);
            this._contentPanel.ClientArea.Controls.Add(this._commonPanel);
            this._contentPanel.ClientArea.Controls.Add(this._injVolumePanel);
            resources.ApplyResources(this._contentPanel, "_contentPanel");
            this._contentPanel.Name = "_contentPanel";
            // 
            // _autosamplerInjectionModeControl
            // 
            this._autosamplerInjectionModeControl.DisplayString = "(no use)";
            this._autosamplerInjectionModeControl.ID = null;
            resources.ApplyResources(this._autosamplerInjectionModeControl, "_autosamplerInjectionModeControl");
            this._autosamplerInjectionModeControl.Name = "_autosamplerInjectionModeControl";
            this._autosamplerInjectionModeControl.ReadOnly = false;
            // 
            // _commonPanel
            // 
            // 
            // _commonPanel.ClientArea
            // 
            this._commonPanel.ClientArea.Controls.Add(this._ePlungerSpeedInj);
            this._commonPanel.ClientArea.Controls.Add(this._eSyringeInsertionSpeed);
            this._commonPanel.ClientArea.Controls.Add(this._dblViscosityCompTime);
            this._commonPanel.ClientArea.Controls.Add(this._ePlungerSpeedSuction);
            this._commonPanel.ClientArea.Controls.Add(this._intRinsesWithSample);
            this._commonPanel.ClientArea.Controls.Add(this._intRinsesWithSolvent);
            this._commonPanel.ClientArea.Controls.Add(this._intRinseWithPresolvent);
            resources.ApplyResources(this._commonPanel, "_commonPanel");
            this._commonPanel.Name = "_commonPanel";
            // 
            // _ePlungerSpeedInj
            // 
            this._ePlungerSpeedInj.DisplayString = "Plunger speed (injection):";
            this._ePlungerSpeedInj.ID = null;
            this._ePlungerSpeedInj.LabelWidth = 180;
            resources.ApplyResources(this._ePlungerSpeedInj, "_ePlungerSpeedInj");
            this._ePlungerSpeedInj.Name = "_ePlungerSpeedInj";
            this._ePlungerSpeedInj.ReadOnly = false;
            // 
            // _eSyringeInsertionSpeed
            // 
            this._eSyringeInsertionSpeed.DisplayString = "Syringe insertion speed:";
            this._eSyringeInsertionSpeed.ID = null;
            this._eSyringeInsertionSpeed.LabelWidth = 180;
            resources.ApplyResources(this._eSyringeInsertionSpeed, "_eSyringeInsertionSpeed");
            this._eSyringeInsertionSpeed.Name = "_eSyringeInsertionSpeed";
            this._eSyringeInsertionSpeed.ReadOnly = false;
            // 
            // _dblViscosityCompTime
            // 
            this._dblViscosityCompTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblViscosityCompTime.DisplayString = "Viscosity comp. time:";
            this._dblViscosityCompTime.ID = null;
            this._dblViscosityCompTime.LabelWidth = 180;
            resources.ApplyResources(this._dblViscosityCompTime, "_dblViscosityCompTime");
            this._dblViscosityCompTime.Name = "_dblViscosityCompTime";
            this._dblViscosityCompTime.ReadOnly = false;
            this._dblViscosityCompTime.TextBoxWidth = 60;
            // 
            // _ePlungerSpeedSuction
            // 
            this._ePlungerSpeedSuction.DisplayString = "Plunger speed (suction):";
            this._ePlungerSpeedSuction.ID = null;
            this._ePlungerSpeedSuction.LabelWidth = 180;
            resources.ApplyResources(this._ePlungerSpeedSuction, "_ePlungerSpeedSuction");
            this._ePlungerSpeedSuction.Name = "_ePlungerSpeedSuction";
            this._ePlungerSpeedSuction.ReadOnly = false;
            // 
            // _intRinsesWithSample
            // 
            this._intRinsesWithSample.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intRinsesWithSample.DisplayString = "# of Rinses with sample:";
            this._intRinsesWithSample.ID = null;
            this._intRinsesWithSample.LabelVisible = true;
            this._intRinsesWithSample.LabelWidth = 180;
            resources.ApplyResources(this._intRinsesWithSample, "_intRinsesWithSample");
            this._intRinsesWithSample.Name = "_intRinsesWithSample";
            this._intRinsesWithSample.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._intRinsesWithSample.ReadOnly = false;
            this._intRinsesWithSample.TextBoxWidth = 60;
            this._intRinsesWithSample.UseOverrideDisplayString = false;
            // 
            // _intRinsesWithSolvent
            // 
            this._intRinsesWithSolvent.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intRinsesWithSolvent.DisplayString = "# of Rinses with solvent (post):";
            this._intRinsesWithSolvent.ID = null;
            this._intRinsesWithSolvent.LabelVisible = true;
            this._intRinsesWithSolvent.LabelWidth = 180;
            resources.ApplyResources(this._intRinsesWithSolvent, "_intRinsesWithSolvent");
            this._intRinsesWithSolvent.Name = "_intRinsesWithSolvent";
            this._intRinsesWithSolvent.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._intRinsesWithSolvent.ReadOnly = false;
            this._intRinsesWithSolvent.TextBoxWidth = 60;
            this._intRinsesWithSolvent.UseOverrideDisplayString = false;
            // 
            // _intRinseWithPresolvent
            // 
            this._intRinseWithPresolvent.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intRinseWithPresolvent.DisplayString = "# of Rinses with presolvent:";
            this._intRinseWithPresolvent.ID = null;
            this._intRinseWithPresolvent.LabelVisible = true;
            this._intRinseWithPresolvent.LabelWidth = 180;
            resources.ApplyResources(this._intRinseWithPresolvent, "_intRinseWithPresolvent");
            this._intRinseWithPresolvent.Name = "_intRinseWithPresolvent";
            this._intRinseWithPresolvent.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._intRinseWithPresolvent.ReadOnly = false;
            this._intRinseWithPresolvent.TextBoxWidth = 60;
            this._intRinseWithPresolvent.UseOverrideDisplayString = false;
            // 
            // _injVolumePanel
            // 
            // 
            // _injVolumePanel.ClientArea
            // 
            this._injVolumePanel.ClientArea.Controls.Add(this._ultraLabelSyringe);
            this._injVolumePanel.ClientArea.Controls.Add(this._dblInjVolume);
            resources.ApplyResources(this._injVolumePanel, "_injVolumePanel");
            this._injVolumePanel.Name = "_injVolumePanel";
            // 
            // _ultraLabelSyringe
            // 
            resources.ApplyResources(this._ultraLabelSyringe, "_ultraLabelSyringe");
            this._ultraLabelSyringe.Name = "_ultraLabelSyringe";
            // 
            // _dblInjVolume
            // 
            this._dblInjVolume.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblInjVolume.DisplayString = "Injection volume:";
            this._dblInjVolume.ID = null;
            this._dblInjVolume.LabelWidth = 180;
            resources.ApplyResources(this._dblInjVolume, "_dblInjVolume");
            this._dblInjVolume.Name = "_dblInjVolume";
            this._dblInjVolume.ReadOnly = false;
            this._dblInjVolume.TextBoxWidth = 60;
            // 
            // _advanceOverLapPanel
            // 
            // 
            // _advanceOverLapPanel.ClientArea
            // 
            this._advanceOverLapPanel.ClientArea.Controls.Add(this._eRadioOverLap);
            this._advanceOverLapPanel.ClientArea.Controls.Add(this._dblOverlapTime);
            this._advanceOverLapPanel.ClientArea.Controls.Add(this._eDropType);
            this._advanceOverLapPanel.ClientArea.Controls.Add(this._grpOverLap);
            resources.ApplyResources(this._advanceOverLapPanel, "_advanceOverLapPanel");
            this._advanceOverLapPanel.Name = "_advanceOverLapPanel";
            // 
            // _eRadioOverLap
            // 
            this._eRadioOverLap.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eRadioOverLap.DisplayString = null;
            this._eRadioOverLap.ID = null;
            resources.ApplyResources(this._eRadioOverLap, "_eRadioOverLap");
            this._eRadioOverLap.Name = "_eRadioOverLap";
            this._eRadioOverLap.radioVerticalSpace = 10;
            this._eRadioOverLap.ReadOnly = false;
            // 
            // _dblOverlapTime
            // 
            this._dblOverlapTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblOverlapTime.DisplayString = "Time:";
            this._dblOverlapTime.ID = null;
            this._dblOverlapTime.LabelWidth = 80;
            resources.ApplyResources(this._dblOverlapTime, "_dblOverlapTime");
            this._dblOverlapTime.Name = "_dblOverlapTime";
            this._dblOverlapTime.ReadOnly = false;
            this._dblOverlapTime.TextBoxWidth = 100;
            // 
            // _eDropType
            // 
            this._eDropType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eDropType.ComboBoxWidth = 150;
            this._eDropType.DisplayString = "Type:";
            this._eDropType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._eDropType.ID = null;
            this._eDropType.LabelWidth = 80;
            resources.ApplyResources(this._eDropType, "_eDropType");
            this._eDropType.Name = "_eDropType";
            this._eDropType.ReadOnly = false;
            // 
            // _grpOverLap
            // 
            this._grpOverLap.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._grpOverLap.DisplayString = "OverLap";
            this._grpOverLap.ID = null;
            resources.ApplyResources(this._grpOverLap, "_grpOverLap");
            this._grpOverLap.Name = "_grpOverLap";
            this._grpOverLap.ReadOnly = false;
            // 
            // _advancedSolventVialPanel
            // 
            // 
            // _advancedSolventVialPanel.ClientArea
            // 
            this._advancedSolventVialPanel.ClientArea.Controls.Add(this._eUseSolventVial);
            resources.ApplyResources(this._advancedSolventVialPanel, "_advancedSolventVialPanel");
            this._advancedSolventVialPanel.Name = "_advancedSolventVialPanel";
            // 
            // _eUseSolventVial
            // 
            this._eUseSolventVial.DisplayString = "Use 3 solvent vials:";
            this._eUseSolventVial.ID = null;
            this._eUseSolventVial.LabelWidth = 160;
            resources.ApplyResources(this._eUseSolventVial, "_eUseSolventVial");
            this._eUseSolventVial.Name = "_eUseSolventVial";
            this._eUseSolventVial.ReadOnly = false;
            // 
            // _advanceCommonPanel
            // 
            // 
            // _advanceCommonPanel.ClientArea
            // 
            this._advanceCommonPanel.ClientArea.Controls.Add(this._intSyringeInjectionPosition);
            this._advanceCommonPanel.ClientArea.Controls.Add(this._intSyringeSuctionPosition);
            this._advanceCommonPanel.ClientArea.Controls.Add(this._eWashingVolume);
            this._advanceCommonPanel.ClientArea.Controls.Add(this._ePlungerWashingSpeed);
            this._advanceCommonPanel.ClientArea.Controls.Add(this._eTerminalAirtGap);
            this._advanceCommonPanel.ClientArea.Controls.Add(this._dblInjectionPortDwell);
            this._advanceCommonPanel.ClientArea.Controls.Add(this._intPumpingTime);
            this._advanceCommonPanel.ClientArea.Controls.Add(this._intMultiInjectionCount);
            resources.ApplyResources(this._advanceCommonPanel, "_advanceCommonPanel");
            this._advanceCommonPanel.Name = "_advanceCommonPanel";
            // 
            // _intSyringeInjectionPosition
            // 
            this._intSyringeInjectionPosition.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intSyringeInjectionPosition.DisplayString = "Syringe injection position:";
            this._intSyringeInjectionPosition.ID = null;
            this._intSyringeInjectionPosition.LabelVisible = true;
            this._intSyringeInjectionPosition.LabelWidth = 160;
            resources.ApplyResources(this._intSyringeInjectionPosition, "_intSyringeInjectionPosition");
            this._intSyringeInjectionPosition.Name = "_intSyringeInjectionPosition";
            this._intSyringeInjectionPosition.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._intSyringeInjectionPosition.ReadOnly = false;
            this._intSyringeInjectionPosition.TextBoxWidth = 80;
            this._intSyringeInjectionPosition.UseOverrideDisplayString = false;
            // 
            // _intSyringeSuctionPosition
            // 
            this._intSyringeSuctionPosition.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intSyringeSuctionPosition.DisplayString = "Syringe suction position:";
            this._intSyringeSuctionPosition.ID = null;
            this._intSyringeSuctionPosition.LabelVisible = true;
            this._intSyringeSuctionPosition.LabelWidth = 160;
            resources.ApplyResources(this._intSyringeSuctionPosition, "_intSyringeSuctionPosition");
            this._intSyringeSuctionPosition.Name = "_intSyringeSuctionPosition";
            this._intSyringeSuctionPosition.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._intSyringeSuctionPosition.ReadOnly = false;
            this._intSyringeSuctionPosition.TextBoxWidth = 80;
            this._intSyringeSuctionPosition.UseOverrideDisplayString = false;
            // 
            // _eWashingVolume
            // 
            this._eWashingVolume.DisplayString = "Washing volume:";
            this._eWashingVolume.ID = null;
            this._eWashingVolume.LabelWidth = 160;
            resources.ApplyResources(this._eWashingVolume, "_eWashingVolume");
            this._eWashingVolume.Name = "_eWashingVolume";
            this._eWashingVolume.ReadOnly = false;
            // 
            // _ePlungerWashingSpeed
            // 
            this._ePlungerWashingSpeed.DisplayString = "Plunger washing speed:";
            this._ePlungerWashingSpeed.ID = null;
            this._ePlungerWashingSpeed.LabelWidth = 160;
            resources.ApplyResources(this._ePlungerWashingSpeed, "_ePlungerWashingSpeed");
            this._ePlungerWashingSpeed.Name = "_ePlungerWashingSpeed";
            this._ePlungerWashingSpeed.ReadOnly = false;
            // 
            // _eTerminalAirtGap
            // 
            this._eTerminalAirtGap.DisplayString = "Terminal air gap:";
            this._eTerminalAirtGap.ID = null;
            this._eTerminalAirtGap.LabelWidth = 160;
            resources.ApplyResources(this._eTerminalAirtGap, "_eTerminalAirtGap");
            this._eTerminalAirtGap.Name = "_eTerminalAirtGap";
            this._eTerminalAirtGap.ReadOnly = false;
            // 
            // _dblInjectionPortDwell
            // 
            this._dblInjectionPortDwell.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblInjectionPortDwell.DisplayString = "Injection port dwell time:";
            this._dblInjectionPortDwell.ID = null;
            this._dblInjectionPortDwell.LabelWidth = 160;
            resources.ApplyResources(this._dblInjectionPortDwell, "_dblInjectionPortDwell");
            this._dblInjectionPortDwell.Name = "_dblInjectionPortDwell";
            this._dblInjectionPortDwell.ReadOnly = false;
            this._dblInjectionPortDwell.TextBoxWidth = 80;
            // 
            // _intPumpingTime
            // 
            this._intPumpingTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intPumpingTime.DisplayString = "Pumping time:";
            this._intPumpingTime.ID = null;
            this._intPumpingTime.LabelVisible = true;
            this._intPumpingTime.LabelWidth = 160;
            resources.ApplyResources(this._intPumpingTime, "_intPumpingTime");
            this._intPumpingTime.Name = "_intPumpingTime";
            this._intPumpingTime.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._intPumpingTime.ReadOnly = false;
            this._intPumpingTime.TextBoxWidth = 80;
            this._intPumpingTime.UseOverrideDisplayString = false;
            // 
            // _intMultiInjectionCount
            // 
            this._intMultiInjectionCount.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intMultiInjectionCount.DisplayString = "Multi injection count:";
            this._intMultiInjectionCount.ID = null;
            this._intMultiInjectionCount.LabelVisible = true;
            this._intMultiInjectionCount.LabelWidth = 160;
            resources.ApplyResources(this._intMultiInjectionCount, "_intMultiInjectionCount");
            this._intMultiInjectionCount.Name = "_intMultiInjectionCount";
            this._intMultiInjectionCount.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._intMultiInjectionCount.ReadOnly = false;
            this._intMultiInjectionCount.TextBoxWidth = 80;
            this._intMultiInjectionCount.UseOverrideDisplayString = false;
            // 
            // _advancedSolventSelectionPanel
            // 
            // 
            // _advancedSolventSelectionPanel.ClientArea
            // 
            this._advancedSolventSelectionPanel.ClientArea.Controls.Add(this._eSolventSelection);
            resources.ApplyResources(this._advancedSolventSelectionPanel, "_advancedSolventSelectionPanel");
            this._advancedSolventSelectionPanel.Name = "_advancedSolventSelectionPanel";
            // 
            // _eSolventSelection
            // 
            this._eSolventSelection.DisplayString = "Solvent selection:";
            this._eSolventSelection.ID = null;
            this._eSolventSelection.LabelWidth = 160;
            resources.ApplyResources(this._eSolventSelection, "_eSolventSelection");
            this._eSolventSelection.Name = "_eSolventSelection";
            this._eSolventSelection.ReadOnly = false;
            // 
            // _expandTempPrg
            // 
            this._expandTempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular2;
            this._expandTempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._expandTempPrg, "_expandTempPrg");
            this._expandTempPrg.Expanded = false;
            this._expandTempPrg.ExpandedSize = new System.Drawing.Size(440, 453);
            appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance.BackColor2 = System.Drawing.Color.Silver;
            appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandTempPrg.HeaderAppearance = appearance;
            this._expandTempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandTempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandTempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandTempPrg.Name = "_expandTempPrg";
            this._expandTempPrg.TabStop = false;
            this._expandTempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._advanceOverLapPanel);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._advancedSolventSelectionPanel);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._advancedSolventVialPanel);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._advanceCommonPanel);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // AutoSamplerUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.MethodUITitle = "AOC-20i";
            this.Name = "AutoSamplerUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._contentPanel.ClientArea.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this._commonPanel.ClientArea.ResumeLayout(false);
            this._commonPanel.ResumeLayout(false);
            this._injVolumePanel.ClientArea.ResumeLayout(false);
            this._injVolumePanel.ResumeLayout(false);
            this._advanceOverLapPanel.ClientArea.ResumeLayout(false);
            this._advanceOverLapPanel.ResumeLayout(false);
            this._advancedSolventVialPanel.ClientArea.ResumeLayout(false);
            this._advancedSolventVialPanel.ResumeLayout(false);
            this._advanceCommonPanel.ClientArea.ResumeLayout(false);
            this._advanceCommonPanel.ResumeLayout(false);
            this._advancedSolventSelectionPanel.ClientArea.ResumeLayout(false);
            this._advancedSolventSelectionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).EndInit();
            this._expandTempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _contentPanel;
        private Infragistics.Win.Misc.UltraPanel _injVolumePanel;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblInjVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSyringe;
        private Infragistics.Win.Misc.UltraPanel _commonPanel;
        private Calvetix.GCDriver.GCUIControl.IntUI _intRinseWithPresolvent;
        private Calvetix.GCDriver.GCUIControl.IntUI _intRinsesWithSample;
        private Calvetix.GCDriver.GCUIControl.IntUI _intRinsesWithSolvent;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _ePlungerSpeedSuction;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblViscosityCompTime;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _eSyringeInsertionSpeed;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _ePlungerSpeedInj;
        private AutosamplerInjectionModeControl _autosamplerInjectionModeControl;
        private Calvetix.GCDriver.GCUIControl.IntUI _intMultiInjectionCount;
        private Infragistics.Win.Misc.UltraPanel _advanceCommonPanel;
        private Calvetix.GCDriver.GCUIControl.IntUI _intPumpingTime;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _eTerminalAirtGap;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblInjectionPortDwell;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _ePlungerWashingSpeed;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _eWashingVolume;
        private Calvetix.GCDriver.GCUIControl.IntUI _intSyringeSuctionPosition;
        private Calvetix.GCDriver.GCUIControl.IntUI _intSyringeInjectionPosition;
        private Infragistics.Win.Misc.UltraPanel _advancedSolventVialPanel;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _eUseSolventVial;
        private Infragistics.Win.Misc.UltraPanel _advanceOverLapPanel;
        private Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI _eRadioOverLap;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblOverlapTime;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _eDropType;
        private Calvetix.GCDriver.GCUIControl.GroupLabelUI _grpOverLap;
        private Infragistics.Win.Misc.UltraPanel _advancedSolventSelectionPanel;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _eSolventSelection;
    }
}
