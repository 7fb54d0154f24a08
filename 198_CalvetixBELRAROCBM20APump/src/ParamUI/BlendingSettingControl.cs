/*
 * Edits a four-part blend of percentages: B, C and D are typed in, and A is read-only and derived
 * as 100 minus their sum. Every edit of B, C or D runs one shared ValueChanged handler. It
 * range-checks the edited field, recomputes A and records errors through an ErrorProvider, and OK
 * is re-enabled only while none of the four editors holds an error. On OK, the host-supplied
 * DoSetParamHandle runs first and can stop the close, while Cancel closes directly. IsValueValid
 * lets the host re-check everything, and PercentB/C/D expose the typed values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.Pump.Properties;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.Pump.ParamUI
{
	/// <summary>
	/// This class using for "Blending Setting" form.
	/// </summary>
	public class BlendingSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
	{
		// Const variable
		private const double MIN_PERCENTAGE = 0;
		/// <summary>
		/// MAX_PERCENTAGE is both the upper bound of each field and the total that A, B, C and D
		/// must add up to.
		/// </summary>
		private const double MAX_PERCENTAGE = 100;

		//Max decimal point
		private const int DECIMAL_POINT_PERCENTAGE = 1;

		#region Fields

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The per-control error texts held here are the only state that decides whether
		/// ultraButtonOK is enabled.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private CalvetixNumericEditor ultraNumericD;
		private CalvetixNumericEditor ultraNumericC;
		private CalvetixNumericEditor ultraNumericB;
		/// <summary>
		/// A is marked read-only and non-tab-stop below and has no ValueChanged handler, so writing
		/// its value from numeric_ValueChanged does not re-enter that handler.
		/// </summary>
		private CalvetixNumericEditor ultraNumericA;
		private Infragistics.Win.Misc.UltraLabel ultraLabelD2;
		private Infragistics.Win.Misc.UltraLabel ultraLabelC2;
		private Infragistics.Win.Misc.UltraLabel ultraLabelB2;
		private Infragistics.Win.Misc.UltraLabel ultraLabelA2;
		private Infragistics.Win.Misc.UltraLabel ultraLabelD1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelC1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelB1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelA1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public BlendingSettingControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Validate data
		/// <summary>
		/// This function to validate text of Percent A/B/C/D fields.
		/// Sum of A/B/C/D relative parameters must be equal 100 %.
		/// Force recalculate all relative parameters.
		/// Return false when validate fails, otherwise return true.
		/// </summary>
		/// <returns>return true if data is right, otherwise return false.</returns>
		private bool ValidatePercentA()
		{
			double percentB = 0;
			double percentC = 0;
			double percentD = 0;
			try
			{
				// Unboxing a null Value to double throws NullReferenceException, so an empty B, C
				// or D field makes this check fail.
				percentB = (double)ultraNumericB.Value;
				percentC = (double)ultraNumericC.Value;
				percentD = (double)ultraNumericD.Value;
			}
			catch (NullReferenceException)
			{
				return false;
			}

			// For example, B=30, C=20, D=10 gives A=40 and passes; B=30, C=25.5, D=50 gives A=-5.5
			// and fails.
			double percentA = MAX_PERCENTAGE - (percentB + percentC + percentD);
			if (!ValidatePercentage(percentA))
			{
				return false;
			}
			return true;
		}

		#endregion

		#region Control Events

		/// <summary>
		/// The even to validate value of numeric editor when its value changed.
		/// </summary>
		/// <param name="sender">The sender is the numeric editor.</param>
		/// <param name="e">The EventArgs.</param>
		private void numeric_ValueChanged(object sender, EventArgs e)
		{
			CalvetixNumericEditor source = sender as CalvetixNumericEditor;

			if (source == null) //Never get this case, because source of event must be CalvetixNumericEditor.
			{
				return;
			}

			// The edited field is range-checked by the editor itself; on failure its own ErrorText
			// is shown and A keeps its previous value.
			if (!source.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
			{
				SetError(source, source.ErrorText);
				return;
			}

			// Only the edited field's error is cleared here; errors on the other fields stay until
			// they are edited or A is recomputed.
			SetError((Control)sender, string.Empty);

			// Recalculate ultraNumericA.
			double percentB = 0;
			double percentC = 0;
			double percentD = 0;

			try
			{
				// An empty field leaves A and its error untouched, so a partly filled form is not
				// flagged.
				percentB = (double)ultraNumericB.Value;
				percentC = (double)ultraNumericC.Value;
				percentD = (double)ultraNumericD.Value;
			}
			catch (NullReferenceException)
			{
				// This is happen often, because prepare for use ultranumeric editor.
				// ex. because set value for control from data in binary file, and its not null value.
				return;
			}

			// A is derived, not typed, so it can fall below 0 when B+C+D exceeds 100.
			double percentA = MAX_PERCENTAGE - (percentB + percentC + percentD);
			if (!ValidatePercentage(percentA))
			{
				// Display warning message if value of percentA still not in range [0, 100];
				SetError(ultraNumericA, string.Format(Properties.Resources.ErrorMessage_InvalidRange, MIN_PERCENTAGE, MAX_PERCENTAGE, Math.Pow(10, -DECIMAL_POINT_PERCENTAGE)));
				return;
			}

			ultraNumericA.Value = percentA;
			SetError(ultraNumericA, string.Empty);
		}

		/// <summary>
		/// This function using for check that percentage in range [0, 100], include border values 0 and 100.
		/// Return true if value is in range.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns> Return true if value is in range.</returns>
		private bool ValidatePercentage(double value)
		{
			// A value is accepted when it lies outside [0, 100] by less than
			// LC_Constant.DoubleEpsilon, so floating-point residue from the subtraction does not
			// reject sums like 33.3+33.3+33.4.
			return (0.0 - value < Calvetix.BELRARO.CBM20A.CommonData.LC_Constant.DoubleEpsilon) && (value - MAX_PERCENTAGE < Calvetix.BELRARO.CBM20A.CommonData.LC_Constant.DoubleEpsilon);
		}

		/// <summary>
		/// Show/Hide error of a control.
		/// </summary>
		/// <param name="control">The control is error.</param>
		/// <param name="error">The error string.</param>
		private void SetError(Control control, string error)
		{
			// The new error is stored first so that the check below sees it; OK is then enabled
			// only when all four editors have empty error text.
			errorProvider.SetError(control, error);

			if (string.IsNullOrEmpty(errorProvider.GetError(ultraNumericA))
				&& string.IsNullOrEmpty(errorProvider.GetError(ultraNumericB))
				&& string.IsNullOrEmpty(errorProvider.GetError(ultraNumericC))
				&& string.IsNullOrEmpty(errorProvider.GetError(ultraNumericD)))
			{
				ultraButtonOK.Enabled = true;
			}
			else
			{
				ultraButtonOK.Enabled = false;
			}
		}

		/// <summary>
		/// Raise CloseEvent event when user click OK button.
		/// </summary>
		/// <param name="sender">Object invoke this function.</param>
		/// <param name="e">Event data.</param>
		private void ultraButtonOK_Click(object sender, System.EventArgs e)
		{
			//set param and save information
			if((DoSetParamHandle != null) && (!DoSetParamHandle()))
			{
				// A handler that returns false keeps the control open so the user can correct the
				// input; with no handler set, OK closes straight away.
				return;
			}
			
			// Close is raised only when someone has subscribed to it.
			if(this.Close != null)
			{
				Close();
			}	
		}

		/// <summary>
		/// Raise CloseEvent event when user click Cancel button.
		/// </summary>
		/// <param name="sender">Object invoke this function.</param>
		/// <param name="e">Event data.</param>
		private void ultraButtonCancel_Click(object sender, System.EventArgs e)
		{
			if(Close != null)
			{
				Close();
			}
		}
		#endregion

		#region IUCGenericItemObjectClosedEvent

		/// <summary>
		/// This event will raised after user clicks OK or Cancel button.
		/// </summary>
		public event Calvetix.UniversalControl.GenericInterfaces.CloseEventHandler Close;

		#endregion

		#region ITilePanelActionBase

		/// <summary>
		/// This delegate use for get(or set) value of control, or do another thing beside set param before close tile panel.
		/// When user click OK button, the DoSetParamHandle will invoke.
		/// </summary>
		public DoSetParamDelegate DoSetParamHandle { get; set; }

		#endregion

		#region Properties

		/// <summary>
		/// This property return true if all control's are valid.
		/// </summary>
		public bool IsValueValid
		{
			// B, C and D are range-checked first, then the derived A; the first failure returns
			// false. Unlike the ValueChanged handler, this getter sets no error text and does not
			// change the OK button.
			get
			{
				// Need property "this.DontValidateAnyThing = false" for all controls which will be validated.
				if (!this.ultraNumericB.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
					return false;

				if (!this.ultraNumericC.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
					return false;

				if (!this.ultraNumericD.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
					return false;

				if (!ValidatePercentA())
					return false;

				return true;
			}
		}

		/// <summary>
		/// The percent B, setter is used to set value for B, getter is return Percent B value.
		/// </summary>
		public double PercentB
		{
			// These getters unbox the editor value, so they throw NullReferenceException while a
			// field is empty.
			get{return (double)this.ultraNumericB.Value;}
			set{this.ultraNumericB.Value = value;}
		}

		/// <summary>
		/// The percent C, setter is used to set value for C, getter is return Percent C value.
		/// </summary>
		public double PercentC
		{
			get{return (double)this.ultraNumericC.Value;}
			set{this.ultraNumericC.Value = value;}
		}

		/// <summary>
		/// The percent D, setter is used to set value for D, getter is return Percent D value.
		/// </summary>
		public double PercentD
		{
			get{return (double)this.ultraNumericD.Value;}
			set{this.ultraNumericD.Value = value;}
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns errorProvider, so disposing it here also releases the
			// error provider.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlendingSettingControl));
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraNumericD = new CalvetixNumericEditor();
			this.ultraNumericC = new CalvetixNumericEditor();
			this.ultraNumericB = new CalvetixNumericEditor();
			this.ultraNumericA = new CalvetixNumericEditor();
			this.ultraLabelD2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelC2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelB2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelA2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelD1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelC1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelB1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelA1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericA)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// ultraButtonCancel
			// 
			resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
			appearance1.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
			appearance1.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
			resources.ApplyResources(appearance1, "appearance1");
			this.ultraButtonCancel.Appearance = appearance1;
			this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.errorProvider.SetError(this.ultraButtonCancel, resources.GetString("ultraButtonCancel.Error"));
			appearance2.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
			appearance2.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
			resources.ApplyResources(appearance2, "appearance2");
			this.ultraButtonCancel.HotTrackAppearance = appearance2;
			this.errorProvider.SetIconAlignment(this.ultraButtonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraButtonCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraButtonCancel, ((int)(resources.GetObject("ultraButtonCancel.IconPadding"))));
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			appearance3.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
			appearance3.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
			resources.ApplyResources(appearance3, "appearance3");
			this.ultraButtonCancel.PressedAppearance = appearance3;
			this.ultraButtonCancel.ShowFocusRect = false;
			this.ultraButtonCancel.ShowOutline = false;
			this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
			// 
			// ultraButtonOK
			// 
			resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
			appearance4.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
			appearance4.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
			resources.ApplyResources(appearance4, "appearance4");
			this.ultraButtonOK.Appearance = appearance4;
			this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.errorProvider.SetError(this.ultraButtonOK, resources.GetString("ultraButtonOK.Error"));
			appearance5.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
			appearance5.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
			resources.ApplyResources(appearance5, "appearance5");
			this.ultraButtonOK.HotTrackAppearance = appearance5;
			this.errorProvider.SetIconAlignment(this.ultraButtonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraButtonOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraButtonOK, ((int)(resources.GetObject("ultraButtonOK.IconPadding"))));
			this.ultraButtonOK.Name = "ultraButtonOK";
			appearance6.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
			appearance6.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
			resources.ApplyResources(appearance6, "appearance6");
			this.ultraButtonOK.PressedAppearance = appearance6;
			this.ultraButtonOK.ShowFocusRect = false;
			this.ultraButtonOK.ShowOutline = false;
			this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraNumericD
			// 
			resources.ApplyResources(this.ultraNumericD, "ultraNumericD");
			resources.ApplyResources(appearance7, "appearance7");
			this.ultraNumericD.Appearance = appearance7;
			this.errorProvider.SetError(this.ultraNumericD, resources.GetString("ultraNumericD.Error"));
			this.errorProvider.SetIconAlignment(this.ultraNumericD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericD.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraNumericD, ((int)(resources.GetObject("ultraNumericD.IconPadding"))));
			this.ultraNumericD.IsRoundDigit = false;
			this.ultraNumericD.MaskInput = "nnn.n";
			this.ultraNumericD.MaxLength = 15;
			this.ultraNumericD.MaxValue = null;
			this.ultraNumericD.MinValue = null;
			this.ultraNumericD.Name = "ultraNumericD";
			this.ultraNumericD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.ultraNumericD.PromptChar = ' ';
			this.ultraNumericD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.ultraNumericD.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// ultraNumericC
			// 
			resources.ApplyResources(this.ultraNumericC, "ultraNumericC");
			resources.ApplyResources(appearance8, "appearance8");
			this.ultraNumericC.Appearance = appearance8;
			this.errorProvider.SetError(this.ultraNumericC, resources.GetString("ultraNumericC.Error"));
			this.errorProvider.SetIconAlignment(this.ultraNumericC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericC.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraNumericC, ((int)(resources.GetObject("ultraNumericC.IconPadding"))));
			this.ultraNumericC.IsRoundDigit = false;
			this.ultraNumericC.MaskInput = "nnn.n";
			this.ultraNumericC.MaxLength = 15;
			this.ultraNumericC.MaxValue = null;
			this.ultraNumericC.MinValue = null;
			this.ultraNumericC.Name = "ultraNumericC";
			this.ultraNumericC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.ultraNumericC.PromptChar = ' ';
			this.ultraNumericC.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.ultraNumericC.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// ultraNumericB
			// 
			resources.ApplyResources(this.ultraNumericB, "ultraNumericB");
			resources.ApplyResources(appearance9, "appearance9");
			this.ultraNumericB.Appearance = appearance9;
			this.errorProvider.SetError(this.ultraNumericB, resources.GetString("ultraNumericB.Error"));
			this.errorProvider.SetIconAlignment(this.ultraNumericB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericB.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraNumericB, ((int)(resources.GetObject("ultraNumericB.IconPadding"))));
			this.ultraNumericB.IsRoundDigit = false;
			this.ultraNumericB.MaskInput = "nnn.n";
			this.ultraNumericB.MaxLength = 15;
			this.ultraNumericB.MaxValue = null;
			this.ultraNumericB.MinValue = null;
			this.ultraNumericB.Name = "ultraNumericB";
			this.ultraNumericB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.ultraNumericB.PromptChar = ' ';
			this.ultraNumericB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.ultraNumericB.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// ultraNumericA
			// 
			resources.ApplyResources(this.ultraNumericA, "ultraNumericA");
			resources.ApplyResources(appearance10, "appearance10");
			this.ultraNumericA.Appearance = appearance10;
			this.errorProvider.SetError(this.ultraNumericA, resources.GetString("ultraNumericA.Error"));
			this.errorProvider.SetIconAlignment(this.ultraNumericA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraNumericA.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraNumericA, ((int)(resources.GetObject("ultraNumericA.IconPadding"))));
			this.ultraNumericA.IsRoundDigit = false;
			this.ultraNumericA.MaskInput = "nnn.n";
			this.ultraNumericA.MaxLength = 15;
			this.ultraNumericA.MaxValue = null;
			this.ultraNumericA.MinValue = null;
			this.ultraNumericA.Name = "ultraNumericA";
			this.ultraNumericA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.ultraNumericA.PromptChar = ' ';
			this.ultraNumericA.ReadOnly = true;
			this.ultraNumericA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.ultraNumericA.TabStop = false;
			// 
			// ultraLabelD2
			// 
			resources.ApplyResources(this.ultraLabelD2, "ultraLabelD2");
			this.errorProvider.SetError(this.ultraLabelD2, resources.GetString("ultraLabelD2.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelD2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelD2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelD2, ((int)(resources.GetObject("ultraLabelD2.IconPadding"))));
			this.ultraLabelD2.Name = "ultraLabelD2";
			// 
			// ultraLabelC2
			// 
			resources.ApplyResources(this.ultraLabelC2, "ultraLabelC2");
			this.errorProvider.SetError(this.ultraLabelC2, resources.GetString("ultraLabelC2.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelC2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelC2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelC2, ((int)(resources.GetObject("ultraLabelC2.IconPadding"))));
			this.ultraLabelC2.Name = "ultraLabelC2";
			// 
			// ultraLabelB2
			// 
			resources.ApplyResources(this.ultraLabelB2, "ultraLabelB2");
			this.errorProvider.SetError(this.ultraLabelB2, resources.GetString("ultraLabelB2.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelB2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelB2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelB2, ((int)(resources.GetObject("ultraLabelB2.IconPadding"))));
			this.ultraLabelB2.Name = "ultraLabelB2";
			// 
			// ultraLabelA2
			// 
			resources.ApplyResources(this.ultraLabelA2, "ultraLabelA2");
			this.errorProvider.SetError(this.ultraLabelA2, resources.GetString("ultraLabelA2.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelA2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelA2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelA2, ((int)(resources.GetObject("ultraLabelA2.IconPadding"))));
			this.ultraLabelA2.Name = "ultraLabelA2";
			// 
			// ultraLabelD1
			// 
			resources.ApplyResources(this.ultraLabelD1, "ultraLabelD1");
			this.errorProvider.SetError(this.ultraLabelD1, resources.GetString("ultraLabelD1.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelD1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelD1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelD1, ((int)(resources.GetObject("ultraLabelD1.IconPadding"))));
			this.ultraLabelD1.Name = "ultraLabelD1";
			// 
			// ultraLabelC1
			// 
			resources.ApplyResources(this.ultraLabelC1, "ultraLabelC1");
			this.errorProvider.SetError(this.ultraLabelC1, resources.GetString("ultraLabelC1.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelC1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelC1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelC1, ((int)(resources.GetObject("ultraLabelC1.IconPadding"))));
			this.ultraLabelC1.Name = "ultraLabelC1";
			// 
			// ultraLabelB1
			// 
			resources.ApplyResources(this.ultraLabelB1, "ultraLabelB1");
			this.errorProvider.SetError(this.ultraLabelB1, resources.GetString("ultraLabelB1.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelB1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelB1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelB1, ((int)(resources.GetObject("ultraLabelB1.IconPadding"))));
			this.ultraLabelB1.Name = "ultraLabelB1";
			// 
			// ultraLabelA1
			// 
			resources.ApplyResources(this.ultraLabelA1, "ultraLabelA1");
			this.errorProvider.SetError(this.ultraLabelA1, resources.GetString("ultraLabelA1.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabelA1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabelA1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabelA1, ((int)(resources.GetObject("ultraLabelA1.IconPadding"))));
			this.ultraLabelA1.Name = "ultraLabelA1";
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.errorProvider.SetError(this.ultraLabel5, resources.GetString("ultraLabel5.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel5, ((int)(resources.GetObject("ultraLabel5.IconPadding"))));
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// BlendingSettingControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this.Controls.Add(this.ultraButtonCancel);
			this.Controls.Add(this.ultraButtonOK);
			this.Controls.Add(this.ultraNumericD);
			this.Controls.Add(this.ultraNumericC);
			this.Controls.Add(this.ultraNumericB);
			this.Controls.Add(this.ultraNumericA);
			this.Controls.Add(this.ultraLabelD2);
			this.Controls.Add(this.ultraLabelC2);
			this.Controls.Add(this.ultraLabelB2);
			this.Controls.Add(this.ultraLabelA2);
			this.Controls.Add(this.ultraLabelD1);
			this.Controls.Add(this.ultraLabelC1);
			this.Controls.Add(this.ultraLabelB1);
			this.Controls.Add(this.ultraLabelA1);
			this.Controls.Add(this.ultraLabel5);
			this.errorProvider.SetError(this, resources.GetString("$this.Error"));
			this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
			this.Name = "BlendingSettingControl";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericA)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
