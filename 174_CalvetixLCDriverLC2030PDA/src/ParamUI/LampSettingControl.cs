/*
 * Popup panel for choosing the PDA lamp mode. Four radio buttons in one flow panel map to the lamp
 * type values. HasWLamp hides the two modes that need the W lamp, and LampMode reads and writes
 * the selection. OK runs DoSetParamHandle and raises Close only when the handler is absent or
 * returns true. Set HasWLamp before reading LampMode, because while it is false the getter ignores
 * the W modes.
 */
using System;
using System.Windows.Forms;

using Calvetix.LCDriver.CommonData;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.LC2030.PDA.ParamUI
{
    /// <summary>
    /// ランプ設定パネル。ランプの使用モード (MethodData.EnumLampType の値) を選び、OK で DoSetParamHandle を呼ぶ。
    /// W ランプの無い装置では D2 と消灯だけを選べる。
    /// </summary>
    public class LampSettingControl : UserControl, UniversalControl.GenericInterfaces.IUCGenericItemObjectClosedEvent
                                                 , ITilePanelActionBase
    {
        #region フィールド

        private readonly RadioButton _radioOff = new RadioButton();
        private readonly RadioButton _radioD2 = new RadioButton();
        private readonly RadioButton _radioW = new RadioButton();
        private readonly RadioButton _radioD2W = new RadioButton();
        private readonly UltraButton _ultraButtonOK = new UltraButton();
        private readonly UltraButton _ultraButtonCancel = new UltraButton();

        /// <summary>W ランプの有無</summary>
        private bool _hasWLamp;

        #endregion

        /// <summary>
        /// UserControl GetGenericItemObjectClosedEvent
        /// </summary>
        public event UniversalControl.GenericInterfaces.CloseEventHandler Close;

        /// <summary>
        /// ランプ設定を適用するデリゲート (false を返すとパネルを閉じない)
        /// </summary>
        public CBM20A.IntegratedBaseUI.ParamUI.DoSetParamDelegate DoSetParamHandle { get; set; }

        public LampSettingControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.TopDown;
            panel.Dock = DockStyle.Fill;
            _radioOff.Text = Resources.NamedValues.Lamp_Off;
            _radioD2.Text = Resources.NamedValues.Lamp_D2;
            _radioW.Text = Resources.NamedValues.Lamp_W;
            _radioD2W.Text = Resources.NamedValues.Lamp_D2_W;
            _ultraButtonOK.Text = "OK";
            _ultraButtonCancel.Text = "Cancel";
            _ultraButtonOK.Click += new EventHandler(this.ultraButtonOK_Click);
            _ultraButtonCancel.Click += new EventHandler(this.ultraButtonCancel_Click);
            // All the radios share the flow panel, so clicking one unchecks the others. They are
            // listed D2, W, D2+W, then Off, followed by the OK and Cancel buttons.
            panel.Controls.AddRange(new Control[] { _radioD2, _radioW, _radioD2W, _radioOff, _ultraButtonOK, _ultraButtonCancel });
            this.Controls.Add(panel);
            this.Size = new System.Drawing.Size(160, 200);
            // Defaults are no W lamp and D2 checked, so a panel shown without setup offers only D2
            // or Off, with D2 selected.
            this.HasWLamp = false;
            this.LampMode = (int)MethodData.EnumLampType.D2;
        }

        #region プロパティ

        /// <summary>
        /// W ランプの有無。無ければ W を使うモードは選べない。
        /// </summary>
        public bool HasWLamp
        {
            get { return _hasWLamp; }
            set
            {
                _hasWLamp = value;
                _radioW.Visible = value;
                _radioD2W.Visible = value;
            }
        }

        /// <summary>
        /// ランプの使用モード
        /// </summary>
        public int LampMode
        {
            get
            {
                // The checks run in priority order, D2 first. A W or D2+W selection counts only
                // while the W lamp is present; otherwise, or when nothing is checked, the result
                // is Off. Example: setting LampMode to W with HasWLamp false leaves only the
                // hidden W radio checked, and this getter returns Off.
                if (_radioD2.Checked) return (int)MethodData.EnumLampType.D2;
                if (_hasWLamp && _radioW.Checked) return (int)MethodData.EnumLampType.W;
                if (_hasWLamp && _radioD2W.Checked) return (int)MethodData.EnumLampType.D2_W;
                return (int)MethodData.EnumLampType.Off;
            }
            set
            {
                // Each radio is set from its own comparison, so a value that matches no lamp type
                // leaves all four unchecked.
                _radioOff.Checked = (value == (int)MethodData.EnumLampType.Off);
                _radioD2.Checked = (value == (int)MethodData.EnumLampType.D2);
                _radioW.Checked = (value == (int)MethodData.EnumLampType.W);
                _radioD2W.Checked = (value == (int)MethodData.EnumLampType.D2_W);
            }
        }
        #endregion

        #region イベント

        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            if (this.DoSetParamHandle != null)
            {
                // A false return leaves the panel open and does not raise Close.
                if (!this.DoSetParamHandle())
                    return;
            }
            if (this.Close != null)
            {
                this.Close();
            }
        }

        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            if (this.Close != null)
            {
                this.Close();
            }
        }
        #endregion
    }
}
