/*
 * Presents a panel for entering an excitation and an emission wavelength for one measurement
 * channel, with OK and Cancel buttons. Each editor's ValueChanged handler checks its value against
 * the 200 to 900 range and posts the result to an ErrorProvider through SetError, which enables OK
 * only while neither editor has an error. Emission may also be 0, but only when WavelengthMode is
 * 1 and ZeroEmissionEnabled is true. OK calls DoSetParamHandle and raises Close only if that
 * delegate is absent or returns true, while Cancel raises Close directly. Channel picks the
 * heading text, and Excitation and Emission read and write the editors' values.
 */
using System;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.CBM20A.FLD.Resources;

namespace Calvetix.LCDriver.CBM20A.FLD.ParamUI
{
    /// <summary>
    /// Wave length setting component
    /// </summary>
    public class WavelengthSettingControl : UserControl, IUCGenericItemObjectClosedEvent, Calvetix.LCDriver.CommonData.ITilePanelActionBase
    {
        #region Private Members
        /// <summary>Channel</summary>
        private int _channel = 1;

        /// <summary>Minimum excitation/emission</summary>
        private const int MIN_EXCITATION = 200;

        /// <summary>Maximum excitation/emission</summary>
        private const int MAX_EXCITATION = 900;

        /// <summary>Minimum excitation/emission</summary>
        private const int MIN_EMISSION = 200;

        /// <summary>Maximum excitation/emission</summary>
        private const int MAX_EMISSION = 900;

        /// <summary>Step excitation/emission 1nm</summary>
        private const int STEP_EMISSION = 1;

        /// <summary>zero value emission</summary>
        private bool _zeroEmissionEnabled;

        /// <summary>Wavelength Mode</summary>
        private int _wavelengthMode = 1;

        #endregion

        #region Public methods and property

        /// <summary>
        /// Raised by both OK, after a successful set, and Cancel; if it has no subscribers, neither
        /// button does anything further.
        /// </summary>
        public event CloseEventHandler Close;

        /// <summary>
        /// Gets or sets the set param delegate.
        /// </summary>
        /// <value>The set param handle.</value>
        public DoSetParamDelegate DoSetParamHandle { get; set; }

        /// <summary>
        /// Gets or sets the measurement wavelengths channel.
        /// </summary>
        /// <value>
		/// The channel.
		/// </value>
        public int Channel
        {
            get
            {
                return this._channel;
            }
            // Channels 1 to 4 each pick their own heading resource; any other value is stored, but
            // the label keeps its previous text.
            set
            {
                this._channel = value;
                switch (this._channel)
                {
                    case 1:
                        {
                            this.ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths1;
                            break;
                        }
                    case 2:
                        {
                            this.ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths2;
                            break;
                        }
                    case 3:
                        {
                            this.ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths3;
                            break;
                        }
                    case 4:
                        {
                            this.ultraLabelParamName.Text = Properties.Resources.MeasurementWavelengths4;
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether zero is possible
        /// </summary>
        /// <value>
		/// The zero emission enabled.
		/// </value>
        public bool ZeroEmissionEnabled
        {
            // Read only during validation, so changing it does not re-check the emission value
            // already shown or its error icon.
            set
            {
                this._zeroEmissionEnabled = value;
            }
            get
            {
                return this._zeroEmissionEnabled;
            }
        }

        /// <summary>
        /// Gets or sets wavelength mode
        /// </summary>
        /// <value>
		/// The wavelength mode.
		/// </value>
        public int WavelengthMode
        {
            get
            {
                return this._wavelengthMode;
            }
            // Only the value 1, together with ZeroEmissionEnabled, exempts an emission of 0 from
            // the range check; like that flag, changing it does not re-validate.
            set
            {
                this._wavelengthMode = value;
            }
        }

        /// <summary>
        /// Gets whether a data is valid.
        /// </summary>
        /// <value>
		/// true if this instance is value valid; otherwise, false.
		/// </value>
        public bool IsValueValid
        {
            // Re-runs ValidateWavelength on every read and never touches the ErrorProvider or the
            // OK button.
            get
            {
                if(!this.ValidateWavelength())
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gets or sets Excitation
        /// </summary>
        /// <value>
        /// The excitation.
        /// </value>
        public int Excitation
        {
            // Unboxes the editor's Value, so the editor must hold a number; an empty editor makes
            // the cast throw.
            get
            {
                return (int)this.ultraNumericEx.Value;
            }
            set
            {
                this.ultraNumericEx.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets Emission
        /// </summary>
        /// <value>
        /// The emission.
        /// </value>
        public int Emission
        {
            get
            {
                return (int)this.ultraNumericEm.Value;
            }
            set
            {
                this.ultraNumericEm.Value = value;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WavelengthSettingControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Private Methodss
        /// <summary>
        /// Validate wavelength
        /// </summary>
        /// <returns>The validate result.</returns>
        private bool ValidateWavelength()
        {
            //check excitation
            if (!this.ultraNumericEx.ValidateValue(MIN_EXCITATION, MAX_EXCITATION))
            {
                // An invalid excitation ends the check before emission is examined.
                return false;
            }
            //for wavelength emission

            if (this._wavelengthMode == 1 && this._zeroEmissionEnabled == true)
            {
                // Zero-allowed branch. For example, 0 is accepted, 150 goes to the 200 to 900
                // check and fails, and an empty editor fails through the caught exception.
                int emValue = 0;
                try
                {
                    // Unboxing a null Value to int throws NullReferenceException, which is treated
                    // here as invalid input.
                    emValue = (int)ultraNumericEm.Value;
                }
                catch(NullReferenceException)
                {
                    return false;
                }

                if (emValue != 0)
                {
                    if (!this.ultraNumericEm.ValidateValue(MIN_EMISSION, MAX_EMISSION))
                    {
                        return false;
                    }
                }
            }
            else
            {
                //for add emission
                if (!this.ultraNumericEm.ValidateValue(MIN_EMISSION, MAX_EMISSION))
                {
                    // Outside the zero-allowed mode, 0 is not exempt and is range-checked like any
                    // other value.
                    return false;
                }
            }
            // Both wavelengths passed their checks.
            return true;
        }

        /// <summary>
        /// Excitation wavelength changed event. verify the input value
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NumericEx_ValueChanged(object sender, System.EventArgs e)
        {
            //Excitation change,
            if (!this.ultraNumericEx.ValidateValue(MIN_EXCITATION, MAX_EXCITATION))
            {
                // Posts the editor's own ErrorText, which also disables OK through SetError.
                this.SetError(this.ultraNumericEx, this.ultraNumericEx.ErrorText);
            }
            else
            {
                // An empty string clears this editor's error, and SetError then decides whether OK
                // is enabled again.
                this.SetError(this.ultraNumericEx, string.Empty);
            }
        }

        /// <summary>
        /// Emission wavelength changed event. verify the input value.
        /// </summary>
        /// <param name="sender">The souce of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NumericEm_ValueChanged(object sender, System.EventArgs e)
        {
            // Mirrors the emission rules of ValidateWavelength. In the zero-allowed mode, however,
            // it compares against the limits itself, so it can show the message that mentions
            // zero, formatted with 200, 900 and the step of 1.
            if (this._wavelengthMode == 1 && this._zeroEmissionEnabled == true)
            {
                int emValue = 0;
                try
                {
                    emValue = (int)ultraNumericEm.Value;
                }
                catch(NullReferenceException)
                {
                    // An empty editor gets the include-zero range message and leaves the method,
                    // so OK stays disabled.
                    SetError(ultraNumericEm,string.Format(Properties.Resources.ErrorMessage_InvalidRange_IncludeZero, MIN_EMISSION, MAX_EMISSION , STEP_EMISSION));
                    return;
                }

                if(emValue != 0)
                {
                    // For example, 950 or 199 gets an error, while 200 and 900 are accepted
                    // because the limits are inclusive.
                    if(emValue < MIN_EMISSION || emValue > MAX_EMISSION)
                    {
                        SetError(ultraNumericEm, string.Format(Properties.Resources.ErrorMessage_InvalidRange_IncludeZero, MIN_EMISSION , MAX_EMISSION,STEP_EMISSION));
                    }
                    else
                    {
                        SetError(ultraNumericEm, string.Empty);
                    }
                }
                else
                {
                    // Zero is accepted in this mode, so any earlier error is cleared.
                    SetError(ultraNumericEm, string.Empty);
                }
            }
            else
            {
                // In other modes, the editor's ValidateValue and ErrorText decide the result and
                // message, as for excitation.
                if (!this.ultraNumericEm.ValidateValue(MIN_EMISSION, MAX_EMISSION))
                {
                    this.SetError(this.ultraNumericEm, this.ultraNumericEm.ErrorText);
                }
                else
                {
                    this.SetError(this.ultraNumericEm, string.Empty);
                }
            }
        }

        /// <summary>
        /// Set error
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="error">Error string.</param>
        private void SetError(Control control, string error)
        {
            // Records the new text for the given control, then recomputes the OK state from both
            // editors.
            this.errorProvider.SetError(control, error);
            // Both editors are checked every time. For example, clearing the emission error while
            // excitation still has one keeps OK disabled.
            if (string.IsNullOrEmpty(this.errorProvider.GetError(this.ultraNumericEm))
                && string.IsNullOrEmpty(this.errorProvider.GetError(this.ultraNumericEx)))
            {
                this.ultraButtonOK.Enabled = true;
            }
            else
            {
                this.ultraButtonOK.Enabled = false;
            }
        }

        /// <summary>
        /// If click this,a value is set it, and a list is closed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UltraButtonOK_Click(object sender, System.EventArgs e)
        {
            // A handler returning false keeps the panel open and Close is not raised. With no
            // handler, the click goes straight to Close.
            if (this.DoSetParamHandle != null)
            {
                if (!this.DoSetParamHandle())
                {
                    return;
                }
            }
            if (this.Close != null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Click the cancel button, and close the list without setting value.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UltraButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without calling DoSetParamHandle, so nothing is set.
            if (this.Close != null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the component container, which owns the ErrorProvider created in
        /// InitializeComponent, before the base control disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and applies layout and text from the form's resources. It
        /// hooks both editors' ValueChanged and both buttons' Click to the handlers above, so
        /// validation runs on every change to either editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavelengthSettingControl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraLabelEx = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEx = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraNumericEm = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelParamName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEm)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ultraLabelEx
            // 
            resources.ApplyResources(this.ultraLabelEx, "ultraLabelEx");
            this.errorProvider.SetError(this.ultraLabelEx, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabelEx, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelEx.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelEx, ((int)(resources.GetObject("ultraLabelEx.IconPadding"))));
            this.ultraLabelEx.Name = "ultraLabelEx";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.errorProvider.SetError(this.ultraLabel1, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel1, ((int)(resources.GetObject("ultraLabel1.IconPadding"))));
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.errorProvider.SetError(this.ultraLabel2, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel2, ((int)(resources.GetObject("ultraLabel2.IconPadding"))));
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.errorProvider.SetError(this.ultraLabel3, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel3, ((int)(resources.GetObject("ultraLabel3.IconPadding"))));
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraNumericEx
            // 
            resources.ApplyResources(this.ultraNumericEx, "ultraNumericEx");
            resources.ApplyResources(appearance8, "appearance8");
            this.ultraNumericEx.Appearance = appearance8;
            this.errorProvider.SetError(this.ultraNumericEx, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraNumericEx, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericEx.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericEx, ((int)(resources.GetObject("ultraNumericEx.IconPadding"))));
            this.ultraNumericEx.IsRoundDigit = false;
            this.ultraNumericEx.MaskInput = "nnn";
            this.ultraNumericEx.MaxLength = 3;
            this.ultraNumericEx.MaxValue = null;
            this.ultraNumericEx.MinValue = null;
            this.ultraNumericEx.Name = "ultraNumericEx";
            this.ultraNumericEx.PromptChar = ' ';
            this.ultraNumericEx.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            this.ultraNumericEx.ValueChanged += new System.EventHandler(this.NumericEx_ValueChanged);
            // 
            // ultraNumericEm
            // 
            resources.ApplyResources(this.ultraNumericEm, "ultraNumericEm");
            resources.ApplyResources(appearance7, "appearance7");
            this.ultraNumericEm.Appearance = appearance7;
            this.errorProvider.SetError(this.ultraNumericEm, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraNumericEm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericEm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraNumericEm, ((int)(resources.GetObject("ultraNumericEm.IconPadding"))));
            this.ultraNumericEm.IsRoundDigit = false;
            this.ultraNumericEm.MaskInput = "nnn";
            this.ultraNumericEm.MaxLength = 3;
            this.ultraNumericEm.MaxValue = null;
            this.ultraNumericEm.MinValue = null;
            this.ultraNumericEm.Name = "ultraNumericEm";
            this.ultraNumericEm.PromptChar = ' ';
            this.ultraNumericEm.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            this.ultraNumericEm.ValueChanged += new System.EventHandler(this.NumericEm_ValueChanged);
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance4, "appearance4");
            this.ultraButtonOK.Appearance = appearance4;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.errorProvider.SetError(this.ultraButtonOK, NamedValues.Plot_0);
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance5, "appearance5");
            this.ultraButtonOK.HotTrackAppearance = appearance5;
            this.errorProvider.SetIconAlignment(this.ultraButtonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraButtonOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraButtonOK, ((int)(resources.GetObject("ultraButtonOK.IconPadding"))));
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance6, "appearance6");
            this.ultraButtonOK.PressedAppearance = appearance6;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new System.EventHandler(this.UltraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraButtonCancel.Appearance = appearance1;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.errorProvider.SetError(this.ultraButtonCancel, NamedValues.Plot_0);
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraButtonCancel.HotTrackAppearance = appearance2;
            this.errorProvider.SetIconAlignment(this.ultraButtonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraButtonCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraButtonCancel, ((int)(resources.GetObject("ultraButtonCancel.IconPadding"))));
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance3, "appearance3");
            this.ultraButtonCancel.PressedAppearance = appearance3;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new System.EventHandler(this.UltraButtonCancel_Click);
            // 
            // ultraLabelParamName
            // 
            resources.ApplyResources(this.ultraLabelParamName, "ultraLabelParamName");
            this.errorProvider.SetError(this.ultraLabelParamName, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this.ultraLabelParamName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelParamName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabelParamName, ((int)(resources.GetObject("ultraLabelParamName.IconPadding"))));
            this.ultraLabelParamName.Name = "ultraLabelParamName";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraLabelParamName);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.ultraNumericEm);
            this.Controls.Add(this.ultraNumericEx);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelEx);
            this.errorProvider.SetError(this, NamedValues.Plot_0);
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "WavelengthSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container that the ErrorProvider is created with, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the per-control error text that SetError reads back to decide whether OK is
        /// enabled.
        /// </summary>
        private ErrorProvider errorProvider;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelEx;
        /// <summary>
        /// Emission editor, limited to three digits by its mask and MaxLength.
        /// </summary>
        private CalvetixNumericEditor ultraNumericEm;
        /// <summary>
        /// Excitation editor, limited to three digits by its mask and MaxLength; its range is
        /// enforced in code because MinValue and MaxValue are null.
        /// </summary>
        private CalvetixNumericEditor ultraNumericEx;
        /// <summary>
        /// Enabled or disabled only through SetError.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelParamName;

    }

}
