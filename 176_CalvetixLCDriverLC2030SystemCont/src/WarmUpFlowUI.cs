/*
 * A control for editing one warm-up flow value. Its caption is chosen by pump type, and its
 * numeric editor has a configurable number of decimal places. Reading Flow takes the editor's
 * current value and keeps the last good reading when that value cannot be cast to double. Writing
 * Flow updates both the field and the editor. IsAvailable shows or hides the whole control, and
 * read-only mode is applied to the editor as well as the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    internal class WarmUpFlowUI : ExpandableControlUIBase
    {
        /// <summary>
        /// Pump types that select the caption. Only the four isocratic types and LPGE map to
        /// resource text; every other value shows "Unknown".
        /// </summary>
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

        private System.ComponentModel.IContainer components = null;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericFlow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFlow;

        private EnumPumpFlowType _pumpOperationMode;
        public EnumPumpFlowType PumpOpeartionMode
        {
            get { return _pumpOperationMode; }
            set
            {
                _pumpOperationMode = value;
                // Changing the mode refreshes the caption at once.
                UpdateLabel();
            }
        }
        private double _flow;
        public double Flow
        {
            get
            {
                try
                {
                    // The editor's Value is a boxed object. If it is not a boxed double, the cast
                    // throws InvalidCastException and the previously stored _flow is returned,
                    // which is 0.0 before any value has been set.
                    _flow = (double)this._ultraNumericFlow.Value;
                }
                catch (InvalidCastException) { } //※初期化中やエラー時に情報が取れなかったら何もしない                
                return _flow;
            }
            set
            {
                _flow = value;
                this._ultraNumericFlow.Value = value;
            }
        }

        private int _decimalPoint = 4;
        public int DecimalPoint
        {
            get { return _decimalPoint; }
            set
            {
                _decimalPoint = value;

                // The input mask is built from the digit count; for example, 3 gives "n.nnn". The
                // constructor sets 4, which matches the mask "n.nnnn" assigned during component
                // setup.
                string prefix = new string('n', _decimalPoint);
                string maskInput = string.Format("n.{0}", prefix);
                _ultraNumericFlow.MaskInput = maskInput;
            }
        }

        private double _maxWarmUpFlow;
        public double MaxWarmUpFlow
        {
            get { return _maxWarmUpFlow; }
            set { _maxWarmUpFlow = value; }
        }

        private bool _isAvailable;
        public bool IsAvailable
        {
            get { return _isAvailable; }
            set {
                _isAvailable = value;
                // Availability and visibility are tied together: an unavailable control is hidden.
                this.Visible = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WarmUpFlowUI"/> class.
        /// </summary>
        public WarmUpFlowUI()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the setter writes the mask to the editor
            // that InitializeComponent creates.
            DecimalPoint = 4;
        }

        /// <summary>
        /// Sets the read only mode.
        /// </summary>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);

            // The editor's read-only flag follows the mode passed to the base class.
            this._ultraNumericFlow.ReadOnly = readOnly;
        }

        private void UpdateLabel()
        {
            // The fallback caption for any pump type not listed in a case below.
            string label = "Unknown";
            switch (_pumpOperationMode)
            {
                case EnumPumpFlowType.Iso1_Flow:
                case EnumPumpFlowType.Iso2_Flow:
                case EnumPumpFlowType.Iso3_Flow:
                case EnumPumpFlowType.Iso4_Flow:
                    label = Calvetix.LCDriver.LC2030.SystemController.Properties.Resources.WarmUpFlow_Isocratic;
                    break;

                case EnumPumpFlowType.LPGE_Flow:
                    label = Calvetix.LCDriver.LC2030.SystemController.Properties.Resources.WarmUpFlow_Quaternary_LPGE;
                    break;

                case EnumPumpFlowType.Unknown:
                    break;


            }
            this._ultraLabelFlow.Text = label;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container's components are disposed here; the child controls are left to
            // the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlowUnit1;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarmUpFlowUI));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericFlow = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            _ultraLabelFlowUnit1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelFlowUnit1
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelFlowUnit1.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelFlowUnit1, "_ultraLabelFlowUnit1");
            _ultraLabelFlowUnit1.Name = "_ultraLabelFlowUnit1";
            // 
            // _ultraLabelFlow
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelFlow.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelFlow, "_ultraLabelFlow");
            this._ultraLabelFlow.MinimumSize = new System.Drawing.Size(172, 22);
            this._ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraNumericFlow
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericFlow.Appearance = appearance3;
            this._ultraNumericFlow.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericFlow, "_ultraNumericFlow");
            this._ultraNumericFlow.MaskInput = "n.nnnn";
            this._ultraNumericFlow.MaxLength = 15;
            this._ultraNumericFlow.MaxValue = null;
            this._ultraNumericFlow.MinValue = null;
            this._ultraNumericFlow.Name = "_ultraNumericFlow";
            this._ultraNumericFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericFlow.PromptChar = ' ';
            this._ultraNumericFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // WarmUpFlowUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraNumericFlow);
            this.Controls.Add(this._ultraLabelFlow);
            this.Controls.Add(_ultraLabelFlowUnit1);
            this.Name = "WarmUpFlowUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
