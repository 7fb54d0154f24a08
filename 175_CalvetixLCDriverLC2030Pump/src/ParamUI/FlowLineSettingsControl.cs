/*
 * Two radio buttons share this control, so checking one unchecks the other. SelectedLine maps them
 * to 0 or 1, and SetFlowLineInfo labels them. Cancel raises Close without calling DoSetParamHandle
 * and leaves the selection as the user left it.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.LC2030.Pump.ParamUI
{
    /// <summary>
    /// Direct control popup of the status tile: choose flow line 1 or 2 (name and mixer volume
    /// shown for each). OK runs DoSetParamHandle and closes unless it returns false.
    /// </summary>
    public class FlowLineSettingsControl : UserControl, IUCGenericItemObjectClosedEvent
    {
        public event CloseEventHandler Close;

        private RadioButton _radioLine1 = new RadioButton();
        private RadioButton _radioLine2 = new RadioButton();
        private Button _buttonOK = new Button();
        private Button _buttonCancel = new Button();

        public FlowLineSettingsControl()
        {
            _radioLine1.SetBounds(8, 8, 220, 20);
            _radioLine2.SetBounds(8, 32, 220, 20);
            _radioLine1.Checked = true;
            _buttonOK.SetBounds(72, 60, 75, 23);
            _buttonCancel.SetBounds(153, 60, 75, 23);
            _buttonOK.Text = "OK";
            _buttonCancel.Text = "Cancel";
            _buttonOK.Click += this.buttonOK_Click;
            _buttonCancel.Click += this.buttonCancel_Click;
            this.Controls.AddRange(new Control[] { _radioLine1, _radioLine2, _buttonOK, _buttonCancel });
            this.Size = new System.Drawing.Size(236, 90);
        }

        public Calvetix.LCDriver.LCBaseUI.DoSetParamDelegate DoSetParamHandle { get; set; }

        /// <summary>
        /// 0 = line 1, 1 = line 2.
        /// </summary>
        public int SelectedLine
        {
            get { return _radioLine2.Checked ? 1 : 0; }
            set
            {
                _radioLine1.Checked = (value != 1);
                _radioLine2.Checked = (value == 1);
            }
        }

        public void SetFlowLineInfo(string name1, string name2, string mixerVolume1, string mixerVolume2)
        {
            // Each label shows the name, then the mixer volume in parentheses: "A" and "100" give
            // "A (100)". Both strings are used as passed, units included.
            _radioLine1.Text = string.Format("{0} ({1})", name1, mixerVolume1);
            _radioLine2.Text = string.Format("{0} ({1})", name2, mixerVolume2);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A false return keeps the popup open and does not raise Close.
            if (DoSetParamHandle != null && !DoSetParamHandle())
            {
                return;
            }
            if (Close != null)
            {
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (Close != null)
            {
                Close();
            }
        }
    }
}
