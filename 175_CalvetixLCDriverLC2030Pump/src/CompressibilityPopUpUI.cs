/*
 * Popup with a drop-down listing every compressibility composition value and a numeric box for the
 * value. The drop-down shows localized names looked up by enum name, and the value setter clamps
 * into the numeric box's range.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Popup of the mobile phase settings: the solvent composition of one line and its
    /// compressibility value. The caller reads CompressibilityType and CompressibilityValue when
    /// the popup closes.
    /// </summary>
    public class CompressibilityPopUpUI : UserControl
    {
        private ComboBox _comboComposition = new ComboBox();
        private NumericUpDown _numericValue = new NumericUpDown();

        public CompressibilityPopUpUI()
        {
            _comboComposition.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboComposition.SetBounds(4, 4, 160, 21);
            foreach (MethodData.EnumCompressibilityComposition item in Enum.GetValues(typeof(MethodData.EnumCompressibilityComposition)))
            {
                _comboComposition.Items.Add(item);
            }
            _comboComposition.Format += (s, e) =>
            {
                // Looks up "Composition_" plus the enum name in the current resource culture, so
                // Water reads Composition_Water. When no text is found, the enum name itself is
                // shown.
                string text = Properties.Resources.ResourceManager.GetString("Composition_" + e.Value, Properties.Resources.Culture);
                e.Value = string.IsNullOrEmpty(text) ? e.Value.ToString() : text;
            };
            _numericValue.DecimalPlaces = 2;
            // Minimum stays at the NumericUpDown default of 0, so the range is 0 to 9999 with two
            // decimals.
            _numericValue.Maximum = 9999;
            _numericValue.SetBounds(4, 30, 160, 21);
            this.Controls.Add(_comboComposition);
            this.Controls.Add(_numericValue);
            this.Size = new System.Drawing.Size(170, 56);
            // Starts on Water, so CompressibilityType has a selection to cast before the caller
            // sets one.
            this.CompressibilityType = MethodData.EnumCompressibilityComposition.Water;
        }

        /// <summary>
        /// Method UI data of the page that opened the popup.
        /// </summary>
        public MethodUIData BindingData { get; set; }

        public MethodData.EnumCompressibilityComposition CompressibilityType
        {
            get { return (MethodData.EnumCompressibilityComposition)_comboComposition.SelectedItem; }
            set { _comboComposition.SelectedItem = value; }
        }

        public double CompressibilityValue
        {
            get { return (double)_numericValue.Value; }
            // The value is clamped before assignment because NumericUpDown throws on out-of-range
            // values: 12000 becomes 9999 and -1 becomes 0.
            set { _numericValue.Value = Math.Max(_numericValue.Minimum, Math.Min(_numericValue.Maximum, (decimal)value)); }
        }
    }
}
