/*
 * Builds a parameter panel from a title, one radio button per choice and OK/Cancel buttons in
 * fixed pixel positions, with the height growing 24 pixels per choice. Subclasses pass their
 * choice labels and translate between the selected index and their own value. OK runs
 * DoSetParamHandle and raises Close only when the handler is missing or returns true, while Cancel
 * raises Close directly. The cell temperature panel adds a numeric box that is enabled only while
 * On is selected and keeps OK enabled only while its value is valid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.FLD.ParamUI
{
    /// <summary>
    /// タイルのパラメータ設定パネルの共通部: 見出し、選択肢のラジオボタン、OK/Cancel。
    /// OK は DoSetParamHandle が true を返したときだけ閉じ、Cancel は設定せずに閉じる。
    /// </summary>
    public abstract class SettingControlBase : UserControl, IUCGenericItemObjectClosedEvent, Calvetix.LCDriver.CommonData.ITilePanelActionBase
    {
        private readonly RadioButton[] _radioButtons;
        private readonly UltraButton _ultraButtonOK = new UltraButton();

        public event CloseEventHandler Close;

        public DoSetParamDelegate DoSetParamHandle { get; set; }

        protected SettingControlBase(string title, params string[] choices)
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            // With two choices the height is 70 + 48 = 118, the second radio button sits at y 56
            // and ends at 78, and OK/Cancel sit at 118 - 32 = 86.
            this.Size = new Size(200, 70 + 24 * choices.Length);
            this.Controls.Add(new UltraLabel { Text = title, Location = new Point(8, 8), Size = new Size(184, 20) });
            _radioButtons = new RadioButton[choices.Length];
            for (int i = 0; i < choices.Length; i++)
            {
                // All radio buttons share this control as parent, so WinForms treats them as one
                // group in which checking one unchecks the others.
                _radioButtons[i] = new RadioButton { Text = choices[i], Location = new Point(16, 32 + 24 * i), Size = new Size(80, 22) };
                this.Controls.Add(_radioButtons[i]);
            }
            _ultraButtonOK.Text = "OK";
            // The height was fixed above, so both buttons sit 32 pixels above the bottom edge
            // whatever the number of choices.
            _ultraButtonOK.Location = new Point(40, this.Height - 32);
            _ultraButtonOK.Size = new Size(70, 24);
            _ultraButtonOK.Click += this.UltraButtonOK_Click;
            UltraButton ultraButtonCancel = new UltraButton { Text = "Cancel", Location = new Point(120, this.Height - 32), Size = new Size(70, 24) };
            // Cancel never calls DoSetParamHandle, so nothing entered in the panel is applied.
            ultraButtonCancel.Click += (sender, e) => this.OnClose();
            this.Controls.Add(_ultraButtonOK);
            this.Controls.Add(ultraButtonCancel);
        }

        /// <summary>選択中のラジオボタンの番号 (未選択は -1)</summary>
        protected int SelectedIndex
        {
            // FindIndex gives -1 when no button is checked.
            get { return Array.FindIndex(_radioButtons, r => r.Checked); }
            set
            {
                for (int i = 0; i < _radioButtons.Length; i++)
                {
                    // A value outside 0 to Length-1, such as -1, leaves every button unchecked.
                    _radioButtons[i].Checked = (i == value);
                }
            }
        }

        protected RadioButton GetRadioButton(int index)
        {
            return _radioButtons[index];
        }

        protected void EnableOK(bool enabled)
        {
            _ultraButtonOK.Enabled = enabled;
        }

        private void UltraButtonOK_Click(object sender, EventArgs e)
        {
            // A handler that returns false keeps the panel open so the entry can be corrected;
            // without a handler OK just closes.
            if ((this.DoSetParamHandle != null) && !this.DoSetParamHandle())
            {
                return;
            }
            this.OnClose();
        }

        private void OnClose()
        {
            if (this.Close != null)
            {
                this.Close();
            }
        }
    }

    /// <summary>ランプ設定 (0: 消灯, 1: 点灯)</summary>
    public class LampSettingControl : SettingControlBase
    {
        /// <summary>
        /// Choice 0 is the false label and choice 1 the true label, so the index equals the lamp
        /// mode directly.
        /// </summary>
        public LampSettingControl() : base(Properties.Resources.TimeProgram_XeLamp, Properties.Resources.AuditLog_FalseLabel, Properties.Resources.AuditLog_TrueLabel) { }

        public int LampMode
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }

    /// <summary>波長モード (チャネル数 1 - 4) 設定</summary>
    public class ChannelSettingControl : SettingControlBase
    {
        public ChannelSettingControl() : base(Properties.Resources.WavelengthSettings_Channel, "1", "2", "3", "4") { }

        public int WavelengthMode
        {
            // The "1" button is index 0, so modes 1 to 4 map to indexes 0 to 3; no selection reads
            // as 0, and setting 5 selects nothing.
            get { return SelectedIndex + 1; }
            set { SelectedIndex = value - 1; }
        }
    }

    /// <summary>セル温度制御の設定 (Off / On と温度)</summary>
    public class CellTempSettingControl : SettingControlBase
    {
        private readonly CalvetixNumericEditor _ultraNumericCellTemp = new CalvetixNumericEditor();

        public CellTempSettingControl() : base(Properties.Resources.TimeProgram_CellTemp, Properties.Resources.CellTemperature_Off, Properties.Resources.AuditLog_TrueLabel)
        {
            _ultraNumericCellTemp.MaskInput = "nn";
            _ultraNumericCellTemp.Location = new Point(100, 54);
            _ultraNumericCellTemp.Size = new Size(60, 22);
            // Both handlers re-evaluate IsValueValid, so OK follows both the latest temperature
            // and the Off/On choice.
            _ultraNumericCellTemp.ValueChanged += (sender, e) => this.EnableOK(this.IsValueValid);
            GetRadioButton(1).CheckedChanged += (sender, e) =>
            {
                // Checking Off also raises CheckedChanged on button 1 as it becomes unchecked, so
                // this one handler covers both directions.
                _ultraNumericCellTemp.Enabled = GetRadioButton(1).Checked;
                this.EnableOK(this.IsValueValid);
            };
            this.Controls.Add(_ultraNumericCellTemp);
        }

        public bool UseTemperatureControl
        {
            get { return SelectedIndex == 1; }
            // The handler above runs only if this changes button 1's checked state, so setting the
            // value it already has does not re-evaluate OK.
            set { SelectedIndex = value ? 1 : 0; }
        }

        /// <summary>セル温度 (空欄は 0)</summary>
        public int CellTemperature
        {
            // A value that is not an int reads as 0.
            get { return (_ultraNumericCellTemp.Value is int) ? (int)_ultraNumericCellTemp.Value : 0; }
            set { _ultraNumericCellTemp.Value = value; }
        }

        /// <summary>温度制御が Off か、温度がメソッドの範囲内であること</summary>
        public bool IsValueValid
        {
            get
            {
                // The short circuit means that with Off selected the temperature box is never
                // checked, so an out-of-range number does not block OK.
                return !this.UseTemperatureControl
                    || _ultraNumericCellTemp.ValidateValue(MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);
            }
        }
    }
}
