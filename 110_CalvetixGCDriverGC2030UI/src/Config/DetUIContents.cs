/*
 * Shows and edits the configuration of one GC2030 detector module in a WinForms user control. The
 * constructor builds the designer layout, finds the detector config entry whose port matches the
 * given detector number, and gives each child control the ID of the matching config item. UpdateUI
 * then binds every ID-bearing child control to the view model found for its ID and hides any
 * control with no match. On its first call only, UpdateUI collapses panels whose editors ended up
 * hidden and shrinks the control by the total. The system check button, kept only for FTD
 * detectors, opens a nested dialog and rolls the view model back if that dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Config.UIControl;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.GCDriver.GC2030UI.Config
{
    public partial class DetUIContents : ConfigUIBase, IRootDataUI
    {
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel _pnlDet;
        private Infragistics.Win.Misc.UltraPanel _pnlUpper;
        private Infragistics.Win.Misc.UltraPanel _pnlUpperRight;
        private Infragistics.Win.Misc.UltraPanel _pnlBasePeriod;
        private Infragistics.Win.Misc.UltraPanel _pnlInputRange;
        private Infragistics.Win.Misc.UltraPanel _pnlPreamp;
        private Infragistics.Win.Misc.UltraPanel _pnlUpperLeft;
        private Infragistics.Win.Misc.UltraPanel _pnlInterFilter;
        private Infragistics.Win.Misc.UltraPanel _pnlDetNo;
        private Infragistics.Win.Misc.UltraPanel _pnlDetType;
        private Infragistics.Win.Misc.UltraPanel _pnlName;
        private Infragistics.Win.Misc.UltraPanel _pnlFilterTimeConst;
        private Infragistics.Win.Misc.UltraButton _btnSystemCheck;
        private Infragistics.Win.Misc.UltraPanel _pnlFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlPreHeater;
        private Infragistics.Win.Misc.UltraPanel _pnlHeater;
        private Infragistics.Win.Misc.UltraPanel _pnlSystemCheck;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strDetType;
        private Calvetix.GCDriver.GCUIControl.StringUI _strName;
        private Infragistics.Win.Misc.UltraPanel _pnlRefGas;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strDetNo;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropRefGas;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropInterFilter;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropFilterTimeConst;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropBasePeriod;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropInputRange;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropPreamp;
        private Infragistics.Win.Misc.UltraGroupBox _grpFlow;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropFlowMakeupGas;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowSlot;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowZone;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowApcType;
        private Infragistics.Win.Misc.UltraGroupBox _grpPreHeater;
        private Calvetix.GCDriver.GCUIControl.StringUI _strPreHeaterName;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblPreHeaterMaxTemp;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strPreHeaterType;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strPreHeaterZone;
        private Infragistics.Win.Misc.UltraGroupBox _grpHeater;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblHeaterMaxTemp;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strHeaterType;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strHeaterZone;
        private Infragistics.Win.Misc.UltraPanel _pnlMakeupGas;
        private Infragistics.Win.Misc.UltraPanel _pnlPreHeaterMaxTemp;
        private Infragistics.Win.Misc.UltraPanel _pnlHeaterMaxTemp;
        /// <summary>
        /// The zone and slot "blank" panels hold read-only text editors that UpdateUI shows in
        /// place of the flow zone or slot fields when those fields are hidden.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _pnlFlowZoneBlank;
        private Infragistics.Win.Misc.UltraLabel _lblFlowZoneBlank;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtFlowZoneBlank;
        private Infragistics.Win.Misc.UltraPanel _pnlFlowSlotBlank;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtFlowSlotBlank;
        private Infragistics.Win.Misc.UltraLabel _lblFlowSlotBlank;

        /// <summary>
        /// Detector number passed in by the caller; it selects the config entry in Initialize and
        /// is passed on to the system check dialog.
        /// </summary>
        private DetNo _port;
        /// <summary>
        /// Set at the end of the first UpdateUI so the height reductions are applied once; without
        /// it every refresh would shrink the panels again.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._pnlDet = new Infragistics.Win.Misc.UltraPanel();
            this._pnlFlow = new Infragistics.Win.Misc.UltraPanel();
            this._grpFlow = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlFlowSlotBlank = new Infragistics.Win.Misc.UltraPanel();
            this._txtFlowSlotBlank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lblFlowSlotBlank = new Infragistics.Win.Misc.UltraLabel();
            this._pnlMakeupGas = new Infragistics.Win.Misc.UltraPanel();
            this._edropFlowMakeupGas = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlFlowZoneBlank = new Infragistics.Win.Misc.UltraPanel();
            this._txtFlowZoneBlank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lblFlowZoneBlank = new Infragistics.Win.Misc.UltraLabel();
            this._strFlowSlot = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowZone = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowApcType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlPreHeater = new Infragistics.Win.Misc.UltraPanel();
            this._grpPreHeater = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlPreHeaterMaxTemp = new Infragistics.Win.Misc.UltraPanel();
            this._strPreHeaterName = new Calvetix.GCDriver.GCUIControl.StringUI();
            this._dblPreHeaterMaxTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._strPreHeaterType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strPreHeaterZone = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlHeater = new Infragistics.Win.Misc.UltraPanel();
            this._grpHeater = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlHeaterMaxTemp = new Infragistics.Win.Misc.UltraPanel();
            this._dblHeaterMaxTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._strHeaterType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strHeaterZone = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlSystemCheck = new Infragistics.Win.Misc.UltraPanel();
            this._btnSystemCheck = new Infragistics.Win.Misc.UltraButton();
            this._pnlUpper = new Infragistics.Win.Misc.UltraPanel();
            this._pnlUpperRight = new Infragistics.Win.Misc.UltraPanel();
            this._pnlFilterTimeConst = new Infragistics.Win.Misc.UltraPanel();
            this._edropFilterTimeConst = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlBasePeriod = new Infragistics.Win.Misc.UltraPanel();
            this._edropBasePeriod = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlInputRange = new Infragistics.Win.Misc.UltraPanel();
            this._edropInputRange = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlPreamp = new Infragistics.Win.Misc.UltraPanel();
            this._edropPreamp = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlUpperLeft = new Infragistics.Win.Misc.UltraPanel();
            this._pnlRefGas = new Infragistics.Win.Misc.UltraPanel();
            this._edropRefGas = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlInterFilter = new Infragistics.Win.Misc.UltraPanel();
            this._edropInterFilter = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlDetNo = new Infragistics.Win.Misc.UltraPanel();
            this._strDetNo = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlDetType = new Infragistics.Win.Misc.UltraPanel();
            this._strDetType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlName = new Infragistics.Win.Misc.UltraPanel();
            this._strName = new Calvetix.GCDriver.GCUIControl.StringUI();            
            this._pnlDet.ClientArea.SuspendLayout();
            this._pnlDet.SuspendLayout();
            this._pnlFlow.ClientArea.SuspendLayout();
            this._pnlFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpFlow)).BeginInit();
            this._grpFlow.SuspendLayout();
            this._pnlFlowSlotBlank.ClientArea.SuspendLayout();
            this._pnlFlowSlotBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtFlowSlotBlank)).BeginInit();
            this._pnlMakeupGas.ClientArea.SuspendLayout();
            this._pnlMakeupGas.SuspendLayout();
            this._pnlFlowZoneBlank.ClientArea.SuspendLayout();
            this._pnlFlowZoneBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtFlowZoneBlank)).BeginInit();
            this._pnlPreHeater.ClientArea.SuspendLayout();
            this._pnlPreHeater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpPreHeater)).BeginInit();
            this._grpPreHeater.SuspendLayout();
            this._pnlPreHeaterMaxTemp.ClientArea.SuspendLayout();
            this._pnlPreHeaterMaxTemp.SuspendLayout();
            this._pnlHeater.ClientArea.SuspendLayout();
            this._pnlHeater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpHeater)).BeginInit();
            this._grpHeater.SuspendLayout();
            this._pnlHeaterMaxTemp.ClientArea.SuspendLayout();
            this._pnlHeaterMaxTemp.SuspendLayout();
            this._pnlSystemCheck.ClientArea.SuspendLayout();
            this._pnlSystemCheck.SuspendLayout();
            this._pnlUpper.ClientArea.SuspendLayout();
            this._pnlUpper.SuspendLayout();
            this._pnlUpperRight.ClientArea.SuspendLayout();
            this._pnlUpperRight.SuspendLayout();
            this._pnlFilterTimeConst.ClientArea.SuspendLayout();
            this._pnlFilterTimeConst.SuspendLayout();
            this._pnlBasePeriod.ClientArea.SuspendLayout();
            this._pnlBasePeriod.SuspendLayout();
            this._pnlInputRange.ClientArea.SuspendLayout();
            this._pnlInputRange.SuspendLayout();
            this._pnlPreamp.ClientArea.SuspendLayout();
            this._pnlPreamp.SuspendLayout();
            this._pnlUpperLeft.ClientArea.SuspendLayout();
            this._pnlUpperLeft.SuspendLayout();
            this._pnlRefGas.ClientArea.SuspendLayout();
            this._pnlRefGas.SuspendLayout();
            this._pnlInterFilter.ClientArea.SuspendLayout();
            this._pnlInterFilter.SuspendLayout();
            this._pnlDetNo.ClientArea.SuspendLayout();
            this._pnlDetNo.SuspendLayout();
            this._pnlDetType.ClientArea.SuspendLayout();
            this._pnlDetType.SuspendLayout();
            this._pnlName.ClientArea.SuspendLayout();
            this._pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlDet
            // 
            this._pnlDet.ClientArea.Controls.Add(this._pnlFlow);
            this._pnlDet.ClientArea.Controls.Add(this._pnlPreHeater);
            this._pnlDet.ClientArea.Controls.Add(this._pnlHeater);
            this._pnlDet.ClientArea.Controls.Add(this._pnlSystemCheck);
            this._pnlDet.ClientArea.Controls.Add(this._pnlUpper);
            resources.ApplyResources(this._pnlDet, "_pnlDet");
            this._pnlDet.Name = "_pnlDet";
            // 
            // _pnlFlow
            // 
            this._pnlFlow.ClientArea.Controls.Add(this._grpFlow);
            resources.ApplyResources(this._pnlFlow, "_pnlFlow");
            this._pnlFlow.Name = "_pnlFlow";
            // 
            // _grpFlow
            // 
            this._grpFlow.Controls.Add(this._pnlFlowSlotBlank);
            this._grpFlow.Controls.Add(this._pnlMakeupGas);
            this._grpFlow.Controls.Add(this._pnlFlowZoneBlank);
            this._grpFlow.Controls.Add(this._strFlowSlot);
            this._grpFlow.Controls.Add(this._strFlowZone);
            this._grpFlow.Controls.Add(this._strFlowApcType);
            resources.ApplyResources(this._grpFlow, "_grpFlow");
            this._grpFlow.Name = "_grpFlow";
            // 
            // _pnlFlowSlotBlank
            // 
            this._pnlFlowSlotBlank.ClientArea.Controls.Add(this._txtFlowSlotBlank);
            this._pnlFlowSlotBlank.ClientArea.Controls.Add(this._lblFlowSlotBlank);
            resources.ApplyResources(this._pnlFlowSlotBlank, "_pnlFlowSlotBlank");
            this._pnlFlowSlotBlank.Name = "_pnlFlowSlotBlank";
            // 
            // _txtFlowSlotBlank
            // 
            resources.ApplyResources(this._txtFlowSlotBlank, "_txtFlowSlotBlank");
            this._txtFlowSlotBlank.Name = "_txtFlowSlotBlank";
            this._txtFlowSlotBlank.ReadOnly = true;
            // 
            // _lblFlowSlotBlank
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._lblFlowSlotBlank.Appearance = appearance1;
            resources.ApplyResources(this._lblFlowSlotBlank, "_lblFlowSlotBlank");
            this._lblFlowSlotBlank.Name = "_lblFlowSlotBlank";
            // 
            // _pnlMakeupGas
            // 
            this._pnlMakeupGas.ClientArea.Controls.Add(this._edropFlowMakeupGas);
            resources.ApplyResources(this._pnlMakeupGas, "_pnlMakeupGas");
            this._pnlMakeupGas.Name = "_pnlMakeupGas";
            // 
            // _edropFlowMakeupGas
            // 
            this._edropFlowMakeupGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropFlowMakeupGas.ComboBoxWidth = 60;
            this._edropFlowMakeupGas.DisplayString = "Makeup gas:";
            this._edropFlowMakeupGas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropFlowMakeupGas.ID = null;
            this._edropFlowMakeupGas.LabelWidth = 140;
            resources.ApplyResources(this._edropFlowMakeupGas, "_edropFlowMakeupGas");
            this._edropFlowMakeupGas.Name = "_edropFlowMakeupGas";
            this._edropFlowMakeupGas.ReadOnly = false;
            // 
            // _pnlFlowZoneBlank
            // 
            this._pnlFlowZoneBlank.ClientArea.Controls.Add(this._txtFlowZoneBlank);
            this._pnlFlowZoneBlank.ClientArea.Controls.Add(this._lblFlowZoneBlank);
            resources.ApplyResources(this._pnlFlowZoneBlank, "_pnlFlowZoneBlank");
            this._pnlFlowZoneBlank.Name = "_pnlFlowZoneBlank";
            // 
            // _txtFlowZoneBlank
            // 
            resources.ApplyResources(this._txtFlowZoneBlank, "_txtFlowZoneBlank");
            this._txtFlowZoneBlank.Name = "_txtFlowZoneBlank";
            this._txtFlowZoneBlank.ReadOnly = true;
            // 
            // _lblFlowZoneBlank
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._lblFlowZoneBlank.Appearance = appearance2;
            resources.ApplyResources(this._lblFlowZoneBlank, "_lblFlowZoneBlank");
            this._lblFlowZoneBlank.Name = "_lblFlowZoneBlank";
            // 
            // _strFlowSlot
            // 
            this._strFlowSlot.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowSlot.DisplayString = "Slot:";
            this._strFlowSlot.ID = null;
            this._strFlowSlot.LabelWidth = 140;
            resources.ApplyResources(this._strFlowSlot, "_strFlowSlot");
            this._strFlowSlot.Name = "_strFlowSlot";
            this._strFlowSlot.ReadOnly = true;
            this._strFlowSlot.TextBoxWidth = 100;
            // 
            // _strFlowZone
            // 
            this._strFlowZone.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowZone.DisplayString = "Zone:";
            this._strFlowZone.ID = null;
            this._strFlowZone.LabelWidth = 140;
            resources.ApplyResources(this._strFlowZone, "_strFlowZone");
            this._strFlowZone.Name = "_strFlowZone";
            this._strFlowZone.ReadOnly = true;
            this._strFlowZone.TextBoxWidth = 100;
            // 
            // _strFlowApcType
            // 
            this._strFlowApcType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowApcType.DisplayString = "Detector APC type:";
            this._strFlowApcType.ID = null;
            this._strFlowApcType.LabelWidth = 140;
            resources.ApplyResources(this._strFlowApcType, "_strFlowApcType");
            this._strFlowApcType.Name = "_strFlowApcType";
            this._strFlowApcType.ReadOnly = true;
            this._strFlowApcType.TextBoxWidth = 100;
            // 
            // _pnlPreHeater
            // 
            this._pnlPreHeater.ClientArea.Controls.Add(this._grpPreHeater);
            resources.ApplyResources(this._pnlPreHeater, "_pnlPreHeater");
            this._pnlPreHeater.Name = "_pnlPreHeater";
            // 
            // _grpPreHeater
            // 
            this._grpPreHeater.Controls.Add(this._pnlPreHeaterMaxTemp);
            this._grpPreHeater.Controls.Add(this._strPreHeaterType);
            this._grpPreHeater.Controls.Add(this._strPreHeaterZone);
            resources.ApplyResources(this._grpPreHeater, "_grpPreHeater");
            this._grpPreHeater.Name = "_grpPreHeater";
            // 
            // _pnlPreHeaterMaxTemp
            // 
            this._pnlPreHeaterMaxTemp.ClientArea.Controls.Add(this._strPreHeaterName);
            this._pnlPreHeaterMaxTemp.ClientArea.Controls.Add(this._dblPreHeaterMaxTemp);
            resources.ApplyResources(this._pnlPreHeaterMaxTemp, "_pnlPreHeaterMaxTemp");
            this._pnlPreHeaterMaxTemp.Name = "_pnlPreHeaterMaxTemp";
            // 
            // _strPreHeaterName
            // 
            this._strPreHeaterName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strPreHeaterName.DisplayString = "Name:";
            this._strPreHeaterName.ID = null;
            this._strPreHeaterName.LabelWidth = 140;
            resources.ApplyResources(this._strPreHeaterName, "_strPreHeaterName");
            this._strPreHeaterName.Name = "_strPreHeaterName";
            this._strPreHeaterName.ReadOnly = false;
            this._strPreHeaterName.TextBoxWidth = 100;
            // 
            // _dblPreHeaterMaxTemp
            // 
            this._dblPreHeaterMaxTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblPreHeaterMaxTemp.DisplayString = "Maximum temperature:";
            this._dblPreHeaterMaxTemp.ID = null;
            this._dblPreHeaterMaxTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblPreHeaterMaxTemp, "_dblPreHeaterMaxTemp");
            this._dblPreHeaterMaxTemp.Name = "_dblPreHeaterMaxTemp";
            this._dblPreHeaterMaxTemp.ReadOnly = false;
            this._dblPreHeaterMaxTemp.TextBoxWidth = 60;
            // 
            // _strPreHeaterType
            // 
            this._strPreHeaterType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strPreHeaterType.DisplayString = "Type:";
            this._strPreHeaterType.ID = null;
            this._strPreHeaterType.LabelWidth = 140;
            resources.ApplyResources(this._strPreHeaterType, "_strPreHeaterType");
            this._strPreHeaterType.Name = "_strPreHeaterType";
            this._strPreHeaterType.ReadOnly = true;
            this._strPreHeaterType.TextBoxWidth = 100;
            // 
            // _strPreHeaterZone
            // 
            this._strPreHeaterZone.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strPreHeaterZone.DisplayString = "Zone:";
            this._strPreHeaterZone.ID = null;
            this._strPreHeaterZone.LabelWidth = 140;
            resources.ApplyResources(this._strPreHeaterZone, "_strPreHeaterZone");
            this._strPreHeaterZone.Name = "_strPreHeaterZone";
            this._strPreHeaterZone.ReadOnly = true;
            this._strPreHeaterZone.TextBoxWidth = 100;
            // 
            // _pnlHeater
            // 
            this._pnlHeater.ClientArea.Controls.Add(this._grpHeater);
            resources.ApplyResources(this._pnlHeater, "_pnlHeater");
            this._pnlHeater.Name = "_pnlHeater";
            // 
            // _grpHeater
            // 
            this._grpHeater.Controls.Add(this._pnlHeaterMaxTemp);
            this._grpHeater.Controls.Add(this._strHeaterType);
            this._grpHeater.Controls.Add(this._strHeaterZone);
            resources.ApplyResources(this._grpHeater, "_grpHeater");
            this._grpHeater.Name = "_grpHeater";
            // 
            // _pnlHeaterMaxTemp
            // 
            this._pnlHeaterMaxTemp.ClientArea.Controls.Add(this._dblHeaterMaxTemp);
            resources.ApplyResources(this._pnlHeaterMaxTemp, "_pnlHeaterMaxTemp");
            this._pnlHeaterMaxTemp.Name = "_pnlHeaterMaxTemp";
            // 
            // _dblHeaterMaxTemp
            // 
            this._dblHeaterMaxTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblHeaterMaxTemp.DisplayString = "Maximum temperature:";
            this._dblHeaterMaxTemp.ID = null;
            this._dblHeaterMaxTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblHeaterMaxTemp, "_dblHeaterMaxTemp");
            this._dblHeaterMaxTemp.Name = "_dblHeaterMaxTemp";
            this._dblHeaterMaxTemp.ReadOnly = false;
            this._dblHeaterMaxTemp.TextBoxWidth = 60;
            // 
            // _strHeaterType
            // 
            this._strHeaterType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strHeaterType.DisplayString = "Type:";
            this._strHeaterType.ID = null;
            this._strHeaterType.LabelWidth = 140;
            resources.ApplyResources(this._strHeaterType, "_strHeaterType");
            this._strHeaterType.Name = "_strHeaterType";
            this._strHeaterType.ReadOnly = true;
            this._strHeaterType.TextBoxWidth = 100;
            // 
            // _strHeaterZone
            // 
            this._strHeaterZone.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strHeaterZone.DisplayString = "Zone:";
            this._strHeaterZone.ID = null;
            this._strHeaterZone.LabelWidth = 140;
            resources.ApplyResources(this._strHeaterZone, "_strHeaterZone");
            this._strHeaterZone.Name = "_strHeaterZone";
            this._strHeaterZone.ReadOnly = true;
            this._strHeaterZone.TextBoxWidth = 100;
            // 
            // _pnlSystemCheck
            // 
            this._pnlSystemCheck.ClientArea.Controls.Add(this._btnSystemCheck);
            resources.ApplyResources(this._pnlSystemCheck, "_pnlSystemCheck");
            this._pnlSystemCheck.Name = "_pnlSystemCheck";
            // 
            // _btnSystemCheck
            // 
            resources.ApplyResources(this._btnSystemCheck, "_btnSystemCheck");
            this._btnSystemCheck.Name = "_btnSystemCheck";
            this._btnSystemCheck.Click += new System.EventHandler(this._btnSystemCheck_Click);
            // 
            // _pnlUpper
            // 
            this._pnlUpper.ClientArea.Controls.Add(this._pnlUpperRight);
            this._pnlUpper.ClientArea.Controls.Add(this._pnlUpperLeft);
            resources.ApplyResources(this._pnlUpper, "_pnlUpper");
            this._pnlUpper.Name = "_pnlUpper";
            // 
            // _pnlUpperRight
            // 
            this._pnlUpperRight.ClientArea.Controls.Add(this._pnlFilterTimeConst);
            this._pnlUpperRight.ClientArea.Controls.Add(this._pnlBasePeriod);
            this._pnlUpperRight.ClientArea.Controls.Add(this._pnlInputRange);
            this._pnlUpperRight.ClientArea.Controls.Add(this._pnlPreamp);
            resources.ApplyResources(this._pnlUpperRight, "_pnlUpperRight");
            this._pnlUpperRight.Name = "_pnlUpperRight";
            // 
            // _pnlFilterTimeConst
            // 
            this._pnlFilterTimeConst.ClientArea.Controls.Add(this._edropFilterTimeConst);
            resources.ApplyResources(this._pnlFilterTimeConst, "_pnlFilterTimeConst");
            this._pnlFilterTimeConst.Name = "_pnlFilterTimeConst";
            // 
            // _edropFilterTimeConst
            // 
            this._edropFilterTimeConst.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropFilterTimeConst.ComboBoxWidth = 85;
            this._edropFilterTimeConst.DisplayString = "Filter time constant:";
            resources.ApplyResources(this._edropFilterTimeConst, "_edropFilterTimeConst");
            this._edropFilterTimeConst.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropFilterTimeConst.ID = null;
            this._edropFilterTimeConst.LabelWidth = 120;
            this._edropFilterTimeConst.Name = "_edropFilterTimeConst";
            this._edropFilterTimeConst.ReadOnly = false;
            // 
            // _pnlBasePeriod
            // 
            this._pnlBasePeriod.ClientArea.Controls.Add(this._edropBasePeriod);
            resources.ApplyResources(this._pnlBasePeriod, "_pnlBasePeriod");
            this._pnlBasePeriod.Name = "_pnlBasePeriod";
            // 
            // _edropBasePeriod
            // 
            this._edropBasePeriod.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropBasePeriod.ComboBoxWidth = 85;
            this._edropBasePeriod.DisplayString = "Base period:";
            resources.ApplyResources(this._edropBasePeriod, "_edropBasePeriod");
            this._edropBasePeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropBasePeriod.ID = null;
            this._edropBasePeriod.LabelWidth = 120;
            this._edropBasePeriod.Name = "_edropBasePeriod";
            this._edropBasePeriod.ReadOnly = false;
            // 
            // _pnlInputRange
            // 
            this._pnlInputRange.ClientArea.Controls.Add(this._edropInputRange);
            resources.ApplyResources(this._pnlInputRange, "_pnlInputRange");
            this._pnlInputRange.Name = "_pnlInputRange";
            // 
            // _edropInputRange
            // 
            this._edropInputRange.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropInputRange.ComboBoxWidth = 60;
            this._edropInputRange.DisplayString = "Input range:";
            resources.ApplyResources(this._edropInputRange, "_edropInputRange");
            this._edropInputRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropInputRange.ID = null;
            this._edropInputRange.LabelWidth = 120;
            this._edropInputRange.Name = "_edropInputRange";
            this._edropInputRange.ReadOnly = false;
            // 
            // _pnlPreamp
            // 
            this._pnlPreamp.ClientArea.Controls.Add(this._edropPreamp);
            resources.ApplyResources(this._pnlPreamp, "_pnlPreamp");
            this._pnlPreamp.Name = "_pnlPreamp";
            // 
            // _edropPreamp
            // 
            this._edropPreamp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropPreamp.ComboBoxWidth = 60;
            this._edropPreamp.DisplayString = "Preamplifier:";
            resources.ApplyResources(this._edropPreamp, "_edropPreamp");
            this._edropPreamp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropPreamp.ID = null;
            this._edropPreamp.LabelWidth = 120;
            this._edropPreamp.Name = "_edropPreamp";
            this._edropPreamp.ReadOnly = false;
            // 
            // _pnlUpperLeft
            // 
            this._pnlUpperLeft.ClientArea.Controls.Add(this._pnlRefGas);
            this._pnlUpperLeft.ClientArea.Controls.Add(this._pnlInterFilter);
            this._pnlUpperLeft.ClientArea.Controls.Add(this._pnlDetNo);
            this._pnlUpperLeft.ClientArea.Controls.Add(this._pnlDetType);
            this._pnlUpperLeft.ClientArea.Controls.Add(this._pnlName);
            resources.ApplyResources(this._pnlUpperLeft, "_pnlUpperLeft");
            this._pnlUpperLeft.Name = "_pnlUpperLeft";
            // 
            // _pnlRefGas
            // 
            this._pnlRefGas.ClientArea.Controls.Add(this._edropRefGas);
            resources.ApplyResources(this._pnlRefGas, "_pnlRefGas");
            this._pnlRefGas.Name = "_pnlRefGas";
            // 
            // _edropRefGas
            // 
            this._edropRefGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropRefGas.ComboBoxWidth = 60;
            this._edropRefGas.DisplayString = "Reference gas:";
            resources.ApplyResources(this._edropRefGas, "_edropRefGas");
            this._edropRefGas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropRefGas.ID = null;
            this._edropRefGas.LabelWidth = 120;
            this._edropRefGas.Name = "_edropRefGas";
            this._edropRefGas.ReadOnly = false;
            // 
            // _pnlInterFilter
            // 
            this._pnlInterFilter.ClientArea.Controls.Add(this._edropInterFilter);
            resources.ApplyResources(this._pnlInterFilter, "_pnlInterFilter");
            this._pnlInterFilter.Name = "_pnlInterFilter";
            // 
            // _edropInterFilter
            // 
            this._edropInterFilter.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropInterFilter.ComboBoxWidth = 60;
            this._edropInterFilter.DisplayString = "Interference filter:";
            resources.ApplyResources(this._edropInterFilter, "_edropInterFilter");
            this._edropInterFilter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropInterFilter.ID = null;
            this._edropInterFilter.LabelWidth = 120;
            this._edropInterFilter.Name = "_edropInterFilter";
            this._edropInterFilter.ReadOnly = false;
            // 
            // _pnlDetNo
            // 
            this._pnlDetNo.ClientArea.Controls.Add(this._strDetNo);
            resources.ApplyResources(this._pnlDetNo, "_pnlDetNo");
            this._pnlDetNo.Name = "_pnlDetNo";
            // 
            // _strDetNo
            // 
            this._strDetNo.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strDetNo.DisplayString = "Det#:";
            resources.ApplyResources(this._strDetNo, "_strDetNo");
            this._strDetNo.ID = null;
            this._strDetNo.LabelWidth = 120;
            this._strDetNo.Name = "_strDetNo";
            this._strDetNo.ReadOnly = true;
            this._strDetNo.TextBoxWidth = 80;
            // 
            // _pnlDetType
            // 
            this._pnlDetType.ClientArea.Controls.Add(this._strDetType);
            resources.ApplyResources(this._pnlDetType, "_pnlDetType");
            this._pnlDetType.Name = "_pnlDetType";
            // 
            // _strDetType
            // 
            this._strDetType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strDetType.DisplayString = "Detector type:";
            resources.ApplyResources(this._strDetType, "_strDetType");
            this._strDetType.ID = null;
            this._strDetType.LabelWidth = 120;
            this._strDetType.Name = "_strDetType";
            this._strDetType.ReadOnly = true;
            this._strDetType.TextBoxWidth = 80;
            // 
            // _pnlName
            // 
            this._pnlName.ClientArea.Controls.Add(this._strName);
            resources.ApplyResources(this._pnlName, "_pnlName");
            this._pnlName.Name = "_pnlName";
            // 
            // _strName
            // 
            this._strName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strName.DisplayString = "Name:";
            resources.ApplyResources(this._strName, "_strName");
            this._strName.ID = null;
            this._strName.LabelWidth = 120;
            this._strName.Name = "_strName";
            this._strName.ReadOnly = false;
            this._strName.TextBoxWidth = 80;
            // 
            // DetUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlDet);
            this.Name = "DetUIContents";
            resources.ApplyResources(this, "$this");
            this._pnlDet.ClientArea.ResumeLayout(false);
            this._pnlDet.ResumeLayout(false);
            this._pnlFlow.ClientArea.ResumeLayout(false);
            this._pnlFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpFlow)).EndInit();
            this._grpFlow.ResumeLayout(false);
            this._pnlFlowSlotBlank.ClientArea.ResumeLayout(false);
            this._pnlFlowSlotBlank.ClientArea.PerformLayout();
            this._pnlFlowSlotBlank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._txtFlowSlotBlank)).EndInit();
            this._pnlMakeupGas.ClientArea.ResumeLayout(false);
            this._pnlMakeupGas.ResumeLayout(false);
            this._pnlFlowZoneBlank.ClientArea.ResumeLayout(false);
            this._pnlFlowZoneBlank.ClientArea.PerformLayout();
            this._pnlFlowZoneBlank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._txtFlowZoneBlank)).EndInit();
            this._pnlPreHeater.ClientArea.ResumeLayout(false);
            this._pnlPreHeater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpPreHeater)).EndInit();
            this._grpPreHeater.ResumeLayout(false);
            this._pnlPreHeaterMaxTemp.ClientArea.ResumeLayout(false);
            this._pnlPreHeaterMaxTemp.ResumeLayout(false);
            this._pnlHeater.ClientArea.ResumeLayout(false);
            this._pnlHeater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpHeater)).EndInit();
            this._grpHeater.ResumeLayout(false);
            this._pnlHeaterMaxTemp.ClientArea.ResumeLayout(false);
            this._pnlHeaterMaxTemp.ResumeLayout(false);
            this._pnlSystemCheck.ClientArea.ResumeLayout(false);
            this._pnlSystemCheck.ResumeLayout(false);
            this._pnlUpper.ClientArea.ResumeLayout(false);
            this._pnlUpper.ResumeLayout(false);
            this._pnlUpperRight.ClientArea.ResumeLayout(false);
            this._pnlUpperRight.ResumeLayout(false);
            this._pnlFilterTimeConst.ClientArea.ResumeLayout(false);
            this._pnlFilterTimeConst.ResumeLayout(false);
            this._pnlBasePeriod.ClientArea.ResumeLayout(false);
            this._pnlBasePeriod.ResumeLayout(false);
            this._pnlInputRange.ClientArea.ResumeLayout(false);
            this._pnlInputRange.ResumeLayout(false);
            this._pnlPreamp.ClientArea.ResumeLayout(false);
            this._pnlPreamp.ResumeLayout(false);
            this._pnlUpperLeft.ClientArea.ResumeLayout(false);
            this._pnlUpperLeft.ResumeLayout(false);
            this._pnlRefGas.ClientArea.ResumeLayout(false);
            this._pnlRefGas.ResumeLayout(false);
            this._pnlInterFilter.ClientArea.ResumeLayout(false);
            this._pnlInterFilter.ResumeLayout(false);
            this._pnlDetNo.ClientArea.ResumeLayout(false);
            this._pnlDetNo.ResumeLayout(false);
            this._pnlDetType.ClientArea.ResumeLayout(false);
            this._pnlDetType.ResumeLayout(false);
            this._pnlName.ClientArea.ResumeLayout(false);
            this._pnlName.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        public DetUIContents(DetNo port)
        {
            // Must run before Initialize, because Initialize writes IDs into controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Placeholder title; the first UpdateUI replaces it with the detector's name when a
            // view model for the name is found.
            DlgTitle = DLG_TITLE_DEFAULT;
            _port = port;

            Initialize();

            _helpID = (Calvetix.GCDriver.GC2030Definitions.GC2030HelpID)270350;
        }

        /// <summary>
        /// Maps each child control to a config item ID for the detector selected by _port; UpdateUI
        /// later uses these IDs to look up view models.
        /// </summary>
        private void Initialize()
        {
            // A new config object is built here only to read item IDs from its four detector
            // entries, Det1 to Det4.
            Calvetix.GCDriver.GC2030Config.GCZConfigData gcZConfigData =
                new Calvetix.GCDriver.GC2030Config.GCZConfigData();
            List<Calvetix.GCDriver.GC2030Config.DetModuleConfig> modConfigs =
                new List<Calvetix.GCDriver.GC2030Config.DetModuleConfig>();
            modConfigs.Add(gcZConfigData.Modules.GCDets.Det1);
            modConfigs.Add(gcZConfigData.Modules.GCDets.Det2);
            modConfigs.Add(gcZConfigData.Modules.GCDets.Det3);
            modConfigs.Add(gcZConfigData.Modules.GCDets.Det4);

            Calvetix.GCDriver.GC2030Config.DetModuleConfig detModConfigTarget = null;
            // Takes the first entry whose port value equals _port; later entries are not checked
            // once one matches.
            foreach (Calvetix.GCDriver.GC2030Config.DetModuleConfig cnf in modConfigs)
            {
                if (cnf.Port.GetEnumValue() != _port)
                {
                    continue;
                }
                detModConfigTarget = cnf;
                break;
            }
            // With no matching entry, every control keeps the null ID set in InitializeComponent.
            if (detModConfigTarget == null)
            {
                return;
            }

            // The module name and the preheater name are cast to StringData to reach GetID; every
            // other item calls GetID directly.
            _strName.ID = ((StringData)detModConfigTarget.Name).GetID();
            _strDetType.ID = detModConfigTarget.UnitType.GetID();
            _strDetNo.ID = detModConfigTarget.Port.GetID();
            _edropInterFilter.ID = detModConfigTarget.FPDFilter.GetID();
            _edropRefGas.ID = detModConfigTarget.Flow.RefGasType.GetID();
            _edropPreamp.ID = detModConfigTarget.Preamprifier.GetID();
            _edropInputRange.ID = detModConfigTarget.InputRange.GetID();
            _edropBasePeriod.ID = detModConfigTarget.BasePeriod.GetID();
            _edropFilterTimeConst.ID = detModConfigTarget.FilterTimeConst.GetID();
            _strHeaterZone.ID = detModConfigTarget.Heater.Port.GetID();
            _strHeaterType.ID = detModConfigTarget.Heater.UnitType.GetID();
            _dblHeaterMaxTemp.ID = detModConfigTarget.Heater.MaxTemp.GetID();
            _strPreHeaterZone.ID = detModConfigTarget.PreHeater.Port.GetID();
            _strPreHeaterType.ID = detModConfigTarget.PreHeater.UnitType.GetID();
            _dblPreHeaterMaxTemp.ID = detModConfigTarget.PreHeater.MaxTemp.GetID();
            _strPreHeaterName.ID = ((StringData)detModConfigTarget.PreHeater.Name).GetID();
            _strFlowApcType.ID = detModConfigTarget.Flow.APCType.GetID();
            _strFlowZone.ID = detModConfigTarget.Flow.APCPort.GetID();
            _strFlowSlot.ID = detModConfigTarget.Flow.APCSlot.GetID();
            _edropFlowMakeupGas.ID = detModConfigTarget.Flow.GasType.GetID();
        }

        /// <summary>
        /// Title used until UpdateUI finds the detector name.
        /// </summary>
        private static readonly string DLG_TITLE_DEFAULT = "GC2030 Detector";

        #region IViewModelUI メンバ

        /// <summary>
        /// Binds controls to the given view model and, on the first call, trims the layout to the
        /// controls that remain visible; the view model is kept for the system check handler.
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            _viewModel = viewModel;

            // Collects the child controls that carry an ID so each can be matched to a view model
            // by that ID.
            UIControlGetter uiGetter = new UIControlGetter();
            List<IIDDataUIDesigner> iidUIs = uiGetter.GetAllIIDDataUIControls(this);
            ViewModelFindService viewModelFinder = new ViewModelFindService();
            foreach (IIDDataUIDesigner ui in iidUIs)
            {
                // A control with no matching view model is hidden if it is a UserControl and gets
                // no update; the layout code below keys off these Visible flags.
                IViewModel vm = viewModelFinder.Find(ui.ID, viewModel);
                if (vm == null)
                {
                    UserControl uc = ui as UserControl;
                    if (uc != null)
                    {
                        uc.Visible = false;
                    }
                    continue;
                }
                ui.UpdateViewModel(vm);
            }
                        

            #region 細部UI表示調整処理
            // Runs once, after the binding loop has decided which controls are visible; later
            // calls only rebind values.
            if (_initialized == false)
            {
                //ダイアログタイトル 就Detector名称とする。
                IViewModel model = viewModelFinder.Find(_strName.ID, viewModel);
                // If no view model is found for the name, the default title stays.
                if (model != null)
                {
                    IViewModelString mStr = model as IViewModelString;
                    DlgTitle = mStr.Value;
                }
                              

                //この後の増減高さ調整量
                int calcParamHeight = 0;

                //アッパー領域左側(Det#,Det type,Name,Reference,Interference)              
                //高さ 増減調整算出
                int preHeightLeft = _pnlUpperLeft.Height;
                // Accumulates the height removed from the left column, as a negative number, when
                // its optional rows are hidden.
                int heightPlusLeft = 0;
                //Interferenceは不要の場合があり、非表示になっている場合がある
                if (_edropInterFilter.Visible == false)
                {
                    _pnlInterFilter.Visible = false;
                    heightPlusLeft -= _pnlInterFilter.Height;
                }
                //Reference Gasは不要の場合があり、非表示になっている場合がある
                if (_edropRefGas.Visible == false)
                {
                    _pnlRefGas.Visible = false;
                    heightPlusLeft -= _pnlRefGas.Height;
                }
                //以上の内容から必要になる高さを加味
                preHeightLeft += heightPlusLeft;


                //アッパー領域右側(Preamp,InputRange,BasePeriod,FilterTimeConst)
                //高さ 増減調整算出
                int preHeightRight = _pnlUpperRight.Height;
                //パラメータの高さ調整値
                int preParamHeight = -28;
                //プリアンプ表示設定状況に寄る調整
                if (_edropPreamp.Visible == false)
                {
                    _pnlPreamp.Visible = false;
                    // The right column always loses 28 on top of any hidden rows. Example: with a
                    // right height of 150 and a hidden preamp row of 28, preParamHeight becomes
                    // -56 and preHeightRight becomes 94.
                    preParamHeight -= _pnlPreamp.Height;
                }
                //インプットレンジ表示設定状況に寄る調整
                if (_edropInputRange.Visible == false)
                {
                    _pnlInputRange.Visible = false;
                    preParamHeight -= _pnlInputRange.Height;
                }
                //考えられるパラメータ表示パターンの中で最小に合わせる高さを調整
                preHeightRight += preParamHeight;
                //以上の内容から必要になる高さを加味
                calcParamHeight -= _pnlUpper.Height - ((preHeightLeft >= preHeightRight) ? preHeightLeft : preHeightRight);
                // The upper panel takes the taller of the two adjusted columns. Example: upper
                // 150, left 122, right 94 gives calcParamHeight = -(150 - 122) = -28, so the panel
                // becomes 122. The same delta is carried into the overall height change at the
                // end.
                _pnlUpper.Height += calcParamHeight;

                //検出器種類を取得し、システムチェックボタン表示調整
                Calvetix.TalleDex.GC2Def.Det_ID unitType = Calvetix.TalleDex.GC2Def.Det_ID.None;
                // If no detector type model is found, unitType stays None, so the system check row
                // is removed.
                model = viewModelFinder.Find(_strDetType.ID, viewModel);
                if (model != null)
                {
                    IViewModelString mStr = model as IViewModelString;
                    // Enum.Parse throws if the string is not a Det_ID member name.
                    unitType =
                        (Calvetix.TalleDex.GC2Def.Det_ID)Enum.Parse(typeof(Calvetix.TalleDex.GC2Def.Det_ID),
                                                                        mStr.Value);
                }
                // The system check button applies only to FTD detectors; for any other type its
                // row is removed and its height subtracted.
                if (unitType != Calvetix.TalleDex.GC2Def.Det_ID.FTD)
                {
                    _pnlSystemCheck.Visible = false;
                    calcParamHeight -= _pnlSystemCheck.Height;
                }

                //所属ヒーター表示調整
                if (_strHeaterZone.Visible == false)
                {
                    // A hidden heater zone drops the whole heater section; otherwise only a hidden
                    // max temperature row is removed.
                    _pnlHeater.Visible = false;
                    calcParamHeight -= _pnlHeater.Height;
                }
                else if (_dblHeaterMaxTemp.Visible == false)
                {
                    //ヒーター温度不要の場合、非表示とし、サイズを縮める
                    _pnlHeaterMaxTemp.Visible = false;
                    // The group box and the panel around it both shrink by the removed row, so
                    // they stay the same size relative to each other.
                    _grpHeater.Height -= _pnlHeaterMaxTemp.Height;
                    _pnlHeater.Height -= _pnlHeaterMaxTemp.Height;
                    calcParamHeight -= _pnlHeaterMaxTemp.Height;
                }

                //プレヒーター表示調整
                if (_strPreHeaterZone.Visible == false)
                {
                    // Same rule as the heater section: a hidden zone removes the preheater
                    // section, and otherwise only a hidden max temperature row is removed.
                    _pnlPreHeater.Visible = false;
                    calcParamHeight -= _pnlPreHeater.Height;
                }
                else if (_dblPreHeaterMaxTemp.Visible == false)
                {
                    //ヒーター温度不要の場合、非表示とし、サイズを縮める
                    _pnlPreHeaterMaxTemp.Visible = false;
                    _grpPreHeater.Height -= _pnlPreHeaterMaxTemp.Height;
                    _pnlPreHeater.Height -= _pnlPreHeaterMaxTemp.Height;
                    calcParamHeight -= _pnlPreHeaterMaxTemp.Height;
                }

                //Flow ZoneがVisibleではない場合、Zone Blankを代替する
                if (_strFlowZone.Visible == false)
                {
                    // The blank placeholder takes the hidden zone field's position, so the flow
                    // group keeps its rows and no height is subtracted.
                    _pnlFlowZoneBlank.Left = _strFlowZone.Left;
                    _pnlFlowZoneBlank.Top = _strFlowZone.Top;
                    _pnlFlowZoneBlank.Visible = true;
                }
                else
                {
                    _pnlFlowZoneBlank.Visible = false;
                }

                //Flow SlotがVisibleではない場合、Slot Blankを代替する
                if (_strFlowSlot.Visible == false)
                {
                    // Same placeholder swap for the slot field; the flow group height is
                    // unchanged.
                    _pnlFlowSlotBlank.Left = _strFlowSlot.Left;
                    _pnlFlowSlotBlank.Top = _strFlowSlot.Top;
                    _pnlFlowSlotBlank.Visible = true;
                }
                else
                {
                    _pnlFlowSlotBlank.Visible = false;
                }

                if (_edropFlowMakeupGas.Visible == false)
                {
                    // Only the makeup gas row actually shrinks the flow group, its panel and the
                    // total.
                    _pnlMakeupGas.Visible = false;
                    _grpFlow.Height -= _pnlMakeupGas.Height;
                    _pnlFlow.Height -= _pnlMakeupGas.Height;
                    calcParamHeight -= _pnlMakeupGas.Height;
                }

                //ダイアログ高さ調整
                _pnlDet.Height += calcParamHeight;
                Height += calcParamHeight;

                // Marks the layout as done; later UpdateUI calls skip the whole block above.
                _initialized = true;                            
            }
            #endregion
        }

        #region イベントハンドラ
        /// <summary>
        /// Opens the system check dialog for this detector on the same view model; edits made there
        /// are kept on OK and undone on Cancel.
        /// </summary>
        private void _btnSystemCheck_Click(object sender, EventArgs e)
        {
            // The snapshot must be taken before the nested dialog opens so that Cancel can restore
            // the values as they were at this point.
            _viewModel.TakeSnapShot();

            // The using block disposes the nested dialog after it closes.
            using (GC2030DlgUI ui = new GC2030DlgUI(new DetUISystemCheckContents(_port, _viewModel)))
            {
                DialogResult result = ui.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                    // Any result other than Cancel keeps the changes made in the nested dialog.
                    _viewModel.ResetToSnapShot();
                }
            }
        }
        #endregion
        #endregion
    }
}
