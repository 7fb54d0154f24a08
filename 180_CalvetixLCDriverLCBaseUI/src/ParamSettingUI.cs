/*
 * Provides a panel for editing one numeric parameter. The caller sets the name and unit, then
 * calls one SetValue overload, which sets the editor's numeric type, range, decimal mask and
 * initial value, re-checks whether OK may be pressed and places the caret. The OK button is
 * enabled only while the editor's value passes the range check, which is re-run on every value
 * change and whenever the editor loses focus. OK runs the UpdateParameter delegate if one is
 * assigned and raises Close only when the delegate is null or returns true. Cancel raises Close at
 * once. The GetValue overloads read the value back.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.UniversalControl.GenericInterfaces;
using Infragistics.Win.UltraWinEditors;
namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// パラメータセッティング用のユーザーコントロールクラス
    /// </summary>
    public partial class ParamSettingUI : UserControl, IUCGenericItemObjectClosedEvent, CommonData.ITilePanelActionBase
    {
        /// <summary>
        /// 更新処理のデリゲート定義
        /// </summary>
        public UpdateParameterDelegate UpdateParameter;
        /// <summary>
        /// 更新処理のデリゲートの宣言
        /// </summary>
        /// <returns>更新処理を行えたとき true それ以外 false</returns>
        public delegate bool UpdateParameterDelegate();

        /// <summary>
        /// 終了時の処理
        /// </summary>
        public event Calvetix.UniversalControl.GenericInterfaces.CloseEventHandler Close;

        /// <summary>
        /// パラメータ名のプロパティ
        /// </summary>
        public string ParameterName
        {
            get { return _ultraLabelName.Text; }
            set { _ultraLabelName.Text = value; }
        }
        /// <summary>
        /// パラメータ単位のプロパティ
        /// </summary>
        public string ParameterUnit
        {
            get { return _ultraLabelUnit.Text; }
            set { _ultraLabelUnit.Text = value; }
        }

        /// <summary>
        /// Runs the same range check that enables the OK button, so callers can query validity
        /// without reading the button's state.
        /// </summary>
        public bool IsValueValid
        {
            get { return _ultraEditor.ValidateValue(_ultraEditor.MinValue, _ultraEditor.MaxValue); }
        }

        #region 初期設定

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamSettingUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期データをセットアップする
        /// </summary>
        /// <param name="name">パラメータの名称</param>
        /// <param name="unit">パラメータの単位</param>
        public void Initialize(string name, string unit)
        {
            _ultraLabelName.Text = name;
            _ultraLabelUnit.Text = unit;
        }
        /// <summary>
        /// 初期データをセットアップする
        /// </summary>
        /// <param name="initValue">初期値</param>
        public void SetValue(int initValue, int min, int max)
        {
            // The integer setup uses CreateMaskText(0), which returns the mask "n", so the mask
            // allows no fractional digits.
            _ultraEditor.NumericType = NumericType.Integer;
            _ultraEditor.MinValue = min;
            _ultraEditor.MaxValue = max;
            _ultraEditor.IsRoundDigit = false;
            _ultraEditor.MaskInput = CreateMaskText(0);
            _ultraEditor.Value = initValue;
            // Runs the validation handler directly, so the OK button's enabled state reflects the
            // initial value before the user types anything.
            _ultraEditor_Leave(_ultraEditor, new EventArgs());
            InitialFocus();
        }
        /// <summary>
        /// 初期データをセットアップする
        /// </summary>
        /// <param name="initValue">初期値</param>
        public void SetValue(double initValue, double min, double max, double step)
        {
            _ultraEditor.NumericType = NumericType.Double;
            _ultraEditor.MinValue = min;
            _ultraEditor.MaxValue = max;
            _ultraEditor.IsRoundDigit = false;
            // The number of decimal places in the mask comes from step. For example, a step of
            // 0.01 gives the mask "n.nn".
            _ultraEditor.MaskInput = CreateMaskText(step);
            _ultraEditor.Value = initValue;
            _ultraEditor_Leave(_ultraEditor, new EventArgs());
            InitialFocus();
        }
        /// <summary>
        /// 初期データをセットアップする
        /// </summary>
        /// <param name="initValueText">初期値</param>
        public void SetValue(string initValueText, int min, int max)
        {
            int initValue;
            if (!int.TryParse(initValueText, out initValue))
            {
                // Text that cannot be parsed, including null or an empty string, falls back to
                // min.
                initValue = min;
            }

            SetValue(initValue, min, max);
        }
        /// <summary>
        /// 初期データをセットアップする
        /// </summary>
        /// <param name="initValueText">初期値</param>
        public void SetValue(string initValueText, double min, double max, double step)
        {
            double initValue;
            if (!double.TryParse(initValueText, out initValue))
            {
                initValue = min;
            }

            SetValue(initValue, min, max, step);
        }

        private void InitialFocus()
        {
            // The editor is kept in edit mode. The caret goes to the end of the existing text, or
            // to position 0 when the text is empty.
            _ultraEditor.AlwaysInEditMode = true;
            if (string.IsNullOrEmpty(_ultraEditor.Text))
            {
                _ultraEditor.Select(0, 0);
            }
            else
            {
                _ultraEditor.Select(_ultraEditor.Text.Length, 0);
            }
        }

        /// <summary>
        /// 刻み幅の小数点以下の桁数から、桁数分の n 記号を持つマスクを作成する
        /// </summary>
        /// <param name="step">刻み幅</param>
        /// <returns>新規に作成したマスク文字列</returns>
        private string CreateMaskText(double step)
        {
            // Traces: a step of 0.5 gives 1 digit and the mask "n.n". A step of 1 or 0 gives 0
            // digits and the mask "n".
            int digit = GetDigitPoint(step);

            if (digit == 0)
            {
                return "n";
            }

            string roopString = "n." + new string('n', digit);

            return roopString;
        }
        private int GetDigitPoint(double step)
        {
            string stepText = step.ToString();
            // The separator comes from the same current culture that step.ToString() uses. For
            // example, "0.25" has the separator at index 1, leaving "25", which is 2 digits.
            int pointIndex = stepText.IndexOf(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            if(pointIndex < 0)
            {
                return 0;
            }
            return stepText.Substring(pointIndex + 1).Length;
        }

        public void GetValue(out int value)
        {
            // The result stays 0 when the editor is not in integer mode. It is also 0 when casting
            // Value to int throws, for example when Value is null or is a boxed value of another
            // type.
            value = 0;

            if (_ultraEditor.NumericType != NumericType.Integer)
            {
                return;
            }

            try
            {
                value = (int)_ultraEditor.Value;
            }
            catch (Exception)
            {
                value = 0;
            }
        }
        public void GetValue(out double value)
        {
            value = 0;

            if (_ultraEditor.NumericType != NumericType.Double)
            {
                return;
            }

            try
            {
                value = (double)_ultraEditor.Value;
            }
            catch (Exception)
            {
                value = 0;
            }
        }

        /// <summary>
        /// If UpdateParameter returns false, the panel stays open and Close is not raised.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            //更新処理が指定されていてかつ更新がキャンセルされたら終了
            if (UpdateParameter != null && !UpdateParameter())
            {
                return;
            }

            if(Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Cancel closes the panel without calling UpdateParameter.
        /// </summary>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            if(Close != null)
            {
                Close();
            }
        }

        #endregion

        /// <summary>
        /// This handler is attached to both ValueChanged and Leave, so the OK button's enabled
        /// state tracks every edit.
        /// </summary>
        private void _ultraEditor_Leave(object sender, EventArgs e)
        {
            bool valid = _ultraEditor.ValidateValue(_ultraEditor.MinValue, _ultraEditor.MaxValue);

            _ultraButtonOK.Enabled = valid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
