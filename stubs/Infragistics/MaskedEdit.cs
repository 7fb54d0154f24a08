// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinMaskedEdit): the masked text editor.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskedEditTabNavigation { Default, ControlOnly, NextControl, NextEditor, NextElement, NextSection, Prompts }
    public enum MaskMode { IncludeLiteralsWithPadding }
    public enum EditAsType { UseSpecifiedMask, ByDataType, String, Text }

    /// <summary>
    /// Text box that takes only what InputMask allows: 'n', '#' and '9' stand for digits, 'a', 'A',
    /// '&amp;' and 'C' for any character, a backslash escapes a literal, other characters are literals.
    /// </summary>
    public class UltraMaskedEdit : TextBox, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private string _inputMask = string.Empty;

        public UltraMaskedEdit() { PromptChar = '_'; UseAppStyling = true; }

        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public EditAsType EditAs { get; set; }
        public MaskMode DisplayMode { get; set; }
        public char PromptChar { get; set; }
        public CultureInfo CultureInfo { get; set; }
        public MaskedEditTabNavigation TabNavigation { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        public string InputMask
        {
            get { return _inputMask; }
            set
            {
                _inputMask = value ?? string.Empty;
                int length = 0;
                for (int i = 0; i < _inputMask.Length; i++, length++) if (_inputMask[i] == '\\') i++;
                MaxLength = length == 0 ? 32767 : length;
            }
        }

        public object Value { get { return Text; } set { Text = value == null ? string.Empty : value.ToString(); } }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(false); }

        /// <summary>Selects from start; a negative length selects to the end of the text.</summary>
        public new void Select(int start, int length) { base.Select(start, length < 0 ? Math.Max(TextLength - start, 0) : length); }

        /// <summary>Whether the mask allows the character anywhere.</summary>
        private bool Allows(char c)
        {
            if (_inputMask.Length == 0) return true;
            for (int i = 0; i < _inputMask.Length; i++)
            {
                char m = _inputMask[i];
                if (m == '\\') { if (i + 1 < _inputMask.Length && _inputMask[++i] == c) return true; continue; }
                if ((m == 'n' || m == '#' || m == '9') && char.IsDigit(c)) return true;
                if (m == 'a' || m == 'A' || m == '&' || m == 'C') return true;
                if (m == c) return true;
            }
            return false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && !Allows(e.KeyChar)) e.Handled = true;
        }
    }
}
