/*
 * Provides parameter panels with a shared OK and Cancel footer. SettingControlBase places the two
 * buttons under a content area of the given height and raises Close; derived panels add their
 * controls above. CellTempSettingControl edits whether cell temperature control is on and its
 * value, and IsValueValid checks the range from MethodData. ConfirmAutopurge holds only a message,
 * so its OK just confirms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;
using DoSetParamDelegate = Calvetix.LCDriver.LCBaseUI.DoSetParamDelegate;

namespace Calvetix.LCDriver.CBM20A.RID.ParamUI
{
    /// <summary>
    /// タイルのパラメータ設定パネルの共通部: OK/Cancel. OK closes the panel only when
    /// DoSetParamHandle returns true; Cancel closes it without setting anything.
    /// </summary>
    public abstract class SettingControlBase : UserControl, IUCGenericItemObjectClosedEvent, Calvetix.LCDriver.CommonData.ITilePanelActionBase
    {
        public event CloseEventHandler Close;

        public DoSetParamDelegate DoSetParamHandle { get; set; }

        protected SettingControlBase(int height)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            // Adds 40 pixels for the button row. For example, base(84) gives a 124 pixel panel
            // with the buttons at y 92.
            this.Size = new Size(240, height + 40);
            UltraButton ok = new UltraButton { Text = "OK", Location = new Point(70, height + 8), Size = new Size(70, 24) };
            ok.Click += delegate
            {
                // A null handler counts as success, so OK then closes the panel just as Cancel
                // does.
                if ((this.DoSetParamHandle == null) || this.DoSetParamHandle())
                {
                    this.OnClose();
                }
            };
            UltraButton cancel = new UltraButton { Text = "Cancel", Location = new Point(150, height + 8), Size = new Size(70, 24) };
            cancel.Click += delegate { this.OnClose(); };
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
        }

        private void OnClose()
        {
            // With no subscriber, closing does nothing and the panel stays open.
            if (this.Close != null)
            {
                this.Close();
            }
        }
    }

    /// <summary>セル温度制御の設定 (Off / On and the temperature)</summary>
    public class CellTempSettingControl : SettingControlBase
    {
        private readonly RadioButton _radioOff = new RadioButton { Location = new Point(16, 32), Size = new Size(70, 22) };
        private readonly RadioButton _radioOn = new RadioButton { Location = new Point(16, 56), Size = new Size(70, 22) };
        private readonly CalvetixNumericEditor _ultraNumericCellTemp = new CalvetixNumericEditor();

        public CellTempSettingControl() : base(84)
        {
            this.Controls.Add(new UltraLabel { Text = Properties.Resources.TimeProgram_CellTemp, Location = new Point(8, 8), Size = new Size(200, 20) });
            _radioOff.Text = Properties.Resources.CellTemperature_Off;
            _radioOn.Text = Properties.Resources.CellTemperature_On;
            // The mask allows at most two whole digits and one decimal.
            _ultraNumericCellTemp.MaskInput = "nn.n";
            _ultraNumericCellTemp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            _ultraNumericCellTemp.Location = new Point(100, 56);
            _ultraNumericCellTemp.Size = new Size(60, 22);
            // The number box can be edited only while On is selected.
            _radioOn.CheckedChanged += delegate { _ultraNumericCellTemp.Enabled = _radioOn.Checked; };
            this.Controls.Add(_radioOff);
            this.Controls.Add(_radioOn);
            this.Controls.Add(_ultraNumericCellTemp);
        }

        public bool UseTemperatureControl
        {
            get { return _radioOn.Checked; }
            // Sets both radio buttons and the box state directly, without relying on the
            // CheckedChanged handler.
            set { _radioOn.Checked = value; _radioOff.Checked = !value; _ultraNumericCellTemp.Enabled = value; }
        }

        /// <summary>セル温度 (空欄は 0)</summary>
        public double CellTemperature
        {
            // An empty or DBNull box reads as 0.0.
            get { return (_ultraNumericCellTemp.Value == null || _ultraNumericCellTemp.Value is DBNull) ? 0.0 : Convert.ToDouble(_ultraNumericCellTemp.Value); }
            set { _ultraNumericCellTemp.Value = value; }
        }

        /// <summary>温度制御が Off か、温度がメソッドの範囲内であること</summary>
        public bool IsValueValid
        {
            get
            {
                // With control Off, the entered number is not checked at all.
                return !this.UseTemperatureControl
                    || _ultraNumericCellTemp.ValidateValue(MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);
            }
        }
    }

    /// <summary>
    /// パージ実行の確認: with the flow selection block the purge switches the flow line, so it is
    /// sent only after OK. The panel's title is its Tag.
    /// </summary>
    public class ConfirmAutopurge : SettingControlBase
    {
        public ConfirmAutopurge() : base(60)
        {
            // This message is the only content. The base OK and Cancel buttons decide whether the
            // purge goes ahead.
            this.Controls.Add(new UltraLabel { Text = Properties.Resources.ConfirmAutopurge_Message, Location = new Point(8, 8), Size = new Size(224, 50) });
        }
    }
}
