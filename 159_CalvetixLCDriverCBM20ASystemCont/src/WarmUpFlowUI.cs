/*
 * Shows one warm-up flow row: a label naming the flow line, a numeric editor and a fixed mL/min
 * unit. PumpOpeartionMode picks the label text, and DecimalPoint rebuilds the editor's input mask.
 * IsAvailable hides the row and exempts it from validation. Editing the value marks the row dirty
 * and raises the dirty event, and leaving the editor runs the range check.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using NamedStrings = Calvetix.LCDriver.CBM20A.SystemController.Resources.NamedStrings;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// ウォームアップ流量の1行 (流路名、流量、単位)。流量は 0 から MaxWarmUpFlow まで、DecimalPoint 桁で入力する。
    /// </summary>
    internal class WarmUpFlowUI : ExpandableControlUIBase
    {
        internal enum EnumPumpFlowType
        {
            Unknown,
            Iso1_Flow,
            Iso2_Flow,
            Iso3_Flow,
            Iso4_Flow,
            LPGE_Flow,
            BGE_Flow,
            BGEx2_Flow,
            TGE_Flow,
        }

        private readonly CalvetixNumericEditor _ultraNumericFlow = new CalvetixNumericEditor();
        private readonly Label _ultraLabelFlow = new Label();
        private EnumPumpFlowType _pumpOperationMode;
        /// <summary>
        /// Holds the last value set or read successfully from the editor; it is returned when the
        /// editor value cannot be converted.
        /// </summary>
        private double _flow;
        private int _decimalPoint;
        private bool _isAvailable;

        public WarmUpFlowUI()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.Dock = DockStyle.Fill;
            _ultraLabelFlow.AutoSize = true;
            _ultraNumericFlow.Name = "_ultraNumericFlow";
            _ultraNumericFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // IsDirty is set before the event, so handlers already see the row as changed.
            _ultraNumericFlow.ValueChanged += (s, e) => { IsDirty = true; FireDirtyEventOfFlow(); };
            // Validated runs after focus leaves the editor, so an out-of-range value is flagged at
            // that point; the result is not used here.
            _ultraNumericFlow.Validated += (s, e) => ValidateData();
            Label unit = new Label();
            unit.AutoSize = true;
            unit.Text = "mL/min";
            panel.Controls.Add(_ultraLabelFlow);
            panel.Controls.Add(_ultraNumericFlow);
            panel.Controls.Add(unit);
            this.Controls.Add(panel);
            this.Height = 26;
            // Starting mask with four decimals: 'n.nnnn'.
            DecimalPoint = 4;
        }

        public EnumPumpFlowType PumpOpeartionMode
        {
            get { return _pumpOperationMode; }
            set
            {
                _pumpOperationMode = value;
                UpdateLabel();
            }
        }

        /// <summary>入力中の流量 (値が読めないときは最後に読めた値)</summary>
        public double Flow
        {
            get
            {
                try
                {
                    _flow = Convert.ToDouble(_ultraNumericFlow.Value);
                }
                catch (InvalidCastException) { }
                catch (FormatException) { }
                return _flow;
            }
            set
            {
                _flow = value;
                _ultraNumericFlow.Value = value;
            }
        }

        public int DecimalPoint
        {
            get { return _decimalPoint; }
            set
            {
                _decimalPoint = value;
                // Example: DecimalPoint 2 gives the mask 'n.nn', and 0 gives 'n.' with no digits
                // after the point.
                _ultraNumericFlow.MaskInput = "n." + new string('n', _decimalPoint);
            }
        }

        public double MaxWarmUpFlow { get; set; }

        /// <summary>流路があるときだけ行を表示する</summary>
        public bool IsAvailable
        {
            get { return _isAvailable; }
            set
            {
                _isAvailable = value;
                // Hiding the row goes together with ValidateData, which checks only available
                // rows.
                this.Visible = value;
            }
        }

        /// <summary>流量が 0 から MaxWarmUpFlow の間にあるか (表示していない行は検査しない)</summary>
        internal bool ValidateData()
        {
            if (!_isAvailable)
            {
                // Clears any error left over from when the row was shown.
                SetErrorProvider(_ultraNumericFlow, string.Empty);
                return true;
            }
            // The lower bound is MethodData.MIN_PUMP_FLOW. MaxWarmUpFlow is 0 until the owner sets
            // it, so it must be set before validation.
            return ValidateNumeric(_ultraNumericFlow, MethodData.MIN_PUMP_FLOW, MaxWarmUpFlow);
        }

        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            // The numeric editor is locked here in addition to the base call.
            _ultraNumericFlow.ReadOnly = readOnly;
        }

        private void FireDirtyEventOfFlow()
        {
            FireDirtyEvent();
        }

        /// <summary>Isocratic lines are numbered 1-4; gradient modes show the mode name.</summary>
        private void UpdateLabel()
        {
            // Unknown, and any value without a case, leaves the label empty.
            string label = string.Empty;
            switch (_pumpOperationMode)
            {
                case EnumPumpFlowType.Iso1_Flow:
                case EnumPumpFlowType.Iso2_Flow:
                case EnumPumpFlowType.Iso3_Flow:
                case EnumPumpFlowType.Iso4_Flow:
                    // The number comes from enum order: Iso3_Flow minus Iso1_Flow plus 1 gives 3,
                    // so the four Iso members must stay consecutive.
                    label = string.Format("{0} {1}", Properties.Resources.WarmUpFlow_Isocratic, (int)_pumpOperationMode - (int)EnumPumpFlowType.Iso1_Flow + 1);
                    break;
                case EnumPumpFlowType.LPGE_Flow:
                    label = NamedStrings.LPGE;
                    break;
                case EnumPumpFlowType.BGE_Flow:
                    label = NamedStrings.BGE;
                    break;
                case EnumPumpFlowType.BGEx2_Flow:
                    label = NamedStrings.BGEx2;
                    break;
                case EnumPumpFlowType.TGE_Flow:
                    label = NamedStrings.TGE;
                    break;
            }
            _ultraLabelFlow.Text = label;
        }
    }
}
