using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.Autosampler.ParamUI
{
    /// <summary>
    /// Tile panel that switches cooler temperature control on or off and sets the cooler
    /// temperature; OK hands the entry to DoSetParamHandle, which sends it.
    /// </summary>
    public class CoolerSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        // The cooler temperature range of the status tile's setting panel.
        private const int CoolerTemperature_Min = 4;
        private const int CoolerTemperature_Max = 40;

        private readonly RadioButton _radioOn = new RadioButton();
        private readonly RadioButton _radioOff = new RadioButton();
        private readonly NumericUpDown _numericTemperature = new NumericUpDown();
        private readonly Button _buttonOK = new Button();
        private readonly Button _buttonCancel = new Button();

        public event CloseEventHandler Close;

        public DoSetParamDelegate DoSetParamHandle { get; set; }

        public CoolerSettingControl()
        {
            _radioOn.Text = Resources.NamedValues.CoolerTemperature_IsUsed_True;
            _radioOn.Location = new Point(3, 3);
            _radioOff.Text = Resources.NamedValues.CoolerTemperature_IsUsed_False;
            _radioOff.Location = new Point(3, 27);
            _radioOff.Checked = true;
            // The editor takes any number; IsValueValid judges it against the cooler's range.
            _numericTemperature.Minimum = -1000;
            _numericTemperature.Maximum = 1000;
            _numericTemperature.Location = new Point(110, 3);
            _numericTemperature.Enabled = false;
            _radioOn.CheckedChanged += (s, e) => _numericTemperature.Enabled = _radioOn.Checked;
            _buttonOK.Text = "OK";
            _buttonOK.Location = new Point(3, 56);
            _buttonOK.Click += new EventHandler(this.buttonOK_Click);
            _buttonCancel.Text = "Cancel";
            _buttonCancel.Location = new Point(110, 56);
            _buttonCancel.Click += (s, e) => { if (Close != null) Close(); };
            this.Controls.AddRange(new Control[] { _radioOn, _radioOff, _numericTemperature, _buttonOK, _buttonCancel });
            this.Size = new Size(240, 86);
        }

        public bool UseTemperatureControl
        {
            get { return _radioOn.Checked; }
            set
            {
                _radioOn.Checked = value;
                _radioOff.Checked = !value;
            }
        }

        public int CoolerTemperature
        {
            get { return (int)_numericTemperature.Value; }
            set { _numericTemperature.Value = Math.Max(_numericTemperature.Minimum, Math.Min(_numericTemperature.Maximum, value)); }
        }

        /// <summary>
        /// With temperature control off every entry is valid; otherwise the temperature must lie
        /// in the cooler's range.
        /// </summary>
        public bool IsValueValid
        {
            get
            {
                if (!UseTemperatureControl) return true;
                return (CoolerTemperature_Min <= CoolerTemperature) && (CoolerTemperature <= CoolerTemperature_Max);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A refused entry keeps the panel open.
            if (DoSetParamHandle != null && !DoSetParamHandle())
            {
                return;
            }
            if (Close != null)
            {
                Close();
            }
        }
    }
}
