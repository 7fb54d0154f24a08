/*
 * A one-row editor for a single pump port's initial concentration and curve. It holds a port
 * label, a one-decimal concentration box and an integer curve box, laid out in a fixed 260x26
 * area. Both editors feed one ValueChanged handler, which raises the base class's dirty
 * notification unless the row is locked through IsReadOnly. The editors end up read-only when
 * either IsReadOnly or the mode passed to SetReadOnlyMode asks for it. ValidateData always
 * range-checks the concentration, and checks the curve only while the curve input is visible. The
 * nested event args carry B–D concentrations and curves; SimpleGradientSettingsUI uses them to
 * report its start concentrations.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 初期流量設定（1ポンプ分の初期濃度とカーブ）を入力するコントロール
    /// </summary>
    public class PumpInitFlowSettingUI : ExpandableControlUIBase
    {
        /// <summary>
        /// 初期濃度・カーブの変更を通知するイベントの引数
        /// </summary>
        public class ChangeInitFlowEventArgs : EventArgs
        {
            /// <summary>
            /// Concentrations for lines B, C and D only; no value for line A is carried.
            /// </summary>
            public double ConcB { get; set; }
            public double ConcC { get; set; }
            public double ConcD { get; set; }
            /// <summary>
            /// Curves for B–D; SimpleGradientSettingsUI never sets these, so they stay 0 in its
            /// notifications.
            /// </summary>
            public int CurveB { get; set; }
            public int CurveC { get; set; }
            public int CurveD { get; set; }
        }

        private readonly UltraLabel _ultraLabelPort = new UltraLabel();
        private readonly CalvetixNumericEditor _ultraNumericConc = new CalvetixNumericEditor();
        private readonly UltraLabel _ultraLabelCurve = new UltraLabel();
        private readonly CalvetixNumericEditor _ultraNumericCurve = new CalvetixNumericEditor();
        /// <summary>
        /// Backing field for PumpPort, whose setter also rewrites the port label.
        /// </summary>
        private EnumModulePort _pumpPort = EnumModulePort.A;
        /// <summary>
        /// This row's own lock, kept apart from the mode passed to SetReadOnlyMode so that
        /// SetReadOnlyMode(false) cannot unlock a row that IsReadOnly has locked.
        /// </summary>
        private bool _isReadOnly;

        public PumpInitFlowSettingUI()
        {
            this.Size = new Size(260, 26);
            this._ultraLabelPort.SetBounds(0, 4, 70, 20);
            this._ultraNumericConc.NumericType = NumericType.Double;
            // Up to three integer digits and one decimal, so 100.0 fits; the allowed range is
            // enforced in ValidateData.
            this._ultraNumericConc.MaskInput = "nnn.n";
            this._ultraNumericConc.SetBounds(72, 2, 60, 22);
            this._ultraNumericConc.TabIndex = 0;
            this._ultraLabelCurve.Text = "Curve";
            this._ultraLabelCurve.SetBounds(140, 4, 50, 20);
            this._ultraNumericCurve.NumericType = NumericType.Integer;
            // An optional minus sign and up to two digits; the real limits come from MIN_CURVE and
            // MAX_CURVE in ValidateData.
            this._ultraNumericCurve.MaskInput = "-nn";
            this._ultraNumericCurve.SetBounds(192, 2, 50, 22);
            this._ultraNumericCurve.TabIndex = 1;
            this._ultraNumericConc.ValueChanged += this.Numeric_ValueChanged;
            this._ultraNumericCurve.ValueChanged += this.Numeric_ValueChanged;
            this.Controls.AddRange(new Control[] { this._ultraLabelPort, this._ultraNumericConc, this._ultraLabelCurve, this._ultraNumericCurve });
            // Goes through the property setters so the label gets its "%A" text at construction.
            this.PumpPort = EnumModulePort.A;
            this.Conc = 0;
            this.Curve = 0;
        }

        /// <summary>
        /// 送液ポート（表示ラベル "%A" ～ "%D"）
        /// </summary>
        public EnumModulePort PumpPort
        {
            get { return _pumpPort; }
            set
            {
                _pumpPort = value;
                // The label is built from the enum name, e.g. EnumModulePort.C gives "%C".
                this._ultraLabelPort.Text = "%" + value.ToString();
            }
        }

        /// <summary>
        /// 初期濃度 (%)
        /// </summary>
        public double Conc
        {
            get
            {
                object value = this._ultraNumericConc.Value;
                // An empty box, or any non-double value, reads as 0 instead of failing the cast.
                return (value is double) ? (double)value : 0;
            }
            set { this._ultraNumericConc.Value = value; }
        }

        /// <summary>
        /// 初期カーブ
        /// </summary>
        public int Curve
        {
            get
            {
                object value = this._ultraNumericCurve.Value;
                // Same rule as Conc: anything that is not a boxed int reads as 0.
                return (value is int) ? (int)value : 0;
            }
            set { this._ultraNumericCurve.Value = value; }
        }

        /// <summary>
        /// カーブ入力欄の表示有無
        /// </summary>
        public bool VisibleCurve
        {
            get { return this._ultraNumericCurve.Visible; }
            set
            {
                // The label is hidden together with the box, and ValidateData skips the curve
                // while it is hidden.
                this._ultraNumericCurve.Visible = value;
                this._ultraLabelCurve.Visible = value;
            }
        }

        /// <summary>
        /// 入力不可（%A のように他の濃度から決まる場合など）
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                // Writes the editors directly and ignores any mode set by SetReadOnlyMode; the
                // combined state is applied only when SetReadOnlyMode runs again.
                _isReadOnly = value;
                this._ultraNumericConc.ReadOnly = value;
                this._ultraNumericCurve.ReadOnly = value;
            }
        }

        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            // Combined lock, e.g. readOnly false with _isReadOnly true keeps the editor locked.
            this._ultraNumericConc.ReadOnly = readOnly || _isReadOnly;
            this._ultraNumericCurve.ReadOnly = readOnly || _isReadOnly;
        }

        /// <summary>
        /// 濃度 (MIN_PERCENTAGE - MAX_PERCENTAGE) とカーブ (MIN_CURVE - MAX_CURVE) の範囲をチェックします。
        /// </summary>
        public bool ValidateData()
        {
            // The concentration result is kept, and the curve check still runs afterwards, so both
            // fields are evaluated in one call.
            bool result = ValidateNumeric(this._ultraNumericConc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            if (this.VisibleCurve && !ValidateNumeric(this._ultraNumericCurve, MethodData.MIN_CURVE, MethodData.MAX_CURVE))
            {
                result = false;
            }
            return result;
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Value changes on a locked row do not raise the dirty event.
            if (!_isReadOnly)
            {
                FireDirtyEvent();
            }
        }
    }
}
