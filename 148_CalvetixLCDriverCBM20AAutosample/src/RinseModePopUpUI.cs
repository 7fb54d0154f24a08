using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;
using System.Diagnostics;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Class of user control for Rinse mode setup pop-up window
    /// </summary>
	public class RinseModePopUpUI : UserControl
	{
       #region "controls"
        /// <summary>
        /// Container of components
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Label for rinse mode
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseMode;
        /// <summary>
        /// label for dip time
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDipTime;
        /// <summary>
        /// Numeric editor for selection of dip time
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumeric;
        /// <summary>
        /// Label for displaying unit
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        /// <summary>
        /// Icon class for validation error display
        /// </summary>
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Combo box for selecting rinse mode
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraCombo;
        #endregion

        #region "Initialize"
        /// <summary>
        /// Initializes a new instance of the RinseModePopUpUI class
        /// </summary>
        public RinseModePopUpUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Each item's data value and Tag are both the enum, so UPdateUI can select an item by
            // value and GetData can read it back from Tag. Clearing first leaves exactly these
            // four modes, in this order.
            _ultraCombo.Items.Clear();
            // The display text comes from GetRinseModeText, so the list shows the same wording as
            // GetRinseModeDipTimeText.
            Infragistics.Win.ValueListItem item = _ultraCombo.Items.Add(MethodData.EnumRinseMode.NoRinsing, GetRinseModeText(MethodData.EnumRinseMode.NoRinsing));
            item.Tag = MethodData.EnumRinseMode.NoRinsing;
            item = _ultraCombo.Items.Add(MethodData.EnumRinseMode.BeforeAspiration, GetRinseModeText(MethodData.EnumRinseMode.BeforeAspiration));
            item.Tag = MethodData.EnumRinseMode.BeforeAspiration;
            item = _ultraCombo.Items.Add(MethodData.EnumRinseMode.AfterAspiration, GetRinseModeText(MethodData.EnumRinseMode.AfterAspiration));
            item.Tag = MethodData.EnumRinseMode.AfterAspiration;
            item = _ultraCombo.Items.Add(MethodData.EnumRinseMode.BeforeAfterAspiration, GetRinseModeText(MethodData.EnumRinseMode.BeforeAfterAspiration));
            item.Tag = MethodData.EnumRinseMode.BeforeAfterAspiration;

        }

        #endregion

        #region "Updating UI"

        /// <summary>
        /// Set display by specified data
        /// </summary>
        /// <param name="rinseMode">rinse mode</param>
        /// <param name="dipTime">dip time</param>
        internal void UpdateUI(MethodData.EnumRinseMode rinseMode, int dipTime)
        {
            // This selects the item whose data value equals rinseMode, so it only works for one of
            // the four listed modes.
            _ultraCombo.Value = rinseMode;
            // If this changes the value, ValueChanged runs ValidateDipTime, so the error icon
            // reflects the loaded dip time.
            _ultraNumeric.Value = dipTime;
        }

        /// <summary>
        /// API to get rinse mode and dip time that are input on GUI
        /// </summary>
        /// <param name="rinseMode">rinse mode</param>
        /// <param name="dipTime">dip time</param>
        internal void GetData(out MethodData.EnumRinseMode rinseMode, out int dipTime)
        {
            // SelectedItem is null when no list item is selected, and reading Tag then throws, so
            // a mode must be selected before this call; the list allows no typed text.
            rinseMode = (MethodData.EnumRinseMode)_ultraCombo.SelectedItem.Tag;
            // This unboxing cast assumes the editor's Value holds an int.
            dipTime = (int)_ultraNumeric.Value;
        }

        /// <summary>
        /// Validate dip time
        /// </summary>
        /// <param name="dipTime">dip time</param>
        /// <returns>validation result</returns>
        private bool ValidateDipTime(int dipTime)
        {
            bool retVal = false;

            // 1. Range check

            if (MethodData.MIN_RINSE_DIP_TIME <= dipTime
                && dipTime <= MethodData.MAX_RINSE_DIP_TIME)
            {
                _errorProvider.SetError(_ultraNumeric, string.Empty);
                retVal = true;
            }
            else
            {
                // Both bounds are inclusive. The third argument is the input step, 10 to the power
                // of minus DECIMAL_POINT_DIPTIME. For example, 0 decimals gives 1 and 1 decimal
                // gives 0.1.
                _errorProvider.SetError(_ultraNumeric,
                    string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                    MethodData.MIN_RINSE_DIP_TIME, MethodData.MAX_RINSE_DIP_TIME, Math.Pow(10, -1 * MethodData.DECIMAL_POINT_DIPTIME)));
                retVal = false;
            }

            return retVal;
        }
        #endregion

        #region "API for other classes"
        /// <summary>
        /// Retrieves rinse mode in string format
        /// </summary>
        /// <param name="rinseMode">rinse mode code</param>
        /// <returns>rinse mode in string format</returns>
        internal static string GetRinseModeText(MethodData.EnumRinseMode rinseMode)
        {
            string retVal = string.Empty;

            switch (rinseMode)
            {
                case MethodData.EnumRinseMode.NoRinsing:
                    retVal = Properties.Resources.RinseMode_NoRinsing;
                    break;

                case MethodData.EnumRinseMode.BeforeAspiration:
                    retVal = Properties.Resources.RinseMode_BeforeAspiration;
                    break;

                case MethodData.EnumRinseMode.AfterAspiration:
                    retVal = Properties.Resources.RinseMode_AfterAspiration;
                    break;

                case MethodData.EnumRinseMode.BeforeAfterAspiration:
                    retVal = Properties.Resources.RinseMode_BeforeAfterAspiration;
                    break;

                // Debug.Assert exists only in DEBUG builds. In release builds an unknown mode
                // returns an empty string.
                default:
                    Debug.Assert(false, "Invalid Rinse Mode");
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Get string of combination of rinse mode and dip time
        /// </summary>
        /// <param name="rinseMode">rinse mode</param>
        /// <param name="dipTime">dip time</param>
        /// <returns>combination of rinse mode and dip time in string format</returns>
        internal static string GetRinseModeDipTimeText(MethodData.EnumRinseMode rinseMode, int dipTime)
        {
            // The dip time is formatted as the raw integer, without decimal scaling.
            return string.Format(Properties.Resources.RinseModeDipTime, RinseModePopUpUI.GetRinseModeText(rinseMode), dipTime);
        }


        #endregion

        #region "Events"

        /// <summary>
        /// When dipTime is changed
        /// </summary>
        /// <param name="sender">control that raises event</param>
        /// <param name="e">event argument</param>
        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Validation runs on every change, so the error icon follows each edit.
            int dipTime = (int)_ultraNumeric.Value;
            ValidateDipTime(dipTime);
        }

		#endregion

        #region "Component Designer generated code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components owns _errorProvider, so disposing it here also releases the error
            // provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RinseModePopUpUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelRinseMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDipTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumeric = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraCombo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelRinseMode
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelRinseMode.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelRinseMode, "_ultraLabelRinseMode");
            this._ultraLabelRinseMode.Name = "_ultraLabelRinseMode";
            // 
            // _ultraLabelDipTime
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelDipTime.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelDipTime, "_ultraLabelDipTime");
            this._ultraLabelDipTime.Name = "_ultraLabelDipTime";
            // 
            // _ultraNumeric
            // 
            resources.ApplyResources(this._ultraNumeric, "_ultraNumeric");
            this._ultraNumeric.Name = "_ultraNumeric";
            this._ultraNumeric.PromptChar = ' ';
            this._ultraNumeric.SpinIncrement = 0;
            this._ultraNumeric.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumeric.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            // 
            // _ultraLabelUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraCombo
            // 
            this._ultraCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraCombo, "_ultraCombo");
            this._ultraCombo.Name = "_ultraCombo";
            // 
            // RinseModePopUpUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ultraCombo);
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraNumeric);
            this.Controls.Add(this._ultraLabelDipTime);
            this.Controls.Add(this._ultraLabelRinseMode);
            this.Name = "RinseModePopUpUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

	}
}
