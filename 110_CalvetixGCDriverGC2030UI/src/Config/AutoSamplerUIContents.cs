/*
 * Builds a WinForms settings page for one autosampler variant, showing only the panels that
 * variant uses and binding each input control to a config item by its ID. The two-argument
 * constructor runs the designer layout and then Initialize. Initialize picks the title, panel
 * visibility, height shrink, control IDs and help ID from the sampler type and the SN/ROM option.
 * UpdateUI later attaches a view model to each bound control by ID and hides controls with no
 * match. The system check button works on the same view model and rolls it back when its dialog is
 * cancelled.
 */
using System;
using System.Windows.Forms;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary> AutoSamplerUIContents の概要の説明です。 </summary>
    public partial class AutoSamplerUIContents : ConfigUIBase, Calvetix.GCGenericUI.IRootDataUI
    {
        #region Member Variables

        #region Windows
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropVialCapacity;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropRackType;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropSyringeCapacity;
        private Infragistics.Win.Misc.UltraPanel _pnlAutoSampler;
        private Infragistics.Win.Misc.UltraPanel _pnlSyringeCapacity;
        private Infragistics.Win.Misc.UltraPanel _pnlRackType;
        private Infragistics.Win.Misc.UltraPanel _pnlVialCapacity;
        private Infragistics.Win.Misc.UltraLabel _lblSyringeCapacityUnit;
        private Infragistics.Win.Misc.UltraLabel _lblVialCapacityUnit;
        private Infragistics.Win.Misc.UltraPanel _systemCheckPanel;
        private Infragistics.Win.Misc.UltraButton _systemCheckButton;
        private Infragistics.Win.Misc.UltraPanel _pnlAoc20sDevInfo;
        private Infragistics.Win.Misc.UltraGroupBox _grpAoc20sDevInfo;
        private Calvetix.GCDriver.GCUIControl.StringUI _strAoc20sUnitID;
        private GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strAoc20sRomVersion;
        private GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strAoc20sSerialNumber;
        private Infragistics.Win.Misc.UltraPanel _pnlAoc20iDevInfo;
        private Infragistics.Win.Misc.UltraGroupBox _grpAoc20iDevInfo;
        private Calvetix.GCDriver.GCUIControl.StringUI _strAoc20iUnitID;
        private GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strAoc20iRomVersion;
        private GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strAoc20iSerialNumber;
        private Infragistics.Win.Misc.UltraPanel _pnlUseAoc20s;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkUseAoc20s;
        private Infragistics.Win.Misc.UltraPanel _pnlUseBarcode;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bchkUseBarcode;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAOC20iDevInfo;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAOC20sDevInfo;

        #endregion Windows

        /// <summary>
        /// Sampler variant fixed at construction; it selects the config section, the visible panels
        /// and the help ID, and is passed on to the system check dialog.
        /// </summary>
        private EAOCType _aocType;
        private static readonly string DLG_TITLE_DEFAULT = "GC2030 AutoSampler";
        /// <summary>
        /// Guards the one-time barcode panel collapse in UpdateUI, so later calls do not subtract
        /// its height again.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Source of the EnableSNROM flag, which Initialize reads to decide whether the serial
        /// number and ROM version rows are shown.
        /// </summary>
        private GCConfigUIOption _configUIOption;
        #endregion Member Variables

        #region Windows コード

        /// <summary> 使用されているリソースに後処理を実行します。 </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 

        /// <summary> デザイナ サポートに必要なメソッドです。このメソッドの内容を コード エディタで変更しないでください。</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoSamplerUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._pnlAutoSampler = new Infragistics.Win.Misc.UltraPanel();
            this._pnlAoc20sDevInfo = new Infragistics.Win.Misc.UltraPanel();
            this._grpAoc20sDevInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this._strAoc20sUnitID = new Calvetix.GCDriver.GCUIControl.StringUI();
            this._strAoc20sRomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strAoc20sSerialNumber = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlAoc20iDevInfo = new Infragistics.Win.Misc.UltraPanel();
            this._grpAoc20iDevInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this._tableLayoutPanelAOC20iDevInfo = new System.Windows.Forms.TableLayoutPanel();
            this._strAoc20iSerialNumber = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strAoc20iUnitID = new Calvetix.GCDriver.GCUIControl.StringUI();
            this._strAoc20iRomVersion = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlUseAoc20s = new Infragistics.Win.Misc.UltraPanel();
            this._bchkUseAoc20s = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._pnlUseBarcode = new Infragistics.Win.Misc.UltraPanel();
            this._bchkUseBarcode = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._systemCheckPanel = new Infragistics.Win.Misc.UltraPanel();
            this._systemCheckButton = new Infragistics.Win.Misc.UltraButton();
            this._pnlSyringeCapacity = new Infragistics.Win.Misc.UltraPanel();
            this._lblSyringeCapacityUnit = new Infragistics.Win.Misc.UltraLabel();
            this._edropSyringeCapacity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlRackType = new Infragistics.Win.Misc.UltraPanel();
            this._edropRackType = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlVialCapacity = new Infragistics.Win.Misc.UltraPanel();
            this._lblVialCapacityUnit = new Infragistics.Win.Misc.UltraLabel();
            this._edropVialCapacity = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._tableLayoutPanelAOC20sDevInfo = new System.Windows.Forms.TableLayoutPanel();
            this._pnlAutoSampler.ClientArea.SuspendLayout();
            this._pnlAutoSampler.SuspendLayout();
            this._pnlAoc20sDevInfo.ClientArea.SuspendLayout();
            this._pnlAoc20sDevInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpAoc20sDevInfo)).BeginInit();
            this._grpAoc20sDevInfo.SuspendLayout();
            this._pnlAoc20iDevInfo.ClientArea.SuspendLayout();
            this._pnlAoc20iDevInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpAoc20iDevInfo)).BeginInit();
            this._grpAoc20iDevInfo.SuspendLayout();
            this._tableLayoutPanelAOC20iDevInfo.SuspendLayout();
            this._pnlUseAoc20s.ClientArea.SuspendLayout();
            this._pnlUseAoc20s.SuspendLayout();
            this._pnlUseBarcode.ClientArea.SuspendLayout();
            this._pnlUseBarcode.SuspendLayout();
            this._systemCheckPanel.ClientArea.SuspendLayout();
            this._systemCheckPanel.SuspendLayout();
            this._pnlSyringeCapacity.ClientArea.SuspendLayout();
            this._pnlSyringeCapacity.SuspendLayout();
            this._pnlRackType.ClientArea.SuspendLayout();
            this._pnlRackType.SuspendLayout();
            this._pnlVialCapacity.ClientArea.SuspendLayout();
            this._pnlVialCapacity.SuspendLayout();
            this._tableLayoutPanelAOC20sDevInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAutoSampler.ClientArea
            // 
            this._pnlAutoSampler.ClientArea.Controls.Add(this._pnlAoc20sDevInfo);
            this._pnlAutoSampler.ClientArea.Controls.Add(this._pnlAoc20iDevInfo);
            this._pnlAutoSampler.ClientArea.Controls.Add(this._pnlUseAoc20s);
            this._pnlAutoSampler.ClientArea.Controls.Add(this._pnlUseBarcode);
            this._pnlAutoSampler.ClientArea.Controls.Add(this._systemCheckPanel);
            this._pnlAutoSampler.ClientArea.Controls.Add(this._pnlSyringeCapacity);
            this._pnlAutoSampler.ClientArea.Controls.Add(this._pnlRackType);
            this._pnlAutoSampler.ClientArea.Controls.Add(this._pnlVialCapacity);
            resources.ApplyResources(this._pnlAutoSampler, "_pnlAutoSampler");
            this._pnlAutoSampler.Name = "_pnlAutoSampler";
            // 
            // _pnlAoc20sDevInfo
            // 
            resources.ApplyResources(this._pnlAoc20sDevInfo, "_pnlAoc20sDevInfo");
            // 
            // _pnlAoc20sDevInfo.ClientArea
            // 
            this._pnlAoc20sDevInfo.ClientArea.Controls.Add(this._grpAoc20sDevInfo);
            this._pnlAoc20sDevInfo.Name = "_pnlAoc20sDevInfo";
            // 
            // _grpAoc20sDevInfo
            // 
            this._grpAoc20sDevInfo.Controls.Add(this._tableLayoutPanelAOC20sDevInfo);
            resources.ApplyResources(this._grpAoc20sDevInfo, "_grpAoc20sDevInfo");
            this._grpAoc20sDevInfo.Name = "_grpAoc20sDevInfo";
            // 
            // _strAoc20sUnitID
            // 
#pragma warning disable CS0618
            this._strAoc20sUnitID.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._strAoc20sUnitID.DisplayString = "Unit ID:";
            this._strAoc20sUnitID.ID = null;
            this._strAoc20sUnitID.LabelWidth = 120;
            resources.ApplyResources(this._strAoc20sUnitID, "_strAoc20sUnitID");
            this._strAoc20sUnitID.Name = "_strAoc20sUnitID";
            this._strAoc20sUnitID.ReadOnly = false;
            this._strAoc20sUnitID.TextBoxWidth = 100;
            // 
            // _strAoc20sRomVersion
            // 
#pragma warning disable CS0618
            this._strAoc20sRomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._strAoc20sRomVersion.DisplayString = "ROM version:";
            this._strAoc20sRomVersion.ID = null;
            this._strAoc20sRomVersion.LabelWidth = 120;
            resources.ApplyResources(this._strAoc20sRomVersion, "_strAoc20sRomVersion");
            this._strAoc20sRomVersion.Name = "_strAoc20sRomVersion";
            this._strAoc20sRomVersion.ReadOnly = true;
            this._strAoc20sRomVersion.TextBoxWidth = 100;
            // 
            // _strAoc20sSerialNumber
            // 
#pragma warning disable CS0618
            this._strAoc20sSerialNumber.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._strAoc20sSerialNumber.DisplayString = "Serial number:";
            this._strAoc20sSerialNumber.ID = null;
            this._strAoc20sSerialNumber.LabelWidth = 120;
            resources.ApplyResources(this._strAoc20sSerialNumber, "_strAoc20sSerialNumber");
            this._strAoc20sSerialNumber.Name = "_strAoc20sSerialNumber";
            this._strAoc20sSerialNumber.ReadOnly = false;
            this._strAoc20sSerialNumber.TextBoxWidth = 100;
            // 
            // _pnlAoc20iDevInfo
            // 
            resources.ApplyResources(this._pnlAoc20iDevInfo, "_pnlAoc20iDevInfo");
            // 
            // _pnlAoc20iDevInfo.ClientArea
            // 
            this._pnlAoc20iDevInfo.ClientArea.Controls.Add(this._grpAoc20iDevInfo);
            this._pnlAoc20iDevInfo.Name = "_pnlAoc20iDevInfo";
            // 
            // _grpAoc20iDevInfo
            // 
            this._grpAoc20iDevInfo.Controls.Add(this._tableLayoutPanelAOC20iDevInfo);
            resources.ApplyResources(this._grpAoc20iDevInfo, "_grpAoc20iDevInfo");
            this._grpAoc20iDevInfo.Name = "_grpAoc20iDevInfo";
            // 
            // _tableLayoutPanelAOC20iDevInfo
            // 
            resources.ApplyResources(this._tableLayoutPanelAOC20iDevInfo, "_tableLayoutPanelAOC20iDevInfo");
            this._tableLayoutPanelAOC20iDevInfo.Controls.Add(this._strAoc20iSerialNumber, 0, 0);
            this._tableLayoutPanelAOC20iDevInfo.Controls.Add(this._strAoc20iUnitID, 0, 2);
            this._tableLayoutPanelAOC20iDevInfo.Controls.Add(this._strAoc20iRomVersion, 0, 1);
            this._tableLayoutPanelAOC20iDevInfo.Name = "_tableLayoutPanelAOC20iDevInfo";
            // 
            // _strAoc20iSerialNumber
            // 
#pragma warning disable CS0618
            this._strAoc20iSerialNumber.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._strAoc20iSerialNumber.DisplayString = "Serial number:";
            this._strAoc20iSerialNumber.ID = null;
            this._strAoc20iSerialNumber.LabelWidth = 120;
            resources.ApplyResources(this._strAoc20iSerialNumber, "_strAoc20iSerialNumber");
            this._strAoc20iSerialNumber.Name = "_strAoc20iSerialNumber";
            this._strAoc20iSerialNumber.ReadOnly = false;
            this._strAoc20iSerialNumber.TextBoxWidth = 100;
            // 
            // _strAoc20iUnitID
            // 
#pragma warning disable CS0618
            this._strAoc20iUnitID.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._strAoc20iUnitID.DisplayString = "Unit ID:";
            this._strAoc20iUnitID.ID = null;
            this._strAoc20iUnitID.LabelWidth = 120;
            resources.ApplyResources(this._strAoc20iUnitID, "_strAoc20iUnitID");
            this._strAoc20iUnitID.Name = "_strAoc20iUnitID";
            this._strAoc20iUnitID.ReadOnly = false;
            this._strAoc20iUnitID.TextBoxWidth = 100;
            // 
            // _strAoc20iRomVersion
            // 
#pragma warning disable CS0618
            this._strAoc20iRomVersion.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._strAoc20iRomVersion.DisplayString = "ROM version:";
            this._strAoc20iRomVersion.ID = null;
            this._strAoc20iRomVersion.LabelWidth = 120;
            resources.ApplyResources(this._strAoc20iRomVersion, "_strAoc20iRomVersion");
            this._strAoc20iRomVersion.Name = "_strAoc20iRomVersion";
            this._strAoc20iRomVersion.ReadOnly = true;
            this._strAoc20iRomVersion.TextBoxWidth = 100;
            // 
            // _pnlUseAoc20s
            // 
            // 
            // _pnlUseAoc20s.ClientArea
            // 
            this._pnlUseAoc20s.ClientArea.Controls.Add(this._bchkUseAoc20s);
            resources.ApplyResources(this._pnlUseAoc20s, "_pnlUseAoc20s");
            this._pnlUseAoc20s.Name = "_pnlUseAoc20s";
            // 
            // _bchkUseAoc20s
            // 
#pragma warning disable CS0618
            this._bchkUseAoc20s.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._bchkUseAoc20s.DisplayNameFormat = "";
            this._bchkUseAoc20s.DisplayString = "Use AOC-20s";
            this._bchkUseAoc20s.ID = null;
            resources.ApplyResources(this._bchkUseAoc20s, "_bchkUseAoc20s");
            this._bchkUseAoc20s.Name = "_bchkUseAoc20s";
            this._bchkUseAoc20s.OverrideDisplayString = "";
            this._bchkUseAoc20s.ReadOnly = false;
            this._bchkUseAoc20s.UseOverrideDisplayString = false;
            // 
            // _pnlUseBarcode
            // 
            // 
            // _pnlUseBarcode.ClientArea
            // 
            this._pnlUseBarcode.ClientArea.Controls.Add(this._bchkUseBarcode);
            resources.ApplyResources(this._pnlUseBarcode, "_pnlUseBarcode");
            this._pnlUseBarcode.Name = "_pnlUseBarcode";
            // 
            // _bchkUseBarcode
            // 
#pragma warning disable CS0618
            this._bchkUseBarcode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._bchkUseBarcode.DisplayNameFormat = "";
            this._bchkUseBarcode.DisplayString = "Use barcode";
            this._bchkUseBarcode.ID = null;
            resources.ApplyResources(this._bchkUseBarcode, "_bchkUseBarcode");
            this._bchkUseBarcode.Name = "_bchkUseBarcode";
            this._bchkUseBarcode.OverrideDisplayString = "";
            this._bchkUseBarcode.ReadOnly = false;
            this._bchkUseBarcode.UseOverrideDisplayString = false;
            // 
            // _systemCheckPanel
            // 
            // 
            // _systemCheckPanel.ClientArea
            // 
            this._systemCheckPanel.ClientArea.Controls.Add(this._systemCheckButton);
            resources.ApplyResources(this._systemCheckPanel, "_systemCheckPanel");
            this._systemCheckPanel.Name = "_systemCheckPanel";
            // 
            // _systemCheckButton
            // 
            resources.ApplyResources(this._systemCheckButton, "_systemCheckButton");
            this._systemCheckButton.Name = "_systemCheckButton";
            this._systemCheckButton.Click += new System.EventHandler(this._systemCheckButton_Click);
            // 
            // _pnlSyringeCapacity
            // 
            // 
            // _pnlSyringeCapacity.ClientArea
            // 
            this._pnlSyringeCapacity.ClientArea.Controls.Add(this._lblSyringeCapacityUnit);
            this._pnlSyringeCapacity.ClientArea.Controls.Add(this._edropSyringeCapacity);
            resources.ApplyResources(this._pnlSyringeCapacity, "_pnlSyringeCapacity");
            this._pnlSyringeCapacity.Name = "_pnlSyringeCapacity";
            // 
            // appearance1
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._lblSyringeCapacityUnit.Appearance = appearance1;
            resources.ApplyResources(this._lblSyringeCapacityUnit, "_lblSyringeCapacityUnit");
            this._lblSyringeCapacityUnit.Name = "_lblSyringeCapacityUnit";
            // 
            // _edropSyringeCapacity
            // 
#pragma warning disable CS0618
            this._edropSyringeCapacity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._edropSyringeCapacity.ComboBoxWidth = 80;
            this._edropSyringeCapacity.DisplayString = "Syringe capacity:";
            resources.ApplyResources(this._edropSyringeCapacity, "_edropSyringeCapacity");
            this._edropSyringeCapacity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropSyringeCapacity.ID = null;
            this._edropSyringeCapacity.LabelWidth = 140;
            this._edropSyringeCapacity.Name = "_edropSyringeCapacity";
            this._edropSyringeCapacity.ReadOnly = false;
            // 
            // _pnlRackType
            // 
            // 
            // _pnlRackType.ClientArea
            // 
            this._pnlRackType.ClientArea.Controls.Add(this._edropRackType);
            resources.ApplyResources(this._pnlRackType, "_pnlRackType");
            this._pnlRackType.Name = "_pnlRackType";
            // 
            // _edropRackType
            // 
#pragma warning disable CS0618
            this._edropRackType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._edropRackType.ComboBoxWidth = 80;
            this._edropRackType.DisplayString = "Rack type:";
            resources.ApplyResources(this._edropRackType, "_edropRackType");
            this._edropRackType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropRackType.ID = null;
            this._edropRackType.LabelWidth = 140;
            this._edropRackType.Name = "_edropRackType";
            this._edropRackType.ReadOnly = false;
            // 
            // _pnlVialCapacity
            // 
            // 
            // _pnlVialCapacity.ClientArea
            // 
            this._pnlVialCapacity.ClientArea.Controls.Add(this._lblVialCapacityUnit);
            this._pnlVialCapacity.ClientArea.Controls.Add(this._edropVialCapacity);
            resources.ApplyResources(this._pnlVialCapacity, "_pnlVialCapacity");
            this._pnlVialCapacity.Name = "_pnlVialCapacity";
            // 
            // appearance2
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._lblVialCapacityUnit.Appearance = appearance2;
            resources.ApplyResources(this._lblVialCapacityUnit, "_lblVialCapacityUnit");
            this._lblVialCapacityUnit.Name = "_lblVialCapacityUnit";
            // 
            // _edropVialCapacity
            // 
#pragma warning disable CS0618
            this._edropVialCapacity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
#pragma warning restore CS0618
            this._edropVialCapacity.ComboBoxWidth = 80;
            this._edropVialCapacity.DisplayString = "Vial capacity:";
            resources.ApplyResources(this._edropVialCapacity, "_edropVialCapacity");
            this._edropVialCapacity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._edropVialCapacity.ID = null;
            this._edropVialCapacity.LabelWidth = 140;
            this._edropVialCapacity.Name = "_edropVialCapacity";
            this._edropVialCapacity.ReadOnly = false;
            // 
            // _tableLayoutPanelAOC20sDevInfo
            // 
            resources.ApplyResources(this._tableLayoutPanelAOC20sDevInfo, "_tableLayoutPanelAOC20sDevInfo");
            this._tableLayoutPanelAOC20sDevInfo.Controls.Add(this._strAoc20sSerialNumber, 0, 0);
            this._tableLayoutPanelAOC20sDevInfo.Controls.Add(this._strAoc20sUnitID, 0, 2);
            this._tableLayoutPanelAOC20sDevInfo.Controls.Add(this._strAoc20sRomVersion, 0, 1);
            this._tableLayoutPanelAOC20sDevInfo.Name = "_tableLayoutPanelAOC20sDevInfo";
            // 
            // AutoSamplerUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlAutoSampler);
            this.Name = "AutoSamplerUIContents";
            resources.ApplyResources(this, "$this");
            this._pnlAutoSampler.ClientArea.ResumeLayout(false);
            this._pnlAutoSampler.ClientArea.PerformLayout();
            this._pnlAutoSampler.ResumeLayout(false);
            this._pnlAoc20sDevInfo.ClientArea.ResumeLayout(false);
            this._pnlAoc20sDevInfo.ResumeLayout(false);
            this._pnlAoc20sDevInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpAoc20sDevInfo)).EndInit();
            this._grpAoc20sDevInfo.ResumeLayout(false);
            this._pnlAoc20iDevInfo.ClientArea.ResumeLayout(false);
            this._pnlAoc20iDevInfo.ResumeLayout(false);
            this._pnlAoc20iDevInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpAoc20iDevInfo)).EndInit();
            this._grpAoc20iDevInfo.ResumeLayout(false);
            this._grpAoc20iDevInfo.PerformLayout();
            this._tableLayoutPanelAOC20iDevInfo.ResumeLayout(false);
            this._pnlUseAoc20s.ClientArea.ResumeLayout(false);
            this._pnlUseAoc20s.ResumeLayout(false);
            this._pnlUseBarcode.ClientArea.ResumeLayout(false);
            this._pnlUseBarcode.ResumeLayout(false);
            this._systemCheckPanel.ClientArea.ResumeLayout(false);
            this._systemCheckPanel.ResumeLayout(false);
            this._pnlSyringeCapacity.ClientArea.ResumeLayout(false);
            this._pnlSyringeCapacity.ResumeLayout(false);
            this._pnlRackType.ClientArea.ResumeLayout(false);
            this._pnlRackType.ResumeLayout(false);
            this._pnlVialCapacity.ClientArea.ResumeLayout(false);
            this._pnlVialCapacity.ResumeLayout(false);
            this._tableLayoutPanelAOC20sDevInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion Windows コード

        /// <summary>
        /// Chains to the parameterless constructor so every control exists before Initialize
        /// touches it. The default title set here is replaced by Initialize for each of the four
        /// handled types.
        /// </summary>
        public AutoSamplerUIContents(EAOCType aocType, GCConfigUIOption configUIOption)
            : this()
        {
            this.DlgTitle = DLG_TITLE_DEFAULT;
            _aocType = aocType;
            _configUIOption = configUIOption;
            this.Initialize();
        }

        /// <summary>
        /// Designer constructor: it builds the controls only, leaving _aocType at its default and
        /// skipping Initialize.
        /// </summary>
        public AutoSamplerUIContents()
        {
            // この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

        private void Initialize()
        {
            // Used here only to reach the sampler section whose items supply the control IDs
            // through GetID.
            GCZConfigData config = new GCZConfigData();

            var aocConfig = default(AutoSamplerModuleConfig);
            var controlHeight = 0;

            switch (_aocType)
            {
                case EAOCType.AOC20i: // AOC-20i
                {
                    this.DlgTitle = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.DlgTitle_AOC20i;
                    aocConfig = config.Modules.GCAutoSamplers.AOC20i;

                    this._pnlUseBarcode.Visible = false;
                    controlHeight -= this._pnlUseBarcode.Height;

                    this._pnlUseAoc20s.Visible = false;
                    controlHeight -= this._pnlUseAoc20s.Height;

                    this._pnlAoc20sDevInfo.Visible = false;
                    controlHeight -= this._pnlAoc20sDevInfo.Height;

                    this._grpAoc20iDevInfo.Text = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.AOC_GroupCaption_DeviceInfo;

                    break;
                }

                // Keeps the barcode and AOC-20s info panels but hides the use-AOC20s checkbox. The
                // 20i group gets its own caption so the two device groups can be told apart.
                case EAOCType.AOC20is: // AOC-20is
                {
                    this.DlgTitle = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.DlgTitle_AOC20is;
                    aocConfig = config.Modules.GCAutoSamplers.AOC20is;

                    this._pnlUseBarcode.Visible = true;

                    this._pnlUseAoc20s.Visible = false;
                    controlHeight -= this._pnlUseAoc20s.Height;

                    this._pnlAoc20sDevInfo.Visible = true;

                    this._grpAoc20iDevInfo.Text = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.AOC_GroupCaption_Aoc20iDeviceInfo;

                    break;
                }

                // Master shows every optional panel, so nothing is subtracted in this branch.
                case EAOCType.AOC20dMaster: // AOC-20dM
                {
                    this.DlgTitle = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.DlgTitle_AOC20dMaster;
                    aocConfig = config.Modules.GCAutoSamplers.AOC20dM;

                    this._pnlUseBarcode.Visible = true;

                    this._pnlUseAoc20s.Visible = true;

                    this._pnlAoc20sDevInfo.Visible = true;

                    this._grpAoc20iDevInfo.Text = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.AOC_GroupCaption_Aoc20iDeviceInfo;

                    break;
                }

                case EAOCType.AOC20dSlave: // AOC-20dS
                {
                    this.DlgTitle = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.DlgTitle_AOC20dSlave;
                    aocConfig = config.Modules.GCAutoSamplers.AOC20dS;

                    this._pnlUseBarcode.Visible = false;
                    controlHeight -= this._pnlUseBarcode.Height;

                    this._pnlUseAoc20s.Visible = false;
                    controlHeight -= this._pnlUseAoc20s.Height;

                    this._pnlAoc20sDevInfo.Visible = false;
                    controlHeight -= this._pnlAoc20sDevInfo.Height;

                    this._grpAoc20iDevInfo.Text = Calvetix.GCDriver.GC2030UI.Config.ConfigUIResources.AOC_GroupCaption_DeviceInfo;

                    break;
                }
            }

            // With SN/ROM off, the 20i group loses the height of its two rows. The 20s group is
            // shrunk only when its panel is visible, because a hidden panel's full height was
            // already subtracted in the switch and subtracting again would count it twice.
            if (!this._configUIOption.EnableSNROM.GetBoolValue())
            {
                var snromHeight = this._strAoc20iRomVersion.Height + this._strAoc20iSerialNumber.Height;
                this._grpAoc20iDevInfo.Height -= snromHeight;
                controlHeight -= snromHeight;

                if (this._pnlAoc20sDevInfo.Visible == true)
                {
                    snromHeight = this._strAoc20sRomVersion.Height + this._strAoc20sSerialNumber.Height;
                    this._grpAoc20sDevInfo.Height -= snromHeight;
                    controlHeight -= snromHeight;
                }
            }

            // The outer panel and this control shrink by the same amount, so their size difference
            // stays the same.
            this._pnlAutoSampler.Height += controlHeight;
            this.Height += controlHeight;

            // Without a config section no control gets an ID and _helpID is left unchanged.
            if (aocConfig == null)
            {
                return;
            }

            // These IDs are the keys UpdateUI uses to find each control's view model.
            this._edropVialCapacity.ID = aocConfig.VialCapacity.GetID();
            this._edropRackType.ID = aocConfig.RackType.GetID();
            this._edropSyringeCapacity.ID = aocConfig.SyringeCapacity.GetID();
            this._bchkUseBarcode.ID = aocConfig.UseBarcode.GetID();
            this._bchkUseAoc20s.ID = aocConfig.UseAOC20s.GetID();

            var enableSNROM = this._configUIOption.EnableSNROM.GetBoolValue();
            this._strAoc20iSerialNumber.Visible = enableSNROM;
            // When SN/ROM is disabled, the row is hidden and given an empty ID instead of the
            // item's ID.
            this._strAoc20iSerialNumber.ID = enableSNROM ? aocConfig.AOCInfo.SerialNumber.GetID() : string.Empty;

            this._strAoc20iRomVersion.Visible = enableSNROM;
            this._strAoc20iRomVersion.ID = enableSNROM ? aocConfig.AOCInfo.RomVersion.GetID() : string.Empty;

            this._strAoc20iUnitID.ID = aocConfig.AOCInfo.EditableName.GetID();

            this._strAoc20sSerialNumber.Visible = enableSNROM;
            this._strAoc20sSerialNumber.ID = enableSNROM ? aocConfig.SamplerInfo.SerialNumber.GetID() : string.Empty;

            this._strAoc20sRomVersion.Visible = enableSNROM;
            this._strAoc20sRomVersion.ID = enableSNROM ? aocConfig.SamplerInfo.RomVersion.GetID() : string.Empty;

            this._strAoc20sUnitID.ID = aocConfig.SamplerInfo.EditableName.GetID();

            // AOC20i and the slave share the single-device help page; AOC20is and the master share
            // the combined 20i/20s page.
            _helpID = GC2030HelpID.Config_AOC_20i;
            switch (this._aocType)
            {
                case EAOCType.AOC20i:
                case EAOCType.AOC20dSlave:
                {
                    _helpID = GC2030HelpID.Config_AOC_20i;
                    break;
                }

                case EAOCType.AOC20is:
                case EAOCType.AOC20dMaster:
                {
                    _helpID = GC2030HelpID.Config_AOC_20i_s;
                    break;
                }
            }
        }

        /// <summary>
        /// Stores the view model for the system check button and links every ID-bound control under
        /// this page to its matching entry.
        /// </summary>
        public void UpdateUI(Calvetix.GCGenericUI.IViewModelStruct viewModel)
        {
            _viewModel = viewModel;

            Calvetix.GCDriver.GCUIControl.UIControlGetter uiControlGetter = new Calvetix.GCDriver.GCUIControl.UIControlGetter();
            System.Collections.Generic.List<Calvetix.GCGenericUI.IIDDataUIDesigner> list = uiControlGetter.GetAllIIDDataUIControls(this);

            Calvetix.GCGenericUI.ViewModelFindService findService = new Calvetix.GCGenericUI.ViewModelFindService();
            foreach (Calvetix.GCGenericUI.IIDDataUIDesigner iuc in list)
            {
                Calvetix.GCGenericUI.IViewModel vm = findService.Find(iuc.ID, viewModel);
                if (vm != null)
                {
                    iuc.UpdateViewModel(vm);
                }
                else
                {
                    // A control whose ID finds no view model is hidden. The barcode check below
                    // relies on this.
                    UserControl uc = iuc as UserControl;
                    if (uc != null)
                    {
                        uc.Visible = false;
                    }
                }
            }

            // Runs on the first call only, after the loop has had the chance to hide the barcode
            // checkbox.
            if (!this._initialized)
            {
                if (this._pnlUseBarcode.Visible)
                {
                    // A hidden checkbox inside a visible panel means no barcode entry was found.
                    // The empty panel is hidden and its height is taken off both containers.
                    if (!this._bchkUseBarcode.Visible)
                    {
                        this._pnlUseBarcode.Visible = false;
                        this._pnlAutoSampler.Height -= this._pnlUseBarcode.Height;
                        this.Height -= this._pnlUseBarcode.Height;
                    }
                }

                this._initialized = true;
            }
        }

        private void _systemCheckButton_Click(object sender, System.EventArgs e)
        {
            // The snapshot is taken before the nested dialog opens, so a Cancel can restore every
            // edit made inside it.
            this._viewModel.TakeSnapShot();

            // The using block disposes the dialog after ShowDialog returns, whatever the result.
            using (GC2030DlgUI dlg = new GC2030DlgUI(new AutoSamplerUISystemCheckContents(this._aocType, this._viewModel)))
            {
                var ret = dlg.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.Cancel)
                {
                    this._viewModel.ResetToSnapShot();
                }
            }
        }
    }
}
