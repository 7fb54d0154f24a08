/*
 * Hosts one row of a pump's initial-flow settings: a concentration editor and, for ports B to D, a
 * curve editor, each with its own label and error text. PumpPort sets only the label captions,
 * while PortNo picks which MethodUIData fields an edit is written to. Leaving an editor copies its
 * text into the bound data, but only after BindingData is set and the Load event has run. When a
 * B, C or D value changes, the advanced gradient UI is told through UpdatedInitFlow. UpdateData
 * runs the same write-back from code, without the user leaving an editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.LC2030.Pump;
using Calvetix.LCDriver.LC2030.Pump.Resources;

namespace Calvetix.LCDriver.LC2030.Pump
{
    public class PumpInitFlowSettingUI : ExpandableControlUIBase
    {
        /// <summary>
        /// Passed to the base constructor and never assigned here, so it keeps the int default.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX;

        /// <summary>
        /// Bound data that edits are written back to; stays null until BindingData is set, and
        /// while null, Numeric_Leave writes nothing.
        /// </summary>
        private MethodUIData _data;

        public EnumModulePort _pumpPort;

        /// <summary>
        /// True from the Load event until the window handle is destroyed; write-back is skipped
        /// outside that span.
        /// </summary>
        private bool _isLoad;
        private IContainer components;
        private CalvetixNumericEditor _ultraNumericCurve;

        private CalvetixNumericEditor _ultraNumericConc;

        private UltraLabel _ultraLabelConc;

        private UltraLabel _ultraLabelCurve;

        private string _concErrorText;

        private string _curveErrorText;

        public AdvancedGradientSettingsUI AdvanvedGradientUI
        {
            get;
            set;
        }

        internal int PortNo
        {
            get;
            set;
        }

        /// <summary>
        /// Write-only; the control never replaces this object, it only writes into it.
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                this._data = value;
            }
        }

        /// <summary>
        /// Setting this also shows the text on the concentration editor through the base error
        /// provider; an empty string clears it.
        /// </summary>
        public string ConcError
        {
            get
            {
                return this._concErrorText;
            }
            set
            {
                this._concErrorText = value;
                this.SetErrorProvider(this._ultraNumericConc, this._concErrorText);
            }
        }

        public string CurveError
        {
            get
            {
                return this._curveErrorText;
            }
            set
            {
                this._curveErrorText = value;
                this.SetErrorProvider(this._ultraNumericCurve, this._curveErrorText);
            }
        }

        /// <summary>
        /// Only changes the label captions; the data fields written on edit follow PortNo, so the
        /// two must be set to match. Port A and any value outside A to D get an empty curve
        /// caption, because port A has no curve.
        /// </summary>
        public EnumModulePort PumpPort
        {
            get
            {
                return this._pumpPort;
            }
            set
            {
                this._pumpPort = value;
                switch (this._pumpPort)
                {
                    case EnumModulePort.A:
                        {
                            this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_A_Conc;
                            this._ultraLabelCurve.Text = "";
                            break;
                        }
                    case EnumModulePort.B:
                        {
                            this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_B_Conc;
                            this._ultraLabelCurve.Text = Properties.Resources.FlowProgramSettingsUI_B_Curve;
                            break;
                        }
                    case EnumModulePort.C:
                        {
                            this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_C_Conc;
                            this._ultraLabelCurve.Text = Properties.Resources.FlowProgramSettingsUI_C_Curve;
                            break;
                        }
                    case EnumModulePort.D:
                        {
                            this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_D_Conc;
                            this._ultraLabelCurve.Text = Properties.Resources.FlowProgramSettingsUI_D_Curve;
                            break;
                        }
                    default:
                        {
                            this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_A_Conc;
                            this._ultraLabelCurve.Text = "";
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The getter reads only the curve editor, which stays in step because the setter always
        /// writes both editors together.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this._ultraNumericCurve.ReadOnly;
            }
            set
            {
                this._ultraNumericConc.ReadOnly = value;
                this._ultraNumericCurve.ReadOnly = value;
            }
        }

        /// <summary>
        /// Text is exchanged as a string, not a number, and is compared to the bound data as a
        /// string.
        /// </summary>
        public string Conc
        {
            get
            {
                return this._ultraNumericConc.Text;
            }
            set
            {
                this._ultraNumericConc.Text = value;
            }
        }

        public string Curve
        {
            get
            {
                return this._ultraNumericCurve.Text;
            }
            set
            {
                this._ultraNumericCurve.Text = value;
            }
        }

        public PumpInitFlowSettingUI()
            : base(PumpInitFlowSettingUI.FORM_ERROR_BASE_INDEX)
        {
            this._concErrorText = "";
            this._curveErrorText = "";
            this.InitializeComponent();
            this._ultraNumericConc.Text = "0";
        }

        /// <summary>
        /// Does nothing unless advanced gradient settings are in use. The curve is written only for
        /// gradient methods. Inside that branch the flag is already true, so the advanced gradient
        /// UI is notified even when no value changed, and Numeric_Leave may notify it a second
        /// time.
        /// </summary>
        internal void UpdateData()
        {
            bool isUpdatedInitFlow = false;
            if (this._data.UseAdvancedGradientSetting)
            {
                isUpdatedInitFlow = true;
                this.Numeric_Leave(this._ultraNumericConc, new EventArgs());
                if (this._data.IsGradient)
                {
                    isUpdatedInitFlow = true;
                    this.Numeric_Leave(this._ultraNumericCurve, new EventArgs());
                }
                if (isUpdatedInitFlow && this.AdvanvedGradientUI != null)
                {
                    this.AdvanvedGradientUI.UpdatedInitFlow();
                }
            }
        }

        /// <summary>
        /// Both editors share this Leave handler, and sender tells them apart. PortNo 0 to 3 maps
        /// to ports A to D; any other value writes nothing. For example, with PortNo 2 and the
        /// concentration editor left showing "40.0" while PercentC is "30.0", PercentC becomes
        /// "40.0" and the gradient UI is notified.
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // A read-only row never pushes values, even when UpdateData calls this handler
            // directly.
            if (this.IsReadOnly)
            {
                return;
            }
            // Prevents writes before the form has loaded or after its handle is gone, and avoids a
            // null dereference when no data is bound.
            if (this._data == null || !this._isLoad)
            {
                return;
            }
            bool isUpdatedInitFlow = false;
            if (sender == this._ultraNumericConc)
            {
                switch (this.PortNo)
                {
                    // Port A's concentration is always written but never raises the change
                    // notification.
                    case 0:
                        {
                            this._data.PercentA = this.Conc;
                            break;
                        }
                    case 1:
                        {
                            if (this._data.PercentB != this.Conc)
                            {
                                isUpdatedInitFlow = true;
                                this._data.PercentB = this.Conc;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (this._data.PercentC != this.Conc)
                            {
                                isUpdatedInitFlow = true;
                                this._data.PercentC = this.Conc;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (this._data.PercentD != this.Conc)
                            {
                                isUpdatedInitFlow = true;
                                this._data.PercentD = this.Conc;
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            if (sender == this._ultraNumericCurve)
            {
                switch (this.PortNo)
                {
                    // Port A has no curve, so nothing is stored for it.
                    case 0:
                        {
                            break;
                        }
                    case 1:
                        {
                            if (this._data.CurveB != this.Curve)
                            {
                                isUpdatedInitFlow = true;
                                this._data.CurveB = this.Curve;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (this._data.CurveC != this.Curve)
                            {
                                isUpdatedInitFlow = true;
                                this._data.CurveC = this.Curve;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (this._data.CurveD != this.Curve)
                            {
                                isUpdatedInitFlow = true;
                                this._data.CurveD = this.Curve;
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            // The notification fires only when B, C or D actually changed in this call.
            if (isUpdatedInitFlow && this.AdvanvedGradientUI != null)
            {
                this.AdvanvedGradientUI.UpdatedInitFlow();
            }
        }

        /// <summary>
        /// Hiding the curve also clears its error, so a hidden editor leaves no error marker.
        /// </summary>
        public bool VisibleCurve
        {
            get
            {
                return this._ultraNumericCurve.Visible;
            }
            set
            {
                this._ultraNumericCurve.Visible = value;
                this._ultraLabelCurve.Visible = value;
                if (!value)
                {
                    this.SetErrorProvider(this._ultraNumericCurve, "");
                }
            }
        }

        private void PumpInitFlowSettingUI_Load(object sender, EventArgs e)
        {
            this._isLoad = true;
        }

        /// <summary>
        /// Clearing the flag here stops write-back while the control is torn down or re-created,
        /// until Load runs again.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            this._isLoad = false;
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the labels, the two numeric editors and a "%" unit label, and hooks the Leave
        /// and Load handlers that drive the write-back.
        /// </summary>
        private void InitializeComponent()
        {
            UltraLabel _ultraLabelPercentUnit;
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraNumericCurve = new CalvetixNumericEditor();
            this._ultraLabelConc = new UltraLabel();
            this._ultraNumericConc = new CalvetixNumericEditor();
            this._ultraLabelCurve = new UltraLabel();
            _ultraLabelPercentUnit = new UltraLabel();
            ((ISupportInitialize)this._errorProvider).BeginInit();
            ((ISupportInitialize)this._ultraNumericCurve).BeginInit();
            ((ISupportInitialize)this._ultraNumericConc).BeginInit();
            base.SuspendLayout();
            appearance.ForeColor = SystemColors.ControlText;
            appearance.TextVAlignAsString = "Middle";
            _ultraLabelPercentUnit.Appearance = appearance;
            _ultraLabelPercentUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _ultraLabelPercentUnit.Location = new System.Drawing.Point(147, 3);
            _ultraLabelPercentUnit.Name = "_ultraLabelLCStopTimeUnit";
            _ultraLabelPercentUnit.Size = new System.Drawing.Size(51, 20);
            _ultraLabelPercentUnit.TabIndex = 2;
            _ultraLabelPercentUnit.Text = "%";
            appearance1.TextHAlignAsString = "Right";
            this._ultraNumericCurve.Appearance = appearance1;
            this._ultraNumericCurve.IsRoundDigit = false;
            this._ultraNumericCurve.Location = new System.Drawing.Point(263, 2);
            this._ultraNumericCurve.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this._ultraNumericCurve.MaskInput = "nn";
            this._ultraNumericCurve.MaxLength = 15;
            this._ultraNumericCurve.MaxValue = null;
            this._ultraNumericCurve.MinValue = null;
            this._ultraNumericCurve.Name = "_ultraNumericCurve";
            this._ultraNumericCurve.PromptChar = ' ';
            this._ultraNumericCurve.Size = new System.Drawing.Size(62, 21);
            this._ultraNumericCurve.TabIndex = 4;
            this._ultraNumericCurve.TabNavigation = MaskedEditTabNavigation.NextControl;
            this._ultraNumericCurve.Text = "0";
            this._ultraNumericCurve.Leave += new EventHandler(this.Numeric_Leave);
            appearance2.ForeColor = SystemColors.ControlText;
            appearance2.TextVAlignAsString = "Middle";
            this._ultraLabelConc.Appearance = appearance2;
            this._ultraLabelConc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelConc.Location = new System.Drawing.Point(1, 3);
            this._ultraLabelConc.Name = "_ultraLabelConc";
            this._ultraLabelConc.Size = new System.Drawing.Size(72, 20);
            this._ultraLabelConc.TabIndex = 0;
            this._ultraLabelConc.Text = "A.Conc:";
            appearance3.TextHAlignAsString = "Right";
            this._ultraNumericConc.Appearance = appearance3;
            this._ultraNumericConc.IsRoundDigit = false;
            this._ultraNumericConc.Location = new System.Drawing.Point(79, 2);
            this._ultraNumericConc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this._ultraNumericConc.MaskInput = "nnn.n";
            this._ultraNumericConc.MaxLength = 15;
            this._ultraNumericConc.MaxValue = null;
            this._ultraNumericConc.MinValue = null;
            this._ultraNumericConc.Name = "_ultraNumericConc";
            this._ultraNumericConc.NumericType = NumericType.Double;
            this._ultraNumericConc.PromptChar = ' ';
            this._ultraNumericConc.Size = new System.Drawing.Size(62, 21);
            this._ultraNumericConc.TabIndex = 1;
            this._ultraNumericConc.TabNavigation = MaskedEditTabNavigation.NextControl;
            this._ultraNumericConc.Text = "0";
            this._ultraNumericConc.Leave += new EventHandler(this.Numeric_Leave);
            appearance4.ForeColor = SystemColors.ControlText;
            appearance4.TextVAlignAsString = "Middle";
            this._ultraLabelCurve.Appearance = appearance4;
            this._ultraLabelCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelCurve.Location = new System.Drawing.Point(198, 2);
            this._ultraLabelCurve.Name = "_ultraLabelCurve";
            this._ultraLabelCurve.Size = new System.Drawing.Size(59, 20);
            this._ultraLabelCurve.TabIndex = 3;
            this._ultraLabelCurve.Text = "A.Curve:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.Controls.Add(this._ultraNumericCurve);
            base.Controls.Add(this._ultraLabelConc);
            base.Controls.Add(this._ultraNumericConc);
            base.Controls.Add(this._ultraLabelCurve);
            base.Controls.Add(_ultraLabelPercentUnit);
            base.Name = "PumpInitFlowSettingUI";
            base.Size = new System.Drawing.Size(375, 25);
            base.Load += new EventHandler(this.PumpInitFlowSettingUI_Load);
            ((ISupportInitialize)this._errorProvider).EndInit();
            ((ISupportInitialize)this._ultraNumericCurve).EndInit();
            ((ISupportInitialize)this._ultraNumericConc).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Holds concentrations for ports B to D as doubles and curve numbers as ints. The curves
        /// default to 0, so a caller can pass concentrations only.
        /// </summary>
        public class ChangeInitFlowEventArgs : EventArgs
        {
            public double ConcB
            {
                get;
                set;
            }

            public double ConcC
            {
                get;
                set;
            }

            public double ConcD
            {
                get;
                set;
            }

            public int CurveB
            {
                get;
                set;
            }

            public int CurveC
            {
                get;
                set;
            }

            public int CurveD
            {
                get;
                set;
            }

            public ChangeInitFlowEventArgs(double concB, double concC, double concD, int curveB = 0, int curveC = 0, int curveD = 0)
            {
                this.ConcB = concB;
                this.ConcC = concC;
                this.ConcD = concD;
                this.CurveB = curveB;
                this.CurveC = curveC;
                this.CurveD = curveD;
            }
        }
    }
}
