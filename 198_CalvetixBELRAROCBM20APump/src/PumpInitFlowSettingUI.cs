/*
 * A single-row editor for one pump port's initial flow. It holds a concentration value and a curve
 * value, each in a masked numeric editor with its own label. Setting PumpPort retitles the labels
 * for ports A through D, and VisibleCurve shows or hides the curve pair. The Conc and Curve
 * properties read and write the editors' values. ValidateData checks both values against
 * MethodData ranges and marks any failure through the base class's error provider, and leaving
 * either editor raises the base dirty event. ChangeInitFlowEventArgs packages the concentrations
 * and curves for ports B, C and D.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinChart;

//////////////////////////////////////////////////////////////////////////////////////////////////
// namespace    : Calvetix.BELRARO.CBM20A.Pump
// class        : PumpInitFlowSettingUI
// description  : パラメータ設定メソッド(ポンプ部)
//////////////////////////////////////////////////////////////////////////////////////////////////
namespace Calvetix.BELRARO.CBM20A.Pump
{
    public partial class PumpInitFlowSettingUI : CommonUI.ExpandableControlUIBase
    {
        /// <summary>
        /// Handed to the ExpandableControlUIBase constructor by every instance as the control's
        /// error index.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX;

        public CBM20A.CommonData.EnumModulePort _pumpPort;
        public CBM20A.CommonData.EnumModulePort PumpPort
        {
            get
            {
                return this._pumpPort;
            }
            // Only the label text changes here; whether the curve editor is visible is controlled
            // separately through VisibleCurve. Port A and any unlisted port both get the A
            // concentration label and an empty curve label.
            set
            {

                this._pumpPort = value;
                switch (this._pumpPort)
                {
                    case CommonData.EnumModulePort.A:
                        this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_A_Conc;
                        this._ultraLabelCurve.Text = "";
                        break;
                    case CommonData.EnumModulePort.B:
                        this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_B_Conc;
                        this._ultraLabelCurve.Text = Properties.Resources.FlowProgramSettingsUI_B_Curve;
                        break;
                    case CommonData.EnumModulePort.C:
                        this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_C_Conc;
                        this._ultraLabelCurve.Text = Properties.Resources.FlowProgramSettingsUI_C_Curve;
                        break;
                    case CommonData.EnumModulePort.D:
                        this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_D_Conc;
                        this._ultraLabelCurve.Text = Properties.Resources.FlowProgramSettingsUI_D_Curve;
                        break;
                    default:
                        this._ultraLabelConc.Text = Properties.Resources.FlowProgramSettingsUI_A_Conc;
                        this._ultraLabelCurve.Text = "";
                        break;
                }
            }
        }

        public bool VisibleCurve
        {
            get
            {
                return this._ultraNumericCurve.Visible;
            }
            // Hiding clears the curve editor's error mark directly. Showing reruns ValidateData,
            // which also rechecks the concentration, so an out-of-range curve is flagged at once.
            set
            {
                this._ultraNumericCurve.Visible = value;
                this._ultraLabelCurve.Visible = value;
                if (!value)
                {
                    this.SetErrorProvider(_ultraNumericCurve, "");
                }
                else
                {
                    this.ValidateData();
                }
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // Reports only the curve editor's state; the setter keeps both editors in step.
                return this._ultraNumericCurve.ReadOnly;
            }
            set
            {
                this._ultraNumericConc.ReadOnly = value;
                this._ultraNumericCurve.ReadOnly = value;
            }
        }

        public double Conc
        {
            // Any failure to convert the editor's Value, such as unboxing null or a boxed value of
            // another type, is swallowed and reads as 0.
            get
            {
                double result = 0;
                try
                {
                    result = (double)this._ultraNumericConc.Value;
                }
                catch (Exception) { }
                return result;
            }
            set
            {
                this._ultraNumericConc.Value = value;
            }
        }

        public int Curve
        {
            get
            {
                // As with Conc, a failed cast reads as 0, so callers cannot tell an empty or
                // invalid editor from a real 0.
                int result = 0;
                try
                {
                    result = (int)this._ultraNumericCurve.Value;
                }
                catch (Exception) { }
                return result;
            }
            set
            {
                this._ultraNumericCurve.Value = value;
            }
        }

        public PumpInitFlowSettingUI()
            : base(FORM_ERROR_BASE_INDEX)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false if either check fails, but both checks always run, so each editor's error
        /// mark is refreshed in one pass. For example, an out-of-range concentration with a valid,
        /// visible curve gives false, and only the concentration editor is marked.
        /// </summary>
        public bool ValidateData()
        {
            bool bRes = true;

            // 濃度
            if (!this._ultraNumericConc.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE))
            {
                this.SetErrorProvider(this._ultraNumericConc, this._ultraNumericConc.ErrorText);
                bRes = false;
            }
            else
            {
                this.SetErrorProvider(this._ultraNumericConc, "");
            }

            //カーブ
            if (VisibleCurve && !this._ultraNumericCurve.ValidateValue(MethodData.MIN_CURVE, MethodData.MAX_CURVE))
            {
                this.SetErrorProvider(this._ultraNumericCurve, this._ultraNumericCurve.ErrorText);
                bRes = false;
            }
            else
            {
                this.SetErrorProvider(this._ultraNumericCurve, "");
            }

            return bRes;
        }

        #region UIParts Event
        /// <summary>
        /// Wired to the Leave event of both numeric editors, so the dirty event fires whenever
        /// focus leaves either one, whether or not its value changed.
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }
        #endregion

        /// <summary>
        /// Carries values for ports B, C and D only; the curve arguments are optional in the
        /// constructor and default to 0.
        /// </summary>
        public class ChangeInitFlowEventArgs : EventArgs
        {
            public double ConcB { get; set; }
            public double ConcC { get; set; }
            public double ConcD { get; set; }
            public int CurveB { get; set; }
            public int CurveC { get; set; }
            public int CurveD { get; set; }
            public ChangeInitFlowEventArgs(double concB, double concC, double concD, int curveB = 0, int curveC = 0, int curveD = 0)
                : base()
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
