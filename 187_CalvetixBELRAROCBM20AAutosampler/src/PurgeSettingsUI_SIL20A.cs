/*
 * A WinForms control that edits one purge time value for an autosampler and exchanges it through
 * AutoPurgeData. UpdateUI writes a stored value into the numeric editor, and GetData reads it
 * back. ValidateData checks the value against MethodData's minimum and maximum purge times, but
 * only when Model is SIL20A or SIL20AC. Every edit raises the base dirty event. Leaving the
 * editor, or a change to the control's Enabled state, runs the range check again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public class PurgeSettingsUI_SIL20A : ExpandableControlUIBase
    {
        private IContainer components;
        private UltraLabel _ultraLabelRinsingSpeedUnit;
        private CalvetixNumericEditor _ultraNumericPurgeTime;
        private UltraLabel _ultraLabelRinsingSpeed;

        public EnumSamplerType Model { get; set; }

        public PurgeSettingsUI_SIL20A()
            : base(PurgeSettingsUI.FORM_ERROR_BASE_INDEX)
        {
            this.InitializeComponent();
            // Model starts as SIL20A, so ValidateData checks the range unless the owner assigns a
            // model outside SIL20A and SIL20AC.
            this.Model = EnumSamplerType.SIL20A;
        }

        public void UpdateUI(AutoPurgeData data)
        {
            // data must not be null, because its PurgeTime is read directly.
            this._ultraNumericPurgeTime.Value = data.PurgeTime;
        }

        public void GetData(out AutoPurgeData data)
        {
            data = new AutoPurgeData();
            try
            {
                // Value is an object, so it is unboxed here. If it does not hold a double, the
                // InvalidCastException is caught and the minimum purge time is returned instead.
                data.PurgeTime = (double)this._ultraNumericPurgeTime.Value;
            }
            catch (InvalidCastException)
            {
                data.PurgeTime = MethodData.MIN_PURGE_TIME;
            }
        }

        public bool ValidateData()
        {
            // 型式がSIL-20AまたはSIL-20ACでなければスルー
            if (this.Model != EnumSamplerType.SIL20A 
                && this.Model != EnumSamplerType.SIL20AC)
            {
                // For other models the range check is skipped, and the empty message clears any
                // error already shown on the editor.
                base.SetErrorProvider(this._ultraNumericPurgeTime, "");
                return true;
            }

            bool ret = true;

            if (!base.ValidateNumeric(this._ultraNumericPurgeTime, MethodData.MIN_PURGE_TIME, MethodData.MAX_PURGE_TIME))
            {
                ret = false;
            }

            return ret;
        }

        #region Expandable_MOD

        // Bug:32419 排出時間の数値テキストボックス部にReadOnlyを実装
        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            // The editor's own ReadOnly flag is set too, so the purge time cannot be typed in
            // while the control is read-only.
            this._ultraNumericPurgeTime.ReadOnly = readOnly;
        }

        #endregion

        #region イベント

        private void _ultraNumeric_Leave(object sender, EventArgs e)
        {
            if (sender == this._ultraNumericPurgeTime)
            {
                // Unlike ValidateData, this check runs without looking at Model.
                this.ValidateNumeric(this._ultraNumericPurgeTime, MethodData.MIN_PURGE_TIME, 
                                                                       MethodData.MAX_PURGE_TIME);
            }
        }

        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            base.FireDirtyEvent();
        }

        private void PurgeSettingsUI_EnabledChanged(object sender, EventArgs e)
        {
            // The result is discarded, and the call only re-runs validation.
            this.ValidateData();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurgeSettingsUI_SIL20A));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelRinsingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericPurgeTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelRinsingSpeed = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelRinsingSpeedUnit
            // 
            appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinsingSpeedUnit.Appearance = appearance;
            resources.ApplyResources(this._ultraLabelRinsingSpeedUnit, "_ultraLabelRinsingSpeedUnit");
            this._ultraLabelRinsingSpeedUnit.Name = "_ultraLabelRinsingSpeedUnit";
            // 
            // _ultraNumericPurgeTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericPurgeTime.Appearance = appearance2;
            this._ultraNumericPurgeTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgeTime, "_ultraNumericPurgeTime");
            this._ultraNumericPurgeTime.MaskInput = "nnnn.n";
            this._ultraNumericPurgeTime.MaxLength = 15;
            this._ultraNumericPurgeTime.MaxValue = null;
            this._ultraNumericPurgeTime.MinValue = null;
            this._ultraNumericPurgeTime.Name = "_ultraNumericPurgeTime";
            this._ultraNumericPurgeTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericPurgeTime.PromptChar = ' ';
            this._ultraNumericPurgeTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgeTime.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericPurgeTime.Leave += new System.EventHandler(this._ultraNumeric_Leave);
            // 
            // _ultraLabelRinsingSpeed
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinsingSpeed.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelRinsingSpeed, "_ultraLabelRinsingSpeed");
            this._ultraLabelRinsingSpeed.Name = "_ultraLabelRinsingSpeed";
            // 
            // PurgeSettingsUI_SIL20A
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraLabelRinsingSpeedUnit);
            this.Controls.Add(this._ultraNumericPurgeTime);
            this.Controls.Add(this._ultraLabelRinsingSpeed);
            this.Name = "PurgeSettingsUI_SIL20A";
            this.EnabledChanged += new System.EventHandler(this.PurgeSettingsUI_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #endregion

        /// <summary>
        /// Holds the single value passed between UpdateUI, GetData and the caller.
        /// </summary>
        public class AutoPurgeData
        {
            public double PurgeTime { get; set; }
        }

    }

}
