/*
 * Provides the pop-up editor for an autosampler rinse mode and its dip time: a drop-down list of
 * four rinse modes and a numeric box that is range-checked on every change, with an error icon
 * beside it when the value is out of range. Callers set the allowed range with SetMinMaxValue,
 * load current values with UpdateUI and read the choice back with GetData. The range must be set
 * first, because loading the dip time fires the check. The static helpers turn a rinse mode, or a
 * mode plus a dip time, into display text from the resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.LCDriver.LC2030.Autosampler;
using Calvetix.LCDriver.LC2030.Autosampler.Properties;
using Calvetix.LCDriver.LCBaseUI;

using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>Class to construct the RinseModePopUpUI.</summary>
	public class RinseModePopUpUI : UserControl
	{
		#region variables
		//Declare components and variables
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseMode;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelDipTime;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumeric;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
		/// <summary>
		/// Upper dip-time bound used by ValidateDipTime; it stays 10 until SetMinMaxValue replaces
		/// it, while the lower bound starts at 0.
		/// </summary>
		private int _maxRinseDipTime = 10;
		private int _minRinseDipTime;
		private ErrorProvider _errorProvider;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraCombo;
		/// <summary>
		/// Number of decimal places used to build the step shown in the range error message; at its
		/// default of 0 the step is 10^0 = 1.
		/// </summary>
		private int _decimalPointDipRinseTime;
		#endregion

		/// <summary>
		/// This Constructor
		/// </summary>
		public RinseModePopUpUI()
		{
			// Controls must exist before the combo is filled; each item stores the rinse mode both
			// as its data value, which UpdateUI matches when it sets Value, and as its Tag, which
			// GetData reads back.
			InitializeComponent();
			//Initialize Combo Box
			this._ultraCombo.Items.Clear();
			(this._ultraCombo.Items.Add(MethodData.EnumRinseMode.NoRinsing,
				RinseModePopUpUI.GetRinseModeText(MethodData.EnumRinseMode.NoRinsing))).Tag = MethodData.EnumRinseMode.NoRinsing;
			(this._ultraCombo.Items.Add(MethodData.EnumRinseMode.BeforeAspiration,
				RinseModePopUpUI.GetRinseModeText(MethodData.EnumRinseMode.BeforeAspiration))).Tag = MethodData.EnumRinseMode.BeforeAspiration;
			(this._ultraCombo.Items.Add(MethodData.EnumRinseMode.AfterAspiration,
				RinseModePopUpUI.GetRinseModeText(MethodData.EnumRinseMode.AfterAspiration))).Tag = MethodData.EnumRinseMode.AfterAspiration;
			(this._ultraCombo.Items.Add(MethodData.EnumRinseMode.BeforeAfterAspiration,
				RinseModePopUpUI.GetRinseModeText(MethodData.EnumRinseMode.BeforeAfterAspiration))).Tag = MethodData.EnumRinseMode.BeforeAfterAspiration;
		}

		#region Private method
		/// <summary>Control update</summary>
		/// <param name="rinseMode">Rinse mode</param>
		/// <param name="dipTime">Dip time</param>
		internal void UpdateUI(MethodData.EnumRinseMode rinseMode, int dipTime)
		{
			// Setting Value selects the item whose data value equals rinseMode; GetData relies on
			// that selection through SelectedItem.
			this._ultraCombo.Value = rinseMode;
			// Changing the value raises ValueChanged, which validates dipTime against the current
			// min and max.
			this._ultraNumeric.Value = dipTime;
		}

		/// <summary>Set maximum and minimum value of rinse dip time</summary>
		/// <param name="min">Minimum value</param>
		/// <param name="max">Maximum value</param>
		internal void SetMinMaxValue(int min, int max)
		{
			this._minRinseDipTime = min;
			this._maxRinseDipTime = max;
		}

		/// <summary>Get rinse dip time</summary>
		/// <param name="rinseMode">Rinse mode</param>
		/// <param name="dipTime">Dip time</param>
		internal void GetData(out MethodData.EnumRinseMode rinseMode, out int dipTime)
		{
			rinseMode = (MethodData.EnumRinseMode)this._ultraCombo.SelectedItem.Tag;
			dipTime = (int)this._ultraNumeric.Value;
		}

		/// <summary>Check by throwing a numeric value in the field</summary>
		/// <param name="dipTime">Dip time</param>
		private bool ValidateDipTime(int dipTime)
		{
			bool result = false;
			// Both bounds are inclusive: with min 1 and max 10, the values 1 and 10 pass, while 0
			// and 11 fail.
			if (this._minRinseDipTime <= dipTime && dipTime <= this._maxRinseDipTime)
			{
				// An empty message clears any icon left by an earlier out-of-range value.
				this._errorProvider.SetError(this._ultraNumeric, string.Empty);
				result = true;
			}
			else
			{
				// The message arguments are min, max and a step of 10 to the power of minus the
				// decimal count, so 1 decimal place gives 0.1.
				this._errorProvider.SetError(this._ultraNumeric,
					string.Format(Properties.Resources.ErrorMessage_InvalidRange, this._minRinseDipTime, this._maxRinseDipTime,
					Math.Pow(10, -1 * this._decimalPointDipRinseTime)));
				result = false;
			}
			return result;
		}

		/// <summary>Get enum string of rinse mode</summary>
		/// <param name="rinseMode">Rinse mode</param>
		/// <returns>enum string of rinse mode(string)</returns>
		internal static string GetRinseModeText(MethodData.EnumRinseMode rinseMode)
		{
			// Stays empty for any value outside the four handled modes.
			string result = string.Empty;
			switch (rinseMode)
			{
				case MethodData.EnumRinseMode.NoRinsing:
					result = Properties.Resources.RinseMode_NoRinsing;
					break;
				case MethodData.EnumRinseMode.BeforeAspiration:
					result = Properties.Resources.RinseMode_BeforeAspiration;
					break;
				case MethodData.EnumRinseMode.AfterAspiration:
					result = Properties.Resources.RinseMode_AfterAspiration;
					break;
				case MethodData.EnumRinseMode.BeforeAfterAspiration:
					result = Properties.Resources.RinseMode_BeforeAfterAspiration;
					break;
			}
			return result;
		}
		#endregion

		/// <summary>Create rinse mode dip time setting in string</summary>
		/// <param name="rinseMode">Rinse Mode</param>
		/// <param name="dipTime">Dip Time</param>
		/// <returns>Rinse mode dip time setting(string)</returns>
		internal static string GetRinseModeDipTimeText(
			MethodData.EnumRinseMode rinseMode, string dipTime)
		{
			// The mode's display text is the first format argument, and the already-formatted dip
			// time string is the second.
			return string.Format(Properties.Resources.RinseModeDipTime,
				RinseModePopUpUI.GetRinseModeText(rinseMode), dipTime);
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				// Disposing the container also disposes the error provider created with it.
				this.components.Dispose();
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
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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
		#endregion

		#region Event Methods
		/// <summary>Method in the value change of rinse dip time</summary>
		/// <param name="sender">Event Source</param>
		/// <param name="e">Event Information</param>
		private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
		{
			int dipTime = (int)this._ultraNumeric.Value;
			// The returned flag is not used here; the visible effect is the error icon being set
			// or cleared beside the editor.
			this.ValidateDipTime(dipTime);
		}
		#endregion
	}
}
