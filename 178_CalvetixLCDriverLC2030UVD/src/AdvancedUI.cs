/*
 * Lets the user edit a method's advanced detector settings through a binding source: an auto-zero
 * check box and two auxiliary-range combo boxes, the second enabled only while UseChannel2 is
 * true. The owner supplies a MethodUIData through BindingData, and edits flow back on each
 * property change. The constructor fills both combos so their items exist before any data is
 * bound.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.UVD
{
    public partial class AdvancedUI : UserControl
    {
        /// <summary>
        /// Six selectable ranges; each combo's data value is the position in this list, so value 2
        /// displays as 1.25.
        /// </summary>
        private static readonly List<double> AUXILIARY_RANGE = new List<double> { 0.5, 1.0, 1.25, 2.0, 2.5, 4.0 };
        private bool _isReadOnly;
        private MethodUIData _data;

        internal MethodUIData BindingData
        {
            set
            {
                // Designer sessions and null are ignored, leaving the binding source on its
                // previous object.
                if (DesignMode || value == null)
                {
                    return;
                }
                _data = value;
                _bindingSource.DataSource = _data;
            }
        }

        public AdvancedUI()
        {
            InitializeComponent();
            CreateAuxiliaryRangeCombo();
            CreateAuxiliaryRangeCombo2();
        }

        private void CreateAuxiliaryRangeCombo()
        {
            _ultraComboAuxiliaryRange.Items.Clear();
            _ultraComboAuxiliaryRange.Items.Add(0, AUXILIARY_RANGE[0].ToString("f1"));
            _ultraComboAuxiliaryRange.Items.Add(1, AUXILIARY_RANGE[1].ToString("f1"));
            // Index 2 uses two decimals because one decimal cannot show 1.25; the others show one,
            // such as 0.5 or 4.0.
            _ultraComboAuxiliaryRange.Items.Add(2, AUXILIARY_RANGE[2].ToString("f2"));
            _ultraComboAuxiliaryRange.Items.Add(3, AUXILIARY_RANGE[3].ToString("f1"));
            _ultraComboAuxiliaryRange.Items.Add(4, AUXILIARY_RANGE[4].ToString("f1"));
            _ultraComboAuxiliaryRange.Items.Add(5, AUXILIARY_RANGE[5].ToString("f1"));
        }

        /// <summary>
        /// Builds the same item list for the channel 2 combo; keep both methods in step with
        /// AUXILIARY_RANGE.
        /// </summary>
        private void CreateAuxiliaryRangeCombo2()
        {
            _ultraComboAuxiliaryRange2.Items.Clear();
            _ultraComboAuxiliaryRange2.Items.Add(0, AUXILIARY_RANGE[0].ToString("f1"));
            _ultraComboAuxiliaryRange2.Items.Add(1, AUXILIARY_RANGE[1].ToString("f1"));
            _ultraComboAuxiliaryRange2.Items.Add(2, AUXILIARY_RANGE[2].ToString("f2"));
            _ultraComboAuxiliaryRange2.Items.Add(3, AUXILIARY_RANGE[3].ToString("f1"));
            _ultraComboAuxiliaryRange2.Items.Add(4, AUXILIARY_RANGE[4].ToString("f1"));
            _ultraComboAuxiliaryRange2.Items.Add(5, AUXILIARY_RANGE[5].ToString("f1"));
        }

        /// <summary>
        /// ViewUIEdit可能でチェックボックスが直接操作不能にする処理登録
        /// </summary>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraCheckEditor check = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            // While read-only, the requested state is replaced with the current one, so a click
            // leaves the box unchanged.
            if (check != null && _isReadOnly)
            {
                e.NewCheckState = check.CheckState;
            }
        }
    }
}
