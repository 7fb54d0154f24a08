/*
 * Lets the user pick a plate type for the left and right rack positions and toggle whether a rack
 * is specified. The two combos and the check editor are bound through _bindingSource to
 * MethodUIData properties RackPlateL, RackPlateR and SpecifyRack, and changes write back as soon
 * as a property changes. The constructor fills both combos with every plate type except None.
 * BindingData then supplies the data object, and SetReadOnlyMode and the check-state validation
 * read _data.IsReadOnly, so they need a non-null object set first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// Autosamplerの試料ラック設定UI
    /// </summary>
    public partial class SampleRackSettingsUI : UserControl
    {
        /// <summary>
        /// データ
        /// </summary>
        private MethodUIData _data = null;

        /// <summary>
        /// データバインディングするデータソースをセットする。
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                // In the designer, or when given null, the setter returns early, so the earlier
                // data object and binding stay in place.
                if (this.DesignMode || value == null)
                {
                    return;
                }
                _data = value;
                // Replacing the binding source's DataSource rebinds the combos and the check
                // editor to this object's properties in place of the type-only schema set in
                // InitializeComponent.
                this._bindingSource.DataSource = _data;
            }
        }

        /// <summary>
        /// ユーザによるUI操作により設定内容が更新された場合に<see langword="true"/>
        /// </summary>
        public Boolean IsDirty { get; set; }

        /// <summary>
        /// 読み取り専用状態のUtraTextEditorのエラー時の背面色の指定
        /// </summary>
        private Color _readonlyEditErrorBackColor = Color.White;

        /// <summary>
        /// サンプルラック設定UIコンストラクタ
        /// </summary>
        public SampleRackSettingsUI()
        {
            InitializeComponent();

            // Items can only be filled after InitializeComponent has created the combo editors.
            CreateComboStack(this._ultraComboPlateL);
            CreateComboStack(this._ultraComboPlateR);
        }

        /// <summary>
        /// コンボボックスにプレート種別の表示名を追加
        /// </summary>
        private void CreateComboStack(Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
        {
            combo.Items.Clear();
            // Enum.GetValues lists the plate types in ascending order of their underlying values,
            // which fixes the order of the combo items.
            foreach (MethodUIData.EnumPlateType field in Enum.GetValues(typeof(MethodUIData.EnumPlateType)).Cast<MethodUIData.EnumPlateType>())
            {
                // None is left out, so it can never be chosen from the list.
                if (field != MethodUIData.EnumPlateType.None)
                {
                    // Each item's value is the enum member itself and its display text is the
                    // localized name, so the bound Value maps straight onto the enum property.
                    combo.Items.Add(field, GetSampleRackName(field));
                }
            }
            // Selects the first listed plate type as the starting value until bound data overrides
            // it.
            combo.SelectedIndex = 0;
        }

        /// <summary>
        /// 列挙型の文字列に言語に対応した文字列を返す。
        /// </summary>
        /// <param name="type">サンプルラックの種類</param>
        /// <returns>列挙型の文字列に言語に対応した文字列を返した文字列</returns>
        private static string GetSampleRackName(MethodUIData.EnumPlateType type)
        {
            String name = "";
            switch (type)
            {
                case MethodUIData.EnumPlateType.None:
                    // None has no localized resource and shows its enum name.
                    name = type.ToString();
                    break;
                case MethodUIData.EnumPlateType.MTP_96:
                    name = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.MTP_96;
                    break;
                case MethodUIData.EnumPlateType.DWP_96:
                    name = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.DWP_96;
                    break;
                case MethodUIData.EnumPlateType.Vial_1p5mL:
                    name = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.Vial_1p5mL;
                    break;
                case MethodUIData.EnumPlateType.MTP_384:
                    name = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.MTP_384;
                    break;
                case MethodUIData.EnumPlateType.DWP_384:
                    name = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.DWP_384;
                    break;
                case MethodUIData.EnumPlateType.Vial_1mL:
                    name = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.Vial_1mL;
                    break;
                case MethodUIData.EnumPlateType.Vial_4mL:
                    name = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.Vial_4mL;
                    break;
                default:
                    // Any enum member without a case here also falls back to its enum name.
                    name = type.ToString();
                    break;
            }
            return name;
        }

        /// <summary>
        /// ReadOnlyモードの反映
        /// </summary>
        internal void SetReadOnlyMode()
        {
            //L
            this._ultraComboPlateL.ReadOnly = _data.IsReadOnly;
            //R
            this._ultraComboPlateR.ReadOnly = _data.IsReadOnly;
        }

        /// <summary>
        /// サンプルラック指定チェック変化時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckSpecifyRack_CheckedChanged(object sender, EventArgs e)
        {
            //チェックを外したらコンボボックスを入力禁止にする
            //L
            _ultraComboPlateL.ReadOnly = !_ultraCheckSpecifyRack.Checked;
            //R
            _ultraComboPlateR.ReadOnly = !_ultraCheckSpecifyRack.Checked;
        }

        /// <summary>
        /// サンプルラック指定チェックの動作検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckSpecifyRack_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // Setting NewCheckState back to the current state cancels the user's toggle while the
            // data is read-only, so the CheckedChanged handler does not unlock the combos.
            if (sender is Infragistics.Win.UltraWinEditors.UltraCheckEditor && _data.IsReadOnly)
            {
                // チェック操作禁止
                e.NewCheckState = ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).CheckState;
            }
        }
    }
}
