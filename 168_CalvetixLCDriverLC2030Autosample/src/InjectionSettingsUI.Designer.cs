using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.Autosampler {
    /// <summary>
    /// InjectionSettingsUI class
    /// </summary>
    public partial class InjectionSettingsUI : UserControl {
        #region Private Member

        /// <summary>
        /// bound method data
        /// </summary>
        private MethodUIData _data;

        /// <summary>
        /// whether gradient adjustment is supported
        /// </summary>
        private bool _gradientAdjustmentSupported = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public InjectionSettingsUI() {
            InitializeComponent();
        }

        #endregion

        #region EventHandlers

        private void _ultraCheckAirGapVolume_CheckedChanged(object sender, EventArgs e) {
            this._ultraNumericAirGapVolume.ReadOnly = !this._ultraCheckAirGapVolume.Checked;
        }

        private void _ultraCheck_ValidateCheckState(object sender, ValidateCheckStateEventArgs e) {
            //"Check"でReadOnly設定を行う
            if(sender is UltraCheckEditor) {
                if(this._data.ReadOnly) {
                    e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
                }
            }
        }
        
        private void _ultraCheckOntimeInjection_ValidateCheckState(object sender, ValidateCheckStateEventArgs e) {
            //"Check"でReadOnly設定を行う
            if(sender is UltraCheckEditor) {
                if(this._data.ReadOnly) {
                    e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
                }
            }
        }

        #endregion
    }
    #region Designer generated code

    partial class InjectionSettingsUI {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjectionSettingsUI));
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            Infragistics.Win.Misc.UltraPanel _ultraPanelAirgapVolume = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckAirGapVolume = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericAirGapVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelAirGapVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelOnTimeInjection = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckOntimeInjection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            _ultraPanelAirgapVolume.ClientArea.SuspendLayout();
            _ultraPanelAirgapVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAirGapVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolume)).BeginInit();
            this._ultraPanelOnTimeInjection.ClientArea.SuspendLayout();
            this._ultraPanelOnTimeInjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckOntimeInjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(_ultraPanelAirgapVolume);
            this.flowLayoutPanel1.Controls.Add(this._ultraPanelOnTimeInjection);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // _ultraPanelAirgapVolume
            // 
            _ultraPanelAirgapVolume.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _ultraPanelAirgapVolume.ClientArea.Controls.Add(this._ultraCheckAirGapVolume);
            _ultraPanelAirgapVolume.ClientArea.Controls.Add(this._ultraNumericAirGapVolume);
            _ultraPanelAirgapVolume.ClientArea.Controls.Add(this._ultraLabelAirGapVolumeUnit);
            _ultraPanelAirgapVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(_ultraPanelAirgapVolume, "_ultraPanelAirgapVolume");
            _ultraPanelAirgapVolume.Name = "_ultraPanelAirgapVolume";
            // 
            // _ultraCheckAirGapVolume
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckAirGapVolume.Appearance = appearance8;
            this._ultraCheckAirGapVolume.Checked = true;
            this._ultraCheckAirGapVolume.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ultraCheckAirGapVolume.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "UseAirGapVolume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckAirGapVolume, "_ultraCheckAirGapVolume");
            this._ultraCheckAirGapVolume.Name = "_ultraCheckAirGapVolume";
            this._ultraCheckAirGapVolume.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckAirGapVolume.CheckedChanged += new System.EventHandler(this._ultraCheckAirGapVolume_CheckedChanged);
            // 
            // _ultraNumericAirGapVolume
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericAirGapVolume.Appearance = appearance2;
            this._ultraNumericAirGapVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "AirGapVolume", true));
            this._ultraNumericAirGapVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericAirGapVolume, "_ultraNumericAirGapVolume");
            this._ultraNumericAirGapVolume.MaskInput = "n.n";
            this._ultraNumericAirGapVolume.MaxLength = 15;
            this._ultraNumericAirGapVolume.MaxValue = null;
            this._ultraNumericAirGapVolume.MinValue = null;
            this._ultraNumericAirGapVolume.Name = "_ultraNumericAirGapVolume";
            this._ultraNumericAirGapVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericAirGapVolume.PromptChar = ' ';
            this._ultraNumericAirGapVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraLabelAirGapVolumeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelAirGapVolumeUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelAirGapVolumeUnit, "_ultraLabelAirGapVolumeUnit");
            this._ultraLabelAirGapVolumeUnit.Name = "_ultraLabelAirGapVolumeUnit";
            // 
            // _ultraPanelOnTimeInjection
            // 
            this._ultraPanelOnTimeInjection.ClientArea.Controls.Add(this._ultraCheckOntimeInjection);
            resources.ApplyResources(this._ultraPanelOnTimeInjection, "_ultraPanelOnTimeInjection");
            this._ultraPanelOnTimeInjection.Name = "_ultraPanelOnTimeInjection";
            // 
            // _ultraCheckOntimeInjection
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckOntimeInjection.Appearance = appearance1;
            this._ultraCheckOntimeInjection.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "ONTimeInjection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckOntimeInjection, "_ultraCheckOntimeInjection");
            this._ultraCheckOntimeInjection.Name = "_ultraCheckOntimeInjection";
            this._ultraCheckOntimeInjection.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckOntimeInjection_ValidateCheckState);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Autosampler.MethodUIData);
            // 
            // InjectionSettingsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "InjectionSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            _ultraPanelAirgapVolume.ClientArea.ResumeLayout(false);
            _ultraPanelAirgapVolume.ClientArea.PerformLayout();
            _ultraPanelAirgapVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAirGapVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolume)).EndInit();
            this._ultraPanelOnTimeInjection.ClientArea.ResumeLayout(false);
            this._ultraPanelOnTimeInjection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckOntimeInjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        internal Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAirGapVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericAirGapVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAirGapVolumeUnit;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelOnTimeInjection;
        internal Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckOntimeInjection;

        #endregion

        /// <summary>
        /// BindingData
        /// </summary>
        internal MethodUIData BindingData {
            set {
                if(value == null || this.DesignMode) {
                    return;
                }

                this._data = value;
                this._bindingSource.DataSource = this._data;
            }
        }

        /// <summary>
        /// Set ReadOnly mode
        /// </summary>
        internal void SetReadOnlyMode() {
            this._ultraNumericAirGapVolume.ReadOnly = this._data.IsReadOnly;
        }

        /// <summary>
        /// UpdateLayout
        /// </summary>
        /// <param name="gradientAdjustmentSupported">whether gradient adjustment is supported</param>
        internal void UpdateLayout(bool gradientAdjustmentSupported) {
            this._gradientAdjustmentSupported = gradientAdjustmentSupported;

            this._ultraPanelOnTimeInjection.Visible = !gradientAdjustmentSupported;
        }
        /// <summary>
        /// UpdateLayout
        /// </summary>
        internal void UpdateLayout() {
            if(this._data.ONTimeInjection) {
                this._ultraPanelOnTimeInjection.Visible = true;
            } else {
                this._ultraPanelOnTimeInjection.Visible = !this._gradientAdjustmentSupported;
            }
        }
    }
}
