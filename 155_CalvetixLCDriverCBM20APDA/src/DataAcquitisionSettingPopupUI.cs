/*
 * Edits one channel's wavelength setting in a small popup. The constructor fills both combo boxes
 * from enum values and stacks the seven controls in one column. SetConfiguration then shows either
 * the reference checkbox or the output-range combo, depending on the channel kind. UpdateUI copies
 * a MethodWavelengthSettingBase into the controls and GetData writes it back; each reads the 2D or
 * analog fields only when the object is of that type. UpdateEnabled runs after each load, type
 * change or exit from read-only mode, so only the fields the chosen chromatogram type uses stay
 * editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// チャンネルの取り込み設定のポップアップ: クロマトグラムの種類、波長 (範囲)、バンド幅と、
    /// 2D チャンネルではリファレンス使用、アナログ出力では出力レンジ。
    /// </summary>
    public class DataAcquitisionSettingPopupUI : MethodUIChildControlBaseUI
    {
        private ComboBox _comboChromatogramType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private NumericUpDown _numericWavelength = new NumericUpDown();
        private NumericUpDown _numericFromWavelength = new NumericUpDown();
        private NumericUpDown _numericToWavelength = new NumericUpDown();
        private NumericUpDown _numericBandwidth = new NumericUpDown();
        private CheckBox _checkUseReference = new CheckBox { Text = "Ref." };
        private ComboBox _comboOutputRange = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private ChannelSettingsUI.EnumChannelType _channelType;

        public DataAcquitisionSettingPopupUI()
        {
            // Items are added in enum order, so UpdateUI and GetData treat a combo index as the
            // position of a value among the enum's values.
            foreach (MethodData.EnumChromatogramType type in Enum.GetValues(typeof(MethodData.EnumChromatogramType)))
            {
                _comboChromatogramType.Items.Add(MethodUIProcedure.GetChromatogramTypeText(type));
            }
            foreach (MethodWavelengthSettingAnalog.EnumAnalogOutputRange range in Enum.GetValues(typeof(MethodWavelengthSettingAnalog.EnumAnalogOutputRange)))
            {
                _comboOutputRange.Items.Add(MethodWavelengthSettingAnalog.GetOutputRangeText(range));
            }
            // Rows are 26 px apart, so the i-th control sits at y = 8 + 26 * i; the output range
            // (index 6), for example, sits at 164. A hidden row keeps its slot.
            Control[] rows = { _comboChromatogramType, _numericWavelength, _numericFromWavelength, _numericToWavelength, _numericBandwidth, _checkUseReference, _comboOutputRange };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Location = new Point(8, 8 + 26 * i);
                rows[i].Width = 120;
                this.Controls.Add(rows[i]);
            }
            foreach (NumericUpDown numeric in new[] { _numericWavelength, _numericFromWavelength, _numericToWavelength, _numericBandwidth })
            {
                // Minimum stays at the NumericUpDown default of 0, so UpdateUI throws
                // ArgumentOutOfRangeException for any wavelength or bandwidth outside 0 to 1000.
                numeric.Maximum = 1000;
            }
            _comboChromatogramType.SelectedIndexChanged += (sender, e) => UpdateEnabled();
            // Seven rows give a height of 16 + 26 * 7 = 198, which leaves an 8 px margin above the
            // first row and room below the last.
            this.Size = new Size(140, 16 + 26 * rows.Length);
        }

        /// <summary>
        /// アナログ出力ではリファレンス使用の代わりに出力レンジを出す。MCX-E 相当のモデル (LC2050) のアナログ出力は吸光度だけ。
        /// </summary>
        public void SetConfiguration(EnumPDAType model, ChannelSettingsUI.EnumChannelType channelType)
        {
            _channelType = channelType;
            bool analog = (channelType == ChannelSettingsUI.EnumChannelType.Analog);
            _checkUseReference.Visible = !analog;
            _comboOutputRange.Visible = analog;
            _comboChromatogramType.Enabled = !(analog && model == EnumPDAType.LC2050);
        }

        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            // Every child control, hidden ones included, is switched at once. Leaving read-only
            // then calls UpdateEnabled, so the fields the current type doesn't use are disabled
            // again instead of staying enabled.
            foreach (Control control in this.Controls)
            {
                control.Enabled = !isReadOnly;
            }
            if (!isReadOnly)
            {
                UpdateEnabled();
            }
        }

        public void UpdateUI(MethodWavelengthSettingBase data)
        {
            // The enum value is used directly as the index, so the enum's values must equal their
            // positions: 0, 1, 2 and so on.
            _comboChromatogramType.SelectedIndex = (int)data.ChromatogramType;
            _numericWavelength.Value = (decimal)data.Wavelength;
            _numericFromWavelength.Value = (decimal)data.FromWavelength;
            _numericToWavelength.Value = (decimal)data.ToWavelength;
            _numericBandwidth.Value = (decimal)data.Bandwidth;
            MethodWavelengthSetting2D setting2D = data as MethodWavelengthSetting2D;
            if (setting2D != null)
            {
                _checkUseReference.Checked = setting2D.UseReference;
            }
            MethodWavelengthSettingAnalog analog = data as MethodWavelengthSettingAnalog;
            if (analog != null)
            {
                // The output range is looked up with Array.IndexOf over the enum values, so its
                // enum needs no particular numbering. A value not in the enum gives -1, which
                // clears the selection.
                _comboOutputRange.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(MethodWavelengthSettingAnalog.EnumAnalogOutputRange)), analog.OutputRangeType);
            }
            UpdateEnabled();
        }

        public void GetData(ref MethodWavelengthSettingBase data)
        {
            data.ChromatogramType = (MethodData.EnumChromatogramType)_comboChromatogramType.SelectedIndex;
            data.Wavelength = (double)_numericWavelength.Value;
            data.FromWavelength = (double)_numericFromWavelength.Value;
            data.ToWavelength = (double)_numericToWavelength.Value;
            data.Bandwidth = (double)_numericBandwidth.Value;
            MethodWavelengthSetting2D setting2D = data as MethodWavelengthSetting2D;
            if (setting2D != null)
            {
                setting2D.UseReference = _checkUseReference.Checked;
            }
            MethodWavelengthSettingAnalog analog = data as MethodWavelengthSettingAnalog;
            // A negative index means nothing is selected, and the stored output range is left as
            // it was.
            if (analog != null && 0 <= _comboOutputRange.SelectedIndex)
            {
                analog.OutputRangeType = (MethodWavelengthSettingAnalog.EnumAnalogOutputRange)Enum.GetValues(typeof(MethodWavelengthSettingAnalog.EnumAnalogOutputRange)).GetValue(_comboOutputRange.SelectedIndex);
            }
        }

        /// <summary>吸光度は単一波長、それ以外は波長範囲。平均ではバンド幅を使わない。</summary>
        private void UpdateEnabled()
        {
            // Math.Max turns the -1 of an empty selection into index 0, so a fresh popup still
            // enables fields as if the first type were chosen.
            MethodData.EnumChromatogramType type = (MethodData.EnumChromatogramType)Math.Max(0, _comboChromatogramType.SelectedIndex);
            _numericWavelength.Enabled = (type == MethodData.EnumChromatogramType.Absorbance);
            _numericFromWavelength.Enabled = _numericToWavelength.Enabled = (type != MethodData.EnumChromatogramType.Absorbance);
            _numericBandwidth.Enabled = (type != MethodData.EnumChromatogramType.Average);
        }
    }
}
