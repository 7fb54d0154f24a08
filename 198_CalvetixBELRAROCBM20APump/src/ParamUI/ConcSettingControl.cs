/*
 * A user control where B, C and D percentages are typed in and A is derived as 100 minus their
 * sum, shown in a read-only editor. The pump type decides whether C and D are visible, and hidden
 * fields are zeroed so they add nothing to the sum. Each value change checks the edited field,
 * recomputes A, and records errors in the error provider. Whether OK is enabled depends only on
 * the error text held for the four editors. OK runs DoSetParamHandle and raises Close only when
 * that handler is unset or returns true, while Cancel raises Close directly.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.Pump.ParamUI
{
    public partial class ConcSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        #region Const
        /// <summary>
        /// Inclusive range for every percentage. DECIMAL_POINT_PERCENTAGE is used only to build the
        /// step shown in the range error, 10^-1 = 0.1.
        /// </summary>
        private const double MIN_PERCENTAGE = 0;
        private const double MAX_PERCENTAGE = 100;
        private const Int32 DECIMAL_POINT_PERCENTAGE = 1;
        #endregion

        #region IUCGenericItemObjectClosedEvent
        public event CloseEventHandler Close;
        #endregion

        #region －初期化処理－

        /// <summary>コンストラクタ</summary>
        public ConcSettingControl()
        {
            // Controls must exist before OnPumpTypeChanged touches them. _pumpType already holds
            // its initializer LPGE here, so C and D start visible and zeroed.
            InitializeComponent();

            // ポンプの種類に応じて表示形式を変更する
            OnPumpTypeChanged();
        }
        #endregion

        #region -プロパティ-
        /// <summary>パラメータ入力用のデリゲート</summary>
        public DoSetParamDelegate DoSetParamHandle { get; set; }

        /// <summary>
        /// Only BGE, TGE and LPGE are accepted, and any other value is ignored. Setting the current
        /// type again skips OnPumpTypeChanged, so entered C and D values are kept.
        /// </summary>
        public EnumComponentID PumpType
        {
            get
            {
                return _pumpType;
            }
            set
            {
                switch (value)
                {
                    case EnumComponentID.BGE:
                    case EnumComponentID.TGE:
                    case EnumComponentID.LPGE:
                        if (_pumpType != value)
                        {
                            _pumpType = value;
                            OnPumpTypeChanged();
                        }
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// B, C and D are each range-checked first, then the derived A. Hidden C and D are zero, so
        /// they pass. Example: B=60 and C=50 give A=-10, so the result is false.
        /// </summary>
        public bool IsValueValid
        {
            get
            {
                if (!this.ultraNumericB.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
                {
                    return false;
                }

                if (!this.ultraNumericC.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
                {
                    return false;
                }

                if (!this.ultraNumericD.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
                {
                    return false;
                }

                if (!ValidatePercentA())
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>%Bの値</summary>
        public double PercentB
        {
            get
            {
                // The boxed Value is unboxed to double, so an empty editor with a null Value
                // throws NullReferenceException. ValidatePercentA and numeric_ValueChanged catch
                // that exception.
                return (double)this.ultraNumericB.Value;
            }
            set
            {
                this.ultraNumericB.Value = value;
            }
        }
        
        /// <summary>%Cの値</summary>
        public double PercentC
        {
            get
            {
                return (double)this.ultraNumericC.Value;
            }
            set
            {
                this.ultraNumericC.Value = value;
            }
        }

        /// <summary>%Dの値</summary>
        public double PercentD
        {
            get
            {
                return (double)this.ultraNumericD.Value;
            }
            set
            {
                this.ultraNumericD.Value = value;
            }
        }
        #endregion

        #region -メソッド-
        /// <summary>
        /// Each case zeroes both C and D before setting visibility, so a field hidden by BGE or TGE
        /// cannot leave a stale share in the sum that makes up A.
        /// </summary>
        private void OnPumpTypeChanged()
        {
            switch (_pumpType)
            {
                case EnumComponentID.BGE:
                    this.ultraNumericC.Value = 0d;
                    this.ultraNumericC.Visible = false;
                    this.ultraLabelC1.Visible = false;
                    this.ultraLabelC2.Visible = false;

                    this.ultraNumericD.Value = 0d;
                    this.ultraNumericD.Visible = false;
                    this.ultraLabelD1.Visible = false;
                    this.ultraLabelD2.Visible = false;
                    break;
                case EnumComponentID.TGE:
                    this.ultraNumericC.Value = 0d;
                    this.ultraNumericC.Visible = true;
                    this.ultraLabelC1.Visible = true;
                    this.ultraLabelC2.Visible = true;

                    this.ultraNumericD.Value = 0d;
                    this.ultraNumericD.Visible = false;
                    this.ultraLabelD1.Visible = false;
                    this.ultraLabelD2.Visible = false;
                    break;
                case EnumComponentID.LPGE:
                    this.ultraNumericC.Value = 0d;
                    this.ultraNumericC.Visible = true;
                    this.ultraLabelC1.Visible = true;
                    this.ultraLabelC2.Visible = true;

                    this.ultraNumericD.Value = 0d;
                    this.ultraNumericD.Visible = true;
                    this.ultraLabelD1.Visible = true;
                    this.ultraLabelD2.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Recomputes A from the current editor values rather than from ultraNumericA, so a stale
        /// displayed A cannot pass. Any empty editor counts as invalid.
        /// </summary>
        private bool ValidatePercentA()
        {
            double percentB = 0;
            double percentC = 0;
            double percentD = 0;
            try
            {
                percentB = (double)this.ultraNumericB.Value;
                percentC = (double)this.ultraNumericC.Value;
                percentD = (double)this.ultraNumericD.Value;
            }
            catch (NullReferenceException)
            {
                return false;
            }

            // Example: B=30, C=20 and D=10 give A = 100 - 60 = 40.
            double percentA = MAX_PERCENTAGE - (percentB + percentC + percentD);
            if (!ValidatePercentage(percentA))
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Handles B, C and D changes. An out-of-range edited field gets its own error, and the
        /// handler stops before A is touched.
        /// </summary>
        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            CalvetixNumericEditor sne = sender as CalvetixNumericEditor;
            if (sne == null)
            {
                return;
            }

            if (!sne.ValidateValue(MIN_PERCENTAGE, MAX_PERCENTAGE))
            {
                SetError(sne, sne.ErrorText);
                return;
            }

            // The sender's error is cleared only after its own range check passes. SetError then
            // re-evaluates the OK button.
            this.SetError(sender as Control, string.Empty);

            double valueB = 0;
            double valueC = 0;
            double valueD = 0;
            try
            {
                valueB = (double)this.ultraNumericB.Value;
                valueC = (double)this.ultraNumericC.Value;
                valueD = (double)this.ultraNumericD.Value;
            }
            catch (NullReferenceException)
            {
                // With any editor empty, A keeps its previous value and error state.
                return;
            }

            double valueA = MAX_PERCENTAGE - (valueB + valueC + valueD);
            // Example: B=70 and C=40 give A=-10. The range error goes on A, A is not updated, and
            // OK is disabled until a later edit brings the sum back to 100 or less.
            if (!ValidatePercentage(valueA))
            {
                //合計が100%を超えている
                SetError(this.ultraNumericA, string.Format(Properties.Resources.ErrorMessage_InvalidRange, MIN_PERCENTAGE,
                    MAX_PERCENTAGE, Math.Pow(10, -DECIMAL_POINT_PERCENTAGE)));
                return;
            }

            this.ultraNumericA.Value = valueA;
            this.SetError(this.ultraNumericA, string.Empty);
        }

        private bool ValidatePercentage(double value)
        {
            // Values outside 0 to 100 by less than LC_Constant.DoubleEpsilon still pass, so
            // floating-point residue from the subtraction is tolerated.
            if (0 - value >= LC_Constant.DoubleEpsilon || value - MAX_PERCENTAGE >= LC_Constant.DoubleEpsilon)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets one control's error and then re-derives OK from all four editors. OK is enabled
        /// only when none of them has error text, so clearing one error does not re-enable OK while
        /// another remains.
        /// </summary>
        private void SetError(Control control, string error)
        {
            this.errorProvider.SetError(control, error);
            if (string.IsNullOrEmpty(this.errorProvider.GetError(this.ultraNumericA)) &&
                string.IsNullOrEmpty(this.errorProvider.GetError(this.ultraNumericB)) &&
                string.IsNullOrEmpty(this.errorProvider.GetError(this.ultraNumericC)) &&
                string.IsNullOrEmpty(this.errorProvider.GetError(this.ultraNumericD)))
            {
                this.ultraButtonOK.Enabled = true;
            }
            else
            {
                this.ultraButtonOK.Enabled = false;
            }
        }
        #endregion

        #region -イベント処理-
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // A false return from the handler keeps the control open. When no handler is set, OK
            // behaves like Cancel.
            if (this.DoSetParamHandle != null && !this.DoSetParamHandle())
            {
                return;
            }

            if (this.Close != null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Closes without calling DoSetParamHandle, so nothing entered is applied here.
        /// </summary>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            if (this.Close != null)
            {
                this.Close();
            }
        }
        #endregion

        #region -内部定義-
        /// <summary>
        /// The LPGE default means the constructor shows all of B, C and D until PumpType is set
        /// otherwise.
        /// </summary>
        private EnumComponentID _pumpType = EnumComponentID.LPGE;
        #endregion
    }
}
