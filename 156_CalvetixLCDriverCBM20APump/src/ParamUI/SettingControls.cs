/*
 * Builds the parameter panels shown for pump tiles, plus a dialog that hosts a panel when no tile
 * panel exists. The shared base supplies the title, OK and Cancel. OK runs DoSetParamHandle and
 * closes only on success; Cancel just closes. The percentage panels enable OK only while their
 * visible values are valid. The valve panel lists the position names that convert back to their
 * own position number. The dialog closes itself when the hosted panel raises Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamUI
{
    /// <summary>
    /// タイルのパラメータ設定パネルの共通部: 見出しと OK/Cancel。
    /// OK は DoSetParamHandle が true を返したときだけ閉じ、Cancel は設定せずに閉じる。
    /// </summary>
    public abstract class SettingControlBase : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        private readonly UltraButton _ultraButtonOK = new UltraButton();

        public event CloseEventHandler Close;

        public DoSetParamDelegate DoSetParamHandle { get; set; }

        protected SettingControlBase(string title, int bodyHeight)
        {
            // Layout uses fixed pixel coordinates, and automatic scaling is turned off so they
            // stay as placed.
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Size = new Size(220, 70 + bodyHeight);
            this.Controls.Add(new UltraLabel { Text = title, Location = new Point(8, 8), Size = new Size(200, 20) });
            _ultraButtonOK.Text = "OK";
            // The buttons sit 32 px above the bottom. That bottom is 70 px plus the body height,
            // so they always end up below the body.
            _ultraButtonOK.SetBounds(50, this.Height - 32, 70, 24);
            _ultraButtonOK.Click += (sender, e) =>
            {
                // With no handler attached, OK simply closes. A handler that returns false keeps
                // the panel open.
                if (this.DoSetParamHandle == null || this.DoSetParamHandle())
                {
                    this.OnClose();
                }
            };
            UltraButton ultraButtonCancel = new UltraButton { Text = "Cancel" };
            ultraButtonCancel.SetBounds(130, this.Height - 32, 70, 24);
            // Cancel never calls DoSetParamHandle.
            ultraButtonCancel.Click += (sender, e) => this.OnClose();
            this.Controls.Add(_ultraButtonOK);
            this.Controls.Add(ultraButtonCancel);
        }

        protected void EnableOK(bool enabled)
        {
            _ultraButtonOK.Enabled = enabled;
        }

        private void OnClose()
        {
            // Nothing happens if no one has subscribed.
            if (this.Close != null)
            {
                this.Close();
            }
        }
    }

    /// <summary>
    /// %B～%D の設定（%A は残り）。濃度の合計は 100 % 以下。
    /// </summary>
    public abstract class PercentSettingControlBase : SettingControlBase
    {
        private readonly CalvetixNumericEditor[] _editors = new CalvetixNumericEditor[3];
        private readonly UltraLabel[] _labels = new UltraLabel[3];

        protected PercentSettingControlBase(string title)
            : base(title, 3 * 26)
        {
            for (int i = 0; i < 3; i++)
            {
                // Labels %B, %C and %D are stacked 26 px apart.
                _labels[i] = new UltraLabel { Text = "%" + (char)('B' + i), Location = new Point(16, 34 + 26 * i), Size = new Size(40, 20) };
                _editors[i] = new CalvetixNumericEditor { NumericType = NumericType.Double, MaskInput = "nnn.n", Location = new Point(60, 32 + 26 * i), Size = new Size(70, 22) };
                // Every edit re-checks the values and sets the OK button's enabled state to match.
                _editors[i].ValueChanged += (sender, e) => this.EnableOK(this.IsValueValid);
                this.Controls.Add(_labels[i]);
                this.Controls.Add(_editors[i]);
            }
        }

        public double PercentB { get { return GetValue(0); } set { _editors[0].Value = value; } }
        public double PercentC { get { return GetValue(1); } set { _editors[1].Value = value; } }
        public double PercentD { get { return GetValue(2); } set { _editors[2].Value = value; } }

        /// <summary>表示している各濃度が 0 - 100 % で、合計が 100 % 以下であること</summary>
        public bool IsValueValid
        {
            get
            {
                // Hidden editors are skipped, so values left in liquids this mode does not use do
                // not block OK.
                bool result = _editors.Where(e => e.Visible).All(e => e.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE));
                // The epsilon tolerates rounding in double sums; for example, 33.3 + 33.3 + 33.4
                // must pass as 100. Each editor's value is found by its index in the array.
                return result && (_editors.Where(e => e.Visible).Sum(e => GetValue(Array.IndexOf(_editors, e))) <= MethodData.MAX_PERCENTAGE + LC_Constant.DoubleEpsilon);
            }
        }

        /// <summary>設定できる液の数（B のみ = 1 ～ B, C, D = 3）</summary>
        protected void SetLineCount(int count)
        {
            // A count of 1 shows only %B, 2 shows %B and %C, and 3 shows all three. Any count of 3
            // or more shows all.
            for (int i = 0; i < 3; i++)
            {
                _labels[i].Visible = _editors[i].Visible = i < count;
            }
        }

        private double GetValue(int index)
        {
            object value = _editors[index].Value;
            // An empty or non-double editor value reads as 0.
            return (value is double) ? (double)value : 0;
        }
    }

    /// <summary>
    /// 送液濃度の設定。ポンプの種類で設定できる液が変わります。
    /// </summary>
    public class ConcSettingControl : PercentSettingControlBase
    {
        private EnumComponentID _pumpType = EnumComponentID.BGE;

        public ConcSettingControl()
            : base(Properties.Resources.ParamUI_Concentration)
        {
            // Runs the setter so the visible lines already match the default BGE type before first
            // display.
            this.PumpType = EnumComponentID.BGE;
        }

        /// <summary>ポンプの種類（TGE は %C まで、LPGE は %D まで）</summary>
        public EnumComponentID PumpType
        {
            get { return _pumpType; }
            set
            {
                _pumpType = value;
                // LPGE gives 3 editable liquids, TGE 2, and anything else 1.
                this.SetLineCount((value == EnumComponentID.LPGE) ? 3 : (value == EnumComponentID.TGE) ? 2 : 1);
            }
        }
    }

    /// <summary>
    /// 移動相混合（ブレンド）比の設定（%B～%D）。
    /// </summary>
    public class BlendingSettingControl : PercentSettingControlBase
    {
        /// <summary>
        /// SetLineCount is never called here, so all three percentage editors keep their default
        /// visibility.
        /// </summary>
        public BlendingSettingControl()
            : base(Properties.Resources.ParamUI_Blending)
        {
        }
    }

    /// <summary>
    /// ソレノイドバルブの位置の設定。選択肢はバルブの種類で変わります。
    /// </summary>
    public class ValveSettingControl : SettingControlBase
    {
        private readonly ComboBox _comboPosition = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(16, 34), Size = new Size(120, 22) };
        private EnumSolenoidValveModel _valveType = EnumSolenoidValveModel.None;

        public ValveSettingControl()
            : base(Properties.Resources.ParamUI_Valve, 26)
        {
            this.Controls.Add(_comboPosition);
            // Runs the setter so the position list is filled for the default valve model.
            this.ValveType = EnumSolenoidValveModel.FCV10AL;
        }

        /// <summary>バルブの種類（選択肢はそのバルブの位置名）</summary>
        public EnumSolenoidValveModel ValveType
        {
            get { return _valveType; }
            set
            {
                _valveType = value;
                List<string> names = new List<string>();
                // Positions 0 to 15 are tried. A name is kept only if it is new and parses back to
                // that same position, so several positions sharing one name are listed once, under
                // the position that name stands for.
                for (int position = 0; position < 16; position++)
                {
                    string name = ValveValue.ToString(value, position);
                    if (!names.Contains(name) && ValveValue.Parse(value, name) == position)
                    {
                        names.Add(name);
                    }
                }
                _comboPosition.Items.Clear();
                _comboPosition.Items.AddRange(names.ToArray());
            }
        }

        /// <summary>バルブ位置（デバイスの値）</summary>
        public int ValvePosition
        {
            // With nothing selected, the position reads as 0.
            get { return (_comboPosition.SelectedItem == null) ? 0 : ValveValue.Parse(_valveType, (string)_comboPosition.SelectedItem); }
            set { _comboPosition.SelectedItem = ValveValue.ToString(_valveType, value); }
        }
    }

    /// <summary>
    /// タイルパネルがない場合にパラメータ設定パネルを表示するダイアログ。パネルが閉じるとダイアログも閉じます。
    /// </summary>
    public class ParamSettingForm : Form
    {
        public ParamSettingForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }

        public void SetParamUI(UserControl paramUI)
        {
            // Any earlier panel is removed before the new one is placed at the origin. The
            // dialog's client area takes the panel's size.
            this.Controls.Clear();
            paramUI.Location = Point.Empty;
            this.Controls.Add(paramUI);
            this.ClientSize = paramUI.Size;
            IUCGenericItemObjectClosedEvent closed = paramUI as IUCGenericItemObjectClosedEvent;
            if (closed != null)
            {
                // The subscription is removed when the form closes, so the panel no longer holds a
                // handler pointing at a closed form.
                closed.Close += this.Close;
                this.FormClosed += (sender, e) => closed.Close -= this.Close;
            }
        }
    }
}
