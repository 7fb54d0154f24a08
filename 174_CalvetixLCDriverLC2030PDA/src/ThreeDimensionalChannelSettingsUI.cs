/*
 * A panel whose editors are bound through _bindingSource to a MethodUIData object for the 3D
 * acquisition flag, wavelength range, step type and data-rate text. BindingData swaps in that
 * object, and UpdateUI copies its values into the controls. The 3D checkbox and SetReadOnlyMode
 * both set the read-only state of the same three editors, so whichever runs later decides it.
 */
using System;
using System.Windows.Forms;

using Calvetix.LCDriver.LC2030.PDA.Properties;

namespace Calvetix.LCDriver.LC2030.PDA {
    /// <summary>
    /// 3次元条件検出設定UI
    /// </summary>
    public partial class ThreeDimensionalChannelSettingsUI : UserControl {

        /// <summary>
        /// 簡易3次元条件設定データ
        /// </summary>
        MethodUIData _data;

        /// <summary>
        /// 簡易3次元条件設定データセット時用
        /// </summary>
        internal MethodUIData BindingData {
            set {
                // Assignments at design time or with null are ignored, which leaves any earlier
                // data and bindings in place.
                if (this.DesignMode || value == null) {
                    return;
                }

                this._data = value;
                // Replacing the data source rebinds to the new object every control that the
                // designer bound to this source.
                _bindingSource.DataSource = _data;
            }
        }

        /// <summary>
        /// ctor
        /// </summary>
        public ThreeDimensionalChannelSettingsUI() {
            this.InitializeComponent();
            _ultraCheck3DAcqisition.Checked = true;
            CreateStepCombo();
            _ultraLabelDataRate.Text = String.Format( Properties.Resources.MethodUI_DataRate, 0 );
        }

        /// <summary>
        /// UIの更新
        /// </summary>
        public void UpdateUI() {
            // Reads _data directly, so BindingData must have received a non-null object before
            // this is called.
            this._ultraNumericWavelengthMin.Text = this._data.FromWavelength3D;
            this._ultraNumericWavelengthMax.Text = this._data.ToWavelength3D;

            this._ultraComboStep.Value = this._data.StepType;
            this._ultraLabelDataRate.Text = this._data.DataRate;
        }

        /// <summary>
        /// StepコンボボックスのCreate
        /// </summary>
        private void CreateStepCombo() {
            //コンボクリア
            this._ultraComboStep.Items.Clear();
            //ステップ項目のセット
            foreach (MethodData.EnumStepType stepType in Enum.GetValues( typeof( MethodData.EnumStepType ) )) {
                // Each enum member becomes one item whose value is its integer and whose shown
                // text comes from MethodUIData.GetStepType.
                this._ultraComboStep.Items.Add( (int)stepType, MethodUIData.GetStepType( stepType ) );
            }
        }

        /// <summary>
        /// 読み取り専用モードを設定
        /// </summary>
        /// <param name="isReadOnly">読み取り専用にするときはtrue</param>
        public void SetReadOnlyMode(bool isReadOnly) {
            this._ultraNumericWavelengthMin.ReadOnly = isReadOnly;
            this._ultraNumericWavelengthMax.ReadOnly = isReadOnly;
            this._ultraComboStep.ReadOnly = isReadOnly;
        }

        private void _ultraCheck3DAcqisition_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e) {
        }

        /// <summary>
        /// 3D取込の有無により条件の入力可否を切り替える
        /// </summary>
        private void _ultraCheck3DAcqisition_CheckedChanged(object sender, EventArgs e) {
            // Unchecking makes the range and step editors read-only, and checking makes them
            // editable again.
            _ultraNumericWavelengthMin.ReadOnly = !_ultraCheck3DAcqisition.Checked;
            _ultraNumericWavelengthMax.ReadOnly = !_ultraCheck3DAcqisition.Checked;
            _ultraComboStep.ReadOnly = !_ultraCheck3DAcqisition.Checked;
        }
    }
}
