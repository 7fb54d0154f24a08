/*
 * Edits two whole-number rinse settings (rinsing speed and rinse port purge volume) for an
 * autosampler in a pair of numeric editors. UpdateUI copies an AdvancedRinseSettingsData into the
 * editors, and GetData builds a new one from them; a value that cannot be read as an int falls
 * back to its MethodData minimum. ValidateData range-checks both editors only when Model is SIL20A
 * or SIL30AC, so Model should be set before validation. Each editor is also range-checked when it
 * loses focus, any edit raises the base dirty event, and a change of the control's Enabled state
 * reruns ValidateData.
 */
using System;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Advanced rinse settings UI of SIL-20A
    /// </summary>
    public class AdvancedRinseSettingsUI_SIL20A : CommonUI.ExpandableControlUIBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolumeUnit;
        private CommonUI.CalvetixNumericEditor _ultraNumericRinseVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeedUnit;
        private CommonUI.CalvetixNumericEditor _ultraNumericRinsingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeed;

        /// <summary>
        /// ValidateData reads this value to decide whether range checks run. Because the default is
        /// SIL20A, the checks run unless a caller sets another sampler type.
        /// </summary>
        private CommonData.EnumSamplerType _model = CommonData.EnumSamplerType.SIL20A;
        /// <summary>
        /// Sampler type
        /// </summary>
        public CommonData.EnumSamplerType Model
        {
            get { return _model; }
            set { this._model = value; }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public AdvancedRinseSettingsUI_SIL20A()
            : base(AdvancedRinseSettingsUI.FORM_ERROR_BASE_INDEX)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Update UI
        /// </summary>
        public void UpdateUI(AdvancedRinseSettingsData data)
        {
            // Casting double to int truncates toward zero, so a stored speed of 2.9 is shown as 2.
            this._ultraNumericRinsingSpeed.Value = (int)data.RinsingSpeed;
            this._ultraNumericRinseVolume.Value = (int)data.RinsingPortPurgeVolume;
        }

        /// <summary>
        /// Get data
        /// </summary>
        public void GetData(out AdvancedRinseSettingsData data)
        {
            // Each call allocates a fresh object, so the caller never receives a reused instance.
            data = new AdvancedRinseSettingsData();

            // The editor's Value is unboxed as int here. If that fails with InvalidCastException,
            // the field takes the MethodData minimum instead of failing the whole read.
            try
            {
                data.RinsingSpeed = (int)this._ultraNumericRinsingSpeed.Value;
            }
            catch (InvalidCastException)
            {
                data.RinsingSpeed = MethodData.MIN_RINSING_SPEED;
            }

            try
            {
                data.RinsingPortPurgeVolume = (int)this._ultraNumericRinseVolume.Value;
            }
            catch (InvalidCastException)
            {
                data.RinsingPortPurgeVolume = MethodData.MIN_RINSE_VOLUME;
            }
        }

        /// <summary>
        /// Data check
        /// </summary>
        public bool ValidateData()
        {
            // Only SIL20A and SIL30AC are range-checked. For any other type, both editors' error
            // messages are set to empty, so marks left from an earlier check do not remain, and
            // the data counts as valid.
            if (_model != CommonData.EnumSamplerType.SIL20A
                && _model != CommonData.EnumSamplerType.SIL30AC)
            {
                // non display item
                this.SetErrorProvider(this._ultraNumericRinsingSpeed, "");
                this.SetErrorProvider(this._ultraNumericRinseVolume, "");
                return true;
            }
            // Both checks always run, with no early return, so each editor gets its own result
            // even when the first one fails.
            bool ret = true;

            if (!this.ValidateNumeric(this._ultraNumericRinsingSpeed, MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED))
            {
                ret = false;
            }
            if (!this.ValidateNumeric(this._ultraNumericRinseVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Set the read only mode
        /// </summary>
        /// <param name="readOnly">true:read-only mode</param>
        public override void SetReadOnlyMode(bool readOnly)
        {
            // The base class updates its own state first, then both editors follow the same
            // read-only flag.
            base.SetReadOnlyMode(readOnly);

            this._ultraNumericRinsingSpeed.ReadOnly = readOnly;
            this._ultraNumericRinseVolume.ReadOnly = readOnly;
        }

        /// <summary>
        /// Validate the value when leaving an editor
        /// </summary>
        private void _ultraNumeric_Leave(object sender, EventArgs e)
        {
            // The sender is compared by reference, so only the editor that lost focus is checked.
            // The result is discarded here.
            if (sender == this._ultraNumericRinsingSpeed)
            {
                this.ValidateNumeric(this._ultraNumericRinsingSpeed, MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED);
            }
            if (sender == this._ultraNumericRinseVolume)
            {
                this.ValidateNumeric(this._ultraNumericRinseVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME);
            }
        }

        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Any change in either editor flags the control as modified through the base class.
            base.FireDirtyEvent();
        }

        private void AdvancedRinseSettingsUI_SIL20A_EnabledChanged(object sender, EventArgs e)
        {
            // The validation result is ignored here; only the side effects of ValidateData apply.
            this.ValidateData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// This method is required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedRinseSettingsUI_SIL20A));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraLabelRinseVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericRinseVolume = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelRinseVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericRinsingSpeed = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelRinsingSpeed = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinseVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsingSpeed)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this._errorProvider, "_errorProvider");
            resources.ApplyResources(this._ultraLabelRinseVolumeUnit, "_ultraLabelRinseVolumeUnit");
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelRinseVolumeUnit.Appearance = appearance7;
            this._errorProvider.SetError(this._ultraLabelRinseVolumeUnit, resources.GetString("_ultraLabelRinseVolumeUnit.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelRinseVolumeUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinseVolumeUnit.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelRinseVolumeUnit, ((int)(resources.GetObject("_ultraLabelRinseVolumeUnit.IconPadding"))));
            this._ultraLabelRinseVolumeUnit.Name = "_ultraLabelRinseVolumeUnit";
            resources.ApplyResources(this._ultraNumericRinseVolume, "_ultraNumericRinseVolume");
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericRinseVolume.Appearance = appearance2;
            this._errorProvider.SetError(this._ultraNumericRinseVolume, resources.GetString("_ultraNumericRinseVolume.Error"));
            this._errorProvider.SetIconAlignment(this._ultraNumericRinseVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraNumericRinseVolume.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraNumericRinseVolume, ((int)(resources.GetObject("_ultraNumericRinseVolume.IconPadding"))));
            this._ultraNumericRinseVolume.IsRoundDigit = false;
            this._ultraNumericRinseVolume.MaskInput = "nnnn";
            this._ultraNumericRinseVolume.MaxLength = 15;
            this._ultraNumericRinseVolume.MaxValue = null;
            this._ultraNumericRinseVolume.MinValue = null;
            this._ultraNumericRinseVolume.Name = "_ultraNumericRinseVolume";
            this._ultraNumericRinseVolume.PromptChar = ' ';
            this._ultraNumericRinseVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextElement;
            this._ultraNumericRinseVolume.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericRinseVolume.Leave += new System.EventHandler(this._ultraNumeric_Leave);
            resources.ApplyResources(this._ultraLabelRinseVolume, "_ultraLabelRinseVolume");
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelRinseVolume.Appearance = appearance8;
            this._errorProvider.SetError(this._ultraLabelRinseVolume, resources.GetString("_ultraLabelRinseVolume.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelRinseVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinseVolume.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelRinseVolume, ((int)(resources.GetObject("_ultraLabelRinseVolume.IconPadding"))));
            this._ultraLabelRinseVolume.Name = "_ultraLabelRinseVolume";
            resources.ApplyResources(this._ultraLabelRinsingSpeedUnit, "_ultraLabelRinsingSpeedUnit");
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelRinsingSpeedUnit.Appearance = appearance9;
            this._errorProvider.SetError(this._ultraLabelRinsingSpeedUnit, resources.GetString("_ultraLabelRinsingSpeedUnit.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelRinsingSpeedUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinsingSpeedUnit.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelRinsingSpeedUnit, ((int)(resources.GetObject("_ultraLabelRinsingSpeedUnit.IconPadding"))));
            this._ultraLabelRinsingSpeedUnit.Name = "_ultraLabelRinsingSpeedUnit";
            resources.ApplyResources(this._ultraNumericRinsingSpeed, "_ultraNumericRinsingSpeed");
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericRinsingSpeed.Appearance = appearance5;
            this._errorProvider.SetError(this._ultraNumericRinsingSpeed, resources.GetString("_ultraNumericRinsingSpeed.Error"));
            this._errorProvider.SetIconAlignment(this._ultraNumericRinsingSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraNumericRinsingSpeed.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraNumericRinsingSpeed, ((int)(resources.GetObject("_ultraNumericRinsingSpeed.IconPadding"))));
            this._ultraNumericRinsingSpeed.IsRoundDigit = false;
            this._ultraNumericRinsingSpeed.MaskInput = "nn";
            this._ultraNumericRinsingSpeed.MaxLength = 15;
            this._ultraNumericRinsingSpeed.MaxValue = null;
            this._ultraNumericRinsingSpeed.MinValue = null;
            this._ultraNumericRinsingSpeed.Name = "_ultraNumericRinsingSpeed";
            this._ultraNumericRinsingSpeed.PromptChar = ' ';
            this._ultraNumericRinsingSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextElement;
            this._ultraNumericRinsingSpeed.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericRinsingSpeed.Leave += new System.EventHandler(this._ultraNumeric_Leave);
            resources.ApplyResources(this._ultraLabelRinsingSpeed, "_ultraLabelRinsingSpeed");
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelRinsingSpeed.Appearance = appearance10;
            this._errorProvider.SetError(this._ultraLabelRinsingSpeed, resources.GetString("_ultraLabelRinsingSpeed.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelRinsingSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinsingSpeed.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelRinsingSpeed, ((int)(resources.GetObject("_ultraLabelRinsingSpeed.IconPadding"))));
            this._ultraLabelRinsingSpeed.Name = "_ultraLabelRinsingSpeed";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraLabelRinseVolumeUnit);
            this.Controls.Add(this._ultraNumericRinseVolume);
            this.Controls.Add(this._ultraLabelRinseVolume);
            this.Controls.Add(this._ultraLabelRinsingSpeedUnit);
            this.Controls.Add(this._ultraNumericRinsingSpeed);
            this.Controls.Add(this._ultraLabelRinsingSpeed);
            this._errorProvider.SetError(this, resources.GetString("$this.Error"));
            this._errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this._errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "AdvancedRinseSettingsUI_SIL20A";
            this.EnabledChanged += new System.EventHandler(this.AdvancedRinseSettingsUI_SIL20A_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinseVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsingSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Advanced Rinse Settings Data
        /// </summary>
        public class AdvancedRinseSettingsData
        {
            /// <summary>
            /// Rinsing speed
            /// </summary>
            public double RinsingSpeed { get; set; }

            /// <summary>
            /// Rinsing port purge volume
            /// </summary>
            public double RinsingPortPurgeVolume { get; set; }
        }
    }

}
